/*
 * Reads NC-point and tool-table elements from XML, stores customer-specific blank-height and
 * correction values in an INI file and reads them back, copies the current, default and initial
 * path sets to and from fixed 16-slot string arrays, and declares the record layouts and code
 * numbers of an older CAD drawing format. The XML readers each consume nodes until the closing tag
 * of their wrapping element and write their results into the global DAT.A data or into the CAD
 * record passed by reference. All methods shown are static and share the static arrays and DAT.A.
 * To edit the current paths, call PfadeInStringArray to fill strArray and StringArrayInPfade to
 * copy it back.
 */
using DEV_UTILS;
using INI_FILE_HANDLING;
using KOSY_UTILS;
using STRUDAT;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace MISC
{
    public partial class FileImportExport
    {
        /// <summary>
        /// Per-instance helpers; the static methods in this part cannot reach these two fields
        /// without an instance.
        /// </summary>
        private StringUtils mySU = new StringUtils();
        private TextDatei myTextDatei = new TextDatei();

        /// <summary>
        /// Reads the children of an NC_POINT element into CAD_Daten, starting just inside the
        /// element and returning with the reader on its closing tag; AnzahlGruppenErreicht is only
        /// passed on to ReadCOMMONDATA.
        /// </summary>
        private static bool ReadNC_POINT(XmlReader reader, ref Strukturen.CAD_DATEN CAD_Daten, ref bool AnzahlGruppenErreicht)
        {
            // Each handled child overwrites retb, so the returned value is the result of the last
            // child read, or true if none was read.
            bool retb = true;
            bool Fertig = false;
            // The loop ends at the NC_POINT end tag or, if that never comes, when Read reports the
            // end of the input.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                   {
                        var withBlock = reader;
                        // Upper-casing with the invariant culture makes the match case-insensitive
                        // in any UI language; a culture-specific ToUpper could, for example under
                        // Turkish rules, turn the i of "nc_point" into a dotted capital that no
                        // longer equals "NC_POINT".
                        switch (withBlock.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "CENTER":
                                {
                                    // The CENTER child fills the point coordinates of the drawing
                                    // object itself, not a field of NCpunkt.
                                    retb = Xml.ReadPUNKT(reader, "CENTER", ref CAD_Daten.Punkt);
                                    break;
                                }

                            case "NC_CODE":
                                {
                                    // The element name is passed so the helper knows which closing
                                    // tag ends the text it reads.
                                    retb = Xml.ReadTextElement(reader, "NC_CODE", ref CAD_Daten.NCpunkt.NCcode);
                                    break;
                                }

                            case "WITHOUTPOSITION":
                                {
                                    // The flag comes from an attribute of the element rather than
                                    // from its text content.
                                    retb = Xml.ReadElementWithSimpleAttribute(reader, ref CAD_Daten.NCpunkt.ohnePosition);
                                    break;
                                }

                            case "COMMONDATA":
                                {
                                    // COMMONDATA is read by its own routine, which receives the
                                    // whole record and the group-count flag by reference.
                                    retb = ReadCOMMONDATA(reader, ref CAD_Daten, ref AnzahlGruppenErreicht);
                                    break;
                                }

                            default:
                                {
                                    // Closing the subtree reader leaves the reader on the end tag
                                    // of the unknown element, past its nested children, so their
                                    // end tags are never seen by the end-element test.
                                    using (withBlock.ReadSubtree()) { }
                                    break;
                                }
                        }
                        break;
                    }
                    case XmlNodeType.EndElement:
                    {
                        // Only the NC_POINT closing tag ends the loop; closing tags of other
                        // elements that reach this point have no effect.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "NC_POINT")
                            Fertig = true;
                        break;
                    }

                    // Comments and both kinds of whitespace are passed over by the loop's next
                    // Read.
                    case XmlNodeType.Comment:
                    {
                        break;
                    }

                    case XmlNodeType.Whitespace:
                    {
                        break;
                    }

                    case XmlNodeType.SignificantWhitespace:
                    {
                        break;
                    }

                    default:
                    {
                        // Any other node type, such as a text or CDATA node directly under
                        // NC_POINT, is passed over with Skip instead of being read as data.
                        reader.Skip();
                        break;
                    }
                }
                // The test comes after the switch, so the reader is left on the NC_POINT end tag
                // for the caller.
                if (Fertig)
                {
                    break;
                }
            }

            return retb;
        }

        /// <summary>
        /// Fills the magazine position of tools 1 to 20 from child elements TOOL1 to TOOL20 and
        /// stops at the closing tag named by Name, which the caller passes as the wrapping
        /// element's name.
        /// </summary>
        private static bool ReadToolPosInMagazin_revised(XmlReader reader, string Name)
        {
            bool retb = true;
            bool Fertig = false;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    {
                        {
                            var withBlock = reader;
                            // The tag is compared with each candidate name in turn: a tag "tool7"
                            // is upper-cased to "TOOL7", matches at i = 7 and writes ToolsPos[7];
                            // "TOOL0", "TOOL21" or any other name matches nothing.
                            for (int i = 1; i <= 20; i++)
                            {
                                string SollName = "TOOL" + i.ToString();
                                if (withBlock.Name.ToUpper(CultureInfo.InvariantCulture).Equals(SollName))
                                {
                                    // Array slots 1 to 20 are written, so ToolsPos needs at least
                                    // 21 entries; slot 0 is never touched here.
                                    retb = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.ToolsPos[i].MagazinPos);
                                    // Leaves only the for loop; the outer break below then leaves
                                    // the switch.
                                    break;
                                }
                            }
                        }

                        // An element that matches no tool name is not skipped, so the loop walks
                        // into its children, and a TOOLn element nested inside it is still read.
                        break;
                    }

                    case XmlNodeType.Comment:
                    {
                        break;
                    }

                    case XmlNodeType.Whitespace:
                    {
                        break;
                    }

                    case XmlNodeType.EndElement:
                    {
                        // Both names are upper-cased, so the wrapping element may be written in
                        // any letter case.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                            Fertig = true;
                        break;
                    }

                    case XmlNodeType.SignificantWhitespace:
                    {
                        break;
                    }

                    default:
                    {
                        // Text, CDATA and other non-element nodes are passed over with Skip.
                        reader.Skip();
                        break;
                    }
                }
                // Checked after the switch so the reader stays on the wrapping end tag when the
                // method returns.
                if (Fertig)
                {
                    break;
                }
            }

            return retb;
        }

        /// <summary>
        /// Same walk as ReadToolPosInMagazin_revised, but reads each TOOLn element as a
        /// floating-point number into the Length of ToolsPosEinfach[n].
        /// </summary>
        private static bool ReadToolLengthSimple(XmlReader reader, string Name)
        {
            bool retb = true;
            bool Fertig = false;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    {
                        {
                            var withBlock = reader;
                            for (int i = 1; i <= 20; i++)
                            {
                                string SollName = "TOOL" + i.ToString();
                                if (withBlock.Name.ToUpper(CultureInfo.InvariantCulture).Equals(SollName))
                                {
                                    // Writes ToolsPosEinfach slots 1 to 20, so that array also
                                    // needs at least 21 entries.
                                    retb = Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPosEinfach[i].Length);
                                    break;
                                }
                            }
                        }

                        break;
                    }

                    case XmlNodeType.Comment:
                    {
                        break;
                    }

                    case XmlNodeType.Whitespace:
                    {
                        break;
                    }

                    case XmlNodeType.EndElement:
                    {
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                            Fertig = true;
                        break;
                    }

                    case XmlNodeType.SignificantWhitespace:
                    {
                        break;
                    }

                    default:
                    {
                        reader.Skip();
                        break;
                    }
                }
                if (Fertig)
                {
                    break;
                }
            }

            return retb;
        }

        /// <summary>
        /// Same walk as ReadToolLengthSimple, but stores each TOOLn number in the Size field of
        /// ToolsPosEinfach[n].
        /// </summary>
        private static bool ReadToolSizeSimple(XmlReader reader, string Name)
        {
            bool retb = true;
            bool Fertig = false;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    {
                        {
                            var withBlock = reader;
                            for (int i = 1; i <= 20; i++)
                            {
                                string SollName = "TOOL" + i.ToString();
                                if (withBlock.Name.ToUpper(CultureInfo.InvariantCulture).Equals(SollName))
                                {
                                    // The returned value reflects only the most recent TOOLn
                                    // element read, as in the other tool readers.
                                    retb = Xml.ReadElementFloatDouble(reader, ref DAT.A.ToolsPosEinfach[i].Size);
                                    break;
                                }
                            }
                        }

                        break;
                    }

                    case XmlNodeType.Comment:
                    {
                        break;
                    }

                    case XmlNodeType.Whitespace:
                    {
                        break;
                    }

                    case XmlNodeType.EndElement:
                    {
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                            Fertig = true;
                        break;
                    }

                    case XmlNodeType.SignificantWhitespace:
                    {
                        break;
                    }

                    default:
                    {
                        reader.Skip();
                        break;
                    }
                }
                if (Fertig)
                {
                    break;
                }
            }

            return retb;
        }

        /// <summary>
        /// Same walk as the other tool readers, but reads each TOOLn element as text into the Name
        /// field of ToolsPosEinfach[n].
        /// </summary>
        private static bool ReadToolNameSimple(XmlReader reader, string Name)
        {
            bool retb = true;
            bool Fertig = false;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    {
                        {
                            var withBlock = reader;
                            for (int i = 1; i <= 20; i++)
                            {
                                string SollName = "TOOL" + i.ToString();
                                if (withBlock.Name.ToUpper(CultureInfo.InvariantCulture).Equals(SollName))
                                {
                                    // The matched tag name is passed on so the text reader can
                                    // recognise the closing tag of this TOOLn element.
                                    retb = Xml.ReadTextElement(reader, SollName, ref DAT.A.ToolsPosEinfach[i].Name);
                                    break;
                                }
                            }
                        }

                        break;
                    }

                    case XmlNodeType.Comment:
                    {
                        break;
                    }

                    case XmlNodeType.Whitespace:
                    {
                        break;
                    }

                    case XmlNodeType.EndElement:
                    {
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                            Fertig = true;
                        break;
                    }

                    case XmlNodeType.SignificantWhitespace:
                    {
                        break;
                    }

                    default:
                    {
                        reader.Skip();
                        break;
                    }
                }
                if (Fertig)
                {
                    break;
                }
            }

            return retb;
        }

        /// <summary>
        /// Writes the individual blank height and the correction values into the custom-parameter
        /// INI file, but only for one customer number and only for the feature flags that are set.
        /// </summary>
        private static void SaveCustomers()
        {
            string SectionName = string.Empty;
            string ValueString = string.Empty;
            try
            {
                // For any other customer number nothing is written; with MBbeiMAX set the number
                // is shown in a message box.
                if (DAT.A.Kundennummer == 25536)
                {
                    if (DAT.A.DevFlagIndivBlankHeight)
                    {
                        // The section and key names here must stay the same as in
                        // ReadCustomerParameter, which reads them back.
                        SectionName = "BLANKHEIGHT";
                        if (DAT.A.InitUseIndivBlankHeight)
                            ValueString = "TRUE";
                        else
                            ValueString = "FALSE";
                        // The flag is stored as the literal TRUE or FALSE, the form that
                        // ReadCustomerParameter compares against after upper-casing.
                        IFH.IniWriteValue(DAT.A.pfnCustomParameter, SectionName, "USEINDIVBLANKHEIGHT", ValueString);
                        // The height is turned into text by StringUtils.DoubleInString3 and is
                        // later parsed back with the invariant culture.
                        IFH.IniWriteValue(DAT.A.pfnCustomParameter, SectionName, "INDIVBLANKHEIGHT", StringUtils.DoubleInString3(DAT.A.InitBlankHeight));
                    }

                    // The correction block is written independently of the blank-height block;
                    // either, both or neither may be saved.
                    if (DAT.A.DevFlagKorrWert)
                    {
                        SectionName = "CORRVALUES";
                        if (DAT.A.MBkorrWerte_Init.nutzeKorrWerte)
                            ValueString = "TRUE";
                        else
                            ValueString = "FALSE";
                        // Six keys are written: the use flag and one value for each of the axes X,
                        // Y, Z, A and B.
                        IFH.IniWriteValue(DAT.A.pfnCustomParameter, SectionName, "USECORRVALUES", ValueString);
                        IFH.IniWriteValue(DAT.A.pfnCustomParameter, SectionName, "CORRVALUE_X", StringUtils.DoubleInString3(DAT.A.MBkorrWerte_Init.KorrWertX));
                        IFH.IniWriteValue(DAT.A.pfnCustomParameter, SectionName, "CORRVALUE_Y", StringUtils.DoubleInString3(DAT.A.MBkorrWerte_Init.KorrWertY));
                        IFH.IniWriteValue(DAT.A.pfnCustomParameter, SectionName, "CORRVALUE_Z", StringUtils.DoubleInString3(DAT.A.MBkorrWerte_Init.KorrWertZ));
                        IFH.IniWriteValue(DAT.A.pfnCustomParameter, SectionName, "CORRVALUE_A", StringUtils.DoubleInString3(DAT.A.MBkorrWerte_Init.KorrWertA));
                        IFH.IniWriteValue(DAT.A.pfnCustomParameter, SectionName, "CORRVALUE_B", StringUtils.DoubleInString3(DAT.A.MBkorrWerte_Init.KorrWertB));
                    }
                    else
                    {
                        // A missing correction flag only leads to a notice, and only when MBbeiMAX
                        // is set.
                        if (DAT.A.MBbeiMAX)
                            MessageBox.Show("Das A.DevFlagKorrWert ist nicht gesetzt.", "Sorry ...");
                    }
                }
                else
                {
                    if (DAT.A.MBbeiMAX)
                        MessageBox.Show("Die Kundennummer ist nicht korrekt\r\nKd.-Nr.: " + DAT.A.Kundennummer.ToString(), "Sorry ...");
                }
            }
            catch (Exception ex)
            {
                // An exception from any write ends the method with a message box; keys written
                // before it stay in the file.
                MessageBox.Show(ex.Message, "Sorry ...");
            }
        }

        /// <summary>
        /// Loads the blank-height and correction settings from the custom-parameter INI file into
        /// the initial values in DAT.A; unlike SaveCustomers it does not check the customer number.
        /// </summary>
        private static void ReadCustomerParameter()
        {
            string SectionName = string.Empty;
            string param = string.Empty;
            double R1 = 0.0;
            // Each block is read only when its feature flag is set; otherwise the matching DAT.A
            // values keep what they held.
            if (DAT.A.DevFlagIndivBlankHeight)
            {
                SectionName = "BLANKHEIGHT";
                R1 = 0.0;
                param = "";
                // Each key has its own try block, so a key that is missing or cannot be parsed
                // does not stop the keys after it.
                try
                {
                    param = IFH.IniReadValue(DAT.A.pfnCustomParameter, SectionName, "USEINDIVBLANKHEIGHT");
                    // Any read value other than TRUE in any letter case, including an empty one,
                    // sets the flag to false; only an exception leaves the previous setting.
                    if (param.ToUpperInvariant().Equals("TRUE"))
                        DAT.A.InitUseIndivBlankHeight = true;
                    else
                        DAT.A.InitUseIndivBlankHeight = false;
                }
                catch
                {
                }

                try
                {
                    param = IFH.IniReadValue(DAT.A.pfnCustomParameter, SectionName, "INDIVBLANKHEIGHT");
                    // The invariant culture expects a dot as decimal separator: "12.5" gives 12.5,
                    // an empty value throws and is swallowed, and a comma is taken as a group
                    // separator, so "1,5" reads as 15.
                    R1 = Convert.ToDouble(param, CultureInfo.InvariantCulture);
                    // Assigned only after a successful parse, so on failure the previous
                    // InitBlankHeight stays.
                    DAT.A.InitBlankHeight = R1;
                }
                catch
                {
                }
            }

            if (DAT.A.DevFlagKorrWert)
            {
                SectionName = "CORRVALUES";
                try
                {
                    // The use flag follows the same TRUE rule as USEINDIVBLANKHEIGHT above.
                    param = IFH.IniReadValue(DAT.A.pfnCustomParameter, SectionName, "USECORRVALUES");
                    if (param.ToUpperInvariant().Equals("TRUE"))
                        DAT.A.MBkorrWerte_Init.nutzeKorrWerte = true;
                    else
                        DAT.A.MBkorrWerte_Init.nutzeKorrWerte = false;
                }
                catch
                {
                }

                try
                {
                    // Each axis value is parsed on its own; a failing axis keeps its earlier value
                    // while the other axes are still loaded.
                    param = IFH.IniReadValue(DAT.A.pfnCustomParameter, SectionName, "CORRVALUE_X");
                    R1 = Convert.ToDouble(param, CultureInfo.InvariantCulture);
                    DAT.A.MBkorrWerte_Init.KorrWertX = R1;
                }
                catch
                {
                }

                try
                {
                    param = IFH.IniReadValue(DAT.A.pfnCustomParameter, SectionName, "CORRVALUE_Y");
                    R1 = Convert.ToDouble(param, CultureInfo.InvariantCulture);
                    DAT.A.MBkorrWerte_Init.KorrWertY = R1;
                }
                catch
                {
                }

                try
                {
                    param = IFH.IniReadValue(DAT.A.pfnCustomParameter, SectionName, "CORRVALUE_Z");
                    R1 = Convert.ToDouble(param, CultureInfo.InvariantCulture);
                    DAT.A.MBkorrWerte_Init.KorrWertZ = R1;
                }
                catch
                {
                }

                try
                {
                    param = IFH.IniReadValue(DAT.A.pfnCustomParameter, SectionName, "CORRVALUE_A");
                    R1 = Convert.ToDouble(param, CultureInfo.InvariantCulture);
                    DAT.A.MBkorrWerte_Init.KorrWertA = R1;
                }
                catch
                {
                }

                try
                {
                    param = IFH.IniReadValue(DAT.A.pfnCustomParameter, SectionName, "CORRVALUE_B");
                    R1 = Convert.ToDouble(param, CultureInfo.InvariantCulture);
                    DAT.A.MBkorrWerte_Init.KorrWertB = R1;
                }
                catch
                {
                }

                // With MBbeiMAX set the loaded correction values are shown; ToString formats them
                // with the current culture, which may differ from the invariant form stored in the
                // file.
                if (DAT.A.MBbeiMAX)
                {
                    string strs = "USECORRVALUES: " + DAT.A.MBkorrWerte_Init.nutzeKorrWerte.ToString();
                    strs += "\r\nCORRVALUE_X: " + DAT.A.MBkorrWerte_Init.KorrWertX.ToString();
                    strs += "\r\nCORRVALUE_Y: " + DAT.A.MBkorrWerte_Init.KorrWertY.ToString();
                    strs += "\r\nCORRVALUE_Z: " + DAT.A.MBkorrWerte_Init.KorrWertZ.ToString();
                    strs += "\r\nCORRVALUE_A: " + DAT.A.MBkorrWerte_Init.KorrWertA.ToString();
                    strs += "\r\nCORRVALUE_B: " + DAT.A.MBkorrWerte_Init.KorrWertB.ToString();
                    MessageBox.Show(strs);
                }
            }
        }

        /// <summary>
        /// Fills strArrayInit from the initial path set in DAT.A.InitPfade, using the same slot
        /// layout as the other two path arrays.
        /// </summary>
        private static void InitPfadeInStringArray()
        {
            // String-Array auffüllen
            for (int i = 0; i < strArrayInit.Length; i++)
                strArrayInit[i] = "";
            // Slot 0 always stays empty; the path slots run from 1 to 15.
            strArrayInit[0] = "";
            strArrayInit[1] = DAT.A.InitPfade.pCADpfad;
            strArrayInit[2] = DAT.A.InitPfade.pCNCpfad;
            strArrayInit[3] = DAT.A.InitPfade.pDXFpfad;
            strArrayInit[4] = DAT.A.InitPfade.pHPGLpfad;
            strArrayInit[5] = DAT.A.InitPfade.pSTLpfad;
            strArrayInit[6] = DAT.A.InitPfade.pABTASTPfad;
            strArrayInit[7] = DAT.A.InitPfade.pBILDERpfad;
            strArrayInit[8] = DAT.A.InitPfade.pSYMBOLEpfad;
            strArrayInit[9] = DAT.A.InitPfade.pHILFE;
            strArrayInit[10] = DAT.A.InitPfade.pLERNVIDEO;
            strArrayInit[11] = DAT.A.InitPfade.pS3D_SCANPROJEKTESPEICHERPFAD;
            // Slot 12 holds one of three tool paths, chosen by the machine type: turning if
            // IsDrehBank is set, otherwise printing for IndexBAE 7 or 12, otherwise milling.
            if (DAT.A.IsDrehBank)
            {
                strArrayInit[12] = DAT.A.InitPfade.pWERKZEUGE_DREHEN;
            }
            else
            {
                if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12)
                    strArrayInit[12] = DAT.A.InitPfade.pWERKZEUGE_DRUCKEN;
                else
                    strArrayInit[12] = DAT.A.InitPfade.pWERKZEUGE_FRAESEN;
            }

            // Slots 13 and 14 hold the two macro paths and slot 15 the licence file name.
            strArrayInit[13] = DAT.A.InitPfade.pMAKROS_BASIC;
            strArrayInit[14] = DAT.A.InitPfade.pMAKROS_INDIVIDUAL;
            strArrayInit[15] = DAT.A.InitPfade.pfnLIZENZ;
        }

        /// <summary>
        /// Fills strArrayDef from the default path set in DAT.A.DefaultPfade, with the same slot
        /// layout and slot-12 choice as InitPfadeInStringArray.
        /// </summary>
        private static void DefaultPfadeInStringArray()
        {
            // String-Array auffüllen
            for (int i = 0; i < strArrayDef.Length; i++)
                strArrayDef[i] = "";
            strArrayDef[0] = "";
            strArrayDef[1] = DAT.A.DefaultPfade.pCADpfad;
            strArrayDef[2] = DAT.A.DefaultPfade.pCNCpfad;
            strArrayDef[3] = DAT.A.DefaultPfade.pDXFpfad;
            strArrayDef[4] = DAT.A.DefaultPfade.pHPGLpfad;
            strArrayDef[5] = DAT.A.DefaultPfade.pSTLpfad;
            strArrayDef[6] = DAT.A.DefaultPfade.pABTASTPfad;
            strArrayDef[7] = DAT.A.DefaultPfade.pBILDERpfad;
            strArrayDef[8] = DAT.A.DefaultPfade.pSYMBOLEpfad;
            strArrayDef[9] = DAT.A.DefaultPfade.pHILFE;
            strArrayDef[10] = DAT.A.DefaultPfade.pLERNVIDEO;
            strArrayDef[11] = DAT.A.DefaultPfade.pS3D_SCANPROJEKTESPEICHERPFAD;
            // The tool-path choice for slot 12 must match the one used for the other path arrays,
            // so the same slot compares like with like.
            if (DAT.A.IsDrehBank)
            {
                strArrayDef[12] = DAT.A.DefaultPfade.pWERKZEUGE_DREHEN;
            }
            else
            {
                if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12)
                    strArrayDef[12] = DAT.A.DefaultPfade.pWERKZEUGE_DRUCKEN;
                else
                    strArrayDef[12] = DAT.A.DefaultPfade.pWERKZEUGE_FRAESEN;
            }

            strArrayDef[13] = DAT.A.DefaultPfade.pMAKROS_BASIC;
            strArrayDef[14] = DAT.A.DefaultPfade.pMAKROS_INDIVIDUAL;
            strArrayDef[15] = DAT.A.DefaultPfade.pfnLIZENZ;
        }

        /// <summary>
        /// Fills strArray from the current paths in DAT.A.Pfade, so they can be edited by index and
        /// then written back with StringArrayInPfade.
        /// </summary>
        private static void PfadeInStringArray()
        {
            // String-Array auffüllen
            for (int i = 0; i < strArray.Length; i++)
                strArray[i] = "";
            strArray[0] = "";
            strArray[1] = DAT.A.Pfade.pCADpfad;
            strArray[2] = DAT.A.Pfade.pCNCpfad;
            strArray[3] = DAT.A.Pfade.pDXFpfad;
            strArray[4] = DAT.A.Pfade.pHPGLpfad;
            strArray[5] = DAT.A.Pfade.pSTLpfad;
            strArray[6] = DAT.A.Pfade.pABTASTPfad;
            strArray[7] = DAT.A.Pfade.pBILDERpfad;
            strArray[8] = DAT.A.Pfade.pSYMBOLEpfad;
            strArray[9] = DAT.A.Pfade.pHILFE;
            strArray[10] = DAT.A.Pfade.pLERNVIDEO;
            strArray[11] = DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD;
            // The slot-12 choice here must stay the same as in StringArrayInPfade.
            if (DAT.A.IsDrehBank)
            {
                strArray[12] = DAT.A.Pfade.pWERKZEUGE_DREHEN;
            }
            else
            {
                if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12)
                    strArray[12] = DAT.A.Pfade.pWERKZEUGE_DRUCKEN;
                else
                    strArray[12] = DAT.A.Pfade.pWERKZEUGE_FRAESEN;
            }

            strArray[13] = DAT.A.Pfade.pMAKROS_BASIC;
            strArray[14] = DAT.A.Pfade.pMAKROS_INDIVIDUAL;
            strArray[15] = DAT.A.Pfade.pfnLIZENZ;
        }

        /// <summary>
        /// Copies the 15 path slots of strArray back into DAT.A.Pfade, the reverse of
        /// PfadeInStringArray.
        /// </summary>
        private static void StringArrayInPfade()
        {
            string s = strArray[0];
            DAT.A.Pfade.pCADpfad = strArray[1];
            DAT.A.Pfade.pCNCpfad = strArray[2];
            DAT.A.Pfade.pDXFpfad = strArray[3];
            DAT.A.Pfade.pHPGLpfad = strArray[4];
            DAT.A.Pfade.pSTLpfad = strArray[5];
            DAT.A.Pfade.pABTASTPfad = strArray[6];
            DAT.A.Pfade.pBILDERpfad = strArray[7];
            DAT.A.Pfade.pSYMBOLEpfad = strArray[8];
            DAT.A.Pfade.pHILFE = strArray[9];
            DAT.A.Pfade.pLERNVIDEO = strArray[10];
            DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD = strArray[11];
            // Slot 12 goes back to the tool path chosen by the current IsDrehBank and IndexBAE; if
            // these change between filling and writing back, the edited path lands in a different
            // tool-path field, and the two tool paths not chosen are never changed here.
            if (DAT.A.IsDrehBank)
            {
                DAT.A.Pfade.pWERKZEUGE_DREHEN = strArray[12];
            }
            else
            {
                if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12)
                    DAT.A.Pfade.pWERKZEUGE_DRUCKEN = strArray[12];
                else
                    DAT.A.Pfade.pWERKZEUGE_FRAESEN = strArray[12];
            }

            // Slots 13 to 15 go back to the two macro paths and the licence file name.
            DAT.A.Pfade.pMAKROS_BASIC = strArray[13];
            DAT.A.Pfade.pMAKROS_INDIVIDUAL = strArray[14];
            DAT.A.Pfade.pfnLIZENZ = strArray[15];
        }

        private static int Flach = 0;
        private static int KantArt = 0;
        private static int MillDir = 1;
        private static bool TeilenErlaubt = true;
        private static bool IsTurningContour = false;
        private static int StopFlag = 0;
        /// <summary>
        /// Shared INI helper instance, created once when the class is first used.
        /// </summary>
        public static IFH myIFH = new IFH();
        /// <summary>
        /// Three parallel path arrays with the same 16-slot layout: current, default and initial
        /// paths.
        /// </summary>
        private static string[] strArray = new string[16];
        private static string[] strArrayDef = new string[16];
        private static string[] strArrayInit = new string[16];
        /// <summary>
        /// The dialog is created once when the class is first used and kept for later use.
        /// </summary>
        public static frmInputUserInfo NewUserInfoDialog = new frmInputUserInfo();

      /// <summary>
      /// Sixteen fixed colour values, looked up by a colour number from 0 to 15; any index outside
      /// that range throws.
      /// </summary>
      private static int[] QBColor = new[] { 0, 8388608, 32768, 8421376, 128, 8388736, 32896, 12632256, 8421504, 16711680, 65280, 16776960, 255, 16711935, 65535, 16777215 };

      /// <summary>
      /// Dateivariablen
      /// </summary>
      private static string[] OldCadText = new string[1];
      /// <summary>
      /// These record arrays start with one element each.
      /// </summary>
      private static OldNccadObjektTyp[] OldCadZTeil = new OldNccadObjektTyp[1];
      private static OldNccadObjektTypAlt[] OldCadZTeilTypAlt = new OldNccadObjektTypAlt[1];
      private static OldNccadZTeilOrderTyp[] OldZTeilOrder = new OldNccadZTeilOrderTyp[1];
      private static OldNccadSTLFacetTyp[] OldCadSTLFacet = new OldNccadSTLFacetTyp[1];
      private static OldNccadAddTechInfoTyp[] OldCadAddTechno = new OldNccadAddTechInfoTyp[1];
      private static OldNccadTechInfoTyp[] OldCadTechno = new OldNccadTechInfoTyp[1];
      /// <summary>
      /// Eleven colour entries, indices 0 to 10.
      /// </summary>
      private static Strukturen.COLOR[] OldCadLayFarb = new Strukturen.COLOR[11];

        /// <summary>
      /// Enum OldCadCode defines the Codes for the different types of CAD-Objects
      /// </summary>
      private enum OldCadCode : short
        {
            /// <summary>
            /// The members run from 1 to 53 without gaps, so a stored code of 0 or above 53 matches
            /// no member; the short base type matches the Code field of OldNccadObjektTyp, so a
            /// code can be cast either way.
            /// </summary>
            Gerade = 1,
            Kreis = 2,
            RechtEck = 3,
            Polygon = 4,
            Beschriftung = 5,
            GravurText = 6,
            Bogen = 7,
            Punkt = 8,
            Interpolation = 9,
            Approximation = 10,
            Freihand = 11,
            LangLoch = 12,
            Ellipse = 13,
            MasHor = 14,
            MasVer = 15,
            MasSchr = 16,
            MasWin = 17,
            MasRad = 18,
            RefPunkt = 19,
            Ausspann = 20,
            WerkBef = 21,
            Techno = 22,
            BezPunkt = 23,
            HilfLine = 24,
            OldBeschriftung = 25,
            OldGravurText = 26,
            Symbol = 27,
            DrehHilfsAchse = 28,
            OldBeschriftungMultiLine = 29,
            OldGravurTextMultiLine = 30,
            Oberflaeche = 31,
            RotateVer = 32,
            RotateHor = 33,
            Schnitt = 34,
            AddTechno = 35,
            FileName = 36,
            UserCreated = 37,
            DateCreated = 38,
            UserModified = 39,
            DateModified = 40,
            DatePrinted = 41,
            ActualDate = 42,
            FileDate = 43,
            STL = 44,
            Polygon3D = 45,
            Bitmap = 46,
            Gewinde = 47,
            GewindeDrehen = 48,
            Einstechen = 49,
            GravurTextBogen = 50,
            GravurTextMaxEzBogen = 51,
            D3DPolygon = 52,
            D3DInterpolation = 53
        }

      /// <summary>
      /// Additional technology record with a number, a command, two relay numbers and a suction
      /// time, all stored as 16-bit values.
      /// </summary>
      private struct OldNccadAddTechInfoTyp
        {
            // für alle Typen
            public short Nr; // Nummer
            public short Befehl;
            public short DosRelais;
            public short SaugRelais;
            public short SaugZeit;
        }

      /// <summary>
      /// Font settings of an engraving text: name, bold and italic flags, horizontal and vertical
      /// alignment, size and length.
      /// </summary>
      private struct OldNccadGravurFontTyp
        {
            public string FontName;
            public short Bold;
            public short Italic;
            public short HAlingnment;
            public short VAlingnment;
            public int Size;
            public int Length;
        }

      /// <summary>
      /// One drawing object of the older format, in the newer layout; Code holds an OldCadCode
      /// value, and the positions and sizes are whole numbers, not floating point.
      /// </summary>
      private struct OldNccadObjektTyp
        {
            public int GroupNumber;
            public int SubGroupNumber;
            public short Code;
            public short Layer;
            public int Farbe;
            public short SFlag;
            public short WFlag;
            /// <summary>
            /// Start point; X2, Y2 and Z2 below hold the second point, with the same kind of
            /// integer coordinates.
            /// </summary>
            public int X1;
            public int Y1;
            public int Z1;
            public int TY1;
            public int X2;
            public int Y2;
            public int Z2;
            public int TY2;
            public float Winkel1;
            public float Winkel2;
            public int TextIndex;
            public int TextHeight;
            public int PolyIndex;
            public int SymbolIndex;
            public int LValue;
            public short LineSize;
            public ushort LineStyle;
            public short Schnitt;
            public short DreiDIndex;
            public short DreiDDarst;
            public short FontFlag;
            public int SurfID;
            public int SurfSchnitt;
            public short SpiegelFlag;
            public short HSpacing;
            public float FontAngle;
            public int FontHeight;
            public int LineHeight;
            public short FontNo;
            public short Template;
            public int KonturID;
            public int KonturIndex;
            public int InselVon;
            public int TX1;
            public int TX2;
            /// <summary>
            /// Start and end index of this object's facets among the STL facet records.
            /// </summary>
            public int STLStartIndex;
            public int STLEndIndex;
            public float STLAngleX;
            public float STLAngleY;
            public float STLAngleZ;
            public float STLScaleX;
            public float STLScaleY;
            public float STLScaleZ;
        }

      /// <summary>
      /// Older object layout with narrower fields: byte-sized code, layer and colour, and each Z
      /// coordinate split into a low and a high 16-bit half.
      /// </summary>
      private struct OldNccadObjektTypAlt
        {
            public int GroupNumber;
            public int SubGroupNumber;
            public byte Code;
            public byte Layer;
            public byte Farbe;
            public byte SFlag;
            public byte WFlag;
            public byte ZeichenSatz;
            public short TextIndex;
            public int X1;
            public int Y1;
            public int X2;
            public int Y2;
            public float Winkel1;
            public float Winkel2;
            public short SymbolIndex;
            public byte LineSize;
            public byte Spacing;
            public short Schnitt;
            public short DreiDIndex;
            public short DreiDDarst;
            /// <summary>
            /// The halves are joined into one Z value in the conversion operator below.
            /// </summary>
            public short Z1_lo;
            public short Z1_hi;
            public short Z2_lo;
            public short Z2_hi;

            /// <summary>
            /// The older record in the newer layout, as the conversions into drawing objects take
            /// it: Z joined from its low and high halves, the spacing as HSpacing and the character
            /// set as font number; the fields the older layout lacks stay 0.
            /// </summary>
            public static implicit operator OldNccadObjektTyp(OldNccadObjektTypAlt a)
            {
                // Fields set nowhere below, such as TY1, TextHeight or the STL fields, keep their
                // default value 0.
                OldNccadObjektTyp n = new OldNccadObjektTyp();
                n.GroupNumber = a.GroupNumber;
                n.SubGroupNumber = a.SubGroupNumber;
                n.Code = a.Code;
                n.Layer = a.Layer;
                n.Farbe = a.Farbe;
                n.SFlag = a.SFlag;
                n.WFlag = a.WFlag;
                n.FontNo = a.ZeichenSatz;
                n.TextIndex = a.TextIndex;
                n.X1 = a.X1;
                n.Y1 = a.Y1;
                // The ushort cast stops the low half from being sign-extended: with Z1_hi = 1 and
                // Z1_lo = -1 (bits FFFF) the result is 65536 + 65535 = 131071; without the cast
                // the low half would widen to all one bits and the result would be -1.
                n.Z1 = (a.Z1_hi << 16) | (ushort)a.Z1_lo;
                n.X2 = a.X2;
                n.Y2 = a.Y2;
                n.Z2 = (a.Z2_hi << 16) | (ushort)a.Z2_lo;
                n.Winkel1 = a.Winkel1;
                n.Winkel2 = a.Winkel2;
                n.SymbolIndex = a.SymbolIndex;
                // The byte fields widen to the wider types of the newer layout without any loss.
                n.LineSize = a.LineSize;
                n.HSpacing = a.Spacing;
                n.Schnitt = a.Schnitt;
                n.DreiDIndex = a.DreiDIndex;
                n.DreiDDarst = a.DreiDDarst;
                return n;
            }
        }

      /// <summary>
      /// One STL facet: a normal vector followed by the three corner points of a triangle, each as
      /// float X, Y, Z.
      /// </summary>
      private struct OldNccadSTLFacetTyp
        {
            public float NVX;
            public float NVY;
            public float NVZ;
            public float P1X;
            public float P1Y;
            public float P1Z;
            public float P2X;
            public float P2Y;
            public float P2Z;
            public float P3X;
            public float P3Y;
            public float P3Z;
        }

      /// <summary>
      /// Technology record of the older format, with fields grouped by machining type as the inline
      /// comments mark; unlike the other record types here it is declared public.
      /// </summary>
      public struct OldNccadTechInfoTyp
        {
            public int X;
            public int Y;
            public int GroupNumber;
            // für alle Typen
            public short Nummer; // alt
            public short Nr; // neu
            // Hier beginnt der X-Y-Techno-Typ
            public short Layer;
            public short Vorschub;
            public short Flach;
            public short KantArt;
            public short RelaisVor;
            public short RelaisNach;
            public short Flag;
            public short Dir;
            public short PauseVor;
            public short PauseNach;
            // Hier beginnt der spezielle X - Y - Techno - Typ
            public int EingVorO;
            public int EingVorG;
            public int EingNachO;
            public int EingNachG;
            public short DosRelVor;
            public short DosRelNach;
            public short DosierZeit;
            public short DWarteZeit;
            // Hier beginnt der Strich - Techno - Typ
            public short KlebRelais;
            public short KWarteZeit;
            public float Spannung;
            // Hier beginnt der Kreis - Techno - Typ
            public int SichAb;
            // Hier beginnt der Tellerrad-Techno-Typ
            public int WDurchMes;
            public int GesZust;
            public int TeilZust;
            public int TeilTiefe;
            public int TRand;


            /// <summary>
            /// Z correction and spindle speed.
            /// </summary>
            public int ZKorr;
            public short DrehZahl;

            /// <summary>
            /// Start angle, angle step and count.
            /// </summary>
            public int SWinkel;
            public int DWinkel;
            public short DAnzahl;


            public short ULFaktor;
            public int BearbID;       // bei Techno bedeutungslos

            public short GewSteigung;    // bei Gewinde
            public short Winkel;         // BugWerkzeug

            public int AufMass;       // Werkzeugaufmass

            public short ToolNum;        // Tool number zum anfahren

            public short Surface;        // Surface to handle

            public float NewVG;       //  DreiD-Vorschubs- gesteuert

            public short SFlag;          // Eintauchstrategie

            public short SaugRelais;     // Schaltnummer Saugvorrichtung
            public short KWZeitAus;      // Klebzeit aus

            public short SWarteZeit;     // Flag für STL-Strategie

            public int SRueckzug;     // rückzug 3D Eilp

         public short SpecFlag; // extra Optionen
         public short Rel7Flag; // dosierrelais - der bevor die Düse  Power ausgeschaltet wird

            public short STLBearbeitung; // Bearbeitung von oben / unten
            public short STLStrategie1;  // Strategie ganzer Körper
            public short STLStrategie2;  // Strategie aufgeteilter Körper
            public short STLFlags;       // "Entlaste Gegenkonturen" & "Zusatz-Masken für fehlende Informationen"
            public short STLToolNum2;    // Toolnummer für aufgeteilte Bearbeitung

            public short Gewinde;
            public int STLTeilerX1;   // X-Position des Teilers am Teil in Bild
            public int STLTeilerY1;   // Y-Position des Teilers am Teil in Bild
            public int STLTeilerX2;   // X-Position des Teilers am Teil in Bild
            public int STLTeilerY2;   // Y-Position des Teilers am Teil in Bild
            public int STLWDurchMes2; // Werkzeug-Durchmesser für den zweiten Teil
            public int STLGesZust2;
            public int STLTeilZust2;
            public float STLNewVG2;   // Vorschub für Zwischenschritte
            public int STLBearbID2;

            public int ZylinderDurchM;
            public short UseHelix;       // nur bei Bohren !
            public short HelixRadPcnt;   // Helix Radius in %

            public int BAEDrehzahl;   // für alle Bearbeitungen
            public short BAE;            // 67 -> FrBo, 68 -> DrDo         Bearbeitungseinheit zum bAufnehmen (BAE). Nummerierung wie bei den Makros
            public short BAERichtung;    // 86 -> V, 76 -> L, 66 -> B         Arbeitsrichtung auf der Anordnungsachse (BAR)
            public short BAEFlags;
            public short NIX;            // Momentan nicht benutzt
            public float NewVGZ;      // Vorschub der Z-Achse für Techno - HSC
            public byte RegelModus;      // 0: Konstantschnitt 1: Konstante Schnittgeschwindigkeit
        }

      /// <summary>
      /// Pairs a group number with the number of a Z part.
      /// </summary>
      private struct OldNccadZTeilOrderTyp
        {
            public int GroupNumber;
            public int ZTeilNumber;
        }

      /// <summary>
      /// End block of a drawing file: ten visibility flags and ten colours, then grid and snap
      /// values, scale, default layer and line settings, binary-extension info and turning-axis
      /// data.
      /// </summary>
      private struct OldNccadZeichEndTyp
        {
            public short SichtBar1;
            public short SichtBar2;
            public short SichtBar3;
            public short SichtBar4;
            public short SichtBar5;
            public short SichtBar6;
            public short SichtBar7;
            public short SichtBar8;
            public short SichtBar9;
            public short SichtBar10;
            public int Farbe1;
            public int Farbe2;
            public int Farbe3;
            public int Farbe4;
            public int Farbe5;
            public int Farbe6;
            public int Farbe7;
            public int Farbe8;
            public int Farbe9;
            public int Farbe10;
            public int RasterT;
            public int RasterA;
            public int FangT;
            public int FangA;
            public float MassZ;
            public float MassK;
            public short Layer;
            public short LineSize;
            public short LineType;
            public short DINTyp;
            public short DreiD;
            public short WZWFile;
            public short HasBinExt;
            public short BinVersion;
            public int BinAnzahl;
            public int DispAnzahl;
            public short TemplateTyp;
            public short DrehAchsPos;
            public int DrehRadius;
            public int DrehRadInnen;
        }

      /// <summary>
      /// Seven pairs of P and B sizes, numbered 2 to 8.
      /// </summary>
      private struct OldNccadZeichEndTyp2
        {
            public int PSize2;
            public int BSize2;
            public int PSize3;
            public int BSize3;
            public int PSize4;
            public int BSize4;
            public int PSize5;
            public int BSize5;
            public int PSize6;
            public int BSize6;
            public int PSize7;
            public int BSize7;
            public int PSize8;
            public int BSize8;
        }

      /// <summary>
      /// Header of a drawing file: version, number of end headers, info, record counts per kind (Z
      /// parts, technology, text, additional technology, STL, bitmap), and when and by whom the
      /// file was created, last changed and last printed.
      /// </summary>
      private struct OldNccadZeichHeaderTyp
        {
            public short Version;
            public short NumEndHeader;
            public short Info;
            public int ZTeilAnz;
            public int TechAnz;
            public int TextAnz;
            public int AddTechAnz;
            public int STLAnz;
            public int BMPAnz;
            public DateTime DateCreated;
            public string UserCreated;
            public DateTime DateLastChange;
            public string UserLastChange;
            public DateTime DateLastPrint;
        }
    }
}
