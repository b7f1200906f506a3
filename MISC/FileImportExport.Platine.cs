/*
 * Reads sections of an XML file into shared program state: eight group numbers, path sizes and pad
 * sizes per file into A.GruppePCB[FileNr][0..7], and one drawing symbol into a CAD_DATEN record.
 * Each reader calls Read() in a loop and handles child elements by their upper-cased name. Unknown
 * children are passed over with their whole subtree. The loop stops at the end tag that closes the
 * section. A failed value sets the method's result to false, but reading goes on, so one bad entry
 * does not stop the later ones from being loaded.
 */
using System;
using System.Globalization;
using System.Xml;
using MISC;
using DAT;
using INI_FILE_HANDLING;
using STRUDAT;
namespace MISC
{
    public partial class FileImportExport
    {
        /// <summary>
        /// Fills GruppenNr of slots 0 to 7 of A.GruppePCB[FileNr] from the elements PCBGROUP0 to
        /// PCBGROUP7. FileNr picks the first array index. A slot whose element is absent keeps the
        /// value it already had. The method returns true only if every element that was present was
        /// read without error.
        /// </summary>
        private static bool ReadPCBGroup(XmlReader reader, string Name, int FileNr)
        {
            // Result only goes from true to false; ende is set when the closing tag named by Name
            // is seen.
            bool Result = true;
            bool ende = false;
            // Find a starting tag
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // Upper-casing with the invariant culture makes the match
                        // case-insensitive, so "PcbGroup3" hits the same case as "PCBGROUP3",
                        // whatever the user's locale.
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "PCBGROUP0":
                                // A failed read only marks the result; the loop continues with the
                                // next node.
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref A.GruppePCB[FileNr][0].GruppenNr))
                                    Result = false;
                                break;

