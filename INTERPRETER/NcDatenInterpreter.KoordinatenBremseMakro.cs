/*
 * Turns the current axis positions held in DAT.A into semicolon-separated rows relative to a
 * chosen reference point, selects reference points, switches the handwheel on over the serial link
 * myOutCOM, locks and releases the U-axis brake, collects tool numbers from NC records, times
 * moves, and loads and runs G30 cleaning and basic macro files. SchreibeKoordinatenInDatei calls
 * BerechneKoordinaten once per row. HandradEin_verlegtNachOutCOM first calls
 * CalcParameterHandrad_verlegtNachOutCOM and then sends the values it stored in DAT.A. The macro
 * loaders fill a DAT.A array, pass it to NcDatenAusfuehren or SpoolNcDatenAusfuehren and clear it
 * afterwards. Errors come back through an ErrorCode parameter, and many paths also show a message
 * box.
 */
using System;
using System.IO;
using System.Windows.Forms;

using KOSY_UTILS;
using KOSY_MOVE;
using STRUDAT;
using OUTM;
using STRUDAT.Strukturen;



namespace INTERPRETER
{
    /// <summary>
    /// Beschreibung:
    /// Die Klasse NcDatenInterpreter enthält die Methoden zum Abarbeiten einer NC-Datei für die Steuerung der BDE-Eingabestation 
    /// Die NC-Datei kann in einem Zeilenweise oder Spooler-Modus bearbeitet werden
    /// </summary>

    public partial class NcDatenInterpreter
    {
        //MessStations-Methode Mdatum:29.03.2019 v01.01.4809
        private void SchreibeKoordinatenInDatei(string DateiPfadName, int KoordinatenMotor, int BezugsPunkt, bool mitKopfzeile, bool checkAusgabePfad, bool overwriteAusgabePfad, out int ErrorCode)
        {
            //KoordinatenMotor = 0: Koordinaten aller Motoren werden geschrieben
            //Die Bits in dieser Var haben eine bitweise Beziehung zu den Motoradressen (Bit0=BA0, Bit1=BA1, Bit2=BA2,usw)
            //    wenn Bit(0) = 1 => X-Motor wird geschrieben; Bit(0) = 0 => X-Motor wird nicht geschrieben
            //    wenn Bit(1) = 1 => Y-Motor wird geschrieben; Bit(1) = 0 => Y-Motor wird nicht geschrieben
            //    wenn Bit(2) = 1 => Z-Motor wird geschrieben; Bit(2) = 0 => Z-Motor wird nicht geschrieben
            //    wenn Bit(3) = 1 => U-Motor wird geschrieben; Bit(3) = 0 => U-Motor wird nicht geschrieben
            //    wenn Bit(4) = 1 => C-Motor wird geschrieben; Bit(4) = 0 => C-Motor wird nicht geschrieben
            //    wenn Bit(5) = 1 => B-Motor wird geschrieben; Bit(5) = 0 => B-Motor wird nicht geschrieben
            //    wenn Bit(6) = 1 => A-Motor wird geschrieben; Bit(6) = 0 => A-Motor wird nicht geschrieben
            //    wenn Bit(7) = 1 => V-Motor wird geschrieben; Bit(7) = 0 => V-Motor wird nicht geschrieben
            ErrorCode = 0;
            int KoordMotorLocal = KoordinatenMotor;
            int BezugsPunktLocal = BezugsPunkt;
            string mysep = ";";
            string[] StrCoord = new string[8];
            string[] Coord = new string[8];
            string strBuffer = string.Empty;
            try
            {
                double[] IstPosNC7x = new double[8];
                double[] IstPosBezug = new double[8];
                int[] felder = new int[8];
                for (int i = 0; i <= 7; i++)
                {
                    IstPosNC7x[i] = 0.0;
                    IstPosBezug[i] = 0.0;
                    felder[i] = 0;
                }
                IstPosNC7x[0] = DAT.A.PosIstX;
                IstPosNC7x[1] = DAT.A.PosIstY;
                IstPosNC7x[2] = DAT.A.PosIstZ;
                IstPosNC7x[3] = DAT.A.PosIstU;
                IstPosNC7x[4] = DAT.A.PosIstC;
                IstPosNC7x[5] = DAT.A.PosIstB;
                IstPosNC7x[6] = DAT.A.PosIstA;
                IstPosNC7x[7] = DAT.A.PosIstV;


                // fileExistGeprueft, fileDeleted and kopfzeileGeschr are class fields. Once one is
                // set, its step is skipped on later calls and those calls only append rows. The
                // delete branch is an else-if, so it is only reached in a call where the existence
                // check is not taken.
                if (checkAusgabePfad && !fileExistGeprueft)
                {
                    // An existing file ends the call with ERR_FILE_ALREADY_EXIST and a hint text
                    // before anything is written.
                    if (File.Exists(DateiPfadName) == true)
                    {
                        ErrorCode = (int)ERR_CODES.ERR_FILE_ALREADY_EXIST;  // => Mdatum:29.03.2019 v01.01.4809
                        DAT.A.ErrorHinweis = "Die Datei\r\n" + DateiPfadName + "\r\nexistiert bereits!";
                        return;  // => Mdatum:25.06.2019 v01.01.4827
                    }
                    // File.Create returns an open FileStream. Closing it at once releases the
                    // handle, so the Append calls below can open the same file.
                    File.Create(DateiPfadName).Close();
                    fileExistGeprueft = true;
                }
                else if (overwriteAusgabePfad && !fileDeleted)    // => Mdatum:24.06.2019 v01.01.4826
                {
                    File.Delete(DateiPfadName);
                    fileDeleted = true;  // => Mdatum:24.06.2019 v01.01.4826
                }

                // The header is "X;Y;Z;U;C;B;A;V;" with a trailing separator. Its column order
                // matches the order in which BerechneKoordinaten fills its array, so each value
                // lands under its axis letter.
                if (mitKopfzeile && !kopfzeileGeschr)
                {
                    StrCoord[0] = "X";
                    StrCoord[1] = "Y";
                    StrCoord[2] = "Z";
                    StrCoord[3] = "U";
                    StrCoord[4] = "C";
                    StrCoord[5] = "B";
                    StrCoord[6] = "A";
                    StrCoord[7] = "V";
                    strBuffer = string.Empty;
                    for (int i = 0; i < StrCoord.Length; i++)
                        strBuffer += StrCoord[i] + mysep;
                    myTextDatei.Append(DateiPfadName, strBuffer, true); // => Mdatum:09.05.2019 v01.01.4821
                    kopfzeileGeschr = true;
                }

                // This overwrites ErrorCode. For an unknown reference point BerechneKoordinaten
                // returns eight formatted zeros with ERR_WRONG_PARAMETER, and the row below is
                // still appended.
                Coord = BerechneKoordinaten(BezugsPunktLocal, out ErrorCode);

                strBuffer = string.Empty;
                // Every row has exactly eight separators, so masked-out axes stay as empty
                // columns. Example with mask 5: i=0 gives bit 1, i=2 gives bit 4, both set; the
                // other bits are clear. The row is "x;;z;;;;;;", with x and z being the formatted
                // X and Z values.
                for (int i = 0; i < Coord.Length; i++)
                {
                    if (KoordMotorLocal == 0)
                    {
                        strBuffer += Coord[i] + mysep;
                    }
                    else
                    {
                        // 2 to the power i, cast to int, gives the single bit for axis i: 1, 2, 4
                        // and so on up to 128 for i=7.
                        int fb = (int)Math.Pow(2.0, i);
                        if ((fb & KoordMotorLocal) != 0)
                            strBuffer += Coord[i] + mysep;
                        else
                            strBuffer += mysep;
                    }
                }
                myTextDatei.Append(DateiPfadName, strBuffer, true);   // => MDatum:08.05.2019 v01.01.4821
            }
            catch (Exception exc)
            {
                // Any exception from the file calls is only shown to the user. ErrorCode keeps the
                // value it had when the exception was thrown.
                MessageBox.Show(exc.Message);
            }
        }


