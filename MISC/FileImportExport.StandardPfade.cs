/*
 * Reads sections of XML settings and project files into the shared application state under DAT.A,
 * and turns runs of segments from an older CAD format into line or polygon records. Each section
 * reader takes a reader already inside a section and loops with Read. It dispatches child elements
 * by their upper-cased invariant-culture name, hands each value to a helper on Xml, skips unknown
 * elements with ReadSubtree().Close(), and stops at the end tag matching the section name it was
 * given. ReadRelays and ReadDoutsRelay pass each child element to a per-item reader, and
 * ReadDefaultPath can finish by calling PruefePfade to fill empty paths with defaults.
 * M3DS_LoadProjectData opens the file itself, fills the first project record and shows any
 * exception in a message box instead of returning a status.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;
using System.Xml;
using INI_FILE_HANDLING;

namespace MISC
{
	public partial class FileImportExport
	{
        /// <summary>
        /// Reads the FILENAME and IMAGE children of a section named Name into ImageFileName and
        /// bmp, returning true unless one of the element reads reports failure. bmp stays null when
        /// no IMAGE element appears, and ImageFileName keeps the caller's value when no FILENAME
        /// element appears. The loop ends at the matching end tag or when the reader runs out of
        /// nodes.
        /// </summary>
        private static bool ReadBitmap(XmlReader reader, string Name, Int32 FileNr, out Bitmap bmp, ref string ImageFileName)
        {
            // Despite its name, true means success: it is only cleared when a read helper returns
            // false, and a later successful read does not set it back.
            bool ErrorOccured = true;
            bool EndenTag = false;
            // Set before reading so the out parameter is assigned even when the section holds no
            // IMAGE element.
            bmp = null;
            // Read returns false at the end of input, which also ends the loop if the section is
            // never closed.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            // Element names are compared upper-cased with the invariant culture,
                            // so FileName, filename and FILENAME are all accepted.
                            switch (reader.Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture))
                            {
                                case "FILENAME":
                                    if (!Xml.ReadTextElement(reader, "FILENAME", ref ImageFileName))
                                    {
                                        ErrorOccured = false;
                                    }
                                    break;
                                case "IMAGE":
                                    if (!Xml.ReadBitmap(reader, "IMAGE", ref bmp))
                                    {
                                        ErrorOccured = false;
                                    }
                                    break;
                                default:
                                    // Closing a subtree reader leaves the outer reader on the end
                                    // tag of the unknown element, so the next Read steps past it
                                    // and any nested elements with the names above are not
                                    // dispatched here.
                                    reader.ReadSubtree().Close();
                                    break;
                            }
                            break;
                        }
                    case XmlNodeType.Comment:
                    case XmlNodeType.EndElement:
                        {
                            // Comment nodes are tested the same way as end tags; reading stops at
                            // the node whose name equals Name, compared without regard to case,
                            // while end tags of nested elements fall through and reading goes on.
                            if (reader.Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture))
                            {
                                EndenTag = true;
                            }
                            break;
                        }
                    case XmlNodeType.Whitespace:
                        {
                            break;
                        }
                    default:
                        {
                            // Text, CDATA and other node kinds are passed over with Skip before
                            // the loop reads on.
                            reader.Skip();
                            break;
                        }
                }

                // Leaving here keeps the reader on the section's end tag, so the caller continues
                // with the node after it.
                if (EndenTag)
                {
                    break;
                }

            }

            return ErrorOccured;
        }

        /// <summary>
        /// Opens FileName as XML and writes each recognised element into the first project record,
        /// DAT.A.M3DCABprojekt[0], in whatever order the elements appear. Values missing from the
        /// file leave the existing fields unchanged, so a caller wanting a clean project must reset
        /// the record first. Any exception, from opening, parsing, DTD validation or a helper, is
        /// caught and its message is shown to the user.
        /// </summary>
        public static void M3DS_LoadProjectData(string FileName)
        {
            bool ErrorOccured = true;
            string laser;

            laser = "";
            try
            {

                System.Xml.XmlReaderSettings xmlReaderSettings = new System.Xml.XmlReaderSettings();
                // DTD processing is enabled and validation is set to DTD, so the document type
                // declaration is parsed and the content is checked against it while reading;
                // validation errors surface as exceptions handled by the catch below.
                xmlReaderSettings.DtdProcessing = System.Xml.DtdProcessing.Parse;
                xmlReaderSettings.ValidationType = System.Xml.ValidationType.DTD;
                var xmlreader = XmlReader.Create(FileName, xmlReaderSettings);
                // Unlike the section readers, this loop has no end-tag stop and runs until the
                // reader reaches the end of the file.
                while (xmlreader.Read())
                {

                    switch (xmlreader.NodeType)
                    {
                        case XmlNodeType.Element:
                            {
                                switch (xmlreader.Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture))
                                {
                                    // The root element is only entered, not consumed, so the
                                    // loop's next Read moves into its children.
                                    case "PROJECTDATA":
                                        break;

                                    case "PROJECT_NAME":
                                        // Text elements are read with their tag name passed in,
                                        // while the numeric and flag fields below go through
                                        // ReadElementWithSimpleAttribute, which is given only the
                                        // reader and the target field.
                                        if (!Xml.ReadTextElement(xmlreader, "PROJECT_NAME", ref DAT.A.M3DCABprojekt[0].ProjektName))
                                        {
                                            ErrorOccured = false;
                                        }

                                        break;

                                    case "PROJECT_TYPE":
                                        if (!Xml.ReadElementWithSimpleAttribute(xmlreader, ref DAT.A.M3DCABprojekt[0].Projekttyp))
                                        {
                                            ErrorOccured = false;
                                        }

                                        break;

                                    case "PICTURES_NUMBER":
                                        if (!Xml.ReadElementWithSimpleAttribute(xmlreader, ref DAT.A.M3DCABprojekt[0].BilderAnzahl))
                                        {
                                            ErrorOccured = false;
                                        }

                                        break;

                                    case "PICTURE_PATH":
                                        if (!Xml.ReadTextElement(xmlreader, "PICTURE_PATH", ref DAT.A.M3DCABprojekt[0].BilderSpeicherpfad))
                                        {
                                            ErrorOccured = false;
                                        }

                                        break;

                                    case "LASER_COLOR":
                                        if (!Xml.ReadTextElement(xmlreader, "LASER_COLOR", ref laser))
                                        {
                                            ErrorOccured = false;
                                        }

                                        // The colour is set by name with Color.FromName even when
                                        // the text read failed, using whatever laser holds at that
                                        // point, which starts as the empty string set above.
                                        DAT.A.M3DCABprojekt[0].LaserFarbe = Color.FromName(laser);
                                        break;

                                    case "LASERPOSITION_RIGHT":
                                        if (!Xml.ReadElementWithSimpleAttribute(xmlreader, ref DAT.A.M3DCABprojekt[0].LaserPositionRechts))
                                        {
                                            ErrorOccured = false;
                                        }

                                        break;

                                    case "REFERENCE_0_DEGREE":
                                        if (!Xml.ReadElementWithSimpleAttribute(xmlreader, ref DAT.A.M3DCABprojekt[0].pix0gradReferenz))
                                        {
                                            ErrorOccured = false;
                                        }

                                        break;

                                    case "REFERENCE_45_DEGREE":
                                        if (!Xml.ReadElementWithSimpleAttribute(xmlreader, ref DAT.A.M3DCABprojekt[0].pix45gradReferenz))
                                        {
                                            ErrorOccured = false;
                                        }

                                        break;

                                    case "SNAPSHOTMODE_AUTOMATIC":
                                        if (!Xml.ReadElementWithSimpleAttribute(xmlreader, ref DAT.A.M3DCABprojekt[0].SnapshotModusAutomatisch))
                                        {
                                            ErrorOccured = false;
                                        }

                                        break;

                                    case "STEP":
                                        if (!Xml.ReadElementWithSimpleAttribute(xmlreader, ref DAT.A.M3DCABprojekt[0].Step))
                                        {
                                            ErrorOccured = false;
                                        }

                                        break;

                                    case "REFERENCE_RADIUS":
                                        // REFERENCE_RADIUS is the one field read through
                                        // ReadElementWithAttribute instead of the simple-attribute
                                        // variant.
                                        if (!Xml.ReadElementWithAttribute(xmlreader, ref DAT.A.M3DCABprojekt[0].ReferenzRadius))
                                        {
                                            ErrorOccured = false;
                                        }

                                        break;

                                    case "DIFFERENCEVALUE":
                                        if (!Xml.ReadElementWithSimpleAttribute(xmlreader, ref DAT.A.M3DCABprojekt[0].intDifferenzwert))
                                        {
                                            ErrorOccured = false;
                                        }

                                        break;

                                    case "THRESHOLD":
                                        if (!Xml.ReadElementWithSimpleAttribute(xmlreader, ref DAT.A.M3DCABprojekt[0].intSchwellwert))
                                        {
                                            ErrorOccured = false;
                                        }

                                        break;

                                    case "POINTDISTANCE":
                                        if (!Xml.ReadElementWithSimpleAttribute(xmlreader, ref DAT.A.M3DCABprojekt[0].intReduktionsFaktor))
                                        {
                                            ErrorOccured = false;
                                        }

                                        break;

                                    default:
                                        {
                                            // Unrecognised elements are skipped whole, including
                                            // any children.
                                            xmlreader.ReadSubtree().Close();
                                            break;
                                        }
                                }

                                break;
                            }

                        case XmlNodeType.Comment:
                        case XmlNodeType.Whitespace:
                            {
                                break;
                            }

                        // End tags, including the closing PROJECTDATA tag, are passed over without
                        // ending the loop.
                        case XmlNodeType.EndElement:
                            {
                                break;
                            }

                        default:
                            {
                                xmlreader.Skip();
                                break;
                            }
                    }

                }

                // Releases the file opened by XmlReader.Create.
                xmlreader.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Appends one CAD record built from the old-format segments ZTeil[SIndex..EIndex] at the
        /// next slot of CadData, incrementing AnzahlCadDaten first so it ends as the index of the
        /// new record. A run of one segment becomes a line through CreateNewGeradeFromOld; longer
        /// runs become a record whose Typ and tree label follow PolyType, with a per-kind counter
        /// in Count giving the running number in the label. GNumbers, GNames, FileNr and
        /// AnzahlGruppenErreicht are passed on to the helpers that fill group and other common
        /// data.
        /// </summary>
        private static void CreateNewPolygonFromOld(Int32 SIndex, Int32 EIndex, Int16 PolyType, ref STRUDAT.Strukturen.ZEICHNUNGSTEILE_COUNT Count, OldNccadObjektTyp[] ZTeil, ref STRUDAT.Strukturen.CAD_DATEN[] CadData, Int32[] GNumbers, string[] GNames, ref Int32 AnzahlCadDaten, Int32 FileNr, bool IstSymbol, ref bool AnzahlGruppenErreicht)
        {
            STRUDAT.Strukturen.PUNKT P;
            Int32 i;
            Int32 PNR;
            Int32 LIndex = 0;

            // A single segment is stored as a line, not as a one-segment polygon.
            if ((EIndex == SIndex))
            {
                AnzahlCadDaten += 1;
                // The array grows by 200 slots once the new index comes within five of its length;
                // with 100 slots, index 96 exceeds 95 and the array is resized to 300, so the
                // writes below stay in range.
                if (AnzahlCadDaten > (CadData.Length - 5))
                {
                    System.Array.Resize(ref CadData, (CadData.Length + 200));
                }

                Count.Geraden += 1;
                // The counter is raised before use, so the first line gets number 1 in its label.
                LIndex = Count.Geraden;
                CreateNewGeradeFromOld(ZTeil[SIndex], ref CadData[AnzahlCadDaten], LIndex, GNumbers, GNames, FileNr, ref AnzahlGruppenErreicht);
                // A line's origin is its first end point P1, copied after the helper has filled
                // the record.
                CadData[AnzahlCadDaten].Origin.X = CadData[AnzahlCadDaten].Gerade.P1.X;
                CadData[AnzahlCadDaten].Origin.Y = CadData[AnzahlCadDaten].Gerade.P1.Y;
                CadData[AnzahlCadDaten].Origin.Z = CadData[AnzahlCadDaten].Gerade.P1.Z;
            }
            else
            {
                //  Es handelt sich um ein Polygon
                AnzahlCadDaten += 1;
                if (AnzahlCadDaten > (CadData.Length - 5))
                {
                    System.Array.Resize(ref CadData, (CadData.Length + 200));
                }

                // PolyType 4, 9, 10 and 52 map to Typ 6, 14, 15 and 52, each with its own counter
                // and language text for the tree label; any other PolyType leaves Typ and TreeName
                // as they were and LIndex at 0.
                if (PolyType == 4)
                {
                    Count.Polygone += 1;
                    LIndex = Count.Polygone;
                    CadData[AnzahlCadDaten].Typ = 6;
                    CadData[AnzahlCadDaten].TreeName = Sprache_nccad.TexteNccad.GetText(1237) + " " + LIndex.ToString();
                }
                else if (PolyType == 9)
                {
                    Count.Interpolation += 1;
                    LIndex = Count.Interpolation;
                    CadData[AnzahlCadDaten].Typ = 14;
                    CadData[AnzahlCadDaten].TreeName = Sprache_nccad.TexteNccad.GetText(3316) + " " + LIndex.ToString();
                }
                else if (PolyType == 10)
                {
                    Count.Approximation += 1;
                    LIndex = Count.Approximation;
                    CadData[AnzahlCadDaten].Typ = 15;
                    CadData[AnzahlCadDaten].TreeName = Sprache_nccad.TexteNccad.GetText(3317) + " " + LIndex.ToString();
                }
                else if (PolyType == 52)
                {
                    Count.D3DPolygon += 1;
                    LIndex = Count.D3DPolygon;
                    CadData[AnzahlCadDaten].Typ = 52;
                    CadData[AnzahlCadDaten].TreeName = Sprache_nccad.TexteNccad.GetText(5455) + " " + LIndex.ToString();
                }

                // LastIndex starts as the segment count and the point array gets one more slot,
                // since n connected segments have n+1 corner points; for SIndex 3 and EIndex 5
                // that gives LastIndex 3 and four points.
                CadData[AnzahlCadDaten].Polygon.LastIndex = EIndex - SIndex + 1;
                CadData[AnzahlCadDaten].Polygon.Points.P = new STRUDAT.Strukturen.PUNKT[CadData[AnzahlCadDaten].Polygon.LastIndex + 1];
                PNR = 0;
                // Type 52 keeps Z coordinates; the other types convert through the two-argument
                // overload.
                if (PolyType == 52)
                {
                    //  Polygon besteht aus 3D-Geraden
                    for (i = SIndex; i <= EIndex; i++)
                    {
                        // A segment whose start and end coincide adds no point, so zero-length
                        // segments do not create duplicate corners; & on bools evaluates all three
                        // comparisons but gives the same result as &&.
                        if (!((ZTeil[i].X1 == ZTeil[i].X2) & (ZTeil[i].Y1 == ZTeil[i].Y2) & (ZTeil[i].Z1 == ZTeil[i].Z2)))
                        {
                            P = OldCadIntCoord2Punkt(ZTeil[i].X1, ZTeil[i].Y1, ZTeil[i].Z1);
                            CadData[AnzahlCadDaten].Polygon.Points[PNR] = P;
                            PNR += 1;
                        }

                    }

                    // The loop stored only start points, so the end point of the last segment
                    // closes the point list; it is added even when that last segment was
                    // zero-length.
                    P = OldCadIntCoord2Punkt(ZTeil[EIndex].X2, ZTeil[EIndex].Y2, ZTeil[EIndex].Z2);
                }
                else
                {
                    //  Polygon besteht aus 2D-Geraden
                    for (i = SIndex; i <= EIndex; i++)
                    {
                        // In 2D only X and Y decide whether a segment is zero-length.
                        if (!((ZTeil[i].X1 == ZTeil[i].X2) && (ZTeil[i].Y1 == ZTeil[i].Y2)))
                        {
                            P = OldCadIntCoord2Punkt(ZTeil[i].X1, ZTeil[i].Y1);
                            CadData[AnzahlCadDaten].Polygon.Points[PNR] = P;
                            PNR += 1;
                        }

                    }

                    P = OldCadIntCoord2Punkt(ZTeil[EIndex].X2, ZTeil[EIndex].Y2);
                }

                // PNR is the number of start points kept, so the end point lands directly after
                // them.
                CadData[AnzahlCadDaten].Polygon.Points[PNR] = P;

                // When segments were dropped, the array is trimmed to PNR+1 points and LastIndex
                // to PNR; for three segments with the middle one zero-length, PNR is 2, the end
                // point sits at index 2 and the array shrinks from four points to three. If every
                // segment is zero-length, only the end point remains and LastIndex becomes 0.
                if ((PNR < (EIndex - SIndex + 1)))
                {
                    i = CadData[AnzahlCadDaten].Polygon.Points.P.GetUpperBound(0);
                    System.Array.Resize(ref CadData[AnzahlCadDaten].Polygon.Points.P, (PNR + 1));
                    i = CadData[AnzahlCadDaten].Polygon.Points.P.GetUpperBound(0);
                    CadData[AnzahlCadDaten].Polygon.LastIndex = PNR;
                }

                // The origin is the first stored point, read after trimming.
                CadData[AnzahlCadDaten].Origin.X = CadData[AnzahlCadDaten].Polygon.Points[0].X;
                CadData[AnzahlCadDaten].Origin.Y = CadData[AnzahlCadDaten].Polygon.Points[0].Y;
                CadData[AnzahlCadDaten].Origin.Z = CadData[AnzahlCadDaten].Polygon.Points[0].Z;
                // The flag is only set here, not cleared, so a false IstSymbol keeps whatever the
                // record already holds.
                if (IstSymbol)
                {
                    CadData[AnzahlCadDaten].IstSymbol = true;
                }

                // Common data such as group membership is taken from the first segment of the run
                // alone.
                CreateCommonDataFromOldCadZTeil(ZTeil[SIndex], ref CadData[AnzahlCadDaten], GNumbers, GNames, FileNr, ref AnzahlGruppenErreicht);
            }
        }
        /// <summary>
        /// Reads the default-path section named Name into the fields of DAT.A.InitPfade, one child
        /// element per path, and optionally fills gaps from DAT.A.DefaultPfade. The returned flag
        /// is overwritten by every path read, so it reflects only the last recognised element; with
        /// no recognised element it stays true. Elements missing from the section leave their
        /// fields unchanged.
        /// </summary>
        private static bool ReadDefaultPath(XmlReader reader, string Name, bool CheckPfade)
        {
            bool ErrorOccured = true;
            bool EndenTag = false;

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            switch (reader.Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture))
                            {
                                case "CAD":
                                    ErrorOccured = Xml.ReadTextElement(reader, "CAD", ref DAT.A.InitPfade.pCADpfad);
                                    break;
                                case "CNC":
                                    ErrorOccured = Xml.ReadTextElement(reader, "CNC", ref DAT.A.InitPfade.pCNCpfad);
                                    break;
                                case "DXF":
                                    ErrorOccured = Xml.ReadTextElement(reader, "DXF", ref DAT.A.InitPfade.pDXFpfad);
                                    break;
                                case "HPGL":
                                    ErrorOccured = Xml.ReadTextElement(reader, "HPGL", ref DAT.A.InitPfade.pHPGLpfad);
                                    break;
                                case "STL":
                                    ErrorOccured = Xml.ReadTextElement(reader, "STL", ref DAT.A.InitPfade.pSTLpfad);
                                    break;
                                case "SURFACE":
                                    ErrorOccured = Xml.ReadTextElement(reader, "SURFACE", ref DAT.A.InitPfade.pABTASTPfad);
                                    break;
                                case "BMP":
                                    ErrorOccured = Xml.ReadTextElement(reader, "BMP", ref DAT.A.InitPfade.pBILDERpfad);
                                    break;
                                case "SYMBOL":
                                    ErrorOccured = Xml.ReadTextElement(reader, "SYMBOL", ref DAT.A.InitPfade.pSYMBOLEpfad);
                                    break;
                                case "HELP":
                                    ErrorOccured = Xml.ReadTextElement(reader, "HELP", ref DAT.A.InitPfade.pHILFE);
                                    // Only a folder is kept for HELP: if the stored value has a
                                    // file extension it is cut back to its directory, so
                                    // Help\manual.chm becomes Help.
                                    if (Path.GetExtension(DAT.A.InitPfade.pHILFE) != string.Empty) DAT.A.InitPfade.pHILFE = Path.GetDirectoryName(DAT.A.InitPfade.pHILFE);
                                    break;
                                case "VIDEO":
                                    ErrorOccured = Xml.ReadTextElement(reader, "VIDEO", ref DAT.A.InitPfade.pLERNVIDEO);
                                    break;
                                case "SCANPICTURE":
                                    // Files with IniFileVersion below 8004 have the helper read
                                    // this element under the name SCANPICTURE; from 8004 on the
                                    // helper is given SCANPROJECTS instead. Both fill the scan
                                    // project path, the same field the SCANPROJECTS case fills.
                                    if (DAT.A.IniFileVersion < 8004)
                                    {
                                        ErrorOccured = Xml.ReadTextElement(reader, "SCANPICTURE", ref DAT.A.InitPfade.pS3D_SCANPROJEKTESPEICHERPFAD);
                                    }
                                    else
                                    {
                                        ErrorOccured = Xml.ReadTextElement(reader, "SCANPROJECTS", ref DAT.A.InitPfade.pS3D_SCANPROJEKTESPEICHERPFAD);
                                    }

                                    break;
                                case "SCANPROJECTS":
                                    ErrorOccured = Xml.ReadTextElement(reader, "SCANPROJECTS", ref DAT.A.InitPfade.pS3D_SCANPROJEKTESPEICHERPFAD);
                                    break;
                                case "TOOLS":
                                    ErrorOccured = Xml.ReadTextElement(reader, "TOOLS", ref DAT.A.InitPfade.pWERKZEUGE);
                                    break;
                                case "MAKRO_BASIC":
                                    ErrorOccured = Xml.ReadTextElement(reader, "MAKRO_BASIC", ref DAT.A.InitPfade.pMAKROS_BASIC);
                                    break;
                                case "MAKRO_INDIVIDUAL":
                                    ErrorOccured = Xml.ReadTextElement(reader, "MAKRO_INDIVIDUAL", ref DAT.A.InitPfade.pMAKROS_INDIVIDUAL);
                                    break;
                                case "LICENCE":
                                    ErrorOccured = Xml.ReadTextElement(reader, "LICENCE", ref DAT.A.InitPfade.pfnLIZENZ);
                                    break;
                                case "SCANAPPLICATION":
                                    ErrorOccured = Xml.ReadTextElement(reader, "SCANAPPLICATION", ref DAT.A.InitPfade.pfnS3D_SCAN3DSOFTWAREPFAD);
                                    break;
                                // These three elements are recognised but left unread: the next
                                // Read moves into their content, where child elements hit the
                                // default branch and are skipped, and their end tags pass through
                                // because they do not match Name.
                                case "LIST":
                                    // kann keinem mehr der gerade genannten Parameter zugeordnet werden
                                    break;
                                case "DXFLAYERORDER":
                                    // kann keinem mehr der gerade genannten Parameter zugeordnet werden
                                    break;
                                case "CADTEMPLATE":
                                    // kann keinem mehr der gerade genannten Parameter zugeordnet werden
                                    break;
                                case "SERVICE":
                                    ErrorOccured = Xml.ReadTextElement(reader, "SERVICE", ref DAT.A.InitPfade.pSERVICE_DATEIEN);
                                    break;

                                case "PUBLIC_ROOT":
                                    ErrorOccured = Xml.ReadTextElement(reader, "PUBLIC_ROOT", ref DAT.A.InitPfade.pPublicPathRoot);
                                    break;
                                case "PUBLIC_ROOT_GLOBAL":
                                    ErrorOccured = Xml.ReadTextElement(reader, "PUBLIC_ROOT_GLOBAL", ref DAT.A.InitPfade.pPublicPathRootGlobal);
                                    break;
                                case "PUBLIC_ROOT_MILL":
                                    ErrorOccured = Xml.ReadTextElement(reader, "PUBLIC_ROOT_MILL", ref DAT.A.InitPfade.pPublicPathRootMilling);
                                    break;
                                case "PUBLIC_ROOT_PRINT":
                                    ErrorOccured = Xml.ReadTextElement(reader, "PUBLIC_ROOT_PRINT", ref DAT.A.InitPfade.pPublicPathRootPrinting);
                                    break;
                                case "PUBLIC_ROOT_SCAN":
                                    ErrorOccured = Xml.ReadTextElement(reader, "PUBLIC_ROOT_SCAN", ref DAT.A.InitPfade.pPublicPathRootScanning);
                                    break;
                                case "PUBLIC_ROOT_TURN":
                                    ErrorOccured = Xml.ReadTextElement(reader, "PUBLIC_ROOT_TURN", ref DAT.A.InitPfade.pPublicPathRootTurning);
                                    break;
                                default:
                                    // Unknown elements are skipped with all their children.
                                    reader.ReadSubtree().Close();
                                    break;
                            }

                            break;
                        }

                    case XmlNodeType.Comment:
                    case XmlNodeType.EndElement:
                        {
                            // The section ends at the end tag whose name matches Name without
                            // regard to case.
                            if (reader.Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture))
                            {
                                EndenTag = true;
                            }

                            break;
                        }

                    case XmlNodeType.Whitespace:
                        {
                            break;
                        }

                    default:
                        {
                            reader.Skip();
                            break;
                        }
                }

                if (EndenTag)
                {
                    break;
                }

            }

            // Runs after the whole section is read, so defaults only replace paths that are still
            // empty or null after every element has had its chance to set them.
            if (CheckPfade) PruefePfade();

            return ErrorOccured;
        }

        /// <summary>
        /// Replaces each InitPfade path that is empty with the matching DefaultPfade value,
        /// covering every path field that ReadDefaultPath fills. Each field has its own try, so a
        /// null field, whose Length access throws, is also replaced, and a failure on one field
        /// does not stop the checks on the rest. Paths that already hold text are kept as they are,
        /// whether or not they exist on disk.
        /// </summary>
        private static void PruefePfade()
        {
            try
            {
                // An empty string fails the Length test and takes the default; a null string
                // throws and the catch assigns the same default.
                if (!(DAT.A.InitPfade.pCADpfad.Length > 0)) DAT.A.InitPfade.pCADpfad = DAT.A.DefaultPfade.pCADpfad;
            }
            catch { DAT.A.InitPfade.pCADpfad = DAT.A.DefaultPfade.pCADpfad; }

            try
            {
                if (!(DAT.A.InitPfade.pCNCpfad.Length > 0)) DAT.A.InitPfade.pCNCpfad = DAT.A.DefaultPfade.pCNCpfad;
            }
            catch { DAT.A.InitPfade.pCNCpfad = DAT.A.DefaultPfade.pCNCpfad; }

            try
            {
                if (!(DAT.A.InitPfade.pDXFpfad.Length > 0)) DAT.A.InitPfade.pDXFpfad = DAT.A.DefaultPfade.pDXFpfad;
            }
            catch { DAT.A.InitPfade.pDXFpfad = DAT.A.DefaultPfade.pDXFpfad; }

            try
            {
                if (!(DAT.A.InitPfade.pHPGLpfad.Length > 0)) DAT.A.InitPfade.pHPGLpfad = DAT.A.DefaultPfade.pHPGLpfad;
            }
            catch { DAT.A.InitPfade.pHPGLpfad = DAT.A.DefaultPfade.pHPGLpfad; }

            try
            {
                if (!(DAT.A.InitPfade.pSTLpfad.Length > 0)) DAT.A.InitPfade.pSTLpfad = DAT.A.DefaultPfade.pSTLpfad;
            }
            catch { DAT.A.InitPfade.pSTLpfad = DAT.A.DefaultPfade.pSTLpfad; }

            try
            {
                if (!(DAT.A.InitPfade.pABTASTPfad.Length > 0)) DAT.A.InitPfade.pABTASTPfad = DAT.A.DefaultPfade.pABTASTPfad;
            }
            catch { DAT.A.InitPfade.pABTASTPfad = DAT.A.DefaultPfade.pABTASTPfad; }

            try
            {
                if (!(DAT.A.InitPfade.pBILDERpfad.Length > 0)) DAT.A.InitPfade.pBILDERpfad = DAT.A.DefaultPfade.pBILDERpfad;
            }
            catch { DAT.A.InitPfade.pBILDERpfad = DAT.A.DefaultPfade.pBILDERpfad; }

            try
            {
                if (!(DAT.A.InitPfade.pSYMBOLEpfad.Length > 0)) DAT.A.InitPfade.pSYMBOLEpfad = DAT.A.DefaultPfade.pSYMBOLEpfad;
            }
            catch { DAT.A.InitPfade.pSYMBOLEpfad = DAT.A.DefaultPfade.pSYMBOLEpfad; }

            try
            {
                // The help path is checked as stored, after ReadDefaultPath has already cut it
                // back to a folder.
                if (!(DAT.A.InitPfade.pHILFE.Length > 0)) DAT.A.InitPfade.pHILFE = DAT.A.DefaultPfade.pHILFE;
            }
            catch { DAT.A.InitPfade.pHILFE = DAT.A.DefaultPfade.pHILFE; }

            try
            {
                if (!(DAT.A.InitPfade.pLERNVIDEO.Length > 0)) DAT.A.InitPfade.pLERNVIDEO = DAT.A.DefaultPfade.pLERNVIDEO;
            }
            catch { DAT.A.InitPfade.pLERNVIDEO = DAT.A.DefaultPfade.pLERNVIDEO; }

            try
            {
                if (!(DAT.A.InitPfade.pS3D_SCANPROJEKTESPEICHERPFAD.Length > 0)) DAT.A.InitPfade.pS3D_SCANPROJEKTESPEICHERPFAD = DAT.A.DefaultPfade.pS3D_SCANPROJEKTESPEICHERPFAD;
            }
            catch { DAT.A.InitPfade.pS3D_SCANPROJEKTESPEICHERPFAD = DAT.A.DefaultPfade.pS3D_SCANPROJEKTESPEICHERPFAD; }

            try
            {
                if (!(DAT.A.InitPfade.pWERKZEUGE.Length > 0)) DAT.A.InitPfade.pWERKZEUGE = DAT.A.DefaultPfade.pWERKZEUGE;
            }
            catch { DAT.A.InitPfade.pWERKZEUGE = DAT.A.DefaultPfade.pWERKZEUGE; }

            try
            {
                if (!(DAT.A.InitPfade.pMAKROS_BASIC.Length > 0)) DAT.A.InitPfade.pMAKROS_BASIC = DAT.A.DefaultPfade.pMAKROS_BASIC;
            }
            catch { DAT.A.InitPfade.pMAKROS_BASIC = DAT.A.DefaultPfade.pMAKROS_BASIC; }

            try
            {
                if (!(DAT.A.InitPfade.pMAKROS_INDIVIDUAL.Length > 0)) DAT.A.InitPfade.pMAKROS_INDIVIDUAL = DAT.A.DefaultPfade.pMAKROS_INDIVIDUAL;
            }
            catch { DAT.A.InitPfade.pMAKROS_INDIVIDUAL = DAT.A.DefaultPfade.pMAKROS_INDIVIDUAL; }

            try
            {
                if (!(DAT.A.InitPfade.pfnLIZENZ.Length > 0)) DAT.A.InitPfade.pfnLIZENZ = DAT.A.DefaultPfade.pfnLIZENZ;
            }
            catch { DAT.A.InitPfade.pfnLIZENZ = DAT.A.DefaultPfade.pfnLIZENZ; }

            try
            {
                if (!(DAT.A.InitPfade.pfnS3D_SCAN3DSOFTWAREPFAD.Length > 0)) DAT.A.InitPfade.pfnS3D_SCAN3DSOFTWAREPFAD = DAT.A.DefaultPfade.pfnS3D_SCAN3DSOFTWAREPFAD;
            }
            catch { DAT.A.InitPfade.pfnS3D_SCAN3DSOFTWAREPFAD = DAT.A.DefaultPfade.pfnS3D_SCAN3DSOFTWAREPFAD; }

            try
            {
                if (!(DAT.A.InitPfade.pSERVICE_DATEIEN.Length > 0)) DAT.A.InitPfade.pSERVICE_DATEIEN = DAT.A.DefaultPfade.pSERVICE_DATEIEN;
            }
            catch { DAT.A.InitPfade.pSERVICE_DATEIEN = DAT.A.DefaultPfade.pSERVICE_DATEIEN; }

            try
            {
                if (!(DAT.A.InitPfade.pPublicPathRoot.Length > 0)) DAT.A.InitPfade.pPublicPathRoot = DAT.A.DefaultPfade.pPublicPathRoot;
            }
            catch { DAT.A.InitPfade.pPublicPathRoot = DAT.A.DefaultPfade.pPublicPathRoot; }

            try
            {
                if (!(DAT.A.InitPfade.pPublicPathRootGlobal.Length > 0)) DAT.A.InitPfade.pPublicPathRootGlobal = DAT.A.DefaultPfade.pPublicPathRootGlobal;
            }
            catch { DAT.A.InitPfade.pPublicPathRootGlobal = DAT.A.DefaultPfade.pPublicPathRootGlobal; }

            try
            {
                if (!(DAT.A.InitPfade.pPublicPathRootMilling.Length > 0)) DAT.A.InitPfade.pPublicPathRootMilling = DAT.A.DefaultPfade.pPublicPathRootMilling;
            }
            catch { DAT.A.InitPfade.pPublicPathRootMilling = DAT.A.DefaultPfade.pPublicPathRootMilling; }

            try
            {
                if (!(DAT.A.InitPfade.pPublicPathRootPrinting.Length > 0)) DAT.A.InitPfade.pPublicPathRootPrinting = DAT.A.DefaultPfade.pPublicPathRootPrinting;
            }
            catch { DAT.A.InitPfade.pPublicPathRootPrinting = DAT.A.DefaultPfade.pPublicPathRootPrinting; }

            try
            {
                if (!(DAT.A.InitPfade.pPublicPathRootScanning.Length > 0)) DAT.A.InitPfade.pPublicPathRootScanning = DAT.A.DefaultPfade.pPublicPathRootScanning;
            }
            catch { DAT.A.InitPfade.pPublicPathRootScanning = DAT.A.DefaultPfade.pPublicPathRootScanning; }

            try
            {
                if (!(DAT.A.InitPfade.pPublicPathRootTurning.Length > 0)) DAT.A.InitPfade.pPublicPathRootTurning = DAT.A.DefaultPfade.pPublicPathRootTurning;
            }
            catch { DAT.A.InitPfade.pPublicPathRootTurning = DAT.A.DefaultPfade.pPublicPathRootTurning; }
        }

        /// <summary>
        /// Reads a section named Name that holds RELAY elements and hands each one to ReadRelay,
        /// which stores its remark text. The result is that of the last RELAY read, since each call
        /// overwrites it; a section with no RELAY elements returns true.
        /// </summary>
        private static bool ReadRelays(XmlReader reader, string Name)
        {
            bool ErrorOccured = true;
            bool EndenTag = false;

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            switch (reader.Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture))
                            {
                                case "RELAY":
                                    // ReadRelay reads up to that relay's own end tag, so this loop
                                    // resumes with the next sibling.
                                    ErrorOccured = ReadRelay(reader, "RELAY");
                                    break;
                                default:
                                    reader.ReadSubtree().Close();
                                    break;
                            }

                            break;
                        }

                    case XmlNodeType.Comment:
                    case XmlNodeType.EndElement:
                        {
                            if (reader.Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture))
                            {
                                EndenTag = true;
                            }

                            break;
                        }

                    case XmlNodeType.Whitespace:
                        {
                            break;
                        }

                    default:
                        {
                            reader.Skip();
                            break;
                        }
                }

                if (EndenTag)
                {
                    break;
                }

            }

            return ErrorOccured;
        }

        /// <summary>
        /// Reads one relay entry with a NUMBER and a REMARK and stores a non-empty remark in
        /// DAT.A.InitRelaisText at position number minus one, so relay 1 goes to index 0 and relay
        /// 3 to index 2. NUMBER must come before REMARK inside the entry, because num starts at 0
        /// and a remark read first would go to index -1. The returned flag is the result of the
        /// last of the two reads.
        /// </summary>
        private static bool ReadRelay(XmlReader reader, string Name)
        {
            bool ErrorOccured = true;
            bool EndenTag = false;
            Int32 num=0;
            string remark="";

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            switch (reader.Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture))
                            {
                                case "NUMBER":
                                    // num is local to this entry, so each RELAY needs its own
                                    // NUMBER.
                                    ErrorOccured = Xml.ReadElementWithSimpleAttribute(reader, ref num);
                                    break;
                                case "REMARK":
                                    ErrorOccured = Xml.ReadTextElement(reader, "REMARK", ref remark);
                                    // An empty remark leaves the existing text for that relay in
                                    // place.
                                    if (remark.Length > 0) DAT.A.InitRelaisText[num - 1] = remark;
                                    break;
                                default:
                                    reader.ReadSubtree().Close();
                                    break;
                            }

                            break;
                        }

                    case XmlNodeType.Comment:
                    case XmlNodeType.EndElement:
                        {
                            if (reader.Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture))
                            {
                                EndenTag = true;
                            }

                            break;
                        }

                    case XmlNodeType.Whitespace:
                        {
                            break;
                        }

                    default:
                        {
                            reader.Skip();
                            break;
                        }
                }

                if (EndenTag)
                {
                    break;
                }

            }

            return ErrorOccured;
        }

        /// <summary>
        /// Runs the same loop as ReadRelays for a section of DOUTRELAY elements, passing each one
        /// to ReadDoutRelay. The returned flag is that of the last DOUTRELAY read, or true when
        /// none is present.
        /// </summary>
        private static bool ReadDoutsRelay(XmlReader reader, string Name)
        {
            bool ErrorOccured = true;
            bool EndenTag = false;

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            switch (reader.Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture))
                            {
                                case "DOUTRELAY":
                                    // ReadDoutRelay is given the element name at which it should
                                    // stop, so this loop continues after that element's end.
                                    ErrorOccured = ReadDoutRelay(reader, "DOUTRELAY");
                                    break;
                                default:
                                    reader.ReadSubtree().Close();
                                    break;
                            }

                            break;
                        }

                    case XmlNodeType.Comment:
                    case XmlNodeType.EndElement:
                        {
                            if (reader.Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture))
                            {
                                EndenTag = true;
                            }

                            break;
                        }

                    case XmlNodeType.Whitespace:
                        {
                            break;
                        }

                    default:
                        {
                            reader.Skip();
                            break;
                        }
                }

                if (EndenTag)
                {
                    break;
                }

            }

            return ErrorOccured;
        }
    }
}