                            case "PCBGROUP1":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref A.GruppePCB[FileNr][1].GruppenNr))
                                    Result = false;
                                break;

                            case "PCBGROUP2":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref A.GruppePCB[FileNr][2].GruppenNr))
                                    Result = false;
                                break;

                            case "PCBGROUP3":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref A.GruppePCB[FileNr][3].GruppenNr))
                                    Result = false;
                                break;

                            case "PCBGROUP4":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref A.GruppePCB[FileNr][4].GruppenNr))
                                    Result = false;
                                break;

                            case "PCBGROUP5":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref A.GruppePCB[FileNr][5].GruppenNr))
                                    Result = false;
                                break;

                            case "PCBGROUP6":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref A.GruppePCB[FileNr][6].GruppenNr))
                                    Result = false;
                                break;

                            case "PCBGROUP7":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref A.GruppePCB[FileNr][7].GruppenNr))
                                    Result = false;
                                break;

                            default:
                                // The whole unknown element is passed over, children included, so
                                // nested tags are not misread as known ones.
                                reader.ReadSubtree().Close(); // unknown, not required
                                break;
                        } // switch
                        break;

                    // End tags of child elements also arrive here. Only a node whose name equals
                    // Name, compared case-insensitively, ends the section; any other name is
                    // ignored.
                    case XmlNodeType.EndElement:
                    case XmlNodeType.Comment:
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                            ende = true;

                        break;

                    // Whitespace between tags needs no handling, so the loop just reads on.
                    case XmlNodeType.Whitespace:
                        break;

                    default:
                        // unknown, not required, skip it
                        reader.Skip();
                        break;
                }

                // The loop leaves the reader on the section's closing tag.
                if (ende == true) break;
            }

            // If the input ends before the closing tag, Read() returns false. The loop then ends
            // and whatever Result holds is returned.
            return Result;
        }

        /// <summary>
        /// Same pattern as ReadPCBGroup, but it reads PATHSIZES0 to PATHSIZES7 as floating-point
        /// values into PadTyp.BSize of slots 0 to 7 of A.GruppePCB[FileNr].
        /// </summary>
        private static bool ReadPathLengths(XmlReader reader, string Name, int FileNr)
        {
            bool Result = true;
            bool ende = false;

            // Find a starting tag
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "PATHSIZES0":
                                if (!Xml.ReadElementFloatDouble(reader, ref A.GruppePCB[FileNr][0].PadTyp.BSize))
                                    Result = false;
                                break;

                            case "PATHSIZES1":
                                if (!Xml.ReadElementFloatDouble(reader, ref A.GruppePCB[FileNr][1].PadTyp.BSize))
                                    Result = false;
                                break;

                            case "PATHSIZES2":
                                if (!Xml.ReadElementFloatDouble(reader, ref A.GruppePCB[FileNr][2].PadTyp.BSize))
                                    Result = false;
                                break;

                            case "PATHSIZES3":
                                if (!Xml.ReadElementFloatDouble(reader, ref A.GruppePCB[FileNr][3].PadTyp.BSize))
                                    Result = false;
                                break;

                            case "PATHSIZES4":
                                if (!Xml.ReadElementFloatDouble(reader, ref A.GruppePCB[FileNr][4].PadTyp.BSize))
                                    Result = false;
                                break;

                            case "PATHSIZES5":
                                if (!Xml.ReadElementFloatDouble(reader, ref A.GruppePCB[FileNr][5].PadTyp.BSize))
                                    Result = false;
                                break;

                            case "PATHSIZES6":
                                if (!Xml.ReadElementFloatDouble(reader, ref A.GruppePCB[FileNr][6].PadTyp.BSize))
                                    Result = false;
                                break;

                            case "PATHSIZES7":
                                if (!Xml.ReadElementFloatDouble(reader, ref A.GruppePCB[FileNr][7].PadTyp.BSize))
                                    Result = false;
                                break;

                            default:
                                // The unknown element is passed over with its children, so nested
                                // tags are not taken for PATHSIZES entries.
                                reader.ReadSubtree().Close(); // unknown, not required
                                break;
                        } // switch
                        break;

                    case XmlNodeType.EndElement:
                    case XmlNodeType.Comment:
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                            ende = true;

                        break;

                    case XmlNodeType.Whitespace:
                        break;

                    default:
                        // unknown, not required, skip it
                        reader.Skip();
                        break;
                }

                if (ende == true) break;
            }

            // True unless at least one PATHSIZES value failed to read.
            return Result;
        }

        /// <summary>
        /// Same pattern again, for PADSIZES0 to PADSIZES7, which go into PadTyp.PSize of slots 0 to
        /// 7 of A.GruppePCB[FileNr].
        /// </summary>
        private static bool ReadPadSizes(XmlReader reader, string Name, int FileNr)
        {
            bool Result = true;
            bool ende = false;

            // Find a starting tag
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "PADSIZES0":
                                if (!Xml.ReadElementFloatDouble(reader, ref A.GruppePCB[FileNr][0].PadTyp.PSize))
                                    Result = false;
                                break;

                            case "PADSIZES1":
                                if (!Xml.ReadElementFloatDouble(reader, ref A.GruppePCB[FileNr][1].PadTyp.PSize))
                                    Result = false;
                                break;

                            case "PADSIZES2":
                                if (!Xml.ReadElementFloatDouble(reader, ref A.GruppePCB[FileNr][2].PadTyp.PSize))
                                    Result = false;
                                break;

                            case "PADSIZES3":
                                if (!Xml.ReadElementFloatDouble(reader, ref A.GruppePCB[FileNr][3].PadTyp.PSize))
                                    Result = false;
                                break;

                            case "PADSIZES4":
                                if (!Xml.ReadElementFloatDouble(reader, ref A.GruppePCB[FileNr][4].PadTyp.PSize))
                                    Result = false;
                                break;

                            case "PADSIZES5":
                                if (!Xml.ReadElementFloatDouble(reader, ref A.GruppePCB[FileNr][5].PadTyp.PSize))
                                    Result = false;
                                break;

                            case "PADSIZES6":
                                if (!Xml.ReadElementFloatDouble(reader, ref A.GruppePCB[FileNr][6].PadTyp.PSize))
                                    Result = false;
                                break;

                            case "PADSIZES7":
                                if (!Xml.ReadElementFloatDouble(reader, ref A.GruppePCB[FileNr][7].PadTyp.PSize))
                                    Result = false;
                                break;

                            default:
                                // The unknown element is passed over with its children, so nested
                                // tags are not taken for PADSIZES entries.
                                reader.ReadSubtree().Close(); // unknown, not required
                                break;
                        } // switch
                        break;

                    case XmlNodeType.EndElement:
                    case XmlNodeType.Comment:
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                            ende = true;

                        break;

                    case XmlNodeType.Whitespace:
                        break;

                    default:
                        // unknown, not required, skip it
                        reader.Skip();
                        break;
                }

                if (ende == true) break;
            }

            return Result;
        }

        /// <summary>
        /// Reads one symbol section up to its closing SYMBOL tag. It fills the corner points, the
        /// info text, the drawing value array and the common data of CAD_Daten.Symbol. Afterwards
        /// it sets the size record sk_sy_gr from the corners. The closing name is fixed here rather
        /// than passed in. AnzahlGruppenErreicht is only handed on to ReadCOMMONDATA.
        /// </summary>
        private static bool ReadSymbol(XmlReader reader, ref STRUDAT.Strukturen.CAD_DATEN CAD_Daten, ref STRUDAT.Strukturen.SKALIEREN_SYMBOL_GROESSE sk_sy_gr, ref bool AnzahlGruppenErreicht)
        {
            bool Result = true;
            bool ende = false;
            // cLoop counts the D values stored so far and is also the next free index in S. number
            // holds the declared count. value holds the most recently read D.
            int cLoop = 0;
            int number = 0;
            int value = 0;

            // Find a starting tag
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "NUMBEROFDRAWINGS":
                                // A negative count is rejected; in that case LastIndex and the
                                // array are left as they were.
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref number) || number < 0)
                                {
                                    Result = false;
                                }
                                else
                                {
                                    // LastIndex is the highest valid index. For example, number 5
                                    // gives 4 and an array of length 5, and number 0 gives -1 and
                                    // an empty array.
                                    CAD_Daten.Symbol.LastIndex = number - 1;
                                    // The new array starts filled with zeros and replaces any
                                    // earlier one. D values can only land in it if
                                    // NUMBEROFDRAWINGS comes before DRAWINGSELEMENT in the file.
                                    CAD_Daten.Symbol.SymbolArray.S = new int[number];
                                }
                                break;

                            case "X1":
                                if (!Xml.ReadElementWithAttribute(reader, ref CAD_Daten.Symbol.X1))
                                {
                                    Result = false;

                                }
                                break;

                            case "Y1":
                                if (!Xml.ReadElementWithAttribute(reader, ref CAD_Daten.Symbol.Y1))
                                {
                                    Result = false;

                                }
                                break;

                            case "X2":
                                if (!Xml.ReadElementWithAttribute(reader, ref CAD_Daten.Symbol.X2))
                                {
                                    Result = false;

                                }
                                break;

                            case "Y2":
                                if (!Xml.ReadElementWithAttribute(reader, ref CAD_Daten.Symbol.Y2))
                                {
                                    Result = false;

                                }
                                break;

                            case "INFOTEXT":
                                // The element name is passed along with the target field; a
                                // failure marks the result and reading continues.
                                if (!Xml.ReadTextElement(reader, "INFOTEXT", ref CAD_Daten.Symbol.InfoText))
                                {
                                    Result = false;

                                }
                                break;

                            // This inner loop reads the D children of DRAWINGSELEMENT. It shares
                            // the ende flag with the outer loop.
                            case "DRAWINGSELEMENT":
                                ende = false;
                                // An empty element such as <DRAWINGSELEMENT/> has no children and
                                // no end tag. Entering the inner loop would read past it into the
                                // following siblings, so the case ends here.
                                if (reader.IsEmptyElement) break;
                                while (reader.Read())
                                {
                                    switch (reader.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                                            {
                                                case "D":
                                                    // The store below runs whether or not this read
                                                    // succeeded.
                                                    if (!Xml.ReadElementWithSimpleAttribute(reader, ref value))
                                                    {
                                                        Result = false;

                                                    }
                                                    // A value is stored only while there is room. For
                                                    // example, with NUMBEROFDRAWINGS 3 and four D
                                                    // elements, S[0] to S[2] are filled and the fourth D
                                                    // sets Result to false without being stored. A
                                                    // missing array also gives false.
                                                    if (CAD_Daten.Symbol.SymbolArray.S != null && cLoop >= 0 && cLoop < CAD_Daten.Symbol.SymbolArray.S.Length)
                                                    {
                                                        CAD_Daten.Symbol.SymbolArray.S[cLoop] = value;
                                                        cLoop++;
                                                    }
                                                    else
                                                    {
                                                        Result = false;
                                                    }
                                                    break;

                                                default:
                                                    // Unknown children of DRAWINGSELEMENT are passed
                                                    // over with their subtree.
                                                    reader.ReadSubtree().Close(); // unknown, not required
                                                    break;
                                            }
                                            break;

                                        case XmlNodeType.EndElement:
                                        case XmlNodeType.Comment:
                                            // Only the closing DRAWINGSELEMENT tag ends the inner
                                            // loop. The end tags of D elements fall through here
                                            // without effect.
                                            if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "DRAWINGSELEMENT")
                                                ende = true;

                                            break;

                                        case XmlNodeType.Whitespace:
                                            break;

                                        default:
                                            // unknown, not required, skip it
                                            reader.Skip();
                                            break;
                                    }

                                    if (ende == true) break;
                                }
                                // The flag is cleared again because the outer loop tests the same
                                // variable after this switch. Left true, it would stop reading the
                                // symbol at the end of DRAWINGSELEMENT instead of at the closing
                                // SYMBOL tag.
                                ende = false;
                                break;

                            case "COMMONDATA":
                                // COMMONDATA is read by its own method into the same record and
                                // flag, and its failure also makes this method return false.
                                if (!ReadCOMMONDATA(reader, ref CAD_Daten, ref AnzahlGruppenErreicht)) Result = false;
                                break;
                            default:
                                reader.ReadSubtree().Close(); // unknown, not required
                                break;
                        } // switch
                        break;

                    case XmlNodeType.EndElement:
                    case XmlNodeType.Comment:
                        // Only the closing SYMBOL tag ends the symbol; end tags of its children
                        // are ignored here.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "SYMBOL")
                            ende = true;

                        break;

                    case XmlNodeType.Whitespace:
                        break;

                    default:
                        // unknown, not required, skip it
                        reader.Skip();
                        break;
                }

                if (ende == true) break;
            }

            // This part runs after the loop even when Result is false. The corners then come from
            // whatever X1, Y1, X2 and Y2 hold at that point.
            sk_sy_gr.Left = CAD_Daten.Symbol.X1;
            sk_sy_gr.Top = CAD_Daten.Symbol.Y1;
            sk_sy_gr.Right = CAD_Daten.Symbol.X2;
            sk_sy_gr.Bottom = CAD_Daten.Symbol.Y2;

            // The S-prefixed copies start equal to the read corners, and both scale factors start
            // at 1, meaning unscaled.
            sk_sy_gr.SLeft = sk_sy_gr.Left;
            sk_sy_gr.STop = sk_sy_gr.Top;
            sk_sy_gr.SRight = sk_sy_gr.Right;
            sk_sy_gr.SBottom = sk_sy_gr.Bottom;

            sk_sy_gr.ScaleX = 1;
            sk_sy_gr.ScaleY = 1;

            // Width and height are the largest distance of either edge from zero, not the
            // edge-to-edge span. For example, X1 = -30 and X2 = 10 give a width of 30, not 40.
            sk_sy_gr.Width = System.Math.Max(System.Math.Abs(sk_sy_gr.Left), System.Math.Abs(sk_sy_gr.Right));
            sk_sy_gr.Height = System.Math.Max(System.Math.Abs(sk_sy_gr.Top), System.Math.Abs(sk_sy_gr.Bottom));

            return Result;
        }
    }
}