        //MessStations-Methode Mdatum:30.03.2019 v01.01.4809
        private string[] BerechneKoordinaten(int bezugsPunkt, out int ErrorCode)
        {
            // Returns eight strings in the order X, Y, Z, U, C, B, A, V. Coord starts as all
            // zeros, so an unknown reference point still yields eight formatted zero values.
            string[] StrCoord = new string[8];
            double[] Coord = new double[8];
            ErrorCode = 0;
            int tempBezugsPunkt = -1;
            // REF_PUNKT_AKTUELLER is first turned into the currently selected point,
            // DAT.A.intAktRefPunkt. The branches below then test that resolved number.
            if (bezugsPunkt == (int)REF_PUNKTE.REF_PUNKT_AKTUELLER)
                tempBezugsPunkt = DAT.A.intAktRefPunkt;
            else
                tempBezugsPunkt = bezugsPunkt;

            if (tempBezugsPunkt == (int)REF_PUNKTE.REF_PUNKT_MASCHINENBEZUG)
            {
                Coord[0] = DAT.A.PosIstX;
                Coord[1] = DAT.A.PosIstY;
                Coord[2] = DAT.A.PosIstZ;
                Coord[3] = DAT.A.PosIstU; // => Mdatum:08.05.2019 v01.01.4821 
                Coord[4] = DAT.A.PosIstC; // => Mdatum:08.05.2019 v01.01.4821 
                Coord[5] = DAT.A.PosIstB; // => Mdatum:08.05.2019 v01.01.4821 
                Coord[6] = DAT.A.PosIstA; // => Mdatum:08.05.2019 v01.01.4821 
                Coord[7] = DAT.A.PosIstV; // => Mdatum:08.05.2019 v01.01.4821
            }
            else if (tempBezugsPunkt == (int)REF_PUNKTE.REF_PUNKT_ABS)
            {
                // Absolute reference: the ABS entry of RefListe is subtracted from each raw
                // position. Example: PosIstX 120.0 and RefListe[ABS].X 20.0 give 100.0.
                Coord[0] = DAT.A.PosIstX - DAT.A.RefListe[tempBezugsPunkt].X;
                Coord[1] = DAT.A.PosIstY - DAT.A.RefListe[tempBezugsPunkt].Y;
                Coord[2] = DAT.A.PosIstZ - DAT.A.RefListe[tempBezugsPunkt].Z;
                Coord[3] = DAT.A.PosIstU - DAT.A.RefListe[tempBezugsPunkt].U; // => Mdatum:08.05.2019 v01.01.4821 
                Coord[4] = DAT.A.PosIstC - DAT.A.RefListe[tempBezugsPunkt].C; // => Mdatum:08.05.2019 v01.01.4821 
                Coord[5] = DAT.A.PosIstB - DAT.A.RefListe[tempBezugsPunkt].B; // => Mdatum:08.05.2019 v01.01.4821 
                Coord[6] = DAT.A.PosIstA - DAT.A.RefListe[tempBezugsPunkt].A; // => Mdatum:08.05.2019 v01.01.4821 
                Coord[7] = DAT.A.PosIstV - DAT.A.RefListe[tempBezugsPunkt].V; // => Mdatum:08.05.2019 v01.01.4821
            }
            else if (tempBezugsPunkt >= (int)REF_PUNKTE.REF_PUNKT_INC_MIDDLE &&
                     tempBezugsPunkt <= (int)REF_PUNKTE.REF_PUNKT_INC_BACK)
            {
                // Any number from REF_PUNKT_INC_MIDDLE to REF_PUNKT_INC_BACK, bounds included,
                // subtracts both that incremental entry and the ABS entry. Example: 120.0 - 5.0 -
                // 20.0 gives 95.0 for X.
                Coord[0] = DAT.A.PosIstX - DAT.A.RefListe[tempBezugsPunkt].X - DAT.A.RefListe[(int)REF_PUNKTE.REF_PUNKT_ABS].X;
                Coord[1] = DAT.A.PosIstY - DAT.A.RefListe[tempBezugsPunkt].Y - DAT.A.RefListe[(int)REF_PUNKTE.REF_PUNKT_ABS].Y;
                Coord[2] = DAT.A.PosIstZ - DAT.A.RefListe[tempBezugsPunkt].Z - DAT.A.RefListe[(int)REF_PUNKTE.REF_PUNKT_ABS].Z;
                Coord[3] = DAT.A.PosIstU - DAT.A.RefListe[tempBezugsPunkt].U - DAT.A.RefListe[(int)REF_PUNKTE.REF_PUNKT_ABS].U; // => Mdatum:08.05.2019 v01.01.4821 
                Coord[4] = DAT.A.PosIstC - DAT.A.RefListe[tempBezugsPunkt].C - DAT.A.RefListe[(int)REF_PUNKTE.REF_PUNKT_ABS].C; // => Mdatum:08.05.2019 v01.01.4821 
                Coord[5] = DAT.A.PosIstB - DAT.A.RefListe[tempBezugsPunkt].B - DAT.A.RefListe[(int)REF_PUNKTE.REF_PUNKT_ABS].B; // => Mdatum:08.05.2019 v01.01.4821 
                Coord[6] = DAT.A.PosIstA - DAT.A.RefListe[tempBezugsPunkt].A - DAT.A.RefListe[(int)REF_PUNKTE.REF_PUNKT_ABS].A; // => Mdatum:08.05.2019 v01.01.4821 
                Coord[7] = DAT.A.PosIstV - DAT.A.RefListe[tempBezugsPunkt].V - DAT.A.RefListe[(int)REF_PUNKTE.REF_PUNKT_ABS].V; // => Mdatum:08.05.2019 v01.01.4821
            }
            else
                ErrorCode = (int)ERR_CODES.ERR_WRONG_PARAMETER;
            // Formatting happens in every branch, including the error branch.
            for (int i = 0; i < StrCoord.Length; i++)
                StrCoord[i] = StringUtils.DoubleInString3(Coord[i]);
            return StrCoord;
        }



