/*
 * Reads symbol data for the CAD drawing in two forms. On the XML path, ReadCAD_DATA_Symbol walks
 * the children of a CAD_DATA element and hands each known shape tag to its own Read helper. On the
 * binary path, LoadOldSymbolFile inspects the first record with CheckSymbolVersion and then calls
 * one of two older loaders. CheckXMLSymbolFile is a separate pre-check that accepts an XML file
 * only if its nodes follow the sequence declaration, TESTVERSION comment, SYMBOL element. The
 * readers fill the caller's CAD_DATEN array through ref parameters, so the array the caller passed
 * in may be replaced by a resized one.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using STRUDAT;
using Sprache_nccad;
using System.Globalization;

namespace MISC
{
    public partial class FileImportExport
    {
        #region Symbol einlesen

        /// <summary>
        /// Consumes nodes from the reader until the closing CAD_DATA tag or the end of input, and
        /// stores one CAD_DATEN entry per recognised child element. Entries are written from index
        /// 1 upward, so index 0 is never filled here. Returns false if any element reader returned
        /// false. MeldungAnzeigen is set separately when an element reader flags a faulty element,
        /// whose slot is then given back. sk_sy_gr is only passed on to ReadSymbol.
        /// </summary>
        static private bool ReadCAD_DATA_Symbol(XmlReader reader, ref Strukturen.CAD_DATEN[] CADDatenTempSym,
                                                 ref Strukturen.SKALIEREN_SYMBOL_GROESSE sk_sy_gr, ref bool MeldungAnzeigen)
        {
            // Stays true unless some element reader returns false; a failed read does not stop the
            // loop, so later elements are still read.
            bool Result = true;
            bool EndElement = false;
            // Set by the element readers and reset after each use, so one faulty element does not
            // also mark the next one.
            bool FehlerInEinemElement = false;
            // Cleared first so the flag reports only problems found during this call.
            MeldungAnzeigen = false;
            // Number of entries stored so far, which is also the index of the last used slot.
            int Count = 0;

            // elementweises lesen der Datei bis zu einem EndElement-Tag mit CAD_DATA-Tag
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    // Start eines neuen Elements
                    case XmlNodeType.Element:
                        // Tag names are upper-cased in the invariant culture before matching, so
                        // line, Line and LINE all reach the same case.
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            // Element-Tag ist LINE
                            case "LINE":           // LINIE

                                // Pattern shared by every shape case: claim the next slot, grow
                                // the array by 200 once fewer than 5 slots would remain past it,
                                // set the Typ code, then let the element reader fill the slot.
                                // Example: with length 10, Count 6 is greater than 5, so the array
                                // becomes 210 long before slot 6 is written.
                                Count++;
                                if (Count > CADDatenTempSym.Length - 5)
                                {
                                    Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                                }
                                CADDatenTempSym[Count].Typ = 2;
                                if (!ReadLINE(reader, ref CADDatenTempSym[Count], ref FehlerInEinemElement)) Result = false;
                                // A faulty element gives its slot back. Count drops, so the next
                                // element overwrites the partly filled entry or the final resize
                                // cuts it off, and the caller is told to show a message.
                                if (FehlerInEinemElement)
                                {
                                    Count--;
                                    FehlerInEinemElement = false;
                                    MeldungAnzeigen = true;
                                }
                                break;

                            case "RECTANGLE":  // RECHTECK

                                Count++;
                                if (Count > CADDatenTempSym.Length - 5)
                                {
                                    Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                                }
                                CADDatenTempSym[Count].Typ = 3;
                                if (!ReadRECTANGLE(reader, ref CADDatenTempSym[Count], ref FehlerInEinemElement)) Result = false;
                                if (FehlerInEinemElement)
                                {
                                    Count--;
                                    FehlerInEinemElement = false;
                                    MeldungAnzeigen = true;
                                }
                                break;

                            case "CIRCLE":        // KREIS

                                Count++;
                                if (Count > CADDatenTempSym.Length - 5)
                                {
                                    Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                                }
                                CADDatenTempSym[Count].Typ = 4;
                                // CIRCLE and ARC share ReadCIRCLEARC, which receives the tag name
                                // as a string; only the Typ code, 4 or 5, differs between the two
                                // cases.
                                if (!ReadCIRCLEARC(reader, "CIRCLE", ref CADDatenTempSym[Count], ref FehlerInEinemElement)) Result = false;
                                if (FehlerInEinemElement)
                                {
                                    Count--;
                                    FehlerInEinemElement = false;
                                    MeldungAnzeigen = true;
                                    break;
                                }
                                break;
                            case "ARC":            // BOGEN

                                Count++;
                                if (Count > CADDatenTempSym.Length - 5)
                                {
                                    Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                                }
                                CADDatenTempSym[Count].Typ = 5;
                                if (!ReadCIRCLEARC(reader, "ARC", ref CADDatenTempSym[Count], ref FehlerInEinemElement)) Result = false;
                                if (FehlerInEinemElement)
                                {
                                    Count--;
                                    FehlerInEinemElement = false;
                                    MeldungAnzeigen = true;
                                }
                                break;

                            case "POLYLINE":       // POLYLINE

                                Count++;
                                if (Count > CADDatenTempSym.Length - 5)
                                {
                                    Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                                }
                                CADDatenTempSym[Count].Typ = 6;
                                // POLYLINE, CURVE_INTERPOLATION, CURVE_APPROXIMATION and
                                // D3DPOLYGON all go through ReadPOLYLINE with their own tag name;
                                // apart from that, only the Typ code (6, 14, 15, 52) differs.
                                if (!ReadPOLYLINE(reader, ref CADDatenTempSym[Count], "POLYLINE", ref FehlerInEinemElement)) Result = false;
                                if (FehlerInEinemElement)
                                {
                                    Count--;
                                    FehlerInEinemElement = false;
                                    MeldungAnzeigen = true;
                                }
                                break;

                            case "POINT":      // POINT
                                
                                Count++;
                                if (Count > CADDatenTempSym.Length - 5)
                                {
                                    Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                                }
                                CADDatenTempSym[Count].Typ = 12;
                                if (!ReadPOINT(reader, ref CADDatenTempSym[Count], ref FehlerInEinemElement)) Result = false;
                                if (FehlerInEinemElement)
                                {
                                    Count--;
                                    FehlerInEinemElement = false;
                                    MeldungAnzeigen = true;
                                }
                                break;

                            case "POINTLIST":  // POINTLIST

                                Count++;
                                if (Count > CADDatenTempSym.Length - 5)
                                {
                                    Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                                }
                                CADDatenTempSym[Count].Typ = 13;
                                if (!ReadPOINTLIST(reader, ref CADDatenTempSym[Count], ref FehlerInEinemElement)) Result = false;
                                if (FehlerInEinemElement)
                                {
                                    Count--;
                                    FehlerInEinemElement = false;
                                    MeldungAnzeigen = true;
                                }
                                break;

                            case "OBLONGHOLE":

                                Count++;
                                if (Count > CADDatenTempSym.Length - 5)
                                {
                                    Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                                }
                                CADDatenTempSym[Count].Typ = 17;
                                if (!ReadOBLONGHOL(reader, ref CADDatenTempSym[Count], ref FehlerInEinemElement)) Result = false;
                                if (FehlerInEinemElement)
                                {
                                    Count--;
                                    FehlerInEinemElement = false;
                                    MeldungAnzeigen = true;
                                }
                                break;

                            // Only read when DAT.A.AnwendungVers is 3. Otherwise no slot is
                            // claimed, Count stays unchanged, and the loop simply goes on with the
                            // following nodes.
                            case "PARTINGOFF_GROOVING":     // Ausschlitzung

                                // nur für nccad3
                                if (DAT.A.AnwendungVers == 3)
                                {
                                    Count++;
                                    if (Count > CADDatenTempSym.Length - 5)
                                    {
                                        Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                                    }
                                    CADDatenTempSym[Count].Typ = 51;
                                    if (!ReadPartingOffGrooving(reader, ref CADDatenTempSym[Count], ref FehlerInEinemElement)) Result = false;
                                    if (FehlerInEinemElement)
                                    {
                                        Count--;
                                        FehlerInEinemElement = false;
                                        MeldungAnzeigen = true;
                                    }
                                }
                                break;
                            case "SYMBOL":     // Symbolinsert

                                Count++;
                                if (Count > CADDatenTempSym.Length - 5)
                                {
                                    Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                                }
                                CADDatenTempSym[Count].Typ = 31;
                                // Symbol
                                if (!ReadSymbol(reader, ref CADDatenTempSym[Count], ref sk_sy_gr, ref FehlerInEinemElement)) Result = false;
                                // Collapsed is set after ReadSymbol, so it overrides whatever the
                                // reader left in that field; for a faulty symbol the slot is
                                // released just below anyway.
                                CADDatenTempSym[Count].Collapsed = true;
                                if (FehlerInEinemElement)
                                {
                                    Count--;
                                    FehlerInEinemElement = false;
                                    MeldungAnzeigen = true;
                                }
                                break;

                            case "CURVE_INTERPOLATION":     // Kurve intrerpoliert

                                Count++;
                                if (Count > CADDatenTempSym.Length - 5)
                                {
                                    Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                                }
                                CADDatenTempSym[Count].Typ = 14;
                                if (!ReadPOLYLINE(reader, ref CADDatenTempSym[Count], "CURVE_INTERPOLATION", ref FehlerInEinemElement)) Result = false;
                                if (FehlerInEinemElement)
                                {
                                    Count--;
                                    FehlerInEinemElement = false;
                                    MeldungAnzeigen = true;
                                }
                                break;

                            case "CURVE_APPROXIMATION":     // Kurve approximiert

                                Count++;
                                if (Count > CADDatenTempSym.Length - 5)
                                {
                                    Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                                }
                                CADDatenTempSym[Count].Typ = 15;
                                if (!ReadPOLYLINE(reader, ref CADDatenTempSym[Count], "CURVE_APPROXIMATION", ref FehlerInEinemElement)) Result = false;
                                if (FehlerInEinemElement)
                                {
                                    Count--;
                                    FehlerInEinemElement = false;
                                    MeldungAnzeigen = true;
                                }
                                break;

                            case "D3DPOLYGON":     // 3D Körper

                                Count++;
                                if (Count > CADDatenTempSym.Length - 5)
                                {
                                    Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                                }
                                CADDatenTempSym[Count].Typ = 52;
                                if (!ReadPOLYLINE(reader, ref CADDatenTempSym[Count], "D3DPOLYGON", ref FehlerInEinemElement)) Result = false;
                                if (FehlerInEinemElement)
                                {
                                    Count--;
                                    FehlerInEinemElement = false;
                                    MeldungAnzeigen = true;
                                }
                                break;

                            case "ELLIPSE":     // ELLIPSE
                                
                                Count++;
                                if (Count > CADDatenTempSym.Length - 5)
                                {
                                    Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                                }
                                CADDatenTempSym[Count].Typ = 18;
                                if (!ReadELLIPSE(reader, "ELLIPSE", ref CADDatenTempSym[Count], ref FehlerInEinemElement)) Result = false;
                                if (FehlerInEinemElement)
                                {
                                    Count--;
                                    FehlerInEinemElement = false;
                                    MeldungAnzeigen = true;
                                }
                                break;

                            // Element-Tag ist nichts bekanntes 
                            default:  // elementtag unbekannt

                                // Unknown tags are drained as a whole subtree so their children
                                // are not taken for shapes. After the sub-reader is disposed, the
                                // outer reader stands on the element's end, and the next Read
                                // moves past it.
                                using (XmlReader sub = reader.ReadSubtree()) { while (sub.Read()) { } }
                                break;
                        }
                        break;

                    // Abschlußelement-Tag
                    case XmlNodeType.EndElement:

                        // Closing tags of shape elements also arrive here and are ignored; only
                        // CAD_DATA, compared case-insensitively, ends the loop.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "CAD_DATA")
                        {   // Ende des Elements erreicht
                            // Loop unterbrechen
                            EndElement = true;
                        }
                        break;

                    // uninteressante NodeTypes
                    case XmlNodeType.Comment:
                    case XmlNodeType.Whitespace:
                        break;

                    // Node-Typ nicht interessant
                    case XmlNodeType.SignificantWhitespace:
                    default:

                        // Other node kinds, such as text, are stepped over with Skip before the
                        // loop's own Read advances again.
                        reader.Skip();
                        break;
                }
                // aussteigen, wenn CAD_DATA Element endet
                if (EndElement) break;

            }

            // falls mehr als x Objekte im Element enthalten sind muss der Array noch auf die tatsächliche Anzahl reduziert werden
            Array.Resize(ref CADDatenTempSym, Count + 1);

            // After the resize above the array length is Count + 1, which keeps slot 0 plus the
            // stored entries. Example: three shapes give length 4, and no shapes give length 1, so
            // callers find the entries from index 1.
            return Result;
        }

        /// <summary>
        /// Überprüft die XML Symboldatei (Ist die Datei geöffnet werden XML-Fehler erzeugt, daher vor dem Öffnen checken)
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        private static bool CheckXMLSymbolFile(string FileName)
        {
            // Accepts the file only if nodes arrive in this order: XML declaration, a comment
            // whose text is TESTVERSION in any letter case, then a SYMBOL element. Whitespace, end
            // tags and comments outside that step are ignored, and anything else resets the state
            // to 0.
            bool FileOK = false;
            // Progress through that sequence; each matching node raises it by one, and 3 means all
            // three steps were seen in order.
            int OK = 0;

            try
            {
                // Default settings are used. Because the loop reads through the whole document,
                // malformed XML makes the reader throw, which the catch below turns into false.
                XmlReaderSettings settings = new XmlReaderSettings();
                using (XmlReader reader = XmlReader.Create(FileName, settings))
                {
                    //OK==0 noch keine Element gefunden, 1=XML-Version, 2=Kommenatar vorhanden, 3=NccadElement ok
                    while (reader.Read())
                    {
                        switch (reader.NodeType)
                        {
                            // Dokumenttyp
                            case XmlNodeType.XmlDeclaration:
                                // A declaration only advances the state from 0; in any other state
                                // it resets it.
                                if (OK == 0) { OK++; }
                                else { OK = 0; }
                                break;
                            // Element
                            case XmlNodeType.Element:
                                switch (reader.Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture))
                                {
                                    // Nccad Item ist gefunden
                                    case "SYMBOL":
                                        // The whole SYMBOL element is skipped without being read,
                                        // since only its position in the sequence matters for this
                                        // check.
                                        reader.Skip();
                                        if (OK == 2)
                                        {
                                            OK++;
                                        }
                                        else
                                        {
                                            OK = 0;
                                        }
                                        break;
                                    default:
                                        // Any other element name resets the state, so a file whose
                                        // root element is not SYMBOL fails.
                                        OK = 0;
                                        break;
                                }
                                break;

                            case XmlNodeType.Comment:

                                // Comments count only as the second step; in any other state they
                                // leave the state as it is.
                                if (OK == 1)
                                {
                                    // The comment text is compared whole and without trimming, so
                                    // a comment with spaces around the word does not match and
                                    // resets the state. Example: declaration, then
                                    // <!--TESTVERSION-->, then <SYMBOL> reaches state 3.
                                    if (reader.Value.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == "TESTVERSION")
                                    {
                                        OK++;
                                    }
                                    else
                                    {
                                        OK = 0;
                                    }
                                }
                                break;

                            case XmlNodeType.Whitespace:
                                break;

                            case XmlNodeType.EndElement:
                                break;

                            // Other node kinds, such as processing instructions, reset the state.
                            default:
                                OK = 0;
                                break;
                        }
                    }
                }
                // Only a file whose last state is still 3 passes; any other structure gives false.
                if (OK == 3) FileOK = true;
            }
            catch
            {
                // Missing, unreadable or malformed files end here as false instead of throwing.
                FileOK = false;
            }

            return FileOK;
        }


        /// <summary>
        /// Lädt Symboldatei und sucht nach kodierten 300mm
        /// zur ersten Erkennung von Ausschnitt, Bemaßung nach dem XML auslesen...
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static bool LoadOldSymbolFile(string FileName, Strukturen.ZEICHNUNGSTEILE_COUNT CountZTeil,
                                                ref Strukturen.CAD_DATEN[] CADDatenTempSym,
                                                ref Strukturen.SKALIEREN_SYMBOL_GROESSE sk_sy_gr)
        {
            // Always returned as true. The loaders' outcome is not reported, and exceptions from
            // opening the file in CheckSymbolVersion reach the caller.
            bool Result = true;

            // The version code picks the loader. 0 uses SymbolLadenAlt; 1 and 2 both use
            // OldSymbolLadenV5_UndNeuer and differ only in the third argument, 6 or 7. All calls
            // pass DAT.A.FileNr and fill the caller's array through ref. Any other value loads
            // nothing.
            switch (CheckSymbolVersion(FileName))
            {
                case 0:
                    //Laden der alten nccad2 Symboldatei
                    SymbolLadenAlt(FileName, DAT.A.FileNr, CountZTeil, ref CADDatenTempSym, ref sk_sy_gr);
                    break;
                case 1:     // V5 /NCC32 Zeichnung
                    OldSymbolLadenV5_UndNeuer(FileName, DAT.A.FileNr, 6, CountZTeil, ref CADDatenTempSym, ref sk_sy_gr);
                    break;
                case 2:     // >V5 /neue Dateien erzeugt mit NCC
                    OldSymbolLadenV5_UndNeuer(FileName, DAT.A.FileNr, 7, CountZTeil, ref CADDatenTempSym, ref sk_sy_gr);
                    break;
            }
            return Result;

        }

        /// <summary>
        /// durchsucht die spezielle Symboldatei nach der Versionsangabe (Kodierung des 300er Rechteck)
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        private static Int32 CheckSymbolVersion(string FileName)
        {
            // Only the first fixed-size record is read: 2+2+4+2+2 bytes, then six 4-byte integers
            // and two 4-byte floats, 44 bytes in all, in BinaryReader's little-endian order. A
            // file shorter than that makes one of the Read calls throw EndOfStreamException.
            FileStream Datei = new FileStream(FileName, FileMode.Open, FileAccess.Read);
            BinaryReader binrdrObjektDatei = new BinaryReader(Datei);
            int Result = 0;

            OldNccadObjektTyp DummyBoxen = new OldNccadObjektTyp();
            // Fields are read in the record's layout order; moving one read would shift every
            // later value.
            DummyBoxen.Code = binrdrObjektDatei.ReadInt16();
            DummyBoxen.Layer = binrdrObjektDatei.ReadInt16();
            DummyBoxen.Farbe = binrdrObjektDatei.ReadInt32();
            DummyBoxen.SFlag = binrdrObjektDatei.ReadInt16();
            DummyBoxen.WFlag = binrdrObjektDatei.ReadInt16();
            DummyBoxen.X1 = binrdrObjektDatei.ReadInt32() ;
            DummyBoxen.Y1 = binrdrObjektDatei.ReadInt32() ;
            DummyBoxen.TY1 = binrdrObjektDatei.ReadInt32() ;
            DummyBoxen.X2 = binrdrObjektDatei.ReadInt32() ;
            DummyBoxen.Y2 = binrdrObjektDatei.ReadInt32() ;
            DummyBoxen.TY2 = binrdrObjektDatei.ReadInt32() ;
            DummyBoxen.Winkel1 = binrdrObjektDatei.ReadSingle() ;
            DummyBoxen.Winkel2 = binrdrObjektDatei.ReadSingle() ;

            // Ersten Wert auf 300 prüfen
            if (DummyBoxen.Code == 27)
            {
                // Result rules: Code must be 27, otherwise the result is 0. Angles that are equal
                // and exactly 400 give 1. Otherwise, equal SFlag and WFlag above 596 give 2,
                // whether or not the angles are equal. Example: angles 400/400 give 1 whatever the
                // flags; angles 0/90 with both flags 600 give 2; both flags 596 give 0 because the
                // test is strict.
                if (DummyBoxen.Winkel1 == DummyBoxen.Winkel2) // die kodierten Versionsnummern bei V5 muessen in beide Werte uebertragen werden
                {
                    if (DummyBoxen.Winkel1 == 400)
                    {
                        Result = 1;
                    }
                    else if (DummyBoxen.SFlag == DummyBoxen.WFlag)
                    {
                        // Reached when both angles are equal but not 400; the same flag test as
                        // the branch below then decides between 2 and 0.
                        if (DummyBoxen.SFlag > 596)
                            Result = 2;
                    }
                }
                // zur Kompatibilitaet wird SFlag abgeprüft
                else if (DummyBoxen.SFlag == DummyBoxen.WFlag)
                {
                    if (DummyBoxen.SFlag > 596)
                        Result = 2;
                }
            }

            // Closed here so the file is no longer held open when LoadOldSymbolFile goes on to
            // call a loader with the same file name.
            binrdrObjektDatei.Close();
            Datei.Close();

            return Result;
        }


        #endregion

    }
}
