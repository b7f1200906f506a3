/*
 * Shifts CAD entities by a copy offset and thins toolpath segments with an external library, plus
 * some small file helpers. CheckAndSetCopyParameter advances counters kept in DAT.A and returns
 * the offset of the next grid position. The SetzeKopieOffset overloads then move an entity's
 * stored points by that offset. VerduenneBahn writes segments and parameters to temporary files,
 * calls DLL_Import.cadfd on them, reads the result back into the caller's array and deletes the
 * files. The static fields at the end are fixed-length buffers shared by every CAM instance.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DllImport;
using KOSY_UTILS;
using ModuleWorks;

namespace nccad
{
    public partial class CAM
    {
        /// <summary>
        /// Array overload: passes each entry from index 1 to the end to the single-entry overload,
        /// so index 0 is not moved. ErrorCode ends with the last entry's value, which that overload
        /// sets to 0.
        /// </summary>
        private static void SetzeKopieOffset(ref STRUDAT.Strukturen.CAD_DATEN[] cad_daten, double OffsetX, double OffsetY, out int ErrorCode)
        {
            ErrorCode = 0;
            for (int a = 1; a < cad_daten.Length; a++)
                SetzeKopieOffset(ref cad_daten[a], OffsetX, OffsetY, out ErrorCode);
        }

        public CAM()
        {
        }

        /// <summary>
        /// Static, so one 100-slot buffer is shared by all CAM instances; its count companion
        /// starts at -1.
        /// </summary>
        public static int[] Zugehoerige_Teile = new int[100];
        public static int Zugehoerige_Teile_Count = -1;

        /// <summary>
        /// Returns false, with both offsets 0, when copying is off or no positions remain.
        /// Otherwise it advances the grid counters in DAT.A and returns true with the offset of the
        /// new position. The counters persist between calls, so each call yields the next cell.
        /// Example: AnzahlCopyX=2, AnzahlCopyY=1, counters at 0, XRefOffset=10, YRefOffset=5 give
        /// (10,0), (20,0), (0,5), (10,5), (20,5), then (0,0) once Y wraps.
        /// </summary>
        public static bool CheckAndSetCopyParameter(out double OffsetX, out double OffsetY)
        {
            bool ReturnValue = false;
            OffsetX = 0;
            OffsetY = 0;

            // No copy count in either direction, or CopyActive off: nothing is advanced.
            if (((DAT.A.AnzahlCopyX <= 0) && (DAT.A.AnzahlCopyY <= 0)) || (DAT.A.CopyActive == false))
            {
                ReturnValue = false;
            }
            else if (DAT.A.CopyCounterXY <= 0)
            {
                // CopyCounterXY is the number of positions still to hand out; at zero or below the
                // counters stay as they are.
                ReturnValue = false;
            }
            else
            {
                ReturnValue = true; //Kopieren
                //X Richtung
                if ((DAT.A.CopyCounterY <= DAT.A.AnzahlCopyY) && (DAT.A.AnzahlCopyY > 0))
                {
                    // Grid case: X runs 0..AnzahlCopyX inclusive, then wraps to 0 and moves Y up
                    // one row. This gives (AnzahlCopyX+1)×(AnzahlCopyY+1) cells counting the
                    // origin.
                    if (DAT.A.CopyCounterX < DAT.A.AnzahlCopyX)
                    {
                        DAT.A.CopyCounterX += 1;
                    }
                    else
                    {
                        DAT.A.CopyCounterX = 0;
                        OffsetX = 0;
                        DAT.A.CopyCounterY += 1;
                        // Past the last row Y wraps to 0, so the sequence starts over at the
                        // origin row.
                        if (DAT.A.CopyCounterY > DAT.A.AnzahlCopyY)
                            DAT.A.CopyCounterY = 0;
                    }
                }
                else
                {
                    // Taken when AnzahlCopyY is 0 or less, or CopyCounterY is already above it:
                    // only X cycles and Y keeps its value.
                    if (DAT.A.CopyCounterX < DAT.A.AnzahlCopyX)
                    {
                        DAT.A.CopyCounterX += 1;
                    }
                    else
                    {
                        DAT.A.CopyCounterX = 0;
                        OffsetX = 0;
                    }
                }
                // Offsets come from the counters after advancing, so the first successful call
                // from (0,0) never returns the origin.
                OffsetX = DAT.A.CopyCounterX * DAT.A.XRefOffset;
                OffsetY = DAT.A.CopyCounterY * DAT.A.YRefOffset;
                // One position used up; when this reaches 0 the branch at the top stops further
                // copies.
                DAT.A.CopyCounterXY -= 1;
            }
            return (ReturnValue);
        }

        /// <summary>
        /// Adds the offset to the stored coordinates of one entity according to its Typ, modifying
        /// the array element in place through ref. A Typ matching none of the branches is left
        /// unchanged, and ErrorCode is always 0.
        /// </summary>
        private static void SetzeKopieOffset(ref STRUDAT.Strukturen.CAD_DATEN cad_daten, double OffsetX, double OffsetY, out int ErrorCode)
        {
            ErrorCode = 0;
            if (cad_daten.Typ == 12)
            {
                cad_daten.Punkt.X += OffsetX;
                cad_daten.Punkt.Y += OffsetY;
            }
            else if (cad_daten.Typ == 13)
            {
                // The loop runs to LastIndex inclusive, so LastIndex is the last used slot; a
                // value below 0 moves nothing.
                for (int i = 0; i <= cad_daten.PunkteListe.LastIndex; i++)
                {
                    cad_daten.PunkteListe.Points.P[i].X += OffsetX;
                    cad_daten.PunkteListe.Points.P[i].Y += OffsetY;
                }
            }
            else if (cad_daten.Typ == 2)
            {
                cad_daten.Gerade.M.X = cad_daten.Gerade.M.X + OffsetX;
                cad_daten.Gerade.M.Y = cad_daten.Gerade.M.Y + OffsetY;
                cad_daten.Gerade.P1.X = cad_daten.Gerade.P1.X + OffsetX;
                cad_daten.Gerade.P1.Y = cad_daten.Gerade.P1.Y + OffsetY;
                cad_daten.Gerade.P2.X = cad_daten.Gerade.P2.X + OffsetX;
                cad_daten.Gerade.P2.Y = cad_daten.Gerade.P2.Y + OffsetY;
            }
            else if (cad_daten.Typ == 3)
            {
                cad_daten.Rechteck.P1.X = cad_daten.Rechteck.P1.X + OffsetX;
                cad_daten.Rechteck.P1.Y = cad_daten.Rechteck.P1.Y + OffsetY;
                cad_daten.Rechteck.P2.X = cad_daten.Rechteck.P2.X + OffsetX;
                cad_daten.Rechteck.P2.Y = cad_daten.Rechteck.P2.Y + OffsetY;
                cad_daten.Rechteck.P3.X = cad_daten.Rechteck.P3.X + OffsetX;
                cad_daten.Rechteck.P3.Y = cad_daten.Rechteck.P3.Y + OffsetY;
                cad_daten.Rechteck.P4.X = cad_daten.Rechteck.P4.X + OffsetX;
                cad_daten.Rechteck.P4.Y = cad_daten.Rechteck.P4.Y + OffsetY;
                cad_daten.Rechteck.Mittelpunkt.X = cad_daten.Rechteck.Mittelpunkt.X + OffsetX;
                cad_daten.Rechteck.Mittelpunkt.Y = cad_daten.Rechteck.Mittelpunkt.Y + OffsetY;
            }
            else if (cad_daten.Typ == 200)
            {
                cad_daten.Punkt.X += OffsetX;
                cad_daten.Punkt.Y += OffsetY;
            }
            else if (cad_daten.Typ == 5)
            {
                cad_daten.KreisBogen.Startpunkt.X = cad_daten.KreisBogen.Startpunkt.X + OffsetX;
                cad_daten.KreisBogen.Startpunkt.Y = cad_daten.KreisBogen.Startpunkt.Y + OffsetY;
                cad_daten.KreisBogen.Endpunkt.X = cad_daten.KreisBogen.Endpunkt.X + OffsetX;
                cad_daten.KreisBogen.Endpunkt.Y = cad_daten.KreisBogen.Endpunkt.Y + OffsetY;
                cad_daten.KreisBogen.M.X = cad_daten.KreisBogen.M.X + OffsetX;
                cad_daten.KreisBogen.M.Y = cad_daten.KreisBogen.M.Y + OffsetY;
            }
            else if (cad_daten.Typ == 18)
            {
                cad_daten.Ellipse.M.X += OffsetX;
                cad_daten.Ellipse.M.Y += OffsetY;
                cad_daten.Ellipse.P.X += OffsetX;
                cad_daten.Ellipse.P.Y += OffsetY;
            }
            else if (cad_daten.Typ == 9)
            {
                cad_daten.Rechteck.P1.X = cad_daten.Rechteck.P1.X + OffsetX;
                cad_daten.Rechteck.P1.Y = cad_daten.Rechteck.P1.Y + OffsetY;
                // Only P1 is moved; GetEckKoordinaten then rebuilds the rectangle from it, so P2
                // to P4 are not shifted here.
                cad_daten.Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(cad_daten.Rechteck);
            }
            else if ((cad_daten.Typ == 10) || (cad_daten.Typ == 11))
            {
                cad_daten.KreisBogen.Startpunkt.X = cad_daten.KreisBogen.Startpunkt.X + OffsetX;
                cad_daten.KreisBogen.Startpunkt.Y = cad_daten.KreisBogen.Startpunkt.Y + OffsetY;
                cad_daten.KreisBogen.Endpunkt.X = cad_daten.KreisBogen.Endpunkt.X + OffsetX;
                cad_daten.KreisBogen.Endpunkt.Y = cad_daten.KreisBogen.Endpunkt.Y + OffsetY;
                cad_daten.KreisBogen.M.X = cad_daten.KreisBogen.M.X + OffsetX;
                cad_daten.KreisBogen.M.Y = cad_daten.KreisBogen.M.Y + OffsetY;
            }
            else if ((cad_daten.Typ == 4) || (cad_daten.Typ == 49))
            {
                cad_daten.KreisBogen.Startpunkt.X = cad_daten.KreisBogen.Startpunkt.X + OffsetX;
                cad_daten.KreisBogen.Startpunkt.Y = cad_daten.KreisBogen.Startpunkt.Y + OffsetY;
                cad_daten.KreisBogen.Endpunkt.X = cad_daten.KreisBogen.Endpunkt.X + OffsetX;
                cad_daten.KreisBogen.Endpunkt.Y = cad_daten.KreisBogen.Endpunkt.Y + OffsetY;
                cad_daten.KreisBogen.M.X = cad_daten.KreisBogen.M.X + OffsetX;
                cad_daten.KreisBogen.M.Y = cad_daten.KreisBogen.M.Y + OffsetY;
            }
            else if (cad_daten.Typ == 17)
            {
                cad_daten.Langloch.SP1.X = cad_daten.Langloch.SP1.X + OffsetX;
                cad_daten.Langloch.SP1.Y = cad_daten.Langloch.SP1.Y + OffsetY;
                cad_daten.Langloch.SP2.X = cad_daten.Langloch.SP2.X + OffsetX;
                cad_daten.Langloch.SP2.Y = cad_daten.Langloch.SP2.Y + OffsetY;
                cad_daten.Langloch.EP1.X = cad_daten.Langloch.EP1.X + OffsetX;
                cad_daten.Langloch.EP1.Y = cad_daten.Langloch.EP1.Y + OffsetY;
                cad_daten.Langloch.EP2.X = cad_daten.Langloch.EP2.X + OffsetX;
                cad_daten.Langloch.EP2.Y = cad_daten.Langloch.EP2.Y + OffsetY;
            }
            else if (cad_daten.Typ == 7)
            {
                // For Typ 7 only P1 is shifted, and no other rectangle points are recomputed.
                cad_daten.Rechteck.P1.X = cad_daten.Rechteck.P1.X + OffsetX;
                cad_daten.Rechteck.P1.Y = cad_daten.Rechteck.P1.Y + OffsetY;
            }
            else  if(cad_daten.Typ == 8)
            {
                cad_daten.Rechteck.P1.X = cad_daten.Rechteck.P1.X + OffsetX;
                cad_daten.Rechteck.P1.Y = cad_daten.Rechteck.P1.Y + OffsetY;
                // As for Typ 9, but the corners are rebuilt by GetEckKoordinatenText, which also
                // gets the text's MirrorFlag as an int.
                cad_daten.Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinatenText(cad_daten.Rechteck, (int)cad_daten.GravurText.MirrorFlag);
            }
            else if((cad_daten.Typ == 6) || 
                    (cad_daten.Typ == 14) ||
                    (cad_daten.Typ == 15) ||
                    (cad_daten.Typ == 52))
            {
                // Typ 6, 14, 15 and 52 share this point loop, which runs to LastIndex inclusive.
                for (int i = 0; i <= cad_daten.Polygon.LastIndex; i += 1)
                {
                    cad_daten.Polygon.Points.P[i].X += OffsetX;
                    cad_daten.Polygon.Points.P[i].Y += OffsetY;
                }
            }
        }

        public void KillNcsTempFile()
        {
        }

        /// <summary>
        /// Replaces the segments TempList[SIndex..LIndex] with the thinned result of the external
        /// routine. LIndex is updated to the new last index, and TempList may be enlarged.
        /// Zero-length segments are dropped first. The segments and parameters then go to temp
        /// files, cadfd processes them, and its output file is parsed back. Nonzero ErrorCode
        /// values are 150 when GetDongleWord fails, 155 or 156 for a negative or positive cadfd
        /// result. The parameter Duenn hides the static field of the same name.
        /// </summary>
        public void VerduenneBahn(ref STRUDAT.Strukturen.FILLTYP[] TempList, int SIndex, ref int LIndex, STRUDAT.Strukturen.BahnDuennTyp Duenn, out int ErrorCode)
        {
            int ergebnis;
            int i,p;
            bool FillFlag;
            string NCSTempFile, ParaFileName, BahnFileName, tempstr;
            string[] Spalten = new string[2];
            // p keeps the last index as it came in, before deletions, and serves later as the
            // threshold for growing the array.
            p = LIndex;
            ErrorCode = 0;
            string para = "";
            // Buffer filled by GetDongleWord and handed unchanged to cadfd.
            byte[] GetWord = new byte[100];

            FillFlag = false;
            // Marks segments whose start and end are exactly equal with Typ -1; CheckLinkAbbruch
            // can end this loop early.
            for (int i2 = SIndex; i2 <= LIndex; i2++)
            {
                CheckLinkAbbruch(out ErrorCode);
                if (ErrorCode != 0)
                    break;
                // Wenn XEnde=XAnfang und YEnde=YAnfang, dann soll die Bahn gelöscht werden
                if (TempList[i2].XE == TempList[i2].XA)
                {
                    if (TempList[i2].YE == TempList[i2].YA)
                    {
                        TempList[i2].Typ = -1;
                        FillFlag = true;
                    }
                }
            }
            if (FillFlag)
            {
                // Counted before compaction, because LoescheListenTeileFill does not return the
                // new end. Example: SIndex=0, LIndex=4, entries 1 and 3 zero-length gives
                // Geloescht=2 and LIndex=2.
                int Geloescht = 0;
                for (int i4 = SIndex; i4 <= LIndex; i4++)
                    if (TempList[i4].Typ == -1)
                        Geloescht++;
                LoescheListenTeileFill(ref TempList, SIndex, LIndex);
                LIndex = LIndex - Geloescht;
            }
            // Creates the parameter file plus two .cad files, which act as the input and output of
            // the external routine.
            CreateNcsTempFiles(out ParaFileName, out NCSTempFile, out BahnFileName);

            // Parameter text in key=value lines under one section header. Numbers use the
            // invariant culture, so a decimal point is written whatever the user's locale.
            para = para + "[CAD-parameter]";
            para = para + "\nEingabedatei=" + NCSTempFile;
            para = para + "\nAusgabedatei=" + BahnFileName;
            para = para + "\nAusgabelayer=11";
            para = para + "\nTOL=" + Convert.ToString(Duenn.Toleranz, CultureInfo.InvariantCulture.NumberFormat);


            // Art -1 selects Lin_verd with the Bogenaufl key; any other Art selects Kreis_verd
            // with the two angle keys and LinFaktor.
            if (Duenn.Art == -1)
            {
                para = para + "\nFunktion=Lin_verd";
                para = para + "\nBogenaufl=" + Convert.ToString(Duenn.BogenFlag, CultureInfo.InvariantCulture.NumberFormat); //Bahn auf Geraden auftrennen
            }
            else
            {
                para = para + "\nFunktion=Kreis_verd";
                para = para + "\nABSCHNITT_WINKEL_LIN=" + Convert.ToString(Duenn.WinkelLin, CultureInfo.InvariantCulture.NumberFormat);
                para = para + "\nABSCHNITT_WINKEL_BOG=" + Convert.ToString(Duenn.WinkelArc, CultureInfo.InvariantCulture.NumberFormat);
                para = para + "\nABSCHNITT_LFAK_LIN=" + Convert.ToString(Duenn.LinFaktor, CultureInfo.InvariantCulture.NumberFormat);
            }
            // WriteAllText replaces the empty temp file created earlier.
            File.WriteAllText(ParaFileName, para);

            string Verduennenden = "";
            // The segment file is framed by a "2 512" line before the segments and a "2 513" line
            // after them, with one line per segment in between.
            Verduennenden = "2 512";
            Verduennenden = Verduennenden + "\n";
            for (int i3 = SIndex; i3 <= LIndex; i3++)
            {
                // Typ 2 and 3 are written with start, middle point and end under codes 507 and
                // 508. Every other Typ, including 0 and 1, is written under 505 with start and end
                // only, so any middle point is dropped.
                switch (TempList[i3].Typ)
                {
                    case 2:
                    case 3:
                        if (TempList[i3].Typ == 2)
                            Verduennenden = Verduennenden + "2 507";
                        else
                            Verduennenden = Verduennenden + "2 508";
                        Verduennenden = Verduennenden + StringUtils.AddSpace(Convert.ToString(TempList[i3].XA, CultureInfo.InvariantCulture.NumberFormat));
                        Verduennenden = Verduennenden + StringUtils.AddSpace(Convert.ToString(TempList[i3].YA, CultureInfo.InvariantCulture.NumberFormat));
                        Verduennenden = Verduennenden + StringUtils.AddSpace(Convert.ToString(TempList[i3].XM, CultureInfo.InvariantCulture.NumberFormat));
                        Verduennenden = Verduennenden + StringUtils.AddSpace(Convert.ToString(TempList[i3].YM, CultureInfo.InvariantCulture.NumberFormat));
                        Verduennenden = Verduennenden + StringUtils.AddSpace(Convert.ToString(TempList[i3].XE, CultureInfo.InvariantCulture.NumberFormat));
                        Verduennenden = Verduennenden + StringUtils.AddSpace(Convert.ToString(TempList[i3].YE, CultureInfo.InvariantCulture.NumberFormat));
                        break;
                    default:
                        Verduennenden = Verduennenden + "2 505";
                        Verduennenden = Verduennenden + StringUtils.AddSpace(Convert.ToString(TempList[i3].XA, CultureInfo.InvariantCulture.NumberFormat));
                        Verduennenden = Verduennenden + StringUtils.AddSpace(Convert.ToString(TempList[i3].YA, CultureInfo.InvariantCulture.NumberFormat));
                        Verduennenden = Verduennenden + StringUtils.AddSpace(Convert.ToString(TempList[i3].XE, CultureInfo.InvariantCulture.NumberFormat));
                        Verduennenden = Verduennenden + StringUtils.AddSpace(Convert.ToString(TempList[i3].YE, CultureInfo.InvariantCulture.NumberFormat));
                        break;
                }
                Verduennenden = Verduennenden + "\n";
            }
            Verduennenden = Verduennenden + "2 513";
            Verduennenden = Verduennenden + "\n";
            // The external routine reads this file, named as Eingabedatei in the parameter file.
            File.WriteAllText(NCSTempFile, Verduennenden);
            Verduennenden = "";
            try
            {
                // cadfd is called only when GetDongleWord returns 0. Its sign decides the code:
                // negative gives 155, positive 156, and 0 leaves ErrorCode at 0.
                ergebnis = DLL_Import.GetDongleWord(GetWord);
                if (ergebnis == 0)
                {
                    ergebnis = DLL_Import.cadfd(GetWord, ParaFileName);
                    if (ergebnis < 0)
                        ErrorCode = 155;
                    else if (ergebnis > 0)
                        ErrorCode = 156;
                }
                else
                    ErrorCode = 150;
            }
            catch (Exception Exc)
            {
                // A thrown exception is shown to the user and does not change ErrorCode; reading
                // of the output file still follows.
                MessageBox.Show("Catch-Block:\n" + Exc.Message);
            }
            {
                try
                {
                    // Parses the output file line by line, overwriting TempList from SIndex
                    // onward. Any exception here, such as a missing column in double.Parse, ends
                    // reading silently with the entries read so far.
                    StreamReader Reader = new StreamReader(BahnFileName);
                    tempstr = "";
                    // Reset so the range holds only what the output file yields; an empty output
                    // file leaves LIndex at SIndex - 1.
                    LIndex = SIndex - 1;
                    while (tempstr != null)
                    {
                        tempstr = Reader.ReadLine();
                        if (tempstr != null)
                        {
                            // CountDelimit gives the column count; only lines with more than one
                            // column are split into Spalten by GetDelimits.
                            i = INI_FILE_HANDLING.IFH.CountDelimit(ref tempstr);
                            if (i > 1)
                            {
                                Array.Resize(ref Spalten, i);
                                INI_FILE_HANDLING.IFH.GetDelimits(tempstr, Spalten);
                                // The record code is the second column, Spalten[1]; codes other
                                // than 505, 507 and 508 are skipped.
                                switch (Spalten[1] ?? "")
                                {
                                    case "505":
                                        LIndex = LIndex + 1;
                                        // Grows the array one slot at a time only once the output
                                        // runs past the incoming last index p.
                                        if (LIndex > p)
                                        {
                                            Array.Resize(ref TempList, LIndex + 1);
                                        }
                    					TempList[LIndex].Typ = 1;
                    					TempList[LIndex].XA = double.Parse(Spalten[2], CultureInfo.InvariantCulture);
                    					TempList[LIndex].YA = double.Parse(Spalten[3], CultureInfo.InvariantCulture);
                    					TempList[LIndex].XE = double.Parse(Spalten[4], CultureInfo.InvariantCulture);
                    					TempList[LIndex].YE = double.Parse(Spalten[5], CultureInfo.InvariantCulture);
                    					// Wenn Start-X=Ende-X und Start-Y=Ende-Y, dann soll die Bahn nicht aufgenommen werden
                    					if (TempList[LIndex].XA == TempList[LIndex].XE)
                    					{
                    					  if (TempList[LIndex].YA == TempList[LIndex].YE)
                    					  {
                    					    // A zero-length output segment is taken back, so the
                    					    // next record reuses this slot.
                    					    LIndex = LIndex - (1);
                    					  }
                    					}
                                        break;
                                    case "507":
                                        LIndex = LIndex + 1;
                                        if (LIndex > p)
                                        {
                                            Array.Resize(ref TempList, LIndex + 1);
                                        }
                    					TempList[LIndex].Typ = 2;
                    					TempList[LIndex].XA = double.Parse(Spalten[2], CultureInfo.InvariantCulture);
                    					TempList[LIndex].YA = double.Parse(Spalten[3], CultureInfo.InvariantCulture);
                    					TempList[LIndex].XM = double.Parse(Spalten[4], CultureInfo.InvariantCulture);
                    					TempList[LIndex].YM = double.Parse(Spalten[5], CultureInfo.InvariantCulture);
                    					TempList[LIndex].XE = double.Parse(Spalten[6], CultureInfo.InvariantCulture);
                    					TempList[LIndex].YE = double.Parse(Spalten[7], CultureInfo.InvariantCulture);
                    					// BogenCheck result 0 drops the arc, 1 keeps its endpoints
                    					// as a Typ 1 segment, and any other value keeps the arc.
                    					// For code 507 the end point is passed first and the start
                    					// last, the reverse of the 508 call.
                    					switch (CM_M.CAM.BogenCheck(TempList[LIndex].XE, TempList[LIndex].YE, TempList[LIndex].XM, TempList[LIndex].YM, TempList[LIndex].XA, TempList[LIndex].YA))
                    					{
                    					  case 0:
                    					    {
                    					    LIndex = LIndex - (1);
                    					    break;
                    					    }
                    					  case 1:
                    					    {
                    					    TempList[LIndex].Typ = 1;
                    					    break;
                    					    }
                    					}
                                        break;
                                    case "508":
                                        LIndex = LIndex + 1;
                                        if (LIndex > p)
                                        {
                                            Array.Resize(ref TempList, LIndex + 1);
                                        }
                    					TempList[LIndex].Typ = 3;
                    					TempList[LIndex].XA = double.Parse(Spalten[2], CultureInfo.InvariantCulture);
                    					TempList[LIndex].YA = double.Parse(Spalten[3], CultureInfo.InvariantCulture);
                    					TempList[LIndex].XM = double.Parse(Spalten[4], CultureInfo.InvariantCulture);
                    					TempList[LIndex].YM = double.Parse(Spalten[5], CultureInfo.InvariantCulture);
                    					TempList[LIndex].XE = double.Parse(Spalten[6], CultureInfo.InvariantCulture);
                    					TempList[LIndex].YE = double.Parse(Spalten[7], CultureInfo.InvariantCulture);
                    					switch (CM_M.CAM.BogenCheck(TempList[LIndex].XA, TempList[LIndex].YA, TempList[LIndex].XM, TempList[LIndex].YM, TempList[LIndex].XE, TempList[LIndex].YE))
                    					{
                    					  case 0:
                    					    {
                    					    LIndex = LIndex - (1);
                    					    break;
                    					    }
                    					  case 1:
                    					    {
                    					    TempList[LIndex].Typ = 1;
                    					    break;
                    					    }
                    					}
                                        break;
                                }
                            }
                        }
                    }
                    // Closed only after a complete read; the catch below does nothing.
                    Reader.Close();
                }
                catch
                {
                }
            }
            // All three temp files are removed whether or not the external call or the parsing
            // succeeded.
            File.Delete(ParaFileName);
            File.Delete(NCSTempFile);
            File.Delete(BahnFileName);
        }

        /// <summary>
        /// Only sets ErrorCode to 0 as written, so the break in VerduenneBahn's first loop does not
        /// trigger.
        /// </summary>
        public void CheckLinkAbbruch(out int ErrorCode)
        {
            ErrorCode = 0;
        }

        /// <summary>
        /// Stable in-place compaction that moves every entry whose Typ is not -1 toward ErstesTeil
        /// in its original order. Slots after the new end keep old contents, and the new end is not
        /// passed back. Example: Typ [5,-1,7,-1,9] over 0..4 becomes [5,7,9,-1,9].
        /// </summary>
        public void LoescheListenTeileFill(ref STRUDAT.Strukturen.FILLTYP[] TempList, int ErstesTeil, int LetztesTeil)
        {
            int i, i2;
            i2 = ErstesTeil;
            for (i = ErstesTeil; i <= LetztesTeil; i += 1)
            {
                if (TempList[i].Typ != -1)
                {
                    if (i2 != i)
                        TempList[i2] = TempList[i];
                    i2 = i2 + 1;
                }
            }
            LetztesTeil = i2 - 1;
        }

        /// <summary>
        /// Builds a parameter file in the same layout VerduenneBahn uses, with fixed numbers, shows
        /// its path, then deletes it and the two other temp files.
        /// </summary>
        public void CAM2_Test1()
        {
            string ParaFileName, NCSTempFile, BahnFileName, tempstr;
            ParaFileName = Path.GetTempFileName();
            NCSTempFile = Path.GetTempFileName();
            BahnFileName = Path.GetTempFileName();
            tempstr = "";

            tempstr = tempstr + "[CAD-parameter]";
            tempstr = tempstr + "\nEingabedatei=" + NCSTempFile;
            tempstr = tempstr + "\nAusgabedatei=" + BahnFileName;
            tempstr = tempstr + "\nAusgabelayer=11";
            tempstr = tempstr + "\nTOL=" + Convert.ToString(-945.9876543219876, CultureInfo.InvariantCulture.NumberFormat);
            tempstr = tempstr + "\nFunktion=Lin_verd";
            tempstr = tempstr + "\nBogenaufl=" + Convert.ToString(45.987654321, CultureInfo.InvariantCulture.NumberFormat);
            File.WriteAllText(ParaFileName, tempstr);
            MessageBox.Show("Temp-Datei erstellt:\r\t" + ParaFileName);
            File.Delete(ParaFileName);
            File.Delete(NCSTempFile);
            File.Delete(BahnFileName);
        }

        /// <summary>
        /// Runs VerduenneBahn on 25 generated segments that form a staircase with DuennPara1, so
        /// Lin_verd with tolerance 5.
        /// </summary>
        public void CAM2_Test2()
        {
            int ErrorCode = 0;
            bool WechselFlag = false;
            double tempX = 0, tempY = 0;
            STRUDAT.Strukturen.FILLTYP[] FillTemp = new STRUDAT.Strukturen.FILLTYP[25];
            STRUDAT.Strukturen.BahnDuennTyp DuennPara1, DuennPara2;
            DuennPara1 = new STRUDAT.Strukturen.BahnDuennTyp(); 
            DuennPara2 = new STRUDAT.Strukturen.BahnDuennTyp();
            DuennPara1.Art = -1;
            DuennPara1.BogenFlag = 0;
            DuennPara1.FangRad = 0.02;
            DuennPara1.LinFaktor = 0;
            DuennPara1.Toleranz = 5;
            DuennPara1.WinkelArc = 0.15;
            DuennPara1.WinkelLin = 50;

            DuennPara2.Art = -1;
            DuennPara2.BogenFlag = 0;
            DuennPara2.LinFaktor = 2.5;
            DuennPara2.Toleranz = 0.02;
            DuennPara2.WinkelArc = 15;
            DuennPara2.WinkelLin = 50;

            // Each segment starts at the previous end and steps alternately by (0,2) and (2,0):
            // (0,0)->(0,2), (0,2)->(2,2), (2,2)->(2,4) and so on. Typ stays 0, so every segment is
            // written as 505.
            for (int i = 0; i < FillTemp.Length; i++)
            {
                WechselFlag = !WechselFlag;
                if (i > 0)
                {
                    FillTemp[i].XA = FillTemp[i - 1].XE;
                    FillTemp[i].YA = FillTemp[i - 1].YE;
                }
                else
                {
                    FillTemp[i].XA = 0;
                    FillTemp[i].YA = 0;
                }
                if (WechselFlag == true)
                {
                    tempX = 00;
                    tempY = 2;
                }
                else
                {
                    tempX = 2;
                    tempY = 00;
                }
                FillTemp[i].XE = FillTemp[i].XA + tempX;
                FillTemp[i].YE = FillTemp[i].YA + tempY;
            }

            // Last index 24; VerduenneBahn overwrites it with the count after thinning.
            int Letzter = FillTemp.Length - 1;
            VerduenneBahn(ref FillTemp, 0, ref Letzter, DuennPara1, out ErrorCode);
        }

        /// <summary>
        /// Renames a file to a new extension, optionally adding a timestamp to the name first.
        /// Errors from deleting or moving are shown in a message box and not passed on.
        /// </summary>
        private void _AendereDateiExtension(string pathfilename, string newExtension, bool mitDatum)
        {
            string oldPathFilename = pathfilename;
            string newPathFilename = "";

            string path = Path.GetDirectoryName(pathfilename);
            string filename = "";
            filename = Path.GetFileName(pathfilename);

            if (mitDatum == true)
            {
                // The temporary ".xyz" extension is replaced by ChangeExtension below, so only the
                // timestamp remains in the name.
                filename = Path.GetFileNameWithoutExtension(filename) + "_" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-sss") + ".xyz";
                pathfilename = Path.Combine(path, filename);
            }
            newPathFilename = Path.ChangeExtension(pathfilename, newExtension);
            // Returns early when the target equals the source ignoring case, since deleting the
            // target would otherwise delete the source itself.
            if (string.Equals(newPathFilename, oldPathFilename, StringComparison.OrdinalIgnoreCase)) return;
            try
            {
                // File.Move throws if the destination exists, so an existing target is deleted
                // first and is lost.
                if (File.Exists(newPathFilename))
                    File.Delete(newPathFilename);
                File.Move(oldPathFilename, newPathFilename);
                if (File.Exists(oldPathFilename))
                    File.Delete(oldPathFilename);
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
        }

        /// <summary>
        /// Path.GetTempFileName creates an empty file for each name. The two .cad names are
        /// produced by moving those files, so all three files exist when this returns. If a move
        /// fails the message is shown, but the names are still returned.
        /// </summary>
        public static void CreateNcsTempFiles(out string ParaFileName, out string KonturFileName, out string BahnFileName)
        {
            ParaFileName = Path.GetTempFileName();
            string s1 = Path.GetTempFileName();
            KonturFileName = Path.ChangeExtension(s1, ".cad");
            string s2= Path.GetTempFileName();
            BahnFileName = Path.ChangeExtension(s2, ".cad");
            try
            {
                File.Move(s1, KonturFileName);
                File.Move(s2, BahnFileName);
            }catch(Exception ex1)
            {
                MessageBox.Show("Fehler:\n" + ex1.Message);
            }
        }

        public void Commit()
        {
        }

        public void GetZTeilIndex(int GlobalIndex, int Index, int Block, bool LoadFlag, out int ErrorCode)
        {
            ErrorCode = 0;
        }

        public void IncZTeilNr()
        {
        }

        public static void UnlockFile(string fileName)
        {
            // Clears only the ReadOnly bit and keeps every other attribute.
            File.SetAttributes(fileName, File.GetAttributes(fileName) &
                               ~ FileAttributes.ReadOnly);
        }

        public static void MakeNonTemporary(string fileName)
        {
            // Clears only the Temporary attribute and leaves the others as they are.
            File.SetAttributes(fileName, File.GetAttributes(fileName) &
                               ~ FileAttributes.Temporary);
        }

        /// <summary>
        /// Created per CAM instance with millimetres as its unit.
        /// </summary>
        public InverseKinematics myInverseKinematiks = new InverseKinematics(Unit.Millimeter);
        /// <summary>
        /// Static buffers shared by all instances; the lengths shown are their starting sizes.
        /// </summary>
        public static STRUDAT.Strukturen.BahnTyp[] TempBahnListNeg = new STRUDAT.Strukturen.BahnTyp[100];
        public static STRUDAT.Strukturen.BahnTyp[] TempBahnListPos = new STRUDAT.Strukturen.BahnTyp[100];
        public static STRUDAT.Strukturen.BahnTyp[] TempBahnList = new STRUDAT.Strukturen.BahnTyp[200];
        public static STRUDAT.Strukturen.BahnTyp[] TempBahnListTascheInsel = new STRUDAT.Strukturen.BahnTyp[200];
		public static int AnzahlTeileNeg = 0;
		public static int AnzahlTeilePos = 0;
		public static int AnzahlTeile = 0;
		public static double SichAbDreh = 0;
        /// <summary>
        /// Three static 20-slot CAD_DATEN buffers, shared across instances like the path buffers
        /// above.
        /// </summary>
        public static STRUDAT.Strukturen.CAD_DATEN[] TempCAD_Daten_FrMas = new STRUDAT.Strukturen.CAD_DATEN[20];
        public static STRUDAT.Strukturen.CAD_DATEN[] TempCAD_Daten_Orig = new STRUDAT.Strukturen.CAD_DATEN[20];
        public static STRUDAT.Strukturen.CAD_DATEN[] TempCAD_Daten = new STRUDAT.Strukturen.CAD_DATEN[20];
        public static STRUDAT.Strukturen.VERTEX_PUFFER[] STL_Temp = new STRUDAT.Strukturen.VERTEX_PUFFER[500];
        /// <summary>
        /// Static default thinning parameters; VerduenneBahn uses its own Duenn argument instead of
        /// this field.
        /// </summary>
        public static STRUDAT.Strukturen.BahnDuennTyp Duenn = new STRUDAT.Strukturen.BahnDuennTyp();
    }
}