        /// <summary>
        /// Recomputes the handwheel values, then sends HANDRAD_EIN with parameter 22. Only when
        /// that call reports NON does it send the value frame, the direction bytes and possibly the
        /// type byte, and then wait for code 6. The order of the sends is the order of the bytes on
        /// the link, so adding, removing or moving a send changes the frame.
        /// </summary>
        public void HandradEin_verlegtNachOutCOM(out int ErrorCode)
        {
            //20851 Handrad-Parameter berechnen je nach DGE (group of counts) [02.08.2018 v01.01.4781]
            CalcParameterHandrad_verlegtNachOutCOM();

            ErrorCode = 0;
            // ErrorCode is reset before this call and then holds the outcome of SendBef. It gates
            // everything below.
            myOutCOM.SendBef((byte)ncKommandos.HANDRAD_EIN, (byte)22, out ErrorCode, 1000);  // Handrad ein

            if (ErrorCode == (int)ERR_CODES.NON)
            {
                // With HandradWertAdjustRemovable clear, only the six X/Y/Z values go out, each as
                // a single byte. This is why CalcParameterHandrad_verlegtNachOutCOM caps coarse
                // values above 240 in that mode. With the flag set, the values go out as ints,
                // optionally followed by the U pair and the A/B/C pairs.
                if ((DAT.COMD.ControlProps & (int)en_ControlProps.HandradWertAdjustRemovable) == 0)

                {
                    // Handradwerte nicht einstellbar  [02.08.2018 v01.01.4781]
                    myOutCOM.SendByte(DAT.A.HandradWertFeinX);  // Wert für Feinverstellung X   
                    myOutCOM.SendByte(DAT.A.HandradWertGrobX);  // Wert für Grobverstellung X 
                    myOutCOM.SendByte(DAT.A.HandradWertFeinY);  // Wert für Feinverstellung Y
                    myOutCOM.SendByte(DAT.A.HandradWertGrobY);  // Wert für Grobverstellung Y 
                    myOutCOM.SendByte(DAT.A.HandradWertFeinZ);  // Wert für Feinverstellung Z
                    myOutCOM.SendByte(DAT.A.HandradWertGrobZ);  // Wert für Grobverstellung Z 
                }
                else
                {
                    // Handradwerte einstellbar 
                    myOutCOM.SendInt(DAT.A.HandradWertFeinX);  // Wert für Feinverstellung X   
                    myOutCOM.SendInt(DAT.A.HandradWertGrobX);  // Wert für Grobverstellung X 
                    myOutCOM.SendInt(DAT.A.HandradWertFeinY);  // Wert für Feinverstellung Y
                    myOutCOM.SendInt(DAT.A.HandradWertGrobY);  // Wert für Grobverstellung Y 
                    myOutCOM.SendInt(DAT.A.HandradWertFeinZ);  // Wert für Feinverstellung Z
                    myOutCOM.SendInt(DAT.A.HandradWertGrobZ);  // Wert für Grobverstellung Z 
                    // The U pair is sent only when every bit of HandradAxisU_Adjust is set in
                    // ControlProps. The same test gates the U direction byte further down.
                    if ((DAT.COMD.ControlProps & (int)en_ControlProps.HandradAxisU_Adjust) == 
                                                 (int)en_ControlProps.HandradAxisU_Adjust)
                    {
                        myOutCOM.SendInt(DAT.A.HandradWertFeinU);    //Wert für Feinverstellung U 
                        myOutCOM.SendInt(DAT.A.HandradWertGrobU);    //Wert für Grobverstellung U
                    }
                    if ((DAT.COMD.ControlProps & (int)en_ControlProps.HandradAxisABC_Adjust) == 
                                                 (int)en_ControlProps.HandradAxisABC_Adjust)
                    {
                        myOutCOM.SendInt(DAT.A.HandradWertFeinA);    //Wert für Feinverstellung A
                        myOutCOM.SendInt(DAT.A.HandradWertGrobA);    //Wert für Grobverstellung A 
                        myOutCOM.SendInt(DAT.A.HandradWertFeinB);    //Wert für Feinverstellung B
                        myOutCOM.SendInt(DAT.A.HandradWertGrobB);    //Wert für Grobverstellung B 
                        myOutCOM.SendInt(DAT.A.HandradWertFeinC);    //Wert für Feinverstellung C
                        myOutCOM.SendInt(DAT.A.HandradWertGrobC);    //Wert für Grobverstellung C 
                    }
                }
                //21.03.2017 Ändern der Richtung für die Achse
                if (DAT.A.CheckRichtungX)
                    myOutCOM.SendByte(1);   	  //Laufrichtungs-Umschaltung für X-Achse
                else
                    myOutCOM.SendByte(0);
                // The X, Y and Z direction bytes are sent in both modes. Each is 1 when its
                // CheckRichtung flag is set and 0 when it is not.
                if (DAT.A.CheckRichtungY)
                    myOutCOM.SendByte(1);   	  //Laufrichtungs-Umschaltung für Y-Achse
                else
                    myOutCOM.SendByte(0);
                if (DAT.A.CheckRichtungZ)
                    myOutCOM.SendByte(1);   	  //Laufrichtungs-Umschaltung für Z-Achse
                else
                    myOutCOM.SendByte(0);
                // The U and A/B/C direction bytes use the same property tests as their values, but
                // are not tied to the value mode. Example in int mode with both properties set: 14
                // ints, then 7 direction bytes, then the type byte.
                if ((DAT.COMD.ControlProps & (int)en_ControlProps.HandradAxisU_Adjust) == 
                                             (int)en_ControlProps.HandradAxisU_Adjust)
                {
                    if (DAT.A.CheckRichtungU)
                        myOutCOM.SendByte(1);   	  //Laufrichtungs-Umschaltung für U-Achse
                    else
                        myOutCOM.SendByte(0);
                }
                if ((DAT.COMD.ControlProps & (int)en_ControlProps.HandradAxisABC_Adjust) == 
                                             (int)en_ControlProps.HandradAxisABC_Adjust)
                {
                    if (DAT.A.CheckRichtungA)
                        myOutCOM.SendByte(1);   	  //Laufrichtungs-Umschaltung für A-Achse
                    else
                        myOutCOM.SendByte(0);
                    if (DAT.A.CheckRichtungB)
                        myOutCOM.SendByte(1);   	  //Laufrichtungs-Umschaltung für B-Achse
                    else
                        myOutCOM.SendByte(0);
                    if (DAT.A.CheckRichtungC)
                        myOutCOM.SendByte(1);   	  //Laufrichtungs-Umschaltung für C-Achse
                    else
                        myOutCOM.SendByte(0);
                }

                //=>Mdatum:29.03.2019 v01.01.4809
                if ((DAT.COMD.ControlProps & (int)en_ControlProps.HandradWertAdjustRemovable) ==
                                             (int)en_ControlProps.HandradWertAdjustRemovable)
                {
                    // This test is the opposite of the one before the value frame. TypHandrad is
                    // therefore sent only together with int values, never after byte values.
                    myOutCOM.SendByte(DAT.A.TypHandrad); //in BDE-Spooler wurde der Typ noch nicht geprüft
                }


                // Code 6 is the expected reply. Any other outcome leads into the error handling
                // below.
                myOutCOM.WaitCode((byte)6, out ErrorCode);
                if (ErrorCode != (int)ERR_CODES.NON)
                {
                    // After the step error is handled, all relays are switched off through the
                    // event. The relay and output words are then set by hand, because the event
                    // handler does not set all of them.
                    myOutCOM.HandleStepError((byte)STEPNO.dHandrad_Ein, ref ErrorCode);


                    // function addet by Mdatum:07.05.2015
                    OnNcDI_RelaisAlleAus();
                    //alle Relaisvariablen in Klasse auf >>aus<< setzen,
                    //  diese werden nicht in 'OnNcDI_RelaisAlleAus' vollständig gesetzt

                    DAT.A.RelaisWort = 0xFF;

                    // R7 komplett aus fürs Blitzlicht
                    DAT.A.Relais7Status = 0x00;
                    //out1 Relais+Achsen
                    DAT.A.DoutWort = 0xFF;

                    // OR with 0x01C0 sets bits 6, 7 and 8 and leaves all other bits of
                    // DoutWortPuls1 as they were.
                    DAT.A.DoutWortPuls1 |= 0x01C0; // MDatum:08.02.2019 v01.01.4780
                    DAT.A.DoutWortAchsen = 0xFF;
                    // Resets the current tool-change index to the stored start index.
                    DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
                }
            }
        }



