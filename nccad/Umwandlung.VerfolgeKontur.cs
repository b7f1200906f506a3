/*
 * Converts the marked lines, open polygons and arcs of the current drawing into a traced contour
 * by way of a native routine that works through temporary files. An INI file names the input and
 * output files and the trace settings. Each exported object is written to the input file as
 * numbered 505 (line) or 507 (arc) records, copied into a local Objekt[] array and deleted from
 * the drawing. If the dongle check and the routine both return zero, the output records are parsed
 * into frmMaster.CAD_Daten_Temp, each one starting from the Objekt[] copy whose number it carries.
 * Otherwise the copies are written back into the emptied slots and an error message is shown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using STRUDAT.Strukturen;

namespace nccad
{
    internal partial class Umwandlung
    {
        /// <summary>
        /// Traces a contour from the marked lines, open polygons and arcs through the native
        /// routine. Those objects are removed from the drawing (a failed run puts them back) and
        /// the traced result is left in frmMaster.CAD_Daten_Temp. Its slots 1..ObjektNrTemp hold
        /// the result and slot 0 is unused.
        /// </summary>
        public static void VerfolgeKontur(frmMaster MyForm)
        {
            // Ergebnis holds the error code for the whole run: 0 means success, and 150, 157 or
            // 158 mean the dongle or the native routine failed.
            int tempInt1, ret;
            int Ergebnis = 0;
            string tempStr1, EingabeDateiname, AusgabeDateiname, INIFileName;
            var DongleWord = new byte[100];
            string[] split = new string[1];
            // Objekt[] is indexed from 1 by the export number k, so slot 0 is never filled. The
            // number written before each input record is the same k, which lets the output be
            // matched back to its source object.
            STRUDAT.Strukturen.CAD_DATEN[] Objekt = new STRUDAT.Strukturen.CAD_DATEN[200];
            int i = 0;    // Anzahl Daten im Array CAD_Daten_Temp[]
            int k = 0;    // Anzahl Daten im Array Objekt[]
            string mess;
            // Array.Resize keeps the first existing entries while the result is being built. The
            // array is trimmed to the real count at the end.
            Array.Resize(ref frmMaster.CAD_Daten_Temp, 4);
            var temp = new STRUDAT.Strukturen.PUNKTDouble[2];
            int ObjektNrT = 0;
            #region Create Temp Path Names
            // Provides the three temporary paths: the INI file, the input file the exported
            // geometry is appended to, and the output file the routine writes.
            CAM.CreateNcsTempFiles(out INIFileName, out EingabeDateiname, out AusgabeDateiname);
            #endregion
            #region Erstellen der INI-Datei
            tempStr1 = "";
            tempStr1 += "[CAD-parameter]";
            tempStr1 += ("\nEingabedatei=" + EingabeDateiname);
            tempStr1 += ("\nAusgabedatei=" + AusgabeDateiname);
            tempStr1 += "\nAusgabelayer=11";
            tempStr1 += "\nFunktion=Verfolge";
            // FangRad is formatted with the invariant culture, so the decimal point is always '.'.
            // For example, 0.5 is written as "0.5" even where the current culture would write
            // "0,5". The coordinates below are formatted the same way so the native routine reads
            // a single number format.
            tempStr1 += "\nFANGRAD="
              + (DAT.A.BahnDTyp.FangRad).ToString(CultureInfo.InvariantCulture.NumberFormat);
            tempStr1 += "\nLAYERMODUS=1";
            // WriteAllText replaces any earlier content, so the INI file describes only this run.
            File.WriteAllText(INIFileName, tempStr1);
            #endregion
            #region Daten abspeichern: Umwandlung aller CAD Elemente in Linien
            // Marked_Objects is read from index 1 up to and including the count. Entries that are
            // zero or beyond the file's CAD_Daten_Count fail the check below and are skipped.
            for (int j = 1; j <= frmMaster.Marked_Objects_Count; j++)
            {
                tempStr1 = "";
                if (DAT.A.Marked_Objects[j] > 0
                    && DAT.A.Marked_Objects[j] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)
                {
                    // Only lines, open polygons and arcs are exported and deleted. Ellipses,
                    // points, groups, texts, closed polygons and any other type stay in the
                    // drawing untouched.
                    switch (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].Typ)
                    {
                        case (int)ObjType.Line:
                            k++;
                            // Objekt[] starts with 200 slots and grows by 20 past k whenever k
                            // reaches its length. The same rule is used in the other two cases.
                            if (Objekt.Length <= k)
                            {
                                Array.Resize(ref Objekt, k + 20);
                            }

                            Objekt[k] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]];
                            // Line record format: export number, code 505, then P1.X P1.Y P2.X
                            // P2.Y.
                            tempStr1 = "" + k;
                            tempStr1 += " 505";
                            tempStr1 += KOSY_UTILS.StringUtils.AddSpace(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].Gerade.P1.X.ToString(CultureInfo.InvariantCulture.NumberFormat));
                            tempStr1 += KOSY_UTILS.StringUtils.AddSpace(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].Gerade.P1.Y.ToString(CultureInfo.InvariantCulture.NumberFormat));
                            tempStr1 += KOSY_UTILS.StringUtils.AddSpace(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].Gerade.P2.X.ToString(CultureInfo.InvariantCulture.NumberFormat));
                            tempStr1 += KOSY_UTILS.StringUtils.AddSpace(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].Gerade.P2.Y.ToString(CultureInfo.InvariantCulture.NumberFormat));
                            tempStr1 += "\n";
                            File.AppendAllText(EingabeDateiname, tempStr1);
                            // Element löschen
                            MyForm.Objekt_loeschen(DAT.A.Marked_Objects[j]);
                            break;
                        case (int)ObjType.Polygon:
                            #region Block Polygon

                            // The first and last points are compared exactly on both X and Y. A
                            // polygon counts as open, and is exported, only if they differ; a
                            // closed polygon is left in the drawing.
                            if ((DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].Polygon.Points[0].X
                                != DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].Polygon.Points[DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].Polygon.LastIndex].X)
                               || DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].Polygon.Points[0].Y
                               != DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].Polygon.Points[DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].Polygon.LastIndex].Y)
                            {
                                k++;
                                if (Objekt.Length <= k)
                                {
                                    Array.Resize(ref Objekt, k + 20);
                                }

                                Objekt[k] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]];
                                // Writes one 505 record per segment, giving LastIndex records, and
                                // all of them carry the same k. For example, with points 0..2
                                // (LastIndex 2) and k=2, it writes "2 505" for points 0→1 and "2
                                // 505" for points 1→2. Each output line from this polygon then
                                // starts from the same copy, Objekt[2].
                                for (int TempIndex1 = 0; TempIndex1 < DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].Polygon.LastIndex; TempIndex1++)
                                {
                                    tempStr1 = "" + k;
                                    tempStr1 += " 505";
                                    tempStr1 += KOSY_UTILS.StringUtils.AddSpace(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].Polygon.Points[TempIndex1].X.ToString(CultureInfo.InvariantCulture.NumberFormat));
                                    tempStr1 += KOSY_UTILS.StringUtils.AddSpace(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].Polygon.Points[TempIndex1].Y.ToString(CultureInfo.InvariantCulture.NumberFormat));
                                    tempStr1 += KOSY_UTILS.StringUtils.AddSpace(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].Polygon.Points[TempIndex1 + 1].X.ToString(CultureInfo.InvariantCulture.NumberFormat));
                                    tempStr1 += KOSY_UTILS.StringUtils.AddSpace(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].Polygon.Points[TempIndex1 + 1].Y.ToString(CultureInfo.InvariantCulture.NumberFormat));
                                    tempStr1 += "\n";
                                    File.AppendAllText(EingabeDateiname, tempStr1);
                                }
                                // Element löschen
                                MyForm.Objekt_loeschen(DAT.A.Marked_Objects[j]);
                            }
                            #endregion
                            break;
                        case (int)ObjType.KreisBogen:
                            k++;
                            if (Objekt.Length <= k)
                            {
                                Array.Resize(ref Objekt, k + 20);
                            }

                            Objekt[k] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]];
                            // Arc record format: export number, code 507, then start X Y, centre M
                            // X Y, end X Y.
                            tempStr1 = "" + k;
                            tempStr1 += " 507";
                            tempStr1 += KOSY_UTILS.StringUtils.AddSpace(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].KreisBogen.Startpunkt.X.ToString(CultureInfo.InvariantCulture.NumberFormat));
                            tempStr1 += KOSY_UTILS.StringUtils.AddSpace(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].KreisBogen.Startpunkt.Y.ToString(CultureInfo.InvariantCulture.NumberFormat));
                            tempStr1 += KOSY_UTILS.StringUtils.AddSpace(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].KreisBogen.M.X.ToString(CultureInfo.InvariantCulture.NumberFormat));
                            tempStr1 += KOSY_UTILS.StringUtils.AddSpace(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].KreisBogen.M.Y.ToString(CultureInfo.InvariantCulture.NumberFormat));
                            tempStr1 += KOSY_UTILS.StringUtils.AddSpace(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].KreisBogen.Endpunkt.X.ToString(CultureInfo.InvariantCulture.NumberFormat));
                            tempStr1 += KOSY_UTILS.StringUtils.AddSpace(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].KreisBogen.Endpunkt.Y.ToString(CultureInfo.InvariantCulture.NumberFormat));
                            tempStr1 += "\n";
                            File.AppendAllText(EingabeDateiname, tempStr1);
                            // Element löschen
                            MyForm.Objekt_loeschen(DAT.A.Marked_Objects[j]);
                            break;
                        case (int)ObjType.Ellipse:
                            break;
                        case (int)ObjType.Point:
                            break;
                        case (int)ObjType.Group:
                            break;
                        case (int)ObjType.Text:
                            break;
                    }
                }

            }
            #endregion
            // In Ausgabedatei Punkte abspeichern
            tempStr1 = "";
            // Wenn Dongle vorhanden ...
            try
            {
                // GetDongleWord fills DongleWord, and that buffer is passed on to cadfd. A
                // non-zero return skips the native call and sets Ergebnis to 150.
                ret = DllImport.DLL_Import.GetDongleWord(DongleWord);  // Dongle Überprüfung
                if (ret == 0)
                {
                    ret = DllImport.DLL_Import.cadfd(DongleWord, INIFileName);
                    // A negative cadfd result maps to 157 and a positive one to 158. Only zero
                    // leaves Ergebnis at 0, which lets the output file be read.
                    if (ret < 0)
                    {
                        Ergebnis = 157;
                    }
                    else if (ret > 0)
                    {
                        Ergebnis = 158;
                    }
                }
                else
                {
                    Ergebnis = 150;
                }
            }
            catch (Exception ex)
            {
                // An exception here is only reported; Ergebnis keeps whatever value was set before
                // it.
                MessageBox.Show("Catch-Block:\n" + ex.Message);
            }
            #region Daten wieder eintragen
            if (Ergebnis == 0)
            {
                try
                {
                    // ReadLine returns null at the end of the file, which ends the loop below.
                    var sr = new StreamReader(AusgabeDateiname);
                    string inputdata = "";
                    while ((inputdata != null) & (Ergebnis == 0))
                    {
                        inputdata = sr.ReadLine();
                        if (inputdata != null)
                        {
                            // Lines with one field or fewer are skipped. Otherwise split is
                            // resized to the field count: split[0] is the export number and
                            // split[1] the record code.
                            tempInt1 = INI_FILE_HANDLING.IFH.CountDelimit(ref inputdata);
                            if (tempInt1 > 1)
                            {
                                Array.Resize(ref split, tempInt1);
                                INI_FILE_HANDLING.IFH.GetDelimits(inputdata, split);
                                // Result codes other than 505, 507 and 508 are ignored and add no
                                // entry.
                                switch (split[1])
                                {
                                    case "505":   // Linie
                                        // The result count i is incremented before use, so
                                        // CAD_Daten_Temp slot 0 stays unused and results fill
                                        // slots 1..i. The array grows by 20 past i when it is
                                        // full.
                                        i++;
                                        if (frmMaster.CAD_Daten_Temp.Length <= i)
                                        {
                                            Array.Resize(ref frmMaster.CAD_Daten_Temp, i + 20);
                                        }

                                        // split[0] is used as the export number k, so the result
                                        // starts from the stored record of its source object. Its
                                        // type and geometry are then overwritten from the record
                                        // fields.
                                        frmMaster.CAD_Daten_Temp[i] = Objekt[int.Parse(split[0], CultureInfo.InvariantCulture)];
                                        frmMaster.CAD_Daten_Temp[i].Typ = (int)ObjType.Line;
                                        frmMaster.CAD_Daten_Temp[i].Gerade.P1.X = double.Parse(split[2], CultureInfo.InvariantCulture);
                                        frmMaster.CAD_Daten_Temp[i].Gerade.P1.Y = double.Parse(split[3], CultureInfo.InvariantCulture);
                                        frmMaster.CAD_Daten_Temp[i].Gerade.P2.X = double.Parse(split[4], CultureInfo.InvariantCulture);
                                        frmMaster.CAD_Daten_Temp[i].Gerade.P2.Y = double.Parse(split[5], CultureInfo.InvariantCulture);
                                        // Recomputes the line's derived values from the new P1 and
                                        // P2.
                                        MAGL.TrigonometrieGeometrie.GeradeBerechnenP1P2(ref frmMaster.CAD_Daten_Temp[i].Gerade);
                                        break;
                                    case "508":   // Bogen-Endpunkt-Mittelpunkt-Startpunkt
                                        i++;
                                        if (frmMaster.CAD_Daten_Temp.Length <= i)
                                        {
                                            Array.Resize(ref frmMaster.CAD_Daten_Temp, i + 20);
                                        }

                                        frmMaster.CAD_Daten_Temp[i] = Objekt[int.Parse(split[0], CultureInfo.InvariantCulture)];
                                        frmMaster.CAD_Daten_Temp[i].Typ = (int)ObjType.KreisBogen;
                                        // A 508 record lists its points end first: end, centre,
                                        // start. They are stored under those names, so the arc's
                                        // start and end come out in the reverse field order of a
                                        // 507 record.
                                        frmMaster.CAD_Daten_Temp[i].KreisBogen.Endpunkt.X = double.Parse(split[2], CultureInfo.InvariantCulture);
                                        frmMaster.CAD_Daten_Temp[i].KreisBogen.Endpunkt.Y = double.Parse(split[3], CultureInfo.InvariantCulture);
                                        frmMaster.CAD_Daten_Temp[i].KreisBogen.M.X = double.Parse(split[4], CultureInfo.InvariantCulture);
                                        frmMaster.CAD_Daten_Temp[i].KreisBogen.M.Y = double.Parse(split[5], CultureInfo.InvariantCulture);
                                        frmMaster.CAD_Daten_Temp[i].KreisBogen.Startpunkt.X = double.Parse(split[6], CultureInfo.InvariantCulture);
                                        frmMaster.CAD_Daten_Temp[i].KreisBogen.Startpunkt.Y = double.Parse(split[7], CultureInfo.InvariantCulture);
                                        // KreisBogenBerechnen returns the arc with its derived
                                        // values computed from the start, centre and end points
                                        // set above. The result replaces the stored arc.
                                        frmMaster.CAD_Daten_Temp[i].KreisBogen = MAGL.TrigonometrieGeometrie.KreisBogenBerechnen(frmMaster.CAD_Daten_Temp[i].KreisBogen);
                                        break;
                                    case "507":    // Bogen-Anfang-Mittelpunkt-Endpunkt
                                        i++;
                                        if (frmMaster.CAD_Daten_Temp.Length <= i)
                                        {
                                            Array.Resize(ref frmMaster.CAD_Daten_Temp, i + 20);
                                        }

                                        frmMaster.CAD_Daten_Temp[i] = Objekt[int.Parse(split[0], CultureInfo.InvariantCulture)];
                                        frmMaster.CAD_Daten_Temp[i].Typ = (int)ObjType.KreisBogen;
                                        frmMaster.CAD_Daten_Temp[i].KreisBogen.Startpunkt.X = double.Parse(split[2], CultureInfo.InvariantCulture);
                                        frmMaster.CAD_Daten_Temp[i].KreisBogen.Startpunkt.Y = double.Parse(split[3], CultureInfo.InvariantCulture);
                                        frmMaster.CAD_Daten_Temp[i].KreisBogen.M.X = double.Parse(split[4], CultureInfo.InvariantCulture);
                                        frmMaster.CAD_Daten_Temp[i].KreisBogen.M.Y = double.Parse(split[5], CultureInfo.InvariantCulture);
                                        frmMaster.CAD_Daten_Temp[i].KreisBogen.Endpunkt.X = double.Parse(split[6], CultureInfo.InvariantCulture);
                                        frmMaster.CAD_Daten_Temp[i].KreisBogen.Endpunkt.Y = double.Parse(split[7], CultureInfo.InvariantCulture);
                                        frmMaster.CAD_Daten_Temp[i].KreisBogen = MAGL.TrigonometrieGeometrie.KreisBogenBerechnen(frmMaster.CAD_Daten_Temp[i].KreisBogen);
                                        break;
                                }
                            }

                        }
                    }
                    sr.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("SORRY!\n" + ex.Message);
                }
            }
            #endregion
            else
            {
                // The exported objects were deleted above: a failed run puts each back from its
                // copy in Objekt[], in the order they were exported.
                for (int j = 1, n = 0; j <= frmMaster.Marked_Objects_Count && n < k; j++)
                {
                    // Only marked slots whose Typ equals UNBELEGT receive a copy. The n<k test
                    // stops the loop once all k copies are placed.
                    if (DAT.A.Marked_Objects[j] > 0
                        && DAT.A.Marked_Objects[j] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count
                        && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]].Typ == (int)KOSY_UTILS.Konstanten.KONTUR.UNBELEGT)
                        DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[j]] = Objekt[++n];
                }
                // GetNccadError turns the code 150, 157 or 158 into the message shown to the user.
                mess = frmMaster.myMiscutil.GetNccadError(Ergebnis);
                MessageBox.Show(mess,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            // The three temporary files are deleted after both success and failure. An error
            // during deletion is reported and the results are still kept.
            try
            {
                File.Delete(INIFileName);
                File.Delete(EingabeDateiname);
                File.Delete(AusgabeDateiname);
            }
            catch (Exception ex)
            {
                MessageBox.Show("SORRY!\n" + ex.Message);
            }

            // Trims CAD_Daten_Temp so its last slot is i, and ObjektNrTemp gets the same count. If
            // no record was read, i is 0 and only the unused slot 0 remains.
            Array.Resize(ref frmMaster.CAD_Daten_Temp, i + 1);
            frmMaster.ObjektNrTemp = i;
        }
    }
}
