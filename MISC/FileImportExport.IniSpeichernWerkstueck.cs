/*
 * Writes machine, workpiece, heater, paper and CAD settings held in the shared DAT.A object into
 * XML sections, and reads several sections back into the same object. It also has one helper that
 * measures RTF text with a shared RichTextBox. Each Save method opens one named element, writes
 * one child per setting through the Xml helper class and closes the element again, so calls can
 * follow one another on the same writer. Each Read method is entered with the reader inside a
 * section. It dispatches known child elements by upper-cased name into DAT.A fields, skips the
 * rest, and returns when it meets the end tag named by its Name argument. Their boolean result
 * comes from the Xml read helpers.
 */
namespace MISC {
    using System;
    using System.Xml;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Globalization;
    using DAT;
    using DllImport;
    using INI_FILE_HANDLING;
    using KOSY_UTILS;
    using STRUDAT;

    public partial class FileImportExport {

        /// <summary>
        /// Writes one child per axis under AXISBREAKS, in the order X, Y, Z, U, C, B, A, W. The
        /// ACTIVE flag of each axis is one bit of InitAchsBremsenFlag, doubling from 1 for X to 128
        /// for W. With a flag of 5, for example, 5 &amp; 1 = 1 and 5 &amp; 4 = 4, so only X and Z
        /// are written as active. The three delays come from the matching axis component of the
        /// three pause structures.
        /// </summary>
        static void SaveAxisBreaks(XmlWriter writer) {
            writer.WriteStartElement("AXISBREAKS");

            writer.WriteStartElement("X");
            Xml.WriteElementWithSimpleAttribute(writer, "ACTIVE",(DAT.A.InitAchsBremsenFlag & 1) == 1);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYOPEN", DAT.A.InitPauseNachBremseAuf.X);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYCLOSE", DAT.A.InitPauseNachBremseZu.X);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYBEFORECLOSE", DAT.A.InitPauseVorBremseZu.X);
            writer.WriteEndElement();

            writer.WriteStartElement("Y");
            Xml.WriteElementWithSimpleAttribute(writer, "ACTIVE",(DAT.A.InitAchsBremsenFlag & 2) == 2);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYOPEN", DAT.A.InitPauseNachBremseAuf.Y);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYCLOSE", DAT.A.InitPauseNachBremseZu.Y);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYBEFORECLOSE", DAT.A.InitPauseVorBremseZu.Y);
            writer.WriteEndElement();