        //MessStations-Methode Mdatum:30.03.2019 v01.01.4809
        public void RefPunktWaehlen(int WNPNum, bool UpdateAnzeige)
        {
            // Index 1 of RefListe is the base point. Point 1 alone gives the reference; any other
            // number adds its entry to entry 1. Example: RefListe[1].X 100.0 and RefListe[3].X
            // 15.0 give PosRefX 115.0 for WNPNum 3. WNPNum must be a valid index of RefListe.
            DAT.A.intAktRefPunkt = WNPNum; // aus Parameter holen
            if (DAT.A.intAktRefPunkt == 1)
            {
                DAT.A.PosRefX = DAT.A.RefListe[0 + 1].X;
                DAT.A.PosRefY = DAT.A.RefListe[0 + 1].Y;
                DAT.A.PosRefZ = DAT.A.RefListe[0 + 1].Z;
                DAT.A.PosRefU = DAT.A.RefListe[0 + 1].U;
                DAT.A.PosRefV = DAT.A.RefListe[0 + 1].V;
                DAT.A.PosRefW = DAT.A.RefListe[0 + 1].W;
                DAT.A.PosRefA = DAT.A.RefListe[0 + 1].A;
                DAT.A.PosRefB = DAT.A.RefListe[0 + 1].B;
                DAT.A.PosRefC = DAT.A.RefListe[0 + 1].C;
            }
            else
            {
                DAT.A.PosRefX = DAT.A.RefListe[0 + 1].X + DAT.A.RefListe[DAT.A.intAktRefPunkt].X;
                DAT.A.PosRefY = DAT.A.RefListe[0 + 1].Y + DAT.A.RefListe[DAT.A.intAktRefPunkt].Y;
                DAT.A.PosRefZ = DAT.A.RefListe[0 + 1].Z + DAT.A.RefListe[DAT.A.intAktRefPunkt].Z;
                DAT.A.PosRefU = DAT.A.RefListe[0 + 1].U + DAT.A.RefListe[DAT.A.intAktRefPunkt].U;
                DAT.A.PosRefV = DAT.A.RefListe[0 + 1].V + DAT.A.RefListe[DAT.A.intAktRefPunkt].V;
                DAT.A.PosRefW = DAT.A.RefListe[0 + 1].W + DAT.A.RefListe[DAT.A.intAktRefPunkt].W;
                DAT.A.PosRefA = DAT.A.RefListe[0 + 1].A + DAT.A.RefListe[DAT.A.intAktRefPunkt].A;
                DAT.A.PosRefB = DAT.A.RefListe[0 + 1].B + DAT.A.RefListe[DAT.A.intAktRefPunkt].B;
                DAT.A.PosRefC = DAT.A.RefListe[0 + 1].C + DAT.A.RefListe[DAT.A.intAktRefPunkt].C;
            }
            // Wichtige Änderung: Die letzten-Veränderung muss auf die Referenzpunkte verweisen!
            DAT.A.OldX = DAT.A.PosRefX;
            DAT.A.OldY = DAT.A.PosRefY;
            DAT.A.OldZ = DAT.A.PosRefZ;
            DAT.A.OldU = DAT.A.PosRefU;
            DAT.A.OldV = DAT.A.PosRefV;
            DAT.A.OldW = DAT.A.PosRefW;
            DAT.A.OldA = DAT.A.PosRefA;
            DAT.A.OldB = DAT.A.PosRefB;
            DAT.A.OldC = DAT.A.PosRefC;


            // All nine temporary reference offsets are set back to 0.0. After a switch, only the
            // PosRef values just computed describe the reference.
            DAT.A.TempPosRefX = 0.0;
            DAT.A.TempPosRefY = 0.0;
            DAT.A.TempPosRefZ = 0.0;
            DAT.A.TempPosRefU = 0.0;
            DAT.A.TempPosRefA = 0.0;
            DAT.A.TempPosRefB = 0.0;
            DAT.A.TempPosRefC = 0.0;
            DAT.A.TempPosRefV = 0.0;
            DAT.A.TempPosRefW = 0.0;

            // The selected number is stored as text for display. The first event always fires; the
            // position event fires only when UpdateAnzeige is true.
            DAT.A.AnzWNPNr = DAT.A.intAktRefPunkt.ToString();

            OnNcDI_ValueChanged((int)NC_DI_valCh.NcDI_AnzWNPNr); //ACHTUNG geändert von NcDI_NcDI_AnzWNPNr wegen Fehlern MDatum:30.03.2019 v01.01.4809
            if (UpdateAnzeige) OnNcDI_ValueChanged((int)NC_DI_valCh.NcDI_PosIst);
        }


