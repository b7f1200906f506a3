/*
 * Builds and spools the command byte sequences for the machine controller through myOutCOM: U-axis
 * rotation, relays, digital outputs, dosing, control voltage, and a parting cycle built from
 * SpoolUGerade calls. Each method reports through an ErrorCode parameter where 0 means success,
 * and a sequence stops adding bytes once a step returns nonzero. State is shared in DAT.A (relay
 * word, dosing flags, last U speed and direction), and the bits 8192 and 16384 of
 * DAT.COMD.ControlProps choose between controller variants. When look-ahead is active, output
 * commands either stop it first or, in SpoolRelais and SpoolSendSpannung, pass their value to
 * SpoolLookAheadRelSpg instead. SpoolAbstechen wraps its moves between dosing on and dosing off.
 */
using System;
using DAT;
using OUTM;

namespace KOSY_MOVE
{


    public partial class Move_Kosy
    {
        //*****************************************************************************
        //*     Spoolen des U-Achsen Antriebes einschalten                            *
        //*                                                                           *
        //*   Eingabe : ErrorCode                                                     *
        //*             VNeu   = Drehgeschwindigkeit                                  *
        //*             DrehRichtung = 0 DrehAchsDirU o. links bzw                    *
        //*                          = 1 DrehAchsDirU u. rechts                       *
        //*                                                                           *
        //*   Ausgabe : Das Bytepaar 0x3B 0xVV wird gespoolt ->  V+ = 0,1 - 25,5 U/sec*
        //*                                                      V- = 0,1 - 25,5 U/sec*
        //*                              integer                                      *
        //*                                                                           *
        //*****************************************************************************
        public void SpoolDrehenEin(int VNeu, int DrehRichtung, out int ErrorCode)
        {
            // Success is the default; only the checks and spool calls below set a nonzero code,
            // and the unchanged-speed returns leave it at 0.
            ErrorCode = 0;
            ErrorCode = 0;
            // Set before any check, so it stays 1 even when the call ends with error 18 or sends
            // nothing.
            DAT.A.DrehenUBetrieb = 1;
            // Runs once: the break at the end leaves it, and the break on error 18 skips
            // everything else.
            while (1 != 0)
            {
                // Without bit 1 in ControlProps nothing is spooled and no speed or direction state
                // changes.
                if ((DAT.COMD.ControlProps & 1U) == 0U)
                {
                    ErrorCode = 18;
                    break;
                }
                // With CheckUAchse false nothing is sent and ErrorCode stays 0.
                if (DAT.A.CheckUAchse)
                {
                    // Bit 8192 clear selects the variant that sends speeds directly as ints; bit
                    // 8192 set (branch further down) converts speeds with CalcUAchseSlaveFreq and
                    // sends them as long ints.
                    if ((DAT.COMD.ControlProps & 8192U) == 0U)
                    {
                        // DrehFlagU records that an earlier call already started the axis, so only
                        // a change has to be sent.
                        if (DAT.A.DrehFlagU)
                        {
                            // Same direction as last time: only a speed change is needed, and an
                            // unchanged speed returns without spooling anything.
                            if (DrehRichtung == DAT.A.DrehAchsDirU)
                            {
                                if (VNeu == DAT.A.LastDrehSpeedU)
                                    return;
                                // Sequence 60, new speed, then 0 when speeding up or 255 when
                                // slowing down; e.g. last 10, new 15 gives 60, 15, 0.
                                myOutCOM.SpoolByte(60, ref ErrorCode);
                                if (ErrorCode == 0)
                                {
                                    myOutCOM.SpoolInt(VNeu, ref ErrorCode);
                                    if (VNeu > DAT.A.LastDrehSpeedU)
                                        myOutCOM.SpoolByte(0, ref ErrorCode);
                                    else
                                        myOutCOM.SpoolByte(byte.MaxValue, ref ErrorCode);
                                }
                                // Stored even when a spool step failed, so a repeat call with the
                                // same VNeu returns early and does not resend.
                                DAT.A.LastDrehSpeedU = VNeu;
                                DAT.A.DrehSpeedU = VNeu;
                            }
                            else
                            {
                                // Direction change: the axis is stopped with SpoolDrehenAus first
                                // and then restarted with command 59.
                                SpoolDrehenAus(out ErrorCode);
                                if (ErrorCode == 0)
                                {
                                    myOutCOM.SpoolByte(59, ref ErrorCode);
                                    if (ErrorCode == 0)
                                    {
                                        // The start speed is capped at URampeStart and VNeu
                                        // follows as the target; e.g. URampeStart 5, VNeu 12 sends
                                        // 59, 5, 12, direction, while VNeu 3 sends 59, 3, 3,
                                        // direction.
                                        if (VNeu <= DAT.A.URampeStart)
                                            myOutCOM.SpoolInt(VNeu, ref ErrorCode);
                                        else
                                            myOutCOM.SpoolInt(DAT.A.URampeStart, ref ErrorCode);
                                        if (ErrorCode == 0)
                                        {
                                            myOutCOM.SpoolInt(VNeu, ref ErrorCode);
                                            if (ErrorCode == 0)
                                                myOutCOM.SpoolByte(DrehRichtung, ref ErrorCode);
                                        }
                                        // Speed, direction and the running flag are recorded once
                                        // byte 59 went out, even if a later byte failed.
                                        DAT.A.LastDrehSpeedU = VNeu;
                                        DAT.A.DrehSpeedU = VNeu;
                                        DAT.A.DrehAchsDirU = DrehRichtung;
                                        DAT.A.DrehFlagU = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // First start from standstill: SpoolRelais7(0) goes out first, and the
                            // 59 start sequence only follows if it succeeded.
                            SpoolRelais7(0, out ErrorCode);
                            if (ErrorCode == 0)
                            {
                                myOutCOM.SpoolByte(59, ref ErrorCode);
                                if (ErrorCode == 0)
                                {
                                    // Same start-speed cap as in the direction-change path above.
                                    if (VNeu <= DAT.A.URampeStart)
                                        myOutCOM.SpoolInt(VNeu, ref ErrorCode);
                                    else
                                        myOutCOM.SpoolInt(DAT.A.URampeStart, ref ErrorCode);
                                    if (ErrorCode == 0)
                                    {
                                        myOutCOM.SpoolInt(VNeu, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            myOutCOM.SpoolByte(DrehRichtung, ref ErrorCode);
                                    }
                                    // Recorded after 59 was accepted, regardless of the result of
                                    // the speed and direction bytes.
                                    DAT.A.LastDrehSpeedU = VNeu;
                                    DAT.A.DrehSpeedU = VNeu;
                                    DAT.A.DrehAchsDirU = DrehRichtung;
                                    DAT.A.DrehFlagU = true;
                                }
                            }
                        }
                    }
                    else if (DAT.A.DrehFlagU)
                    {
                        if (DrehRichtung == DAT.A.DrehAchsDirU)
                        {
                            // Unchanged speed in the same direction returns without spooling.
                            if (VNeu == DAT.A.LastDrehSpeedU)
                                return;
                            // Computed before the command byte so that 60 is followed by a single
                            // long-int frequency.
                            int lngFreq = myOutCOM.CalcUAchseSlaveFreq(VNeu);
                            myOutCOM.SpoolByte(60, ref ErrorCode);
                            if (ErrorCode == 0)
                                myOutCOM.SpoolLongInt(lngFreq, ref ErrorCode);
                            // Stored even if the frequency was not sent, matching the int variant.
                            DAT.A.LastDrehSpeedU = VNeu;
                            DAT.A.DrehSpeedU = VNeu;
                        }
                        else
                        {
                            // Direction change in the frequency variant: stop first, restart only
                            // if the stop succeeded.
                            SpoolDrehenAus(out ErrorCode);
                            if (ErrorCode == 0)
                            {
                                int lngFreq1;
                                int lngFreq2;
                                // lngFreq1 is the start frequency capped at URampeStart and
                                // lngFreq2 the target; with VNeu at or below URampeStart both come
                                // from VNeu.
                                if (VNeu <= DAT.A.URampeStart)
                                {
                                    lngFreq1 = myOutCOM.CalcUAchseSlaveFreq(VNeu);
                                    lngFreq2 = myOutCOM.CalcUAchseSlaveFreq(VNeu);
                                }
                                else
                                {
                                    lngFreq1 = myOutCOM.CalcUAchseSlaveFreq(DAT.A.URampeStart);
                                    lngFreq2 = myOutCOM.CalcUAchseSlaveFreq(VNeu);
                                }
                                // With drive motor type 0 and the servo marked off, the servo is
                                // switched on before restarting; the off marker is only cleared if
                                // that succeeded.
                                if (DAT.A.UAxisAntriebsmotor == 0 && DAT.A.ServoAusUAchse != 0)
                                {
                                    this.SpoolUServoAnAus(1, out ErrorCode);
                                    if (ErrorCode == 0) DAT.A.ServoAusUAchse = 0;
                                }
                                // In this variant the direction byte comes right after 59 and both
                                // frequencies follow, unlike the int variant where direction is
                                // last.
                                myOutCOM.SpoolByte(59, ref ErrorCode);
                                if (ErrorCode == 0)
                                {
                                    // With bit 16384, motor type 0 and CheckRichtungHPU 1, the
                                    // direction is inverted by XOR 1 (0 becomes 1, 1 becomes 0);
                                    // the stored DrehAchsDirU below keeps the unflipped value.
                                    if ((DAT.COMD.ControlProps & 16384U) == 16384U)
                                    {
                                        if (DAT.A.UAxisAntriebsmotor == 0 && DAT.A.CheckRichtungHPU == 1)
                                            myOutCOM.SpoolByte(DrehRichtung ^ 1, ref ErrorCode);
                                        else
                                            myOutCOM.SpoolByte(DrehRichtung, ref ErrorCode);
                                    }
                                    else
                                        myOutCOM.SpoolByte(DrehRichtung, ref ErrorCode);
                                    if (ErrorCode == 0)
                                    {
                                        myOutCOM.SpoolLongInt(lngFreq1, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            myOutCOM.SpoolLongInt(lngFreq2, ref ErrorCode);
                                    }
                                }
                                // State is recorded after the stop succeeded, whatever happened to
                                // the restart bytes.
                                DAT.A.LastDrehSpeedU = VNeu;
                                DAT.A.DrehSpeedU = VNeu;
                                DAT.A.DrehAchsDirU = DrehRichtung;
                                DAT.A.DrehFlagU = true;
                            }
                        }
                    }
                    else
                    {
                        // First start in the frequency variant uses SpoolBremsRelais(0) instead of
                        // SpoolRelais7 before the same start sequence.
                        SpoolBremsRelais(0, out ErrorCode);
                        if (ErrorCode == 0)
                        {
                            int lngFreq1;
                            int lngFreq2;
                            // Same start/target frequency split as in the direction-change path.
                            if (VNeu <= DAT.A.URampeStart)
                            {
                                lngFreq1 = myOutCOM.CalcUAchseSlaveFreq(VNeu);
                                lngFreq2 = myOutCOM.CalcUAchseSlaveFreq(VNeu);
                            }
                            else
                            {
                                lngFreq1 = myOutCOM.CalcUAchseSlaveFreq(DAT.A.URampeStart);
                                lngFreq2 = myOutCOM.CalcUAchseSlaveFreq(VNeu);
                            }
                            // Same servo switch-on as in the direction-change path.
                            if (DAT.A.UAxisAntriebsmotor == 0 && DAT.A.ServoAusUAchse != 0)
                            {
                                this.SpoolUServoAnAus(1, out ErrorCode);
                                if (ErrorCode == 0) DAT.A.ServoAusUAchse = 0;
                            }
                            myOutCOM.SpoolByte(59, ref ErrorCode);
                            if (ErrorCode == 0)
                            {
                                // Same optional direction inversion as above.
                                if ((DAT.COMD.ControlProps & 16384U) == 16384U)
                                {
                                    if (DAT.A.UAxisAntriebsmotor == 0 && DAT.A.CheckRichtungHPU == 1)
                                        myOutCOM.SpoolByte(DrehRichtung ^ 1, ref ErrorCode);
                                    else
                                        myOutCOM.SpoolByte(DrehRichtung, ref ErrorCode);
                                }
                                else
                                    myOutCOM.SpoolByte(DrehRichtung, ref ErrorCode);
                                if (ErrorCode == 0)
                                {
                                    myOutCOM.SpoolLongInt(lngFreq1, ref ErrorCode);
                                    if (ErrorCode == 0)
                                        myOutCOM.SpoolLongInt(lngFreq2, ref ErrorCode);
                                }
                            }
                            // Recorded once the brake relay call succeeded.
                            DAT.A.LastDrehSpeedU = VNeu;
                            DAT.A.DrehSpeedU = VNeu;
                            DAT.A.DrehAchsDirU = DrehRichtung;
                            DAT.A.DrehFlagU = true;
                        }
                    }
                }
                // Ends the single pass of the loop.
                break;
            }
        }

        /// <summary>
        /// vormals "SpoolRel7"
        /// </summary>
        public void SpoolRelais7(int Wert, out int ErrorCode)
        {
            // ErrorCode starts at 0; StopLookAhead and SpoolRelais may overwrite it before the
            // final pair is sent.
            ErrorCode = 0;
            // With bit 8192 and look-ahead running, look-ahead is stopped before the relay is
            // changed.
            if ((DAT.COMD.ControlProps & 8192U) == 8192U && DAT.A.LookAheadIsActive != 0)
                StopLookAhead(out ErrorCode);
            // Relais7Status is 0 for Wert 0 and -1 for any other value.
            if (Wert == 0)
                DAT.A.Relais7Status = 0;
            else
                DAT.A.Relais7Status = -1;
            // Bit 8192 also mirrors the relay into RelaisWort with inverted logic: Wert 0 sets bit
            // 64, any other value clears it (mask 255 - 64 = 191), and the whole word is spooled.
            if ((DAT.COMD.ControlProps & 8192U) == 8192U)
            {
                if (Wert == 0)
                    DAT.A.RelaisWort |= 64;
                else
                    DAT.A.RelaisWort &= byte.MaxValue - 64;
                SpoolRelais(out ErrorCode);
            }
            // Single-pass block: sends 236 and then Wert, skipping Wert when 236 fails.
            do
            {
                myOutCOM.SpoolByte(236, ref ErrorCode);
                if (ErrorCode != 0)
                    break;
                myOutCOM.SpoolByte(Wert, ref ErrorCode);
            } while (false);
        }


        //********************************************************************
        //*                                                                  *
        //* Spoolen eines Spul- bzw. Hubrelaissignal. Der Wert stellt sich   *
        //* aus der Addition von Schalt- und Relaissignal zusammen ($40)     *
        //*                                                                  *
        //********************************************************************
        public void SpoolRelais(out int ErrorCode)
        {
            // Relay word is sent either through look-ahead or directly as 40 plus the value from
            // MakeRelais.
            ErrorCode = 0;
            // Only bit 16384 controllers with look-ahead active take this path; others go straight
            // to the direct send.
            if ((DAT.COMD.ControlProps & 16384U) != 0U && DAT.A.LookAheadIsActive != 0)
            {
                if (DAT.A.CustSet.LookAheadMitSchalten)
                {
                    // A look-ahead move is still pending when its index is 0 or more, or is -1
                    // with LastMove.Befehl 1; then the value is attached to look-ahead and nothing
                    // is spooled directly.
                    if (this.LastLookAheadMoveIndex > -1 || this.LastLookAheadMoveIndex == -1 && this.LastMove.Befehl == 1)
                    {
                        this.SpoolLookAheadRelSpg(40, myOutCOM.MakeRelais(DAT.A.RelaisWort));
                        return;
                    }
                    // No pending move: look-ahead is stopped and the relay word is then sent
                    // directly.
                    this.StopLookAhead(out ErrorCode);
                }
                else
                    this.StopLookAhead(out ErrorCode);
            }
            // Direct send: 40 followed by the relay word converted by MakeRelais; the second byte
            // is skipped if the first fails.
            myOutCOM.SpoolByte(40, ref ErrorCode);
            if (ErrorCode != 0)
                return;
            myOutCOM.SpoolByte(myOutCOM.MakeRelais(DAT.A.RelaisWort), ref ErrorCode);
        }


        //********************************************************************
        //*                                                                  *
        //* Spoolen eines Diginal Ausgabesignals.                            *
        //*                                                                  *
        //* Eingabe : Bitmuster , Zielfeld für Errorcode                     *
        //*                                                                  *
        //* Ausgabe : Bytepaar $6D = Dout-Befehl                             *
        //*           Bitmuster = Dout-Anzeige 1-8                           *
        //*                                                                  *
        //********************************************************************
        public void SpoolDout(int BitMuster, out int ErrorCode)
        {
            // Look-ahead is stopped first on bit 8192 controllers with look-ahead running.
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 8192U) != 0U && DAT.A.LookAheadIsActive != 0)
                this.StopLookAhead(out ErrorCode);
            // 109 is the $6D Dout command from the header, followed by the pattern converted by
            // MakeDout.
            myOutCOM.SpoolByte(109, ref ErrorCode);
            if (ErrorCode != 0)
                return;
            myOutCOM.SpoolByte(myOutCOM.MakeDout(BitMuster), ref ErrorCode);
        }


        //********************************************************************
        //*                                                                  *
        //* Spoolen aller 8 Digital Ausgabesignale I.                        *
        //*                                                                  *
        //* Eingabe : Zielfeld für Errorcode                                 *
        //*                                                                  *
        //* Ausgabe : Bytepaar $6D = Dout-Befehl                             *
        //*           DAT.A.DoutWort = Dout-Anzeige 1-8                           *
        //*                                                                  *
        //********************************************************************
        public void SpoolDout(out int ErrorCode)
        {
            // Sends the stored DoutWort through the overload above.
            ErrorCode = 0;
            this.SpoolDout(DAT.A.DoutWort, out ErrorCode);
        }


        //********************************************************************
        //*                                                                  *
        //* Analog SpoolDout(), jedoch für das DoutWortAchsen                *
        //*                                                                  *
        //********************************************************************
        public void SpoolDoutAchsenSchalten(out int ErrorCode)
        {
            // Same look-ahead stop as SpoolDout before the axis output word is sent.
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 8192U) != 0U && DAT.A.LookAheadIsActive != 0)
                this.StopLookAhead(out ErrorCode);
            // Mask and word come from DAT.A; the last sent value is stored afterwards even if
            // sending failed or was skipped.
            SpoolDoutWortAchsen(DAT.A.DoutWortAchsenMaske, DAT.A.DoutWortAchsen, out ErrorCode);
            DAT.A.LastDoutWortAchsen = DAT.A.DoutWortAchsen;
        }


        //********************************************************************
        //*                                                                  *
        //* Analog SpoolDout(), jedoch für das DoutWortAchsen                *
        //*                                                                  *
        //********************************************************************
        public void SpoolDoutWortAchsen(int Maske, int BitMuster, out int ErrorCode)
        {
            // Returns with ErrorCode 0 and sends nothing unless bit 16384 is set.
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 16384U) != 0x4000U)
                return;
            // Sequence 131, mask, bit pattern; each byte is sent only if the previous one
            // succeeded.
            myOutCOM.SpoolByte(131, ref ErrorCode);
            if (ErrorCode != 0)
                return;
            myOutCOM.SpoolByte(Maske, ref ErrorCode);
            if (ErrorCode != 0)
                return;
            myOutCOM.SpoolByte(BitMuster, ref ErrorCode);
        }


