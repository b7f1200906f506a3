using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using STRUDAT.Strukturen;
using KOSY_UTILS;

namespace CM_M
{
    using MAGL = global::MAGL.TrigonometrieGeometrie;

    public partial class CAM
    {
        public static bool TiefenregelungEin = false;
        public static int letztGraviert = -1;
        public static int folgeZahl = 0;

        private KOSY_UTILS.StringUtils mySU = new KOSY_UTILS.StringUtils();

        /// <summary>
        /// Engraves Gravtext along Bogen one glyph at a time and writes the NC blocks to writer.
        /// The whole text is repeated GesamtAnzahlU times, with the U axis turned between passes.
        /// ErrorCode is set here only for bad feed values and is not reset on entry.
        /// </summary>
        public static void OldTextAmBogenGravieren(string TextName, KREISUNDBOGEN Bogen, ref KOSYTEXT Gravtext, TECHNOLOGIE T, OLDFONTTYP[] OF, OLDFONTINFOTYP[,] OFI, byte[,] OFD, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            byte[] array;
            double X, Y, A0, WinkelZaehler;
            double WinkelumfangU = 0.0;
            double WinkelBetweenSymbols = 0.0;
            double Abstand = 0.0;
            double LenText;
            double Scale;
            double BodenAbstand = 0.0;
            double AlphaStart = 0.0;
            double AlphaEnd = 0.0;
            double AlphaMiddle = 0.0;
            double WinkelStart = 0.0;
            double RadiusMitte = 0.0;
            double Winkelumfang = 0.0;
            double HelpWinkel = 0.0;
            double WTM = 0.0;
            double TechTiefe = 0.0;
            double SymbolHalbBreite = 0.0;
            double AbstandZeichenschrittwinkel = 0.0;
            double WinkelzeichenHoehe = 0.0;
            int G = 0;
            short al = 0;
            short Symbol;
            string Gravtoutprint = "";
            double D = 1;
            short SPKZ = 1;

            // Feed, plunge feed and infeed must all be positive. Otherwise error 352 is set and
            // nothing is written, not even the closing relay and zero-point reset at the end.
            if ((double)T.Vorschub <= 0.0 || (double)T.VorschubZ <= 0.0 || T.Zustellung <= 0.0)
            {
                ErrorCode = 352;
                return;
            }

            Gravtoutprint = Gravtext.Text;

            // In a scaled simulation, height and spacing are scaled and stored back into Gravtext
            // through the ref parameter, so the caller keeps the scaled values. The spacing is
            // truncated to short, so 15 × 1.5 = 22.5 becomes 22.
            if ((DAT.A.MitMassstab) && (DAT.A.SimulationRun))
            {
                Bogen = MAGL.BogenAusP1MittelpunktP2(Bogen);
                SPKZ = Gravtext.HSpacing;
                D = Gravtext.FontHeight;
                SPKZ = (short)((double)SPKZ * DAT.A.Scale);
                D *= DAT.A.Scale;
                Gravtext.HSpacing = SPKZ;
                Gravtext.FontHeight = D;
            }

            if (Gravtext.GravurtextMitZaehler && Gravtext.ZahlenfolgeAktiv)
            {
                if (Gravtext.Sondergravur == true)
                    Gravtoutprint = ConvertGravText(Gravtoutprint, Gravtext.Sonderzahl);
                else
                    Gravtoutprint = ConvertGravText(Gravtoutprint, Gravtext.FolgeNumSim);
            }
            // The counter block is replaced in Gravtext.Text itself, so after this call the
            // caller's text holds the number instead of the placeholder.
            Gravtext.Text = Gravtoutprint;

            // An empty text writes no tool change and no passes, but the closing relay and
            // zero-point reset below still run.
            if (Gravtoutprint.Length > 0)
            {
                G = T.GesamtAnzahlU;
                // A pass count of zero is treated as one pass.
                if (G == 0)
                {
                    G += 1;
                    T.GesamtAnzahlU = (T.GesamtAnzahlU + 1);
                }

                writer.WriteLine("; " + T.GroupName + " " + TextName);
                WZWechselGenerieren(T.Werkzeugnummer, T, writer);
                SpindelChangeStart(T, true, writer);
                RelaisStatusAendern(T.RelaisVor, writer);
                MindermengendosierungStatusAendern(T.DosRelVor, T.DosierZeit, T.DWarteZeit, writer);
                ZNullpunktVersch(ref BodenAbstand, T.ZNullpunktVersch, writer);
                do
                {
                    Gravtoutprint = Gravtext.Text;

                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                    {
                        // Only in Betriebsmode 3, the U axis is positioned before every pass when
                        // there are several. With a single pass this is skipped when the level is
                        // unchanged.
                        if ((((T.GesamtAnzahlU == 1) && (T.LastEbeneNr != T.EbeneNr)) || (T.GesamtAnzahlU > 1)))
                            UAchseInWinkelstellung(T.StartwinkelU + WinkelumfangU, T.VorschubZ, writer);
                    }

                    G -= 1;
                    // Glyph indices come from single bytes of the OEM code page, taken as byte -
                    // 32 and clamped to 0..223. The glyph routine encodes the text the same way,
                    // so the two must stay in step.
                    int iCodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
                    System.Text.Encoding oemEncoding = System.Text.Encoding.GetEncoding(iCodePage);
                    array = oemEncoding.GetBytes(Gravtext.Text);
                    // The font height is rounded to hundredths, so 3.456 gives 346 and then 3.46.
                    // Convert.ToInt32 rounds halves to even.
                    int i = System.Convert.ToInt32((Gravtext.FontHeight * 100.0));
                    double WinkelzeichenHoeheFangen = (((double)(i) / 100.0));
                    RadiusMitte = MAGL.Pythagora((Bogen.Startpunkt.X - Bogen.M.X), (Bogen.Startpunkt.Y - Bogen.M.Y));
                    // Font data are in hundredths, so BaseLine / 100 is the glyph height in font
                    // units. A height of 5 with BaseLine 250 gives Scale 2.
                    Scale = ((WinkelzeichenHoeheFangen) / (((double)(FontHandling.OldFont[Gravtext.FontNo].BaseLine)) / 100.0));
                    // HSpacing / 2 is integer division, so 15 gives 7. The radius is multiplied by
                    // 100 to match the font units. The next line doubles the half angle while
                    // converting to degrees, because 360 / π is 2 × 180 / π, which gives the full
                    // spacing angle.
                    AbstandZeichenschrittwinkel = Math.Atan((double)(Gravtext.HSpacing / 2 * Scale / (RadiusMitte * 100.0)));
                    WinkelzeichenHoehe = AbstandZeichenschrittwinkel * 360.0 / Math.PI;

                    AlphaStart = Bogen.Startwinkel * 180.0 / Math.PI;
                    AlphaEnd = Bogen.Endwinkel * 180.0 / Math.PI;
                    // AlphaMiddle is used for centred text. Start 30 and end 90 give
                    // AddWinkelDeg(60, 180), start 300 and end 60 give the plain mean 180, and
                    // equal angles give start plus 180.
                    if (AlphaStart == AlphaEnd)
                    {
                        AlphaMiddle = (double)MAGL.AddWinkelDeg(AlphaStart, 180.0);
                    }
                    else if (AlphaStart < AlphaEnd)
                    {
                        AlphaMiddle = (double)MAGL.AddWinkelDeg((AlphaStart + AlphaEnd) / 2.0, 180.0);
                    }
                    else
                    {
                        AlphaMiddle = (double)((AlphaStart + AlphaEnd) / 2.0);
                    }

                    // Abstand is the full text height in drawing units and sets the radial shift
                    // for the alignment bits 4 and 8.
                    Abstand = ((WinkelzeichenHoeheFangen) / ((double)(FontHandling.OldFont[Gravtext.FontNo].BaseLine)) * FontHandling.OldFontHeight(Gravtext.FontNo));
                    HelpWinkel = ((WinkelzeichenHoeheFangen));
                    al = Gravtext.TextAlign;
                    // TextAlign bit 16 selects the direction. When it is clear the angle steps
                    // down and each glyph is turned to WinkelStart - 90. When it is set, start and
                    // end are swapped and the angle steps up with WinkelStart + 90. Bits 4 and 8
                    // pull the radius in by the full or half height, and the two low bits pick
                    // start, end or middle.
                    if ((al & 16) == 0)
                    {
                        switch (al & 12)
                        {
                            case 4:
                                RadiusMitte -= Abstand;
                                break;
                            case 8:
                                RadiusMitte -= Abstand / 2.0;
                                break;
                        }

                        LenText = RadiusMitte + Abstand;

                        switch (al & 3)
                        {
                            case 0:
                                WinkelStart = AlphaStart;
                                break;
                            case 1:
                                WinkelBetweenSymbols = GetOldGravTextWinkel(RadiusMitte, Gravtext);
                                WinkelStart = MAGL.AddWinkelDeg(AlphaEnd, WinkelBetweenSymbols);
                                break;
                            case 2:
                                WinkelBetweenSymbols = GetOldGravTextWinkel(RadiusMitte, Gravtext);
                                WinkelStart = MAGL.AddWinkelDeg(AlphaMiddle, WinkelBetweenSymbols / 2.0);
                                break;
                        }
                        // WinkelZaehler must be taken here, while HelpWinkel still holds the
                        // rounded font height. Inside the loop HelpWinkel is reused for the glyph
                        // angle in radians.
                        WinkelZaehler = LenText - HelpWinkel;

                        Winkelumfang = 0.0;
                        for (int iZeichen = 0; (iZeichen <= (array.GetLength(0) - 1)); iZeichen++)
                        {
                            Symbol = (short)(array[iZeichen] - 32);
                            if (Symbol < 0) Symbol = 0;
                            if (Symbol > 223) Symbol = 223;
                            AbstandZeichenschrittwinkel = Math.Atan((double)(FontHandling.OldFontInfo[Gravtext.FontNo, Symbol].Size / 2 * Scale / (RadiusMitte * 100.0)));
                            WinkelBetweenSymbols = WinkelBetweenSymbols + AbstandZeichenschrittwinkel * 360.0 / Math.PI + WinkelzeichenHoehe;
                            SymbolHalbBreite = ((double)(FontHandling.OldFontInfo[Gravtext.FontNo, Symbol].Size)) * Scale / 2.0;
                            AbstandZeichenschrittwinkel = Math.Atan((SymbolHalbBreite) / (RadiusMitte * 100.0));
                            TechTiefe = AbstandZeichenschrittwinkel * 180.0 / Math.PI;
                            // Glyph centres step back by the previous glyph's half-width angle
                            // plus this glyph's, and by the spacing angle after placement. Half
                            // widths of 2° and 3° with 1° spacing put the second centre 6° beyond
                            // the first.
                            WinkelStart = MAGL.AddWinkelDeg(WinkelStart, -(Winkelumfang + TechTiefe));
                            Winkelumfang = (double)(TechTiefe);

                            WTM = (MAGL.AddWinkelDeg(WinkelStart, -90.0));
                            HelpWinkel = MAGL.GradToRad(WTM);

                            X = Bogen.M.X + WinkelZaehler * (Math.Cos(MAGL.GradToRad(WinkelStart)));
                            Y = Bogen.M.Y + WinkelZaehler * (Math.Sin(MAGL.GradToRad(WinkelStart)));
                            SymbolHalbBreite /= 100.0;
                            // The point on the arc is moved back half a glyph along the tangent,
                            // so the origin passed on is the start of the glyph. Dividing by 100
                            // turns font units into drawing units.
                            X -= SymbolHalbBreite * (Math.Cos(MAGL.GradToRad(WTM)));
                            Y -= SymbolHalbBreite * (Math.Sin(MAGL.GradToRad(WTM)));

                            WinkelStart = MAGL.AddWinkelDeg(WinkelStart, -WinkelzeichenHoehe);

                            OldTextSingleSymbolGravieren(X, Y, Gravtoutprint, iZeichen, Gravtext.FontNo, HelpWinkel, Gravtext.FontAngle, Gravtext.FontHeight, Gravtext.HSpacing,
                                                                   Gravtext.MirrorFlag, T.Startwert, T.SichAbstand, T.Tiefe, T.Zustellung, T.Achsentausch,
                                                                   T.Vorschub, T.VorschubZ, T.Tiefenregelung, writer, ZAusspannposition, ref ErrorCode);
                        }
                    }
                    else
                    {
                        // Reverse direction uses the same steps with start and end swapped and
                        // angles increasing. The tangent is at +90 and the glyph radius is
                        // RadiusMitte plus the rounded height.
                        A0 = 0.0;
                        A0 = AlphaStart;
                        AlphaStart = AlphaEnd;
                        AlphaEnd = A0;
                        switch (al & 12)
                        {
                            case 4:
                                RadiusMitte -= Abstand;
                                break;
                            case 8:
                                RadiusMitte -= Abstand / 2.0;
                                break;
                        }
                        LenText = ((RadiusMitte));
                        switch (al & 3)
                        {
                            case 0:
                                WinkelStart = AlphaStart;
                                break;
                            case 1:
                                WinkelBetweenSymbols = GetOldGravTextWinkel(RadiusMitte, Gravtext);
                                WinkelStart = MAGL.AddWinkelDeg(AlphaEnd, -WinkelBetweenSymbols);
                                break;
                            case 2:
                                WinkelBetweenSymbols = GetOldGravTextWinkel(RadiusMitte, Gravtext);
                                WinkelStart = MAGL.AddWinkelDeg(AlphaMiddle, -(WinkelBetweenSymbols / 2.0));
                                break;
                        }
                        WinkelZaehler = LenText + HelpWinkel;
                        Winkelumfang = 0.0;
                        for (int iZeichen = 0; (iZeichen <= (array.GetLength(0) - 1)); iZeichen++)
                        {
                            Symbol = (short)(array[iZeichen] - 32);
                            if (Symbol < 0) Symbol = 0;
                            if (Symbol > 223) Symbol = 223;
                            AbstandZeichenschrittwinkel = Math.Atan((double)(FontHandling.OldFontInfo[Gravtext.FontNo, Symbol].Size / 2 * Scale / (RadiusMitte * 100.0)));
                            WinkelBetweenSymbols = WinkelBetweenSymbols + AbstandZeichenschrittwinkel * 360.0 / Math.PI + WinkelzeichenHoehe;
                            SymbolHalbBreite = ((double)(FontHandling.OldFontInfo[Gravtext.FontNo, Symbol].Size)) * Scale / 2.0;
                            AbstandZeichenschrittwinkel = Math.Atan((SymbolHalbBreite) / (RadiusMitte * 100.0));
                            TechTiefe = AbstandZeichenschrittwinkel * 180.0 / Math.PI;
                            WinkelStart = MAGL.AddWinkelDeg(WinkelStart, Winkelumfang + TechTiefe);
                            Winkelumfang = (double)(TechTiefe);

                            WTM = (MAGL.AddWinkelDeg(WinkelStart, 90.0));
                            HelpWinkel = MAGL.GradToRad(WTM);

                            X = Bogen.M.X + WinkelZaehler * (Math.Cos(MAGL.GradToRad(WinkelStart)));
                            Y = Bogen.M.Y + WinkelZaehler * (Math.Sin(MAGL.GradToRad(WinkelStart)));
                            SymbolHalbBreite /= 100.0;
                            X -= SymbolHalbBreite * (Math.Cos(MAGL.GradToRad(WTM)));
                            Y -= SymbolHalbBreite * (Math.Sin(MAGL.GradToRad(WTM)));

                            WinkelStart = MAGL.AddWinkelDeg(WinkelStart, WinkelzeichenHoehe);

                            OldTextSingleSymbolGravieren(X, Y, Gravtoutprint, iZeichen, Gravtext.FontNo, HelpWinkel, Gravtext.FontAngle, Gravtext.FontHeight, Gravtext.HSpacing,
                                                                   Gravtext.MirrorFlag, T.Startwert, T.SichAbstand, T.Tiefe, T.Zustellung, T.Achsentausch,
                                                                   T.Vorschub, T.VorschubZ, T.Tiefenregelung, writer, ZAusspannposition, ref ErrorCode);
                        }
                    }
                    // Each pass turns U further by WinkelVersatzU. Start 0, offset 90 and four
                    // passes give 0, 90, 180 and 270.
                    WinkelumfangU += T.WinkelVersatzU;

                    MindermengendosierungDeaktivieren(writer);
                }
                while (G > 0);

                // The counter advances once per call, not once per pass, so every pass engraves
                // the same number. It does not advance after an error or for Sondergravur.
                if (ErrorCode == 0 && Gravtext.GravurtextMitZaehler && Gravtext.ZahlenfolgeAktiv && Gravtext.Sondergravur == false)
                {
                    Gravtext.LetzteNumSim = Gravtext.LetzteNumSim + Gravtext.Schrittweite;
                    Gravtext.FolgeNumSim = Gravtext.FolgeNumSim + Gravtext.Schrittweite;
                }
            }

            RelaisStatusAendern(T.RelaisNach, writer);
            ZNullpunktZuruecksetzen(T.ZNullpunktVersch, writer);
        }