        //20851 Handrad-Parameter berechnen je nach DGE (group of counts) [02.08.2018 v01.01.4781]
        public static void CalcParameterHandrad_verlegtNachOutCOM()
        {

            // Static method that changes only DAT.A. Each factor in DAT.A is an index that a
            // MiscUtils lookup maps to the value later sent to the handwheel. Fine values are
            // taken over without any cap.
            DAT.A.HandradWertFeinX = MISC.MiscUtils.GetIndexValue_HRFaktorFeinX(DAT.A.HandradFaktorFeinX);
            DAT.A.HandradWertFeinY = MISC.MiscUtils.GetIndexValue_HRFaktorFeinY(DAT.A.HandradFaktorFeinY);
            DAT.A.HandradWertFeinZ = MISC.MiscUtils.GetIndexValue_HRFaktorFeinZ(DAT.A.HandradFaktorFeinZ);
            DAT.A.HandradWertFeinU = MISC.MiscUtils.GetIndexValue_HRFaktorFeinU(DAT.A.HandradFaktorFeinU);
            DAT.A.HandradWertFeinA = MISC.MiscUtils.GetIndexValue_HRFaktorFeinA(DAT.A.HandradFaktorFeinA);
            DAT.A.HandradWertFeinB = MISC.MiscUtils.GetIndexValue_HRFaktorFeinB(DAT.A.HandradFaktorFeinB);
            DAT.A.HandradWertFeinC = MISC.MiscUtils.GetIndexValue_HRFaktorFeinC(DAT.A.HandradFaktorFeinC);

            // The cap applies only in byte mode. A coarse X, Y or Z factor whose looked-up value
            // exceeds 240 is replaced by factor 7. The Init copies then take the possibly reset
            // factors; U is copied but not capped.
            if ((DAT.COMD.ControlProps & (int)en_ControlProps.HandradWertAdjustRemovable) == 0)
            {
                // nur bei Handradwerten, die nicht einstellbar sind, GrobWert begrenzen
                if (MISC.MiscUtils.GetIndexValue_HRFaktorGrobX(DAT.A.HandradFaktorGrobX) > 240)
                    DAT.A.HandradFaktorGrobX = 7;
                if (MISC.MiscUtils.GetIndexValue_HRFaktorGrobY(DAT.A.HandradFaktorGrobY) > 240)
                    DAT.A.HandradFaktorGrobY = 7;
                if (MISC.MiscUtils.GetIndexValue_HRFaktorGrobZ(DAT.A.HandradFaktorGrobZ) > 240)
                    DAT.A.HandradFaktorGrobZ = 7;

                // InitHandradFaktorGrobX,Y,U recht zu setzen
                DAT.A.InitHandradFaktorGrobX = DAT.A.HandradFaktorGrobX;
                DAT.A.InitHandradFaktorGrobY = DAT.A.HandradFaktorGrobY;
                DAT.A.InitHandradFaktorGrobZ = DAT.A.HandradFaktorGrobZ;
                DAT.A.InitHandradFaktorGrobU = DAT.A.HandradFaktorGrobU;
            }

            // Coarse values are looked up after the cap has been applied, so a factor reset to 7
            // is what gets stored and sent.
            DAT.A.HandradWertGrobX = MISC.MiscUtils.GetIndexValue_HRFaktorGrobX(DAT.A.HandradFaktorGrobX);
            DAT.A.HandradWertGrobY = MISC.MiscUtils.GetIndexValue_HRFaktorGrobY(DAT.A.HandradFaktorGrobY);
            DAT.A.HandradWertGrobZ = MISC.MiscUtils.GetIndexValue_HRFaktorGrobZ(DAT.A.HandradFaktorGrobZ);
            DAT.A.HandradWertGrobU = MISC.MiscUtils.GetIndexValue_HRFaktorGrobU(DAT.A.HandradFaktorGrobU);
            DAT.A.HandradWertGrobA = MISC.MiscUtils.GetIndexValue_HRFaktorGrobA(DAT.A.HandradFaktorGrobA);
            DAT.A.HandradWertGrobB = MISC.MiscUtils.GetIndexValue_HRFaktorGrobB(DAT.A.HandradFaktorGrobB);
            DAT.A.HandradWertGrobC = MISC.MiscUtils.GetIndexValue_HRFaktorGrobC(DAT.A.HandradFaktorGrobC);
        }


