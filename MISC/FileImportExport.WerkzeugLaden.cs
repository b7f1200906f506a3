using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using System.Windows.Forms;
using DllImport;
using INI_FILE_HANDLING;
using STRUDAT;
using STRUDAT.Strukturen;
using KOSY_UTILS;

namespace MISC
{
    public partial class FileImportExport
    {
        ///<summary>
        ///-t-  class <CODE> XmlReader </CODE>
        ///-t-  inner method <CODE> ReadDoutRelay(System.Xml.XmlReader reader, string Name) </CODE>
        ///-en- Purpose: Read doutrelay-part from xml file. Call ReadXml for the first time and ReadDoutRelay.
        ///     searches all tags.
        ///     DAT.A.InitDOutRelaisText is an array of string!
        ///-ee-
        ///-&- Purpose: Read doutrelay-part from xml file
        ///*rp* None
        ///*rr* True if all ok else false
        ///-&-
        /// <summary> Read doutrelay-part from xml file </summary>
        /// <param name="reader"> The xml reader </param>
        /// <param name="Name"> Name of the part </param>
        /// <returns> Returns True if all ok else false </returns>
        static bool ReadDoutRelay(System.Xml.XmlReader reader, string Name)
        {
            bool ok = true;
            bool exit_loop = false;
            int DoutRelay = 0;
            string Remark = "";

            // The reader is shared with the caller. On return, it stands on this part's closing
            // tag or at the end of the input.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element: // The node is an element, i.e. starting tag "Name"
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "NUMBER":
                                // ok holds only the result of the most recent NUMBER or REMARK
                                // read, so each read replaces the earlier result.
                                ok = Xml.ReadElementWithSimpleAttribute(reader, ref DoutRelay);
                                break;
                            case "REMARK":
                                ok = Xml.ReadTextElement(reader, "REMARK", ref Remark);
                                // NUMBER must come before REMARK in the same part, because the
                                // relay number selects the slot. Numbers are 1-based, so NUMBER 1
                                // fills index 0 of InitDOutRelaisText. An empty remark leaves the
                                // slot unchanged.
                                if (Remark.Length > 0) DAT.A.InitDOutRelaisText[DoutRelay - 1] = Remark;
                                break;
                            default:
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case XmlNodeType.Comment: // stop at the next xml comment
                    case XmlNodeType.EndElement: // stop at the next endingtag
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            exit_loop = true;
                        }
                        break;
                    case XmlNodeType.Whitespace:
                        // for whitespaces just keep reading, skip() would not work
                        break;
                    case XmlNodeType.SignificantWhitespace:
                    default:
                        reader.Skip();
                        break;
                }
                if (exit_loop == true)
                { break; }
            }
            return ok;
        }

        ///<summary>
        ///-t-  class <CODE> XmlReader </CODE>
        ///-t-  inner method <CODE> ReadDoutAxes(System.Xml.XmlReader reader, string Name) </CODE>
        ///-en- Purpose: Read doutaxes-part from xml file. Call ReadXml for the first time and ReadDoutAxes.
        ///-ee-
        ///-&- Purpose: Read doutaxes-part from xml file
        ///*rp* None
        ///*rr* True if all ok else false
        ///-&-
        /// <summary> Read doutaxes-part from xml file </summary>
        /// <param name="reader"> The xml reader </param>
        /// <param name="Name"> Name of the part </param>
        /// <returns> Returns True if all ok else false </returns>
        static bool ReadDoutAxes(System.Xml.XmlReader reader, string Name)
        {
            bool ok = true;
            bool exit_loop = false;

            // The loop ends at this part's own closing tag, matched without regard to case, or
            // when the input runs out.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element: // The node is an element, i.e. starting tag "Name"
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "DOUTAXIS":
                                // Each DOUTAXIS child is handed to ReadDoutAxis, which reads up to
                                // that child's closing tag. ok reflects only the last axis read.
                                ok = ReadDoutAxis(reader, "DOUTAXIS");
                                break;
                            default:
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case XmlNodeType.Comment: // stop at the next xml comment
                    case XmlNodeType.EndElement: // stop at the next endingtag
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            exit_loop = true;
                        }
                        break;
                    case XmlNodeType.Whitespace:
                        // for whitespaces just keep reading, skip() would not work
                        break;
                    case XmlNodeType.SignificantWhitespace:
                    default:
                        reader.Skip();
                        break;
                }
                if (exit_loop == true)
                { break; }
            }
            return ok;
        }

        ///<summary>
        ///-t-  class <CODE> XmlReader </CODE>
        ///-t-  inner method <CODE> ReadDoutAxis(System.Xml.XmlReader reader, string Name) </CODE>
        ///-en- Purpose: Read doutaxis-part from xml file. Call ReadXml for the first time and ReadDoutAxis.
        ///     searches all tags.
        ///     DAT.A.InitDOutAxisText is an array of string!
        ///-ee-
        ///-&- Purpose: Read doutaxis-part from xml file
        ///*rp* None
        ///*rr* True if all ok else false
        ///-&-
        /// <summary> Read doutaxis-part from xml file </summary>
        /// <param name="reader"> The xml reader </param>
        /// <param name="Name"> Name of the part </param>
        /// <returns> Returns True if all ok else false </returns>
        static bool ReadDoutAxis(System.Xml.XmlReader reader, string Name)
        {
            bool ok = true;
            bool exit_loop = false;
            int DoutAxis = 0;
            string Remark = "";

            // Like the relay part, this reads a NUMBER/REMARK pair and stops at the closing tag
            // named by Name.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element: // The node is an element, i.e. starting tag "Name"
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "NUMBER":
                                ok = Xml.ReadElementWithSimpleAttribute(reader, ref DoutAxis);
                                break;
                            case "REMARK":
                                ok = Xml.ReadTextElement(reader, "REMARK", ref Remark);
                                // As with the relays, NUMBER must precede REMARK, and NUMBER 1
                                // writes index 0 of InitDOutAxisText. An empty remark keeps the
                                // existing text.
                                if (Remark.Length > 0) DAT.A.InitDOutAxisText[DoutAxis - 1] = Remark;
                                break;
                            default:
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case XmlNodeType.Comment: // stop at the next xml comment
                    case XmlNodeType.EndElement: // stop at the next endingtag
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            exit_loop = true;
                        }
                        break;
                    case XmlNodeType.Whitespace:
                        // for whitespaces just keep reading, skip() would not work
                        break;
                    case XmlNodeType.SignificantWhitespace:
                    default:
                        reader.Skip();
                        break;
                }
                if (exit_loop == true)
                { break; }
            }
            return ok;
        }

        ///<summary>
        ///-t-  class <CODE> XmlReader </CODE>
        ///-t-  inner method <CODE> bool ReadELLIPSE(System.Xml.XmlReader reader, string Name, ref CAD_DATEN CAD_Daten, ref bool AnzahlGruppenErreicht) </CODE>
        ///-en- Purpose: Read ellipse-part from xml file
        ///-ee-
        ///-&- Purpose: Read ellipse-part from xml file
        ///*rp* None
        ///*rr* True if all ok else false
        ///-&-
        /// <summary> Read ellipse-part from xml file </summary>
        /// <param name="reader"> The xml reader </param>
        /// <param name="Name"> Name of the part </param>
        /// <param name="CAD_Daten"> CAD-Data </param>
        /// <returns> Returns True if all ok else false </returns>
        static bool ReadELLIPSE(System.Xml.XmlReader reader, string Name, ref CAD_DATEN CAD_Daten, ref bool AnzahlGruppenErreicht)
        {
            bool ok = true;
            bool exit_loop = false;
            // The point and center are written straight into CAD_Daten.Ellipse, so a failed read
            // can leave it partly filled. ok becomes false if any element fails.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element: // The node is an element, i.e. starting tag "Name"
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "P": // get start point
                                if (!Xml.ReadPUNKT(reader, "P", ref CAD_Daten.Ellipse.P))
                                {
                                    ok = false;
                                }
                                break;
                            case "CENTER": // get point 
                                if (!Xml.ReadPUNKT(reader, "CENTER", ref CAD_Daten.Ellipse.M))
                                {
                                    ok = false;
                                }
                                break;
                            case "COMMONDATA":
                                // Common data can set AnzahlGruppenErreicht, which is passed
                                // through by reference to the caller.
                                if (!ReadCOMMONDATA(reader, ref CAD_Daten, ref AnzahlGruppenErreicht))
                                {
                                    ok = false;
                                }
                                break;
                            default:
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case XmlNodeType.Comment: // stop at the next xml comment
                    case XmlNodeType.EndElement: // stop at the next endingtag
                        // The loop ends only at an end tag whose name matches Name, ignoring case.
                        // Inner end tags with other names are passed over.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            exit_loop = true;
                        }
                        break;
                    case XmlNodeType.Whitespace: // for whitespaces just keep reading, skip() would not work
                        break;
                    case XmlNodeType.SignificantWhitespace:
                    default:
                        reader.Skip();
                        break;
                }
                if (exit_loop == true)
                { break; }
            }
            return ok;
        }

        ///<summary>
        ///-t-  <CODE> bool LoadMillingToolDesc(string FileName) </CODE>
        ///-en- Purpose: Loads the description of the current milling tool
        ///-ee-
        ///-&-
        ///*rp* None
        ///*rr* true if all is OK else false
        ///-&-
        /// <summary>Loads the description of the current milling tool</summary>
        /// <param name="FileName"> Contains the Filename </param>
        /// <returns> true if all is OK else false </returns>
        public static bool LoadMillingToolDesc(string FileName)
        {
            string Section = "", val = "";
            Section = "Tool";
            val = "";
            StringUtils myStringUtils = new StringUtils();
            bool ok = true;
            bool FraeserType_loaded = false;
            double BevelLength = 0;

            if (myIFH.ReadPrivateIniString(FileName, Section, "Name", ref val))
            {
                val = val.Trim();
                DAT.A.myMillToolTemp.Name = val;
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "ToolTypIndex", ref val))
           {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.Fraesertyp = myStringUtils.StringToInt32(val);
                    // On the lower NCCADVERSION levels only tool type 0 is accepted. Which level
                    // is the limit depends on DevFlagNccadVersions170209: below 3 when it is set,
                    // below 4 when it is not.
                    if ((DAT.A.DevFlagNccadVersions170209 && DAT.A.NCCADVERSION < 3) ||
                        (!DAT.A.DevFlagNccadVersions170209 && DAT.A.NCCADVERSION < 4)
                        ) 
                    {
                        // Rejecting a tool clears its type and name and returns false at once.
                        // None of the later keys are read, and FileName is not updated.
                        if (DAT.A.myMillToolTemp.myMillToolGeo.Fraesertyp != 0)
                        {
                            DAT.A.myMillToolTemp.myMillToolGeo.Fraesertyp = 0;
                            DAT.A.myMillToolTemp.Name = "";
                            ok = false;
                            return ok;
                        }
                    }
                }
                // This is set whenever the ToolTypIndex key was read, even if its value was blank.
                // In that case the defaults in the block at the end are not applied.
                FraeserType_loaded = true;
            }
            else
            {
                // A file with no ToolTypIndex key gets type 7 here only for this exact tool name,
                // and only on the higher NCCADVERSION levels. The block at the end repeats this
                // after resetting the type to 0.
                if (DAT.A.myMillToolTemp.Name.Equals("Set Grav 60°")) 
                {
                    if (DAT.A.DevFlagNccadVersions170209 && DAT.A.NCCADVERSION >= 3 ||
                        !DAT.A.DevFlagNccadVersions170209 && DAT.A.NCCADVERSION >= 4)
                        DAT.A.myMillToolTemp.myMillToolGeo.Fraesertyp = 7; 
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "ShaftTypeIndex", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.Schaftart = myStringUtils.StringToInt32(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "CornerRadiusType", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.EckradiusTyp = myStringUtils.StringToInt32(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "Diameter", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.Durchmesser = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "TipDiameter", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.Flachbereichdurchmesser = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "ShankDiameter", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.Schaftdurchmesser = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "Angle", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    // The file's Angle is halved before it is stored. For example, Angle=60 stores
                    // Kegelwinkel 30.
                    DAT.A.myMillToolTemp.myMillToolGeo.Kegelwinkel = myStringUtils.StringToDouble(val) / 2;
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "Length", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.Gesamtlaenge = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "GripLength", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    // This subtracts from the Length value read above, so Length must come first.
                    // For example, Length=50 and GripLength=20 give Schaftlaenge 30. If Length is
                    // missing, the result is based on whatever Gesamtlaenge already held.
                    DAT.A.myMillToolTemp.myMillToolGeo.Schaftlaenge = DAT.A.myMillToolTemp.myMillToolGeo.Gesamtlaenge - myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "BevelLength", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    // BevelLength is kept only in a local variable. It is used only when
                    // Schulterlaenge is derived at the end for files without ToolTypIndex.
                    BevelLength = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "FreeLength", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.Achsellaenge = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "CuttingLength", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.Schneidenlaenge = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "CornerRadius", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.Eckradius = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "OutsideDiameter", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.AeussererDurchmesser = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "TaperAngle", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    // TaperAngle is stored unhalved and overwrites the halved Angle value when
                    // both keys are present.
                    DAT.A.myMillToolTemp.myMillToolGeo.Kegelwinkel = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "ShoulderLength", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    // ShoulderLength can be overwritten by the derived value at the end when the
                    // file has no ToolTypIndex.
                    DAT.A.myMillToolTemp.myMillToolGeo.Schulterlaenge = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "FlatnessDiameter", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    // FlatnessDiameter writes the same field as TipDiameter. Because it is read
                    // later, it wins when both keys are present.
                    DAT.A.myMillToolTemp.myMillToolGeo.Flachbereichdurchmesser = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "UpperDiameter", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.ObererDurchmesser = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "MaximumDiameter", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.MaxDurchmesser = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "ProfileRadius", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.Profilradius = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "ConvexTipRadius", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.Strinseitenradius = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "TipAngle", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.Spitzenwinkel = myStringUtils.StringToDouble(val);
                }
            }
            // All following keys come from the Machining section. Each block sets feed, Z feed,
            // depth per pass (Zustellung) and spindle speed for one roughing or finishing level.
            // Feeds are narrowed to float; the revs are parsed as Int32.
            Section = "Machining";
            if (myIFH.ReadPrivateIniString(FileName, Section, "RoughingSoftFeed", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchruppWeich.Vorschub = (float)myStringUtils.StringToFloat(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "RoughingSoftFeedZ", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchruppWeich.VorschubZ = (float)myStringUtils.StringToFloat(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "RoughingSoftDepthPart", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchruppWeich.Zustellung = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "RoughingSoftRevs", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchruppWeich.Spindeldrehzahl = myStringUtils.StringToInt32(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "RoughingMediumFeed", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchruppMittel.Vorschub = (float)myStringUtils.StringToFloat(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "RoughingMediumFeedZ", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchruppMittel.VorschubZ = (float)myStringUtils.StringToFloat(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "RoughingMediumDepthPart", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchruppMittel.Zustellung = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "RoughingMediumRevs", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchruppMittel.Spindeldrehzahl = myStringUtils.StringToInt32(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "RoughingHardFeed", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchruppHart.Vorschub = (float)myStringUtils.StringToFloat(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "RoughingHardFeedZ", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchruppHart.VorschubZ = (float)myStringUtils.StringToFloat(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "RoughingHardDepthPart", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchruppHart.Zustellung = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "RoughingHardRevs", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchruppHart.Spindeldrehzahl = myStringUtils.StringToInt32(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "FinishingSoftFeed", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchlichtWeich.Vorschub = (float)myStringUtils.StringToFloat(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "FinishingSoftFeedZ", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchlichtWeich.VorschubZ = (float)myStringUtils.StringToFloat(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "FinishingSoftDepthPart", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchlichtWeich.Zustellung = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "FinishingSoftRevs", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchlichtWeich.Spindeldrehzahl = myStringUtils.StringToInt32(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "FinishingMediumFeed", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchlichtMittel.Vorschub = (float)myStringUtils.StringToFloat(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "FinishingMediumFeedZ", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchlichtMittel.VorschubZ = (float)myStringUtils.StringToFloat(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "FinishingMediumDepthPart", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchlichtMittel.Zustellung = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "FinishingMediumRevs", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchlichtMittel.Spindeldrehzahl = myStringUtils.StringToInt32(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "FinishingHardFeed", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchlichtHart.Vorschub = (float)myStringUtils.StringToFloat(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "FinishingHardFeedZ", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchlichtHart.VorschubZ = (float)myStringUtils.StringToFloat(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "FinishingHardDepthPart", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchlichtHart.Zustellung = myStringUtils.StringToDouble(val);
                }
            }
            if (myIFH.ReadPrivateIniString(FileName, Section, "FinishingHardRevs", ref val))
            {
                val = val.Trim();
                if (val.Length > 0)
                {
                    DAT.A.myMillToolTemp.mySchlichtHart.Spindeldrehzahl = myStringUtils.StringToInt32(val);
                }
            }
            // These defaults apply only to files without a ToolTypIndex key. The type starts at 0,
            // and the name rule from above may raise it to 7.
            if (!FraeserType_loaded)
            {
                DAT.A.myMillToolTemp.myMillToolGeo.Fraesertyp = 0;
                if (DAT.A.myMillToolTemp.Name.Equals("Set Grav 60°"))
                {
                    if (DAT.A.DevFlagNccadVersions170209 && DAT.A.NCCADVERSION >= 3 ||
                        !DAT.A.DevFlagNccadVersions170209 && DAT.A.NCCADVERSION >= 4)
                        DAT.A.myMillToolTemp.myMillToolGeo.Fraesertyp = 7;
                }
                // For type 7, the outer diameter is taken from the shank diameter read earlier.
                if (DAT.A.myMillToolTemp.myMillToolGeo.Fraesertyp == 7)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.AeussererDurchmesser = DAT.A.myMillToolTemp.myMillToolGeo.Schaftdurchmesser;
                }
                // Schaftart is forced to 1 when the shank and cutter diameters differ, even if
                // ShaftTypeIndex gave another value. Exact double comparison is used.
                if (DAT.A.myMillToolTemp.myMillToolGeo.Schaftdurchmesser != DAT.A.myMillToolTemp.myMillToolGeo.Durchmesser)
                {
                    DAT.A.myMillToolTemp.myMillToolGeo.Schaftart = 1;
                }
                // Shoulder length is built from its parts. For example, BevelLength=2 and
                // FreeLength=10 give Schulterlaenge 12.
                DAT.A.myMillToolTemp.myMillToolGeo.Schulterlaenge = BevelLength + DAT.A.myMillToolTemp.myMillToolGeo.Achsellaenge;
            }
            // FileName is recorded only when loading finishes without the version rejection above.
            DAT.A.myMillToolTemp.FileName = FileName;
            return ok;
        }
        /// <summary>
        ///-t-  class <CODE> XmlReader </CODE>
        ///-t-  inner method <CODE> ReadPathHandling(System.Xml.XmlReader reader, string Name) </CODE>
        ///-en- Purpose: Read Path-part from xml file. Call ReadXml for the first time and ReadPathHandling.
        ///-ee-
        ///-&- Purpose: Read Path-part from xml file
        ///*rp* None
        ///*rr* True if all ok else false
        ///-&-
        /// <summary> Read Path-part from xml file </summary>
        /// <param name="reader"> The xml reader </param>
        /// <param name="Name"> Name of the part </param>
        /// <returns> Returns True if all ok else false </returns>
        private static bool ReadPathHandling(System.Xml.XmlReader reader, string Name)
        {
            bool ok = true;
            bool exit_loop = false;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element: // The node is an element, i.e. starting tag "Name"
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "USE_INDIVIDUAL_PATHES":
                                ok = Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.InitPfade.UseIndividualPathes);
                                // The loop stops right after this element, so anything after it in
                                // the part is not read here. The part's closing tag is then left
                                // for the caller's reader loop.
                                exit_loop = true;
                                break;
                            default:
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case XmlNodeType.Comment: // stop at the next xml comment
                    case XmlNodeType.EndElement: // stop at the next endingtag
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            exit_loop = true;
                        }
                        break;
                    case XmlNodeType.Whitespace:
                        // for whitespaces just keep reading, skip() would not work
                        break;
                    case XmlNodeType.SignificantWhitespace:
                    default:
                        reader.Skip();
                        break;
                }
                if (exit_loop == true)
                { break; }
            }
            return ok;
        }

        ///<summary>
        ///-t-  class <CODE> FileImportExport </CODE>
        ///-t-  static methode <CODE> PolygonEventuellLoeschen(short PolyType, ref PartCounter Count, ref bool AnzahlGruppenErreicht, int FileNr) </CODE>
        ///-en- Purpose: Checks if it is necessary to delete the last entry of a certain type. After cancelling a new entry the AnzahlGruppenErreicht variable
        ///    becomes true so that everithing is deleted multiple times (each axis). This function counts down the deleted one entry not multiple times
        ///-ee-
        ///-&- Purpose: PolygonEventuellLoeschen reduces the Polygonpart count by one if Anzahlgruppenerreicht was set by querystart because of
        ///cancelled querying for a new entry and sets the counter false.
        ///*rp* None
        ///*rr* None
        ///-&-
        /// <summary> PolygonEventuellLoeschen reduces the asociated Polygonpart count by one and sets the counter false. </summary>
        /// <param name="PolyType"> All polygonparts </param>
        /// <param name="Count"> Contains the count </param>
        /// <param name="AnzahlGruppenErreicht"> True if querying for a new entry was cancelled </param>
        static void PolygonEventuellLoeschen(short PolyType, ref PartCounter Count, ref bool AnzahlGruppenErreicht, int FileNr)
        {
            // This only acts after a cancelled new entry has set the flag. Clearing the flag at
            // the end makes sure the counts drop by one, not once per repeated call.
            if (AnzahlGruppenErreicht == true)
            {
                // The total CAD entry count always drops by one. The per-type counter drops only
                // for types 4, 9, 10 and 52; any other type touches only the total.
                DAT.A.File_Data[FileNr].CAD_Daten_Count--;
                if (PolyType == 4) // polygon
                {
                    Count.Polygon--;
                }
                else
                    if (PolyType == 9) // interpolation
                    {
                        Count.Interpolation--;
                    }
                    else
                        if (PolyType == 10) // approximation
                        {
                            Count.Approximation--;
                        }
                        else
                            if (PolyType == 52) // 3D polygon
                            {
                                Count.D3DPolygon--;
                            }
                AnzahlGruppenErreicht = false;
            }
        }

        ///<summary>
        ///-t-  class <CODE> XmlReader </CODE>
        ///-t-  inner method <CODE> ReadEngravingtextpart(System.Xml.XmlReader reader, string Name) </CODE>
        ///-en- Purpose: Read Engravingtext-part
        ///-ee-
        ///-&- Purpose: Read Engravingtext-part from xml file
        ///*rp* None
        ///*rr* True if all ok else false
        ///-&-
        /// <summary> Read Engravingtext-part from xml file </summary>
        /// <param name="reader"> The xml reader </param>
        /// <param name="Name"> Name of the part </param>
        /// <returns> Returns True if all ok else false </returns>
        private bool ReadEngravingtextpart(System.Xml.XmlReader reader, string Name)
        {
            bool ok = true;
            bool exit_loop = false;

            // Each of the four window values is read independently. A failure in any one makes the
            // result false, but reading continues with the rest.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element: // The node is an element, i.e. starting tag "Name"
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "WINDOW_ENGRAVINGTEXT_LEFT": // get the Left position
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_Gravur_Left))
                                {
                                    ok = false;
                                }
                                break;
                            case "WINDOW_ENGRAVINGTEXT_TOP": // get the Top position
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_Gravur_Top))
                                {
                                    ok = false;
                                }
                                break;
                            case "WINDOW_ENGRAVINGTEXT_HEIGHT": // get the Height 
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_Gravur_Height))
                                {
                                    ok = false;
                                }
                                break;
                            case "WINDOW_ENGRAVINGTEXT_WIDTH": // get the Width 
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_Gravur_Width))
                                {
                                    ok = false;
                                }
                                break;
                            default:
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case XmlNodeType.Comment: // stop at the next xml comment
                    case XmlNodeType.EndElement: // stop at the next endingtag
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            exit_loop = true;
                        }
                        break;
                    case XmlNodeType.Whitespace:
                        // for whitespaces just keep reading, skip() would not work
                        break;
                    case XmlNodeType.SignificantWhitespace:
                    default:
                        reader.Skip();
                        break;
                }
                if (exit_loop == true)
                { break; }
            }
            return ok;
        }

        ///<summary>
        ///-t-  class <CODE> XmlReader </CODE>
        ///-t-  inner method <CODE> ReadEngravingtextMaxMlpart(System.Xml.XmlReader reader, string Name) </CODE>
        ///-en- Purpose: Read Engravingtext-MaxMl-part
        ///-ee-
        ///-&- Purpose: Read Engravingtext-MaxMl-part from xml file
        ///*rp* None
        ///*rr* True if all ok else false
        ///-&-
        /// <summary> Read Engravingtext-MaxMl-part from xml file </summary>
        /// <param name="reader"> The xml reader </param>
        /// <param name="Name"> Name of the part </param>
        /// <returns> Returns True if all ok else false </returns>
        private bool ReadEngravingtextMaxMlpart(System.Xml.XmlReader reader, string Name)
        {
            bool ok = true;
            bool exit_loop = false;

            // These are the same four window values as in the engraving text part, but they are
            // stored in the Window_GravurMaxMz fields.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element: // The node is an element, i.e. starting tag "Name"
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "WINDOW_ENGRAVINGTEXTMAXML_LEFT": // get the Left position
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_GravurMaxMz_Left))
                                {
                                    ok = false;
                                }
                                break;
                            case "WINDOW_ENGRAVINGTEXTMAXML_TOP": // get the Top position
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_GravurMaxMz_Top))
                                {
                                    ok = false;
                                }
                                break;
                            case "WINDOW_ENGRAVINGTEXTMAXML_HEIGHT": // get the Height 
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_GravurMaxMz_Height))
                                {
                                    ok = false;
                                }
                                break;
                            case "WINDOW_ENGRAVINGTEXTMAXML_WIDTH": // get the Width 
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_GravurMaxMz_Width))
                                {
                                    ok = false;
                                }
                                break;
                            default:
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case XmlNodeType.Comment: // stop at the next xml comment
                    case XmlNodeType.EndElement: // stop at the next endingtag
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            exit_loop = true;
                        }
                        break;
                    case XmlNodeType.Whitespace:
                        // for whitespaces just keep reading, skip() would not work
                        break;
                    case XmlNodeType.SignificantWhitespace:
                    default:
                        reader.Skip();
                        break;
                }
                if (exit_loop == true)
                { break; }
            }
            return ok;
        }

        ///<summary>
        ///-t-  class <CODE> XmlReader </CODE>
        ///-t-  inner method <CODE> ReadEngravingtextMaxSlpart(System.Xml.XmlReader reader, string Name) </CODE>
        ///-en- Purpose: Read Engravingtext-MaxSl-part
        ///-ee-
        ///-&- Purpose: Read Engravingtext-MaxSl-part from xml file
        ///*rp* None
        ///*rr* True if all ok else false
        ///-&-
        /// <summary> Read Engravingtext-MaxSl-part from xml file </summary>
        /// <param name="reader"> The xml reader </param>
        /// <param name="Name"> Name of the part </param>
        /// <returns> Returns True if all ok else false </returns>
        private bool ReadEngravingtextMaxSlpart(System.Xml.XmlReader reader, string Name)
        {
            bool ok = true;
            bool exit_loop = false;

            // These are the same four window values again, stored in the Window_GravurMaxEz
            // fields. A failure in any one of them makes the result false.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element: // The node is an element, i.e. starting tag "Name"
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "WINDOW_ENGRAVINGTEXTMAXSL_LEFT": // get the Left position
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_GravurMaxEz_Left))
                                {
                                    ok = false;
                                }
                                break;
                            case "WINDOW_ENGRAVINGTEXTMAXSL_TOP": // get the Top position
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_GravurMaxEz_Top))
                                {
                                    ok = false;
                                }
                                break;
                            case "WINDOW_ENGRAVINGTEXTMAXSL_HEIGHT": // get the Height 
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_GravurMaxEz_Height))
                                {
                                    ok = false;
                                }
                                break;
                            case "WINDOW_ENGRAVINGTEXTMAXSL_WIDTH": // get the Width 
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_GravurMaxEz_Width))
                                {
                                    ok = false;
                                }
                                break;
                            default:
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case XmlNodeType.Comment: // stop at the next xml comment
                    case XmlNodeType.EndElement: // stop at the next endingtag
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            exit_loop = true;
                        }
                        break;
                    case XmlNodeType.Whitespace:
                        // for whitespaces just keep reading, skip() would not work
                        break;
                    case XmlNodeType.SignificantWhitespace:
                    default:
                        reader.Skip();
                        break;
                }
                if (exit_loop == true)
                { break; }
            }
            return ok;
        }

    }
}
