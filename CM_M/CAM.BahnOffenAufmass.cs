/*
 * Writes machine code for an open milling path to a StreamWriter, layer by layer in Z, and can
 * repeat it at several U-axis angle positions. When tool radius compensation is on, the path
 * segments are packed into a list of start, segment and end elements. That list is serialized to
 * bytes and offset by the external routine ausr, and the returned contour replaces TempBahnList
 * before any move is written. Without a finishing pass the path is cut straight to full depth.
 * With one, each U position gets a roughing run that stops SchlichtenAufmass short of the depth on
 * a contour offset with that allowance, then a finishing run on a freshly compensated copy of the
 * original path. Bahn_abfahren writes the moves of one layer and lifts the tool wherever the
 * contour number changes between neighbouring segments.
 */
using System;
using System.Windows.Forms;
using System.IO;
using STRUDAT;
using STRUDAT.Strukturen;
using KOSY_UTILS;
using DllImport;




namespace CM_M
{
    public partial class CAM
    {

        /// <summary>
        /// Methode zur Erstellung des Maschinencodes für eine 
        /// offene Bahn  mit Aufmaß und Stopp Hendrad
        /// </summary>
        public static void Bahn_offen_Aufmass
        (TECHNOLOGIE Tech, BahnTyp[] TempBahnList,
         StreamWriter writer, double ZAusspannposition, ref int ErrorCode)

        {

            // Z height for rapid moves above the part: AktSichAbstand plus Startwert, which
            // ZNullpunktVersch may change later through its ref parameter.
            double abstandZNull;
            // Z depth of the layer being cut; in the finishing branch it is not reset between
            // roughing and finishing, so finishing starts from the last roughing depth.
            double temptiefe;

            // Number of elements in the contour returned by the external routine, read through
            // getresanz.
            int anzahlBahn = 0;
            string Befehl;
            string TempString;
            int LaengeZufall;
            // Count of elements written into resKontur so far; after the build loop it is also the
            // element count passed to ausr and the size the arrays are trimmed to.
            int C7 = 0;

            // Remaining U positions; each pass of an outer do loop takes one, and the loop ends
            // when it reaches zero.
            int anzElemente;

            // Z height the tool rapids down to before the feed infeed to the layer depth; it is
            // Startwert plus a tenth of Tech.SichAbstand.
            double DegAbst = 0;
            // Sum of WinkelVersatzU over the U positions already done; the first position uses
            // StartwinkelU unchanged.
            double winkelsumme = 0;

            // Return code of the external calls; ausr returning 0 is treated as success.
            int erg;



            // PS holds the start of the contour being cut, and PE the last end point that
            // Bahn_abfahren wrote, which links one layer to the next.
            PUNKT PS = new PUNKT();
            PUNKT PE = new PUNKT();



            // Element list for the compensation routine; it starts with 200 slots, grows by 50
            // when full, and is trimmed to C7 before use.
            tagAR_Elem[] resKontur = new tagAR_Elem[200];


            TECHNOLOGIE TechTemp;
            // Copy of the uncompensated path, used to restore TempBahnList before each roughing
            // and finishing run because ErzeugeTempBahnList replaces it.
            BahnTyp[] TempBahnListKopie;

            // Start point of the roughing contour, kept as the origin of the linking move to the
            // finishing start.
            PUNKT PEalt = new PUNKT();

            // Both feeds must be positive; the check comes before anything is written, so on this
            // error the output stays untouched.
            if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0)
            {
                ErrorCode = (int)DAT.ERROR.VorschubNull;
                return;
            }

            //Hilfsroutine aufrufen
            byte[] reskontbyte = new byte[36 * 4];

            // sbuff goes to BZCODEB and ausr; errbuff only receives a message from geterrmsg when
            // the finishing compensation fails.
            byte[] sbuff = new byte[16];
            byte[] errbuff = new byte[256];


            // The U-position count drives how often the outer loop repeats.
            anzElemente = Tech.GesamtAnzahlU;

            // Zero is treated as one, so the path is cut at least once, and GesamtAnzahlU is
            // raised to match for the Betriebsmode 3 check below.
            if (anzElemente == 0)
            {
                anzElemente++;
                Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
            }
            // Example: AktSichAbstand 10 and Startwert 0 give a rapid height of 10.
            abstandZNull = DAT.A.AktSichAbstand + Tech.Startwert;
            // Example: SichAbstand 20 and Startwert 0 give a DegAbst of 2.
            DegAbst = (Tech.SichAbstand / 10.0) + Tech.Startwert;

