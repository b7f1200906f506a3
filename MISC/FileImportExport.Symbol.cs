/*
 * Writes a set of CAD objects to an indented XML symbol file and reads such a file back into a CAD
 * object array. SaveSymbol writes the object count and file version first. It then walks array
 * entries 1 through NumberOfCADObjects and writes one element per object, chosen by its Typ code,
 * with a shared COMMONDATA block nested inside, all under Symbol/CAD_DATA. LoadSymbol first checks
 * the file, then streams through it. It reads the count and version and hands the CAD_DATA element
 * to ReadCAD_DATA_Symbol. Finally it resizes the array to count + 1 and stamps every entry with
 * the caller's plane number. Both methods write the static SymbolActFileVersion field.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using INI_FILE_HANDLING;
using MAGL;
using Sprache_nccad;
using STRUDAT;

namespace MISC
{
    public partial class FileImportExport
    {
        /// <summary>
        /// The array is treated as 1-based, so entry 0 is never written, and it must hold at least
        /// NumberOfCADObjects + 1 entries. With a count of zero or less no file is created or
        /// touched at all.
        /// </summary>
        public static void SaveSymbol(string FileName, int FileNr,
                                      int NumberOfCADObjects, Strukturen.CAD_DATEN[] CAD_Daten_Temp)
        {
            // The version is stored before the count check, so it is updated even when nothing is
            // saved.
            SymbolActFileVersion = DAT.A.ActFileVersion;
            if (NumberOfCADObjects > 0)
            {
                DateTime utc;
                int i;
                // Declared outside the try block so the finally block can close it; it stays null
                // if XmlWriter.Create throws.
                XmlWriter xmlOut = null;
                try
                {
                    var xmlOutSetting = new XmlWriterSettings();
                    xmlOutSetting.Indent = true;
                    xmlOutSetting.IndentChars = "  ";
                    utc = DateTime.UtcNow;

                    // XmlWriter.Create creates the file or overwrites an existing one at this
                    // path.
                    xmlOut = XmlWriter.Create(FileName, xmlOutSetting);
                    xmlOut.WriteStartDocument();

                    //------------ Kommentar  ------------
                    xmlOut.WriteComment("Testversion");
                    // Root element, closed at the very end after CAD_DATA.
                    xmlOut.WriteStartElement("Symbol");
                    // The current culture names go into an XML comment; LoadSymbol ignores comment
                    // nodes, so this is informational only.
                    xmlOut.WriteComment(CultureInfo.CurrentCulture.Name + "  " +
                                         CultureInfo.CurrentCulture.ThreeLetterISOLanguageName + "  " +
                                         CultureInfo.CurrentCulture.ThreeLetterWindowsLanguageName + "  " +
                                         CultureInfo.CurrentCulture.DisplayName + "  " +
                                         CultureInfo.CurrentCulture.EnglishName);
                    // The count written here is what LoadSymbol later uses to size its array, so
                    // it must equal the number of objects written below.
                    Xml.WriteElementWithSimpleAttribute(xmlOut, "CADObjects", NumberOfCADObjects);
                    Xml.WriteElementWithSimpleAttribute(xmlOut, "SymbolFileVersion", SymbolActFileVersion);

                    // Wraps all object elements; LoadSymbol passes this whole element to
                    // ReadCAD_DATA_Symbol.
                    xmlOut.WriteStartElement("CAD_DATA");
                    for (i = 1; i <= NumberOfCADObjects; i++)
                    {
                        // Each case opens an element for the object and leaves it open, because
                        // COMMONDATA is nested inside it and the closing WriteEndElement after
                        // COMMONDATA ends it. A case may close only the inner elements it opens
                        // itself.
                        switch (CAD_Daten_Temp[i].Typ)
                        {
                            // Type 2: both end points, the center, the length and the angle of the
                            // line.
                            case 2:
                                xmlOut.WriteStartElement("LINE");
                                Xml.WritePUNKT(xmlOut, "P1", CAD_Daten_Temp[i].Gerade.P1);
                                Xml.WritePUNKT(xmlOut, "P2", CAD_Daten_Temp[i].Gerade.P2);
                                Xml.WritePUNKT(xmlOut, "Center", CAD_Daten_Temp[i].Gerade.M);
                                Xml.WriteElementWithAttribute(xmlOut, "Length", CAD_Daten_Temp[i].Gerade.L);
                                Xml.WriteElementWithAttribute(xmlOut, "Angle", CAD_Daten_Temp[i].Gerade.GradWinkel);
                                break;

                            // Type 3: four corner points, the center before and after rotation,
                            // the sizes, the angles and the reference point flag.
                            case 3:
                                xmlOut.WriteStartElement("RECTANGLE");
                                Xml.WritePUNKT(xmlOut, "P1", CAD_Daten_Temp[i].Rechteck.P1);
                                Xml.WritePUNKT(xmlOut, "P2", CAD_Daten_Temp[i].Rechteck.P2);
                                Xml.WritePUNKT(xmlOut, "P3", CAD_Daten_Temp[i].Rechteck.P3);
                                Xml.WritePUNKT(xmlOut, "P4", CAD_Daten_Temp[i].Rechteck.P4);
                                Xml.WritePUNKT(xmlOut, "Center", CAD_Daten_Temp[i].Rechteck.Mittelpunkt);
                                Xml.WritePUNKT(xmlOut, "CenterRotate", CAD_Daten_Temp[i].Rechteck.MittelpunktVorDrehen);
                                Xml.WriteElementWithAttribute(xmlOut, "Length", CAD_Daten_Temp[i].Rechteck.Laenge);
                                Xml.WriteElementWithAttribute(xmlOut, "Width", CAD_Daten_Temp[i].Rechteck.Breite);
                                Xml.WriteElementWithAttribute(xmlOut, "Angle1", CAD_Daten_Temp[i].Rechteck.Winkel1);
                                Xml.WriteElementWithAttribute(xmlOut, "Angle2", CAD_Daten_Temp[i].Rechteck.Winkel2);
                                Xml.WriteElementWithAttribute(xmlOut, "AngleRotated", CAD_Daten_Temp[i].Rechteck.GradWinkel);
                                Xml.WriteElementWithAttribute(xmlOut, "FlagRefPoint",
                                                               CAD_Daten_Temp[i].Rechteck.Flag_BP);

                                break;

                            // Types 4 and 5 write identical fields from KreisBogen; only the
                            // element name, CIRCLE or ARC, tells them apart.
                            case 4:
                                xmlOut.WriteStartElement("CIRCLE");
                                Xml.WritePUNKT(xmlOut, "Center", CAD_Daten_Temp[i].KreisBogen.M);
                                Xml.WritePUNKT(xmlOut, "P1", CAD_Daten_Temp[i].KreisBogen.Startpunkt);
                                Xml.WritePUNKT(xmlOut, "P2", CAD_Daten_Temp[i].KreisBogen.Endpunkt);
                                Xml.WriteElementWithAttribute(xmlOut, "Radius", CAD_Daten_Temp[i].KreisBogen.Radius);
                                Xml.WriteElementWithAttribute(xmlOut, "Angle1", CAD_Daten_Temp[i].KreisBogen.Startwinkel);
                                Xml.WriteElementWithAttribute(xmlOut, "Angle2", CAD_Daten_Temp[i].KreisBogen.Endwinkel);
                                Xml.WriteElementWithAttribute(xmlOut, "CentralAngle", CAD_Daten_Temp[i].KreisBogen.Zentriwinkel);
                                break;

                            case 5:
                                xmlOut.WriteStartElement("ARC");
                                Xml.WritePUNKT(xmlOut, "Center", CAD_Daten_Temp[i].KreisBogen.M);
                                Xml.WritePUNKT(xmlOut, "P1", CAD_Daten_Temp[i].KreisBogen.Startpunkt);
                                Xml.WritePUNKT(xmlOut, "P2", CAD_Daten_Temp[i].KreisBogen.Endpunkt);
                                Xml.WriteElementWithAttribute(xmlOut, "Radius", CAD_Daten_Temp[i].KreisBogen.Radius);
                                Xml.WriteElementWithAttribute(xmlOut, "Angle1", CAD_Daten_Temp[i].KreisBogen.Startwinkel);
                                Xml.WriteElementWithAttribute(xmlOut, "Angle2", CAD_Daten_Temp[i].KreisBogen.Endwinkel);
                                Xml.WriteElementWithAttribute(xmlOut, "CentralAngle", CAD_Daten_Temp[i].KreisBogen.Zentriwinkel);
                                break;

                            // Points are stored at indices 0 through LastIndex, so the written
                            // count is LastIndex + 1. For example, LastIndex 3 gives
                            // NumberOfPoints 4 and four P elements, and LastIndex -1 gives 0 and
                            // an empty POINTS element.
                            case 6:
                                xmlOut.WriteStartElement("POLYLINE");
                                Xml.WriteElementWithSimpleAttribute(xmlOut, "NumberOfPoints",
                                                                     CAD_Daten_Temp[i].Polygon.LastIndex + 1);
                                xmlOut.WriteStartElement("POINTS");
                                for (var p = 0; p <= CAD_Daten_Temp[i].Polygon.LastIndex; p++)
                                {
                                    Xml.WritePUNKT(xmlOut, "P", CAD_Daten_Temp[i].Polygon.Points[p]);
                                }
                                // Closes only POINTS; POLYLINE stays open for the common data.
                                xmlOut.WriteEndElement();
                                break;

                            // Type 12 stores only its single point, written as Center.
                            case 12:
                                xmlOut.WriteStartElement("POINT");
                                Xml.WritePUNKT(xmlOut, "Center", CAD_Daten_Temp[i].Punkt);
                                break;

                            // Same layout as the polyline, but the points come from PunkteListe
                            // instead of Polygon.
                            case 13:
                                xmlOut.WriteStartElement("POINTLIST");
                                Xml.WriteElementWithSimpleAttribute(xmlOut, "NumberOfPoints",
                                                                     CAD_Daten_Temp[i].PunkteListe.LastIndex + 1);
                                xmlOut.WriteStartElement("POINTS");
                                for (var p = 0; p <= CAD_Daten_Temp[i].PunkteListe.LastIndex; p++)
                                {
                                    Xml.WritePUNKT(xmlOut, "P", CAD_Daten_Temp[i].PunkteListe.Points[p]);
                                }
                                xmlOut.WriteEndElement();
                                break;

                            // Type 17 writes all the rectangle fields, then the four extra points
                            // held in Langloch.
                            case 17:
                                xmlOut.WriteStartElement("OBLONGHOLE");
                                Xml.WritePUNKT(xmlOut, "P1", CAD_Daten_Temp[i].Rechteck.P1);
                                Xml.WritePUNKT(xmlOut, "P2", CAD_Daten_Temp[i].Rechteck.P2);
                                Xml.WritePUNKT(xmlOut, "P3", CAD_Daten_Temp[i].Rechteck.P3);
                                Xml.WritePUNKT(xmlOut, "P4", CAD_Daten_Temp[i].Rechteck.P4);
                                Xml.WritePUNKT(xmlOut, "Center", CAD_Daten_Temp[i].Rechteck.Mittelpunkt);
                                Xml.WritePUNKT(xmlOut, "CenterRotate",
                                                CAD_Daten_Temp[i].Rechteck.MittelpunktVorDrehen);
                                Xml.WriteElementWithAttribute(xmlOut, "Length", CAD_Daten_Temp[i].Rechteck.Laenge);
                                Xml.WriteElementWithAttribute(xmlOut, "Width", CAD_Daten_Temp[i].Rechteck.Breite);
                                Xml.WriteElementWithAttribute(xmlOut, "Angle1", CAD_Daten_Temp[i].Rechteck.Winkel1);
                                Xml.WriteElementWithAttribute(xmlOut, "Angle2", CAD_Daten_Temp[i].Rechteck.Winkel2);
                                Xml.WriteElementWithAttribute(xmlOut, "AngleRotated",
                                                               CAD_Daten_Temp[i].Rechteck.GradWinkel);
                                Xml.WriteElementWithAttribute(xmlOut, "FlagRefPoint",
                                                               CAD_Daten_Temp[i].Rechteck.Flag_BP);
                                Xml.WritePUNKT(xmlOut, "SP1", CAD_Daten_Temp[i].Langloch.SP1);
                                Xml.WritePUNKT(xmlOut, "SP2", CAD_Daten_Temp[i].Langloch.SP2);
                                Xml.WritePUNKT(xmlOut, "EP1", CAD_Daten_Temp[i].Langloch.EP1);
                                Xml.WritePUNKT(xmlOut, "EP2", CAD_Daten_Temp[i].Langloch.EP2);
                                break;

                            // Type 25 writes its point plus the FlagXZ value from Auspann.
                            case 25:
                                xmlOut.WriteStartElement("WorkpieceChangingPosition");
                                Xml.WritePUNKT(xmlOut, "Center", CAD_Daten_Temp[i].Punkt);
                                Xml.WriteElementWithSimpleAttribute(xmlOut, "DirectionXZ",
                                                                     CAD_Daten_Temp[i].Auspann.FlagXZ);
                                break;

                            // Types 14 and 15 use the same point-list layout from Polygon as the
                            // polyline; only the element name differs.
                            case 14:
                                xmlOut.WriteStartElement("Curve_Interpolation");
                                Xml.WriteElementWithSimpleAttribute(xmlOut, "NumberOfPoints",
                                                                     CAD_Daten_Temp[i].Polygon.LastIndex + 1);
                                xmlOut.WriteStartElement("POINTS");
                                for (var p = 0; p <= CAD_Daten_Temp[i].Polygon.LastIndex; p++)
                                {
                                    Xml.WritePUNKT(xmlOut, "P", CAD_Daten_Temp[i].Polygon.Points[p]);
                                }
                                xmlOut.WriteEndElement();
                                break;

                            case 15:
                                xmlOut.WriteStartElement("CURVE_APPROXIMATION");
                                Xml.WriteElementWithSimpleAttribute(xmlOut, "NumberOfPoints",
                                                                     CAD_Daten_Temp[i].Polygon.LastIndex + 1);
                                xmlOut.WriteStartElement("POINTS");
                                for (var p = 0; p <= CAD_Daten_Temp[i].Polygon.LastIndex; p++)
                                {
                                    Xml.WritePUNKT(xmlOut, "P", CAD_Daten_Temp[i].Polygon.Points[p]);
                                }
                                xmlOut.WriteEndElement();
                                break;

                            // Type 18 writes just two points from Ellipse, M as Center and P.
                            case 18:
                                xmlOut.WriteStartElement("ELLIPSE");
                                Xml.WritePUNKT(xmlOut, "Center", CAD_Daten_Temp[i].Ellipse.M);
                                Xml.WritePUNKT(xmlOut, "P", CAD_Daten_Temp[i].Ellipse.P);
                                break;

                            // Type 51 nests the rectangle fields in their own RECTANGLE element,
                            // closed before COMMONDATA. COMMONDATA therefore sits beside RECTANGLE
                            // inside PartingOff_Grooving.
                            case 51:
                                xmlOut.WriteStartElement("PartingOff_Grooving");
                                xmlOut.WriteStartElement("RECTANGLE");
                                Xml.WritePUNKT(xmlOut, "P1", CAD_Daten_Temp[i].Rechteck.P1);
                                Xml.WritePUNKT(xmlOut, "P2", CAD_Daten_Temp[i].Rechteck.P2);
                                Xml.WritePUNKT(xmlOut, "P3", CAD_Daten_Temp[i].Rechteck.P3);
                                Xml.WritePUNKT(xmlOut, "P4", CAD_Daten_Temp[i].Rechteck.P4);
                                Xml.WritePUNKT(xmlOut, "Center", CAD_Daten_Temp[i].Rechteck.Mittelpunkt);
                                Xml.WritePUNKT(xmlOut, "CenterRotate",
                                                CAD_Daten_Temp[i].Rechteck.MittelpunktVorDrehen);
                                Xml.WriteElementWithAttribute(xmlOut, "Length", CAD_Daten_Temp[i].Rechteck.Laenge);
                                Xml.WriteElementWithAttribute(xmlOut, "Width", CAD_Daten_Temp[i].Rechteck.Breite);
                                Xml.WriteElementWithAttribute(xmlOut, "Angle1", CAD_Daten_Temp[i].Rechteck.Winkel1);
                                Xml.WriteElementWithAttribute(xmlOut, "Angle2", CAD_Daten_Temp[i].Rechteck.Winkel2);
                                Xml.WriteElementWithAttribute(xmlOut, "AngleRotated",
                                                               CAD_Daten_Temp[i].Rechteck.GradWinkel);
                                Xml.WriteElementWithAttribute(xmlOut, "FlagRefPoint",
                                                               CAD_Daten_Temp[i].Rechteck.Flag_BP);
                                xmlOut.WriteEndElement();
                                break;

                            // Type 52 uses the same point-list layout as the polyline, from
                            // Polygon.
                            case 52:
                                xmlOut.WriteStartElement("D3DPOLYGON");
                                Xml.WriteElementWithSimpleAttribute(xmlOut, "NumberOfPoints",
                                                                     CAD_Daten_Temp[i].Polygon.LastIndex + 1);
                                xmlOut.WriteStartElement("POINTS");
                                for (var p = 0; p <= CAD_Daten_Temp[i].Polygon.LastIndex; p++)
                                {
                                    Xml.WritePUNKT(xmlOut, "P", CAD_Daten_Temp[i].Polygon.Points[p]);
                                }
                                xmlOut.WriteEndElement();
                                break;

                            // Type 31 writes LastIndex + 1 as NumberOfDrawings, the Index and the
                            // four X/Y values. It then writes each SymbolArray entry from 0
                            // through LastIndex as a D element inside Drawingselement.
                            case 31:
                                xmlOut.WriteStartElement("SYMBOL");
                                Xml.WriteElementWithSimpleAttribute(xmlOut, "NumberOfDrawings",
                                                                     CAD_Daten_Temp[i].Symbol.LastIndex + 1);
                                Xml.WriteElementWithSimpleAttribute(xmlOut, "Index", CAD_Daten_Temp[i].Symbol.Index);
                                Xml.WriteElementWithAttribute(xmlOut, "X1", CAD_Daten_Temp[i].Symbol.X1);
                                Xml.WriteElementWithAttribute(xmlOut, "Y1", CAD_Daten_Temp[i].Symbol.Y1);
                                Xml.WriteElementWithAttribute(xmlOut, "X2", CAD_Daten_Temp[i].Symbol.X2);
                                Xml.WriteElementWithAttribute(xmlOut, "Y2", CAD_Daten_Temp[i].Symbol.Y2);
                                xmlOut.WriteStartElement("Drawingselement");
                                for (var p = 0; p <= CAD_Daten_Temp[i].Symbol.LastIndex; p++)
                                {
                                    Xml.WriteElementWithSimpleAttribute(xmlOut, "D", CAD_Daten_Temp[i].Symbol.SymbolArray[p]);
                                }
                                xmlOut.WriteEndElement();
                                break;
                            // Any other type code becomes UNKNOWN with no type-specific fields. It
                            // still gets COMMONDATA below, but the numeric code itself is not
                            // written.
                            default:
                                xmlOut.WriteStartElement("UNKNOWN");
                                xmlOut.WriteComment("Spezifische Daten");
                                break;
                        }
                        // Written for every object regardless of type, inside the object element
                        // opened by the switch.
                        xmlOut.WriteStartElement("COMMONDATA");
                        Xml.WriteTextElement(xmlOut, "Name", CAD_Daten_Temp[i].TreeName);
                        Xml.WriteElementWithSimpleAttribute(xmlOut, "Documentation", CAD_Daten_Temp[i].Dokumentation);
                        Xml.WriteElementWithSimpleAttribute(xmlOut, "Visible", CAD_Daten_Temp[i].Visible);
                        Xml.WriteElementWithSimpleAttribute(xmlOut, "Locked", CAD_Daten_Temp[i].Gesperrt);
                        Xml.WriteElementWithSimpleAttribute(xmlOut, "Objects", CAD_Daten_Temp[i].Objekte);
                        Xml.WriteElementWithAttribute(xmlOut, "Color", CAD_Daten_Temp[i].Color);
                        Xml.WritePUNKT(xmlOut, "Origin", CAD_Daten_Temp[i].Origin);
                        Xml.WriteElementWithSimpleAttribute(xmlOut, "LineStyle", CAD_Daten_Temp[i].CAD_Linienart);
                        Xml.WriteElementWithSimpleAttribute(xmlOut, "LineSize", CAD_Daten_Temp[i].CAD_Linienbreite);
                        Xml.WriteElementWithSimpleAttribute(xmlOut, "VisibleTree", CAD_Daten_Temp[i].nichtImBaumAnzeigen);
                        Xml.WriteElementWithSimpleAttribute(xmlOut, "PlaneNr", CAD_Daten_Temp[i].EbeneNr);
                        Xml.WriteElementWithSimpleAttribute(xmlOut, "IsSymbol", CAD_Daten_Temp[i].IstSymbol);
                        Xml.WriteElementWithSimpleAttribute(xmlOut, "Collapsed", CAD_Daten_Temp[i].Collapsed);
                        // Technology data goes into a CAMDATA element through WriteCAMDATA.
                        WriteCAMDATA(xmlOut, "CAMDATA", false, CAD_Daten_Temp[i].Technologie);
                        // The first call closes COMMONDATA and the second closes the object
                        // element opened in the switch; dropping either would shift the nesting of
                        // every later object.
                        xmlOut.WriteEndElement();
                        xmlOut.WriteEndElement();
                    }
                    // Closes CAD_DATA, then the Symbol root.
                    xmlOut.WriteEndElement();
                    xmlOut.WriteEndElement();

                    //------------ End Document --------------
                    xmlOut.WriteEndDocument();
                    // Pushes buffered output to the file before the writer is closed.
                    xmlOut.Flush();
                }
                finally
                {
                    // Runs on success and on exceptions alike, releasing the file handle; any
                    // exception still propagates to the caller.
                    if (xmlOut != null) xmlOut.Close();
                }
            }
        }

        /// <summary>
        /// Returns false at once if the file check fails. Otherwise it reads the whole file and
        /// returns false if any element failed to read, without stopping early. Entries 0 through
        /// the read count all end up with plane EbeneNr. Reader exceptions are not caught here.
        /// </summary>
        public static bool LoadSymbol(string FileName, ref int NumberOfCADObjects,
                                      ref Strukturen.CAD_DATEN[] CADDatenTempSym,
                                      ref Strukturen.SKALIEREN_SYMBOL_GROESSE sk_sy_gr, int EbeneNr)
        {
            bool result = true;
            // Reset first, so a file without a CADOBJECTS element yields a count of 0 and an array
            // of one entry.
            NumberOfCADObjects = 0;
            bool LESEN = true;
            bool erreichVar1 = false;
            int i;

            // The file is checked as a symbol file before any parsing; on failure the array and
            // scaling data are left unchanged.
            LESEN = CheckXMLSymbolFile(FileName);
            if (!LESEN)

            {
                return false;
            }
            // Default version used when the file has no SYMBOLFILEVERSION element; the same value
            // is restored when reading that element fails.
            SymbolActFileVersion = 802;
            var xmlSettings = new XmlReaderSettings();
            // The reader is created with DTD validation set in its settings.
            xmlSettings.ValidationType = ValidationType.DTD;
            var xmlreader = XmlReader.Create(FileName, xmlSettings);
            while (xmlreader.Read())
            {
                switch (xmlreader.NodeType)
                {
                    case XmlNodeType.Element:
                        // Names are upper-cased with the invariant culture, so matching ignores
                        // case and the current locale; "Symbol" and "SYMBOL" both hit the same
                        // case.
                        switch (xmlreader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            // Breaking without skipping lets the reader descend into the root's
                            // children on the next Read.
                            case "SYMBOL":
                                break;
                            case "CADOBJECTS":
                                // A failed read marks the result as false but parsing continues
                                // with the next node.
                                if (!Xml.ReadElementWithSimpleAttribute(xmlreader, ref NumberOfCADObjects)) result = false;
                                break;
                            case "SYMBOLFILEVERSION":
                                if (!Xml.ReadElementWithSimpleAttribute(xmlreader, ref SymbolActFileVersion))
                                {
                                    result = false;
                                    SymbolActFileVersion = 802;
                                }
                                break;

                            case "CAD_DATA":
                                // ReadCAD_DATA_Symbol fills the object array and the scaling data
                                // from the whole CAD_DATA element. It also reports through
                                // erreichVar1 whether a warning about the per-plane group maximum
                                // is due.
                                if (!ReadCAD_DATA_Symbol(xmlreader, ref CADDatenTempSym, ref sk_sy_gr, ref erreichVar1)) result = false;
                                if (erreichVar1)
                                {
                                    MessageBox.Show(TexteNccad.GetTextVar1(10456, DAT.A.MaxAnzahlGruppenProEbene.ToString()),
                                                    TexteNccad.GetText(4562),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                                    // Cleared after the warning, so another CAD_DATA element shows
                                    // the message again only if it sets the flag itself.
                                    erreichVar1 = false;
                                }
                                break;

                            default:
                                // The whole unknown element is passed over including its
                                // children, so unrecognized content is ignored rather than parsed
                                // piecewise.
                                xmlreader.ReadSubtree().Close();
                                break;
                        }
                        break;

                    // Comments, including the culture comment SaveSymbol writes, and whitespace
                    // carry no data.
                    case XmlNodeType.Comment:
                    case XmlNodeType.Whitespace:
                        break;

                    // End tags need no action because each handled element is consumed or entered
                    // by its own case.
                    case XmlNodeType.EndElement:
                        break;

                    default:
                        // Other node kinds, such as the XML declaration or stray text, are passed
                        // over with Skip.
                        xmlreader.Skip();
                        break;
                }
            }
            // The reader is closed before the array is resized; nothing after this point reads the
            // file.
            xmlreader.Close();
            // The size is count + 1 because slot 0 is kept and objects occupy 1 through count. For
            // example, CADOBJECTS 5 gives length 6. Extra loaded entries are cut off and missing
            // ones become default entries.
            Array.Resize(ref CADDatenTempSym, NumberOfCADObjects + 1);
            //validplane for symbols
            for (i = 0; i <= NumberOfCADObjects; i++)
            {
                // Every entry, slot 0 included, gets the caller's plane number, overwriting any
                // plane number already stored in the entry.
                CADDatenTempSym[i].EbeneNr = EbeneNr;
            }
            // True only if the file check passed and every count, version and CAD_DATA read
            // succeeded.
            return result;
        }
    }
}
