/*
 * Builds and sends the controller commands for pulse output, brakes, the EEPROM hash, the V-axis
 * ramp, analog inputs, step counters and code values, as part of the partial class OutCOM. Most
 * non-Spool methods first test bit 0x4000 of DAT.COMD.ControlProps, send a command number through
 * SendBef with SYN, send the parameter bytes highest byte first, then WaitCode for ACK and
 * afterwards for ENQ. ErrorCode carries the step results, and most later steps run only while it
 * is 0. The Spool methods pass the same command and parameter bytes to SpoolByte or SpoolLong and
 * wait for no ACK or ENQ. Settings and results are shared through DAT.A fields, so callers fill
 * those fields before a send and read them after a receive.
 */
#region

using System;
using System.Windows.Forms;

#endregion

namespace OUTM
{
    /// <summary>
    ///   Klasse OutCOM mit Funktionen für die Serielle-USB ausgabe.
    /// </summary>
    public partial class OutCOM
    {
        #region pulse

        /// <summary>
        /// Starts endless pulsing on output dkNummer with command 150: one pulse-type byte, four
        /// bytes of valve-open time and four bytes of pause time, then the ACK and ENQ handshake.
        /// Nothing is sent, and ErrorCode stays 0, when bit 0x4000 of ControlProps is clear.
        /// </summary>
        public void StartPulsEndlos_neu(int dkNummer, int VentilOeffnungszeit, int Pausenzeit, out int ErrorCode)
        {
            ErrorCode = 0;
            int pulsart = 0;

            if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {
                // dkNummer 1 to 4 selects 0x11, 0x12, 0x21 or 0x22. Any other number leaves
                // pulsart at 0, and that 0 byte is still sent.
                switch (dkNummer)
                {
                    case 1:
                        pulsart = 0x0011; // wie im USB End le
                        break;
                    case 2:
                        pulsart = 0x0012; // wie im USB End le
                        break;
                    case 3:
                        pulsart = 0x0021; // wie im USB End le
                        break;
                    case 4:
                        pulsart = 0x0022; // wie im USB End le
                        break;
                }

                // Splits the 32-bit time into four bytes, highest first. The top mask 0x7F000000
                // keeps bits 24 to 30 only, so the sign bit is not sent. Example: 300000 =
                // 0x000493E0 gives 0x00, 0x04, 0x93, 0xE0.
                int lbyte_VO = (VentilOeffnungszeit & 0x7F000000) >> 24;
                int mbyte1_VO = (VentilOeffnungszeit & 0x00FF0000) >> 16;
                int mbyte2_VO = (VentilOeffnungszeit & 0x0000FF00) >> 8;
                int Hbyte_VO = (VentilOeffnungszeit & 0x000000FF) >> 0;

                // Same split for the pause time. Example: 1000 = 0x3E8 gives 0x00, 0x00, 0x03,
                // 0xE8.
                int lbyte_PZ = (Pausenzeit & 0x7F000000) >> 24;
                int mbyte1_PZ = (Pausenzeit & 0x00FF0000) >> 16;
                int mbyte2_PZ = (Pausenzeit & 0x0000FF00) >> 8;
                int Hbyte_PZ = (Pausenzeit & 0x000000FF) >> 0;

                SendBef(150, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    SendByte(pulsart, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        // ErrorCode is tested once after each group of four SendByte calls, and
                        // each call writes its own result into it.
                        SendByte(lbyte_VO, out ErrorCode);
                        SendByte(mbyte1_VO, out ErrorCode);
                        SendByte(mbyte2_VO, out ErrorCode);
                        SendByte(Hbyte_VO, out ErrorCode);
                        if (ErrorCode == 0)
                        {
                            SendByte(lbyte_PZ, out ErrorCode);
                            SendByte(mbyte1_PZ, out ErrorCode);
                            SendByte(mbyte2_PZ, out ErrorCode);
                            SendByte(Hbyte_PZ, out ErrorCode);
                            if (ErrorCode == 0)
                            {
                                // ACK is awaited only after every parameter byte is out, and ENQ
                                // only after ACK arrived.
                                WaitCode(ACK, out ErrorCode);
                                if (ErrorCode == 0)
                                {
                                    WaitCode(ENQ, out ErrorCode);
                                }
                                else if (ErrorCode != 0)
                                {
                                    ErrorCode = ErrorCode;
                                }
                            }
                            else if (ErrorCode != 0)
                            {
                                ErrorCode = ErrorCode;
                            }
                        }
                        else if (ErrorCode != 0)
                        {
                            ErrorCode = ErrorCode;
                        }
                    }
                    else if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                }
                else if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
            }
        }