        private static void OldTextSingleSymbolGravieren(double X, double Y, string Text, int I, short FontNo, double WinkelX, double FontAngle, double FontHeight, short HSpacing, short MirrorFlag,
                                                                 double Startwert, double SichAbstand, double TechTiefe, double Zustellung, bool Achsentausch,
                                                                 float Vorschub, float VorschubZ, bool Tiefenregelung, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            byte[] array;
            short X1, Y1, I2, I3, Symbol;
            double Xtemp, YVortemp, CosW, SinW, Faktor, SicherAbstand, A1, A2, In, YSchreibAlt, ZCur;
            bool FirstLine, first;
            STRUDAT.Strukturen.PUNKT ALastp, ANextp;

            // Starting at -2000 makes the first point of the glyph produce a G00 with both axes,
            // unless it lies exactly there.
            ALastp.A = 0;
            ALastp.B = 0;
            ALastp.C = 0;
            ALastp.X = -2000;
            ALastp.Y = -2000;
            ALastp.Z = 0;
            ALastp.U = 0;
            ALastp.V = 0;
            ALastp.W = 0;
            ANextp = ALastp;

            int iCodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
            System.Text.Encoding oemEncoding = System.Text.Encoding.GetEncoding(iCodePage);
            array = oemEncoding.GetBytes(Text);

            In = 0;
            // This is the same scale as in the caller: font height over BaseLine in hundredths.
            Faktor = FontHeight / (((double)(FontHandling.OldFont[FontNo].BaseLine)) / 100.0);

            CosW = Math.Cos(WinkelX);
            SinW = Math.Sin(WinkelX);

            // Math.Tan takes radians, so FontAngle is a slant in radians. Each point shifts in X
            // by its height times this tangent, so 0.2 gives about 0.203 and a point 4 above the
            // baseline moves about 0.81.
            A1 = Math.Tan((double)(FontAngle));
            // SicherAbstand is the retract height for moves between strokes. A2 is where the rapid
            // descent stops before the feed plunge, so SichAbstand 5 with Startwert 0 gives 0.5.
            SicherAbstand = DAT.A.AktSichAbstand + Startwert;
            A2 = ((SichAbstand) / 10.0) + Startwert;

            YSchreibAlt = Startwert - TechTiefe;
            FirstLine = true;

            ALastp.X = -2000;
            ALastp.Y = -2000;
            ZCur = Startwert;
            do
            {
                // Each pass goes Zustellung deeper but never below the final depth. Startwert 0,
                // depth 0.5 and Zustellung 0.2 give cuts at -0.2, -0.4 and -0.5. Zustellung must
                // be positive, otherwise ZCur never reaches YSchreibAlt and the loop does not end;
                // the public caller rejects that with error 352. A depth of zero or less gives one
                // pass at Startwert - TechTiefe.
                ZCur = Math.Max(YSchreibAlt, ZCur - Zustellung);

                Symbol = (short)(array[I] - 32);
                if (Symbol < 0) Symbol = 0;
                if (Symbol > 223) Symbol = 223;

                if (FontHandling.OldFontInfo[FontNo, Symbol].Length >= 3)
                {
                    X1 = 0;
                    I2 = (short)(FontHandling.OldFontInfo[FontNo, Symbol].Offset + 2);
                    I3 = (short)(I2 + FontHandling.OldFontInfo[FontNo, Symbol].Length - 3);
                    first = true;
                    // Stroke data are byte pairs (X1, Y1). X1 below 64 is a drawing point, and 128
                    // to 191 is a move point with 128 added to both coordinates. Any other X1 ends
                    // the glyph, and since the test runs after the pair is handled, that pair
                    // draws nothing. Reading starts two bytes into the glyph record.
                    while (((X1 < 64) || ((X1 > 127) && (X1 < 192))) && (I2 < I3))
                    {
                        X1 = FontHandling.OldFontData[FontNo, I2];
                        I2 += 1;
                        Y1 = FontHandling.OldFontData[FontNo, I2];
                        I2 += 1;

                        if ((X1 > 127) && (X1 < 192))
                        {
                            X1 -= 128;
                            Y1 -= 128;

                            // Font Y is counted the other way from the baseline, hence BaseLine -
                            // Y1. BaseLine 250, Y1 50 and Faktor 2 give 200 / 100 × 2 = 4.
                            YVortemp = (((FontHandling.OldFont[FontNo].BaseLine - Y1) / 100.0) * Faktor);
                            Xtemp = In + ((X1 / 100.0) * Faktor) + (YVortemp * A1);
                            // Bit 1 of MirrorFlag mirrors the rotated glyph in X about (X, Y), and
                            // bit 2 mirrors it in Y. The rest is the rotation by WinkelX: x·cos -
                            // y·sin and x·sin + y·cos.
                            if ((MirrorFlag & 1) == 1)
                            {
                                ANextp.X = (X - ((Xtemp * CosW) - (YVortemp * SinW)));
                            }
                            else
                            {
                                ANextp.X = (X + ((Xtemp * CosW) - (YVortemp * SinW)));
                            }
                            if ((MirrorFlag & 2) == 2)
                            {
                                ANextp.Y = (Y - ((Xtemp * SinW) + (YVortemp * CosW)));
                            }
                            else
                            {
                                ANextp.Y = (Y + ((Xtemp * SinW) + (YVortemp * CosW)));
                            }
                            // A move point that differs from the last position retracts first. The
                            // order is depth control off, rapid up to SicherAbstand, rapid in XY,
                            // rapid down to A2, then the feed plunge to ZCur. Only the axes that
                            // changed are written.
                            if ((ALastp.X != ANextp.X) || (ALastp.Y != ANextp.Y))
                            {
                                CamUtil.TiefenregelungAusschalten(writer, Tiefenregelung);

                                ZEilgang(SicherAbstand, ZAusspannposition, true, Achsentausch, writer);
                                // The Text parameter is reused as the output line, since the glyph
                                // bytes were already copied into array.
                                Text = ("G00");
                                if (ALastp.X != ANextp.X)
                                {
                                    Text = Text + (" X" + KOSY_UTILS.StringUtils.DoubleInString(ANextp.X));
                                }
                                if (ALastp.Y != ANextp.Y)
                                {
                                    Text = Text + (" Y" + KOSY_UTILS.StringUtils.DoubleInString(ANextp.Y));
                                }
                                writer.WriteLine(Text);

                                ZEilgang(A2, ZAusspannposition, false, Achsentausch, writer);

                                // Dosing is switched on once per call at the first retract move,
                                // and switched off again after all passes.
                                if (FirstLine == true)
                                {
                                    MindermengendosierungAktivieren(writer);
                                    FirstLine = false;
                                }

                                CamUtil.SchreibeInDateiZZustellung(ZCur, writer, VorschubZ, Vorschub, Tiefenregelung, Achsentausch, false);

                                ALastp = ANextp;
                            }
                            else
                            {
                                // ALastp is not reset between depth passes. When a glyph ends
                                // where it starts, the first point of the next pass equals the
                                // last one, no G00 block is written, and this plunge is the only Z
                                // infeed of that pass. first limits it to the first pair read.
                                if (first == true)
                                    CamUtil.SchreibeInDateiZZustellung(ZCur, writer, VorschubZ, Vorschub, Tiefenregelung, Achsentausch, false);
                            }
                        }
                        else if (X1 < 64)
                        {
                            YVortemp = (((FontHandling.OldFont[FontNo].BaseLine - Y1) / 100.0) * Faktor);
                            Xtemp = In + ((X1 / 100.0) * Faktor) + (YVortemp * A1);
                            if ((MirrorFlag & 1) == 1)
                            {
                                ANextp.X = (X - ((Xtemp * CosW) - (YVortemp * SinW)));
                            }
                            else
                            {
                                ANextp.X = (X + ((Xtemp * CosW) - (YVortemp * SinW)));
                            }
                            if ((MirrorFlag & 2) == 2)
                            {
                                ANextp.Y = (Y - ((Xtemp * SinW) + (YVortemp * CosW)));
                            }
                            else
                            {
                                ANextp.Y = (Y + ((Xtemp * SinW) + (YVortemp * CosW)));
                            }

                            if ((ALastp.X != ANextp.X) || (ALastp.Y != ANextp.Y))
                            {
                                Text = ("G01");
                                if (ALastp.X != ANextp.X)
                                {
                                    Text = Text + (" X" + KOSY_UTILS.StringUtils.DoubleInString(ANextp.X));
                                }
                                if (ALastp.Y != ANextp.Y)
                                {
                                    Text = Text + (" Y" + KOSY_UTILS.StringUtils.DoubleInString(ANextp.Y));
                                }
                                // The feed word is modal and is written only when it differs from
                                // DAT.A.CAMSpeedCurrent. Any other code that writes an F value
                                // must update that field too, or a needed F is left out here.
                                if (Vorschub != DAT.A.CAMSpeedCurrent)
                                {
                                    Text = Text + (" F" + KOSY_UTILS.StringUtils.DoubleInString((double)Vorschub));
                                    DAT.A.CAMSpeedCurrent = Vorschub;
                                }
                                writer.WriteLine(Text);
                            }
                            ALastp = ANextp;
                        }
                        first = false;
                    }
                }
            }
            while (ZCur > YSchreibAlt);

            // After the last pass the tool always ends retracted at SicherAbstand, with depth
            // control and dosing off.
            CamUtil.TiefenregelungAusschalten(writer, Tiefenregelung);

            MindermengendosierungDeaktivieren(writer);

            ZEilgang(SicherAbstand, ZAusspannposition, false, Achsentausch, writer);

            In += ((((double)(FontHandling.OldFontInfo[FontNo, Symbol].Size)) + HSpacing) / 100 * Faktor);
            Xtemp = In;
            if ((MirrorFlag & 1) == 1)
            {
                ANextp.X = (X - (Xtemp * CosW));
            }
            else
            {
                ANextp.X = (X + (Xtemp * CosW));
            }
            if ((MirrorFlag & 2) == 2)
            {
                ANextp.Y = (Y - (Xtemp * SinW));
            }
            else
            {
                ANextp.Y = (Y + (Xtemp * SinW));
            }
        }


