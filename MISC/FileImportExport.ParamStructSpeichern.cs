/*
 * Serializes the machine parameter structure prmtr, along with a few values held in the shared
 * DAT.A state, into an indented XML settings file rooted at the nccad8.ini element. One static
 * method opens an XmlWriter on the given path and writes a culture comment. It then writes a fixed
 * sequence of sections (header, machine type, zero points, table, axis, drive, tool, speed,
 * addressing, machining unit, relay, printing, path, safety, version, administrator and
 * miscellaneous data), each as a start and end element pair filled through the Xml helper methods.
 * Two parts depend on DAT.A.NCCADVERSION, and the version block decodes slave control words into
 * DAT.A.SlaveInfo when an interface version is known. The writer is closed in a finally block, and
 * exceptions are not caught, so they reach the caller.
 */
using System;
using System.IO;
using System.Xml;
using System.Globalization;
using System.Windows.Forms;



using INI_FILE_HANDLING;
using ResNccad;
using STRUDAT;

namespace MISC
{
    public partial class FileImportExport
    {
        /// <summary>
        /// Writes every section in one forward pass with no seeking back, so the element order in
        /// the file is exactly the order of the statements below. ErrorCode is only ever set to 0
        /// here. Any failure while creating or writing the file surfaces as an exception from
        /// XmlWriter or from the helper calls, not through the out parameter.
        /// </summary>
        public static void SavePrivateIniXMLFileUsingParamStruct(string PathFilename, STRUDAT.Strukturen.PARAMETER prmtr, uint Sections, out int ErrorCode)
        {
            // An out parameter must be assigned before the method can return normally, and
            // assigning it first covers every return path below.
            ErrorCode = 0;

            // strVersion is reused. It first holds the program version text and is then rebuilt
            // from scratch for the master version text inside the interface branch.
            string strVersion = "";
            // Scratch values for decoding one slave control word at a time. Each decode overwrites
            // all three before they are read, so nothing carries over between slaves.
            int nByte0;
            int nByte1;
            int nByte2;
            // Label table indexed by the top four bits of a slave word. Sixteen slots cover every
            // value a 4-bit field can take (0 to 15), but only slots 0 to 7 are filled further
            // down, so the rest stay null.
            string[] strMessageUAxis = new string[16];

            // Starts as null so the finally block can tell whether XmlWriter.Create got as far as
            // returning a writer. If Create throws, there is nothing to close.
            XmlWriter writer = null;
            try
            {
                // New settings object
                XmlWriterSettings settings = new XmlWriterSettings();

                // Indenting for readability
                settings.Indent = true;
                // Two spaces per nesting level. Together with Indent this only changes the layout
                // of the file, not the elements or values written.
                settings.IndentChars = "  ";

                // XmlWriter.Create with a path creates the file or truncates an existing one. The
                // previous contents are therefore gone as soon as this line succeeds, before any
                // section has been written.
                writer = XmlWriter.Create(PathFilename, settings);

                // Emits the XML declaration, which has to precede every other node in the
                // document.
                writer.WriteStartDocument();
                // Records the culture in effect at save time as an XML comment placed before the
                // root element. It holds the culture name, the ISO and Windows three-letter
                // language codes, the display name and the English name, separated by two spaces.
                // Because it is a comment, it can be read in the file but is not part of the
                // element tree.
                writer.WriteComment(CultureInfo.CurrentCulture.Name + "  " + CultureInfo.CurrentCulture.ThreeLetterISOLanguageName + "  " + CultureInfo.CurrentCulture.ThreeLetterWindowsLanguageName + "  " + CultureInfo.CurrentCulture.DisplayName + "  " + CultureInfo.CurrentCulture.EnglishName);

                // Root element of the whole document. It stays open until the WriteEndElement just
                // before WriteEndDocument, and every section written below is one of its direct
                // children.
                writer.WriteStartElement("nccad8.ini");
                // Write the Header data...
                Xml.WriteElementWithSimpleAttribute(writer, "IniFileVersion", DAT.A.IniFileVersion);
                writer.WriteStartElement("MachineType");
                // The helper writes into the MachineType element opened on the previous line and
                // must leave it open, because the matching end tag is written here right after it
                // returns.
                SaveMachinetypeUsingParamStruct(writer, prmtr);
                writer.WriteEndElement();

                // Write the ZEROPOINTS data...
                writer.WriteStartElement("ZEROPOINTS");
                // Zero points 1 to 20 are written. WNP[0] is never read, so the list is handled as
                // 1-based. Each pass opens one Zeropoint element whose Number child stores Idx
                // itself; for example, the third pass writes Number 3 together with the values of
                // WNP[3].
                for (int Idx = 1; Idx <= 20; Idx++)
                {
                    writer.WriteStartElement("Zeropoint");
                    Xml.WriteElementWithSimpleAttribute(writer, "Number", Idx);
                    // Nine coordinate children follow in the order X, Y, Z, A, B, C, U, V, W. This
                    // is the same axis order used for the travel limits and the last position
                    // further down.
                    Xml.WriteElementWithAttribute(writer, "X", prmtr.WNPliste.WNP[Idx].X);
                    Xml.WriteElementWithAttribute(writer, "Y", prmtr.WNPliste.WNP[Idx].Y);
                    Xml.WriteElementWithAttribute(writer, "Z", prmtr.WNPliste.WNP[Idx].Z);
                    Xml.WriteElementWithAttribute(writer, "A", prmtr.WNPliste.WNP[Idx].A);
                    Xml.WriteElementWithAttribute(writer, "B", prmtr.WNPliste.WNP[Idx].B);
                    Xml.WriteElementWithAttribute(writer, "C", prmtr.WNPliste.WNP[Idx].C);
                    Xml.WriteElementWithAttribute(writer, "U", prmtr.WNPliste.WNP[Idx].U);
                    Xml.WriteElementWithAttribute(writer, "V", prmtr.WNPliste.WNP[Idx].V);
                    Xml.WriteElementWithAttribute(writer, "W", prmtr.WNPliste.WNP[Idx].W);
                    // Remark is written as a text element, unlike the coordinates, so the
                    // free-form Bemerkung string becomes element content.
                    Xml.WriteTextElement(writer, "Remark", prmtr.WNPliste.WNP[Idx].Bemerkung);
                    // Closes the current Zeropoint. Without it, the next zero point would be
                    // nested inside this one and every later section would shift one level deeper.
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                // Write the TABLESIZE data...
                writer.WriteStartElement("TABLESIZE");
                // The table type selectors come first: ExtraFormats from Sonderformat, X-Y-Axis
                // from YTischTyp and Z-Axis from ZTischTyp. The nine travel limits from MaxFahrweg
                // follow under Max-prefixed names.
                Xml.WriteElementWithSimpleAttribute(writer, "ExtraFormats", prmtr.Sonderformat);
                Xml.WriteElementWithSimpleAttribute(writer, "X-Y-Axis", prmtr.YTischTyp);
                Xml.WriteElementWithSimpleAttribute(writer, "Z-Axis", prmtr.ZTischTyp);

                Xml.WriteElementWithAttribute(writer, "MaxX", prmtr.MaxFahrweg.X);
                Xml.WriteElementWithAttribute(writer, "MaxY", prmtr.MaxFahrweg.Y);
                Xml.WriteElementWithAttribute(writer, "MaxZ", prmtr.MaxFahrweg.Z);
                Xml.WriteElementWithAttribute(writer, "MaxA", prmtr.MaxFahrweg.A);
                Xml.WriteElementWithAttribute(writer, "MaxB", prmtr.MaxFahrweg.B);
                Xml.WriteElementWithAttribute(writer, "MaxC", prmtr.MaxFahrweg.C);
                Xml.WriteElementWithAttribute(writer, "MaxU", prmtr.MaxFahrweg.U);
                Xml.WriteElementWithAttribute(writer, "MaxV", prmtr.MaxFahrweg.V);
                Xml.WriteElementWithAttribute(writer, "MaxW", prmtr.MaxFahrweg.W);

                // Closes TABLESIZE after the ninth limit, MaxW.
                writer.WriteEndElement();

                // Write the TABLEPOS data...
                writer.WriteStartElement("TABLEPOS");
                // The last position comes from LetztePosition and uses the same nine axis names as
                // a zero point, without a Number or Remark child.
                Xml.WriteElementWithAttribute(writer, "X", prmtr.LetztePosition.X);
                Xml.WriteElementWithAttribute(writer, "Y", prmtr.LetztePosition.Y);
                Xml.WriteElementWithAttribute(writer, "Z", prmtr.LetztePosition.Z);
                Xml.WriteElementWithAttribute(writer, "A", prmtr.LetztePosition.A);
                Xml.WriteElementWithAttribute(writer, "B", prmtr.LetztePosition.B);
                Xml.WriteElementWithAttribute(writer, "C", prmtr.LetztePosition.C);
                Xml.WriteElementWithAttribute(writer, "U", prmtr.LetztePosition.U);
                Xml.WriteElementWithAttribute(writer, "V", prmtr.LetztePosition.V);
                Xml.WriteElementWithAttribute(writer, "W", prmtr.LetztePosition.W);
                writer.WriteEndElement();

                // Write the AXISFACTOR data...
                writer.WriteStartElement("AXISFACTOR");
                // AXISFACTOR carries eight entries in the order X, Y, Z, A, B, U, V, W. No C entry
                // is written in this section.
                Xml.WriteElementWithAttribute(writer, "X", prmtr.AchsFaktor.X);
                Xml.WriteElementWithAttribute(writer, "Y", prmtr.AchsFaktor.Y);
                Xml.WriteElementWithAttribute(writer, "Z", prmtr.AchsFaktor.Z);
                Xml.WriteElementWithAttribute(writer, "A", prmtr.AchsFaktor.A);
                Xml.WriteElementWithAttribute(writer, "B", prmtr.AchsFaktor.B);
                Xml.WriteElementWithAttribute(writer, "U", prmtr.AchsFaktor.U);
                Xml.WriteElementWithAttribute(writer, "V", prmtr.AchsFaktor.V);
                Xml.WriteElementWithAttribute(writer, "W", prmtr.AchsFaktor.W);
                writer.WriteEndElement();

                // Write the SPOOLER data...
                writer.WriteStartElement("SPOOLER");
                // The spooler on/off flag, the look-ahead flag and the start buffer size, in that
                // order.
                Xml.WriteElementWithSimpleAttribute(writer, "Active", prmtr.UseSpooler);
                Xml.WriteElementWithSimpleAttribute(writer, "LookAhead", prmtr.UseLookAhead);
                Xml.WriteElementWithSimpleAttribute(writer, "StartSize", prmtr.StartSpoolRamSize);
                writer.WriteEndElement();

                // Write the ENDSWITCH data...
                writer.WriteStartElement("ENDSWITCH");
                // Each axis gets its own child element holding the same three leaves, taken from
                // the lowercase per-axis members of EndschalterTyp, Sicherheitsabstand and
                // MaxLoeseweg. Because the child name selects the axis, the leaf names Type,
                // SafetyDistance and MaxLooseningSteps repeat nine times.
                writer.WriteStartElement("X");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndschalterTyp.x);
                Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", prmtr.Sicherheitsabstand.x);
                Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", prmtr.MaxLoeseweg.x);
                writer.WriteEndElement();
                writer.WriteStartElement("Y");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndschalterTyp.y);
                Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", prmtr.Sicherheitsabstand.y);
                Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", prmtr.MaxLoeseweg.y);
                writer.WriteEndElement();
                writer.WriteStartElement("Z");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndschalterTyp.z);
                Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", prmtr.Sicherheitsabstand.z);
                Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", prmtr.MaxLoeseweg.z);
                writer.WriteEndElement();
                writer.WriteStartElement("A");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndschalterTyp.a);
                Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", prmtr.Sicherheitsabstand.a);
                Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", prmtr.MaxLoeseweg.a);
                writer.WriteEndElement();
                writer.WriteStartElement("B");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndschalterTyp.b);
                Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", prmtr.Sicherheitsabstand.b);
                Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", prmtr.MaxLoeseweg.b);
                writer.WriteEndElement();
                writer.WriteStartElement("C");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndschalterTyp.c);
                Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", prmtr.Sicherheitsabstand.c);
                Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", prmtr.MaxLoeseweg.c);
                writer.WriteEndElement();
                writer.WriteStartElement("U");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndschalterTyp.u);
                Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", prmtr.Sicherheitsabstand.u);
                Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", prmtr.MaxLoeseweg.u);
                writer.WriteEndElement();
                writer.WriteStartElement("V");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndschalterTyp.v);
                Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", prmtr.Sicherheitsabstand.v);
                Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", prmtr.MaxLoeseweg.v);
                writer.WriteEndElement();
                writer.WriteStartElement("W");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndschalterTyp.w);
                Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", prmtr.Sicherheitsabstand.w);
                Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", prmtr.MaxLoeseweg.w);
                writer.WriteEndElement();

                // Position, from EndSwitchDir, and NoUEndSwitch are written after the nine axis
                // children but still inside ENDSWITCH, since its end tag follows them.
                Xml.WriteElementWithSimpleAttribute(writer, "Position", prmtr.EndSwitchDir);
                Xml.WriteElementWithSimpleAttribute(writer, "NoUEndSwitch", prmtr.NoUEndSwitch);

                writer.WriteEndElement();

                // Write the AMPLIFIER data...
                writer.WriteStartElement("AMPLIFIER");
                // Same per-axis pattern as ENDSWITCH, with nine axis children. The leaf named
                // MOTORTYP is filled from VRefBetriebValue, so the element name and the field name
                // differ; keep that pairing when renaming either side.
                writer.WriteStartElement("X");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndstufeTyp.x);
                Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", prmtr.MinimaleImpulslaenge.x);
                Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", prmtr.VRefBetriebValue.x);
                writer.WriteEndElement();
                writer.WriteStartElement("Y");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndstufeTyp.y);
                Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", prmtr.MinimaleImpulslaenge.y);
                Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", prmtr.VRefBetriebValue.y);
                writer.WriteEndElement();
                writer.WriteStartElement("Z");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndstufeTyp.z);
                Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", prmtr.MinimaleImpulslaenge.z);
                Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", prmtr.VRefBetriebValue.z);
                writer.WriteEndElement();
                writer.WriteStartElement("A");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndstufeTyp.a);
                Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", prmtr.MinimaleImpulslaenge.a);
                Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", prmtr.VRefBetriebValue.a);
                writer.WriteEndElement();
                writer.WriteStartElement("B");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndstufeTyp.b);
                Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", prmtr.MinimaleImpulslaenge.b);
                Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", prmtr.VRefBetriebValue.b);
                writer.WriteEndElement();
                writer.WriteStartElement("C");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndstufeTyp.c);
                Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", prmtr.MinimaleImpulslaenge.c);
                Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", prmtr.VRefBetriebValue.c);
                writer.WriteEndElement();
                writer.WriteStartElement("U");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndstufeTyp.u);
                Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", prmtr.MinimaleImpulslaenge.u);
                Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", prmtr.VRefBetriebValue.u);
                writer.WriteEndElement();
                writer.WriteStartElement("V");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndstufeTyp.v);
                Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", prmtr.MinimaleImpulslaenge.v);
                Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", prmtr.VRefBetriebValue.v);
                writer.WriteEndElement();
                writer.WriteStartElement("W");
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.EndstufeTyp.w);
                Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", prmtr.MinimaleImpulslaenge.w);
                Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", prmtr.VRefBetriebValue.w);
                writer.WriteEndElement();
                // The first end tag closes the W child and this second one closes AMPLIFIER
                // itself.
                writer.WriteEndElement();

                // Write the HANDWHEELS data...
                writer.WriteStartElement("HANDWHEELS");
                // Handwheel settings exist only for X, Y and Z. The Mounted and Type leaves
                // precede the three axis children.
                Xml.WriteElementWithSimpleAttribute(writer, "Mounted", prmtr.CheckHandrad);
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.TypHandrad);
                writer.WriteStartElement("X");
                // Fine and Rough take the two handwheel factors for the axis, and Direction takes
                // the matching member of CheckRichtung.
                Xml.WriteElementWithSimpleAttribute(writer, "Fine", prmtr.HandradFaktorFein.X);
                Xml.WriteElementWithSimpleAttribute(writer, "Rough", prmtr.HandradFaktorGrob.X);
                Xml.WriteElementWithSimpleAttribute(writer, "Direction", prmtr.CheckRichtung.X);
                writer.WriteEndElement();
                writer.WriteStartElement("Y");
                Xml.WriteElementWithSimpleAttribute(writer, "Fine", prmtr.HandradFaktorFein.Y);
                Xml.WriteElementWithSimpleAttribute(writer, "Rough", prmtr.HandradFaktorGrob.Y);
                Xml.WriteElementWithSimpleAttribute(writer, "Direction", prmtr.CheckRichtung.Y);
                writer.WriteEndElement();
                writer.WriteStartElement("Z");
                Xml.WriteElementWithSimpleAttribute(writer, "Fine", prmtr.HandradFaktorFein.Z);
                Xml.WriteElementWithSimpleAttribute(writer, "Rough", prmtr.HandradFaktorGrob.Z);
                Xml.WriteElementWithSimpleAttribute(writer, "Direction", prmtr.CheckRichtung.Z);
                writer.WriteEndElement();
                writer.WriteEndElement();

                // Write the MEASURINGSYSTEM data...
                writer.WriteStartElement("MEASURINGSYSTEM");
                // Activated and XYZ come first. Seven groups follow, each with X, Y and Z leaves
                // only: Tolerance, Resolution, Mode, ReferenceMode, ControlRadius, MaxControlPath
                // and ControlInterval.
                Xml.WriteElementWithSimpleAttribute(writer, "Activated", prmtr.WegmessJaNein);
                Xml.WriteElementWithSimpleAttribute(writer, "XYZ", prmtr.WegmessXYZ);
                writer.WriteStartElement("Tolerance");
                Xml.WriteElementWithAttribute(writer, "X", prmtr.ToleranzRadius.X);
                Xml.WriteElementWithAttribute(writer, "Y", prmtr.ToleranzRadius.Y);
                Xml.WriteElementWithAttribute(writer, "Z", prmtr.ToleranzRadius.Z);
                writer.WriteEndElement();
                writer.WriteStartElement("Resolution");
                Xml.WriteElementWithAttribute(writer, "X", prmtr.Aufloesung.X);
                Xml.WriteElementWithAttribute(writer, "Y", prmtr.Aufloesung.Y);
                Xml.WriteElementWithAttribute(writer, "Z", prmtr.Aufloesung.Z);
                writer.WriteEndElement();
                writer.WriteStartElement("Mode");
                // Mode and ReferenceMode go through WriteElementWithSimpleAttribute, while the
                // neighbouring groups use WriteElementWithAttribute. Which helper writes a field
                // is part of the file layout, so change it only together with the code that reads
                // the file.
                Xml.WriteElementWithSimpleAttribute(writer, "X", prmtr.Modus.X);
                Xml.WriteElementWithSimpleAttribute(writer, "Y", prmtr.Modus.Y);
                Xml.WriteElementWithSimpleAttribute(writer, "Z", prmtr.Modus.Z);
                writer.WriteEndElement();
                writer.WriteStartElement("ReferenceMode");
                Xml.WriteElementWithSimpleAttribute(writer, "X", prmtr.WegmessBezugsmodus.X);
                Xml.WriteElementWithSimpleAttribute(writer, "Y", prmtr.WegmessBezugsmodus.Y);
                Xml.WriteElementWithSimpleAttribute(writer, "Z", prmtr.WegmessBezugsmodus.Z);
                writer.WriteEndElement();
                writer.WriteStartElement("ControlRadius");
                Xml.WriteElementWithAttribute(writer, "X", prmtr.RegelRadius.X);
                Xml.WriteElementWithAttribute(writer, "Y", prmtr.RegelRadius.Y);
                Xml.WriteElementWithAttribute(writer, "Z", prmtr.RegelRadius.Z);
                writer.WriteEndElement();
                writer.WriteStartElement("MaxControlPath");
                Xml.WriteElementWithAttribute(writer, "X", prmtr.MaxRegelstrecke.X);
                Xml.WriteElementWithAttribute(writer, "Y", prmtr.MaxRegelstrecke.Y);
                Xml.WriteElementWithAttribute(writer, "Z", prmtr.MaxRegelstrecke.Z);
                writer.WriteEndElement();
                writer.WriteStartElement("ControlInterval");
                Xml.WriteElementWithAttribute(writer, "X", prmtr.PruefIntervall.X);
                Xml.WriteElementWithAttribute(writer, "Y", prmtr.PruefIntervall.Y);
                Xml.WriteElementWithAttribute(writer, "Z", prmtr.PruefIntervall.Z);
                writer.WriteEndElement();
                // Closes MEASURINGSYSTEM after ControlInterval.
                writer.WriteEndElement();

                // Write the TOOLCHANGER data...
                writer.WriteStartElement("TOOLCHANGER");
                // Present and ActiveTool precede three 20-entry tables: sizes, lengths and U
                // positions.
                Xml.WriteElementWithSimpleAttribute(writer, "Present", prmtr.CheckWzWechsel);
                Xml.WriteElementWithSimpleAttribute(writer, "ActiveTool", prmtr.ActiveTool);
                writer.WriteStartElement("ToolSizes");
                // Element names are built from the loop index, Tool1 through Tool20, and filled
                // from Size[1] to Size[20]. Index 0 is not written.
                for (int Idx = 1; Idx <= 20; Idx++)
                {
                    Xml.WriteElementWithAttribute(writer, "Tool" + Idx.ToString(), prmtr.ToolSizes.Size[Idx]);
                }
                writer.WriteEndElement();
                // The same names Tool1 to Tool20 appear again here, so ToolSizes and ToolLengths
                // are told apart only by their parent element.
                writer.WriteStartElement("ToolLengths");
                for (int Idx = 1; Idx <= 20; Idx++)
                {
                    Xml.WriteElementWithAttribute(writer, "Tool" + Idx.ToString(), prmtr.ToolLengths.Length[Idx]);
                }
                writer.WriteEndElement();
                // FixedToolCorrection and ToolsTolerance sit between the length table and the U
                // position table, directly under TOOLCHANGER.
                Xml.WriteElementWithSimpleAttribute(writer, "FixedToolCorrection", prmtr.CheckFixToolLen);
                Xml.WriteElementWithSimpleAttribute(writer, "ToolsTolerance", prmtr.ToolsTolerance);
                writer.WriteStartElement("UPos");
                // UPos1 to UPos20 are filled from Upos[1] to Upos[20], again skipping index 0.
                for (int Idx = 1; Idx <= 20; Idx++)
                {
                    Xml.WriteElementWithAttribute(writer, "UPos" + Idx.ToString(), prmtr.UPos.Upos[Idx]);
                }
                writer.WriteEndElement();
                // The two U position adjustments are written after the UPos table: UPosFor from
                // AddToUPos and UPosBack from SubFromUPos. They are still inside TOOLCHANGER,
                // which closes two lines below.
                Xml.WriteElementWithAttribute(writer, "UPosFor", prmtr.AddToUPos);
                Xml.WriteElementWithAttribute(writer, "UPosBack", prmtr.SubFromUPos);
                writer.WriteEndElement();


                // Write the TOOLMEASURE data...
                writer.WriteStartElement("TOOLMEASURE");
                // Several element names here differ from their fields. TLAbsZOld holds WLAbsZAlt,
                // ToolWidth holds WLAbsXAlt and ToolMeasured holds NoToolMeasured. A rename on
                // either side needs the other kept in step.
                Xml.WriteElementWithAttribute(writer, "TLRefX", prmtr.WLRefX);
                Xml.WriteElementWithAttribute(writer, "TLRefY", prmtr.WLRefY);
                Xml.WriteElementWithAttribute(writer, "TLRefZ", prmtr.WLRefZ);
                Xml.WriteElementWithAttribute(writer, "TLAbsZOld", prmtr.WLAbsZAlt);
                Xml.WriteElementWithAttribute(writer, "ToolWidth", prmtr.WLAbsXAlt);
                Xml.WriteElementWithSimpleAttribute(writer, "ToolMeasured", prmtr.NoToolMeasured);
                Xml.WriteElementWithSimpleAttribute(writer, "ToolMeasureMode", prmtr.ToolMeasureMode);
                Xml.WriteElementWithSimpleAttribute(writer, "Checked", prmtr.CheckWZL);
                writer.WriteEndElement();

                // Write the SPEED data...
                writer.WriteStartElement("SPEED");
                // Speedfactor holds the all-axes factor, then per-axis factors for X, Y, Z, A, B,
                // U, V and W. There is no C entry, as in AXISFACTOR.
                writer.WriteStartElement("Speedfactor");
                Xml.WriteElementWithSimpleAttribute(writer, "AllAxes", prmtr.BremsFaktorAlle);
                Xml.WriteElementWithSimpleAttribute(writer, "X", prmtr.Bremsfaktor.x);
                Xml.WriteElementWithSimpleAttribute(writer, "Y", prmtr.Bremsfaktor.y);
                Xml.WriteElementWithSimpleAttribute(writer, "Z", prmtr.Bremsfaktor.z);
                Xml.WriteElementWithSimpleAttribute(writer, "A", prmtr.Bremsfaktor.a);
                Xml.WriteElementWithSimpleAttribute(writer, "B", prmtr.Bremsfaktor.b);
                Xml.WriteElementWithSimpleAttribute(writer, "U", prmtr.Bremsfaktor.u);
                Xml.WriteElementWithSimpleAttribute(writer, "V", prmtr.Bremsfaktor.v);
                Xml.WriteElementWithSimpleAttribute(writer, "W", prmtr.Bremsfaktor.w);
                writer.WriteEndElement();

                // The ramp values are written directly under SPEED, between the Speedfactor group
                // and the G00Max group.
                Xml.WriteElementWithSimpleAttribute(writer, "Ramp", prmtr.KosyRampe);
                Xml.WriteElementWithSimpleAttribute(writer, "RampStart", prmtr.KosyRampeStart);
                Xml.WriteElementWithSimpleAttribute(writer, "UserDefinedRamp", prmtr.UserDefinedRampe);
                Xml.WriteElementWithSimpleAttribute(writer, "WaitingTimeRamp", prmtr.WarteZeitRampe);

                Xml.WriteElementWithSimpleAttribute(writer, "UseVGZActive", prmtr.UseVGZActive);
                // CorrFactorCursorZ is read from DAT.A, not from prmtr, so it records the current
                // shared value even when prmtr comes from somewhere else.
                Xml.WriteElementWithSimpleAttribute(writer, "CorrFactorCursorZ", DAT.A.InitKorrFaktorCursorBetriebZ);

                writer.WriteStartElement("G00Max");
                // The first leaf is named Axis1 and the others Axes2 to Axes4. The same four names
                // repeat under G01Max, so only the enclosing group tells the two speed sets apart.
                Xml.WriteElementWithSimpleAttribute(writer, "Axis1", prmtr.VG00Max1Achs);
                Xml.WriteElementWithSimpleAttribute(writer, "Axes2", prmtr.VG00Max2Achs);
                Xml.WriteElementWithSimpleAttribute(writer, "Axes3", prmtr.VG00Max3Achs);
                Xml.WriteElementWithSimpleAttribute(writer, "Axes4", prmtr.VG00Max4Achs);
                writer.WriteEndElement();

                writer.WriteStartElement("G01Max");
                Xml.WriteElementWithSimpleAttribute(writer, "Axis1", prmtr.VG01Max1Achs);
                Xml.WriteElementWithSimpleAttribute(writer, "Axes2", prmtr.VG01Max2Achs);
                Xml.WriteElementWithSimpleAttribute(writer, "Axes3", prmtr.VG01Max3Achs);
                Xml.WriteElementWithSimpleAttribute(writer, "Axes4", prmtr.VG01Max4Achs);
                // G01Max has a fifth leaf, circle, filled from VGKreisMax, which the G00Max group
                // does not have.
                Xml.WriteElementWithSimpleAttribute(writer, "circle", prmtr.VGKreisMax);
                writer.WriteEndElement();

                writer.WriteStartElement("FadingOutAngle");
                // The fading-out angle group holds the start and end angles, then a factor and a
                // feed value.
                Xml.WriteElementWithAttribute(writer, "Start", prmtr.Winkel45Min);
                Xml.WriteElementWithAttribute(writer, "End", prmtr.Winkel45Max);
                Xml.WriteElementWithSimpleAttribute(writer, "Factor", prmtr.Winkel45Faktor);
                Xml.WriteElementWithSimpleAttribute(writer, "Feed", prmtr.Winkel45VG);
                writer.WriteEndElement();

                writer.WriteStartElement("Override");
                // Override covers the feed (activated flag, percent and frequency jump) and the
                // speed (activated flag and percent) through its separate Pwm fields.
                Xml.WriteElementWithSimpleAttribute(writer, "FeedActivated", prmtr.OverrideAktiviert);
                Xml.WriteElementWithSimpleAttribute(writer, "FeedPercent", prmtr.OverrideProzent);
                Xml.WriteElementWithSimpleAttribute(writer, "FeedFreqJump", prmtr.OverrideFrequenzSprung);
                Xml.WriteElementWithSimpleAttribute(writer, "SpeedActivated", prmtr.OverridePwmAktiviert);
                Xml.WriteElementWithSimpleAttribute(writer, "SpeedPercent", prmtr.OverridePwmProzent);
                writer.WriteEndElement();

                // Closes SPEED, which has contained Speedfactor, the ramp and cursor leaves,
                // G00Max, G01Max, FadingOutAngle and Override since the section opened.
                writer.WriteEndElement();

                // Write the ADDRESSING data...
                writer.WriteStartElement("ADDRESSING");

                writer.WriteStartElement("Slaves");
                // Slave addresses are written in the order X, Y, Z, U, C, A, B. Relais and three
                // Parallel entries follow, and V and W come last, after the Parallel entries.
                Xml.WriteElementWithSimpleAttribute(writer, "X", prmtr.Adresse.x);
                Xml.WriteElementWithSimpleAttribute(writer, "Y", prmtr.Adresse.y);
                Xml.WriteElementWithSimpleAttribute(writer, "Z", prmtr.Adresse.z);
                Xml.WriteElementWithSimpleAttribute(writer, "U", prmtr.Adresse.u);
                Xml.WriteElementWithSimpleAttribute(writer, "C", prmtr.Adresse.c);
                Xml.WriteElementWithSimpleAttribute(writer, "A", prmtr.Adresse.a);
                Xml.WriteElementWithSimpleAttribute(writer, "B", prmtr.Adresse.b);
                Xml.WriteElementWithSimpleAttribute(writer, "Relais", prmtr.AdresseRelais);
                // ParallelX, ParallelY and ParallelZ here come from AdresseParallel. Three more
                // elements with the same names, filled from ParallelAdd, follow directly under
                // ADDRESSING after Slaves closes.
                Xml.WriteElementWithSimpleAttribute(writer, "ParallelX", prmtr.AdresseParallel.X);
                Xml.WriteElementWithSimpleAttribute(writer, "ParallelY", prmtr.AdresseParallel.Y);
                Xml.WriteElementWithSimpleAttribute(writer, "ParallelZ", prmtr.AdresseParallel.Z);
                Xml.WriteElementWithSimpleAttribute(writer, "V", prmtr.Adresse.v);
                Xml.WriteElementWithSimpleAttribute(writer, "W", prmtr.Adresse.w);
                writer.WriteEndElement();

                // These leaves sit directly under ADDRESSING, outside Slaves, so they are siblings
                // of the Slaves group.
                Xml.WriteElementWithSimpleAttribute(writer, "Configuration", prmtr.Belegungsart);
                Xml.WriteElementWithSimpleAttribute(writer, "StandardType", prmtr.StandardTyp);
                Xml.WriteElementWithSimpleAttribute(writer, "ParallelXYZ", prmtr.ParallelXYZ);
                Xml.WriteElementWithSimpleAttribute(writer, "ParallelX", prmtr.ParallelAdd.X);
                Xml.WriteElementWithSimpleAttribute(writer, "ParallelY", prmtr.ParallelAdd.Y);
                Xml.WriteElementWithSimpleAttribute(writer, "ParallelZ", prmtr.ParallelAdd.Z);

                writer.WriteEndElement();

                // Write the MACHININGUNITS data...
                writer.WriteStartElement("MACHININGUNITS");
                // Type is taken from IndexBAE and HardwareDivider from Hardwareteiler. The groups
                // that follow each describe one drive of the machining unit.
                Xml.WriteElementWithSimpleAttribute(writer, "Type", prmtr.IndexBAE);
                Xml.WriteElementWithAttribute(writer, "HardwareDivider", prmtr.Hardwareteiler);

                writer.WriteStartElement("C-Axis");
                // The C-Axis group holds the activation flag and mode, the motor and spindle
                // transmission values, the motor steps per revolution, the encoder setting and the
                // maximum speed.
                Xml.WriteElementWithSimpleAttribute(writer, "Activated", prmtr.CAxisActivated);
                Xml.WriteElementWithSimpleAttribute(writer, "Mode", prmtr.CAxisMode);
                Xml.WriteElementWithAttribute(writer, "TransmissionMotor", prmtr.CAxisMotor);
                Xml.WriteElementWithAttribute(writer, "TransmissionSpindle", prmtr.CAxisSpindel);
                Xml.WriteElementWithSimpleAttribute(writer, "StepsPerRevolution", prmtr.SchritteProUmdrehungCAchsenMotor);
                Xml.WriteElementWithSimpleAttribute(writer, "Encoder", prmtr.EncoderCAxis);

                Xml.WriteElementWithSimpleAttribute(writer, "MaxRpmCAxis", prmtr.MaxDrehzahlCAchse);
                writer.WriteEndElement();

                writer.WriteStartElement("HighPowerC-Axis");
                // The high-power C-axis group has its own ramp, emergency ramp and direction flag,
                // kept apart from the C-Axis group above.
                Xml.WriteElementWithSimpleAttribute(writer, "Activated", prmtr.ServoCAxisActivated);
                Xml.WriteElementWithSimpleAttribute(writer, "Ramp", prmtr.ServoRampe);
                Xml.WriteElementWithSimpleAttribute(writer, "EmergencyRamp", prmtr.ServoRampeNothalt);
                Xml.WriteElementWithSimpleAttribute(writer, "Direction", prmtr.CheckRichtungHPC);
                writer.WriteEndElement();

                writer.WriteStartElement("HighSpeedSpindle");
                // The three spindle groups that follow share the same four leaf names: MinRevs,
                // MaxRevs, MinVoltage and MaxVoltage. Only the enclosing element tells them apart,
                // and each group reads its own set of speed and inverter voltage fields.
                Xml.WriteElementWithSimpleAttribute(writer, "MinRevs", prmtr.MinDrehzahlSFS);
                Xml.WriteElementWithSimpleAttribute(writer, "MaxRevs", prmtr.MaxDrehzahlSFS);
                Xml.WriteElementWithAttribute(writer, "MinVoltage", prmtr.MinSpannungUmrichterSFS);
                Xml.WriteElementWithAttribute(writer, "MaxVoltage", prmtr.MaxSpannungUmrichterSFS);
                writer.WriteEndElement();

                writer.WriteStartElement("ThreePhaseSpindle");
                Xml.WriteElementWithSimpleAttribute(writer, "MinRevs", prmtr.MinDrehzahlDrehSS);
                Xml.WriteElementWithSimpleAttribute(writer, "MaxRevs", prmtr.MaxDrehzahlDrehSS);
                Xml.WriteElementWithAttribute(writer, "MinVoltage", prmtr.MinSpannungUmrichterDrehSS);
                Xml.WriteElementWithAttribute(writer, "MaxVoltage", prmtr.MaxSpannungUmrichterDrehSS);
                writer.WriteEndElement();

                writer.WriteStartElement("Osada");
                Xml.WriteElementWithSimpleAttribute(writer, "MinRevs", prmtr.MinDrehzahlOsada);
                Xml.WriteElementWithSimpleAttribute(writer, "MaxRevs", prmtr.MaxDrehzahlOsada);
                Xml.WriteElementWithAttribute(writer, "MinVoltage", prmtr.MinSpannungUmrichterOsada);
                Xml.WriteElementWithAttribute(writer, "MaxVoltage", prmtr.MaxSpannungUmrichterOsada);
                writer.WriteEndElement();

                // The BAEMAKRO element and the BASICMAKROS section appear only when
                // DAT.A.NCCADVERSION is above 2. Readers must tolerate files that do not contain
                // them.
                if (DAT.A.NCCADVERSION > 2) Xml.WriteElementWithSimpleAttribute(writer, "BAEMAKRO", prmtr.BAEmakroAktiv);

                // Closes MACHININGUNITS. When BAEMAKRO is written, it is therefore the last child
                // of this section, after the spindle groups.
                writer.WriteEndElement();

                // Write the U-AXIS data...
                writer.WriteStartElement("U-AXIS");
                // The U axis gets its motor, option, orientation and check flags plus the
                // transmission values and steps per revolution at section level, followed by
                // separate ServoMotor and SteppingMotor groups.
                Xml.WriteElementWithSimpleAttribute(writer, "UAxisMotor", prmtr.UAxisAntriebsmotor);
                Xml.WriteElementWithSimpleAttribute(writer, "Option", prmtr.OptionsU);
                Xml.WriteElementWithSimpleAttribute(writer, "Position", prmtr.DrehAchsOrientierung);
                Xml.WriteElementWithSimpleAttribute(writer, "Checked", prmtr.CheckUAchse);
                Xml.WriteElementWithAttribute(writer, "TransmissionMotor", prmtr.UAxisMotor);
                Xml.WriteElementWithAttribute(writer, "TransmissionSpindle", prmtr.UAxisSpindel);
                Xml.WriteElementWithSimpleAttribute(writer, "StepsPerRevolution", prmtr.SchritteProUmdrehungUAchsenMotor);
                writer.WriteStartElement("ServoMotor");
                // Servo group: the emergency ramp, the direction flag and the zero-crossing
                // setting for the encoder.
                Xml.WriteElementWithSimpleAttribute(writer, "EmergencyRamp", prmtr.ServoRampeNothaltUAxis);
                Xml.WriteElementWithSimpleAttribute(writer, "Direction", prmtr.CheckRichtungHPU);
                Xml.WriteElementWithSimpleAttribute(writer, "ZeroCrossingServo", prmtr.CheckNulldServoUEncoder);
                writer.WriteEndElement();
                writer.WriteStartElement("SteppingMotor");
                // Stepping motor group: ramp, ramp start and two maximum speeds, the second one
                // labelled for the servo case.
                Xml.WriteElementWithSimpleAttribute(writer, "Ramp", prmtr.DrehRampe);
                Xml.WriteElementWithSimpleAttribute(writer, "RampStart", prmtr.DrehRampeStart);
                Xml.WriteElementWithSimpleAttribute(writer, "MaxRpm", prmtr.VGDrehenMax);
                Xml.WriteElementWithSimpleAttribute(writer, "MaxRpmServo", prmtr.VGDrehenMaxServo);
                writer.WriteEndElement();
                writer.WriteEndElement();

                // Write the RELAIS data...
                writer.WriteStartElement("RELAIS");
                // The order is the flag first, then all eight durations, then the eight message
                // and text pairs.
                Xml.WriteElementWithSimpleAttribute(writer, "ImpulsRelais", prmtr.ImpRelaisFlag);
                // Idx runs from 1 to 8 for the element names but reads ImpRelais[Idx - 1], so this
                // array is 0-based. ImpulsRelaisDuration1 holds ImpRelais[0] and
                // ImpulsRelaisDuration8 holds ImpRelais[7], unlike the zero point and tool arrays,
                // which are read from index 1.
                for (int Idx = 1; Idx <= 8; Idx++)
                {
                    Xml.WriteElementWithSimpleAttribute(writer, "ImpulsRelaisDuration" + Idx.ToString(), prmtr.ImpulseRelais.ImpRelais[Idx - 1].ImpRelaisDuration);
                }
                // Announcement and text are interleaved per relay. The resulting order is
                // ImpulsRelaisAnnouncement1, RelaisText1, ImpulsRelaisAnnouncement2, RelaisText2
                // and so on, up to the eighth pair.
                for (int Idx = 1; Idx <= 8; Idx++)
                {
                    Xml.WriteTextElement(writer, "ImpulsRelaisAnnouncement" + Idx.ToString(), prmtr.ImpulseRelais.ImpRelais[Idx - 1].ImpRelaisMeldung);
                    Xml.WriteTextElement(writer, "RelaisText" + Idx.ToString(), prmtr.ImpulseRelais.ImpRelais[Idx - 1].ImpRelaisText);
                }

                writer.WriteEndElement();

                // Write the HELIX data...
                writer.WriteStartElement("HELIX");
                // The helix flag and the helix radius, which is held as a percentage.
                Xml.WriteElementWithSimpleAttribute(writer, "HelixInUse", prmtr.UseHelix);
                Xml.WriteElementWithSimpleAttribute(writer, "HelixRadius", prmtr.HelixRadiusPercent);
                writer.WriteEndElement();

                // Write the Labels data...
                writer.WriteStartElement("Labels");
                // Five DIN captions and two voltage captions, all written as text elements so that
                // the strings become element content.
                Xml.WriteTextElement(writer, "DIN1Text", prmtr.Din1Text);
                Xml.WriteTextElement(writer, "DIN2Text", prmtr.Din2Text);
                Xml.WriteTextElement(writer, "DIN3Text", prmtr.Din3Text);
                Xml.WriteTextElement(writer, "DIN4Text", prmtr.Din4Text);
                Xml.WriteTextElement(writer, "DIN5Text", prmtr.Din5Text);
                Xml.WriteTextElement(writer, "VoltageU1", prmtr.SpannungU1Text);
                Xml.WriteTextElement(writer, "VoltageU1k", prmtr.SpannungU1kText);
                writer.WriteEndElement();

                // Write the Printing data...
                writer.WriteStartElement("Printing");
                writer.WriteStartElement("PageMargins");
                // The page margins are written as Left, Right, Top and Bottom from PageMargin.
                Xml.WriteElementWithAttribute(writer, "Left", prmtr.PageMargin.Left);
                Xml.WriteElementWithAttribute(writer, "Right", prmtr.PageMargin.Right);
                Xml.WriteElementWithAttribute(writer, "Top", prmtr.PageMargin.Top);
                Xml.WriteElementWithAttribute(writer, "Bottom", prmtr.PageMargin.Bottom);
                writer.WriteEndElement();
                writer.WriteStartElement("Settings");
                // The Settings group holds the printing flags and PrintOK. The two scale values,
                // the option and the orientation follow directly under Printing.
                Xml.WriteElementWithSimpleAttribute(writer, "Flags", prmtr.PrintingFlags);
                Xml.WriteElementWithSimpleAttribute(writer, "PrintOK", prmtr.TechPrintOk);
                writer.WriteEndElement();
                Xml.WriteElementWithAttribute(writer, "ScaleDrawing", prmtr.PrintZoomDraw);
                Xml.WriteElementWithAttribute(writer, "ScalePrinter", prmtr.PrintZoomPrinter);
                Xml.WriteElementWithSimpleAttribute(writer, "Option", prmtr.PrintOption);
                Xml.WriteElementWithSimpleAttribute(writer, "Orientation", prmtr.PrintOrientation);
                writer.WriteEndElement();

                // Write the DefaultPath data...
                writer.WriteStartElement("DefaultPath");
                // Twelve default directories, each written as a text element. The element name
                // picks the file kind; for example, DXF holds DxfPath, BMP holds BitmapPath and
                // TOOLS holds BaseToolPath.
                Xml.WriteTextElement(writer, "CAD", prmtr.CadPath);
                Xml.WriteTextElement(writer, "CNC", prmtr.CncPath);
                Xml.WriteTextElement(writer, "DXF", prmtr.DxfPath);
                Xml.WriteTextElement(writer, "LIST", prmtr.ListPath);
                Xml.WriteTextElement(writer, "SYMBOL", prmtr.SymbolPath);
                Xml.WriteTextElement(writer, "HPGL", prmtr.HpglPath);
                Xml.WriteTextElement(writer, "SURFACE", prmtr.SurfacePath);
                Xml.WriteTextElement(writer, "STL", prmtr.STLPath);
                Xml.WriteTextElement(writer, "DXFLayerOrder", prmtr.DXFLayerOrderPath);
                Xml.WriteTextElement(writer, "BMP", prmtr.BitmapPath);
                Xml.WriteTextElement(writer, "TOOLS", prmtr.BaseToolPath);
                Xml.WriteTextElement(writer, "CADTemplate", prmtr.CadTemplatePath);
                writer.WriteEndElement();

                // Write the A-AXIS data...
                writer.WriteStartElement("A-AXIS");
                // The A, B, V and W axis sections share one layout: TransmissionMotor,
                // TransmissionSpindle, StepsPerRevolution and Mode. Each is filled from the fields
                // carrying that axis letter.
                Xml.WriteElementWithAttribute(writer, "TransmissionMotor", prmtr.AAxisMotor);
                Xml.WriteElementWithAttribute(writer, "TransmissionSpindle", prmtr.AAxisSpindel);
                Xml.WriteElementWithSimpleAttribute(writer, "StepsPerRevolution", prmtr.SchritteProUmdrehungAAchsenMotors);
                Xml.WriteElementWithSimpleAttribute(writer, "Mode", prmtr.AAxisMode);
                writer.WriteEndElement();

                // Write the B-AXIS data...
                writer.WriteStartElement("B-AXIS");
                // Same four leaves as A-AXIS, read from the B fields.
                Xml.WriteElementWithAttribute(writer, "TransmissionMotor", prmtr.BAxisMotor);
                Xml.WriteElementWithAttribute(writer, "TransmissionSpindle", prmtr.BAxisSpindel);
                Xml.WriteElementWithSimpleAttribute(writer, "StepsPerRevolution", prmtr.SchritteProUmdrehungBAchsenMotors);
                Xml.WriteElementWithSimpleAttribute(writer, "Mode", prmtr.BAxisMode);
                writer.WriteEndElement();

                // Write the V-AXIS data...
                writer.WriteStartElement("V-AXIS");
                // Same four leaves again, read from the V fields.
                Xml.WriteElementWithAttribute(writer, "TransmissionMotor", prmtr.VAxisMotor);
                Xml.WriteElementWithAttribute(writer, "TransmissionSpindle", prmtr.VAxisSpindel);
                Xml.WriteElementWithSimpleAttribute(writer, "StepsPerRevolution", prmtr.SchritteProUmdrehungVAchsenMotors);
                Xml.WriteElementWithSimpleAttribute(writer, "Mode", prmtr.VAxisMode);
                writer.WriteEndElement();

                // Write the W-AXIS data...
                writer.WriteStartElement("W-AXIS");
                // Last of the four rotary axis sections, read from the W fields.
                Xml.WriteElementWithAttribute(writer, "TransmissionMotor", prmtr.WAxisMotor);
                Xml.WriteElementWithAttribute(writer, "TransmissionSpindle", prmtr.WAxisSpindel);
                Xml.WriteElementWithSimpleAttribute(writer, "StepsPerRevolution", prmtr.SchritteProUmdrehungWAchsenMotors);
                Xml.WriteElementWithSimpleAttribute(writer, "Mode", prmtr.WAxisMode);
                writer.WriteEndElement();

                // Write the SAFETY data...
                writer.WriteStartElement("SAFETY");
                // The safety mode comes first. The reduced speeds for the linear axes, the U axis
                // and the C axis follow in their own group.
                Xml.WriteElementWithSimpleAttribute(writer, "Mode", prmtr.SecurityMode);
                writer.WriteStartElement("ReducedSpeed");
                Xml.WriteElementWithSimpleAttribute(writer, "AxesSpeed", prmtr.ReducedAxisSpeed);
                Xml.WriteElementWithSimpleAttribute(writer, "UAxisSpeed", prmtr.ReducedUAxisSpeed);
                Xml.WriteElementWithSimpleAttribute(writer, "CAxisSpeed", prmtr.ReducedCAxisSpeed);
                writer.WriteEndElement();

                writer.WriteStartElement("ReducedCurrentLevels");
                // Reduced current levels are written for X, Y, Z, U and C only, each under its own
                // CurrentLevel name.
                Xml.WriteElementWithSimpleAttribute(writer, "CurrentLevelX", prmtr.ReducedCurrentLevelX);
                Xml.WriteElementWithSimpleAttribute(writer, "CurrentLevelY", prmtr.ReducedCurrentLevelY);
                Xml.WriteElementWithSimpleAttribute(writer, "CurrentLevelZ", prmtr.ReducedCurrentLevelZ);
                Xml.WriteElementWithSimpleAttribute(writer, "CurrentLevelU", prmtr.ReducedCurrentLevelU);
                Xml.WriteElementWithSimpleAttribute(writer, "CurrentLevelC", prmtr.ReducedCurrentLevelC);
                writer.WriteEndElement();

                writer.WriteEndElement();

                // Write the NCCADVERSION and Interface data...
                writer.WriteStartElement("VERSIONS");
                // Program version text in the form major.minor.ProductVersion. The first two parts
                // come from DAT.A and the rest from Application.ProductVersion.
                strVersion = Convert.ToString(DAT.A.OEMmajNccad) + "." + Convert.ToString(DAT.A.OEMminNccad) + "." + Application.ProductVersion;
                Xml.WriteTextElement(writer, "NccadVersion", strVersion);
                // Interface details are written only when DAT.A.VerInterface is positive.
                // Otherwise VERSIONS holds only NccadVersion, and DAT.A.SlaveInfo keeps whatever
                // it held before.
                if (DAT.A.VerInterface > 0)
                {
                    // Stamps the local time of this save, as returned by DateTime.Now.
                    Xml.WriteElementWithAttribute(writer, "LastAccessVersion", DateTime.Now);

                    // Labels for the top four bits of a slave word. Only values 0 to 7 get text.
                    // Slots 8 to 15 remain null, and concatenating a null string in C# adds
                    // nothing, so such a slave gets its number pair with no label suffix.
                    strMessageUAxis[0] = "  ( Axis 6-1 ) ";
                    strMessageUAxis[1] = "  ( C-Axis ) ";
                    strMessageUAxis[2] = "  ( Relais ) ";
                    strMessageUAxis[3] = "  ( U-Axis ) ";
                    strMessageUAxis[4] = "  ( unknown ) ";
                    strMessageUAxis[5] = "  ( Axis 6-2 ) ";
                    strMessageUAxis[6] = "  ( RelaisDelta ) ";
                    strMessageUAxis[7] = "  ( unknown ) ";
                    // A zero word is stored as an empty string. SlaveVersionAddress0 is then still
                    // written, just empty.
                    if (DAT.A.ControlVersionSlaveAddr0 == 0)
                    {
                        DAT.A.SlaveInfo[0] = "";
                    }
                    else
                    {
                        // Splits the word into bits 0 to 7, bits 8 to 11 and bits 12 to 15, and
                        // ignores any higher bits. For example, 0x3205 gives nByte0 = 5, nByte1 =
                        // 0x200 / 0x100 = 2 and nByte2 = 0x3000 / 0x1000 = 3, so the entry becomes
                        // "5.2  ( U-Axis ) ".
                        nByte0 = (DAT.A.ControlVersionSlaveAddr0 & 0xFF);
                        nByte1 = (DAT.A.ControlVersionSlaveAddr0 & 0xF00) / 0x100;
                        nByte2 = (DAT.A.ControlVersionSlaveAddr0 & 0xF000) / 0x1000;
                        // DAT.A.SlaveInfo is shared state outside this method. Saving the file
                        // therefore also refreshes the cached slave descriptions that other code
                        // may read.
                        DAT.A.SlaveInfo[0] = nByte0.ToString().Trim() + "." + nByte1.ToString().Trim() + strMessageUAxis[nByte2];
                    }
                    // Slaves 1 to 7 repeat the same zero test and decoding, each for its own word
                    // and its own SlaveInfo slot.
                    if (DAT.A.ControlVersionSlaveAddr1 == 0)
                    {
                        DAT.A.SlaveInfo[1] = "";
                    }
                    else
                    {
                        nByte0 = (DAT.A.ControlVersionSlaveAddr1 & 0xFF);
                        nByte1 = (DAT.A.ControlVersionSlaveAddr1 & 0xF00) / 0x100;
                        nByte2 = (DAT.A.ControlVersionSlaveAddr1 & 0xF000) / 0x1000;
                        DAT.A.SlaveInfo[1] = nByte0.ToString().Trim() + "." + nByte1.ToString().Trim() + strMessageUAxis[nByte2];
                    }
                    if (DAT.A.ControlVersionSlaveAddr2 == 0)
                    {
                        DAT.A.SlaveInfo[2] = "";
                    }
                    else
                    {
                        nByte0 = (DAT.A.ControlVersionSlaveAddr2 & 0xFF);
                        nByte1 = (DAT.A.ControlVersionSlaveAddr2 & 0xF00) / 0x100;
                        nByte2 = (DAT.A.ControlVersionSlaveAddr2 & 0xF000) / 0x1000;
                        DAT.A.SlaveInfo[2] = nByte0.ToString().Trim() + "." + nByte1.ToString().Trim() + strMessageUAxis[nByte2];
                    }
                    if (DAT.A.ControlVersionSlaveAddr3 == 0)
                    {
                        DAT.A.SlaveInfo[3] = "";
                    }
                    else
                    {
                        nByte0 = (DAT.A.ControlVersionSlaveAddr3 & 0xFF);
                        nByte1 = (DAT.A.ControlVersionSlaveAddr3 & 0xF00) / 0x100;
                        nByte2 = (DAT.A.ControlVersionSlaveAddr3 & 0xF000) / 0x1000;
                        DAT.A.SlaveInfo[3] = nByte0.ToString().Trim() + "." + nByte1.ToString().Trim() + strMessageUAxis[nByte2];
                    }
                    if (DAT.A.ControlVersionSlaveAddr4 == 0)
                    {
                        DAT.A.SlaveInfo[4] = "";
                    }
                    else
                    {
                        nByte0 = (DAT.A.ControlVersionSlaveAddr4 & 0xFF);
                        nByte1 = (DAT.A.ControlVersionSlaveAddr4 & 0xF00) / 0x100;
                        nByte2 = (DAT.A.ControlVersionSlaveAddr4 & 0xF000) / 0x1000;
                        DAT.A.SlaveInfo[4] = nByte0.ToString().Trim() + "." + nByte1.ToString().Trim() + strMessageUAxis[nByte2];
                    }
                    if (DAT.A.ControlVersionSlaveAddr5 == 0)
                    {
                        DAT.A.SlaveInfo[5] = "";
                    }
                    else
                    {
                        nByte0 = (DAT.A.ControlVersionSlaveAddr5 & 0xFF);
                        nByte1 = (DAT.A.ControlVersionSlaveAddr5 & 0xF00) / 0x100;
                        nByte2 = (DAT.A.ControlVersionSlaveAddr5 & 0xF000) / 0x1000;
                        DAT.A.SlaveInfo[5] = nByte0.ToString().Trim() + "." + nByte1.ToString().Trim() + strMessageUAxis[nByte2];
                    }
                    if (DAT.A.ControlVersionSlaveAddr6 == 0)
                    {
                        DAT.A.SlaveInfo[6] = "";
                    }
                    else
                    {
                        nByte0 = (DAT.A.ControlVersionSlaveAddr6 & 0xFF);
                        nByte1 = (DAT.A.ControlVersionSlaveAddr6 & 0xF00) / 0x100;
                        nByte2 = (DAT.A.ControlVersionSlaveAddr6 & 0xF000) / 0x1000;
                        DAT.A.SlaveInfo[6] = nByte0.ToString().Trim() + "." + nByte1.ToString().Trim() + strMessageUAxis[nByte2];
                    }
                    if (DAT.A.ControlVersionSlaveAddr7 == 0)
                    {
                        DAT.A.SlaveInfo[7] = "";
                    }
                    else
                    {
                        nByte0 = (DAT.A.ControlVersionSlaveAddr7 & 0xFF);
                        nByte1 = (DAT.A.ControlVersionSlaveAddr7 & 0xF00) / 0x100;
                        nByte2 = (DAT.A.ControlVersionSlaveAddr7 & 0xF000) / 0x1000;
                        DAT.A.SlaveInfo[7] = nByte0.ToString().Trim() + "." + nByte1.ToString().Trim() + strMessageUAxis[nByte2];
                    }
                    // Writes SlaveVersionAddress0 to SlaveVersionAddress7 from the slots just
                    // refreshed, empty ones included, so all eight elements are always present in
                    // this branch.
                    for (int Idx = 0; Idx <= 7; Idx++)
                    {
                        Xml.WriteTextElement(writer, "SlaveVersionAddress" + Idx.ToString(), DAT.A.SlaveInfo[Idx]);
                    }
                    // The master version string is built with the invariant culture throughout, so
                    // its separators do not follow the user's locale.
                    strVersion = "IF:" + DAT.A.VerInterface.ToString(CultureInfo.InvariantCulture);
                    strVersion = strVersion + "(" + DAT.A.MasterType.ToString(CultureInfo.InvariantCulture) + ")";
                    strVersion = strVersion + "  Key:" + DAT.A.OEMmajMaster.ToString(CultureInfo.InvariantCulture) + ".";
                    // F2 fixes two decimals with a dot separator under the invariant culture. A
                    // value of 1.5 is written as 1.50, where a German culture would have produced
                    // 1,50 and mixed commas into the dotted layout.
                    strVersion = strVersion + DAT.A.OEMminMaster.ToString(CultureInfo.InvariantCulture) + "." +
                        string.Format(CultureInfo.InvariantCulture, "{0:F2}", DAT.A.VerMajorMaster) + "." +
                        string.Format(CultureInfo.InvariantCulture, "{0:F2}", DAT.A.VerMinorMaster);
                    Xml.WriteTextElement(writer, "MasterVersion", strVersion);
                }
                // Closes VERSIONS in both branches, after NccadVersion alone or after the full
                // interface block.
                writer.WriteEndElement();

                // Write the ADMINISTRATOR data...
                writer.WriteStartElement("ADMINISTRATOR");
                // The database path and the server contact settings: an allow flag, a server name
                // written as text and a port.
                Xml.WriteTextElement(writer, "DatabasePath", prmtr.DataBasePath);
                Xml.WriteElementWithSimpleAttribute(writer, "ContactKosyServer", prmtr.TcpAllowed);
                Xml.WriteTextElement(writer, "KosyServerName", prmtr.TcpServerName);
                Xml.WriteElementWithSimpleAttribute(writer, "KosyServerPort", prmtr.TcpServerPort);
                writer.WriteEndElement();

                // Write the MISCELLANEOUS data...
                writer.WriteStartElement("MISCELLANEOUS");
                // Flags for automatic homing, depth control, lathe mode and inch units for DXF and
                // HPGL input, then the DXF import type, the serial port and the operating times.
                Xml.WriteElementWithSimpleAttribute(writer, "AutoHomeRunOn", prmtr.AutoHomeLaufAn);
                Xml.WriteElementWithSimpleAttribute(writer, "DepthControlling", prmtr.CheckRegeln);
                Xml.WriteElementWithSimpleAttribute(writer, "Lathe", prmtr.IsDrehBank);
                Xml.WriteElementWithSimpleAttribute(writer, "DxfInchFlag", prmtr.DxfInchFlag);
                Xml.WriteElementWithSimpleAttribute(writer, "HpglInchFlag", prmtr.HpglInchFlag);
                Xml.WriteElementWithSimpleAttribute(writer, "DxfImportType", prmtr.DxfInType);
                Xml.WriteElementWithSimpleAttribute(writer, "SerialPort", prmtr.intKosyCOMInit);
                Xml.WriteElementWithSimpleAttribute(writer, "OperatingTimes", prmtr.MachiningTime);
                // COPIES holds the copy counts in X and Y, and CopyOffset holds the matching
                // reference offsets.
                writer.WriteStartElement("COPIES");
                Xml.WriteElementWithSimpleAttribute(writer, "X", prmtr.AnzahlCopyX);
                Xml.WriteElementWithSimpleAttribute(writer, "Y", prmtr.AnzahlCopyY);
                writer.WriteEndElement();
                writer.WriteStartElement("CopyOffset");
                Xml.WriteElementWithAttribute(writer, "X", prmtr.XRefOffset);
                Xml.WriteElementWithAttribute(writer, "Y", prmtr.YRefOffset);
                writer.WriteEndElement();
                // VerifyValue comes from DAT.A.VerifyMachiningTime, another shared value written
                // alongside the fields of prmtr.
                Xml.WriteElementWithSimpleAttribute(writer, "VerifyValue", DAT.A.VerifyMachiningTime);
                Xml.WriteElementWithAttribute(writer, "ControlVoltage", prmtr.kSteuerspannungMax);
                // SpindleFailure is filled from SpielSchritte for X, Y and Z only.
                writer.WriteStartElement("SpindleFailure");
                Xml.WriteElementWithAttribute(writer, "X", prmtr.SpielSchritte.X);
                Xml.WriteElementWithAttribute(writer, "Y", prmtr.SpielSchritte.Y);
                Xml.WriteElementWithAttribute(writer, "Z", prmtr.SpielSchritte.Z);
                writer.WriteEndElement();
                writer.WriteStartElement("Counter");
                // The counter group holds the start value, the step and the current value.
                Xml.WriteElementWithAttribute(writer, "Start", prmtr.ZaehlerStart);
                Xml.WriteElementWithAttribute(writer, "Step", prmtr.ZaehlerSchritt);
                Xml.WriteElementWithAttribute(writer, "Current", prmtr.ZaehlerAktuell);
                writer.WriteEndElement();
                Xml.WriteElementWithAttribute(writer, "AnglePerPulse", prmtr.AchsFaktorUExt);
                Xml.WriteElementWithAttribute(writer, "DimensionsFontHeigh", prmtr.StandardBemassFontHeight);
                // Closes MISCELLANEOUS after the angle per pulse and the dimension font height.
                writer.WriteEndElement();

                // Second block that depends on NCCADVERSION. Unlike BAEMAKRO, it is a whole
                // section placed directly under the root, after MISCELLANEOUS.
                if (DAT.A.NCCADVERSION > 2)
                {
                    // Write the BASICMAKROS data...
                    writer.WriteStartElement("BASICMAKROS");
                    Xml.WriteElementWithSimpleAttribute(writer, "USEG76MAKRO", prmtr.G76alsMakro);
                    Xml.WriteElementWithSimpleAttribute(writer, "USEG77MAKRO", prmtr.G77alsMakro);
                    Xml.WriteElementWithSimpleAttribute(writer, "USEG78MAKRO", prmtr.G78alsMakro);
                    writer.WriteEndElement();
                }

                // Closes the root element opened at the top. Every section start above must
                // already be matched by now, or this tag closes the wrong element.
                writer.WriteEndElement();

                // WriteEndDocument also closes any element or attribute still open and ends the
                // document.
                writer.WriteEndDocument();
                // Pushes buffered output to the file before the writer is closed.
                writer.Flush();
            }
            finally
            {
                // Runs on success and on exceptions alike, and releases the file. After an
                // exception, whatever was written so far is what remains in the file, because
                // Create had already replaced the old contents.
                if (writer != null)
                    writer.Close();
            }
        }
    }
}