        /// <summary>
        /// Returns true with ErrorCode 0 on every call and does no I/O.
        /// </summary>
        public bool PruefeVerbindung(out int ErrorCode) // =>Mdatum:17.04.2019 v01.01.4813
        {
            ErrorCode = 0;
            return true;
        }

        //MessStations-Methode Mdatum:30.03.2019 v01.01.4809
        private int TMRaWertAusZtiefe(double zTiefe, int refTMRaWert, out int ErrorCode)
        {
            int tMRa = -1;
            ErrorCode = 0;

            // The step count is the depth divided by the travel per step, converted to int.
            // Convert.ToInt32 rounds, and an exact .5 goes to the even number. Example: zTiefe
            // -2.5 with 0.05 per step gives 50; with reference 512 the result is 462.
            tMRa = System.Convert.ToInt32(System.Math.Abs(zTiefe / DAT.A.TMRaWegProTMRaWert));
            // Zero or negative depths are subtracted from the reference value, positive depths are
            // added to it.
            if (zTiefe <= 0.0)
            {
                tMRa = refTMRaWert - tMRa;
            }
            else
            {
                tMRa = refTMRaWert + tMRa;
            }
            // Results outside 0 to 1023 set ErrorCode 19, but the computed value is still
            // returned.
            if ((tMRa < 0) || (tMRa > 1023))
                ErrorCode = 19;  //out of range

            return tMRa;
        }


        /// <summary>
        /// Opens the U-axis output, pauses if a pause is configured, and clears the U bit of the
        /// brake-enabled flag. If U is not in DoutAchsenAdressenMaske, nothing is switched and
        /// ErrorCode stays 0. If no address is found for U, ErrorCode is 19.
        /// </summary>
        private void BremseUaufUndSperren(out int ErrorCode)
        {
            ErrorCode = 0;
            int MotorAdresse = 0;
            // Adresse von Achse U holen
            if (MISC.MiscUtils.AchseZuAdresse("U", ref MotorAdresse))
            {
                if (((DAT.A.DoutAchsenAdressenMaske & (1 << MotorAdresse)) == (1 << MotorAdresse)) &&
                     (ErrorCode == 0))
                {
                    DAT.A.DoutWortAchsenMaske = 0;
                    // The mask is cleared first, so DoutAchsenSchalten touches only the U output.
                    // Example: address 3 gives mask and bit value 8.
                    DAT.A.DoutWortAchsenMaske |= (1 << MotorAdresse);
                    DAT.A.DoutWortAchsen |= (1 << MotorAdresse); // U-Achse aus
                    DAT.A.DoutAchse[MotorAdresse] = false;
                    myOutCOM.DoutAchsenSchalten(out ErrorCode);
                    if (ErrorCode == 0)
                        if (DAT.A.PauseNachBremseAuf.U > 0)
                            myOutCOM.Pause(DAT.A.PauseNachBremseAuf.U);
                    // The AND with 0xF7 clears only the bit of value 8. This happens only when the
                    // switch succeeded.
                    if (ErrorCode == 0) DAT.A.AchsBremsenEnabledFlag &= 0xF7;

                }
            }
            else
            {
                ErrorCode = 19;  //out of range
            }

        }

        private void BremseUaufUndSperren_Relais7__(out int ErrorCode)
        {
            ErrorCode = 0;
            int MotorAdresse = 0;
            // Bit 0x40 of RelaisWort pairs with RelaisF[6]. The relay word is sent first, and the
            // axis output is switched only if that send succeeded.
            DAT.A.RelaisWort |= 0x40;
            DAT.A.RelaisF[6] = false;
            myOutCOM.Relais(ref ErrorCode);
            // Adresse von Achse U holen
            if (MISC.MiscUtils.AchseZuAdresse("U", ref MotorAdresse))
            {
                if (((DAT.A.DoutAchsenAdressenMaske & (1 << MotorAdresse)) == (1 << MotorAdresse)) &&
                                                    (ErrorCode == 0))
                {
                    DAT.A.DoutWortAchsenMaske = 0;
                    DAT.A.DoutWortAchsenMaske |= (1 << MotorAdresse);
                    DAT.A.DoutWortAchsen |= (1 << MotorAdresse); // U-Achse aus
                    DAT.A.DoutAchse[MotorAdresse] = false;
                    myOutCOM.DoutAchsenSchalten(out ErrorCode);

                }
            }
            // Unlike BremseUaufUndSperren, the pause and the flag clear run even when no address
            // is found for U or U is not in the mask, as long as ErrorCode is still 0.
            if (ErrorCode == 0)
                if (DAT.A.PauseNachBremseAuf.U > 0)
                    myOutCOM.Pause(DAT.A.PauseNachBremseAuf.U);
            if (ErrorCode == 0) DAT.A.AchsBremsenEnabledFlag &= 0xF7;
        }