        /// <summary>
        ///Prueft Text, ob *0/*-Block+Inhalt im Gravurtext
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        public static bool CheckNumInGravur(string Text)
        {
            int ib = 0;
            int ie = 0;
            string Teil;
            string KB = "";
            string KE = "";
            string Zahl = "";
            bool isBsn = false;

            Teil = Text;

            ib = Teil.IndexOf("*/", 0);
            if (ib >= 0)
                KB = Teil.Substring(ib, 2);

            if ((ib >= 0) && (Teil.Length > 3))
            {
                ie = Teil.IndexOf("/*", ib + 2);

                if (ie >= 0)
                    KE = Teil.Substring(ie, 2);
                if (ie > ib + 2)
                    Zahl = Text.Substring(ib + 2, ie - ib - 2);
            }

            if (Teil.Contains("*/" + "/*") || (((KB == "*/") && (KE == "/*") && (ie > ib + 2) && (Zahl.Contains("0")))))
            {
                if (ie > ib + 1) isBsn = true;
            }

            return isBsn;
        }

        /// <summary>
        /// Ändert NumOfText, wenn Nummernseriengfahren in Gravurtext einbezogen ist
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        public static string ConvertGravText(string Text, int NumToWrite)
        {
            int ib;
            int ie;
            string Teil;

            Teil = Text;

            ib = Teil.IndexOf("*/", 0);

            if ((ib >= 0) && (Teil.Length > 3))
            {
                ie = Teil.IndexOf("/*", ib + 2);

                string Zahl;
                string sNumToWritten = "";

                if (ie > ib + 2)
                {
                    Zahl = Text.Substring(ib + 2, ie - ib - 2);
                    sNumToWritten = ConvertIntToStringByTemplate(Zahl, NumToWrite);
                }
                else if (ie == ib + 2)
                {
                    sNumToWritten = (NumToWrite.ToString()).Trim();
                }

                if (sNumToWritten.Length > 0)
                {
                    if (ib > 0)
                    {
                        if (Teil.Length > ie + 1)
                            Teil = Teil.Substring(0, ib) + sNumToWritten + Teil.Substring(ie + 2);
                        else
                            Teil = Teil.Substring(0, ib) + sNumToWritten;
                    }
                    else
                    {
                        if (Teil.Length > ie + 1)
                            Teil = sNumToWritten + Teil.Substring(ie + 2);
                        else
                            Teil = sNumToWritten;
                    }
                }
            }

            return Teil;
        }

