using DEV_UTILS;
using MISC;
using System;
using System.Windows.Forms;
using static MISC.LogFunctions;
using static OUTM.ErrorObj;

namespace OUTM
{
    /// <summary>
    /// Klasse fŸr die Robotersteuerung.
    /// </summary>
    public partial class OutCOM
    {
        #region Methoden

        /// <summary>
        /// Empfangen der akt. Roboterkoordinaten.
        /// </summary>
        /// <param name="ErrorCode">R¸ckgabe des Fehlercodes Ÿber die Referenzierte Ungaberiable.</param>
        public void ReceiveKoordinaten(out int ErrorCode)
        {
            int i;							// Schalter
            int j;							// Zaehler
            int Anz;						// Laenge des Strings /Anzahl der empfangenen Bytes
            int[] ReceiveBytes;
            int RecBytes;					// Anzahl der zu empfangenden Bytes
            int XPosIst;					// Koordinate des Spools (Spulenanzahl in X-Achse)
            int YPosIst;					// Koordinate des Spools (Spulenanzahl in Y-Achse)
            int ZPosIst;					// Koordinate des Spools (Spulenanzahl in Z-Achse)
            int UPosIst;					// Koordinate des Spools (Spulenanzahl in U-Achse)
            int CPosIst;					// Koordinate der C-Achse in Schritten
            int APosIst = 0;				// Koordinate der A-Achse in Schritten
            int BPosIst = 0;				// Koordinate der B-Achse in Schritten
            int WPosIst = 0;				// Koordinate der W-Achse in Schritten
            int VPosIst = 0;				// Koordinate der V-Achse in Schritten
            double XKoord = 0;				// Koordinate des Spools (reelle Laenge in X-Achse)
            double YKoord = 0;				// Koordinate des Spools (reelle Laenge in Y-Achse)
            double ZKoord = 0;				// Koordinate des Spools (reelle Laenge in Z-Achse)
            double UKoord = 0;				// Koordinate des Spools (reelle Laenge in U-Achse)			
            double CKoord = 0;				// Koordinate der C-Achse (reelle Laenge)
            double AKoord = 0;				// Koordinate der A-Achse (reelle Laenge)
            double BKoord = 0;				// Koordinate der B-Achse (reelle Laenge)
            double WKoord = 0;				// Koordinate der W-Achse (reelle Laenge)
            double VKoord = 0;				// Koordinate der V-Achse (reelle Laenge)

            ErrorCode = 0;
            // ReceiveBytes is sized one larger than the largest RecBytes that can be read in each
            // mode, because index 0 is never used and the bytes fill 1..RecBytes. In the
            // non-rotary case, 17 leaves room for 15 or 14 bytes. Growing RecBytes without growing
            // this array overruns it.
            if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_ROTARY) != 0)
            {
                if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_V_ROTARY) != 0)
                    ReceiveBytes = new int[29];
                else
                    ReceiveBytes = new int[26];
            }
            else
                ReceiveBytes = new int[17];

            // SYN asks the board to send its coordinates, so it must go out before any byte is
            // read.
            SendByte(SYN);
            if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_SUMSCHRITTE) != (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_SUMSCHRITTE)
            {
                if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_6BYTECOORDINATES) == 0)
                {
                    // Without USE_ZAXIS, 11 bytes are read: three 3-byte axes plus two flag bytes.
                    // With it, 14 bytes are read, the extra 3 being U.
                    if ((DAT.COMD.ControlProps & (uint)DAT.MASTERPROPS.USE_ZAXIS) == (uint)DAT.MASTERPROPS.USE_ZAXIS)
                    {
                        RecBytes = 14;	// ...oder vier Koordinaten
                    }
                    else
                    {
                        RecBytes = 11;	// 11 Bytes sind zu ueberpruefen
                    }

                    // Koordinatenbytes empfangen
                    for (i = 1; i <= RecBytes; i++)
                    {
                        WaitByte(out ReceiveBytes[i], out ErrorCode, NormTOut);
                        if (ErrorCode != 0)
                            break;
                    }

                    // ACK is sent even after a short read, so the board is always answered. Anz
                    // then counts the bytes actually stored, because the loop stops at the first
                    // failing byte, or with i = RecBytes + 1 when all bytes arrive.
                    SendByte(ACK);
                    Anz = i - 1;
                    
                    //Wenn die Anzahl der empfangenen Bytes gleich der zu empfangenden Bytes ist kann weiter verarbeitet werden,...
                    if (Anz == RecBytes)
                    {
                        ErrorCode = 0;

                        // Auslesen der empfangenden Bytes
                        XPosIst = ReceiveBytes[1] * 65536 + ReceiveBytes[2] * 256 + ReceiveBytes[3];
                        YPosIst = ReceiveBytes[4] * 65536 + ReceiveBytes[5] * 256 + ReceiveBytes[6];
                        ZPosIst = ReceiveBytes[7] * 65536 + ReceiveBytes[8] * 256 + ReceiveBytes[9];
                        // Umrechnung in die Laenge
                        if (RecBytes == 14)
                        {	// Wenn sich die Roboterkarte 4 Achsen hat werden die Koordinaten umgerechnet
                            UPosIst = ReceiveBytes[10] * 65536 + ReceiveBytes[11] * 256 + ReceiveBytes[12];

                            // Zeile(n) funktioniert trotz Warnung in VisualStudio, kann da 'unver‰ndert' rein ...
                            DAT.A.PosIstU = UPosIst;
                            //Auswerten der Nothaltflags
                            int ErrorByte = ReceiveBytes[FallendeFlanken];
                            int ErrorByteU = ReceiveBytes[14];

                            //Umrechnungsfaktoren einbeziehen
                            XKoord = XPosIst * DAT.A.AchsFaktorX;
                            YKoord = YPosIst * DAT.A.AchsFaktorY;
                            ZKoord = ZPosIst * DAT.A.AchsFaktorZ;
                            UKoord = UPosIst * DAT.A.AchsFaktorU;
                        }
                        else
                        {
                            // Zeile(n) funktioniert trotz Warnung in VisualStudio, kann da 'unver‰ndert' rein ...
                            // Auswerten der 2 Byteflags                        
                            int ErrorByte = ReceiveBytes[10];
                            int ErrorByteX = ReceiveBytes[11];

                            //Umrechnungsfaktoren einbeziehen
                            XKoord = Math.Round(XPosIst * DAT.A.AchsFaktorX, 2);
                            YKoord = Math.Round(YPosIst * DAT.A.AchsFaktorY, 2);
                            ZKoord = Math.Round(ZPosIst * DAT.A.AchsFaktorZ, 2);
                        }

                        // Vorzeichen und Wertebereich beachten
                        if (Math.Abs(XKoord) <= DAT.A.PosMaxX) DAT.A.PosIstX = XKoord;
                        else DAT.A.PosMaxX = DAT.A.PosMaxX; // Statustext ist halt falsch, waere aber alternativ setzen von Errorcode in HandleError;

                        if (Math.Abs(YKoord) <= DAT.A.PosMaxY) DAT.A.PosIstY = YKoord;
                        else DAT.A.PosMaxY = DAT.A.PosMaxY; // Statustext ist halt falsch, waere aber alternativ setzen von Errorcode in HandleError;

                        if (Math.Abs(ZKoord) <= DAT.A.PosMaxZ)
                        {
                            DAT.A.PosIstZ = ZKoord;

                            // Z positiv zeigt nach unten !
                            if (ZKoord > 0)
                                ZKoord = -ZKoord;
                        }
                        else
                            DAT.A.PosMaxZ = DAT.A.PosMaxZ; // Statustext ist halt falsch, waere aber alternativ setzen von Errorcode in HandleError;
                    }
                    else
                    {
                        // ...sonst sollte eine Fehlermeldung erfolgen 
                        ErrorCode = (int)DATENEMPFANGSFEHLER.ACHSPOSNOTRECEIVED;		// FEHLER! (i. . Vielleicht hat die Roboterkarte mit der Aenderung des Codes keine Koordinaten abgeschickt)
                        
                        if (DAT.A.DevFlagRS232Messages == true)
                            LogError("Die Anzahl der empfangenen Bytes stimmt nicht (if (Anz == RecBytes))!");
                    }
                }
                else
                {
                    RecBytes = 14;	// 14 Bytes sind zu ueberpruefen. Die empfangenen Werte sind aber nur reell und "Schritte" im Euros (im IRC Uros im Rohformat)

                    // Koordinatenbytes empfangen
                    for (i = 1; i <= RecBytes; i++)
                    {
                        WaitByte(out ReceiveBytes[i], out ErrorCode, NormTOut);
                        if (ErrorCode != 0)
                            break;
                    }

                    SendByte(ACK);
                    Anz = i - 1;

                    //Wenn die Anzahl der empfangenen Bytes gleich der zu empfangenden Bytes ist kann weiter verarbeitet werden,...
                    if (Anz == RecBytes)
                    {
                        ErrorCode = 0;

                        // Auslesen der empfangenden Bytes
                        XPosIst = ReceiveBytes[1] * 65536 + ReceiveBytes[2] * 256 + ReceiveBytes[3];
                        YPosIst = ReceiveBytes[4] * 65536 + ReceiveBytes[5] * 256 + ReceiveBytes[6];
                        ZPosIst = ReceiveBytes[7] * 65536 + ReceiveBytes[8] * 256 + ReceiveBytes[9];
                        UPosIst = ReceiveBytes[10] * 65536 + ReceiveBytes[11] * 256 + ReceiveBytes[12];
                        //Auswerten der Nothaltflags
                        int NothaltError = ReceiveBytes[FallendeFlanken];
                        int EmergencyError = ReceiveBytes[14];

                        // Sichern der Reellen Spulenschritte
                        DAT.A.RealSpoolSchritteX = XPosIst;
                        DAT.A.RealSpoolSchritteY = YPosIst;
                        DAT.A.RealSpoolSchritteZ = ZPosIst;
                        DAT.A.RealSpoolSchritteU = UPosIst;

                        //Umrechnungsfaktoren einbeziehen
                        XKoord = XPosIst * DAT.A.AchsFaktorX;
                        YKoord = YPosIst * DAT.A.AchsFaktorY;
                        ZKoord = ZPosIst * DAT.A.AchsFaktorZ;
                        UKoord = UPosIst * DAT.A.AchsFaktorU;

                        // Vorzeichen und Wertebereich beachten
                        if (Math.Abs(XKoord) <= DAT.A.PosMaxX)
                            DAT.A.PosIstX = XKoord;
                        else
                            DAT.A.PosMaxX = DAT.A.PosMaxX; // Statustext ist halt falsch, waere aber alternativ setzen von Errorcode in HandleError;

                        if (Math.Abs(YKoord) <= DAT.A.PosMaxY)
                            DAT.A.PosIstY = YKoord;
                        else
                            DAT.A.PosMaxY = DAT.A.PosMaxY; // Statustext ist halt falsch, waere aber alternativ setzen von Errorcode in HandleError;

                        if (Math.Abs(ZKoord) <= DAT.A.PosMaxZ)
                        {
                            DAT.A.PosIstZ = ZKoord;

                            // Z positiv zeigt nach unten !
                            if (ZKoord > 0)
                                ZKoord = -ZKoord;
                        }
                        else
                            DAT.A.PosMaxZ = DAT.A.PosMaxZ; // Statustext ist halt falsch, waere aber alternativ setzen von Errorcode in HandleError;

                        if (Math.Abs(UKoord) <= DAT.A.PosMaxU)
                            DAT.A.PosIstU = UKoord;
                        else
                            DAT.A.PosMaxY = DAT.A.PosMaxY; // Statustext ist halt falsch, waere aber alternativ setzen von Errorcode in HandleError;

                        // Die Spulenpositionen auf die reellen Positionen setzen
                        DAT.A.SpoolPosIstX = DAT.A.PosIstX;
                        DAT.A.SpoolPosIstY = DAT.A.PosIstY;
                        DAT.A.SpoolPosIstZ = DAT.A.PosIstZ;
                        DAT.A.SpoolPosIstU = DAT.A.PosIstU;
                    }
                    else
                    {
                        // ...sonst sollte eine Fehlermeldung erfolgen 
                        ErrorCode = (int)DATENEMPFANGSFEHLER.ACHSPOSNOTRECEIVED;		// FEHLER! (i. . Vielleicht hat die Roboterkarte mit der Aenderung des Codes keine Koordinaten abgeschickt)

                        if (DAT.A.DevFlagRS232Messages == true)
                            LogError("Die Anzahl der empfangenen Bytes stimmt nicht (if (Anz == RecBytes))!");
                    }
                }
            }
            else
            {
                // Im Markerbetrieb auch mit Sumschritten
                if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_ROTARY) != 0)
                {
                    if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_V_ROTARY) != 0)
                        RecBytes = 27;	// 27 Bytes sind zu ueberpruefen
                    else
                        RecBytes = 24;	// 24 Bytes sind zu ueberpruefen
                }
                else
                    RecBytes = 15;	// 15 Bytes sind zu ueberpruefen


                // Koordinatenbytes empfangen
                for (i = 1; i <= RecBytes; i++)
                {
                   WaitByte(out ReceiveBytes[i], out ErrorCode, NormTOut);
                    if (ErrorCode != 0)
                    {
                        if(DAT.A.DevFlagCOMlogging == true)
                            MessageBox.Show("Fehler in ReceiveKoordinaten()\r\n beim Empfang von Byte-Nr.: " + i + "\r\nErrorCode: " + ErrorCode);
                        break;
                    }
                }

                // 35 is the only error code that returns before the ACK is sent. In that case the
                // step and position fields are left untouched, and no ValueChanged event is
                // raised.
                if (ErrorCode == 35)
                    return;

                SendByte(ACK);
                Anz = i - 1;
                int StopByte = RecBytes;
                // Wenn Roboterkarte grš§er V2.07 dann Byte 0er ausfiltern
                if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_ROTARY) != 0)
                {
                    // An axis sent as 0xFF 0xFF 0xFF is cleared to zero before decoding. With
                    // USE_ROTARY, j runs 1, 4, ... 22 and so covers X, Y, Z, U, C, A, B and W. V
                    // at 25..27 is never filtered.
                    for (j = 1; j <= 22; j = j + 3)
                    {
                        if (ReceiveBytes[j] == 255 && ReceiveBytes[j + 1] == 255 && ReceiveBytes[j + 2] == 255)
                        {
                            ReceiveBytes[j] = 0;
                            ReceiveBytes[j + 1] = 0;
                            ReceiveBytes[j + 2] = 0;
                        }
                    }
                }
                else
                {
                    // Without rotary axes, j runs 1, 4, 7, 10, 13 and covers X, Y, Z, U and C.
                    // That is exactly the 15 bytes received in this mode.
                    for (j = 1; j <= 13; j = j + 3)
                    {
                        if (ReceiveBytes[j] == 255 && ReceiveBytes[j + 1] == 255 && ReceiveBytes[j + 2] == 255)
                        {
                            ReceiveBytes[j] = 0;
                            ReceiveBytes[j + 1] = 0;
                            ReceiveBytes[j + 2] = 0;
                        }
                    }
                }


                //Wenn die Anzahl der empfangenen Bytes gleich der zu empfangenden Bytes ist kann weiter verarbeitet werden,...
                if (Anz == StopByte)
                {
                    ErrorCode = 0;
                    // Auslesen der empfangenden Bytes
                    XPosIst = ReceiveBytes[1] * 65536 + ReceiveBytes[2] * 256 + ReceiveBytes[3];
                    YPosIst = ReceiveBytes[4] * 65536 + ReceiveBytes[5] * 256 + ReceiveBytes[6];
                    ZPosIst = ReceiveBytes[7] * 65536 + ReceiveBytes[8] * 256 + ReceiveBytes[9];
                    UPosIst = ReceiveBytes[10] * 65536 + ReceiveBytes[11] * 256 + ReceiveBytes[12];
                    // FallendeFlanken is used as index 13, the byte between 12 and 14. Changing
                    // that constant shifts every field that follows it.
                    if ((ReceiveBytes[FallendeFlanken] & 128) == 128)
                        CPosIst = (ReceiveBytes[FallendeFlanken] & 127) * 65536 + (ReceiveBytes[14] * 256 + ReceiveBytes[15]) - (8388608);
                    else
                        CPosIst = ReceiveBytes[FallendeFlanken] * 65536 + ReceiveBytes[14] * 256 + ReceiveBytes[15];

                    if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_ROTARY) != 0)
                    {
                        APosIst = ReceiveBytes[16] * 65536 + ReceiveBytes[17] * 256 + ReceiveBytes[18];
                        // MaxAnzahlBefehle is used as the index of the middle B byte, between 19
                        // and 21. The decode only lines up while that constant equals 20.
                        BPosIst = ReceiveBytes[19] * 65536 + ReceiveBytes[MaxAnzahlBefehle] * 256 + ReceiveBytes[21];
                        WPosIst = ReceiveBytes[22] * 65536 + ReceiveBytes[23] * 256 + ReceiveBytes[24];
                        if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_V_ROTARY) != 0)
                            VPosIst = ReceiveBytes[25] * 65536 + ReceiveBytes[26] * 256 + ReceiveBytes[27];
                    }

                    //Status speichern
                    if (DAT.A.RealSpoolSchritteX != XPosIst)
                        DAT.A.OldRealspoolSchritteX = DAT.A.RealSpoolSchritteX;

                    if (DAT.A.RealSpoolSchritteY != YPosIst)
                        DAT.A.OldRealspoolSchritteY = DAT.A.RealSpoolSchritteY;

                    if (DAT.A.RealSpoolSchritteZ != ZPosIst)
                        DAT.A.OldRealspoolSchritteZ = DAT.A.RealSpoolSchritteZ;

                    if (DAT.A.RealSpoolSchritteU != UPosIst)
                        DAT.A.OldRealspoolSchritteU = DAT.A.RealSpoolSchritteU;

                    if (DAT.A.RealSpoolSchritteC != CPosIst)
                        DAT.A.OldRealspoolSchritteC = DAT.A.RealSpoolSchritteC;

                    if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_ROTARY) != 0)
                    {
                        if (DAT.A.RealSpoolSchritteA != APosIst)
                            DAT.A.OldRealspoolSchritteA = DAT.A.RealSpoolSchritteA;

                        if (DAT.A.RealSpoolSchritteB != BPosIst)
                            DAT.A.OldRealspoolSchritteB = DAT.A.RealSpoolSchritteB;

                        if (DAT.A.RealSpoolSchritteW != WPosIst)
                            DAT.A.OldRealspoolSchritteW = DAT.A.RealSpoolSchritteW;

                        if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_V_ROTARY) != 0)
                            if (DAT.A.RealSpoolSchritteV != VPosIst)
                                DAT.A.OldRealspoolSchritteV = DAT.A.RealSpoolSchritteV;

                    }
                    // Sichern der reellen Spulenschritte
                    DAT.A.RealSpoolSchritteX = XPosIst;
                    DAT.A.RealSpoolSchritteY = YPosIst;
                    DAT.A.RealSpoolSchritteZ = ZPosIst;
                    DAT.A.RealSpoolSchritteU = UPosIst;
                    // In this mode the C position is stored with no PosMax check, unlike the other
                    // axes.
                    DAT.A.RealSpoolSchritteC = CPosIst;

                    //Umrechnungsfaktoren einbeziehen
                    XKoord = XPosIst * DAT.A.AchsFaktorX;
                    YKoord = YPosIst * DAT.A.AchsFaktorY;
                    ZKoord = ZPosIst * DAT.A.AchsFaktorZ;
                    UKoord = UPosIst * DAT.A.AchsFaktorU;
                    CKoord = CPosIst * DAT.A.AchsFaktorC;

                    if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_ROTARY) != 0)
                    {
                        // Sichern der reellen Spulenschritte
                        DAT.A.RealSpoolSchritteA = APosIst;
                        DAT.A.RealSpoolSchritteB = BPosIst;
                        DAT.A.RealSpoolSchritteW = WPosIst;
                        if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_V_ROTARY) != 0)
                            DAT.A.RealSpoolSchritteV = VPosIst;

                        //Umrechnungsfaktoren einbeziehen
                        AKoord = APosIst * DAT.A.AchsFaktorA;
                        BKoord = BPosIst * DAT.A.AchsFaktorB;
                        WKoord = WPosIst * DAT.A.AchsFaktorW;
                        if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_V_ROTARY) != 0)
                            VKoord = VPosIst * DAT.A.AchsFaktorV;
                    }

                    // Vorzeichen und Wertebereich beachten
                    if (Math.Abs(XKoord) <= DAT.A.PosMaxX)
                        DAT.A.PosIstX = XKoord;

                    if (Math.Abs(YKoord) <= DAT.A.PosMaxY)
                        DAT.A.PosIstY = YKoord;

                    if (Math.Abs(ZKoord) <= DAT.A.PosMaxZ)
                    {
                        DAT.A.PosIstZ = ZKoord;

                        // Z positiv zeigt nach unten !
                        if (ZKoord > 0)
                            ZKoord = -ZKoord;
                    }
                    else
                        ZKoord = ZKoord;

                    if (Math.Abs(UKoord) <= DAT.A.PosMaxU)
                        DAT.A.PosIstU = UKoord;
                    // C-Koordinaten 
                    DAT.A.PosIstC = CKoord;


                    if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_ROTARY) != 0)
                    {
                        if (Math.Abs(AKoord) <= DAT.A.PosMaxA)
                            DAT.A.PosIstA = AKoord;

                        if (Math.Abs(BKoord) <= DAT.A.PosMaxB)
                            DAT.A.PosIstB = BKoord;

                        if (Math.Abs(WKoord) <= DAT.A.PosMaxW)
                            DAT.A.PosIstW = WKoord;

                        if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_V_ROTARY) != 0)
                            if (Math.Abs(VKoord) <= DAT.A.PosMaxV)
                                DAT.A.PosIstV = VKoord;


                        //Spulenschritte auf die reellen Spulenschritte setzen
                        DAT.A.SpoolPosIstA = DAT.A.PosIstA;
                        DAT.A.SpoolPosIstB = DAT.A.PosIstB;
                        DAT.A.SpoolPosIstW = DAT.A.PosIstW;
                        if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_V_ROTARY) != 0)
                            DAT.A.SpoolPosIstV = DAT.A.PosIstV;
                    }
                    //Spulenschritte auf die reellen Spulenschritte setzen
                    DAT.A.SpoolPosIstX = DAT.A.PosIstX;
                    DAT.A.SpoolPosIstY = DAT.A.PosIstY;
                    DAT.A.SpoolPosIstZ = DAT.A.PosIstZ;
                    DAT.A.SpoolPosIstU = DAT.A.PosIstU;
                    DAT.A.SpoolPosIstC = DAT.A.PosIstC;
                }
                else
                {
                    if (DAT.A.DevFlagCOMlogging == true)
                        MessageBox.Show("Fehler in ReceiveKoordinaten()\r\n Es wurden nicht alle erwartetet Bytes empfangen.\r\nErrorCode wird auf 118 gesetzt.");
                    
                    ErrorCode = (int)DATENEMPFANGSFEHLER.ACHSPOSNOTRECEIVED;		// FEHLER! (i. . Vielleicht hat die Roboterkarte mit der Aenderung des Codes keine Koordinaten abgeschickt)
                    
                    if (DAT.A.DevFlagRS232Messages == true)
                        LogError("Die Anzahl der empfangenen Bytes stimmt nicht!");
                }
            }

            // This runs on every path, failed reads included. On a failure StepsIst repeats the
            // last successfully stored RealSpoolSchritte values.
            DAT.A.StepsIstX = DAT.A.RealSpoolSchritteX;
            DAT.A.StepsIstY = DAT.A.RealSpoolSchritteY;
            DAT.A.StepsIstZ = DAT.A.RealSpoolSchritteZ;
            DAT.A.StepsIstU = DAT.A.RealSpoolSchritteU;
            DAT.A.StepsIstC = DAT.A.RealSpoolSchritteC;
            DAT.A.StepsIstA = DAT.A.RealSpoolSchritteA;
            DAT.A.StepsIstB = DAT.A.RealSpoolSchritteB;
            DAT.A.StepsIstW = DAT.A.RealSpoolSchritteW;
            // The V step count is copied only when USE_V_ROTARY is set. Without it StepsIstV stays
            // at its previous value.
            if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_V_ROTARY) != 0)
                DAT.A.StepsIstV = DAT.A.RealSpoolSchritteV;

            // Hier nach analysierung der Koordinaten Werte fuer ObjektAlt, ObjektLaenge und ObjektWinkel annehmen
            OnOutCOM_ValueChanged(4);
        }
        /// <summary>
        /// Lesen der Fehlerbytes vom Slave mit FehlerCode
        /// </summary>
        /// <param name="ErrorCode">R¸ckgabetypierte refenzierte Variable</param>
        public void ReceiveErrorBytes(out int ErrorCode)
        {
            ErrorCode = 0;

            // Warten auf die Fehlerbytes
            ReceiveErrorBytes(false, out ErrorCode);
        }
        /// <summary>
        /// Lesen der Fehlerbytes vom Slave mit FehlerCode
        /// </summary>
        /// <param name="sendSYN">Ein Boolschares Flag</param>
        /// <param name="ErrorCode">R¸ckgabetypierte refenzierte Variable</param>
        public void ReceiveErrorBytes(bool sendSYN, out int ErrorCode)
        {
            ErrorCode = 0;

            // erwaechen der Roboterkarte
            if (sendSYN)
                SendByte(SYN, out ErrorCode);
            else
            {
                // Alle Versionen mit MarkerAbhaengigkeiten, auch ohne Marker,  zusŠtzlich das Aufwecken
                if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_ROTARY) != 0)
                {
                    // Without sendSYN, the wake-up SYN goes out only for rotary boards at master
                    // version 47.15 or newer. For example, 47.14 gets none and 48.0 gets one.
                    if (DAT.A.VerMajorMaster > 47 || (DAT.A.VerMajorMaster == 47 && DAT.A.VerMinorMaster >= 15))
                       SendByte(SYN, out ErrorCode);
                }
                else
                    ErrorCode = ErrorCode;
            }

            // A failed SYN is only shown in a message. ErrorCode is overwritten by the first
            // WaitByte below, so the send error does not stop the read.
            if (ErrorCode != 0)
            {
                if (DAT.A.DevFlagCOMlogging == true)
                    MessageBox.Show("Fehler in ReceiveErrorBytes()\r\nErrorCode: " + ErrorCode);
            }
          
            // Empfangen der Fehlerinformation im Slave mit FehlerCode.
            for (int i = 0; i < 16; i++)
            {
                WaitByte(out ErrorBytes[i], out ErrorCode, NormTOut);
                if (ErrorCode != 0)
                {
                    if (DAT.A.DevFlagCOMlogging == true)
                        MessageBox.Show("Fehler in ReceiveErrorBytes()\r\nbeim Empfang der ErrorBytes\r\nErrorCode: " + ErrorCode);
                    break;
                }
            }

            if (ErrorCode == 0)
            {
                byte WaitByteout;
                // The byte after the error block is the handshake. STX, an unknown byte or a
                // timeout each end in the Nothalt event.
                WaitByte(out WaitByteout, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    switch (WaitByteout)
                    {
                        case STX:   // Handshake vom Master iO
                            OnOutCOM_NothaltError();
                            return;
                        case (byte)SCANCODES.SCANCODE_COORDINATES:
                            // Master will Nothala
                            ReceiveKoordinaten(out ErrorCode);
                            if (ErrorCode == 0)
                            {
                                // Bit 1 of the first error byte is checked only after the
                                // coordinates have been read.
                                if((ErrorBytes[0] & 2) != 0)
                                {
                                    OnOutCOM_NothaltError();
                                    return;
                                }
                                // Waiting for 5 and receiving it is the only path that leaves the
                                // Nothalt event out. It returns NOCANRECEIVEDINANSWERTONOTHALT and
                                // marks the servos as off.
                                WaitCode(ENQ, out ErrorCode);
                                if (ErrorCode == 0)
                                {
                                    ErrorCode = (int)DATENEMPFANGSFEHLER.NOCANRECEIVEDINANSWERTONOTHALT;		// Der Master will nicht, Sprung nach case OUTCOM_LimitError_MASTERNICHTNOTHALT,
                                    DAT.A.ServoIstAus = 1;
                                    DAT.A.ServoAusUAchse = 1;
                                    
                                    if (DAT.A.DevFlagRS232Messages == true)
                                        LogError("Der Master hat NICHT Nothalt gesendet!");
                                    break;
                                }
                                else
                                {
                                    OnOutCOM_NothaltError();
                                    return;
                                }
                            }
                            else
                            {
                                OnOutCOM_NothaltError();
                                return;
                            }
                        default:    // Fehler im Empfang des Handshake von der Karte
                            OnOutCOM_NothaltError();
                            return;
                    } // Ende der Switch
                }
                else
                {
                    OnOutCOM_NothaltError();
                    return;
                }
            }
            else
                OnOutCOM_NothaltError();
        }
        /// <summary>
        /// Lesen der Fehlerbytes vom Slave mit FehlerCode
        /// </summary>
        /// <param name="ErrorCode">R¸ckgabetypierte refenzierte Variable</param>
        /// <remarks>Eine M”glichkeit die vorhanden sein sollte, aber zzt. ohne anspruch auf Funktionalit‰t</remarks>
        public void ReceiveErrorBytes_verflasht(out int ErrorCode)
        {
            ErrorCode = 0;

            // Empfangen der Fehlerinformation im Slave mit FehlerCode.
            for (int i = 0; i < 16; i++)
            {
                WaitByte(out ErrorBytes[i], out ErrorCode, NormTOut);
                if (ErrorCode != 0)
                    break;
            }
            
            // SOH is sent only after the 16 error bytes, whether or not they arrived. ErrorCode
            // from the read loop is overwritten by the send.
            SendByte(SOH, out ErrorCode);
            if (ErrorCode == 0)
            {
                byte WaitByteout;
                WaitByte(out WaitByteout, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    switch (WaitByteout)
                    {
                        case STX:   // Handshake vom Master iO
                            OnOutCOM_NothaltError();
                            return;
                        case (byte)SCANCODES.SCANCODE_COORDINATES:
                            // Master will Nothala
                            ReceiveKoordinaten(out ErrorCode);
                            if (ErrorCode == 0)
                            {
                                if((ErrorBytes[0] & 2) != 0)
                                {
                                    OnOutCOM_NothaltError();
                                    return;
                                }
                                WaitCode(ENQ, out ErrorCode);
                                if (ErrorCode == 0)
                                {
                                    ErrorCode = (int)DATENEMPFANGSFEHLER.NOCANRECEIVEDINANSWERTONOTHALT;		// Der Master will nicht, Sprung nach case OUTCOM_LimitError_MASTERNICHTNOTHALT,
                                    DAT.A.ServoIstAus = 1;
                                    DAT.A.ServoAusUAchse = 1;
                                    
                                    if (DAT.A.DevFlagRS232Messages == true)
                                        MessageBox.Show("Kommunikationsfehler,  \n\r (ReceiveErrorBytes_verflasht(out int ErrorCode))!", "Entwickler-Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                                else
                                {
                                    OnOutCOM_NothaltError();
                                    return;
                                }
                            }
                            else
                            {
                                OnOutCOM_NothaltError();
                                return;
                            }
                        default:    // Fehler im Empfang des Handshake von der Karte
                            OnOutCOM_NothaltError();
                            return;
                    } // Ende der Switch
                }
                else
                {
                    OnOutCOM_NothaltError();
                    return;
                }
            }
            else
                OnOutCOM_NothaltError();
        }
        /// <summary>
        /// Methode auf Erhalt der Antwortbytes.
        /// </summary>
        /// <param name="answer">Referenzvariable f¸r die Antwort.</param>
        /// <param name="limitMilliseconds">Wartezeit.</param>
        public bool WaitForAnswer_limited(byte answer, int limitMilliseconds)
        {
            // Polls ReceiveByte until it returns answer or the limit passes. Every other byte read
            // in the meantime is consumed and discarded.
            DateTime TimeNow = DateTime.Now;
            DateTime TimeEnd ;
            TimeSpan OwnTimeOut = new TimeSpan(0, 0, 0, 0, limitMilliseconds);
            
            TimeEnd = TimeNow.Add(OwnTimeOut);
            while(true)
            {
                if (ReceiveByte() == answer)
                    return true;
                // DoEvents keeps the form responsive during the busy wait. It also lets other
                // handlers run, which can start another serial exchange while this one is still
                // waiting.
                System.Windows.Forms.Application.DoEvents();
                TimeNow = DateTime.Now;
                if (TimeEnd <= TimeNow) break;
            }
            return false;
        }
        /// <summary>
        /// Warten auf ein gesendetes Byte ohne TimeOut
        /// </summary>
        /// <param name="answer">R¸ckgabetypierte refenzierte Variable</param>
        /// <param name="ErrorCode">R¸ckgabetypierte refenzierte Variable</param>
        public void WaitByteOhneTimeOut(out byte answer, out int ErrorCode)
        {
            int BufferQueueSize = 0;		// Gr‰sse der 'Seriellen Buffer Queue'
            byte AnswerByte = 0;
            ErrorCode = 0;
            answer = 0;

            // The flags choose the source: the shared SerReceiveBuffer queue when set, otherwise
            // serKosy read directly.
            if ( (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading))
            {
                // No timeout: this loop returns only once a byte is available. Exceptions are
                // swallowed, so it keeps spinning.
                while (true)
                {
                    try
                    {
                        System.Windows.Forms.Application.DoEvents();
                        BufferQueueSize = DAT.A.SerReceiveBuffer.Count;
                        if (BufferQueueSize > 0)
                        {
                            ErrorCode = 0;
                            AnswerByte = ReadAndRemove(ref DAT.A.SerReceiveBuffer);
                            if (DAT.A.DevFlagLogging == true && DAT.A.LogSettings.LogType == 1)
                            {
                                if ((DAT.A.LogSettings.LogMode & (int)MISC.LogFlags.logSerial) == (int)MISC.LogFlags.logSerial)
                                    MISC.LogFunctions.LogData(AnswerByte, false);
                            }
                            answer = AnswerByte;
                            break;  // Sprung aus der While-Schleife
                        }
                    }
                    catch { }
                }
            }
            else
            {
                // With the port closed, or closed during the wait, it returns answer 0 and
                // ErrorCode 0, the same as a received zero byte.
                if (serKosy.IsOpen == true)
                {
                    while (true)
                    {
                        try
                        {
                            System.Windows.Forms.Application.DoEvents();
                            if (serKosy.IsOpen == true)
                            {
                                BufferQueueSize = serKosy.BytesToRead;
                                if (BufferQueueSize > 0)
                                {
                                    ErrorCode = 0;
                                    AnswerByte = (byte)serKosy.ReadByte();
                                    if (DAT.A.DevFlagLogging == true && DAT.A.LogSettings.LogType == 1)
                                    {
                                        if ((DAT.A.LogSettings.LogMode & (int)MISC.LogFlags.logSerial) == (int)MISC.LogFlags.logSerial)
                                            MISC.LogFunctions.LogData(AnswerByte, false);
                                    }
                                    answer = AnswerByte;
                                    break;  // Sprung aus der While-Schleife
                                }
                            }
                            else
                                break;  // Sprung aus der While-Schleife
                        }
                        catch { }
                    }
                }
            }
        }
        /// <summary>
        /// Warten auf ein gesendetes Byte
        /// </summary>
        /// <param name="answer">R¸ckgabetypierte refenzierte Variable</param>
        /// <param name="ErrorCode">R¸ckgabetypierte refenzierte Variable</param>
        /// <param name="limitMilliseconds">Wartezeit.</param>
        public void WaitByte(out int answer, out int ErrorCode, int limitMilliseconds)
        {
            int BufferQueueSize = 0;		// Gr‰sse der 'Seriellen Buffer Queue'
            ErrorCode = 0;
            answer = 0;
            DateTime TimeNow = DateTime.Now;
            DateTime TimeEnd;			// Zeit vor dem Senden des Textes
            TimeSpan OwnTimeOut = new TimeSpan(0, 0, 0, 0, limitMilliseconds);	// Time-Out

            TimeEnd = TimeNow.Add(OwnTimeOut);	// setzen zurzeitstartwert

            // The do-while checks the buffer at least once even when limitMilliseconds is 0 or
            // negative.
            do
            {
                try
                {
                    if ((DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading))
                        BufferQueueSize = DAT.A.SerReceiveBuffer.Count;
                    else
                        BufferQueueSize = serKosy.BytesToRead;
                }
                catch
                {
                    // A failure while reading the queue size leaves the loop at once, and that is
                    // reported as a timeout below.
                    BufferQueueSize = 0;
                    break;  // Sprung aus der for/do/while-Schleife
                }

                if (BufferQueueSize > 0)
                {
                    ErrorCode = 0;
                    if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                        answer = ReadAndRemove(ref DAT.A.SerReceiveBuffer);
                    else
                        answer = serKosy.ReadByte();
                    if (DAT.A.DevFlagLogging == true && DAT.A.LogSettings.LogType == 1)
                    {
                        if ((DAT.A.LogSettings.LogMode & (int)MISC.LogFlags.logSerial) == (int)MISC.LogFlags.logSerial)
                            MISC.LogFunctions.LogData(answer, false);
                    }
                    break;  // Sprung aus der for/do/while-Schleife
                }

                System.Windows.Forms.Application.DoEvents();
                TimeNow = DateTime.Now;
            } while (TimeEnd > TimeNow);

            // Timeout is detected from BufferQueueSize == 0 after the loop, not from the clock. A
            // byte that arrives just at the deadline is still read.
            if (BufferQueueSize == 0)
            {
                ErrorCode = (int)DATENEMPFANGSFEHLER.RS232_INPUTERROR;			// FEHLER! (Kein Byte empfangen)

                if (DAT.A.DevFlagRS232Messages == true)
                    MessageBox.Show("Zeitablauf ohne Empfang \n\r (public void WaitByte(out int answer, out int ErrorCode, int limitMilliseconds))!", "Entwickler-Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Warten auf ein gesendetes Byte
        /// </summary>
        /// <param name="answer">R¸ckgabetypierte refenzierte Variable</param>
        /// <param name="ErrorCode">R¸ckgabetypierte refenzierte Variable</param>
        /// <param name="limitMilliseconds">Wartezeit.</param>
        public void WaitByte(out uint answer, out int ErrorCode, int limitMilliseconds)
        {
            int BufferQueueSize = 0;		// Gr‰sse der 'Seriellen Buffer Queue'
            ErrorCode = 0;
            answer = 0;
            DateTime TimeNow = DateTime.Now;
            DateTime TimeEnd;
            // Zeit vor dem Senden des Textes
            TimeSpan OwnTimeOut = new TimeSpan(0, 0, 0, 0, limitMilliseconds);	// Time-Out

            TimeEnd = TimeNow.Add(OwnTimeOut);	// setzen zurzeitstartwert

            do
            {
                // Unlike the int and byte versions, this version has no try/catch, so an exception
                // while reading the queue size reaches the caller.
                if ((DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading))
                    BufferQueueSize = DAT.A.SerReceiveBuffer.Count;
                else
                    BufferQueueSize = serKosy.BytesToRead;
                if (BufferQueueSize > 0)
                {
                    ErrorCode = 0;
                    if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                        answer = ReadAndRemove(ref DAT.A.SerReceiveBuffer);
                    else
                        answer = (uint)serKosy.ReadByte();
                    if (DAT.A.DevFlagLogging == true && DAT.A.LogSettings.LogType == 1)
                    {
                        if ((DAT.A.LogSettings.LogMode & (int)MISC.LogFlags.logSerial) == (int)MISC.LogFlags.logSerial)
                            MISC.LogFunctions.LogData((int)answer, false);
                    }
                    break;  // Sprung aus der for/do/while-Schleife
                }

                System.Windows.Forms.Application.DoEvents();
                TimeNow = DateTime.Now;
            } while (TimeEnd > TimeNow);

            if (BufferQueueSize == 0)
            {
                ErrorCode = (int)DATENEMPFANGSFEHLER.RS232_INPUTERROR;			// FEHLER! (Kein Byte empfangen)

                if (DAT.A.DevFlagRS232Messages == true)
                    MessageBox.Show("Zeitablauf ohne Empfang \n\r (public void WaitByte(out uint answer, out int ErrorCode, int limitMilliseconds))!", "Entwickler-Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Warten auf ein gesendetes Byte
        /// </summary>
        /// <param name="answer">R¸ckgabetypierte refenzierte Variable</param>
        /// <param name="ErrorCode">R¸ckgabetypierte refenzierte Variable</param>
        /// <param name="limitMilliseconds">Wartezeit.</param>
        public void WaitByte(out byte answer, out int ErrorCode, int limitMilliseconds)
        {
            int BufferQueueSize = 0;		// Gr‰sse der 'Seriellen Buffer Queue'
            ErrorCode = 0;
            answer = 0;

            DateTime TimeNow = DateTime.Now;
            DateTime TimeEnd;			// Zeit vor dem Senden des Textes
            TimeSpan OwnTimeOut = new TimeSpan(0, 0, 0, 0, limitMilliseconds);	// Time-Out

            TimeEnd = TimeNow.Add(OwnTimeOut);	// setzen zurzeitstartwert

            do
            {
                try
                {
                    if ((DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading))
                        BufferQueueSize = DAT.A.SerReceiveBuffer.Count;
                    else
                        BufferQueueSize = serKosy.BytesToRead;
                }
                catch { BufferQueueSize = 0; }
                if (BufferQueueSize > 0)
                {
                    ErrorCode = 0;
                    if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                        answer = ReadAndRemove(ref DAT.A.SerReceiveBuffer);
                    else
                        answer = (byte)serKosy.ReadByte();
                    if (DAT.A.DevFlagLogging == true && DAT.A.LogSettings.LogType == 1)
                    {
                        if ((DAT.A.LogSettings.LogMode & (int)MISC.LogFlags.logSerial) == (int)MISC.LogFlags.logSerial)
                            MISC.LogFunctions.LogData(answer, false);
                    }
                    break;  // Sprung aus der for/do/while-Schleife
                }

                System.Windows.Forms.Application.DoEvents();
                TimeNow = DateTime.Now;
            } while (TimeEnd > TimeNow);

            if (BufferQueueSize == 0)
            {
                ErrorCode = (int)DATENEMPFANGSFEHLER.RS232_INPUTERROR;			// FEHLER! (Kein Byte empfangen)
                if (DAT.A.DevFlagRS232Messages == true)
                    MessageBox.Show("Zeitablauf ohne Empfang \n\r (public void WaitByte(out Byte answer, out int ErrorCode, int limitMilliseconds))!", "Entwickler-Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Auswerten der Nothaltflags
        /// </summary>
        /// <param name="Code">Lokale Variable.</param>
        /// <param name="ErrorCode">Lokale Variable zur R¸ckgabe des Fehlercodes.</param>
        public void WaitCode(byte Code, out int ErrorCode)
        {
            WaitCode((uint)Code, out ErrorCode);
        }
        /// <summary>
        /// Auswerten der Nothaltflags
        /// </summary>
        /// <param name="Code">Lokale Variable.</param>
        /// <param name="ErrorCode">Lokale Variable zur R¸ckgabe des Fehlercodes.</param>
        public void WaitCode(uint Code, out int ErrorCode)
        {

            byte answer;
            byte answer1;
            byte answer2 = 0;
            
            ErrorCode = (int)DEV_ERROR_CODES.WORKING_NO_ERROR;

            WaitByte(out answer, out ErrorCode, NormTOut);
            if (ErrorCode == 0)
            {
                // The expected code, or any answer at all when USE_Errorbytes is not set, ends the
                // wait successfully. Only with USE_Errorbytes are other bytes interpreted.
                if ((answer == Code) || (DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_Errorbytes) != (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_Errorbytes)
                    return;
                else
                {
                    switch (answer)
                    {
                        // 5 is accepted as success even when another Code was expected.
                        case 5:
							return;
                        case (byte)SCANCODES.SCANCODE_COORDINATES:
                            ReceiveKoordinaten(out ErrorCode);
                            if (ErrorCode == 0)
                                // Warte auf ACK
                                WaitCode(ENQ, out ErrorCode);
                            return;
                        case 27:
                            // Im Fehlerfall Koordinaten abrufen.
                            if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_Errorbytes) == (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_Errorbytes)
                            {
                                ReceiveErrorBytes(out ErrorCode);
                                return;
                            }
                            else
                            {
                                WaitByte(out answer1, out ErrorCode, NormTOut);
                                if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_2ANSWERS_ON_ERROR) == (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_2ANSWERS_ON_ERROR)
                                    if (ErrorCode == 0)
                                        WaitByte(out answer2, out ErrorCode, NormTOut);
                                if (ErrorCode != 0)
                                {
                                    return;
                                }

                                WaitCode((byte)SCANCODES.SCANCODE_COORDINATES, out ErrorCode);
                                if (ErrorCode != 0)
                                {
                                    return;
                                }

                                ReceiveKoordinaten(out ErrorCode);
                                if (ErrorCode != 0)
                                {
                                    return;
                                }

                                if ((DAT.COMD.ControlProps & (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_2ANSWERS_ON_ERROR) != (uint)DEV_UTILS.DEVICECONTROLFLAGS.USE_2ANSWERS_ON_ERROR)
                                {
                                    if ((answer1 & (uint)DEV_UTILS.DEV_ERROR_BITS.NOTHALT) != 0) //  Fehler soll im Slave sein (HandleSlaveError)
                                    {
                                        // Warte auf ACK auf abfrage von Koordinaten im Slavefehler
                                        WaitCode(ENQ, out ErrorCode);
                                        if (ErrorCode != 0)
                                        {
                                            return;
                                        }
                                        // The low three bits of answer1 are inverted and offset by
                                        // 7. answer1 = 0x0B gives ((0x0B ^ 7) & 7) + 7 = (0x0C &
                                        // 7) + 7 = 4 + 7 = 11, so the result always lies in 7..14.
                                        ErrorCode = ((answer1 ^ 7) & 7) + 7;	// Umgerechnet, so wie frueher, so ergibt sich ein EMERGENCY_STOP und man bleibt im customaxisfunctions.c in der do-while-Schleife

                                        return;
                                    }
                                    else    // Der Fehler scheint im Master zu liegen (HandleMasterError ergibt Code 103)
                                    {
                                        // Warten auf Fehlercode 103 , behandlung 10/6/08
                                        // Behandeln als Nothalt.
                                        HandleNothalt(out ErrorCode);
                                        OnOutCOM_NothaltError();
                                        ErrorCode = 0;
                                        DAT.A.StopFlag = false;
                                        return;
                                    }
                                }
                                else
                                {
                                    if (answer1 == 15)	// Error Toleranze eines Drahtes
                                    {
                                        // Warte auf ACK auf abfrage von Koordinaten im Slavefehler
                                        WaitCode(ENQ, out ErrorCode);
                                        if (ErrorCode != 0)
                                        {
                                            return;
                                        }
                                        // Wire tolerance codes are
                                        // WIRE_FEEDING_TOLERANCE_LEFT_DRIVE plus the second answer
                                        // byte. answer2 stays 0 if USE_2ANSWERS_ON_ERROR never
                                        // read it.
                                        ErrorCode = (int)(DEV_LIMIT_ERROR_CODES.WIRE_FEEDING_TOLERANCE_LEFT_DRIVE + answer2);
                                        return;
                                    }
                                    else if ((answer1 & (uint)DEV_UTILS.DEV_ERROR_BITS.NOTHALT) != 0)  //  Fehler soll im Slave sein (HandleSlaveError)
                                    {
                                        // Warte auf ACK auf abfrage von Koordinaten im Slavefehler
                                        WaitCode(ENQ, out ErrorCode);
                                        if (ErrorCode != 0)
                                        {
                                            return;
                                        }
                                        ErrorCode = ((answer1 ^ 7) & 7) + 7;	// Umgerechnet, so wie frueher, so ergibt sich ein EMERGENCY_STOP und man bleibt im customaxisfunctions.c in der do-while-Schleife

                                        return;
                                    }
                                }
                            }
                            break;
                        case CAN:
                            // HandleCancel sets ErrorCode through its out parameter, so this
                            // CAN_INPUTERROR value never reaches the caller.
                            ErrorCode = (int)DATENEMPFANGSFEHLER.CAN_INPUTERROR;			// FEHLER! (Cancel)
                            HandleCancel(out ErrorCode);
							if (DAT.A.DevFlagRS232Messages == true)
                                MessageBox.Show("Fehler in WaitCode(uint Code, out int ErrorCode)!");
                            break;
                        default:
                            // An unknown answer raises the Nothalt event but leaves ErrorCode at
                            // 0.
                            OnOutCOM_NothaltError();
                            break;
                    } // of switch (answer)
                } // of if (answer == Code)
            }
            else
            {
                // A timeout on the first byte is treated as a cancel. HandleCancel supplies the
                // final ErrorCode in place of RS232_INPUTERROR.
                HandleCancel(out ErrorCode);
            }
        }

        #endregion // Methoden
    }   //Of public class OutCOM
}