        private void BremseUentsperren(out int ErrorCode)
        {
            ErrorCode = 0;
            // Only sets the AchsU bit of AchsBremsenEnabledFlag. Nothing is sent to the hardware,
            // and ErrorCode is always 0.
            DAT.A.AchsBremsenEnabledFlag |= (int)AchsBremsenEnabledFlagBits.AchsU;
        }


        /// <summary>
        /// Bestimmt die ursprünglichen WZ-Wechsel in den DNC-Daten.
        /// Leerung und Initialisierung vor dem Aufruf notwendig!
        /// </summary>
        /// 
        // =>Mdatum:06.03.2014
        // Statische Variable müssen nach der Verwendung im Programm "in ihren Ursprungzustand" gesetzt werden(in Finally-Block)
        //      WzV_WzAbfolgeIndexAktuell
        public void WzV_WzAbfolgeListeFuellen_bis170313(NC_DATEN[] nc_daten, int start, int end, out int ErrorCode)
        {
            ErrorCode = 0;
            int i = 0;
            DAT.A.WzV_WzAbfolgeIndexAktuell = 1; // Start bei 1, da eine feste Startposition im Array eingetragen ist (0)

            try
            {
                // Entry 0 of the list is kept. Matching records are written from index 1 onward.
                for (i = start; i <= end; i++)
                {
                    Application.DoEvents(); //Das Programm muss aktualisiert(Modalität) werden,damit die Dialoge angezeigt werden
                    if (!(DAT.A.WzV_WzAbfolgeListe.Length > i))
                    {
                        Array.Resize(ref DAT.A.WzV_WzAbfolgeListe, i);
                    }
                    // A record counts as a tool change when Befehl is 206 and T_gel is true.
                    // Example: two such records with T 4 and T 7 give [entry 0, 4, 7].
                    if (nc_daten[i].Befehl == 206 && nc_daten[i].T_gel == true)
                    {
                        DAT.A.WzV_WzAbfolgeListe[DAT.A.WzV_WzAbfolgeIndexAktuell] = Convert.ToInt32(nc_daten[i].T);
                        DAT.A.WzV_WzAbfolgeIndexAktuell += 1;
                    }
                }
                // The final resize cuts the list to the number of entries written plus entry 0.
                Array.Resize(ref DAT.A.WzV_WzAbfolgeListe, DAT.A.WzV_WzAbfolgeIndexAktuell);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler in Funktion \"WzV_WzAbfolgeListeFuellen\"!\n" + ex.Message);
                ErrorCode = -1;
            }
            finally
            {
                // The finally block sets the index back to 0 even after an exception.
                DAT.A.WzV_WzAbfolgeIndexAktuell = 0;
            }
        }