        /// <summary>
        /// Ergänzt eine führende Null vor dem Dezimalpunkt
        /// </summary>
        /// <param name="Zahl"></param>
        /// <returns></returns>
        public static string AddLeadZero_OBSOLET(string Zahl)
        {
            string res = Zahl.Trim();
            // ".5" gives "0.5" and "-.5" gives "-0.5". Empty input throws, and so does a single
            // character other than '.', because Substring needs two characters.
            if (res.Substring(0, 1) == ".")
                res = "0" + res;
            else
                if (res.Substring(0, 2) == "+." || res.Substring(0, 2) == "-.")
                    res = res.Substring(0, 1) + "0" + res.Substring(1);

            return res;
        }

        /// <summary>
        /// Digits go into the '0' positions from the right and other characters stay, so "0-000"
        /// with 1234 gives "1-234". Surplus leading digits are dropped ("00" with 1234 gives "34"),
        /// unused zeros stay as padding, and the minus of a negative number also takes a slot.
        /// </summary>
        public static string ConvertIntToStringByTemplate(string Text, int ZahlToWrite)
        {
            int iPosToZahl = 0;

            char[] cText = Text.ToCharArray();
            string iZahlT = ZahlToWrite.ToString();
            char[] cZahl = iZahlT.ToCharArray();

            char cNull = '0';

            iPosToZahl = cText.Length - 1;
            for (int i = cZahl.Length - 1; i >= 0; i--)
            {
                for (int j = iPosToZahl; j >= 0; j--)
                {
                    if (cText[j] == cNull)
                    {
                        cText[j] = char.Parse(cZahl[i].ToString());
                        iPosToZahl = j - 1;
                        break;
                    }
                }
            }

            string TextTo = new string(cText, 0, cText.Length);

            return TextTo;
        }