            // Branch without a finishing pass: a single compensation, then roughing straight to
            // Startwert - Tiefe.
            if (Tech.mitSchlichtgang == false)
            {
                // Compensation runs only when Bahnkorrektur is not OFF; otherwise TempBahnList is
                // cut as given.
                if (Tech.Bahnkorrektur != (int)eBkorr.OFF)
                {
                    // A tool diameter is needed for the offset, so a zero or negative value ends
                    // the method with an error before any output.
                    if (Tech.Werkzeugdurchmesser <= 0)
                    {
                        ErrorCode = (int)DAT.ERROR.Bahnkorrektur_WZDurchmesser_invalid;
                        return;
                    }


                    // The loop runs Length + 2 times: i = 0 builds the start element, i =
                    // 1..Length maps segment i - 1, and i = Length + 1 builds the end element. For
                    // example, 3 segments give 5 elements when every segment maps.
                    for (int i = 0; i <= TempBahnList.Length + 1; i++)
                    {
                        if (i == 0)
                        {
                            //Startline
                            if (resKontur.Length <= C7) Array.Resize<tagAR_Elem>(ref resKontur, C7 + 50);
                            // Type 0 marks the start element, placed at the start point of the
                            // first segment.
                            resKontur[C7].Typ = 0;
                            // Arc and non-arc segments set the start point the same way, from XA
                            // and YA.
                            if (TempBahnList[i].TeilBahn.Typ == (int)Bahnkurve.Kreis)
                            {
                                resKontur[C7].X1 = TempBahnList[i].TeilBahn.XA;

                                resKontur[C7].Y1 = TempBahnList[i].TeilBahn.YA;
                            }
                            else
                            {
                                resKontur[C7].X1 = TempBahnList[i].TeilBahn.XA;

                                resKontur[C7].Y1 = TempBahnList[i].TeilBahn.YA;
                            }
                            //Schnittwinlkel der ersten Tangente
                            resKontur[C7].X2 = 0;
                            // The start element carries X2 = 0, Y2 = 1 as its entry direction.
                            resKontur[C7].Y2 = 1;
                            C7++;
                        }
                        else if (i == TempBahnList.Length + 1)
                        {
                            //Endline
                            if (resKontur.Length <= C7) Array.Resize<tagAR_Elem>(ref resKontur, C7 + 50);
                            // Type 4 marks the end element, with all coordinates zero.
                            resKontur[C7].Typ = 4;
                            //Richtungswinkel der letzte Tangente
                            resKontur[C7].X1 = 0;
                            resKontur[C7].Y1 = 0;
                            resKontur[C7].X2 = 0;
                            resKontur[C7].Y2 = 0;
                            C7++;
                        }
                        else
                        {
                            if (resKontur.Length <= C7) Array.Resize<tagAR_Elem>(ref resKontur, C7 + 50);
                            // Each segment element uses the segment's end point, because the start
                            // element already supplies the first start point and every other start
                            // is the previous end.
                            switch (TempBahnList[i - 1].TeilBahn.Typ)
                            {
                                // Any segment that is not an arc becomes a type 1 element holding
                                // only its end point.
                                default:
                                    resKontur[C7].Typ = 1;
                                    resKontur[C7].X1 = TempBahnList[i - 1].TeilBahn.XE;
                                    resKontur[C7].Y1 = TempBahnList[i - 1].TeilBahn.YE;
                                    resKontur[C7].X2 = 0;
                                    resKontur[C7].Y2 = 0;
                                    C7++;
                                    break;
                                case (int)Bahnkurve.Kreis:
                                    // Arcs are typed by their command; an arc whose Befehl is
                                    // neither G02 nor G03 adds no element and does not advance C7.
                                    switch (TempBahnList[i - 1].Befehl)
                                    {
                                        case (int)Bogenart.G02: //	

                                            // Type 2 holds the end point in X1/Y1 and the arc
                                            // centre in X2/Y2.
                                            resKontur[C7].Typ = 2;
                                            resKontur[C7].X1 = TempBahnList[i - 1].TeilBahn.XE;
                                            resKontur[C7].Y1 = TempBahnList[i - 1].TeilBahn.YE;
                                            resKontur[C7].X2 = TempBahnList[i - 1].TeilBahn.XM;
                                            resKontur[C7].Y2 = TempBahnList[i - 1].TeilBahn.YM;
                                            C7++;

                                            break;
                                        case (int)Bogenart.G03: //	
                                            // Type 3 is laid out the same way as type 2, for the
                                            // other arc direction.
                                            resKontur[C7].Typ = 3;
                                            resKontur[C7].X1 = TempBahnList[i - 1].TeilBahn.XE;
                                            resKontur[C7].Y1 = TempBahnList[i - 1].TeilBahn.YE;
                                            resKontur[C7].X2 = TempBahnList[i - 1].TeilBahn.XM;
                                            resKontur[C7].Y2 = TempBahnList[i - 1].TeilBahn.YM;
                                            C7++;
                                            break;
                                    }
                                    break;
                            }

                        }
                    }
                    //****************************************************************
                    Array.Resize<tagAR_Elem>(ref resKontur, C7);
                    // Each element takes 36 bytes, a 4-byte Typ and four 8-byte doubles, matching
                    // the layout read back below.
                    Array.Resize<byte>(ref reskontbyte, 36 * C7);
                    // GetKoorBahnByte serializes resKontur into the byte buffer that ausr reads.
                    GetKoorBahnByte(resKontur, reskontbyte);

                    // The command for ausr is a chain of semicolon-terminated entries, beginning
                    // with the technology type and the tool diameter.
                    Befehl = "TECH_TYP,TCD;";
                    // The diameter is formatted by DoubleInString and trimmed before it goes into
                    // the WDRM entry.
                    TempString = StringUtils.DoubleInString(Tech.Werkzeugdurchmesser);
                    TempString = TempString.Trim();
                    Befehl = Befehl + "WDRM," + TempString + ";";
                    //Startbefehl generieren
                    switch (Tech.Bahnkorrektur)
                    {
                        // RTE adds WZLAGE,RTS and LKE adds WZLAGE,LKS; any other active
                        // Bahnkorrektur value adds no WZLAGE entry.
                        case (int)eBkorr.RTE:
                            Befehl += "WZLAGE,RTS;";
                            break;
                        case (int)eBkorr.LKE:
                            Befehl += "WZLAGE,LKS;";
                            break;
                    }

                    Befehl += "BA,0;";
                    Befehl += "EV,0;";
                    Befehl += "START_KONTURINDEX=1;";
                    //Parameter Block leer machen
                    DLL_Import.BZCODEB(sbuff);

                    // ausr receives the element count, the serialized elements, the command string
                    // and the cleared sbuff; any nonzero result ends the method with
                    // WZRadiusKorrektur_Fehler.
                    erg = DLL_Import.ausr(C7, reskontbyte, Befehl, sbuff);
                    if (erg == 0)
                    {
                        // getresanz gives the size of the result, which sizes the buffers before
                        // getreskont copies it out.
                        anzahlBahn = DLL_Import.getresanz();
                        // If the result is empty, resKontur still holds the input elements, and
                        // those are what ErzeugeTempBahnList receives.
                        if (anzahlBahn >= 1)
                        {
                            // The byte buffer is sized to exactly 36 bytes per returned element
                            // before getreskont fills it.
                            Array.Resize<byte>(ref reskontbyte, 36 * anzahlBahn);
                            Array.Resize<tagAR_Elem>(ref resKontur, anzahlBahn);

                            //Resultierende Kontur in TempBahnList schreiben
                            erg = DLL_Import.getreskont(reskontbyte);
                            // LaengeZufall is the byte offset into the result; it grows by 4 + 4*8
                            // = 36 per element, so element 2 starts at offset 72.
                            LaengeZufall = 0;
                            for (int i = 0; i < anzahlBahn; i++)
                            {
                                // Fields are read in the order Typ, X1, Y1, X2, Y2, the same
                                // layout that was sent.
                                resKontur[i].Typ = BitConverter.ToInt32(reskontbyte, LaengeZufall);
                                LaengeZufall = LaengeZufall + 4;
                                resKontur[i].X1 = BitConverter.ToDouble(reskontbyte, LaengeZufall);
                                LaengeZufall = LaengeZufall + 8;
                                resKontur[i].Y1 = BitConverter.ToDouble(reskontbyte, LaengeZufall);
                                LaengeZufall = LaengeZufall + 8;
                                resKontur[i].X2 = BitConverter.ToDouble(reskontbyte, LaengeZufall);
                                LaengeZufall = LaengeZufall + 8;
                                resKontur[i].Y2 = BitConverter.ToDouble(reskontbyte, LaengeZufall);
                                LaengeZufall = LaengeZufall + 8;
                            }
                        }
                        //Kontur neu berechnen und in TempListe schreiben
                        ErzeugeTempBahnList(resKontur, ref TempBahnList);

                    }
                    else
                    {
                        // Failed compensation ends the method without writing anything, because
                        // all machine code in this branch comes after it.
                        ErrorCode = (int)DAT.ERROR.WZRadiusKorrektur_Fehler;
                        return;
                    }
                }


                // PS is taken after the possible replacement, so it is the start of the
                // compensated contour.
                PS.X = TempBahnList[0].TeilBahn.XA;
                PS.Y = TempBahnList[0].TeilBahn.YA;




                // Setup sequence: tool change, spindle start, relay, the two DIN checks and
                // dosing, all written once before any U position.
                WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
                SpindelChangeStart(Tech, true, writer);

                RelaisStatusAendern(Tech.RelaisVor, writer);
                DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                // Rapid to the safety height before the Z zero shift is written.
                ZEilgang(abstandZNull, ZAusspannposition, false, Tech.Achsentausch, writer);

                // abstandZNull is passed by ref, so every later rapid uses the height as
                // ZNullpunktVersch leaves it.
                ZNullpunktVersch(ref abstandZNull, Tech.ZNullpunktVersch, writer);

                // One pass of this loop cuts the full depth at one U position.
                do
                {
                    // In Betriebsmode 3 the U axis is positioned per pass: always when there are
                    // several U positions, and for a single one only when the plane number differs
                    // from the last plane.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                    {
                        // Nachher
                        // Berücksichtigung Ausrichtung bei mehrfach gleichen Bearbeitungsebenen und gleichem Spannmittel
                        if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr)
                            ||
                            (Tech.GesamtAnzahlU > 1))
                        {
                            // Wenn mehr als einmal mit gleicher Spannung auf einer Maschine gearbeitet wird, 
                            // soll zwar die Repositionierung des U und des Referenzpunktes durchgeführt 
                            // aber kein Unterprogrammaufruf generiert werden.
                            UAchseInWinkelstellung(Tech.StartwinkelU + winkelsumme, Tech.VorschubZ, writer);
                        }


                    }
                    // Counted down before cutting, so the while test after this pass sees the
                    // remaining positions.
                    anzElemente--;
                    // Each U position starts its depth steps from the top again.
                    temptiefe = Tech.Startwert;

