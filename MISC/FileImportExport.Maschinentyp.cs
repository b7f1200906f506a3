/*
 * Writes the configured machine type into an XML drawing file and reads selected values back from
 * saved drawing files: the operating mode, the file version, a content flag, thread elements and
 * tool widths. It also loads the tool descriptions for the 20 tool slots. The code from
 * GetCadFileVersion picks one of three file kinds: below 2 gets defaults, 2 to 8 is a binary
 * format whose header ReadOldCadFileHeader copies into the shared OldCadZeichHeader field, and
 * anything higher is XML. The XML readers share one pattern: a Read loop matches element names
 * upper-cased with the invariant culture, reads known elements through the Xml helpers and skips
 * every other element's subtree. Besides return values and ref parameters, results are stored in
 * the static A data.
 */
using System;
using System.Globalization;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using INI_FILE_HANDLING;
using Sprache_nccad;
using DAT;

namespace MISC
    {
    /// <summary>
    /// Summary description for FileImportExport.
    /// </summary>
    public partial class FileImportExport
        {
        /// <summary>
        /// Emits a MachineType element holding exactly one empty child whose tag name encodes
        /// A.Maschine.Maschinentyp, so it writes, for example,
        /// &lt;MachineType&gt;&lt;KOSY2A1MASSIVXYZ /&gt;&lt;/MachineType&gt; for L0232LP. The tag
        /// strings are the stored file format, so changing one changes what every saved drawing
        /// contains.
        /// </summary>
        private static void SaveMachinetype(XmlWriter writer)
            {
            // Opened here and closed only after the switch, so whatever case runs, its child
            // element ends up nested inside MachineType.
            writer.WriteStartElement("MachineType");
            // Maschinentyp is compared as an integer against each enum member cast to Int32. Every
            // case writes an empty element, which XmlWriter emits in short form because nothing is
            // written between start and end.
            switch (A.Maschine.Maschinentyp)
                {
                case (Int32)MachineConfig.MachineType.L0232LP:
                    writer.WriteStartElement("KOSY2A1MASSIVXYZ");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.L0303LP:
                    writer.WriteStartElement("KOSY2A3XYZ");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.L0303HP_V1:
                    writer.WriteStartElement("KOSY2A3MASSIVXYZ");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.L0303HP_V2:
                    writer.WriteStartElement("KOSY2A3LANGMASSIVXYZ");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.M0404LP:
                    writer.WriteStartElement("KOSY2A4XYZ");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.M0404HP:
                    writer.WriteStartElement("KOSY2A4MASSIVXYZ");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.M0505LP:
                    writer.WriteStartElement("KOSY2A5XYZ");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.M0101Portal:
                    writer.WriteStartElement("KOSY3A1PORTAL");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.MPXYZ:
                    writer.WriteStartElement("KOSY3A3XYZ");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.MP35LoCo:
                    writer.WriteStartElement("KOSY3A3XYZU");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.M3535MP:
                    writer.WriteStartElement("KOSY3A3BREITXYZ");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.M4040MP:
                    writer.WriteStartElement("KOSY3A4XYZ");
                    writer.WriteEndElement();
                    break;
                case (Int32)MachineConfig.MachineType.M4040MP_U:
                    writer.WriteStartElement("KOSY3A4XYZU");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.M5555LoCo:
                    writer.WriteStartElement("KOSY3A5LOWCOST");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.M5540MP:
                    writer.WriteStartElement("KOSY3A5");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.MaxSteuerungIF3:
                    writer.WriteStartElement("MAXSTEUERUNGIF3");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.MaxSteuerungIF4:
                    writer.WriteStartElement("MAXSTEUERUNGIF4");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.MaxSteuerungIF5:
                    writer.WriteStartElement("MAXSTEUERUNGIF5");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.MaxSteuerungIF6:
                    writer.WriteStartElement("MAXSTEUERUNGIF6");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.OEM_Steuerungsmaschine1_Fraese:
                    writer.WriteStartElement("OEM1MILL");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.OEM_Steuerungsmaschine2_Fraese:
                    writer.WriteStartElement("OEM2MILL");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.OEM_Steuerungsmaschine1_Drehmaschine:
                    writer.WriteStartElement("OEM1LATHE");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.OEM_Steuerungsmaschine1_MF70:
                    writer.WriteStartElement("OEM1MF70");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.OEM_Steuerungsmaschine2_Drehmaschine:
                    writer.WriteStartElement("OEM2LATHE");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.OEM_Drehmaschine:
                    writer.WriteStartElement("OEMLATHESTART");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.OEM_Fraesmaschine:
                    writer.WriteStartElement("OEMMILLSTART");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.M0101Portalemc:
                    writer.WriteStartElement("Kosy3PortalA1emc");
                    writer.WriteEndElement();
                    break;

                // From here on several tag names do not repeat the number in the enum member's
                // name (KERF3_PORTAL1500 is written as Kosy3Portal300). The pairing is fixed only
                // by these case lines and must be kept exactly as listed.
                case (Int32)MachineConfig.MachineType.KERF3_PORTAL1500:
                    writer.WriteStartElement("Kosy3Portal300");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.KERF3_PORTAL2500:
                    writer.WriteStartElement("Kosy3Portal600");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.KERF3_PORTAL3500:
                    writer.WriteStartElement("Kosy3Portal900");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.KERF3_PORTAL4500:
                    writer.WriteStartElement("Kosy3Portal1200");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.KERF2_PORTAL2011:
                    writer.WriteStartElement("Kosy2PortalA1");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.KERF2_PORTAL2011EMC:
                    writer.WriteStartElement("Kosy2PortalA1emc");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.KERF2_PORTAL1500:
                    writer.WriteStartElement("Kosy2Portal300");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.KERF2_PORTAL2500:
                    writer.WriteStartElement("Kosy2Portal600");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.KERF2_PORTAL3500:
                    writer.WriteStartElement("Kosy2Portal900");
                    writer.WriteEndElement();
                    break;

                case (Int32)MachineConfig.MachineType.KERF2_PORTAL4500:
                    writer.WriteStartElement("Kosy2Portal1200");
                    writer.WriteEndElement();
                    break;
                case (Int32)MachineConfig.MachineType.M0101Custom:
                    writer.WriteStartElement("Kosy2Custom");
                    writer.WriteEndElement();
                    break;
                case (Int32)MachineConfig.MachineType.MPXYZCustom:
                    writer.WriteStartElement("Kosy3Custom");
                    writer.WriteEndElement();
                    break;
                case (Int32)MachineConfig.MachineType.M0101PortalCustom:
                    writer.WriteStartElement("Kosy2PortalCustom");
                    writer.WriteEndElement();
                    break;
                case (Int32)MachineConfig.MachineType.M0101PortalemcCustom:
                    writer.WriteStartElement("Kosy3PortalCustom");
                    writer.WriteEndElement();
                    break;
                case (Int32)MachineConfig.MachineType.DtM_CPx100:
                    writer.WriteStartElement("DtM_CPx100");
                    writer.WriteEndElement();
                    break;
                case (Int32)MachineConfig.MachineType.DtM_CPF300:
                    writer.WriteStartElement("DtM_CPF300");
                    writer.WriteEndElement();
                    break;
                // The cast is written as int rather than Int32, but both name the same type, so
                // this case behaves like all the others.
                case (int)MachineConfig.MachineType.M20FB5LP:
                    writer.WriteStartElement("FF500BLCNC");
                    writer.WriteEndElement();
                    break;
                case (Int32)MachineConfig.MachineType.KOSYprinzip:
                    writer.WriteStartElement("KOSYprinzip");
                    writer.WriteEndElement();
                    break;
                case (Int32)MachineConfig.MachineType.KOSYprinzipMill:
                    writer.WriteStartElement("KOSYprinzipMill");
                    writer.WriteEndElement();
                    break;
                case (Int32)MachineConfig.MachineType.KOSYprinzipPrint:
                    writer.WriteStartElement("KOSYprinzipPrint");
                    writer.WriteEndElement();
                    break;
                case (Int32)MachineConfig.MachineType.KOSYprinzipScan:
                    writer.WriteStartElement("KOSYprinzipScan");
                    writer.WriteEndElement();
                    break;
                case (Int32)MachineConfig.MachineType.KOSY4A4:
                    writer.WriteStartElement("KOSY4A4");
                    writer.WriteEndElement();
                    break;
                case (Int32)MachineConfig.MachineType.KOSY4A3:
                    writer.WriteStartElement("KOSY4A3");
                    writer.WriteEndElement();
                    break;
                case (Int32)MachineConfig.MachineType.KOSYHE:
                    writer.WriteStartElement("KOSYHE");
                    writer.WriteEndElement();
                    break;
                // Any value not listed above still produces a child element. A lathe application
                // version writes OEMLATHESTART. Otherwise, an OEMmajNccad other than 9 writes
                // OEMMILLSTART, and a value of 9 writes KOSY3A4XYZ, the same tag M4040MP uses.
                default:
                    if (A.AnwendungVers == STRUDAT.Strukturen.ANWENDUNGS_VERSION.DREHBANK)
                        {
                        writer.WriteStartElement("OEMLATHESTART");
                        writer.WriteEndElement();
                        }
                    else if (A.OEMmajNccad != 9)
                        {
                        writer.WriteStartElement("OEMMILLSTART");
                        writer.WriteEndElement();
                        }
                    else
                        {
                        writer.WriteStartElement("KOSY3A4XYZ");
                        writer.WriteEndElement();
                        }

                    break;
                }

            // Closes the MachineType element opened before the switch, so the writer's element
            // nesting is balanced when this method returns.
            writer.WriteEndElement();
            }

        /// <summary>
        /// Betriebsmodus laden
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="TempNEbene"></param>
        /// <param name="ResultGetCadFileVersion"></param>
        /// <returns></returns>
        public static int BetriebsmodeLaden(string FileName, ref bool TempNEbene, ref short ResultGetCadFileVersion)
            {
            // Collects whether every XML element read succeeded. It is set to false on a failed
            // read, but the method returns only the operating mode.
            bool Result = true;
            // The version code is also handed back through the ref parameter, so the caller can
            // see which file kind was detected.
            ResultGetCadFileVersion = 0;
            string anwendungsname = "";
            // NCcad is the default mode. It is returned unchanged when the file is too old or when
            // an XML file has no DRAWINGTYPE element.
            int Betriebsmodus = (int)CAmb.NCcad;

            // The application name held in A is cleared before the file is examined, whatever kind
            // the file turns out to be.
            A.Anwendungsname = anwendungsname;
            ResultGetCadFileVersion = GetCadFileVersion(FileName);

            // Version codes below 2 are not parsed at all, and the mode stays NCcad.
            if (ResultGetCadFileVersion < 2)
                {
                Betriebsmodus = (int)CAmb.NCcad;
                }
            else if (ResultGetCadFileVersion <= 8)
                {
                Betriebsmodus = BetriebsmodusLadenAlteDatei(FileName, ResultGetCadFileVersion);
                }
            else
                { //RPi
                // Every code above 8 is treated as an XML drawing. The reader is created with DTD
                // validation settings and read node by node until the end of the document.
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.DTD;
                XmlReader reader = XmlReader.Create(FileName, settings);
                while (reader.Read())
                    {

                    switch (reader.NodeType)
                        {
                        case XmlNodeType.Element:
                            switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                                {
                                // The root element is passed through without action, so the next
                                // Read descends into its children instead of skipping the whole
                                // drawing.
                                case "DRAWING":
                                    break;
                                // The DRAWINGTYPE attribute value overwrites the default mode. If
                                // the read fails, the variable keeps whatever value it had and
                                // only the local flag records the failure.
                                case "DRAWINGTYPE":
                                    if (!Xml.ReadElementWithSimpleAttribute(reader, ref Betriebsmodus))
                                        {
                                        Result = false;
                                        }

                                    break;
                                // NPLANE is written straight into the caller's TempNEbene through
                                // the ref parameter. Without that element, the caller's value is
                                // left as it was passed in.
                                case "NPLANE":
                                    if (!Xml.ReadElementWithSimpleAttribute(reader, ref TempNEbene))
                                        {
                                        Result = false;
                                        }

                                    break;
                                default:
                                    // Closing the subtree reader moves the outer reader past the
                                    // whole unknown element. Elements nested inside other sections
                                    // are therefore never matched as DRAWINGTYPE or NPLANE.
                                    reader.ReadSubtree().Close();
                                    break;
                                }

                            break;
                        case XmlNodeType.Comment:
                        case XmlNodeType.Whitespace:
                            break;
                        case XmlNodeType.EndElement:
                            break;
                        default:
                            // Node kinds not handled above, such as the XML declaration, a
                            // document type or text, are passed over with Skip.
                            reader.Skip();
                            break;
                        }

                    }
                // Only the XML branch opens a reader here, so only that branch closes one. The
                // binary branch manages its own stream.
                reader.Close();
                }

            return Betriebsmodus;
            }

        /// <summary>
        /// Betriebsmodus Z5, Z6..Z8
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        private static int BetriebsmodusLadenAlteDatei(string FileName, short OldCadFileType)
            {
            // Starts from NCcad, which is also the result for every header type that is neither
            // MACH_3KOSY nor MACH_KONTUR.
            int Betriebsmodus = (int)CAmb.NCcad;

            // The stream and binary reader are disposed as soon as the header is read. The
            // decision below works only on the header copied into the shared OldCadZeichHeader
            // field.
            using (FileStream fileStream = new FileStream(FileName, FileMode.Open, FileAccess.Read))
            using (BinaryReader binaryReader = new BinaryReader(fileStream))
                {
                // The version code tells ReadOldCadFileHeader which header layout to expect. Its
                // result overwrites OldCadZeichHeader, so any header read earlier is replaced.
                ReadOldCadFileHeader(binaryReader, OldCadFileType, ref OldCadZeichHeader);
                }

            if (OldCadZeichHeader.ZTeilAnz == 0)
                {
                Betriebsmodus = (int)CAmb.NCcad;
                }

            // A MACH_3KOSY header is split by its TechAnz count. For example, TechAnz 3 yields
            // KOSY, while TechAnz 0 yields DXF.
            if (OldCadZeichHeader.Info == (int)Infotyp.MACH_3KOSY)
                {
                if (OldCadZeichHeader.TechAnz > 0)
                    {
                    Betriebsmodus = (int)CAmb.KOSY;
                    }
                else
                    {
                    Betriebsmodus = (int)CAmb.DXF;
                    }
                }
            else if (OldCadZeichHeader.Info == (int)Infotyp.MACH_KONTUR)
                {
                Betriebsmodus = (int)CAmb.Kontur;
                }
            else
                {
                Betriebsmodus = (int)CAmb.NCcad;
                }

            return Betriebsmodus;
            }

        /// <summary>
        /// Linearer Code
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="Name"></param>
        /// <param name="i"></param>
        /// <param name="FileNr"></param>
        /// <param name="AnzahlGruppenErreicht"></param>
        /// <returns></returns>
        private static bool ReadThreadInternal(XmlReader reader, string Name, int i, int FileNr, ref bool AnzahlGruppenErreicht)
            {
            // Stays true only if every recognised child element reads successfully. A failure is
            // recorded, but reading continues so the remaining fields still get loaded.
            bool Result = true;
            // Set when the end tag named by Name is reached. It stops the loop there, so the
            // caller's reader is left on this element's end tag.
            bool EndeGefunden = false;
            // Receives the STDTHREAD text before it is converted to a thread type.
            string temp = "";

            // The record at A.CAD_Daten[FileNr][i] is marked with type 103 before any child is
            // read. The marking therefore holds even for an element that has no LINE child.
            A.CAD_Daten[FileNr][i].Typ = 103;

            while (reader.Read())
                {
                switch (reader.NodeType)
                    {
                    case XmlNodeType.Element:
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                            {
                            case "LINE":
                                // ReadLINE fills the same record through a ref parameter and
                                // shares the AnzahlGruppenErreicht flag with the caller. Type 103
                                // is set again right after it, so the record keeps that type
                                // whatever ReadLINE stored.
                                if (!ReadLINE(reader, ref A.CAD_Daten[FileNr][i], ref AnzahlGruppenErreicht))
                                    {
                                    Result = false;
                                    }

                                A.CAD_Daten[FileNr][i].Typ = 103;
                                break;
                            case "PITCH":
                                // Pitch and depth are written directly into the record's Gewinde
                                // fields through ref, with no conversion in this method.
                                if (!Xml.ReadElementWithAttribute(reader, ref A.CAD_Daten[FileNr][i].Gewinde.Steigung))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "DEPTH":
                                if (!Xml.ReadElementWithAttribute(reader, ref A.CAD_Daten[FileNr][i].Gewinde.Tiefe))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "STDTHREAD":
                                // NormgewZuweisen runs even when reading the text fails, so it
                                // converts whatever temp still holds. A text that matches no known
                                // name leaves the thread type at NO.
                                if (!Xml.ReadTextElement(reader, "STDTHREAD", ref temp))
                                    {
                                    Result = false;
                                    }

                                NormgewZuweisen(temp, out A.CAD_Daten[FileNr][i].Gewinde.Normgewinde);
                                break;
                            // The common element data goes through ReadCOMMONDATA into the same
                            // record and uses the same AnzahlGruppenErreicht flag as ReadLINE.
                            case "COMMONDATA":
                                if (!ReadCOMMONDATA(reader, ref A.CAD_Daten[FileNr][i], ref AnzahlGruppenErreicht))
                                    {
                                    Result = false;
                                    }

                                break;
                            default:
                                // Unknown children are skipped with their whole subtree, so their
                                // nested end tags cannot be mistaken for the closing tag of this
                                // element.
                                reader.ReadSubtree().Close();
                                break;
                            }

                        break;
                    case XmlNodeType.EndElement:
                        // The end tag is matched against Name without regard to case. End tags of
                        // other elements are ignored, and the loop keeps reading.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                            {
                            EndeGefunden = true;
                            }

                        break;
                    case XmlNodeType.Comment:
                    case XmlNodeType.Whitespace:
                        break;
                    default:
                        reader.Skip();
                        break;
                    }

                if (EndeGefunden)
                    {
                    break;
                    }
                }

            return Result;
            }

        /// <summary>
        /// Converts a standard thread name into a ThreadType value with case-sensitive exact
        /// comparisons. For example, "M10" gives M10, while "m10" or "M7" gives NO, the value
        /// assigned first. Normgewinde must not be null, since Equals is called on it.
        /// </summary>
        private static void NormgewZuweisen(string Normgewinde, out int Normgew)
            {
            // The out parameter is assigned before any comparison, so it has a defined value on
            // every path, including text that matches no name.
            Normgew = (int)Gewinde.ThreadType.NO;

            if (Normgewinde.Equals("NO"))
                {
                Normgew = (int)Gewinde.ThreadType.NO;
                }
            else if (Normgewinde.Equals("M1"))
                {
                Normgew = (int)Gewinde.ThreadType.M1;
                }
            else if (Normgewinde.Equals("M1P2"))
                {
                Normgew = (int)Gewinde.ThreadType.M1P2;
                }
            else if (Normgewinde.Equals("M1P6"))
                {
                Normgew = (int)Gewinde.ThreadType.M1P6;
                }
            else if (Normgewinde.Equals("M2"))
                {
                Normgew = (int)Gewinde.ThreadType.M2;
                }
            else if (Normgewinde.Equals("M2P5"))
                {
                Normgew = (int)Gewinde.ThreadType.M2P5;
                }
            else if (Normgewinde.Equals("M3"))
                {
                Normgew = (int)Gewinde.ThreadType.M3;
                }
            else if (Normgewinde.Equals("M4"))
                {
                Normgew = (int)Gewinde.ThreadType.M4;
                }
            else if (Normgewinde.Equals("M5"))
                {
                Normgew = (int)Gewinde.ThreadType.M5;
                }
            else if (Normgewinde.Equals("M6"))
                {
                Normgew = (int)Gewinde.ThreadType.M6;
                }
            else if (Normgewinde.Equals("M8"))
                {
                Normgew = (int)Gewinde.ThreadType.M8;
                }
            else if (Normgewinde.Equals("M10"))
                {
                Normgew = (int)Gewinde.ThreadType.M10;
                }
            else if (Normgewinde.Equals("M12"))
                {
                Normgew = (int)Gewinde.ThreadType.M12;
                }
            else if (Normgewinde.Equals("M16"))
                {
                Normgew = (int)Gewinde.ThreadType.M16;
                }
            else if (Normgewinde.Equals("M20"))
                {
                Normgew = (int)Gewinde.ThreadType.M20;
                }
            else if (Normgewinde.Equals("M24"))
                {
                Normgew = (int)Gewinde.ThreadType.M24;
                }
            else if (Normgewinde.Equals("M30"))
                {
                Normgew = (int)Gewinde.ThreadType.M30;
                }
            else if (Normgewinde.Equals("M36"))
                {
                Normgew = (int)Gewinde.ThreadType.M36;
                }
            else if (Normgewinde.Equals("M42"))
                {
                Normgew = (int)Gewinde.ThreadType.M42;
                }
            }

        /// <summary>
        /// Simulationsdauer in Sekunden
        /// </summary>
        /// <param name="opTime"></param>
        /// <returns>Simulationsdauer in Sekunden</returns>
        public static int CalcVerifyMachiningTime(int opTime)
            {
            // The simulation time equals the operation time passed in, so 90 gives 90 seconds.
            int simTime = opTime;

            return simTime;
            }

        /// <summary>
        /// Reads the TOOLWIDTH1 to TOOLWIDTH20 children into A.ToolsPos[1] to A.ToolsPos[20].Width.
        /// The number in each tag is used directly as the slot index, so ToolsPos is indexed from 1
        /// and needs at least 21 entries.
        /// </summary>
        private static bool ReadToolWidth(XmlReader reader, string Name)
            {
            bool Result = true;
            bool EndeGefunden = false;

            while (reader.Read())
                {
                switch (reader.NodeType)
                    {
                    case XmlNodeType.Element:
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                            {
                            // Each width element is read as a floating-point value straight into
                            // its slot. A failed read sets Result to false, and reading goes on
                            // with the next element.
                            case "TOOLWIDTH1":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[1].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH2":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[2].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH3":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[3].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH4":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[4].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH5":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[5].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH6":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[6].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH7":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[7].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH8":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[8].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH9":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[9].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH10":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[10].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH11":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[11].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH12":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[12].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH13":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[13].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH14":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[14].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH15":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[15].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH16":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[16].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH17":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[17].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH18":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[18].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH19":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[19].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            case "TOOLWIDTH20":
                                if (!Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPos[20].Width))
                                    {
                                    Result = false;
                                    }

                                break;
                            default:
                                // Any other child element, such as a width tag numbered above 20,
                                // is skipped with its subtree and leaves every slot unchanged.
                                reader.ReadSubtree().Close();
                                break;
                            }
                        break;
                    case XmlNodeType.Comment:
                    // Reading stops at the end tag matching Name, compared without regard to case.
                    // The reader is left there for the caller.
                    case XmlNodeType.EndElement:
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                            {
                            EndeGefunden = true;
                            }

                        break;
                    case XmlNodeType.Whitespace:
                        break;
                    default:
                        reader.Skip();
                        break;
                    }

                // Leaving the loop at once keeps elements that follow the closing tag unread, so
                // the caller can continue parsing from that position.
                if (EndeGefunden)
                    {
                    break;
                    }
                }

            return Result;
            }

        /// <summary>
        /// Liest nur die Dateiversion aus dem Dateiheader.
        /// </summary>
        public static void LoadFileVersion(string FileName, ref int FileVersion)
            {
            short ResultGetCadFileVersion = 0;
            bool Result = true;

            // Zero is the result for files whose version code is below 2, because that branch
            // assigns nothing.
            FileVersion = 0;

            ResultGetCadFileVersion = GetCadFileVersion(FileName);

            if (ResultGetCadFileVersion < 2)
                {
                }
            else if (ResultGetCadFileVersion <= 8)
                {
                // alte Zeichnungen haben Versionsnummer <= 806
                using (FileStream fileStream = new FileStream(FileName, FileMode.Open, FileAccess.Read))
                using (BinaryReader binaryReader = new BinaryReader(fileStream))
                    {
                    ReadOldCadFileHeader(binaryReader, ResultGetCadFileVersion, ref OldCadZeichHeader);
                    }
                FileVersion = OldCadZeichHeader.Version;
                }
            else
                { //RPi
                // XML drawings start with the RPi version. It remains the result when there is no
                // FILEVERSION element, and it is restored when that element cannot be read.
                FileVersion = (int)Cad_dateiversion.RPi;

                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.DTD;
                XmlReader reader = XmlReader.Create(FileName, settings);
                while (reader.Read())
                    {
                    switch (reader.NodeType)
                        {
                        case XmlNodeType.Element:
                            switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                                {
                                // The root is passed through so that its FILEVERSION child is
                                // reached. Every other element is skipped with its whole subtree.
                                case "DRAWING":
                                    break;
                                case "FILEVERSION":
                                    if (!Xml.ReadElementWithSimpleAttribute(reader, ref FileVersion))
                                        {
                                        Result = false;
                                        FileVersion = (int)Cad_dateiversion.RPi;
                                        }

                                    break;
                                default:
                                    reader.ReadSubtree().Close();
                                    break;
                                }

                            break;
                        case XmlNodeType.Comment:
                        case XmlNodeType.Whitespace:
                            break;
                        case XmlNodeType.EndElement:
                            break;
                        default:
                            reader.Skip();
                            break;
                        }
                    }
                reader.Close();

                // Versions 807, 808 and 809 are reported as 806. For example, a stored 808 becomes
                // 806, while 810 and 806 are returned as stored.
                if (FileVersion > 806 &&
                    FileVersion < 810)
                    FileVersion = 806;
                }
            }

        /// <summary>
        /// Reads FILECONTENTFLAG from an XML drawing without checking the file's version code
        /// first. A missing element leaves the flag at 0.
        /// </summary>
        public static void LoadFileContentFlag(string FileName, ref int FileContentFlag)
            {
            FileContentFlag = 0;
            // Any exception, such as a missing file or content that is not XML, ends the read. The
            // flag keeps the last value assigned, which is 0 if nothing was read before the
            // failure.
            try
                {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.DTD;
                XmlReader reader = XmlReader.Create(FileName, settings);
                while (reader.Read())
                    {
                    switch (reader.NodeType)
                        {
                        case XmlNodeType.Element:
                            switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                                {
                                case "DRAWING":
                                    break;
                                case "FILECONTENTFLAG":
                                    // A failed read resets the flag to 0, so a partly read value
                                    // is not returned.
                                    if (!Xml.ReadElementWithSimpleAttribute(reader, ref FileContentFlag))
                                        FileContentFlag = 0;
                                    break;
                                default:
                                    reader.ReadSubtree().Close();
                                    break;
                                }
                            break;
                        case XmlNodeType.Comment:
                        case XmlNodeType.Whitespace:
                            break;
                        case XmlNodeType.EndElement:
                            break;
                        default:
                            reader.Skip();
                            break;
                        }
                    }
                reader.Close();

                }
            catch (Exception ex)
                {
                // The exception text is shown only when A.EwigUpdate is true. Otherwise the
                // failure passes silently.
                if (A.EwigUpdate) MessageBox.Show(ex.Message);
                }
            }
        /// <summary>
        /// Frässzeugparameter laden. Ist der Durchlass für alle 20 möglichen Pfad eines
        /// Frässzeugs - unabhänig ob aktiv oder nicht.
        /// </summary>
        public static void LoadTools()
            {
            // Receives the result of each milling tool load and decides whether that slot is
            // copied or reset.
            bool Result = true;
            string FileName = "";
            string message = "";

            // Collects a header line and then the name of each file that could not be loaded, so
            // all failures are reported together in one message box.
            message = "Laden von \n";

            bool notSupported = false;

            //erst mal auf leer setzen
            for (int i = 1; i <= 20; i++)
                {
                A.ToolsPos[i].Size = 0d;
                A.ToolsPos[i].Length = 0d;
                A.ToolsPos[i].Name = TexteNccad.GetText((int)TextnrNccad.xnormal);
                }

            // The milling and lathe branches fill different tool arrays. Each loads through a
            // shared temporary object that the next load overwrites.
            if (!A.IsDrehBank)
                {
                for (int i = 1; i <= 20; i++)
                    {
                    FileName = A.ToolsPos[i].FileName;

                    // A slot is loaded only when its file exists. For a missing file, the slot
                    // keeps the reset values and its ToolsFileName entry is not touched.
                    if (File.Exists(FileName))
                        {
                        Result = LoadMillingToolDesc(FileName);

                        if (Result)
                            {
                            // von der temporären in die richtige Struktur kopieren
                            A.myMillTool[i] = (DAT.MillTool)MiscUtils.MachTiefeKopie(A.myMillToolTemp);
                            // Size stores half the diameter, so a tool of diameter 6 gets size 3.
                            // The shank length becomes the slot length.
                            A.ToolsPos[i].Size = A.myMillTool[i].myMillToolGeo.Durchmesser / 2d;
                            A.ToolsPos[i].Length = A.myMillTool[i].myMillToolGeo.Schaftlaenge;
                            A.ToolsPos[i].Name = A.myMillTool[i].Name;

                            // ToolsFileName is indexed from 0 while the slots start at 1, so slot
                            // 1 writes entry 0 and slot 20 writes entry 19.
                            A.ToolsFileName[i - 1] = FileName;
                            }
                        else
                            {
                            notSupported = true;
                            // The splash screen is closed on the first failure, before the
                            // collected message box is shown after the loop.
                            SplashScreen.CloseSplashScreen();
                            message = message + FileName + "\n";
                            // The failed slot is reset to the same values as the initial clearing,
                            // and its file name entry is emptied.
                            A.ToolsPos[i].Size = 0;
                            A.ToolsPos[i].Length = 0;
                            A.ToolsPos[i].Name = TexteNccad.GetText((int)TextnrNccad.xnormal);
                            // Tool name needs correction or settings file is defect
                            A.ToolsFileName[i - 1] = "";
                            }
                        }
                    }

                // At most one message box appears, listing every file that failed, after all 20
                // slots have been processed.
                if (notSupported)
                    {
                    message += " nicht möglich, da diese Version nur Schaftfräsern unterstützt";
                    MessageBox.Show(message);
                    }
                }
            else
                {
                for (int i = 1; i <= 20; i++)
                    {
                    FileName = A.ToolsPos[i].FileName;

                    // For lathes, each existing file is loaded and its deep-copied description
                    // supplies only the slot name and file name entry. Size and length keep the 0
                    // set by the reset.
                    if (File.Exists(FileName))
                        {
                        LoadTurningToolDesc(FileName);
                        // von der temporären in die richtige Struktur kopieren
                        A.myLatheTool[i] = (DAT.LatheTool)MiscUtils.MachTiefeKopie(A.myLatheToolTemp);
                        A.ToolsPos[i].Name = A.myLatheTool[i].Name;
                        A.ToolsFileName[i - 1] = FileName;
                        }
                    }
                }
            }

        }
    }