        /// <summary>
        /// Macht aus einem RTF-String einen normalen String
        /// </summary>
        /// <param name="rtf"></param>
        /// <returns></returns>
        public static string ConvertToText(string rtf)
        {
            using (RichTextBox txtBox = new RichTextBox())
            {
                txtBox.Rtf = rtf;
                return txtBox.Text;
            }
        }

        public static double GetSize(string rtf)
        {
            double size = 0.0;
            using (RichTextBox txtBox = new RichTextBox())
            {
                txtBox.Rtf = rtf;
                size = Convert.ToDouble(txtBox.SelectionFont.Size);
            }
            return size;
        }
        public static void ChangeRtfSize(ref string rtf)
        {
            string[] strRtf = new string[50];
            string[] strTemp = new string[2];
            string subRtf = "";
            double size = 0.0;
            int iSize = 0;

            string[] split = new string[1];
            split[0] = "\\";
            strRtf = rtf.Split(split, StringSplitOptions.None);
            for (int i = 0; i < strRtf.Length; i++)
            {
                // Every piece after a backslash that starts with fs is taken as a font size word
                // and scaled, so \fs24 with Scale 1.5 becomes \fs36. Math.Round rounds halves to
                // even, and unparsable or non-positive sizes stay as they are.
                if (strRtf[i].StartsWith("fs"))
                {
                    subRtf = strRtf[i].Substring(2, strRtf[i].Length - 2);
                    strTemp = subRtf.Split();

                    if (!double.TryParse(strTemp[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out size))
                        size = 0.0;

                    if (size > 0)
                    {
                        size *= DAT.A.Scale;
                        iSize = (int)System.Math.Round(size);
                        strTemp[0] = iSize.ToString();
                    }

                    subRtf = "";
                    // The rest after the number is rejoined with single spaces, so any whitespace
                    // after the size, including a line break, comes back as spaces.
                    for (int j = 0; j < strTemp.Length; j++)
                    {
                        subRtf = subRtf + strTemp[j] + " ";

                    }
                    subRtf = subRtf.Substring(0, subRtf.Length - 1);
                    strRtf[i] = "fs" + subRtf;

                }
            }

            rtf = "";
            // Putting a backslash between the pieces restores the separators that Split removed.
            for (int i = 0; i < strRtf.Length - 1; i++)
            {
                rtf += strRtf[i] + '\\';
            }

            rtf += strRtf[strRtf.Length - 1];
        }

        private static void ChangeFontNo_Unbenutzt(ref short fontno)
        {
            // The product is truncated to short, so 11 × 1.5 = 16.5 becomes 16.
            fontno = (short)(fontno * DAT.A.Scale);

            // Sizes snap to the nearest entry of this list. The midpoint uses integer division, so
            // 15 between 14 and 16 rounds up to 16. Sizes up to 8 become 8, and sizes above 72
            // stay unchanged.
            List<short> intList = new List<short>(new short[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 });

            if (fontno <= intList[0])
            {
                fontno = intList[0];
                return;
            }

            for (int i = 1; i < intList.Count; i++)
            {
                if (fontno == intList[i])
                {
                    fontno = intList[i];
                    return;
                }
                else if (fontno < intList[i] && fontno > intList[i - 1])
                {
                    double d = intList[i - 1] + (intList[i] - intList[i - 1]) / 2;

                    if (fontno >= d)
                        fontno = intList[i];
                    else
                        fontno = intList[i - 1];
                    return;
                }
            }
        }
    }
}