                    // Depth steps continue until temptiefe is within DAT.A.LimitCAM of the final
                    // depth Startwert - Tiefe.
                    do
                    {


                        // Each step goes one Zustellung deeper, clamped at the final depth.
                        // Example: Startwert 0, Tiefe 5, Zustellung 2 give -2, -4, -5.
                        temptiefe = Math.Max(Tech.Startwert - Tech.Tiefe, temptiefe - Tech.Zustellung);

                        // True only for the first step, whose depth is the first step taken from
                        // Startwert (-2 in the example), so the start point and the stop are
                        // written once per U position.
                        if (temptiefe == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                        {
                            CamUtil.StartpunktInDatei(PS.X, PS.Y, Tech.Achsentausch, writer);
                            StopHandbedFraesen_Teilapparat_Nullpunkt(PS.X, PS.Y, abstandZNull, Tech, writer);
                        }
                        else
                        {
                            // Later layers link from the end of the previous layer (PE) back to
                            // the contour start (PS).
                            CamUtil.SchreibenInDatei(PS, PE, writer, false, Tech, false);
                        }

                        // Dosing is switched on before the approach, and the dosing line is
                        // written with false until the cut starts.
                        MindermengendosierungAktivieren(writer);

                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                        // Rapid down to DegAbst, then infeed to the layer depth at VorschubZ.
                        ZEilgang(DegAbst, ZAusspannposition, false, Tech.Achsentausch, writer);

                        CamUtil.SchreibeInDateiZZustellung(temptiefe,
                         writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);

                        // Dosing is set to true only for the cut itself, then written as false
                        // again after it.
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

                        // Bahn_abfahren writes the layer and leaves its last end point in PE for
                        // the next link move.
                        Bahn_abfahren
                        (TempBahnList, ref PE, writer, abstandZNull, temptiefe, DegAbst, Tech);
                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);

                        MindermengendosierungDeaktivieren(writer);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        // Retract to the safety height after every layer.
                        ZEilgang(abstandZNull, ZAusspannposition, false, Tech.Achsentausch, writer);

                    } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - temptiefe) > DAT.A.LimitCAM);

                    // The next U position is offset by one more WinkelVersatzU.
                    winkelsumme = winkelsumme + Tech.WinkelVersatzU;
                } while (anzElemente > 0);
            }
            //******SCHRUPPEN MIT SCHLICHTEN DIREKT DANACH****************************************************
            else
            {
                // Snapshot of the technology data; Tech is reset from it at the start of each U
                // position and again before finishing.
                TechTemp = Tech;
                // Copy kept because each compensation overwrites TempBahnList through
                // ErzeugeTempBahnList.
                TempBahnListKopie = (BahnTyp[])MachTiefeKopie(TempBahnList);

                // Same setup as the other branch except the spindle start, which is written inside
                // the loop before each roughing and finishing run.
                WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
                RelaisStatusAendern(Tech.RelaisVor, writer);
                DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                ZEilgang(abstandZNull, ZAusspannposition, true, Tech.Achsentausch, writer);

                ZNullpunktVersch(ref abstandZNull, Tech.ZNullpunktVersch, writer);

                do
                {
                    // Restore the technology data and the uncompensated path, so each U position
                    // starts from the same input.
                    Tech = TechTemp;
                    TempBahnList = (BahnTyp[])MachTiefeKopie(TempBahnListKopie);
                    // C7 restarts at zero so the element list is rebuilt; resKontur keeps its
                    // previous size and grows as needed.
                    C7 = 0;

                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                    {
                        // Nachher
                        // Berücksichtigung Ausrichtung bei mehrfach gleichen Bearbeitungsebenen und gleichem Spannmittel
                        if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr)
                            ||
                            (Tech.GesamtAnzahlU > 1))
                        {
                            // Wenn mehr als einmal mit gleicher Spannung auf einer Maschine gearbeitet wird, 
                            // soll zwar die Repositionierung des U und des Referenzpunktes durchgeführt 
                            // aber kein Unterprogrammaufruf generiert werden.
                            UAchseInWinkelstellung(Tech.StartwinkelU + winkelsumme, Tech.VorschubZ, writer);
                        }


                    }

                    // Counted down here, as in the branch without finishing.
                    anzElemente--;

                    // With EwigUpdate set, semicolon comment lines marking roughing and finishing
                    // are written into the output.
                    if (DAT.A.EwigUpdate) writer.WriteLine(";Beginn Schruppen, Bahn offen");
                    // The second argument is true for roughing and false before finishing.
                    SpindelChangeStart(Tech, true, writer);
                    //Schruppen
                    //**********************************************************************************
                    if (Tech.Bahnkorrektur != (int)eBkorr.OFF)
                    {
                        if (Tech.Werkzeugdurchmesser <= 0)
                        {
                            ErrorCode = (int)DAT.ERROR.Bahnkorrektur_WZDurchmesser_invalid;
                            return;
                        }

                        // Same element mapping as the first branch: start element, one per
                        // segment, end element.
                        for (int i = 0; i <= TempBahnList.Length + 1; i++)
                        {
                            if (i == 0)
                            {
                                //Startline
                                if (resKontur.Length <= C7) Array.Resize<tagAR_Elem>(ref resKontur, C7 + 50);
                                resKontur[C7].Typ = 0;
                                if (TempBahnList[i].TeilBahn.Typ == (int)Bahnkurve.Kreis)
                                {
                                    resKontur[C7].X1 = TempBahnList[i].TeilBahn.XA;

                                    resKontur[C7].Y1 = TempBahnList[i].TeilBahn.YA;
                                }
                                else
                                {
                                    resKontur[C7].X1 = TempBahnList[i].TeilBahn.XA;

                                    resKontur[C7].Y1 = TempBahnList[i].TeilBahn.YA;
                                }
                                //Schnittwinlkel der ersten Tangente
                                resKontur[C7].X2 = 0;
                                resKontur[C7].Y2 = 1;
                                C7++;
                            }
                            else if (i == TempBahnList.Length + 1)
                            {
                                //Endline
                                if (resKontur.Length <= C7) Array.Resize<tagAR_Elem>(ref resKontur, C7 + 50);
                                resKontur[C7].Typ = 4;
                                //Richtungswinkel der letzte Tangente
                                resKontur[C7].X1 = 0;
                                resKontur[C7].Y1 = 0;
                                resKontur[C7].X2 = 0;
                                resKontur[C7].Y2 = 0;
                                C7++;
                            }
                            else
                            {
                                if (resKontur.Length <= C7) Array.Resize<tagAR_Elem>(ref resKontur, C7 + 50);
                                switch (TempBahnList[i - 1].TeilBahn.Typ)
                                {
                                    default:
                                        resKontur[C7].Typ = 1;
                                        resKontur[C7].X1 = TempBahnList[i - 1].TeilBahn.XE;
                                        resKontur[C7].Y1 = TempBahnList[i - 1].TeilBahn.YE;
                                        resKontur[C7].X2 = 0;
                                        resKontur[C7].Y2 = 0;
                                        C7++;
                                        break;
                                    case (int)Bahnkurve.Kreis:
                                        switch (TempBahnList[i - 1].Befehl)
                                        {
                                            case (int)Bogenart.G02: //	

                                                resKontur[C7].Typ = 2;
                                                resKontur[C7].X1 = TempBahnList[i - 1].TeilBahn.XE;
                                                resKontur[C7].Y1 = TempBahnList[i - 1].TeilBahn.YE;
                                                resKontur[C7].X2 = TempBahnList[i - 1].TeilBahn.XM;
                                                resKontur[C7].Y2 = TempBahnList[i - 1].TeilBahn.YM;
                                                C7++;

                                                break;
                                            case (int)Bogenart.G03: //	
                                                resKontur[C7].Typ = 3;
                                                resKontur[C7].X1 = TempBahnList[i - 1].TeilBahn.XE;
                                                resKontur[C7].Y1 = TempBahnList[i - 1].TeilBahn.YE;
                                                resKontur[C7].X2 = TempBahnList[i - 1].TeilBahn.XM;
                                                resKontur[C7].Y2 = TempBahnList[i - 1].TeilBahn.YM;
                                                C7++;
                                                break;
                                        }
                                        break;
                                }

                            }
                        }
                        //****************************************************************
                        Array.Resize<tagAR_Elem>(ref resKontur, C7);
                        Array.Resize<byte>(ref reskontbyte, 36 * C7);
                        GetKoorBahnByte(resKontur, reskontbyte);

                        // The command begins as in the first branch.
                        Befehl = "TECH_TYP,TCD;";
                        TempString = StringUtils.DoubleInString(Tech.Werkzeugdurchmesser);
                        TempString = TempString.Trim();
                        Befehl = Befehl + "WDRM," + TempString + ";";

                        //Startbefehl generieren
                        switch (Tech.Bahnkorrektur)
                        {
                            case (int)eBkorr.RTE:
                                Befehl += "WZLAGE,RTS;";
                                break;
                            case (int)eBkorr.LKE:
                                Befehl += "WZLAGE,LKS;";
                                break;
                        }
                        Befehl += "BA,0;";
                        Befehl += "EV,0;";
                        Befehl += "START_KONTURINDEX=1;";
                        //Aufmaasszugabe generieren
                        TempString = StringUtils.DoubleInString(Tech.SchlichtenAufmass);
                        TempString = TempString.Trim();
                        Befehl = Befehl + "BA," + TempString + ";";

                        //Parameter Block leer machen
                        DLL_Import.BZCODEB(sbuff);
                        // Same call and result handling as in the first branch.
                        erg = DLL_Import.ausr(C7, reskontbyte, Befehl, sbuff);
                        if (erg == 0)
                        {
                            anzahlBahn = DLL_Import.getresanz();
                            if (anzahlBahn >= 1)
                            {
                                Array.Resize<byte>(ref reskontbyte, 36 * anzahlBahn);
                                Array.Resize<tagAR_Elem>(ref resKontur, anzahlBahn);

                                //Resultierende Kontur in TempBahnList schreiben
                                erg = DLL_Import.getreskont(reskontbyte);
                                LaengeZufall = 0;
                                for (int i = 0; i < anzahlBahn; i++)
                                {
                                    resKontur[i].Typ = BitConverter.ToInt32(reskontbyte, LaengeZufall);
                                    LaengeZufall = LaengeZufall + 4;
                                    resKontur[i].X1 = BitConverter.ToDouble(reskontbyte, LaengeZufall);
                                    LaengeZufall = LaengeZufall + 8;
                                    resKontur[i].Y1 = BitConverter.ToDouble(reskontbyte, LaengeZufall);
                                    LaengeZufall = LaengeZufall + 8;
                                    resKontur[i].X2 = BitConverter.ToDouble(reskontbyte, LaengeZufall);
                                    LaengeZufall = LaengeZufall + 8;
                                    resKontur[i].Y2 = BitConverter.ToDouble(reskontbyte, LaengeZufall);
                                    LaengeZufall = LaengeZufall + 8;
                                }
                            }
                            //Kontur neu berechnen und in TempListe schreiben
                            ErzeugeTempBahnList(resKontur, ref TempBahnList);

                        }
                        else
                        {
                            // Failure here may come after earlier U positions were already
                            // written.
                            ErrorCode = (int)DAT.ERROR.WZRadiusKorrektur_Fehler;
                            return;
                        }
                    }


                    // The start point comes from the offset roughing contour.
                    PS.X = TempBahnList[0].TeilBahn.XA;
                    PS.Y = TempBahnList[0].TeilBahn.YA;

                    // Roughing stops short by the allowance: Tiefe 5 and SchlichtenAufmass 0.5
                    // give a roughing depth of 4.5.
                    Tech.Tiefe = Tech.Tiefe - Tech.SchlichtenAufmass;

                    temptiefe = Tech.Startwert;
                    do
                    {
                        // Example: Startwert 0, reduced Tiefe 4.5, Zustellung 2 give -2, -4, -4.5.
                        temptiefe = Math.Max(Tech.Startwert - Tech.Tiefe, temptiefe - Tech.Zustellung);

                        // The first roughing layer writes the start point and the stop; later ones
                        // link from PE.
                        if (temptiefe == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                        {
                            CamUtil.StartpunktInDatei(PS.X, PS.Y, Tech.Achsentausch, writer);
                            StopHandbedFraesen_Teilapparat_Nullpunkt(PS.X, PS.Y, abstandZNull, Tech, writer);
                        }
                        else
                        {
                            CamUtil.SchreibenInDatei(PS, PE, writer, false, Tech, false);
                        }


                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                        MindermengendosierungAktivieren(writer);
                        ZEilgang(DegAbst, ZAusspannposition, false, Tech.Achsentausch, writer);

                        CamUtil.SchreibeInDateiZZustellung(temptiefe,
                         writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false); ;

                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);


                        Bahn_abfahren
                        (TempBahnList, ref PE, writer, abstandZNull, temptiefe, DegAbst, Tech);
                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        MindermengendosierungDeaktivieren(writer);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                        ZEilgang(abstandZNull, ZAusspannposition, false, Tech.Achsentausch, writer);

                    } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - temptiefe) > DAT.A.LimitCAM);
                    // Marks the end of roughing in the output when EwigUpdate is set.
                    if (DAT.A.EwigUpdate) writer.WriteLine(";Ende Schruppen, Bahn offen");

                    //Letzter Punkt
                    PEalt = PS;
                    // Move from the end of the last roughing layer back to the roughing start
                    // point.
                    CamUtil.SchreibenInDatei(PS, PE, writer, false, Tech, false);
                    MindermengendosierungAktivieren(writer);
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                    // Rapid to DegAbst, then infeed at the last roughing depth using the finishing
                    // feed.
                    ZEilgang(DegAbst, ZAusspannposition, false, Tech.Achsentausch, writer);

                    CamUtil.SchreibeInDateiZZustellung(temptiefe,
                     writer, Tech.VorschubZ, Tech.VorschubSchlichten, Tech.Tiefenregelung, Tech.Achsentausch, false); ;

                    if (DAT.A.EwigUpdate) writer.WriteLine(";Beginn Schlichten, Bahn offen");

                    // Restore full Tiefe from the snapshot and the uncompensated path for
                    // finishing.
                    Tech = TechTemp;
                    TempBahnList = (BahnTyp[])MachTiefeKopie(TempBahnListKopie);
                    // Fresh byte buffers for the finishing compensation; reskontbyte is resized
                    // again to 36 bytes per element before use.
                    reskontbyte = new byte[36 * 4];
                    sbuff = new byte[16];
                    C7 = 0;
                    // Spindle start for the finishing run, with false as the second argument.
                    SpindelChangeStart(Tech, false, writer);

                    // Finishing compensation builds the command without the allowance entry, so
                    // the contour lies on the final path.
                    if (Tech.Bahnkorrektur != (int)eBkorr.OFF)
                    {
                        //Schlichten
                        //**********************************************************************************

                        if (Tech.Werkzeugdurchmesser <= 0)
                        {
                            ErrorCode = (int)DAT.ERROR.Bahnkorrektur_WZDurchmesser_invalid;
                            return;
                        }


                        // Same element mapping, with p as the loop index.
                        for (int p = 0; p <= TempBahnList.Length + 1; p++)
                        {
                            if (p == 0)
                            {
                                //Startline
                                if (resKontur.Length <= C7) Array.Resize<tagAR_Elem>(ref resKontur, C7 + 50);
                                resKontur[C7].Typ = 0;
                                if (TempBahnList[p].TeilBahn.Typ == (int)Bahnkurve.Kreis)
                                {
                                    resKontur[C7].X1 = TempBahnList[p].TeilBahn.XA;

                                    resKontur[C7].Y1 = TempBahnList[p].TeilBahn.YA;
                                }
                                else
                                {
                                    resKontur[C7].X1 = TempBahnList[p].TeilBahn.XA;

                                    resKontur[C7].Y1 = TempBahnList[p].TeilBahn.YA;
                                }
                                //Schnittwinlkel der ersten Tangente
                                resKontur[C7].X2 = 0;
                                resKontur[C7].Y2 = 1;
                                C7++;
                            }
                            else if (p == TempBahnList.Length + 1)
                            {
                                //Endline
                                if (resKontur.Length <= C7) Array.Resize<tagAR_Elem>(ref resKontur, C7 + 50);
                                resKontur[C7].Typ = 4;
                                //Richtungswinkel der letzte Tangente
                                resKontur[C7].X1 = 0;
                                resKontur[C7].Y1 = 0;
                                resKontur[C7].X2 = 0;
                                resKontur[C7].Y2 = 0;
                                C7++;
                            }
                            else
                            {
                                if (resKontur.Length <= C7) Array.Resize<tagAR_Elem>(ref resKontur, C7 + 50);
                                switch (TempBahnList[p - 1].TeilBahn.Typ)
                                {
                                    default:
                                        resKontur[C7].Typ = 1;
                                        resKontur[C7].X1 = TempBahnList[p - 1].TeilBahn.XE;
                                        resKontur[C7].Y1 = TempBahnList[p - 1].TeilBahn.YE;
                                        resKontur[C7].X2 = 0;
                                        resKontur[C7].Y2 = 0;
                                        C7++;
                                        break;
                                    case (int)Bahnkurve.Kreis:
                                        switch (TempBahnList[p - 1].Befehl)
                                        {
                                            case (int)Bogenart.G02: //	

                                                resKontur[C7].Typ = 2;
                                                resKontur[C7].X1 = TempBahnList[p - 1].TeilBahn.XE;
                                                resKontur[C7].Y1 = TempBahnList[p - 1].TeilBahn.YE;
                                                resKontur[C7].X2 = TempBahnList[p - 1].TeilBahn.XM;
                                                resKontur[C7].Y2 = TempBahnList[p - 1].TeilBahn.YM;
                                                C7++;

                                                break;
                                            case (int)Bogenart.G03: //	
                                                resKontur[C7].Typ = 3;
                                                resKontur[C7].X1 = TempBahnList[p - 1].TeilBahn.XE;
                                                resKontur[C7].Y1 = TempBahnList[p - 1].TeilBahn.YE;
                                                resKontur[C7].X2 = TempBahnList[p - 1].TeilBahn.XM;
                                                resKontur[C7].Y2 = TempBahnList[p - 1].TeilBahn.YM;
                                                C7++;
                                                break;
                                        }
                                        break;
                                }

                            }
                        }
                        //****************************************************************
                        Array.Resize<tagAR_Elem>(ref resKontur, C7);
                        Array.Resize<byte>(ref reskontbyte, 36 * C7);
                        GetKoorBahnByte(resKontur, reskontbyte);

                        Befehl = "TECH_TYP,TCD;";
                        TempString = StringUtils.DoubleInString(Tech.Werkzeugdurchmesser);
                        TempString = TempString.Trim();
                        Befehl = Befehl + "WDRM," + TempString + ";";

                        //Startbefehl generieren
                        switch (Tech.Bahnkorrektur)
                        {
                            case (int)eBkorr.RTE:
                                Befehl += "WZLAGE,RTS;";
                                break;
                            case (int)eBkorr.LKE:
                                Befehl += "WZLAGE,LKS;";
                                break;
                        }
                        Befehl += "BA,0;";
                        Befehl += "EV,0;";
                        Befehl += "START_KONTURINDEX=1;";

                        //Parameter Block leer machen
                        DLL_Import.BZCODEB(sbuff);
                        erg = DLL_Import.ausr(C7, reskontbyte, Befehl, sbuff);
                        if (erg == 0)
                        {
                            anzahlBahn = DLL_Import.getresanz();
                            if (anzahlBahn >= 1)
                            {
                                Array.Resize<byte>(ref reskontbyte, 36 * anzahlBahn);
                                Array.Resize<tagAR_Elem>(ref resKontur, anzahlBahn);

                                //Resultierende Kontur in TempBahnList schreiben
                                erg = DLL_Import.getreskont(reskontbyte);
                                LaengeZufall = 0;
                                for (int i = 0; i < anzahlBahn; i++)
                                {
                                    resKontur[i].Typ = BitConverter.ToInt32(reskontbyte, LaengeZufall);
                                    LaengeZufall = LaengeZufall + 4;
                                    resKontur[i].X1 = BitConverter.ToDouble(reskontbyte, LaengeZufall);
                                    LaengeZufall = LaengeZufall + 8;
                                    resKontur[i].Y1 = BitConverter.ToDouble(reskontbyte, LaengeZufall);
                                    LaengeZufall = LaengeZufall + 8;
                                    resKontur[i].X2 = BitConverter.ToDouble(reskontbyte, LaengeZufall);
                                    LaengeZufall = LaengeZufall + 8;
                                    resKontur[i].Y2 = BitConverter.ToDouble(reskontbyte, LaengeZufall);
                                    LaengeZufall = LaengeZufall + 8;
                                }
                            }
                            //Kontur neu berechnen und in TempListe schreiben
                            ErzeugeTempBahnList(resKontur, ref TempBahnList);
                        }
                        else
                        {
                            // The error text is fetched into errbuff before returning; only this
                            // compensation failure does that.
                            DLL_Import.geterrmsg(0, erg, errbuff);
                            ErrorCode = (int)DAT.ERROR.WZRadiusKorrektur_Fehler;
                            return;
                        }
                    }
                    // Start of the finishing contour, which can differ from the roughing start
                    // because no allowance was applied.
                    PS.X = TempBahnList[0].TeilBahn.XA;
                    PS.Y = TempBahnList[0].TeilBahn.YA;

                    // Move from the roughing start (PEalt) to the finishing start, with the extra
                    // true flag that the finishing moves also pass.
                    CamUtil.SchreibenInDatei(PS, PEalt, writer, true, Tech, false, true);

                    // Finishing depth loop; temptiefe is not reset and continues from the last
                    // roughing depth.
                    do
                    {
                        // The step continues from the roughing depth, clamped at Startwert - Tiefe
                        // of the restored Tech. Example: roughing ended at -4.5, Tiefe 5 and
                        // Zustellung 2 give max(-5, -6.5) = -5, one finishing pass.
                        temptiefe = Math.Max(Tech.Startwert - Tech.Tiefe, temptiefe - Tech.Zustellung);

                        // The start point and stop are written only when the depth equals exactly
                        // Startwert - Zustellung; otherwise a link move from PE is written.
                        if (temptiefe == Tech.Startwert - Tech.Zustellung)
                        {
                            CamUtil.StartpunktInDatei(PS.X, PS.Y, Tech.Achsentausch, writer);
                            StopHandbedFraesen_Teilapparat_Nullpunkt(PS.X, PS.Y, abstandZNull, Tech, writer);
                        }
                        else
                        {
                            CamUtil.SchreibenInDatei(PS, PE, writer, true, Tech, false, true);
                        }
                        MindermengendosierungAktivieren(writer);
                        // Infeed and cutting use VorschubSchlichten instead of Vorschub.
                        CamUtil.SchreibeInDateiZZustellung(temptiefe,
                              writer, Tech.VorschubZ, Tech.VorschubSchlichten, Tech.Tiefenregelung, Tech.Achsentausch, false);

                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

                        // The extra true argument makes Bahn_abfahren use the finishing feed for
                        // arcs and pass the finishing flag to linear moves.
                        Bahn_abfahren
                       (TempBahnList, ref PE, writer, abstandZNull, temptiefe, DegAbst, Tech, true);
                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);

                        MindermengendosierungDeaktivieren(writer);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        ZEilgang(abstandZNull, ZAusspannposition, false, Tech.Achsentausch, writer);
                    } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - temptiefe) > DAT.A.LimitCAM);

                    // Marks the end of finishing in the output when EwigUpdate is set.
                    if (DAT.A.EwigUpdate) writer.WriteLine("; Ende Schlichten, Bahn offen");

                    // Advance the U angle for the next roughing and finishing pair.
                    winkelsumme = winkelsumme + Tech.WinkelVersatzU;
                } while (anzElemente > 0);
            }

            // Closing relay, DIN checks and the Z zero reset, written after either branch but
            // skipped by any early return.
            RelaisStatusAendern(Tech.RelaisNach, writer);
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
            ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);

        }
        /// <summary>
        /// Overload for the roughing passes: it calls the full version with Schlichten set to
        /// false.
        /// </summary>
        private static void Bahn_abfahren
       (BahnTyp[] TempBahnList,
        ref PUNKT PE, StreamWriter writer, double SichAbs, double Tiefe, double Abstand, TECHNOLOGIE Tech)
        {

            Bahn_abfahren(TempBahnList, ref PE, writer, SichAbs, Tiefe, Abstand, Tech, false);
        }

        /// <summary>
        /// Methode, um die Bahn abzufahren.
        /// </summary>		
        private static void Bahn_abfahren
        (BahnTyp[] TempBahnList,
         ref PUNKT PE, StreamWriter writer, double SichAbs, double Tiefe, double Abstand, TECHNOLOGIE Tech, bool Schlichten)
        {
            // PA holds the start point of the move being written; PE is shared with the caller and
            // ends as the last end point written.
            PUNKT PA = new PUNKT();
            int BAind;
            bool worker = false; //true wenn am Ende des einen Bahnteils Eilgang auf SichAbs und am Anfang des neuen Bahnteils Eilgang auf Tiefe muss
            int KorrekturRichtung = 2; //2 oder 0
            // Used in place of ZAusspannposition as the second argument of the ZEilgang calls in
            // this method.
            double schnell = 5;
            // The correction direction passed to arc moves depends only on Achsentausch: 2
            // normally, 0 with axes swapped.
            if (!Tech.Achsentausch) KorrekturRichtung = 2;
            else KorrekturRichtung = 0;

            // Segments are written in list order; the contour number decides where the tool lifts
            // between them.
            for (BAind = 0; BAind < TempBahnList.Length; BAind++)
            {
                // Set when the previous segment ended a contour: link to the new contour at a safe
                // height, then plunge again before cutting it.
                if (worker == true)
                {
                    worker = false;
                    // The link runs from the previous segment's end to this segment's start.
                    PA.X = TempBahnList[BAind - 1].TeilBahn.XE;
                    PA.Y = TempBahnList[BAind - 1].TeilBahn.YE;
                    PE.X = TempBahnList[BAind].TeilBahn.XA;
                    PE.Y = TempBahnList[BAind].TeilBahn.YA;
                    //Punktbahndosierung einlesen
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    // Traverse to the new contour start while still at the height reached by the
                    // retract.
                    CamUtil.SchreibenInDatei(PE, PA, writer, false, Tech, false);
                    CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                    // Rapid down to Abstand (the caller's DegAbst), then feed to Tiefe.
                    ZEilgang(Abstand, schnell, false, Tech.Achsentausch, writer);

                    // The plunge uses Tech.Vorschub as the path feed, also when Schlichten is
                    // true.
                    CamUtil.SchreibeInDateiZZustellung(Tiefe,
                        writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                    //Punktbahndosierung einlesen
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                }
                // Helix segments of this type write no move and leave PE unchanged.
                if (TempBahnList[BAind].TeilBahn.Typ == TYP.TaschenRohteilHelix)
                {
                }
                else if (TempBahnList[BAind].TeilBahn.Typ != (int)Bahnkurve.Kreis)
                {
                    // Lines are written from their own start and end points, with Schlichten
                    // passed through.
                    PA.X = TempBahnList[BAind].TeilBahn.XA;
                    PA.Y = TempBahnList[BAind].TeilBahn.YA;
                    PE.X = TempBahnList[BAind].TeilBahn.XE;
                    PE.Y = TempBahnList[BAind].TeilBahn.YE;
                    CamUtil.SchreibenInDatei(PE, PA, writer, true, Tech, false, Schlichten);
                }
                else
                {
                    // Arcs use the segment's end point, I/J and its Befehl; the feed is
                    // VorschubSchlichten when finishing and Vorschub otherwise.
                    if (Schlichten) CamUtil.SchreibeInDateiKreisBogen(writer, TempBahnList[BAind].Befehl, TempBahnList[BAind].TeilBahn.XE, TempBahnList[BAind].TeilBahn.YE, TempBahnList[BAind].I, TempBahnList[BAind].J, KorrekturRichtung, Tech.VorschubSchlichten, false);
                    else CamUtil.SchreibeInDateiKreisBogen(writer, TempBahnList[BAind].Befehl, TempBahnList[BAind].TeilBahn.XE, TempBahnList[BAind].TeilBahn.YE, TempBahnList[BAind].I, TempBahnList[BAind].J, KorrekturRichtung, Tech.Vorschub, false);
                    // Arcs set PE only to their end point; PA is not updated for them.
                    PE.X = TempBahnList[BAind].TeilBahn.XE;
                    PE.Y = TempBahnList[BAind].TeilBahn.YE;
                }
                // The last segment never triggers a retract: it has no successor, and the caller
                // retracts after the pass.
                if (BAind < TempBahnList.Length - 1 && TempBahnList[BAind + 1].TeilBahn.KonNr != TempBahnList[BAind].TeilBahn.KonNr)
                {
                    //ende der aktuellen Kontur, im eilgang wieder zurueck auf tiefe
                    CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                    // At a contour change: depth control off, dosing off, then retract.
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    // Retract to SichAbs, the caller's abstandZNull.
                    ZEilgang(SichAbs, schnell, false, Tech.Achsentausch, writer);
                    // Makes the next iteration write the link and plunge before its segment.
                    worker = true;
                }
            }
        }

    }
}