        //********************************************************************
        //*                                                                  *
        //* Spoolen einer U-Achsen Drehsignals (Servo                        *
        //*                                                                  *
        //* Eingabe : AnAus =  1 Ein                                         *
        //*                    0 Aus                                         *
        //*                                                                  *
        //********************************************************************
        private void SpoolUServoAnAus(int AnAus, out int ErrorCode)
        {
            // CustomVersion 3 skips the servo command and reports success.
            ErrorCode = 0;
            if (DAT.A.CustomVersion == 3)
                return;
            // Sequence 139 and AnAus, then a pause of 10 via SpoolPause, only if both bytes
            // succeeded.
            myOutCOM.SpoolByte(139, ref ErrorCode);
            if (ErrorCode == 0)
                myOutCOM.SpoolByte(AnAus, ref ErrorCode);
            if (ErrorCode != 0)
                return;
            myOutCOM.SpoolPause(10, ref ErrorCode);
        }


        //********************************************************************
        //*                                                                  *
        //* Spoolen eine Dosierzeit (laut C-Routinen BAE2 ohne Endabschaltung*
        //*                                                                  *
        //********************************************************************
        public void SpoolDosierZeit(out int ErrorCode)
        {
            // Both variants send 53, WarteZeit, then the end time DosierZeit + WarteZeit; e.g.
            // WarteZeit 20, DosierZeit 100 gives 53, 20, 120.
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 8192U) == 0U)
            {
                myOutCOM.SpoolByte(53, ref ErrorCode);
                if (ErrorCode != 0)
                    return;
                myOutCOM.SpoolInt(DAT.A.WarteZeit, ref ErrorCode);
                if (ErrorCode != 0)
                    return;
                myOutCOM.SpoolInt(DAT.A.DosierZeit + DAT.A.WarteZeit, ref ErrorCode);
            }
            else
            {
                myOutCOM.SpoolByte(53, ref ErrorCode);
                if (ErrorCode != 0)
                    return;
                myOutCOM.SpoolInt(DAT.A.WarteZeit, ref ErrorCode);
                if (ErrorCode != 0)
                    return;
                myOutCOM.SpoolInt(DAT.A.DosierZeit + DAT.A.WarteZeit, ref ErrorCode);
                if (ErrorCode != 0)
                    return;
                // Bit 8192 controllers get a fourth value, the fixed int 645.
                myOutCOM.SpoolInt(645, ref ErrorCode);
            }
        }


        //********************************************************************
        //*                                                                  *
        //* Spoolen des Dosierenbefehls (erst ein, dann aus). DosierFlag     *
        //* woraus aussagekräftige Befehle für Dosier_In ermittelt werden    *
        //* abfragen.                                                        *
        //*                                                                  *
        //* Eingabe: OutCOM*                                                 *
        //*          DAT.A                                                   *
        //*          ErrorCode                                               *
        //*                                                                  *
        //********************************************************************
        public void DosierenSpool(ref int ErrorCode)
        {
            // The incoming value is discarded; the result comes from the spool calls below.
            ErrorCode = 0;
            // DosierFlag values 5 and 6 carry a pending off or on request; every case clears bits
            // 0 and 1 with the 252 mask, so 5 becomes 4 and 6 becomes 4.
            switch (DAT.A.DosierFlag)
            {
                case 5:
                    // Dosing off uses inverted relay logic: the DosierRelais bits are set in
                    // RelaisWort, dosing command 55 is sent, and only on success is the whole
                    // relay word spooled.
                    DAT.A.RelaisWort |= DAT.A.DosierRelais;
                    DAT.A.DosierFlag &= 252;
                    DAT.A.DosierenEin = 0;
                    this.SpoolDosieren(0, out ErrorCode);
                    if (ErrorCode != 0)
                        break;
                    this.SpoolRelais(out ErrorCode);
                    break;
                case 6:
                    // Dosing on clears the DosierRelais bits, sets DosierenEin to 3 and sends
                    // command 54 via SpoolDosieren(-1); the relay word itself is not respooled
                    // here.
                    DAT.A.RelaisWort &= byte.MaxValue - DAT.A.DosierRelais;
                    DAT.A.DosierFlag &= 252;
                    DAT.A.DosierenEin = 3;
                    this.SpoolDosieren(-1, out ErrorCode);
                    break;
                default:
                    // Any other flag value only clears the request bits and marks dosing off,
                    // without spooling.
                    DAT.A.DosierFlag &= 252;
                    DAT.A.DosierenEin = 0;
                    break;
            }
        }


        //********************************************************************
        //*                                                                  *
        //* Spoolen des Dosierenbefehls. EinFlag herrschen > 0.              *
        //*                                                                  *
        //********************************************************************
        public void SpoolDosieren(int EinFlag, out int ErrorCode)
        {
            // Look-ahead is stopped first on bit 8192 controllers with look-ahead running.
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 8192U) != 0U && DAT.A.LookAheadIsActive != 0)
                this.StopLookAhead(out ErrorCode);
            // Any nonzero EinFlag, including the -1 from DosierenSpool, sends 54; zero sends 55.
            if (EinFlag != 0)
                myOutCOM.SpoolByte(54, ref ErrorCode);
            else
                myOutCOM.SpoolByte(55, ref ErrorCode);
            if (ErrorCode != 0)
                return;
            // The second byte is MakeRelais of 255 - DosierRelais, following the inverted relay
            // logic.
            myOutCOM.SpoolByte(myOutCOM.MakeRelais(byte.MaxValue - DAT.A.DosierRelais), ref ErrorCode);
        }


        //********************************************************************
        //*                                                                  *
        //* Spoolen einer Spannung (laut C-Routinen)
        //*                                                                  *
        //* Eingabe : SollSpannung  255 entspricht 390 Volt                  *
        //********************************************************************
        public void SpoolSendSpannung(int SollSpannung, out int ErrorCode)
        {
            int num;
            // SollSpannung is capped and inverted before sending; the look-ahead path and the
            // direct path apply the same calculation.
            ErrorCode = 0;
            // Same look-ahead decision as in SpoolRelais, with code 49 instead of 40.
            if ((DAT.COMD.ControlProps & 16384U) != 0U && DAT.A.LookAheadIsActive != 0)
            {
                if (DAT.A.CustSet.LookAheadMitSchalten)
                {
                    if (this.LastLookAheadMoveIndex > -1 || this.LastLookAheadMoveIndex == -1 && this.LastMove.Befehl == 1)
                    {
                        ErrorCode = 0;
                        // For IndexBAE above 2 the setpoint is capped at SpannungMax scaled to
                        // 0..255; e.g. SpannungMax 200, kSteuerspannungMax 390 gives 200*255/390 =
                        // 130.
                        if (DAT.A.IndexBAE > 2)
                        {
                            num = (int)(DAT.A.BaeValuesActive.SpannungMax * byte.MaxValue / DAT.A.BaeValuesActive.kSteuerspannungMax);
                            if (num > byte.MaxValue)
                                num = byte.MaxValue;
                            if (SollSpannung > num)
                                SollSpannung = num;
                        }
                        // The byte is inverted and never below 2: setpoint 130 sends 125, setpoint
                        // 255 would send 0 and is raised to 2.
                        this.SpoolLookAheadRelSpg(49, Math.Max(2, byte.MaxValue - SollSpannung));
                        return;
                    }
                    this.StopLookAhead(out ErrorCode);
                }
                else
                    this.StopLookAhead(out ErrorCode);
            }
            // Direct send: 49 followed by the capped, inverted voltage byte.
            myOutCOM.SpoolByte(49, ref ErrorCode);
            if (ErrorCode != 0)
                return;
            // Same cap as in the look-ahead path.
            if (DAT.A.IndexBAE > 2)
            {
                num = (int)(DAT.A.BaeValuesActive.SpannungMax * byte.MaxValue / DAT.A.BaeValuesActive.kSteuerspannungMax);
                if (num > byte.MaxValue)
                    num = byte.MaxValue;
                if (SollSpannung > num)
                    SollSpannung = num;
            }
            // Same inversion with a floor of 2 as in the look-ahead path.
            myOutCOM.SpoolByte(Math.Max(2, byte.MaxValue - SollSpannung), ref ErrorCode);
        }

        //********************************************************************
        //*                                                                  *
        //* Spoolen von abstechen                                            *
        //*                                                                  *
        //* Eingabe: Richtung = 1        zur spindel, -a                     *
        //*          Richtung = 2        von der Spindel weg +a              *
        //*          EndTiefe            Abstechtiefe                        *
        //*          TeilTiefe           zustellung                          *
        //*          RückzugsWeg         aufwerfkontrolle                    *
        //*          Breite              Nutbreite                           *
        //*          WerkzeugRadius      Rundung der Schneide                *
        //*          SicherheitsAbstand  Sicherheitsabstand                  *
        //*          ULFaktor            LaufLängen Faktor %                 *
        //*                                                                  *
        //********************************************************************
        public void SpoolAbstechen(int Richtung, double EndTiefe, double TeilTiefe, double RueckStell, double Breite, double WerkZeugRadius, double SicherheitsAbstand, double ULFaktor, out int ErrorCode)
        {
            // start, ziel and schritt are only set and used in the wide-groove path.
            double start = 0.0;
            double ziel = 0.0;
            double schritt = 0.0;
            // Lower bound for the clearance derived from SicherheitsAbstand.
            double minAbstand = 0.1;
            ErrorCode = 0;
            // Look-ahead is stopped first, and a failure ends the cycle before dosing is touched.
            if ((DAT.COMD.ControlProps & 8192U) != 0U && DAT.A.LookAheadIsActive != 0)
            {
                this.StopLookAhead(out ErrorCode);
                if (ErrorCode != 0)
                    return;
            }
            // relPosX is the current X relative to the X reference plus temporary offset; relTiefe
            // is the Z reference plus offset minus current Z, and each depth below is passed
            // negated in the calls whose first argument is 4.
            double relPosX = DAT.A.SpoolPosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX);
            double relTiefe = DAT.A.PosRefZ + DAT.A.TempPosRefZ - DAT.A.SpoolPosIstZ;
            // Clearance is SicherheitsAbstand / 10 but at least 0.1; e.g. 5 gives 0.5, 0.5 gives
            // 0.1.
            double abstand = Math.Max(SicherheitsAbstand / 10.0, minAbstand);
            bool einfach = true;
            // The wide-groove path is used only when the tool radius is positive and the groove is
            // wider than the tool diameter; otherwise the cycle works at the current X.
            if (WerkZeugRadius > 0.0)
            {
                double durchmesser = WerkZeugRadius + WerkZeugRadius;
                if (Breite > 0.0 && Breite > durchmesser)
                {
                    einfach = false;
                    if (Richtung == 1)
                    {
                        // Centred on relPosX: with radius 1, Breite 5, relPosX 10 and Richtung 1,
                        // start = 8.5 and ziel = 11.5; any other Richtung swaps them to start
                        // 11.5, ziel 8.5.
                        start = relPosX - Breite / 2.0 + WerkZeugRadius;
                        ziel = start + Breite - durchmesser;
                    }
                    else
                    {
                        start = relPosX + Breite / 2.0 - WerkZeugRadius;
                        ziel = start - Breite + durchmesser;
                    }
                    // ULFaktor strictly between 0 and 100 sets the X step to that percentage of
                    // the diameter (diameter 2, factor 40 gives 0.8); other values use the radius.
                    if (ULFaktor > 0.0 && ULFaktor < 100.0)
                        schritt = durchmesser * ULFaktor / 100.0;
                    else
                        schritt = WerkZeugRadius;
                    // Before dosing starts, the tool goes to the clearance depth and then to the
                    // start X.
                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(relTiefe + abstand), 0.0, out ErrorCode);
                    if (ErrorCode != 0 || DAT.A.StopFlag)
                        return;
                    this.SpoolUGerade(1, 0, 0, start, 0.0, 0.0, 0.0, out ErrorCode);
                    if (ErrorCode != 0 || DAT.A.StopFlag)
                        return;
                }
            }
            // The low two DosierFlag bits are set to 2 and dosing is switched on before the first
            // feed; the end of the method sets them to 1 and switches it off.
            DAT.A.DosierFlag = DAT.A.DosierFlag & 252 | 2;
            this.SpoolDosieren(1, out ErrorCode);
            if (ErrorCode != 0 || DAT.A.StopFlag)
                return;
            if (einfach)
            {
                // TeilTiefe 0 means a single feed straight to EndTiefe.
                if (TeilTiefe == 0.0)
                {
                    this.SpoolUGerade(4, 0, 1, 0.0, 0.0, -EndTiefe, 0.0, out ErrorCode);
                }
                else
                {
                    // Stepped feed: each step removes TeilTiefe and the Max clamp lands the last
                    // step exactly on EndTiefe so the != test ends the loop; e.g. relTiefe 10,
                    // TeilTiefe 3, EndTiefe 2 gives 7, 4, 2.
                    double tiefe = relTiefe;
                    double rueckzug = abstand;
                    do
                    {
                        tiefe = Math.Max(tiefe - TeilTiefe, EndTiefe);
                        this.SpoolUGerade(4, 0, 1, 0.0, 0.0, -tiefe, 0.0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag)
                            break;
                        // No retract after the final step; the common return at the end handles
                        // that.
                        if (tiefe > EndTiefe)
                        {
                            // With RueckStell the retract is relative to the current depth, using
                            // the clearance the first time and RueckStell on later steps; without
                            // it the tool returns to the start depth plus clearance.
                            if (RueckStell > 0.0)
                            {
                                this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(tiefe + rueckzug), 0.0, out ErrorCode);
                                rueckzug = RueckStell;
                            }
                            else
                                this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(relTiefe + abstand), 0.0, out ErrorCode);
                            if (ErrorCode != 0 || DAT.A.StopFlag)
                                break;
                        }
                    }
                    while (tiefe != EndTiefe);
                }
            }
            else
            {
                // Wide groove without depth steps: feed to EndTiefe, return to clearance, shift X
                // by schritt toward ziel, and repeat until posX is within DAT.A.Limit of ziel.
                double posX = start;
                if (TeilTiefe == 0.0)
                {
                    if (Richtung == 1)
                    {
                        while (true)
                        {
                            this.SpoolUGerade(4, 0, 1, 0.0, 0.0, -EndTiefe, 0.0, out ErrorCode);
                            if (ErrorCode == 0 && !DAT.A.StopFlag)
                            {
                                if (!MAGL.Algebra.Ungefaehr_gleich(posX, ziel, DAT.A.Limit))
                                {
                                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(relTiefe + abstand), 0.0, out ErrorCode);
                                    if (ErrorCode == 0 && !DAT.A.StopFlag)
                                    {
                                        // The Min clamp makes the last shift land exactly on ziel;
                                        // e.g. start 8.5, ziel 11.5, step 0.8 gives X 9.3, 10.1,
                                        // 10.9, 11.5, so five feeds in total.
                                        posX = Math.Min(posX + schritt, ziel);
                                        this.SpoolUGerade(1, 0, 0, posX, 0.0, 0.0, 0.0, out ErrorCode);
                                        if (ErrorCode == 0 && !DAT.A.StopFlag)
                                            continue;
                                        break;
                                    }
                                    break;
                                }
                                break;
                            }
                            break;
                        }
                    }
                    else
                    {
                        // Mirror of the loop above with X decreasing toward ziel, used for every
                        // Richtung other than 1.
                        while (true)
                        {
                            this.SpoolUGerade(4, 0, 1, 0.0, 0.0, -EndTiefe, 0.0, out ErrorCode);
                            if (ErrorCode == 0 && !DAT.A.StopFlag)
                            {
                                if (!MAGL.Algebra.Ungefaehr_gleich(posX, ziel, DAT.A.Limit))
                                {
                                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(relTiefe + abstand), 0.0, out ErrorCode);
                                    if (ErrorCode == 0 && !DAT.A.StopFlag)
                                    {
                                        posX = Math.Max(posX - schritt, ziel);
                                        this.SpoolUGerade(1, 0, 0, posX, 0.0, 0.0, 0.0, out ErrorCode);
                                        if (ErrorCode == 0 && !DAT.A.StopFlag)
                                            continue;
                                        break;
                                    }
                                    break;
                                }
                                break;
                            }
                            break;
                        }
                    }
                }
                else
                {
                    // letzteTiefe holds the previous depth level so retracts with RueckStell stay
                    // just above material already cut.
                    double tiefe = relTiefe;
                    double letzteTiefe = relTiefe;
                    double rueckzug = abstand;
                    // Richtung 2 cuts in both X directions: one depth level runs from start to
                    // ziel, the next from ziel back to start, so no empty traverse back is needed.
                    if (Richtung == 2)
                    {
                        do
                        {
                            tiefe = Math.Max(tiefe - TeilTiefe, EndTiefe);
                            while (true)
                            {
                                // Forward pass at the current depth, stepping X down toward ziel
                                // until it is within Limit of ziel.
                                this.SpoolUGerade(4, 0, 1, 0.0, 0.0, -tiefe, 0.0, out ErrorCode);
                                if (ErrorCode != 0 || DAT.A.StopFlag)
                                    break;
                                if (MAGL.Algebra.Ungefaehr_gleich(posX, ziel, DAT.A.Limit))
                                    break;
                                if (RueckStell > 0.0)
                                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(letzteTiefe + rueckzug), 0.0, out ErrorCode);
                                else
                                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(relTiefe + abstand), 0.0, out ErrorCode);
                                if (ErrorCode != 0 || DAT.A.StopFlag)
                                    break;
                                posX = Math.Max(posX - schritt, ziel);
                                this.SpoolUGerade(1, 0, 0, posX, 0.0, 0.0, 0.0, out ErrorCode);
                                if (ErrorCode != 0 || DAT.A.StopFlag)
                                    break;
                            }
                            if (ErrorCode != 0 || DAT.A.StopFlag)
                                break;
                            letzteTiefe = tiefe;
                            // More depth remains: retract, then take the next level on the way
                            // back.
                            if (tiefe > EndTiefe)
                            {
                                if (RueckStell > 0.0)
                                {
                                    rueckzug = RueckStell;
                                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(letzteTiefe + rueckzug), 0.0, out ErrorCode);
                                }
                                else
                                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(relTiefe + abstand), 0.0, out ErrorCode);
                                if (ErrorCode != 0 || DAT.A.StopFlag)
                                    break;
                                tiefe = Math.Max(tiefe - TeilTiefe, EndTiefe);
                                // Return pass toward start; it ends on exact equality with start,
                                // which the Min clamp on posX guarantees.
                                while (true)
                                {
                                    this.SpoolUGerade(4, 0, 1, 0.0, 0.0, -tiefe, 0.0, out ErrorCode);
                                    if (ErrorCode != 0 || DAT.A.StopFlag)
                                        break;
                                    if (posX == start)
                                        break;
                                    if (RueckStell > 0.0)
                                        this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(letzteTiefe + rueckzug), 0.0, out ErrorCode);
                                    else
                                        this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(relTiefe + abstand), 0.0, out ErrorCode);
                                    if (ErrorCode != 0 || DAT.A.StopFlag)
                                        break;
                                    posX = Math.Min(posX + schritt, start);
                                    this.SpoolUGerade(1, 0, 0, posX, 0.0, 0.0, 0.0, out ErrorCode);
                                    if (ErrorCode != 0 || DAT.A.StopFlag)
                                        break;
                                }
                                if (ErrorCode != 0 || DAT.A.StopFlag)
                                    break;
                                letzteTiefe = tiefe;
                                // Retract again before the outer loop takes the next level forward
                                // from start.
                                if (tiefe > EndTiefe)
                                {
                                    if (RueckStell > 0.0)
                                    {
                                        rueckzug = RueckStell;
                                        this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(letzteTiefe + rueckzug), 0.0, out ErrorCode);
                                    }
                                    else
                                        this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(relTiefe + abstand), 0.0, out ErrorCode);
                                    if (ErrorCode != 0 || DAT.A.StopFlag)
                                        break;
                                }
                            }
                        }
                        while (tiefe != EndTiefe);
                    }
                    else
                    {
                        // Richtung 1 and any other value except 2 cut every depth level in one X
                        // direction and traverse back to start between levels.
                        do
                        {
                            tiefe = Math.Max(tiefe - TeilTiefe, EndTiefe);
                            if (Richtung == 1)
                            {
                                // Richtung 1: X increases toward ziel, clamped with Min.
                                while (true)
                                {
                                    this.SpoolUGerade(4, 0, 1, 0.0, 0.0, -tiefe, 0.0, out ErrorCode);
                                    if (ErrorCode != 0 || DAT.A.StopFlag)
                                        break;
                                    if (MAGL.Algebra.Ungefaehr_gleich(posX, ziel, DAT.A.Limit))
                                        break;
                                    if (RueckStell > 0.0)
                                        this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(letzteTiefe + rueckzug), 0.0, out ErrorCode);
                                    else
                                        this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(relTiefe + abstand), 0.0, out ErrorCode);
                                    if (ErrorCode != 0 || DAT.A.StopFlag)
                                        break;
                                    posX = Math.Min(posX + schritt, ziel);
                                    this.SpoolUGerade(1, 0, 0, posX, 0.0, 0.0, 0.0, out ErrorCode);
                                    if (ErrorCode != 0 || DAT.A.StopFlag)
                                        break;
                                }
                            }
                            else
                            {
                                // Other values: X decreases toward ziel, clamped with Max.
                                while (true)
                                {
                                    this.SpoolUGerade(4, 0, 1, 0.0, 0.0, -tiefe, 0.0, out ErrorCode);
                                    if (ErrorCode != 0 || DAT.A.StopFlag)
                                        break;
                                    if (MAGL.Algebra.Ungefaehr_gleich(posX, ziel, DAT.A.Limit))
                                        break;
                                    if (RueckStell > 0.0)
                                        this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(letzteTiefe + rueckzug), 0.0, out ErrorCode);
                                    else
                                        this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(relTiefe + abstand), 0.0, out ErrorCode);
                                    if (ErrorCode != 0 || DAT.A.StopFlag)
                                        break;
                                    posX = Math.Max(posX - schritt, ziel);
                                    this.SpoolUGerade(1, 0, 0, posX, 0.0, 0.0, 0.0, out ErrorCode);
                                    if (ErrorCode != 0 || DAT.A.StopFlag)
                                        break;
                                }
                            }
                            if (ErrorCode != 0 || DAT.A.StopFlag)
                                break;
                            letzteTiefe = tiefe;
                            // After a level short of EndTiefe: retract, move back to start, and
                            // reset posX for the next level.
                            if (tiefe > EndTiefe)
                            {
                                if (RueckStell > 0.0)
                                {
                                    rueckzug = RueckStell;
                                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(letzteTiefe + rueckzug), 0.0, out ErrorCode);
                                }
                                else
                                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(relTiefe + abstand), 0.0, out ErrorCode);
                                if (ErrorCode != 0 || DAT.A.StopFlag)
                                    break;
                                this.SpoolUGerade(1, 0, 0, start, 0.0, 0.0, 0.0, out ErrorCode);
                                if (ErrorCode != 0 || DAT.A.StopFlag)
                                    break;
                                posX = start;
                                // With RueckStell a further retract relative to the last depth is
                                // sent after the traverse to start.
                                if (RueckStell > 0.0)
                                {
                                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(letzteTiefe + rueckzug), 0.0, out ErrorCode);
                                    if (ErrorCode != 0 || DAT.A.StopFlag)
                                        break;
                                }
                            }
                        }
                        while (tiefe != EndTiefe);
                    }
                }
            }
            // Every error or stop leaves the cycle here without the final return and without
            // switching dosing off.
            if (ErrorCode != 0 || DAT.A.StopFlag)
                return;
            // Returns to the depth the cycle started from, then marks dosing off in DosierFlag and
            // sends the dosing-off command.
            this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -relTiefe, 0.0, out ErrorCode);
            if (ErrorCode != 0 || DAT.A.StopFlag)
                return;
            DAT.A.DosierFlag = DAT.A.DosierFlag & 252 | 1;
            this.SpoolDosieren(0, out ErrorCode);
        }
    }


}