        /// <summary>
        /// Same collection as the version above, but the list is grown once, to end+1 entries,
        /// before the loop when it is shorter. It is not resized inside the loop. ErrorCode is a
        /// ref parameter here.
        /// </summary>
        public void WzV_WzAbfolgeListeFuellen(NC_DATEN[] nc_daten, int start, int end, ref int ErrorCode)
        {
            ErrorCode = 0;
            int i = 0;
            DAT.A.WzV_WzAbfolgeIndexAktuell = 1; // Start bei 1, da eine feste Startposition im Array eingetragen ist (0)

            try
            {
                if (!(end < DAT.A.WzV_WzAbfolgeListe.Length))
                    Array.Resize(ref DAT.A.WzV_WzAbfolgeListe, end + 1);

                for (i = start; i <= end; i++)
                {
                    Application.DoEvents(); //Das Programm muss aktualisiert(Modalität) werden,damit die Dialoge angezeigt werden

                    // Application.DoEvents runs for every record in the range, not only for
                    // matching ones, so a long range keeps the UI pumping throughout.
                    if (nc_daten[i].Befehl == 206 && nc_daten[i].T_gel == true)
                    {
                        DAT.A.WzV_WzAbfolgeListe[DAT.A.WzV_WzAbfolgeIndexAktuell] = Convert.ToInt32(nc_daten[i].T);
                        DAT.A.WzV_WzAbfolgeIndexAktuell += 1;
                    }
                }
                // Only written entries plus entry 0 remain. With no matches the list has length 1.
                Array.Resize(ref DAT.A.WzV_WzAbfolgeListe, DAT.A.WzV_WzAbfolgeIndexAktuell);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler in Funktion \"WzV_WzAbfolgeListeFuellen\"!\n" + ex.Message);
                ErrorCode = -1;
            }
            finally
            {
                DAT.A.WzV_WzAbfolgeIndexAktuell = 0;
            }
        }



        private void MoveTimerStopAddTimeReset()
        {
            try
            {
                moveTimer.Stop();
                // Only whole seconds are added; the integer division drops the rest. Example: 2999
                // ms adds 2. Reset then discards the remainder, so repeated short moves under one
                // second add nothing.
                DAT.A.MovingTime += Convert.ToUInt32(moveTimer.ElapsedMilliseconds / 1000);
                moveTimer.Reset();
            }
            catch
            {
                // absichtlich keine Behandlung des Fehlers,
                // dieser Fehler ist für die eigentliche Steuerung nicht relevant
            }
        }

        private void MoveTimerStart()
        {
            try
            {
                // Stopwatch.Start continues from the current elapsed time. After
                // MoveTimerStopAddTimeReset that time is zero.
                moveTimer.Start();
            }
            catch
            {
                // absichtlich keine Behandlung des Fehlers,
                // dieser Fehler ist für die eigentliche Steuerung nicht relevant
            }
        }

        private void LoadAndExecuteCleaningMakro(int posNummer, bool spool, out int ErrorCode)
        {
            ErrorCode = 0;
            // Same as the overload below, with the basic macro folder as the directory.
            string pathReinigungsMakro = DAT.A.Pfade.pMAKROS_BASIC;
            LoadAndExecuteCleaningMakro(posNummer, spool, pathReinigungsMakro, out ErrorCode);
        }

        private void LoadAndExecuteCleaningMakro(int posNummer, bool spool, string makroPath, out int ErrorCode)
        {
            ErrorCode = 0;
            string makroPfad;
            string strdateiName = "G30_P";

            // Builds the file name from the position number, for example 3 gives "G30_P3.ncm". It
            // is joined with makroPath.
            strdateiName += posNummer.ToString() + ".ncm";
            makroPfad = Path.Combine(makroPath, strdateiName);

            try
            {
                // Datei existiert
                if (File.Exists(makroPfad))
                {
                    // A fresh one-element array is passed by ref, so the loader can replace it
                    // with the loaded records.
                    DAT.A.G30MakroNcDaten = new NC_DATEN[1];
                    Makro makro = new Makro();
                    makro.MakroLadenAusPfadInStructArray(makroPfad, ref DAT.A.G30MakroNcDaten, false, out ErrorCode);
                    if (ErrorCode != 0)
                    {
                        DAT.A.MsgbxCaption = "ACHTUNG";
                        DAT.A.MsgbxText = "Fehler im Reinigungs-Makro:";
                        DAT.A.MsgbxText += "\r\n\t" + makroPfad;
                        DAT.A.MsgbxText += "\r\n\r\nDer Befehl G30 wird nicht ausgeführt!";
                        MessageBox.Show(DAT.A.MsgbxText, DAT.A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // The whole loaded array, index 0 to Length-1, is run with the same four
                        // flags in both modes. Only spool chooses spooled or line-by-line
                        // execution.
                        if (spool)
                            SpoolNcDatenAusfuehren(DAT.A.G30MakroNcDaten, 0, DAT.A.G30MakroNcDaten.Length - 1, false, true, false, false, out ErrorCode);
                        else
                            NcDatenAusfuehren(DAT.A.G30MakroNcDaten, 0, DAT.A.G30MakroNcDaten.Length - 1, false, true, false, false, out ErrorCode);
                    }
                }
                else    // nicht gefunden
                {
                    DAT.A.MsgbxCaption = "ACHTUNG";
                    DAT.A.MsgbxText = "G30Makro-Datei nicht gefunden!";
                    DAT.A.MsgbxText += "\r\n\t" + makroPfad;
                    DAT.A.MsgbxText += "\r\n\r\nDer Befehl G30 wird nicht ausgeführt!";
                    MessageBox.Show(DAT.A.MsgbxText, DAT.A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Only the missing-file case of the cleaning macro also stores caption and
                    // text in the HMI status. A load error leaves its nonzero ErrorCode, while a
                    // missing file leaves ErrorCode 0.
                    DAT.A.MB_HMI_Status.HinweisCaption = DAT.A.MsgbxCaption;
                    DAT.A.MB_HMI_Status.HinweisMessage = DAT.A.MsgbxText;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Array.Clear sets every element to its default value but keeps the array length.
                // It runs after exceptions as well.
                if (DAT.A.G30MakroNcDaten != null) Array.Clear(DAT.A.G30MakroNcDaten, 0, DAT.A.G30MakroNcDaten.Length);
            }

        }

        /// <summary>
        /// Ausführung eines Basic-Makros, liegt immer im Makro-Verzeichnis
        /// </summary>
        /// <param name="makroNameWithoutExtension"></param>
        public void LoadAndExecuteBasicMakro(string makroNameWithoutExtension, bool spool, out int ErrorCode)
        {
            ErrorCode = 0;
            string makroPfad = string.Empty;

            // The basic macro is always looked up in pMAKROS_BASIC. ".ncm" is appended to the
            // given name.
            makroPfad = DAT.A.Pfade.pMAKROS_BASIC;
            string strdateiName = makroNameWithoutExtension;
            strdateiName += ".ncm";
            makroPfad = Path.Combine(makroPfad, strdateiName);
            try
            {
                // Datei existiert
                if (File.Exists(makroPfad))
                {
                    // Loaded and run the same way as the cleaning macro. A missing file is shown
                    // but not stored in the HMI status.
                    DAT.A.BasicMakroNcDaten = new NC_DATEN[1];
                    Makro makro = new Makro();
                    makro.MakroLadenAusPfadInStructArray(makroPfad, ref DAT.A.BasicMakroNcDaten, false, out ErrorCode);
                    if (ErrorCode != 0)
                    {
                        DAT.A.MsgbxCaption = "ACHTUNG";
                        DAT.A.MsgbxText = "Fehler im Basic-Makro:";
                        DAT.A.MsgbxText += "\r\n\t" + makroPfad;
                        DAT.A.MsgbxText += "\r\n\r\nDer Befehl wird nicht ausgeführt!";
                        MessageBox.Show(DAT.A.MsgbxText, DAT.A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        if (spool)
                            SpoolNcDatenAusfuehren(DAT.A.BasicMakroNcDaten, 0, DAT.A.BasicMakroNcDaten.Length - 1, false, true, false, false, out ErrorCode);
                        else
                            NcDatenAusfuehren(DAT.A.BasicMakroNcDaten, 0, DAT.A.BasicMakroNcDaten.Length - 1, false, true, false, false, out ErrorCode);
                    }
                }
                else    // nicht gefunden
                {
                    DAT.A.MsgbxCaption = "ACHTUNG";
                    DAT.A.MsgbxText = "Basic-Makro-Datei nicht gefunden!";
                    DAT.A.MsgbxText += "\r\n\t" + makroPfad;
                    DAT.A.MsgbxText += "\r\n\r\nDer Befehl wird nicht ausgeführt!";
                    MessageBox.Show(DAT.A.MsgbxText, DAT.A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Elements are reset to their defaults after every run, including failed ones, and
                // the array keeps its length.
                if (DAT.A.BasicMakroNcDaten != null) Array.Clear(DAT.A.BasicMakroNcDaten, 0, DAT.A.BasicMakroNcDaten.Length);
            }
        }

    }
}