            writer.WriteStartElement("Z");
            Xml.WriteElementWithSimpleAttribute(writer, "ACTIVE",(DAT.A.InitAchsBremsenFlag & 4) == 4);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYOPEN", DAT.A.InitPauseNachBremseAuf.Z);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYCLOSE", DAT.A.InitPauseNachBremseZu.Z);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYBEFORECLOSE", DAT.A.InitPauseVorBremseZu.Z);
            writer.WriteEndElement();

            // The U block is the only one that adds a fifth entry, BRAKECONNECTIONU, after its
            // three delays.
            writer.WriteStartElement("U");
            Xml.WriteElementWithSimpleAttribute(writer, "ACTIVE",(DAT.A.InitAchsBremsenFlag & 8) == 8);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYOPEN", DAT.A.InitPauseNachBremseAuf.U);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYCLOSE", DAT.A.InitPauseNachBremseZu.U);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYBEFORECLOSE", DAT.A.InitPauseVorBremseZu.U);
            Xml.WriteElementWithSimpleAttribute(writer, "BRAKECONNECTIONU", DAT.A.InitBremsAnschlussU);
            writer.WriteEndElement();

            writer.WriteStartElement("C");
            Xml.WriteElementWithSimpleAttribute(writer, "ACTIVE",(DAT.A.InitAchsBremsenFlag & 16) == 16);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYOPEN", DAT.A.InitPauseNachBremseAuf.C);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYCLOSE", DAT.A.InitPauseNachBremseZu.C);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYBEFORECLOSE", DAT.A.InitPauseVorBremseZu.C);
            writer.WriteEndElement();

            writer.WriteStartElement("B");
            Xml.WriteElementWithSimpleAttribute(writer, "ACTIVE",(DAT.A.InitAchsBremsenFlag & 32) == 32);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYOPEN", DAT.A.InitPauseNachBremseAuf.B);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYCLOSE", DAT.A.InitPauseNachBremseZu.B);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYBEFORECLOSE", DAT.A.InitPauseVorBremseZu.B);
            writer.WriteEndElement();

            writer.WriteStartElement("A");
            Xml.WriteElementWithSimpleAttribute(writer, "ACTIVE",(DAT.A.InitAchsBremsenFlag & 64) == 64);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYOPEN", DAT.A.InitPauseNachBremseAuf.A);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYCLOSE", DAT.A.InitPauseNachBremseZu.A);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYBEFORECLOSE", DAT.A.InitPauseVorBremseZu.A);
            writer.WriteEndElement();

            writer.WriteStartElement("W");
            Xml.WriteElementWithSimpleAttribute(writer, "ACTIVE",(DAT.A.InitAchsBremsenFlag & 128) == 128);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYOPEN", DAT.A.InitPauseNachBremseAuf.W);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYCLOSE", DAT.A.InitPauseNachBremseZu.W);
            Xml.WriteElementWithSimpleAttribute(writer, "DELAYBEFORECLOSE", DAT.A.InitPauseVorBremseZu.W);
            writer.WriteEndElement();

            // Closes AXISBREAKS; each axis element has already been closed, so the writer is back
            // at the level it was called on.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Several XML names differ from the field they come from: TMRaWegProWert is written from
        /// InitTMRaWegProTMRaWert, and TMRaSchritteProZyklus from InitTMRaSchrittWeiteProZyklus. A
        /// reader must therefore match these element names, not the field names. TMRaReferenz,
        /// TMRaAntast and the coordinate entries are taken from fields without the Init prefix.
        /// </summary>
        static void SaveTMRanalog(XmlWriter writer) {
            writer.WriteStartElement("TMRanalog");
            Xml.WriteElementWithAttribute(writer, "TMRaWegProWert", DAT.A.InitTMRaWegProTMRaWert);
            Xml.WriteElementWithSimpleAttribute(writer, "TMRaMindAenderung", DAT.A.InitTMRaMindAenderung);
            Xml.WriteElementWithSimpleAttribute(writer, "TMRaSchritteProZyklus", DAT.A.InitTMRaSchrittWeiteProZyklus);
            Xml.WriteElementWithSimpleAttribute(writer, "TMRaMaxRegelSchritte", DAT.A.InitTMRaMaxRegelSchritte);
            Xml.WriteElementWithSimpleAttribute(writer, "TMRaReferenz", DAT.A.TMRaReferenz);
            Xml.WriteElementWithSimpleAttribute(writer, "TMRaAntast", DAT.A.TMRaAntast);
            Xml.WriteElementWithAttribute(writer, "TMRaReferenzZ", DAT.A.TMRaReferenzZ);
            Xml.WriteElementWithAttribute(writer, "TMRaReferenzZold", DAT.A.TMRaReferenzZold);
            Xml.WriteElementWithAttribute(writer, "TMRaAntastX", DAT.A.TMRaAntastX);
            Xml.WriteElementWithAttribute(writer, "TMRaAntastY", DAT.A.TMRaAntastY);
            Xml.WriteElementWithAttribute(writer, "TMRaAntastZ", DAT.A.TMRaAntastZ);
            Xml.WriteElementWithAttribute(writer, "TMRaAntastZold", DAT.A.TMRaAntastZold);
            writer.WriteEndElement();
        }

        static void SaveBasicMakros(XmlWriter writer) {
            // For an NCCADVERSION of 2 or less the method returns before writing anything, so the
            // file then has no BASICMAKROS element at all rather than an empty one.
            if (DAT.A.NCCADVERSION <= 2) return;

            writer.WriteStartElement("BASICMAKROS");
            Xml.WriteElementWithSimpleAttribute(writer, "USEG76MAKRO", DAT.A.MakroManagerInit.G76active);
            Xml.WriteElementWithSimpleAttribute(writer, "USEG77MAKRO", DAT.A.MakroManagerInit.G77active);
            Xml.WriteElementWithSimpleAttribute(writer, "USEG78MAKRO", DAT.A.MakroManagerInit.G78active);
            Xml.WriteElementWithSimpleAttribute(writer, "MANUALCONTROLCLOSE", DAT.A.MakroManagerInit.ManualCtrlCloseActive);
            Xml.WriteElementWithSimpleAttribute(writer, "MANUALCONTROLOPEN", DAT.A.MakroManagerInit.ManualCtrlOpenActive);
            Xml.WriteElementWithSimpleAttribute(writer, "PROGRAMEND", DAT.A.MakroManagerInit.ProgEndActive);
            Xml.WriteElementWithSimpleAttribute(writer, "PROGRAMENDALWAYS", DAT.A.MakroManagerInit.ProgEndAlways);
            Xml.WriteElementWithSimpleAttribute(writer, "PROGRAMSTART", DAT.A.MakroManagerInit.ProgStartActive);
            writer.WriteEndElement();
        }
        /// <summary>
        /// Writes the preset workpiece bounds, diameters, lengths and clamping mode from
        /// Werkstueckabmessungen_Vorgabe, then its material as a nested MATERIAL element.
        /// SaveWorkpieceTurningMilling writes the same layout from a second structure, so a change
        /// to the element layout here has a twin there.
        /// </summary>
        static void SaveWorkPiece(XmlWriter writer) {
            writer.WriteStartElement("Workpiece");
            Xml.WriteElementWithAttribute(writer, "X_MIN", DAT.A.Werkstueckabmessungen_Vorgabe.X_min);
            Xml.WriteElementWithAttribute(writer, "X_MAX", DAT.A.Werkstueckabmessungen_Vorgabe.X_max);
            Xml.WriteElementWithAttribute(writer, "Y_MIN", DAT.A.Werkstueckabmessungen_Vorgabe.Y_min);
            Xml.WriteElementWithAttribute(writer, "Y_MAX", DAT.A.Werkstueckabmessungen_Vorgabe.Y_max);
            Xml.WriteElementWithAttribute(writer, "Z_MIN", DAT.A.Werkstueckabmessungen_Vorgabe.Z_min);
            Xml.WriteElementWithAttribute(writer, "Z_MAX", DAT.A.Werkstueckabmessungen_Vorgabe.Z_max);
            Xml.WriteElementWithAttribute(writer, "OuterDiameter", DAT.A.Werkstueckabmessungen_Vorgabe.Da);
            Xml.WriteElementWithAttribute(writer, "InnerDiameter", DAT.A.Werkstueckabmessungen_Vorgabe.Di);
            Xml.WriteElementWithAttribute(writer, "Length", DAT.A.Werkstueckabmessungen_Vorgabe.Length);
            Xml.WriteElementWithAttribute(writer, "ClampingLength", DAT.A.Werkstueckabmessungen_Vorgabe.Einspannlaenge);
            Xml.WriteElementWithSimpleAttribute(writer, "OuterClamping", DAT.A.Werkstueckabmessungen_Vorgabe.Aussenspannung);

            writer.WriteStartElement("MATERIAL");
            Xml.WriteElementWithAttribute(writer, "Red", DAT.A.Werkstueckabmessungen_Vorgabe.Werkstoff.Farbe_R);
            Xml.WriteElementWithAttribute(writer, "Green", DAT.A.Werkstueckabmessungen_Vorgabe.Werkstoff.Farbe_G);
            Xml.WriteElementWithAttribute(writer, "Blue", DAT.A.Werkstueckabmessungen_Vorgabe.Werkstoff.Farbe_B);
            Xml.WriteElementWithAttribute(writer, "Alpha", DAT.A.Werkstueckabmessungen_Vorgabe.Werkstoff.Farbe_A);
            // The material number is cast to float before writing. A float holds integers exactly
            // only up to 16,777,216, so a larger number would be stored rounded.
            Xml.WriteElementWithAttribute(writer, "Number", (float)DAT.A.Werkstueckabmessungen_Vorgabe.Werkstoff.Werkstoffnummer);
            writer.WriteEndElement();
            // The first end element closes MATERIAL and the second closes Workpiece. Without
            // either, the sections written after this one would end up nested inside it.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the same element layout as SaveWorkPiece, but under WorkpieceTurningMilling and
        /// from WerksAbmesDrehenFraesen_Vorgabe.
        /// </summary>
        static void SaveWorkpieceTurningMilling(XmlWriter writer) {
            writer.WriteStartElement("WorkpieceTurningMilling");
            Xml.WriteElementWithAttribute(writer, "X_MIN", DAT.A.WerksAbmesDrehenFraesen_Vorgabe.X_min);
            Xml.WriteElementWithAttribute(writer, "X_MAX", DAT.A.WerksAbmesDrehenFraesen_Vorgabe.X_max);
            Xml.WriteElementWithAttribute(writer, "Y_MIN", DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Y_min);
            Xml.WriteElementWithAttribute(writer, "Y_MAX", DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Y_max);
            Xml.WriteElementWithAttribute(writer, "Z_MIN", DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Z_min);
            Xml.WriteElementWithAttribute(writer, "Z_MAX", DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Z_max);
            Xml.WriteElementWithAttribute(writer, "OuterDiameter", DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Da);
            Xml.WriteElementWithAttribute(writer, "InnerDiameter", DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Di);
            Xml.WriteElementWithAttribute(writer, "Length", DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Length);
            Xml.WriteElementWithAttribute(writer, "ClampingLength", DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Einspannlaenge);
            Xml.WriteElementWithSimpleAttribute(writer, "OuterClamping", DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Aussenspannung);

            writer.WriteStartElement("MATERIAL");
            Xml.WriteElementWithAttribute(writer, "Red", DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Werkstoff.Farbe_R);
            Xml.WriteElementWithAttribute(writer, "Green", DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Werkstoff.Farbe_G);
            Xml.WriteElementWithAttribute(writer, "Blue", DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Werkstoff.Farbe_B);
            Xml.WriteElementWithAttribute(writer, "Alpha", DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Werkstoff.Farbe_A);
            Xml.WriteElementWithAttribute(writer, "Number", (float)DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Werkstoff.Werkstoffnummer);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the settings of heater 1 from InitHzStatus1. SaveHeater2 is identical apart from
        /// the element name HEATER2 and the source InitHzStatus2.
        /// </summary>
        static void SaveHeater1(XmlWriter writer) {
            writer.WriteStartElement("HEATER1");
            // Only the set point is cast to float before writing; the other heater values are
            // passed to the writer as they are.
            Xml.WriteElementWithAttribute(writer, "SETPOINT", (float)DAT.A.InitHzStatus1.HzSollTempNccad);
            Xml.WriteElementWithSimpleAttribute(writer, "TOLERANCE", DAT.A.InitHzStatus1.HzToleranzNccad);
            Xml.WriteElementWithSimpleAttribute(writer, "HYSTERESIS", DAT.A.InitHzStatus1.HzHystereseNccad);
            Xml.WriteElementWithSimpleAttribute(writer, "OVERRIDEFACTOR", DAT.A.InitHzStatus1.HzOverrideFaktorNccad);
            Xml.WriteElementWithSimpleAttribute(writer, "HOTPOINT", DAT.A.InitHzStatus1.HzTemperaturHotpoint);
            Xml.WriteElementWithSimpleAttribute(writer, "OUTMODE", DAT.A.InitHzStatus1.HzOutMode);
            Xml.WriteElementWithSimpleAttribute(writer, "NTCEXTERN", DAT.A.InitHzStatus1.HzNTCextern);
            Xml.WriteElementWithSimpleAttribute(writer, "HEATERACTIVE", DAT.A.InitHzStatus1.HzAktiv);
            writer.WriteEndElement();
        }

        static void SaveHeater2(XmlWriter writer) {
            writer.WriteStartElement("HEATER2");
            Xml.WriteElementWithAttribute(writer, "SETPOINT", (float)DAT.A.InitHzStatus2.HzSollTempNccad);
            Xml.WriteElementWithSimpleAttribute(writer, "TOLERANCE", DAT.A.InitHzStatus2.HzToleranzNccad);
            Xml.WriteElementWithSimpleAttribute(writer, "HYSTERESIS", DAT.A.InitHzStatus2.HzHystereseNccad);
            Xml.WriteElementWithSimpleAttribute(writer, "OVERRIDEFACTOR", DAT.A.InitHzStatus2.HzOverrideFaktorNccad);
            Xml.WriteElementWithSimpleAttribute(writer, "HOTPOINT", DAT.A.InitHzStatus2.HzTemperaturHotpoint);
            Xml.WriteElementWithSimpleAttribute(writer, "OUTMODE", DAT.A.InitHzStatus2.HzOutMode);
            Xml.WriteElementWithSimpleAttribute(writer, "NTCEXTERN", DAT.A.InitHzStatus2.HzNTCextern);
            Xml.WriteElementWithSimpleAttribute(writer, "HEATERACTIVE", DAT.A.InitHzStatus2.HzAktiv);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the default paper setup. Size comes from Papierformat and Portrait from
        /// Hochformat, while Breadth, Height and Margin come from the Papier_ fields.
        /// </summary>
        static void SavePaper(XmlWriter writer) {
            writer.WriteStartElement("PAPER");
            Xml.WriteElementWithSimpleAttribute(writer, "Size", DAT.A.Paper_DataDefault.Papierformat);
            Xml.WriteElementWithSimpleAttribute(writer, "Format", DAT.A.Paper_DataDefault.Format);
            Xml.WriteElementWithSimpleAttribute(writer, "Portrait", DAT.A.Paper_DataDefault.Hochformat);
            Xml.WriteElementWithAttribute(writer, "Breadth", DAT.A.Paper_DataDefault.Papier_Breite);
            Xml.WriteElementWithAttribute(writer, "Height", DAT.A.Paper_DataDefault.Papier_Hoehe);
            Xml.WriteElementWithAttribute(writer, "Margin", DAT.A.Paper_DataDefault.Papier_Rand);
            writer.WriteEndElement();
        }

        /// <summary>
        /// STLFACETING is written from InitSTLCalcResolX, ChordLength from InitSehnenlaenge and
        /// Sagitta from InitSegmentHoehe. Element names and field names do not line up word for
        /// word, so a matching reader must use these names.
        /// </summary>
        static void SaveCADsettings(XmlWriter writer) {
            writer.WriteStartElement("CADSettings");
            Xml.WriteElementWithAttribute(writer, "STLFACETING", DAT.A.InitSTLCalcResolX);
            Xml.WriteElementWithAttribute(writer, "ChordLength", DAT.A.InitSehnenlaenge);
            Xml.WriteElementWithAttribute(writer, "Sagitta", DAT.A.InitSegmentHoehe);
            Xml.WriteElementWithSimpleAttribute(writer, "ChordResolution", DAT.A.InitAufloesungSehnenlaenge);
            Xml.WriteElementWithSimpleAttribute(writer, "COUNT_LEVELS", DAT.A.InitAnzahlEbenen);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the four WINDOW_TERMINATIONPART entries into the Window_Abschluss position and
        /// size fields. Unlike the static readers below, this one is an instance method. Its result
        /// turns false once any of the four reads fails and stays false, even if later reads
        /// succeed.
        /// </summary>
        Boolean ReadTerminationpart(XmlReader reader, string Name) {

            Boolean retvalue = true;
            bool exitLoop = false;

            // Loops node by node. The loop ends at the matching end tag, or when the reader runs
            // out of nodes; in that case the result gathered so far is returned.
            while (reader.Read()) {
                switch (reader.NodeType) {
                    case XmlNodeType.Element:
                        // Names are compared upper-cased with the invariant culture, so
                        // Window_TerminationPart_Left and WINDOW_TERMINATIONPART_LEFT both match
                        // whatever the system culture is.
                        switch(reader.Name.ToUpper(CultureInfo.InvariantCulture)) {
                            case "WINDOW_TERMINATIONPART_LEFT":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_Abschluss_Left)) retvalue = false;
                            break;

                            case "WINDOW_TERMINATIONPART_TOP":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_Abschluss_Top)) retvalue = false;
                            break;

                            case "WINDOW_TERMINATIONPART_HEIGHT":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_Abschluss_Height)) retvalue = false;
                            break;

                            case "WINDOW_TERMINATIONPART_WIDTH":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_Abschluss_Width)) retvalue = false;
                            break;

                            default:
                                // For an unknown element, reading and closing a subtree reader
                                // moves the original reader to that element's end. None of its
                                // children are dispatched here, and its end tag is consumed by the
                                // next Read instead of being checked against Name.
                                reader.ReadSubtree().Close();
                            break;
                        }
                    break;

                    case XmlNodeType.Comment:
                    case XmlNodeType.EndElement:
                        // Stops only at the end tag whose name equals Name, compared without
                        // regard to case. End tags of other elements pass through and the loop
                        // goes on.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture)) {
                            exitLoop = true;
                        }
                    break;

                    // Whitespace between elements is ignored; any other node type, such as text,
                    // is skipped by the default branch.
                    case XmlNodeType.Whitespace:
                    break;

                    default:
                        reader.Skip();
                    break;
                }
                if (exitLoop) break;
            }
            return retvalue;
        }


        /// <summary>
        /// Measures RTF text by loading it into the shared rtbTemp RichTextBox, which keeps this
        /// text and margin afterwards. It returns the line count after wrapping at TextWidth, the
        /// alignment and font height at the first selection position, a line height derived from
        /// that font height, and the plain text.
        /// </summary>
        static void GetRtfTextInfo(string Text, double TextWidth, out int NumLines, out short TAlign, out double FontHeight, out double LineHeight, out string RawText) {
            NumLines = 0;
            TAlign = 0;
            LineHeight = 0;
            int SelStart = 0, SelEnd = 0, TabFlag = 0, LeftIndent = 0, RightMargin = 0;

            // The margin is set before Rtf is assigned, so the text is laid out at TextWidth.
            // FontHandling converts that width from millimetres to pixels for this control.
            DAT.A.rtbTemp.RightMargin = (int)FontHandling.RtfMilliMeterToPixelReal(TextWidth, DAT.A.rtbTemp);
            DAT.A.rtbTemp.Rtf = Text;

            // The SendMessage result on the control's handle is taken as the number of lines after
            // wrapping.
            NumLines = DLL_Import.SendMessage(DAT.A.rtbTemp.Handle, 0xBA, 0, 0);
            // Of the values this native call fills, only SelStart is used further. The TAlign it
            // returns is replaced by SelectionAlignment a few steps below.
            DLL_Import.cRtfGetLineSizeG(DAT.A.rtbTemp.Handle, 0, ref SelStart, ref SelEnd, ref TabFlag, ref RightMargin, ref LeftIndent, ref TAlign);

            // Moving the selection start to SelStart makes SelectionFont report the font at that
            // point, which is where the font height is taken from.
            DAT.A.rtbTemp.SelectionStart = SelStart;
            float Pixel2Point = DAT.A.rtbTemp.SelectionFont.SizeInPoints;			// Point = 1/72 Inch
            Pixel2Point *= 0.7167f;
            // Multiplying points by 25400 / 72 gives micrometres. Adding 0.5 and truncating to int
            // rounds to a whole micrometre, and dividing by 1000 gives millimetres with three
            // decimals. For 10 pt the scaling above gives 7.167, and 7.167 * 25400 / 72 = 2528.36,
            // rounded to 2528. So FontHeight = 2.528 mm and LineHeight = 3.2864 mm.
            FontHeight = (int)((Pixel2Point * 25400 / 72) + 0.5) / 1000.0;		// Height in mm
            // The alignment enum of the selection is cast to short, so TAlign holds its numeric
            // value.
            TAlign = (short)DAT.A.rtbTemp.SelectionAlignment;
            LineHeight = FontHeight * 1.3;

            // RawText is the control's plain text, without RTF formatting codes.
            RawText = DAT.A.rtbTemp.Text;
        }

        /// <summary>
        /// Reads the BLDC motor limits into entry 10 of BaeValuesInit. Each known element assigns
        /// its read result straight to retvalue, so the returned value reflects only the last known
        /// element read. An earlier failed read is lost if a later one succeeds.
        /// </summary>
        static Boolean ReadBLDCmotor(XmlReader reader, string Name) {

            Boolean retvalue = true;
            bool exitLoop = false;

            while (reader.Read()) {
                switch (reader.NodeType) {
                    case XmlNodeType.Element:
                        switch(reader.Name.ToUpper(CultureInfo.InvariantCulture)) {
                            case "MINREVS":
                                retvalue = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.BaeValuesInit[10].DrehzahlMin);
                            break;

                            case "MAXREVS":
                                retvalue = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.BaeValuesInit[10].DrehzahlMax);
                            break;

                            case "MINVOLTAGE":
                                retvalue = Xml.ReadElementWithAttribute(reader, ref DAT.A.BaeValuesInit[10].SpannungMin);
                            break;

                            case "MAXVOLTAGE":
                                retvalue = Xml.ReadElementWithAttribute(reader, ref DAT.A.BaeValuesInit[10].SpannungMax);
                                // The maximum voltage is kept within zero (exclusive) and the
                                // default: a value above BaeValuesDefault[10].SpannungMax, or not
                                // positive, is replaced by that default. If the default were 24, a
                                // read of 30 or of 0 would become 24, while 12 would stay 12. The
                                // minimum voltage and the speeds get no such check.
                                if (DAT.A.BaeValuesInit[10].SpannungMax > DAT.A.BaeValuesDefault[10].SpannungMax || DAT.A.BaeValuesInit[10].SpannungMax <= 0) DAT.A.BaeValuesInit[10].SpannungMax = DAT.A.BaeValuesDefault[10].SpannungMax;
                            break;

                            case "ENCODERLOOPS":
                                retvalue = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.BaeValuesInit[10].EncoderLoops);
                            break;

                            case "INTERRUPTLOOPS":
                                retvalue = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.BaeValuesInit[10].InterruptLoops);
                            break;

                            default:
                                // Unknown children are skipped whole through a subtree reader, so
                                // a section with extra entries still loads the known ones.
                                reader.ReadSubtree().Close();
                            break;
                        }
                    break;

                    case XmlNodeType.Comment:
                    case XmlNodeType.EndElement:
                        // Ends at the end tag matching Name, compared upper-cased with the
                        // invariant culture.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture)) exitLoop = true;
                    break;

                    case XmlNodeType.Whitespace:
                    break;

                    default:
                        reader.Skip();
                    break;
                }
                if (exitLoop) break;
            }
            return retvalue;
        }

        /// <summary>
        /// Reads the slicer version into InitSTL3Dslice and the two extruder travel distances into
        /// InitDruckParams. The result is that of the last known element read.
        /// </summary>
        static Boolean ReadExtruder_Typ12(XmlReader reader, string Name) {

            Boolean retvalue = true;
            bool exitLoop = false;

            while (reader.Read()) {
                switch (reader.NodeType) {
                    case XmlNodeType.Element:
                        switch(reader.Name.ToUpper(CultureInfo.InvariantCulture)) {
                            case "SLICERVERSION":
                                // With DevFlagSlicer_2 off, the version is forced to 0 and no read
                                // call consumes the element, so the stored value does not depend
                                // on the file. retvalue stays unchanged in that case.
                                if (DAT.A.DevFlagSlicer_2) retvalue = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.InitSTL3Dslice.SlicerVersion);
                                else DAT.A.InitSTL3Dslice.SlicerVersion = 0;
                            break;

                            case "WAYFORWARD":
                                // Both distances go through ReadElementIntDouble rather than the
                                // attribute readers used by the other sections.
                                retvalue = Xml.ReadElementIntDouble(reader, ref DAT.A.InitDruckParams.WegVordruecken);
                            break;

                            case "WAYREVERSE":
                                retvalue = Xml.ReadElementIntDouble(reader, ref DAT.A.InitDruckParams.WegZurueckziehen);
                            break;

                            default:
                                reader.ReadSubtree().Close();
                            break;
                        }
                    break;

                    case XmlNodeType.Comment:
                    case XmlNodeType.EndElement:
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture)) exitLoop = true;
                    break;

                    case XmlNodeType.Whitespace:
                    break;

                    default:
                        reader.Skip();
                    break;
                }
                if (exitLoop) break;
            }
            return retvalue;
        }

        /// <summary>
        /// Reads the two AD temperature settings and two waiting times into InitDruckParams. It
        /// uses the same loop as the readers above, with the result again taken from the last known
        /// read.
        /// </summary>
        static Boolean ReadExtruder_Typ20(XmlReader reader, string Name) {

            Boolean retvalue = true;
            bool exitLoop = false;

            while (reader.Read()) {
                switch (reader.NodeType) {
                    case XmlNodeType.Element:
                        switch(reader.Name.ToUpper(CultureInfo.InvariantCulture)) {
                            case "AD_ON":
                                retvalue = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.InitDruckParams.AD_TempOK);
                            break;
                            
                            case "AD_OFF":
                                retvalue = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.InitDruckParams.AD_TempNotOK);
                            break;
                            
                            case "WAITINGTIME_1":
                                retvalue = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.InitDruckParams.WaitingTime_1);
                            break;
                            
                            case "WAITINGTIME_2":
                                retvalue = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.InitDruckParams.WaitingTime_2);
                            break;
                            
                            default:
                                // Unknown entries are skipped whole, so files with extra children
                                // in this section still load the four known values.
                                reader.ReadSubtree().Close();
                            break;
                        }
                    break;

                    case XmlNodeType.Comment:
                    case XmlNodeType.EndElement:
                        // Ends at the end tag matching Name, compared without regard to case.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture)) exitLoop = true;
                    break;

                    case XmlNodeType.Whitespace:
                    break;

                    default:
                        // Any node that is neither an element, comment, end tag nor whitespace is
                        // skipped.
                        reader.Skip();
                    break;
                }
                if (exitLoop) break;
            }
            return retvalue;
        }
    }
}
