/*
 * Reads STL triangle meshes, the recent-files list and three kinds of engraving-text objects from
 * XML project data into the shared store DAT.A, and keeps the recent-files order up to date. Each
 * reader loops on XmlReader.Read(), picks child elements by their upper-cased name, passes any
 * unknown element's subtree over, and stops at its own closing tag. Objects are addressed as
 * DAT.A.CAD_Daten[FileNr][i]. Common parts are filled by ReadCOMMONDATA, ReadRECTANGLE and
 * ReadBogenFuerGravur. STL geometry lives apart in DAT.A.STL[FileNr] and is filled by ReadSTLData
 * from the index range that ReadSTL has already stored on the entry.
 */
using System.Globalization;
using System.IO;
using System.Xml;
using System;
using STRUDAT.Strukturen;
using INI_FILE_HANDLING;
using KOSY_UTILS;


using System;
namespace MISC
{
    public partial class FileImportExport
    {
        /// <summary>
        /// Fills CAD entry i of file FileNr as an STL object from the children of the element
        /// called Name. Failures are reported through the bool result, and AnzahlGruppenErreicht is
        /// passed through to ReadCOMMONDATA.
        /// </summary>
        public static bool ReadSTL(XmlReader reader, string Name, int i, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            bool Result = true;
            bool SkipCompleted = false;

            // Typ is set before any child is read, so the entry is marked as an STL object even
            // when reading stops early or a child fails.
            DAT.A.CAD_Daten[FileNr][i].Typ = Konstanten.STLobjekt;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // Names are upper-cased with the invariant culture, so "StartIndex" and
                        // "STARTINDEX" both match in any user locale.
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            // STARTINDEX and ENDINDEX are stored on the entry, and ReadSTLData
                            // reads them back from there. Both must therefore come before DATA in
                            // the file, or DATA works with whatever indices the entry already
                            // holds.
                            case "STARTINDEX":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].STL.Startindex))
                                    { Result = false; }
                                break;
                            case "ENDINDEX":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].STL.Endindex))
                                    { Result = false; }
                                break;
                            case "DATA":
                                if (!ReadSTLData(reader, i, FileNr))
                                    { Result = false; }
                                break;
                            case "COMMONDATA":
                                if (!ReadCOMMONDATA(reader, ref DAT.A.CAD_Daten[FileNr][i], ref AnzahlGruppenErreicht))
                                    { Result = false; }
                                break;
                            default:
                                // ReadSubtree().Close() moves past the whole unknown element with
                                // all its children, so nested tags that happen to carry a known
                                // name are not picked up at this level.
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                    case XmlNodeType.Comment:
                        // The loop ends on an end tag or comment whose name equals Name, ignoring
                        // case. End tags of children with other names are passed over.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture)) { SkipCompleted = true; }
                        break;
                    case XmlNodeType.Whitespace:
                        break;
                    default:
                        // Other node types at this level, such as text or CDATA, are skipped.
                        reader.Skip();
                        break;
                }
                if (SkipCompleted) { break; }
            }
            // Result is only ever cleared, so one failed child makes the return false, but the
            // remaining children are still read.
            return Result;
        }

 
        /// <summary>
        /// Decodes the Base64 content of DATA into DAT.A.STL[FileNr] for indices Startindex up to
        /// Endindex-1. Each record takes 50 bytes: the normal and three corner points as twelve
        /// 4-byte floats (48 bytes), then one Visible byte and one Marked byte.
        /// </summary>
        private static bool ReadSTLData(XmlReader reader, int j, int FileNr)
        {

            int Startindex = DAT.A.CAD_Daten[FileNr][j].STL.Startindex;
            int Endindex = DAT.A.CAD_Daten[FileNr][j].STL.Endindex;
            int AnzahlBytesZuLesen = 0;
            // Datenblock starts as 48 bytes and is replaced by the decoded content only when at
            // least 48 bytes are expected.
            byte[] Datenblock = new byte[48];
            bool Result = true;
            int Offset = 0;
            int cnt = 0;



            // The byte count is computed as a long. For example, Startindex 3 and Endindex 5 give
            // 2 * 50 = 100 bytes. A range whose size exceeds int.MaxValue is caught by the check
            // below rather than wrapping around.
            long AnzahlBytesAngegeben = ((long)Endindex - Startindex) * 50;
            // A negative start, a reversed range or an oversized range skips the whole DATA
            // element, so the caller's loop resumes after it, and reports failure.
            if (Startindex < 0 || Endindex < Startindex || AnzahlBytesAngegeben > int.MaxValue)
            {
                reader.Skip();
                return false;
            }

            AnzahlBytesZuLesen = (int)AnzahlBytesAngegeben;

            int AnzahlBytesGelesen = 0;
            using (MemoryStream Inhalt = new MemoryStream())
            {
                byte[] Puffer = new byte[4096];
                int n;
                do
                {
                    // Each call asks for at most 4096 bytes and never more than are still
                    // expected, so Base64 content beyond the record count is not requested. A
                    // return of 0 marks the end of the element content.
                    n = reader.ReadElementContentAsBase64(Puffer, 0, Math.Min(Puffer.Length, AnzahlBytesZuLesen - AnzahlBytesGelesen));
                    Inhalt.Write(Puffer, 0, n);
                    AnzahlBytesGelesen += n;
                } while (n > 0 && AnzahlBytesGelesen < AnzahlBytesZuLesen);

                // When the content holds fewer bytes than the range needs, the method returns
                // false before any record is touched. DAT.A.STL and STL_Count then keep their
                // previous state.
                if (AnzahlBytesGelesen < AnzahlBytesZuLesen)
                {
                    return false;
                }

                if (Datenblock.Length <= AnzahlBytesZuLesen)
                {
                    Datenblock = Inhalt.ToArray();
                }
            }

            // The inner array is resized to exactly Endindex entries, so every index from
            // Startindex to Endindex-1 exists. Array.Resize keeps existing records up to the new
            // length; in the example, the length becomes 5.
            Array.Resize(ref DAT.A.STL[FileNr], Endindex);

            // The outer array is grown to at least FileNr+1 slots. Math.Max keeps it from ever
            // shrinking.
            Array.Resize(ref DAT.A.STL, Math.Max(DAT.A.STL.Length, FileNr + 1));



            // Offset counts from the start of the decoded block regardless of Startindex. In the
            // example, record 3 is read from bytes 0–49 and record 4 from bytes 50–99.
            Offset = 0;
            try
            {


                for (cnt = Startindex; cnt < Endindex; cnt++)
                {
                    // BitConverter reads each float in the byte order of the running machine. Data
                    // comes back correctly only if it was written in that same order.
                    DAT.A.STL[FileNr][cnt].NV.x = BitConverter.ToSingle(Datenblock, Offset);

                    Offset += 4;

                    DAT.A.STL[FileNr][cnt].NV.y = BitConverter.ToSingle(Datenblock, Offset);

                    Offset += 4;

                    DAT.A.STL[FileNr][cnt].NV.z = BitConverter.ToSingle(Datenblock, Offset);

                    Offset += 4;

                    DAT.A.STL[FileNr][cnt].P1.x = BitConverter.ToSingle(Datenblock, Offset);

                    Offset += 4;

                    DAT.A.STL[FileNr][cnt].P1.y = BitConverter.ToSingle(Datenblock, Offset);

                    Offset += 4;

                    DAT.A.STL[FileNr][cnt].P1.z = BitConverter.ToSingle(Datenblock, Offset);

                    Offset += 4;

                    DAT.A.STL[FileNr][cnt].P2.x = BitConverter.ToSingle(Datenblock, Offset);

                    Offset += 4;

                    DAT.A.STL[FileNr][cnt].P2.y = BitConverter.ToSingle(Datenblock, Offset);

                    Offset += 4;

                    DAT.A.STL[FileNr][cnt].P2.z = BitConverter.ToSingle(Datenblock, Offset);

                    Offset += 4;

                    DAT.A.STL[FileNr][cnt].P3.x = BitConverter.ToSingle(Datenblock, Offset);

                    Offset += 4;

                    DAT.A.STL[FileNr][cnt].P3.y = BitConverter.ToSingle(Datenblock, Offset);

                    Offset += 4;

                    DAT.A.STL[FileNr][cnt].P3.z = BitConverter.ToSingle(Datenblock, Offset);

                    Offset += 4;

                    // ToBoolean treats any nonzero byte as true. Each of the two flags takes one
                    // byte, which brings the record to 50 bytes.
                    DAT.A.STL[FileNr][cnt].Visible = BitConverter.ToBoolean(Datenblock, Offset);
                    Offset += 1;

                    DAT.A.STL[FileNr][cnt].Marked = BitConverter.ToBoolean(Datenblock, Offset);
                    Offset += 1;

                    // STL_Count goes up once per record converted, on top of its previous value.
                    // It therefore counts records added across calls, not the array length.
                    DAT.A.STL_Count[FileNr] = DAT.A.STL_Count[FileNr] + 1;


                }


            }
            catch { Result = false; }

            // An exception in the conversion loop, such as a block too short for the next value,
            // ends it with false. Records converted before that point stay in DAT.A.STL and are
            // already counted.
            return Result;
        }
        /// <summary>
        /// Copies the text of RECENTFILE1 to RECENTFILE10 into slots 0 to 9 of DAT.A.RecentFiles,
        /// so that array needs at least ten entries. A slot whose element is absent keeps its
        /// previous value, and other elements are skipped. Reading stops at the end tag or comment
        /// named Name, as in ReadSTL.
        /// </summary>
        private static bool ReadRecentFiles(XmlReader reader, string Name)
        {
            Boolean Result = true;
            Boolean SkipCompleted = false;

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "RECENTFILE1":
                                // The element number is one higher than the array slot:
                                // RECENTFILE1 goes to index 0 and RECENTFILE10 to index 9.
                                if (!Xml.ReadTextElement(reader, "RECENTFILE1", ref DAT.A.RecentFiles[0]))
                                {
                                    Result = false;
                                }
                                break;
                            case "RECENTFILE2":
                                if (!Xml.ReadTextElement(reader, "RECENTFILE2", ref DAT.A.RecentFiles[1]))
                                {
                                    Result = false;
                                }
                                break;
                            case "RECENTFILE3":
                                if (!Xml.ReadTextElement(reader, "RECENTFILE3", ref DAT.A.RecentFiles[2]))
                                {
                                    Result = false;
                                }
                                break;
                            case "RECENTFILE4":
                                if (!Xml.ReadTextElement(reader, "RECENTFILE4", ref DAT.A.RecentFiles[3]))
                                {
                                    Result = false;
                                }
                                break;
                            case "RECENTFILE5":
                                if (!Xml.ReadTextElement(reader, "RECENTFILE5", ref DAT.A.RecentFiles[4]))
                                {
                                    Result = false;
                                }
                                break;
                            case "RECENTFILE6":
                                if (!Xml.ReadTextElement(reader, "RECENTFILE6", ref DAT.A.RecentFiles[5]))
                                {
                                    Result = false;
                                }
                                break;
                            case "RECENTFILE7":
                                if (!Xml.ReadTextElement(reader, "RECENTFILE7", ref DAT.A.RecentFiles[6]))
                                {
                                    Result = false;
                                }
                                break;
                            case "RECENTFILE8":
                                if (!Xml.ReadTextElement(reader, "RECENTFILE8", ref DAT.A.RecentFiles[7]))
                                {
                                    Result = false;
                                }
                                break;
                            case "RECENTFILE9":
                                if (!Xml.ReadTextElement(reader, "RECENTFILE9", ref DAT.A.RecentFiles[8]))
                                {
                                    Result = false;
                                }
                                break;
                            case "RECENTFILE10":
                                if (!Xml.ReadTextElement(reader, "RECENTFILE10", ref DAT.A.RecentFiles[9]))
                                {
                                    Result = false;
                                }
                                break;
                            default:
                                // Unknown elements, such as an eleventh entry, are passed over
                                // with their whole subtree.
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                    case XmlNodeType.Comment:
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture)) { SkipCompleted = true; }
                        break;
                    case XmlNodeType.Whitespace:
                        break;
                    default:
                        reader.Skip();
                        break;
                }
                if (SkipCompleted)
                { break; }
            }
            // Any slot that fails to read makes the result false, while the remaining slots are
            // still read.
            return Result;
        }



        /// <summary>
        /// Datei als erste in die Liste der zuletzt verwendeten Dateien aufnehmen
        /// </summary>
        public static void UpdateRecentFiles(string Pfad)
        {
            // j is the write position in TempArray. It is incremented before each write, so copies
            // start at index 1 and TempArray[0] stays empty.
            int i, j = 0;
            int pos = -1;
            // TempArray has one slot more than RecentFiles and is filled with empty strings first,
            // so the later ToLower calls on it always find a string.
            string[] TempArray = new string[DAT.A.RecentFiles.Length + 1];

            for (i = 0; i < TempArray.Length; i++) TempArray[i] = "";

            //1.Ds ist in Recent Files ==>loeschen
            pos = StringIstInArrayEnthalten(DAT.A.RecentFiles, Pfad);
            // Clearing the old position of Pfad keeps it from appearing a second time once it is
            // placed at the front.
            if (pos >= 0)
            {
                DAT.A.RecentFiles[pos] = "";
            }

            //2.Schrittweises kopieren in Dateienarray
            for (i = 0; i < DAT.A.RecentFiles.Length; i++)
            {
                // An entry is copied only when StringIstInArrayEnthalten returns -1 for it in
                // TempArray. With N entries, the copies fill at most TempArray[1] to TempArray[N]
                // and keep their relative order.
                if (StringIstInArrayEnthalten(TempArray, DAT.A.RecentFiles[i]) == -1)
                {
                    j++;
                    TempArray[j] = DAT.A.RecentFiles[i];
                }
            }

            //3.Recent Files loeschen
            for (int index = 0; index < DAT.A.RecentFiles.Length; index++) DAT.A.RecentFiles[index] = "";


            //1.Pfad neu in Recent Files
            DAT.A.RecentFiles[0] = Pfad;


            //2.Schrittweises kopieren von alten Recent Files
            i = 0;
            // j now points at the last entry written to RecentFiles; it starts at Pfad in slot 0.
            j = 0;
            // Only TempArray[1] to TempArray[N-1] are read, so with a full list the last copied
            // entry is not taken over. For example, with N = 10 holding A to J and a new path K,
            // TempArray holds A to J in slots 1 to 10, and the result is K, A, …, I.
            for (i = 1; i < DAT.A.RecentFiles.Length; i++)
            {
                // An entry is taken when it is non-empty and differs, ignoring case, from the
                // entry last written. Blank slots therefore close up, and an entry that differs
                // from its predecessor only in case is dropped.
                if (!(TempArray[i].ToLower().Equals(DAT.A.RecentFiles[j].ToLower())) && TempArray[i].Length > 0)
                {
                    j++;
                    DAT.A.RecentFiles[j] = TempArray[i];
                }
            }

        }


        /// <summary>
        /// Fills CAD entry i of file FileNr as a straight engraving text: its frame comes from the
        /// RECTANGLE child, and text, height, alignment, angle, mirror flag and the optional
        /// counter settings go into GravurText. Reading stops at the ENGRAVINGTEXT end tag.
        /// </summary>
        private static bool ReadEngravingtext(XmlReader reader, int i, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            bool Result = true;
            bool SkipCompleted = false;

            // Typ is set before the children are read, so the entry carries the engraving-text
            // type even when reading ends early.
            DAT.A.CAD_Daten[FileNr][i].Typ = Konstanten.GR_Text_max_Linien;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "RECTANGLE":
                                Result = ReadRECTANGLE(reader, ref DAT.A.CAD_Daten[FileNr][i], ref AnzahlGruppenErreicht);
                                // Typ is set again after the rectangle reader, so the entry keeps
                                // the engraving-text type whatever ReadRECTANGLE stores in it.
                                DAT.A.CAD_Daten[FileNr][i].Typ = Konstanten.GR_Text_max_Linien;
                                break;
                            case "FLIPPED":
                                // In this method most branches assign Result directly from the
                                // reader call, so the returned value follows the last such
                                // element. Only TEXTHEIGHT leaves Result unchanged on success.
                                Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.MirrorFlag);
                                break;
                            case "TEXTHEIGHT":
                                if (!Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.TextHeight))
                                {
                                    Result = false;
                                }
                                break;
                            case "TEXT":
                                Result = Xml.ReadTextElement(reader, "TEXT", ref DAT.A.CAD_Daten[FileNr][i].GravurText.Text);
                                break;
                            case "TEXTALIGN":
                                Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.TextAlign);
                                break;
                            case "ANGLE":
                                Result = Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.Winkel);
                                break;
                            case "GRAVURTEXTMITZAEHLER":
                                // Counter fields are read only when
                                // DevFlagGravurtextMitZahlenfolge is set. Otherwise the element is
                                // not consumed here: the loop walks through its content and its
                                // end tag, which the other branches pass over.
                                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                    Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.GravurtextMitZaehler);
                                break;
                            case "STARTZAHL":
                                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                    Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.Startzahl);
                                break;
                            case "SCHRITTWEITE":
                                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                    Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.Schrittweite);
                                break;
                            case "ZAEHLERSTAND":
                                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                {
                                    Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.Zaehlerstand);
                                    if (Result == true)
                                    {
                                        // Values are derived from the stored counter. With
                                        // Zaehlerstand 7 and Schrittweite 2, LetztGraviert and
                                        // LetzteNumSim become 7, and Folgezahl and FolgeNumSim
                                        // become 9. Schrittweite is taken as read so far, so
                                        // SCHRITTWEITE must come before ZAEHLERSTAND for the
                                        // file's step to be used.
                                        DAT.A.CAD_Daten[FileNr][i].GravurText.LetztGraviert = (DAT.A.CAD_Daten[FileNr][i].GravurText.LetzteNumSim = DAT.A.CAD_Daten[FileNr][i].GravurText.Zaehlerstand);
                                        DAT.A.CAD_Daten[FileNr][i].GravurText.Folgezahl = (DAT.A.CAD_Daten[FileNr][i].GravurText.FolgeNumSim = DAT.A.CAD_Daten[FileNr][i].GravurText.Zaehlerstand + DAT.A.CAD_Daten[FileNr][i].GravurText.Schrittweite);
                                    }
                                }
                                break;
                            case "ZAHLENFOLGEAKTIV":
                                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                    Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.ZahlenfolgeAktiv);
                                break;
                            case "COMMONDATA":
                                Result = ReadCOMMONDATA(reader, ref DAT.A.CAD_Daten[FileNr][i], ref AnzahlGruppenErreicht);
                                break;
                            default:
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // The end is detected by the fixed tag name ENGRAVINGTEXT rather than a
                        // parameter. Comments do not end this loop; they are ignored.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "ENGRAVINGTEXT") SkipCompleted = true;
                        break;
                    case XmlNodeType.Comment:
                        break;
                    case XmlNodeType.Whitespace:
                        break;
                    default:
                        reader.Skip();
                        break;
                }

                if (SkipCompleted)
                { break; }
            }

            return Result;
        }


        /// <summary>
        /// Fills CAD entry i of file FileNr as an engraving text laid along an arc. The arc comes
        /// from the BOGEN child through ReadBogenFuerGravur, and text properties, direction,
        /// alignment and counter settings go into GravurText. Reading stops at the
        /// ENGRAVINGTEXTBOGEN end tag.
        /// </summary>
        private static bool ReadEngravingtextBogen(XmlReader reader, int i, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            bool Result = true;
            bool SkipCompleted = false;

            DAT.A.CAD_Daten[FileNr][i].Typ = Konstanten.GR_Text;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "BOGEN":
                                if (!ReadBogenFuerGravur(reader, "BOGEN", ref DAT.A.CAD_Daten[FileNr][i], ref AnzahlGruppenErreicht))
                                { Result = false; }
                                // Typ is restored after the arc reader, so the entry keeps the
                                // type GR_Text whatever ReadBogenFuerGravur leaves in it.
                                DAT.A.CAD_Daten[FileNr][i].Typ = Konstanten.GR_Text;
                                break;
                            case "FLIPPED":
                                // FLIPPED is stored in GravurTextBogen.MirrorFlag, while every
                                // other text field in this method goes to GravurText.
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurTextBogen.MirrorFlag))
                                { Result = false; }
                                break;
                            case "TEXTHEIGHT":
                                if (!Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.TextHeight))
                                { Result = false; }
                                break;
                            case "TEXT":
                                if (!Xml.ReadTextElement(reader, "TEXT", ref DAT.A.CAD_Daten[FileNr][i].GravurText.Text))
                                { Result = false; }
                                break;
                            case "TEXTALIGN":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.TextAlign))
                                { Result = false; }
                                break;
                            case "ANGLE":
                                if (!Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.Winkel))
                                { Result = false; }
                                break;
                            case "TEXTDIRECTION":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.TextDirection))
                                { Result = false; }
                                break;
                            case "SELALIGNMENT":
                                // From SELALIGNMENT on, branches assign Result instead of only
                                // clearing it, so a later success here can replace an earlier
                                // false.
                                Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.SelAlignment);
                                break;
                            case "GRAVURTEXTMITZAEHLER":
                                // As in ReadEngravingtext, counter elements are passed over node
                                // by node when DevFlagGravurtextMitZahlenfolge is off.
                                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                    Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.GravurtextMitZaehler);
                                break;
                            case "STARTZAHL":
                                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                    Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.Startzahl);
                                break;
                            case "SCHRITTWEITE":
                                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                    Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.Schrittweite);
                                break;
                            case "ZAEHLERSTAND":
                                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                {
                                    Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.Zaehlerstand);
                                    if (Result == true)
                                    {
                                        DAT.A.CAD_Daten[FileNr][i].GravurText.LetztGraviert = (DAT.A.CAD_Daten[FileNr][i].GravurText.LetzteNumSim = DAT.A.CAD_Daten[FileNr][i].GravurText.Zaehlerstand);
                                        // The same derivation as for straight text applies: the
                                        // next number is the stored counter plus Schrittweite as
                                        // read so far.
                                        DAT.A.CAD_Daten[FileNr][i].GravurText.Folgezahl = (DAT.A.CAD_Daten[FileNr][i].GravurText.FolgeNumSim = DAT.A.CAD_Daten[FileNr][i].GravurText.Zaehlerstand + DAT.A.CAD_Daten[FileNr][i].GravurText.Schrittweite);
                                    }
                                }
                                break;
                            case "ZAHLENFOLGEAKTIV":
                                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                    Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.ZahlenfolgeAktiv);
                                break;

                            case "COMMONDATA":
                                Result = ReadCOMMONDATA(reader, ref DAT.A.CAD_Daten[FileNr][i], ref AnzahlGruppenErreicht);
                                break;

                            default:
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // Only the end tag ENGRAVINGTEXTBOGEN ends the loop; comments are ignored.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "ENGRAVINGTEXTBOGEN")
                        {
                            SkipCompleted = true;
                        }
                        break;
                    case XmlNodeType.Comment:
                        break;
                    case XmlNodeType.Whitespace:
                        break;
                    default:
                        reader.Skip();
                        break;
                }

                if (SkipCompleted)
                { break; }
            }

            return Result;
        }

        /// <summary>
        /// Fills CAD entry i of file FileNr as an arc engraving text with its own font settings.
        /// These are font number, name, height and angle, horizontal spacing, text height,
        /// alignment and the optional counter fields, plus the arc from BOGEN. Reading stops at the
        /// ENGRAVINGTEXTBOGENMAXEZ end tag.
        /// </summary>
        private static bool ReadEngravingMaxEzBogen(XmlReader reader, int i, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            bool Result = true;
            bool SkipCompleted = false;

            // Typ is set before the children are read, so an early stop still leaves the entry
            // typed as this arc text.
            DAT.A.CAD_Daten[FileNr][i].Typ = Konstanten.GR_Text_max_Linien_EZ_Bogen;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "BOGEN":
                                Result = ReadBogenFuerGravur(reader, "BOGEN", ref DAT.A.CAD_Daten[FileNr][i], ref AnzahlGruppenErreicht);
                                // Typ is restored after ReadBogenFuerGravur, so the arc reader
                                // cannot leave the entry with a different type.
                                DAT.A.CAD_Daten[FileNr][i].Typ = Konstanten.GR_Text_max_Linien_EZ_Bogen;
                                break;
                            case "FONTNUMBER":
                                // Every branch in this method assigns Result directly, so the
                                // returned value reflects the last element handled, not all of
                                // them.
                                Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo);
                                break;
                            case "FLIPPED":
                                Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.MirrorFlag);
                                break;
                            case "HSPACING":
                                Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.HSpacing);
                                break;
                            case "FONTHEIGHT":
                                // FONTHEIGHT and FONTANGLE are read with ReadElementWithAttribute,
                                // the same reader used for TEXTHEIGHT, while the font number and
                                // spacing use ReadElementWithSimpleAttribute.
                                Result = Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.FontHeight);
                                break;
                            case "FONTANGLE":
                                Result = Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.FontAngle);
                                break;
                            case "FONTNAME":
                                Result = Xml.ReadTextElement(reader, "FONTNAME", ref DAT.A.CAD_Daten[FileNr][i].GravurText.FontName);
                                break;
                            case "TEXT":
                                Result = Xml.ReadTextElement(reader, "TEXT", ref DAT.A.CAD_Daten[FileNr][i].GravurText.Text);
                                break;
                            case "TEXTALIGN":
                                Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.TextAlign);
                                break;
                            case "TEXTHEIGHT":
                                Result = Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.TextHeight);
                                break;
                            case "GRAVURTEXTMITZAEHLER":
                                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                    Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.GravurtextMitZaehler);
                                break;
                            case "STARTZAHL":
                                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                    Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.Startzahl);
                                break;
                            case "SCHRITTWEITE":
                                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                    Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.Schrittweite);
                                break;
                            case "ZAEHLERSTAND":
                                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                {
                                    Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.Zaehlerstand);
                                    if (Result == true)
                                    {
                                        DAT.A.CAD_Daten[FileNr][i].GravurText.LetztGraviert = (DAT.A.CAD_Daten[FileNr][i].GravurText.LetzteNumSim = DAT.A.CAD_Daten[FileNr][i].GravurText.Zaehlerstand);
                                        // With Zaehlerstand 7 and Schrittweite 2, the last
                                        // engraved and simulated numbers become 7 and the next
                                        // numbers 9.
                                        DAT.A.CAD_Daten[FileNr][i].GravurText.Folgezahl = (DAT.A.CAD_Daten[FileNr][i].GravurText.FolgeNumSim = DAT.A.CAD_Daten[FileNr][i].GravurText.Zaehlerstand + DAT.A.CAD_Daten[FileNr][i].GravurText.Schrittweite);
                                    }
                                }
                                break;
                            case "ZAHLENFOLGEAKTIV":
                                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                    Result = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.ZahlenfolgeAktiv);
                                break;
                            case "COMMONDATA":
                                Result = ReadCOMMONDATA(reader, ref DAT.A.CAD_Daten[FileNr][i], ref AnzahlGruppenErreicht);
                                break;
                            default:
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // The closing tag checked here is ENGRAVINGTEXTBOGENMAXEZ, so the element
                        // must carry that name for the loop to end before the reader runs out.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "ENGRAVINGTEXTBOGENMAXEZ")
                        {
                            SkipCompleted = true;
                        }
                        break;
                    case XmlNodeType.Comment:
                        break;
                    case XmlNodeType.Whitespace:
                        break;
                    default:
                        reader.Skip();
                        break;
                }

                if (SkipCompleted)
                { break; }
            }

            // The result is true when the loop ends without any branch having set it false last,
            // including the case of an element with no children.
            return Result;
        }
    }
}