        /// <summary>
        /// Stops the endless pulsing on output dkNummer with command 150's partner 151, followed by
        /// only the pulse-type byte. The dkNummer mapping is the same as in StartPulsEndlos_neu.
        /// </summary>
        public void StoppPulsEndlos_neu(int dkNummer, out int ErrorCode)
        {
            ErrorCode = 0;
            int pulsart = 0;

            if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {
                switch (dkNummer)
                {
                    case 1:
                        pulsart = 0x0011; // wie im USB End le
                        break;
                    case 2:
                        pulsart = 0x0012; // wie im USB End le
                        break;
                    case 3:
                        pulsart = 0x0021; // wie im USB End le
                        break;
                    case 4:
                        pulsart = 0x0022; // wie im USB End le
                        break;
                }


                SendBef(151, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    SendByte(pulsart, out ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                }
                // This check also sees a failure of SendBef, so neither ACK nor ENQ is awaited
                // when the command itself could not be sent.
                if (ErrorCode == 0)
                {
                    WaitCode(ACK, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        WaitCode(ENQ, out ErrorCode);
                    }
                    else if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                }
                else if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
            }
        }


        /// <summary>
        /// Spools the same command 150 byte sequence as StartPulsEndlos_neu, pulse type then
        /// valve-open time then pause time, without any ACK or ENQ wait.
        /// </summary>
        public void SpoolStartPulsEndlos_neu(int dkNummer, int VentilOeffnungszeit, int Pausenzeit, out int ErrorCode)
        {
            ErrorCode = 0;
            int pulsart = 0;

            if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {
                switch (dkNummer)
                {
                    case 1:
                        pulsart = 0x0011; // wie im USB End le
                        break;
                    case 2:
                        pulsart = 0x0012; // wie im USB End le
                        break;
                    case 3:
                        pulsart = 0x0021; // wie im USB End le
                        break;
                    case 4:
                        pulsart = 0x0022; // wie im USB End le
                        break;
                }

                int lbyte_VO = (VentilOeffnungszeit & 0x7F000000) >> 24;
                int mbyte1_VO = (VentilOeffnungszeit & 0x00FF0000) >> 16;
                int mbyte2_VO = (VentilOeffnungszeit & 0x0000FF00) >> 8;
                int Hbyte_VO = (VentilOeffnungszeit & 0x000000FF) >> 0;

                int lbyte_PZ = (Pausenzeit & 0x7F000000) >> 24;
                int mbyte1_PZ = (Pausenzeit & 0x00FF0000) >> 16;
                int mbyte2_PZ = (Pausenzeit & 0x0000FF00) >> 8;
                int Hbyte_PZ = (Pausenzeit & 0x000000FF) >> 0;

                // The command number goes through SpoolByte like any data byte. Here no SYN is
                // passed, unlike the SendBef call in the direct variant.
                SpoolByte(150, ref ErrorCode);
                if (ErrorCode == 0)
                {
                    SpoolByte(pulsart, ref ErrorCode);
                    if (ErrorCode == 0)
                    {
                        SpoolByte(lbyte_VO, ref ErrorCode);
                        SpoolByte(mbyte1_VO, ref ErrorCode);
                        SpoolByte(mbyte2_VO, ref ErrorCode);
                        SpoolByte(Hbyte_VO, ref ErrorCode);
                        if (ErrorCode == 0)
                        {
                            SpoolByte(lbyte_PZ, ref ErrorCode);
                            SpoolByte(mbyte1_PZ, ref ErrorCode);
                            SpoolByte(mbyte2_PZ, ref ErrorCode);
                            SpoolByte(Hbyte_PZ, ref ErrorCode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Spools stop command 151 and the pulse-type byte, with no reply awaited. dkNummer values
        /// other than 1 to 4 spool a 0 byte.
        /// </summary>
        public void SpoolStoppPulsEndlos_neu(int dkNummer, out int ErrorCode)
        {
            ErrorCode = 0;
            int pulsart = 0;

            if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {
                switch (dkNummer)
                {
                    case 1:
                        pulsart = 0x0011; // wie im USB End le
                        break;
                    case 2:
                        pulsart = 0x0012; // wie im USB End le
                        break;
                    case 3:
                        pulsart = 0x0021; // wie im USB End le
                        break;
                    case 4:
                        pulsart = 0x0022; // wie im USB End le
                        break;
                }

                SpoolByte(151, ref ErrorCode);
                if (ErrorCode == 0)
                {
                    SpoolByte(pulsart, ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                }
            }
        }

        /// <summary>
        /// Spools a counted pulse burst with command 149. The order is pulse type, four bytes of
        /// valve-open time, four bytes of pause time, then three bytes of pulse count.
        /// </summary>
        public void SpoolStartPulsAnzahl(int dkNummer, int Anzahl, int VentilOeffnungszeit, int Pausenzeit, out int ErrorCode)
        {
            ErrorCode = 0;
            int pulsart = 0;

            if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {
                switch (dkNummer)
                {
                    case 1:
                        pulsart = 0x0011; // wie im USB End le
                        break;
                    case 2:
                        pulsart = 0x0012; // wie im USB End le
                        break;
                    case 3:
                        pulsart = 0x0021; // wie im USB End le
                        break;
                    case 4:
                        pulsart = 0x0022; // wie im USB End le
                        break;
                }

                // Only the low 24 bits of Anzahl are sent, highest first. Example: 1000 = 0x0003E8
                // gives 0x00, 0x03, 0xE8. Counts above 0xFFFFFF lose their upper bits.
                int lb_Anz = (Anzahl & 0x00FF0000) >> 16;
                int mbyte2_Anz = (Anzahl & 0x0000FF00) >> 8;
                int Hbyte_Anz = (Anzahl & 0x000000FF) >> 0;

                int lbyte_VO = (VentilOeffnungszeit & 0x7F000000) >> 24;
                int mbyte1_VO = (VentilOeffnungszeit & 0x00FF0000) >> 16;
                int mbyte2_VO = (VentilOeffnungszeit & 0x0000FF00) >> 8;
                int Hbyte_VO = (VentilOeffnungszeit & 0x000000FF) >> 0;

                int lbyte_PZ = (Pausenzeit & 0x7F000000) >> 24;
                int mbyte1_PZ = (Pausenzeit & 0x00FF0000) >> 16;
                int mbyte2_PZ = (Pausenzeit & 0x0000FF00) >> 8;
                int Hbyte_PZ = (Pausenzeit & 0x000000FF) >> 0;

                SpoolByte(149, ref ErrorCode);
                if (ErrorCode == 0)
                {
                    SpoolByte(pulsart, ref ErrorCode);
                    if (ErrorCode == 0)
                    {
                        SpoolByte(lbyte_VO, ref ErrorCode);
                        SpoolByte(mbyte1_VO, ref ErrorCode);
                        SpoolByte(mbyte2_VO, ref ErrorCode);
                        SpoolByte(Hbyte_VO, ref ErrorCode);
                        if (ErrorCode == 0)
                        {
                            SpoolByte(lbyte_PZ, ref ErrorCode);
                            SpoolByte(mbyte1_PZ, ref ErrorCode);
                            SpoolByte(mbyte2_PZ, ref ErrorCode);
                            SpoolByte(Hbyte_PZ, ref ErrorCode);
                            if (ErrorCode == 0)
                            {
                                // The count comes last, after both times, which differs from the
                                // parameter order in the method signature.
                                SpoolByte(lb_Anz, ref ErrorCode);
                                SpoolByte(mbyte2_Anz, ref ErrorCode);
                                SpoolByte(Hbyte_Anz, ref ErrorCode);
                            }
                        }
                    }
                }
            }
        }
        #endregion


        #region statisch

        /// <summary>
        /// Opens (0xFF) or closes (0x00) the Z, Y and X brakes through SendDoutWortAchsen with word
        /// 0x0E. There is no ControlProps check here.
        /// </summary>
        public void SchalteFeststellbremsenZYX(bool oeffnen, ref int ErrorCode)
        {
            int signZYX = 0;

            ErrorCode = 0;
            if (oeffnen) signZYX = 0xff;
            else signZYX = 0x00;
            // BremsenInaktiv is false only for the duration of the SendDoutWortAchsen call. It is
            // set to true afterwards whatever ErrorCode that call returned.
            DAT.A.BremsenInaktiv = false; //dannach auch wieder wartezeiten ausführen
            SendDoutWortAchsen(0x0E, signZYX, out ErrorCode); //Bremse für Z, Y, X Achse öffnen und NICHT MEHR Loeschen
            DAT.A.BremsenInaktiv = true; //dannach auch wieder wartezeiten ausführen
        }

        /// <summary>
        /// Opens the U-axis brake through the digital axis outputs, waits the configured settle
        /// time, and, if sperren is true, clears the U bit in AchsBremsenEnabledFlag.
        /// </summary>
        public void Bremse_U_aufUndSperren_DOut(bool sperren, ref int ErrorCode)
        {
            ErrorCode = 0;
            int Adresse = 0;

            // The output is switched only when AchseZuAdresse resolves "U" to an address and that
            // address bit is set in DoutAchsenAdressenMaske. Otherwise ErrorCode stays 0, so the
            // pause and the flag change below still run.
            if (MISC.MiscUtils.AchseZuAdresse("U", ref Adresse) &&
                ((DAT.A.DoutAchsenAdressenMaske & (1 << Adresse)) == (1 << Adresse)) && (ErrorCode == 0))
            {
                // The mask is reset to this one bit, so DoutAchsenSchalten acts only on the U
                // output. Example: address 3 gives mask 0x08, and bit 0x08 is also set in
                // DoutWortAchsen.
                DAT.A.DoutWortAchsenMaske = 0;
                //bremse öffnen
                DAT.A.DoutWortAchsenMaske |= (1 << Adresse);
                DAT.A.DoutWortAchsen |= (1 << Adresse);
                DAT.A.DoutAchse[Adresse] = false;
                DoutAchsenSchalten(out ErrorCode);
            }
            if (ErrorCode == 0)
            {
                // The pause runs only after a successful switch and only for a positive
                // PauseNachBremseAuf.U.
                if (DAT.A.PauseNachBremseAuf.U > 0) //wie lange im offenen zustand wieder abwarten
                {
                    Pause(DAT.A.PauseNachBremseAuf.U);
                }
            }
            if (sperren) //bremse für Achse sperren
            {
                if (ErrorCode == 0)
                {
                    // Clearing with 0xF7 removes bit 3 (0x08), the bit this file uses for U, and
                    // leaves all other brake bits unchanged.
                    DAT.A.AchsBremsenEnabledFlag &= 0xF7;
                }
            }
        }

        /// <summary>
        /// Opens the U-axis brake through relay 7 instead of a digital output, waits
        /// PauseNachBremseAuf.U, and always clears bit 0x08 of AchsBremsenEnabledFlag on success.
        /// </summary>
        public void Bremse_U_aufUndSperren_Relais7(ref int ErrorCode)
        {
            ErrorCode = 0;
            // When every bit of ErrNumb is set in ControlProps, SendRelais7 switches the relay
            // directly. Otherwise the relay word is changed and sent through Relais.
            if ((DAT.COMD.ControlProps & ErrNumb) == ErrNumb)
            {
                SendRelais7(0, ref ErrorCode);
            }
            else
            {
                // 0x40 is bit 6, the same index as RelaisF[6]. Both are set before Relais sends
                // the word.
                DAT.A.RelaisWort |= (0x40);
                DAT.A.RelaisF[6] = false;
                Relais(ref ErrorCode);
            }
            if (ErrorCode == 0)
            {
                if (DAT.A.PauseNachBremseAuf.U > 0) //wie lange im offenen zustand wieder abwarten
                {
                    Pause(DAT.A.PauseNachBremseAuf.U);
                }
            }
            if (ErrorCode == 0)
            {
                DAT.A.AchsBremsenEnabledFlag &= 0xF7;
            }
        }

        /// <summary>
        /// Opens the B-axis brake through the digital axis outputs in the same way as
        /// Bremse_U_aufUndSperren_DOut, but always locks the brake afterwards and takes no sperren
        /// flag.
        /// </summary>
        public void Bremse_B_aufUndSperren_DOut(ref int ErrorCode)
        {
            ErrorCode = 0;
            int Adresse = 0;

            // Needs an address for "B" that is enabled in DoutAchsenAdressenMaske. If there is
            // none, nothing is switched, yet the pause and the flag change below still run with
            // ErrorCode 0.
            if (MISC.MiscUtils.AchseZuAdresse("B", ref Adresse) &&
                ((DAT.A.DoutAchsenAdressenMaske & (1 << Adresse)) == (1 << Adresse)) && ErrorCode == 0)
            {
                DAT.A.DoutWortAchsenMaske = 0;
                //bremse öffnen
                DAT.A.DoutWortAchsenMaske |= (1 << Adresse);
                DAT.A.DoutWortAchsen |= (1 << Adresse);
                DAT.A.DoutAchse[Adresse] = false;
                DoutAchsenSchalten(out ErrorCode);
            }
            if (ErrorCode == 0)
            {
                if (DAT.A.PauseNachBremseAuf.B > 0)
                {
                    Pause(DAT.A.PauseNachBremseAuf.B);
                }
            }
            if (ErrorCode == 0)
            {
                // 0xDF clears bit 5 (0x20), the bit this file uses for B.
                DAT.A.AchsBremsenEnabledFlag &= 0xDF;
            }
        }


        /// <summary>
        /// Spools command 108 followed by the valve-open time as four bytes, highest first. There
        /// is no ControlProps check and no handshake.
        /// </summary>
        public void SpoolSetParameterVentil_DR3DD(int VentilOeffnungszeit, out int ErrorCode)
        {
            ErrorCode = 0;
            int lbyte_VO = 0;
            int mbyte1_VO = 0;
            int mbyte2_VO = 0;
            int Hbyte_VO = 0;


            // Same byte split as in the pulse methods: bit 31 is masked out, and 300000 becomes
            // 0x00, 0x04, 0x93, 0xE0.
            lbyte_VO = (VentilOeffnungszeit & 0x7F000000) >> 24;
            mbyte1_VO = (VentilOeffnungszeit & 0x00FF0000) >> 16;
            mbyte2_VO = (VentilOeffnungszeit & 0x0000FF00) >> 8;
            Hbyte_VO = (VentilOeffnungszeit & 0x000000FF) >> 0;

            SpoolByte(108, ref ErrorCode);

            if (ErrorCode == 0)
            {
                SpoolByte(lbyte_VO, ref ErrorCode);
                SpoolByte(mbyte1_VO, ref ErrorCode);
                SpoolByte(mbyte2_VO, ref ErrorCode);
                SpoolByte(Hbyte_VO, ref ErrorCode);
            }
        }

        /// <summary>
        /// Hash-Value des Controllers(Microcontroller) über USB abfragen
        /// </summary>
        /// <param name="ErrorCode"></param>
        public void GetHashValue(out int ErrorCode)
        {
            // The number of hash bytes read equals the current length of DAT.A.EEPROMHashKosy, so
            // that array must be allocated at its expected size before this call.
            int VerifyValue;

            int lng = DAT.A.EEPROMHashKosy.Length;

            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {
                // Command 0xC2 goes out as a bare byte, not through SendBef. The controller
                // answers with a single byte that decides the path below.
                SendByte((byte) 0xc2);
                WaitByte(out VerifyValue, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    // On ACK: send SYN, read the hash bytes into EEPROMHashKosy, acknowledge, then
                    // wait for ENQ. On NAK only ENQ is awaited. Any other reply ends the method
                    // with ErrorCode still 0.
                    if (VerifyValue == ACK)
                    {
                        SendByte(SYN);
                        // The read stops at the first failing byte, and earlier bytes stay stored.
                        // The following WaitCode overwrites ErrorCode with its own result.
                        for (int i = 0; i < lng; i++)
                        {
                            WaitByte(out DAT.A.EEPROMHashKosy[i], out ErrorCode, NormTOut);
                            if (ErrorCode != 0)
                            {
                                break;
                            }
                        }

                        SendByte(ACK);
                        WaitCode(ENQ, out ErrorCode);
                    }
                    else if (VerifyValue == NAK)
                    {
                        WaitCode(ENQ, out ErrorCode);
                    }
                }
            }
        }

        /// <summary>
        /// Hash-Value an den Controller(Microcontroller) über USB senden
        /// </summary>
        /// <param name="ErrorCode"></param>
        public void SetHashValue(out int ErrorCode)
        {
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {
                // Sends command 0xC1, then every byte of DAT.A.EEPROMHashNccad in order, stopping
                // at the first send error, then ACK and ENQ. TesteEEPROMHash fills that array
                // before calling this.
                SendBef(0xc1, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    for (int i = 0; i < DAT.A.EEPROMHashNccad.Length; i++)
                    {
                        SendByte(DAT.A.EEPROMHashNccad[i], out ErrorCode);
                        if (ErrorCode != 0)
                        {
                            break;
                        }
                    }
                    if (ErrorCode == 0)
                    {
                        WaitCode(ACK, out ErrorCode);
                        if (ErrorCode == 0)
                        {
                            WaitCode(ENQ, out ErrorCode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables (byte 1) or disables (byte 0) downloads with command 0xEC. This runs only when
        /// the card uses EEPROM parameters and bit 0x4000 of ControlProps is set.
        /// </summary>
        public void SetDownLoadSettings(bool Enable, out int ErrorCode)
        {
            ErrorCode = 0;

            if (DAT.A.CustSet.EEPROMparameter //EEPROM-Karte?
                && (DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {
                SendBef(0xEC, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    if (Enable) //Downloads freigeben(oder global freigeben)
                        SendByte(0x01, out ErrorCode);
                    else //Downloads sperren(oder global sperren)
                        SendByte(0x00, out ErrorCode);

                    // WaitCode(ACK) runs whatever the data byte send returned, and it replaces
                    // that result in ErrorCode.
                    WaitCode(ACK, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        WaitCode(ENQ, out ErrorCode);
                    }
                }
            }
        }


        /// <summary>
        /// Round-trip test of the EEPROM hash. It hashes the joined InitAdresse values with MD5,
        /// sends the hash, reads it back, and shows a message box when MISC.Pruefsumme.CompareHash
        /// returns true.
        /// </summary>
        public void TesteEEPROMHash()
        {
            //Hash-Value soll vom Mikrocontroller(über USB) abgefragt werden
            int ErrorCode = 0;
            string Temp = "";

            // The elements are joined with no separator. Example: {1, 2, 3} becomes "123".
            for (int i = 0; i < DAT.A.InitAdresse.Length; i++)
                Temp += DAT.A.InitAdresse[i].ToString();

            MISC.Pruefsumme.getMd5HashAsString(Temp); //Stringangekommen
            // The MD5 bytes become the hash that SetHashValue sends next.
            DAT.A.EEPROMHashNccad = MISC.Pruefsumme.getMd5HashAsByteArray(Temp); //ist eine Bytearray mit Texkodierung ASCII
            SetHashValue(out ErrorCode);
            if (ErrorCode == 0)
            {
                // The hash is read back only when the send succeeded. CompareHash is called in
                // either case, and ErrorCode is not passed on to the caller.
                GetHashValue(out ErrorCode);
            }
            if (MISC.Pruefsumme.CompareHash())
            {
                MessageBox.Show("ERFOLG");
            }
        }

        /// <summary>
        /// Konfiguriert die Rampe für die V-Achse
        /// </summary>
        /// <param name="ErrorCode"></param>
        public void SetRampeVAchse(out int ErrorCode)
        {
            int i;
            int VorschubFrequenz;
            int TimerWert;

            int servoRampeNothaltVAxis = 0;
            int servoVGDrehenMaxVAxis;
            int letzterWert;

            ErrorCode = 0;
            // letzterWert is the index of the last table entry kept. It starts at -1 so that the
            // first kept entry lands at index 0.
            letzterWert = -1;

            // A servo drive (VAxisAntriebsmotor == 1) takes its ramp time from VRampe as 256 >>
            // VRampe for 0 to 7, and 1 for any other value, with a fixed stop mode of 1.
            if (DAT.A.VAxisAntriebsmotor == 1) //Servo
            {
                switch (DAT.A.VRampe)
                {
                    case 0:
                        DAT.A.ZeitVAchse = 256;
                        break;
                    case 1:
                        DAT.A.ZeitVAchse = 128;
                        break;
                    case 2:
                        DAT.A.ZeitVAchse = 64;
                        break;
                    case 3:
                        DAT.A.ZeitVAchse = 32;
                        break;
                    case 4:
                        DAT.A.ZeitVAchse = 16;
                        break;
                    case 5:
                        DAT.A.ZeitVAchse = 8;
                        break;
                    case 6:
                        DAT.A.ZeitVAchse = 4;
                        break;
                    case 7:
                        DAT.A.ZeitVAchse = 2;
                        break;
                    default:
                        DAT.A.ZeitVAchse = 1;
                        break;
                }

                servoRampeNothaltVAxis = 1; //keine Fhr bzw. Paradhr erlaubt

                // For a servo, the top frequency is fixed at 240000 when bit 0x4000 is set and at
                // 80000 otherwise.
                if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
                {
                    servoVGDrehenMaxVAxis = 240000;
                }
                else
                {
                    servoVGDrehenMaxVAxis = 80000;
                }
            }
            else
            {
                // For other drives, VRampe 0 gives 255 and 1 to 8 give 256 >> VRampe. Any other
                // VRampe leaves ZeitVAchse at its previous value.
                switch (DAT.A.VRampe)
                {
                    case 0:
                        DAT.A.ZeitVAchse = 255;
                        break;
                    case 1:
                        DAT.A.ZeitVAchse = 128;
                        break;
                    case 2:
                        DAT.A.ZeitVAchse = 64;
                        break;
                    case 3:
                        DAT.A.ZeitVAchse = 32;
                        break;
                    case 4:
                        DAT.A.ZeitVAchse = 16;
                        break;
                    case 5:
                        DAT.A.ZeitVAchse = 8;
                        break;
                    case 6:
                        DAT.A.ZeitVAchse = 4;
                        break;
                    case 7:
                        DAT.A.ZeitVAchse = 2;
                        break;
                    case 8:
                        DAT.A.ZeitVAchse = 1;
                        break;
                }

                // Values 0 to 7 pass through unchanged, and anything else becomes 8. The result is
                // sent as the last byte of command 0x9D.
                switch (DAT.A.ServoRampeNothaltVAxis)
                {
                    case 0:
                        servoRampeNothaltVAxis = 0x00; //ohne Hochlauf + Ablauframpe
                        break;
                    case 1:
                        servoRampeNothaltVAxis = 0x01; //nur Fhr erlaubt
                        break;
                    case 2:
                        servoRampeNothaltVAxis = 0x02; //nur Paradhr erlaubt
                        break;
                    case 3:
                        servoRampeNothaltVAxis = 0x03; //Fb immer Fhr, andere Auffb mit Paradhr
                        break;
                    case 4:
                        servoRampeNothaltVAxis = 0x04; //Fb immer Paradhr, andere Auffb mit Fhr
                        break;
                    case 5:
                        servoRampeNothaltVAxis = 0x05; //immer paradhr
                        break;
                    case 6:
                        servoRampeNothaltVAxis = 0x06; //immer fhr
                        break;
                    case 7:
                        servoRampeNothaltVAxis = 0x07; //sacklochbohren fhr erlaubt
                        break;
                    default:
                        servoRampeNothaltVAxis = 0x08;
                        break;
                }

                // Steps per revolution times VGDrehenMaxServoV, divided by 60. Example: 2000 and
                // 3000 give 100000.
                servoVGDrehenMaxVAxis = DAT.A.SchritteProUmdrehungVAchsenMotor*DAT.A.VGDrehenMaxServoV/60;
            }

            // Fresh 1024-entry tables replace the old ones. They are trimmed after the loop to the
            // entries that were kept.
            DAT.A.FrequenzWerteVAchse = new int[1024];
            DAT.A.TimerWerteVAchse = new int[1024];
            DAT.A.AnzahlSchritteVAchse = new int[1024];
            DAT.A.AnzahlWerteInTabelleVAchse = 1024;

            // i runs from 1 to 1024 against a divisor of 1023, so the sine reaches 1 at i = 1023
            // and dips slightly at i = 1024. The frequency therefore rises steeply at first and
            // flattens near the maximum.
            for (i = 1; i <= DAT.A.AnzahlWerteInTabelleVAchse; i++)
            {
                VorschubFrequenz =
                    (int)
                        (servoVGDrehenMaxVAxis*
                         Math.Sin(Math.PI/2*i/(DAT.A.AnzahlWerteInTabelleVAchse - 1)));

                // The timer value is 47923200 / (2 * frequency), with integer division. Example:
                // 80000 gives 299. A zero frequency gives int.MaxValue so that the entry is
                // dropped.
                TimerWert = VorschubFrequenz > 0 ? 47923200/(2*VorschubFrequenz) : int.MaxValue;
                // Only timer values that fit in 16 bits are kept, which needs a frequency of at
                // least 366 (23961600 / 366 = 65469). Example: with a maximum of 80000, i = 1
                // gives 122 and is skipped.
                if (TimerWert <= 65535)
                {
                    letzterWert++;
                    // The stored frequency is rounded down to a multiple of 10, and the step count
                    // is derived from that rounded value.
                    DAT.A.FrequenzWerteVAchse[letzterWert] = (VorschubFrequenz/10)*10;
                    DAT.A.TimerWerteVAchse[letzterWert] = TimerWert;
                    // Steps for this entry are frequency * ZeitVAchse / NormTOut, clamped below to
                    // the range 1 to 65535 so that no table entry has zero steps.
                    DAT.A.AnzahlSchritteVAchse[letzterWert] = DAT.A.FrequenzWerteVAchse[letzterWert]*
                                                              DAT.A.ZeitVAchse/NormTOut;

                    if (DAT.A.AnzahlSchritteVAchse[letzterWert] > 65535)
                    {
                        DAT.A.AnzahlSchritteVAchse[letzterWert] = 65535;
                    }
                    else if (DAT.A.AnzahlSchritteVAchse[letzterWert] == 0)
                    {
                        DAT.A.AnzahlSchritteVAchse[letzterWert] = 1; // bei sehr kleinen rampenzeiten
                    }
                }
            }
            // From here AnzahlWerteInTabelleVAchse holds the last index, not the count, which is
            // why the send loops below use <=. If no entry was kept, it is -1 and the arrays
            // become empty.
            DAT.A.AnzahlWerteInTabelleVAchse = letzterWert;
            Array.Resize(ref DAT.A.FrequenzWerteVAchse, letzterWert + 1);
            Array.Resize(ref DAT.A.TimerWerteVAchse, letzterWert + 1);
            Array.Resize(ref DAT.A.AnzahlSchritteVAchse, letzterWert + 1);

            // Sends command 0x9D, the last index, all timer values, then all step counts, then the
            // stop-mode byte, and finally awaits ACK and ENQ.
            SendBef(0x9D, SYN, out ErrorCode, NormTOut);
            if (ErrorCode != 0)
            {
                ErrorCode = ErrorCode;
            }

            if (ErrorCode == 0)
            {
                SendInt(DAT.A.AnzahlWerteInTabelleVAchse, ref ErrorCode);

                // All timer values go out before any step count. The two tables are not
                // interleaved, and the loops continue past send errors.
                for (i = 0; i <= DAT.A.AnzahlWerteInTabelleVAchse; i++)
                {
                    SendLongInt(DAT.A.TimerWerteVAchse[i], ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                }
                for (i = 0; i <= DAT.A.AnzahlWerteInTabelleVAchse; i++)
                {
                    SendLongInt(DAT.A.AnzahlSchritteVAchse[i], ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                }

                // This SendByte form returns no error, and the following WaitCode resets ErrorCode
                // with its own result.
                SendByte(servoRampeNothaltVAxis);

                WaitCode(ACK, out ErrorCode);

                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }

                if (ErrorCode == 0)
                {
                    WaitCode(ENQ, out ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                }
            }
        }

        /// <summary>
        /// Sends command 0xA2 with three 16-bit values for the U-axis step check. The actual rate
        /// is NormTOut, the target is 3200 and the allowed deviation is 10.
        /// </summary>
        public void SendParameterUAchseSchrittkontrolle(out int ErrorCode)
        {
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {
                //expliziete übergabe
                int istDrehzahl = NormTOut; //schritte je sekunde
                int sollDrehzahl = 3200; //schritte je sekunde
                int maximaleAbweichung = 10; //schritte je sekunde
                // After the command, the three SendInt calls run in sequence, and each receives
                // the ErrorCode left by the one before it.
                SendBef(0xA2, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    SendInt(istDrehzahl, ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }

                    SendInt(sollDrehzahl, ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }

                    SendInt(maximaleAbweichung, ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                }

                if (ErrorCode == 0)
                {
                    WaitCode(ACK, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        WaitCode(ENQ, out ErrorCode);
                    }
                    else
                    {
                        ErrorCode = ErrorCode;
                    }
                }
                else
                {
                    ErrorCode = ErrorCode;
                }
            }
        }

        /// <summary>
        /// Fills the measuring-system defaults that SendParameterWegmess_AIF sends. AIFAchsFaktorX
        /// is set here, but that method does not send it.
        /// </summary>
        public void InitWMSParameter_AIF()
        {
            DAT.A.AIFMaxStepsX = 10;
            DAT.A.AIFWegMessStepsX = 8;
            DAT.A.AIFAchsFaktorX = 0.00125;
            DAT.A.AIFDelayWMS = 5;
            DAT.A.AIFFaktorSchritteWMS = 1;
            DAT.A.AIFZaehlRichtung = 0x07;
        }

        /// <summary>
        /// Sends command 0xA4 with max steps (byte), measure steps (byte), delay (16-bit), step
        /// factor (byte) and count direction (byte), all from DAT.A, then awaits ACK and ENQ.
        /// </summary>
        public void SendParameterWegmess_AIF(ref int ErrorCode)
        {
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {
                SendBef(0xA4, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    SendByte(DAT.A.AIFMaxStepsX, out ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }

                    SendByte(DAT.A.AIFWegMessStepsX, out ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }

                    SendInt(DAT.A.AIFDelayWMS, ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }

                    SendByte(DAT.A.AIFFaktorSchritteWMS, out ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    SendByte(DAT.A.AIFZaehlRichtung, out ErrorCode); //7 symetrischer abbruch
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                }

                if (ErrorCode == 0)
                {
                    WaitCode(ACK, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        WaitCode(ENQ, out ErrorCode);
                    }
                    else
                    {
                        ErrorCode = ErrorCode;
                    }
                }
                else
                {
                    ErrorCode = ErrorCode;
                }
            }
        }

        /// <summary>
        /// Reads one code byte with command 0xB8. There is no ControlProps check, and 0xFF is
        /// returned unless the read, the ACK and the ENQ all succeeded.
        /// </summary>
        public int HoleCodeC1bis4(out int ErrorCode)
        {
            int Code = 0xFF;
            byte ByteRead;

            ErrorCode = 0;
            // The command and SYN go out as two plain bytes rather than through SendBef. Only the
            // second send's ErrorCode is tested.
            SendByte((byte) 0xB8, out ErrorCode);
            SendByte(SYN, out ErrorCode);
            if (ErrorCode == 0)
            {
                WaitByte(out ByteRead, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    SendByte(ACK, out ErrorCode);
                    WaitCode(ENQ, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        // The byte is returned only after ENQ has arrived. A byte read before a
                        // failed ENQ is discarded in favour of 0xFF.
                        Code = ByteRead;
                    }
                }
            }
            return Code;
        }

        /// <summary>
        /// Same exchange as HoleCodeC1bis4, but with command 0xB9.
        /// </summary>
        public int HoleCodeU1bis4(out int ErrorCode)
        {
            int Code = 0xFF;
            byte ByteRead;

            ErrorCode = 0;
            SendByte((byte) 0xB9, out ErrorCode);
            SendByte(SYN, out ErrorCode);
            if (ErrorCode == 0)
            {
                WaitByte(out ByteRead, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    SendByte(ACK, out ErrorCode);
                    WaitCode(ENQ, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        Code = ByteRead;
                    }
                }
            }
            return Code;
        }

        /// <summary>
        /// Liest den aktuellen wert des AIN Einganges auf dem SLAVE 03 aus.
        /// </summary>
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        public int HoleAINwert(int BUSadresse, int AINkanal, int AnzahlAbfragen, out int ErrorCode)
        {
            int i = 0;
            int stdlen = 2;
            uint[] AINwert = new uint[stdlen];
            int AIN_Wert = -1;
            int VerifyValue = 0;

            // The bus address must be 0 to 7, the channel 4 to 7 and the averaging count 1 to 255.
            // Otherwise ErrorCode is 19 and -1 is returned without sending anything.
            ErrorCode = 0;

            // Auswahl der Achse das Slaveboards(hier SLV03)
            if ((0 <= BUSadresse) && (BUSadresse <= 7)
                && ((4 <= AINkanal) && (AINkanal <= 7))
                && ((1 <= AnzahlAbfragen) && (AnzahlAbfragen <= 255))) //Anzahl der Averages
            {
                // The low nibble carries the bus address and the high nibble the channel. Example:
                // bus 3, channel 5 gives 0x53.
                VerifyValue = BUSadresse + (AINkanal << 4); //;00h AIN Adresse, 40h Kanal1, 50h Kanal 2, 60h Kanal 3 , 70h Kanal 4
            }
            else
            {
                ErrorCode = 19;
            }

            if (ErrorCode == 0)
            {
                if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
                {
                    // Command 0x89 is followed by the selector byte and the averaging count. After
                    // ACK the controller sends two value bytes, then ENQ.
                    SendBef(0x89, SYN, out ErrorCode, NormTOut); // Auslesen eines AIN Wertes
                    if (ErrorCode == 0)
                    {
                        SendByte(VerifyValue, out ErrorCode);
                    }
                    else
                    {
                        ErrorCode = ErrorCode;
                    }

                    if (ErrorCode == 0)
                    {
                        SendByte(AnzahlAbfragen, out ErrorCode); //nur arbeiten wenn richtiege antwort
                    }
                    else
                    {
                        ErrorCode = ErrorCode;
                    }

                    if (ErrorCode == 0)
                    {
                        WaitCode(ACK, out ErrorCode); //zurück impuls
                    }

                    if (ErrorCode == 0) // alles ok
                    {
                        for (i = 0; i < stdlen; i++)
                        {
                            WaitByte(out AINwert[i], out ErrorCode, NormTOut);
                            if (ErrorCode != 0)
                            {
                                break;
                            }
                        }
                        // ENQ is awaited even if a value byte failed. Its result then becomes the
                        // final ErrorCode.
                        WaitCode(ENQ, out ErrorCode);

                    }
                    else
                    {
                        ErrorCode = ErrorCode;
                    }

                    if (ErrorCode == 0)
                    {
                        // i equals stdlen only when both bytes arrived, so a partial read keeps
                        // -1.
                        if (i == stdlen)
                        {
                            AIN_Wert = 0;
                            // The first byte is the high byte. Example: 0x02 then 0x9A gives 666.
                            AIN_Wert |= Convert.ToInt32(AINwert[0] << 8);
                            AIN_Wert |= Convert.ToInt32((AINwert[1] << 0));
                        }
                    }  
                }
            }   
            return AIN_Wert;
        }

        /// <summary>
        /// Reads several analog values at once with command 0x89 and the mode byte. Mode 0xFF
        /// returns 36 values from 72 bytes, and any other mode returns 4 values from 8 bytes.
        /// </summary>
        public int[] HoleAINs(int modus, out int ErrorCode)
        {
            int i = 0;
            int strtindx;
            int stdlen;
            int[] AINBuffer;
            int[] AINwert;

            ErrorCode = 0;

            if (modus == 0xFF)
            {
                stdlen = 72;
            }
            else
            {
                stdlen = 8;
            }

            AINBuffer = new int[stdlen];
            // Each value takes two bytes, so the result array is half the buffer length. It stays
            // all zeros when the flag is clear or the read fails.
            AINwert = new int[stdlen/2];

            if (ErrorCode == 0)
            {
                if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
                {
                    SendBef(0x89, SYN, out ErrorCode, NormTOut); // Auslesen eines AIN Wertes
                    if (ErrorCode == 0)
                    {
                        // Here the mode byte takes the place of the selector byte used by
                        // HoleAINwert, and no averaging count follows.
                        SendByte(modus, out ErrorCode);
                    }
                    else
                    {
                        ErrorCode = ErrorCode;
                    }

                    if (ErrorCode == 0)
                    {
                        WaitCode(ACK, out ErrorCode);
                    }
                    if (ErrorCode == 0) // alles ok
                    {
                        for (i = 0; i < stdlen; i++)
                        {
                            WaitByte(out AINBuffer[i], out ErrorCode, NormTOut);
                            if (ErrorCode != 0)
                            {
                                ErrorCode = ErrorCode;
                                break;
                            }
                        }

                        WaitCode(ENQ, out ErrorCode);
                    }
                    else
                    {
                        ErrorCode = ErrorCode;
                    }
                    if (ErrorCode == 0)
                    {
                        if (i == stdlen)
                        {
                            for (int ii = 0; ii < AINwert.Length; ii++)
                            {
                                strtindx = ii*2;
                                AINwert[ii] = 0;
                                // Bytes pair up high then low. Example: buffer 0x01, 0x00 gives
                                // 256 for that entry.
                                AINwert[ii] |= Convert.ToInt32(AINBuffer[strtindx] << 8);
                                AINwert[ii] |= Convert.ToInt32((AINBuffer[strtindx + 1] << 0));
                            }
                        }
                    }
                }
            }
            return AINwert;
        }

        /// <summary>
        /// Sets a step counter with command 0x2E, an address byte and a counter sent through
        /// SendLong, then ACK and ENQ. ErrorCode 18 is returned when bit 0x4000 is clear.
        /// </summary>
        public void SetzeSchrittZaehlerIndividuell(int adresse, int zaehler, out int ErrorCode)
        {
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 0x4000u) != 0x4000u)
            {
                ErrorCode = 18;
            }
            else
            {
                SendBef(0x2E, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    SendByte(adresse, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        SendLong(zaehler, ref ErrorCode);
                    }
                    else
                    {
                        ErrorCode = ErrorCode;
                    }
                }
                else
                {
                    ErrorCode = ErrorCode;
                }
                if (ErrorCode == 0)
                {
                    WaitCode(ACK, out ErrorCode); //alles ok gemacht zurück impuls
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    if (ErrorCode == 0)
                    {
                        WaitCode(ENQ, out ErrorCode); //ack Programm beenden
                        if (ErrorCode != 0)
                        {
                            ErrorCode = ErrorCode;
                        }
                    }
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                }
            }
        }


        /// <summary>
        /// Spools the same 0x2E, address and counter bytes as SetzeSchrittZaehlerIndividuell, with
        /// no handshake. ErrorCode 18 is returned when bit 0x4000 is clear.
        /// </summary>
        public void SpoolSetzeSchrittZaehlerIndividuell(int adresse, int zaehler, out int ErrorCode)
        {
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 0x4000u) != 0x4000u)
            {
                ErrorCode = 18;
            }
            else
            {
                SpoolByte(0x2E, ref ErrorCode);
                if (ErrorCode == 0)
                {
                    SpoolByte(adresse, ref ErrorCode);
                    if (ErrorCode == 0)
                    {
                        SpoolLong(zaehler, ref ErrorCode);
                    }
                    else
                    {
                        ErrorCode = ErrorCode;
                    }
                }
                else
                {
                    ErrorCode = ErrorCode;
                }
            }
        }

        /// <summary>
        /// Parameter am SLAVE 03 setzen für AIN
        /// </summary>
        /// <param name="adresse"></param>
        /// <param name="verifyValue"></param>
        /// <param name="ErrorCode"></param>
        public void SetzeParameterSlaveAin(int adresse, int verifyValue, out int ErrorCode)
        {
            // Sets an analog-input parameter with command 0xC4, an address byte and one value
            // byte, then ACK and ENQ.
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 0x4000u) != 0x4000u)
            {
                ErrorCode = 18;
            }
            else
            {
                // The value must fit in one byte (0 to 255), otherwise ErrorCode is 19. The
                // address is not range-checked.
                if ((verifyValue < 0) || (verifyValue > 255))
                {
                    ErrorCode = 19;
                }
                if (ErrorCode == 0)
                {
                    SendBef(0xC4, SYN, out ErrorCode, NormTOut);
                    if (ErrorCode == 0)
                    {
                        SendByte(adresse, out ErrorCode);
                        if (ErrorCode == 0)
                        {
                            SendByte(verifyValue, out ErrorCode);
                        }
                        else
                        {
                            ErrorCode = ErrorCode;
                        }
                    }
                    else
                    {
                        ErrorCode = ErrorCode;
                    }
                    if (ErrorCode == 0)
                    {
                        WaitCode(ACK, out ErrorCode); //alles ok gemacht zurück impuls
                        if (ErrorCode != 0)
                        {
                            ErrorCode = ErrorCode;
                        }
                        if (ErrorCode == 0)
                        {
                            WaitCode(ENQ, out ErrorCode); //ack Programm beenden
                            if (ErrorCode != 0)
                            {
                                ErrorCode = ErrorCode;
                            }
                        }
                        if (ErrorCode != 0)
                        {
                            ErrorCode = ErrorCode;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts a move that runs until the analog input reaches a target. It sends command 0xC5,
        /// address byte, target (16-bit), maximum probe steps (SendLong) and channel byte, waits
        /// for ACK, then hands over to HandleStep.
        /// </summary>
        public void FahreBisAinSlave(int adresse, int ainSollwert, int maxAntastSteps, int ainKanal, out int ErrorCode)
        {
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {
                // Each following send runs only while ErrorCode is 0, so the first failure skips
                // the rest, including HandleStep.
                SendBef(0xC5, SYN, out ErrorCode, NormTOut);
                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                else
                {
                    SendByte(adresse, out ErrorCode);
                }
                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                else
                {
                    SendInt(ainSollwert, ref ErrorCode);
                }
                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                else
                {
                    SendLong(maxAntastSteps, ref ErrorCode);
                }
                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                else
                {
                    SendByte(ainKanal, out ErrorCode);
                }
                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                else
                {
                    WaitCode(ACK, out ErrorCode);
                }


                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                else
                {
                    // No ENQ is awaited here, unlike the other commands. The remaining exchange is
                    // left to HandleStep.
                    HandleStep(ref ErrorCode);
                }
            }
        }

        /// <summary>
        /// Maps an axis letter to its address and reads that axis's code value. Codeadresse starts
        /// at 0xff, and the boolean result of AchseZuAdresse is not checked, so whatever value it
        /// leaves is used.
        /// </summary>
        public int GetCodeAdresse(string Achse, out int ErrorCode)
        {
            int Codeadresse = 0xff;
            ErrorCode = 0;
            MISC.MiscUtils.AchseZuAdresse(Achse, ref Codeadresse);
            return GetCodeAdresse(Codeadresse, out ErrorCode);

        }

        /// <summary>
        /// Auslesen eines Codewertes einer bestimmten Achse über den USB
        /// </summary>
        /// <param name="Adresse"></param>
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        public int GetCodeAdresse(int Adresse, out int ErrorCode)
        {
            // 0xff is returned when bit 0x4000 of ControlProps is clear.
            int TempI = 0xff;

            ErrorCode = 0;

            if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {
                // Sends command 0xB3 with SYN and the address, then ACK, reads one byte, then ACK
                // and ENQ. Every step runs regardless of earlier results, so ErrorCode ends with
                // the result of the final WaitCode.
                SendBef(0xb3, SYN, out ErrorCode, NormTOut); //anfordern eines Codewertes einer achse
                SendByte(Adresse, out ErrorCode);
                WaitCode(ACK, out ErrorCode);
                // The received byte becomes the return value directly, even if a later step fails.
                WaitByte(out TempI, out ErrorCode, NormTOut);
                SendByte(ACK, out ErrorCode);
                WaitCode(ENQ, out ErrorCode);
            }
            return TempI;
        }

        #endregion
    }
}
