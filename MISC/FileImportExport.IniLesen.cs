/*
 * Reads the machine parameter XML file back into DAT.A fields. LoadIniXMLFile hands each top-level
 * element name to a switch that calls one section reader. Each section reader does the same one
 * level down through ReadChildElements, with nested lambdas for nested groups. The value helpers
 * take a number or flag from the element's Value or VALUE attribute, or text from its content, and
 * write it through ref straight into the target field. A missing, empty or unreadable element
 * leaves its field as it was. Every callback returns true or false for a name it handles and null
 * for any other.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using INI_FILE_HANDLING;

namespace MISC
{
    /// <summary>
    /// Reading the machine parameter file (nccad8.ini in XML) that SavePrivateIniXMLFile writes:
    /// every section its Save... writers put out is read back into the same fields (the Init
    /// values, which UebernahmeIniWerte then takes over), element for element and without regard
    /// to case. Values the writers only put out for information (program and controller versions,
    /// the time of the last access, fixed flags) are not read back. The readers of the single
    /// sections were made from the writers with a script; the sections that had their readers
    /// already (relays, Dout relays and axes, default paths, BLDC motor, tool tables) use those.
    /// </summary>
    public partial class FileImportExport
    {
        #region Values of the ini elements

        /// <summary>The Value attribute of the element the reader stands on, null if there is none.</summary>
        private static string IniAttribut(XmlReader reader)
        {
            // GetAttribute matches names case-sensitively, so only these two spellings are tried;
            // an attribute written "value" gives null.
            string v = reader.GetAttribute("Value");
            if (v == null) v = reader.GetAttribute("VALUE");
            return v;
        }

        /// <summary>
        /// Parses with the invariant culture and NumberStyles.Float: "12.5" and "-1e3" succeed,
        /// "12,5" fails. On failure Wert is 0 and the result is false, so the caller leaves its
        /// field alone.
        /// </summary>
        private static bool IniZahl(XmlReader reader, out double Wert)
        {
            string v = IniAttribut(reader);
            Wert = 0;
            // The null check comes first, so an element without the attribute never reaches
            // TryParse.
            return v != null && double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out Wert);
        }

        // An element that cannot be read leaves its field as it was and reports false.
        private static bool IniWert(XmlReader reader, ref int Feld) { double d; if (!IniZahl(reader, out d)) return false; Feld = (int)Math.Round(d); return true; }
        /// <summary>
        /// The integer overloads round with Math.Round, which rounds halves to the even neighbour:
        /// 2.5 gives 2, 3.5 gives 4, 2.6 gives 3. The declared type of the target field picks which
        /// overload runs.
        /// </summary>
        private static bool IniWert(XmlReader reader, ref uint Feld) { double d; if (!IniZahl(reader, out d)) return false; Feld = (uint)Math.Round(d); return true; }
        private static bool IniWert(XmlReader reader, ref short Feld) { double d; if (!IniZahl(reader, out d)) return false; Feld = (short)Math.Round(d); return true; }
        private static bool IniWert(XmlReader reader, ref ushort Feld) { double d; if (!IniZahl(reader, out d)) return false; Feld = (ushort)Math.Round(d); return true; }
        private static bool IniWert(XmlReader reader, ref byte Feld) { double d; if (!IniZahl(reader, out d)) return false; Feld = (byte)Math.Round(d); return true; }
        private static bool IniWert(XmlReader reader, ref long Feld) { double d; if (!IniZahl(reader, out d)) return false; Feld = (long)Math.Round(d); return true; }
        /// <summary>
        /// The decimal comes from the parsed double and so carries only double precision. A NaN or
        /// out-of-range value makes the conversion throw OverflowException.
        /// </summary>
        private static bool IniWert(XmlReader reader, ref decimal Feld) { double d; if (!IniZahl(reader, out d)) return false; Feld = (decimal)d; return true; }
        /// <summary>
        /// float and double are parsed by Xml.ReadElementWithAttribute rather than IniZahl. The
        /// attribute check first makes an element without Value or VALUE report false without
        /// calling it.
        /// </summary>
        private static bool IniWert(XmlReader reader, ref float Feld) { float f = 0; if (IniAttribut(reader) == null || !Xml.ReadElementWithAttribute(reader, ref f)) return false; Feld = f; return true; }
        private static bool IniWert(XmlReader reader, ref double Feld) { double f = 0; if (IniAttribut(reader) == null || !Xml.ReadElementWithAttribute(reader, ref f)) return false; Feld = f; return true; }
        /// <summary>
        /// DateTime has no attribute check and rests on Xml.ReadElementWithAttribute alone; the
        /// field changes only when that reports success.
        /// </summary>
        private static bool IniWert(XmlReader reader, ref DateTime Feld) { DateTime f = new DateTime(); if (!Xml.ReadElementWithAttribute(reader, ref f)) return false; Feld = f; return true; }
        /// <summary>
        /// A present attribute always counts as read. After trimming and invariant upper-casing
        /// only "TRUE" gives true, so "true" and " True " are true, while "1", "yes" or "" set the
        /// field to false and still return true.
        /// </summary>
        private static bool IniWert(XmlReader reader, ref bool Feld)
        {
            string v = IniAttribut(reader);
            // Only a missing attribute leaves the flag untouched and reports false.
            if (v == null) return false;
            Feld = v.Trim().ToUpper(CultureInfo.InvariantCulture) == "TRUE";
            return true;
        }

        /// <summary>
        /// Reads the element's text content. An empty element such as &lt;REMARK/&gt; returns false
        /// and keeps the old string instead of clearing it.
        /// </summary>
        private static bool IniText(XmlReader reader, ref string Feld)
        {
            string t = "";
            if (reader.IsEmptyElement) return false;
            // Xml.ReadTextElement is given the element's own name; Feld is written only on
            // success, so a failed read keeps the previous text.
            bool ok = Xml.ReadTextElement(reader, reader.Name, ref t);
            if (ok) Feld = t;
            return ok;
        }

        /// <summary>A flag written as TRUE/FALSE for one bit (Maske) of Feld.</summary>
        private static bool IniBit(XmlReader reader, ref int Feld, int Maske)
        {
            // Only the bit Maske changes. With Feld 5 (binary 101) and Maske 2, TRUE gives 7; with
            // Maske 4, FALSE gives 1. Without a Value attribute Feld stays whole.
            bool gesetzt = false;
            if (!IniWert(reader, ref gesetzt)) return false;
            Feld = gesetzt ? (Feld | Maske) : (Feld & ~Maske);
            return true;
        }

        #endregion

        /// <summary>
        /// Loads the machine parameter file PathFilename (XML) into the Init values. An error while
        /// reading is shown and ends the reading; what was read up to then stays.
        /// </summary>
        public static void LoadIniXMLFile(string PathFilename)
        {
            // Declared outside the try so finally can close it. It stays null when
            // XmlReader.Create throws, for example on a file that does not exist.
            XmlReader reader = null;
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // XML comments in the file are skipped instead of being delivered as nodes.
                settings.IgnoreComments = true;
                reader = XmlReader.Create(PathFilename, settings);
                // MoveToContent skips the declaration and whitespace and stops on the root
                // element, whose name is handed to ReadChildElements as the section to read.
                reader.MoveToContent();
                // Each child of the root arrives here by name. The switch sends it to the reader
                // for that section, and the reader's result becomes the answer for the element.
                ReadChildElements(reader, reader.Name, n =>
                {
                    switch (n)
                    {
                        // INIFILEVERSION is a plain value at the top level; every other name here
                        // opens a section with children.
                        case "INIFILEVERSION": return IniWert(reader, ref DAT.A.IniFileVersion);
                        case "MACHINETYPE": return ReadIniMaschinentyp(reader);
                        case "TABLESIZE": return ReadIni_TABLESIZE(reader);
                        case "AXISFACTOR": return ReadIni_AXISFACTOR(reader);
                        case "TABLEPOS": return ReadIni_TABLEPOS(reader);
                        case "ZEROPOINTS": return ReadIni_ZEROPOINTS(reader);
                        case "SPOOLER": return ReadIni_SPOOLER(reader);
                        case "HELIX": return ReadIni_HELIX(reader);
                        case "SPEED": return ReadIni_SPEED(reader);
                        case "ADDRESSING": return ReadIni_ADDRESSING(reader);
                        case "MACHININGUNITS": return ReadIni_MACHININGUNITS(reader);
                        case "BASICMAKROS": return ReadIni_BASICMAKROS(reader);
                        case "ENDSWITCH": return ReadIni_ENDSWITCH(reader);
                        case "AMPLIFIER": return ReadIni_AMPLIFIER(reader);
                        // RELAYS, DOUTSRELAY, DOUTSAXES and DEFAULTPATH go to readers that take
                        // the section name as an argument; DEFAULTPATH also passes true.
                        case "RELAYS": return ReadRelays(reader, "RELAYS");
                        case "DOUTSRELAY": return ReadDoutsRelay(reader, "DOUTSRELAY");
                        case "DOUTSAXES": return ReadDoutAxes(reader, "DOUTSAXES");
                        case "LABELS": return ReadIni_Labels(reader);
                        case "A-AXIS": return ReadIni_A_AXIS(reader);
                        case "B-AXIS": return ReadIni_B_AXIS(reader);
                        case "U-AXIS": return ReadIni_U_AXIS(reader);
                        case "V-AXIS": return ReadIni_V_AXIS(reader);
                        case "W-AXIS": return ReadIni_W_AXIS(reader);
                        case "SAFETY": return ReadIni_SAFETY(reader);
                        case "VERSIONS": return ReadIni_VERSIONS(reader);
                        case "ADMINISTRATOR": return ReadIni_ADMINISTRATOR(reader);
                        case "MISCELLANEOUS": return ReadIni_MISCELLANEOUS(reader);
                        case "DEFAULTPATH": return ReadDefaultPath(reader, "DEFAULTPATH", true);
                        case "CADSETTINGS": return ReadIni_CADSettings(reader);
                        case "HANDWHEELS": return ReadIni_HANDWHEELS(reader);
                        case "MEASURINGSYSTEM": return ReadIni_MEASURINGSYSTEM(reader);
                        case "TOOLCHANGER": return ReadIni_TOOLCHANGER(reader);
                        case "TOOLMEASURE": return ReadIni_TOOLMEASURE(reader);
                        case "AXISBREAKS": return ReadIni_AXISBREAKS(reader);
                        case "TMRANALOG": return ReadIni_TMRanalog(reader);
                        case "HEATER1": return ReadIni_HEATER1(reader);
                        case "HEATER2": return ReadIni_HEATER2(reader);
                        case "WORKPIECE": return ReadIni_Workpiece(reader);
                        case "WORKPIECETURNINGMILLING": return ReadIni_WorkpieceTurningMilling(reader);
                        case "PRINTING": return ReadIni_Printing(reader);
                        case "PAPER": return ReadIni_PAPER(reader);
                    }
                    // A top-level name that is not listed gives null, the same answer the section
                    // readers give for names they do not handle.
                    return null;
                });
            }
            catch (Exception e)
            {
                // Any exception from opening or parsing ends the whole read here. Fields already
                // written keep their new values; nothing is rolled back.
                SplashScreen.CloseSplashScreen();
                MessageBox.Show("Fehler beim Lesen der Datei\r\n" + PathFilename + "\r\n" + e.Message, "Entwickler-Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after success and after an error alike; the null check covers a Create that
                // failed.
                if (reader != null) reader.Close();
            }
        }

        /// <summary>
        /// MachineType: the machine as the empty element SaveMachinetype names it. The names its
        /// default branch writes (OEM lathe or mill start, KOSY3 A4) stand for no machine of the
        /// list and leave the type as it is.
        /// </summary>
        private static bool ReadIniMaschinentyp(XmlReader reader)
        {
            // Each child of MACHINETYPE is an empty element whose name is the machine; no
            // attribute is read.
            return ReadChildElements(reader, "MACHINETYPE", n =>
            {
                // Starts from the current type, so an unknown name changes nothing. With several
                // children the last known name wins: KOSY3A4XYZ followed by KOSYHE leaves KOSYHE.
                int Typ = DAT.A.Maschine.Maschinentyp;
                switch (n)
                {
                    case "KOSY2A1MASSIVXYZ": Typ = (int)MachineConfig.MachineType.L0232LP; break;
                    case "KOSY2A3XYZ": Typ = (int)MachineConfig.MachineType.L0303LP; break;
                    case "KOSY2A3MASSIVXYZ": Typ = (int)MachineConfig.MachineType.L0303HP_V1; break;
                    case "KOSY2A3LANGMASSIVXYZ": Typ = (int)MachineConfig.MachineType.L0303HP_V2; break;
                    case "KOSY2A4XYZ": Typ = (int)MachineConfig.MachineType.M0404LP; break;
                    case "KOSY2A4MASSIVXYZ": Typ = (int)MachineConfig.MachineType.M0404HP; break;
                    case "KOSY2A5XYZ": Typ = (int)MachineConfig.MachineType.M0505LP; break;
                    case "KOSY3A1PORTAL": Typ = (int)MachineConfig.MachineType.M0101Portal; break;
                    case "KOSY3A3XYZ": Typ = (int)MachineConfig.MachineType.MPXYZ; break;
                    case "KOSY3A3XYZU": Typ = (int)MachineConfig.MachineType.MP35LoCo; break;
                    case "KOSY3A3BREITXYZ": Typ = (int)MachineConfig.MachineType.M3535MP; break;
                    case "KOSY3A4XYZ": Typ = (int)MachineConfig.MachineType.M4040MP; break;
                    case "KOSY3A4XYZU": Typ = (int)MachineConfig.MachineType.M4040MP_U; break;
                    case "KOSY3A5LOWCOST": Typ = (int)MachineConfig.MachineType.M5555LoCo; break;
                    case "KOSY3A5": Typ = (int)MachineConfig.MachineType.M5540MP; break;
                    case "MAXSTEUERUNGIF3": Typ = (int)MachineConfig.MachineType.MaxSteuerungIF3; break;
                    case "MAXSTEUERUNGIF4": Typ = (int)MachineConfig.MachineType.MaxSteuerungIF4; break;
                    case "MAXSTEUERUNGIF5": Typ = (int)MachineConfig.MachineType.MaxSteuerungIF5; break;
                    case "MAXSTEUERUNGIF6": Typ = (int)MachineConfig.MachineType.MaxSteuerungIF6; break;
                    case "OEM1MILL": Typ = (int)MachineConfig.MachineType.OEM_Steuerungsmaschine1_Fraese; break;
                    case "OEM2MILL": Typ = (int)MachineConfig.MachineType.OEM_Steuerungsmaschine2_Fraese; break;
                    case "OEM1LATHE": Typ = (int)MachineConfig.MachineType.OEM_Steuerungsmaschine1_Drehmaschine; break;
                    case "OEM1MF70": Typ = (int)MachineConfig.MachineType.OEM_Steuerungsmaschine1_MF70; break;
                    case "OEM2LATHE": Typ = (int)MachineConfig.MachineType.OEM_Steuerungsmaschine2_Drehmaschine; break;
                    case "OEMLATHESTART": Typ = (int)MachineConfig.MachineType.OEM_Drehmaschine; break;
                    case "OEMMILLSTART": Typ = (int)MachineConfig.MachineType.OEM_Fraesmaschine; break;
                    case "KOSY3PORTALA1EMC": Typ = (int)MachineConfig.MachineType.M0101Portalemc; break;
                    case "KOSY3PORTAL300": Typ = (int)MachineConfig.MachineType.KERF3_PORTAL1500; break;
                    case "KOSY3PORTAL600": Typ = (int)MachineConfig.MachineType.KERF3_PORTAL2500; break;
                    case "KOSY3PORTAL900": Typ = (int)MachineConfig.MachineType.KERF3_PORTAL3500; break;
                    case "KOSY3PORTAL1200": Typ = (int)MachineConfig.MachineType.KERF3_PORTAL4500; break;
                    case "KOSY2PORTALA1": Typ = (int)MachineConfig.MachineType.KERF2_PORTAL2011; break;
                    case "KOSY2PORTALA1EMC": Typ = (int)MachineConfig.MachineType.KERF2_PORTAL2011EMC; break;
                    case "KOSY2PORTAL300": Typ = (int)MachineConfig.MachineType.KERF2_PORTAL1500; break;
                    case "KOSY2PORTAL600": Typ = (int)MachineConfig.MachineType.KERF2_PORTAL2500; break;
                    case "KOSY2PORTAL900": Typ = (int)MachineConfig.MachineType.KERF2_PORTAL3500; break;
                    case "KOSY2PORTAL1200": Typ = (int)MachineConfig.MachineType.KERF2_PORTAL4500; break;
                    case "KOSY2CUSTOM": Typ = (int)MachineConfig.MachineType.M0101Custom; break;
                    case "KOSY3CUSTOM": Typ = (int)MachineConfig.MachineType.MPXYZCustom; break;
                    case "KOSY2PORTALCUSTOM": Typ = (int)MachineConfig.MachineType.M0101PortalCustom; break;
                    case "KOSY3PORTALCUSTOM": Typ = (int)MachineConfig.MachineType.M0101PortalemcCustom; break;
                    case "DTM_CPX100": Typ = (int)MachineConfig.MachineType.DtM_CPx100; break;
                    case "DTM_CPF300": Typ = (int)MachineConfig.MachineType.DtM_CPF300; break;
                    case "KOSYPRINZIP": Typ = (int)MachineConfig.MachineType.KOSYprinzip; break;
                    case "KOSYPRINZIPMILL": Typ = (int)MachineConfig.MachineType.KOSYprinzipMill; break;
                    case "KOSYPRINZIPPRINT": Typ = (int)MachineConfig.MachineType.KOSYprinzipPrint; break;
                    case "KOSYPRINZIPSCAN": Typ = (int)MachineConfig.MachineType.KOSYprinzipScan; break;
                    case "KOSY4A4": Typ = (int)MachineConfig.MachineType.KOSY4A4; break;
                    case "KOSY4A3": Typ = (int)MachineConfig.MachineType.KOSY4A3; break;
                    case "KOSYHE": Typ = (int)MachineConfig.MachineType.KOSYHE; break;
                }
                // The type is written back after every child, known or not.
                DAT.A.Maschine.Maschinentyp = Typ;
                // null is returned for each child, recognised names included.
                return null;
            });
        }

        #region Sections

        /// <summary>TABLESIZE, as SaveTableSize writes it.</summary>
        private static bool ReadIni_TABLESIZE(XmlReader reader)
        {
            return ReadChildElements(reader, "TABLESIZE", n =>
            {
                switch (n)
                {
                    // X-Y-AXIS fills YTischTypInit alone; there is no separate X element here.
                    case "EXTRAFORMATS": return IniWert(reader, ref DAT.A.SonderFormatInit);
                    case "X-Y-AXIS": return IniWert(reader, ref DAT.A.YTischTypInit);
                    case "Z-AXIS": return IniWert(reader, ref DAT.A.ZTischTypInit);
                    // Each MAX<axis> element fills the PosMax...Init field of that axis letter;
                    // all nine letters X to W are read.
                    case "MAXX": return IniWert(reader, ref DAT.A.PosMaxXInit);
                    case "MAXY": return IniWert(reader, ref DAT.A.PosMaxYInit);
                    case "MAXZ": return IniWert(reader, ref DAT.A.PosMaxZInit);
                    case "MAXA": return IniWert(reader, ref DAT.A.PosMaxAInit);
                    case "MAXB": return IniWert(reader, ref DAT.A.PosMaxBInit);
                    case "MAXC": return IniWert(reader, ref DAT.A.PosMaxCInit);
                    case "MAXU": return IniWert(reader, ref DAT.A.PosMaxUInit);
                    case "MAXV": return IniWert(reader, ref DAT.A.PosMaxVInit);
                    case "MAXW": return IniWert(reader, ref DAT.A.PosMaxWInit);
                }
                // A name outside the list gives null and changes no field.
                return null;
            });
        }

        /// <summary>AXISFACTOR, as SaveAxisFactor writes it.</summary>
        private static bool ReadIni_AXISFACTOR(XmlReader reader)
        {
            return ReadChildElements(reader, "AXISFACTOR", n =>
            {
                switch (n)
                {
                    // One element per axis, named by the letter alone. C is not among the handled
                    // letters, so a C element here gives null.
                    case "X": return IniWert(reader, ref DAT.A.InitAchsFaktorX);
                    case "Y": return IniWert(reader, ref DAT.A.InitAchsFaktorY);
                    case "Z": return IniWert(reader, ref DAT.A.InitAchsFaktorZ);
                    case "A": return IniWert(reader, ref DAT.A.InitAchsFaktorA);
                    case "B": return IniWert(reader, ref DAT.A.InitAchsFaktorB);
                    case "U": return IniWert(reader, ref DAT.A.InitAchsFaktorU);
                    case "V": return IniWert(reader, ref DAT.A.InitAchsFaktorV);
                    case "W": return IniWert(reader, ref DAT.A.InitAchsFaktorW);
                }
                return null;
            });
        }

        /// <summary>TABLEPOS, as SaveTablePos writes it.</summary>
        private static bool ReadIni_TABLEPOS(XmlReader reader)
        {
            return ReadChildElements(reader, "TABLEPOS", n =>
            {
                switch (n)
                {
                    // These write the PosIst fields themselves, not Init copies as most sections
                    // do. All nine axis letters, C included, are handled.
                    case "X": return IniWert(reader, ref DAT.A.PosIstX);
                    case "Y": return IniWert(reader, ref DAT.A.PosIstY);
                    case "Z": return IniWert(reader, ref DAT.A.PosIstZ);
                    case "A": return IniWert(reader, ref DAT.A.PosIstA);
                    case "B": return IniWert(reader, ref DAT.A.PosIstB);
                    case "C": return IniWert(reader, ref DAT.A.PosIstC);
                    case "U": return IniWert(reader, ref DAT.A.PosIstU);
                    case "V": return IniWert(reader, ref DAT.A.PosIstV);
                    case "W": return IniWert(reader, ref DAT.A.PosIstW);
                }
                return null;
            });
        }

        /// <summary>ZEROPOINTS, as SaveZeroPoints writes it.</summary>
        private static bool ReadIni_ZEROPOINTS(XmlReader reader)
        {
            // Counter shared by every ZEROPOINT element of this section; the nested lambda reads
            // and writes it.
            int index = 0;
            return ReadChildElements(reader, "ZEROPOINTS", n =>
            {
                switch (n)
                {
                    // Each ZEROPOINT raises the counter before its children are read. Without
                    // NUMBER elements the first zero point fills RefListe[1], the second
                    // RefListe[2]; slot 0 is never reached by counting.
                    case "ZEROPOINT": index++; return ReadChildElements(reader, "Zeropoint", n1 =>
                    {
                        switch (n1)
                        {
                            // NUMBER replaces the counter. Children after it go to
                            // RefListe[NUMBER], children before it to the counted slot, and the
                            // next ZEROPOINT goes on from NUMBER + 1. Example: NUMBER 5 first in
                            // the first element sends its values to RefListe[5]; the second
                            // element then fills RefListe[6].
                            case "NUMBER": return IniWert(reader, ref index);
                            case "X": return IniWert(reader, ref DAT.A.RefListe[index].X);
                            case "Y": return IniWert(reader, ref DAT.A.RefListe[index].Y);
                            case "Z": return IniWert(reader, ref DAT.A.RefListe[index].Z);
                            case "A": return IniWert(reader, ref DAT.A.RefListe[index].A);
                            case "B": return IniWert(reader, ref DAT.A.RefListe[index].B);
                            case "C": return IniWert(reader, ref DAT.A.RefListe[index].C);
                            case "U": return IniWert(reader, ref DAT.A.RefListe[index].U);
                            case "V": return IniWert(reader, ref DAT.A.RefListe[index].V);
                            case "W": return IniWert(reader, ref DAT.A.RefListe[index].W);
                            // REMARK is text content, not an attribute, so an empty REMARK keeps
                            // the old Bemerkung.
                            case "REMARK": return IniText(reader, ref DAT.A.RefListe[index].Bemerkung);
                        }
                        return null;
                    });
                }
                return null;
            });
        }

        /// <summary>SPOOLER, as SaveSpooler writes it.</summary>
        private static bool ReadIni_SPOOLER(XmlReader reader)
        {
            return ReadChildElements(reader, "SPOOLER", n =>
            {
                switch (n)
                {
                    // ACTIVE and LOOKAHEAD go to the InitUse... fields. Whether the Value text is
                    // taken as a TRUE/FALSE flag or a rounded number depends only on the declared
                    // type of the field.
                    case "ACTIVE": return IniWert(reader, ref DAT.A.InitUseSpooler);
                    case "LOOKAHEAD": return IniWert(reader, ref DAT.A.InitUseLookAhead);
                    // STARTSIZE and STARTSIZENEW fill two separate fields; both are set when both
                    // are present.
                    case "STARTSIZE": return IniWert(reader, ref DAT.A.InitStartSpoolRamSize);
                    case "STARTSIZENEW": return IniWert(reader, ref DAT.A.InitStartSpoolRamSizeNew);
                }
                return null;
            });
        }

        /// <summary>HELIX, as SaveHelix writes it.</summary>
        private static bool ReadIni_HELIX(XmlReader reader)
        {
            return ReadChildElements(reader, "HELIX", n =>
            {
                switch (n)
                {
                    case "HELIXINUSE": return IniWert(reader, ref DAT.A.InitUseHelix);
                    // HELIXRADIUS is stored as written into InitHelixRadiusPercent, with no range
                    // check here.
                    case "HELIXRADIUS": return IniWert(reader, ref DAT.A.InitHelixRadiusPercent);
                }
                return null;
            });
        }

        /// <summary>SPEED, as SaveSpeed writes it.</summary>
        private static bool ReadIni_SPEED(XmlReader reader)
        {
            return ReadChildElements(reader, "SPEED", n =>
            {
                switch (n)
                {
                    // SPEEDFACTOR is a group. The outer case returns the nested reader's result,
                    // and the nested callback fills one Brems...FaktorInit per axis letter, with
                    // ALLAXES going to BremsFaktorInit.
                    case "SPEEDFACTOR": return ReadChildElements(reader, "Speedfactor", n1 =>
                    {
                        switch (n1)
                        {
                            case "ALLAXES": return IniWert(reader, ref DAT.A.BremsFaktorInit);
                            case "X": return IniWert(reader, ref DAT.A.BremsXFaktorInit);
                            case "Y": return IniWert(reader, ref DAT.A.BremsYFaktorInit);
                            case "Z": return IniWert(reader, ref DAT.A.BremsZFaktorInit);
                            case "A": return IniWert(reader, ref DAT.A.BremsAFaktorInit);
                            case "B": return IniWert(reader, ref DAT.A.BremsBFaktorInit);
                            case "U": return IniWert(reader, ref DAT.A.BremsUFaktorInit);
                            case "V": return IniWert(reader, ref DAT.A.BremsVFaktorInit);
                            case "W": return IniWert(reader, ref DAT.A.BremsWFaktorInit);
                            case "C": return IniWert(reader, ref DAT.A.BremsCFaktorInit);
                        }
                        return null;
                    });
                    // The ramp values and the following settings are direct children of SPEED.
                    // They can appear between the groups in any order, since each name is matched
                    // on its own.
                    case "RAMP": return IniWert(reader, ref DAT.A.InitKosyRampe);
                    case "RAMPSTART": return IniWert(reader, ref DAT.A.InitKosyRampeStart);
                    case "RAMPZ": return IniWert(reader, ref DAT.A.InitZRampe);
                    case "RAMPSTARTZ": return IniWert(reader, ref DAT.A.InitZRampeStart);
                    case "USERDEFINEDRAMP": return IniWert(reader, ref DAT.A.UserDefinedRampe);
                    case "WAITINGTIMERAMP": return IniWert(reader, ref DAT.A.InitWarteZeitRampe);
                    case "USEVGZACTIVE": return IniWert(reader, ref DAT.A.InitUseVGZActive);
                    // One cursor correction factor per axis, X, Y and Z only.
                    case "CORRFACTORCURSORX": return IniWert(reader, ref DAT.A.InitKorrFaktorCursorBetriebX);
                    case "CORRFACTORCURSORY": return IniWert(reader, ref DAT.A.InitKorrFaktorCursorBetriebY);
                    case "CORRFACTORCURSORZ": return IniWert(reader, ref DAT.A.InitKorrFaktorCursorBetriebZ);
                    case "USERDEFINEDRAMPZ": return IniWert(reader, ref DAT.A.UserDefinedRampeZ);
                    case "WAITINGTIMERAMPZ": return IniWert(reader, ref DAT.A.InitWarteZeitRampeZ);
                    // G00MAX and G01MAX use the same child names AXIS1 and AXES2 to AXES4 but fill
                    // different fields, so the enclosing group decides the target. Only G01MAX
                    // also has CIRCLE.
                    case "G00MAX": return ReadChildElements(reader, "G00Max", n1 =>
                    {
                        switch (n1)
                        {
                            case "AXIS1": return IniWert(reader, ref DAT.A.InitVG00Max1Achs);
                            case "AXES2": return IniWert(reader, ref DAT.A.InitVG00Max2Achs);
                            case "AXES3": return IniWert(reader, ref DAT.A.InitVG00Max3Achs);
                            case "AXES4": return IniWert(reader, ref DAT.A.InitVG00Max4Achs);
                        }
                        return null;
                    });
                    case "G01MAX": return ReadChildElements(reader, "G01Max", n1 =>
                    {
                        switch (n1)
                        {
                            case "AXIS1": return IniWert(reader, ref DAT.A.InitVG01Max1Achs);
                            case "AXES2": return IniWert(reader, ref DAT.A.InitVG01Max2Achs);
                            case "AXES3": return IniWert(reader, ref DAT.A.InitVG01Max3Achs);
                            case "AXES4": return IniWert(reader, ref DAT.A.InitVG01Max4Achs);
                            case "CIRCLE": return IniWert(reader, ref DAT.A.InitVGKreisMax);
                        }
                        return null;
                    });
                    // START and END fill InitWinkel45Min and InitWinkel45Max; FACTOR and FEED fill
                    // the factor and feed fields of the same set.
                    case "FADINGOUTANGLE": return ReadChildElements(reader, "FadingOutAngle", n1 =>
                    {
                        switch (n1)
                        {
                            case "START": return IniWert(reader, ref DAT.A.InitWinkel45Min);
                            case "END": return IniWert(reader, ref DAT.A.InitWinkel45Max);
                            case "FACTOR": return IniWert(reader, ref DAT.A.InitWinkel45Faktor);
                            case "FEED": return IniWert(reader, ref DAT.A.InitWinkel45VG);
                        }
                        return null;
                    });
                    // OVERRIDE holds two sets: FEED... names fill the InitOverride... fields,
                    // SPEED... names the InitOverridePwm... fields.
                    case "OVERRIDE": return ReadChildElements(reader, "Override", n1 =>
                    {
                        switch (n1)
                        {
                            case "FEEDACTIVATED": return IniWert(reader, ref DAT.A.InitOverrideAktiviert);
                            case "FEEDPERCENT": return IniWert(reader, ref DAT.A.InitOverrideProzent);
                            case "FEEDFREQJUMP": return IniWert(reader, ref DAT.A.InitOverrideFrequenzSprung);
                            case "SPEEDACTIVATED": return IniWert(reader, ref DAT.A.InitOverridePwmAktiviert);
                            case "SPEEDPERCENT": return IniWert(reader, ref DAT.A.InitOverridePwmProzent);
                        }
                        return null;
                    });
                }
                return null;
            });
        }

        /// <summary>ADDRESSING, as SaveAddressing writes it.</summary>
        private static bool ReadIni_ADDRESSING(XmlReader reader)
        {
            return ReadChildElements(reader, "ADDRESSING", n =>
            {
                switch (n)
                {
                    // Slave addresses go into InitAdresse by a fixed slot per name: X 0, Y 1, Z 2,
                    // U 3, C 4, A 5, B 6, RELAIS 7, PARALLELX to PARALLELZ 8 to 10, V 11, W 12.
                    // The order is not alphabetical and has to match what the writer puts out.
                    case "SLAVES": return ReadChildElements(reader, "Slaves", n1 =>
                    {
                        switch (n1)
                        {
                            case "X": return IniWert(reader, ref DAT.A.InitAdresse[0]);
                            case "Y": return IniWert(reader, ref DAT.A.InitAdresse[1]);
                            case "Z": return IniWert(reader, ref DAT.A.InitAdresse[2]);
                            case "U": return IniWert(reader, ref DAT.A.InitAdresse[3]);
                            case "C": return IniWert(reader, ref DAT.A.InitAdresse[4]);
                            case "A": return IniWert(reader, ref DAT.A.InitAdresse[5]);
                            case "B": return IniWert(reader, ref DAT.A.InitAdresse[6]);
                            case "RELAIS": return IniWert(reader, ref DAT.A.InitAdresse[7]);
                            case "PARALLELX": return IniWert(reader, ref DAT.A.InitAdresse[8]);
                            case "PARALLELY": return IniWert(reader, ref DAT.A.InitAdresse[9]);
                            case "PARALLELZ": return IniWert(reader, ref DAT.A.InitAdresse[10]);
                            case "V": return IniWert(reader, ref DAT.A.InitAdresse[11]);
                            case "W": return IniWert(reader, ref DAT.A.InitAdresse[12]);
                        }
                        return null;
                    });
                    // CONFIGURATION, STANDARDTYPE and PARALLELXYZ are single values of ADDRESSING
                    // itself.
                    case "CONFIGURATION": return IniWert(reader, ref DAT.A.InitBelegungsart);
                    case "STANDARDTYPE": return IniWert(reader, ref DAT.A.InitStandardTyp);
                    case "PARALLELXYZ": return IniWert(reader, ref DAT.A.InitParallelXYZ);
                    // Directly under ADDRESSING, PARALLELX to PARALLELZ fill InitParallelAdd
                    // X/Y/Z. The same names inside SLAVES fill address slots 8 to 10 instead.
                    case "PARALLELX": return IniWert(reader, ref DAT.A.InitParallelAddX);
                    case "PARALLELY": return IniWert(reader, ref DAT.A.InitParallelAddY);
                    case "PARALLELZ": return IniWert(reader, ref DAT.A.InitParallelAddZ);
                }
                return null;
            });
        }

        /// <summary>MACHININGUNITS, as SaveMachiningUnits writes it.</summary>
        private static bool ReadIni_MACHININGUNITS(XmlReader reader)
        {
            return ReadChildElements(reader, "MACHININGUNITS", n =>
            {
                switch (n)
                {
                    // TYPE fills InitIndexBAE. The groups below hold the values for the separate
                    // units.
                    case "TYPE": return IniWert(reader, ref DAT.A.InitIndexBAE);
                    // C-AXIS and HIGHPOWERC-AXIS are two separate groups for the C axis, each
                    // writing its own set of fields.
                    case "C-AXIS": return ReadChildElements(reader, "C-Axis", n1 =>
                    {
                        switch (n1)
                        {
                            case "ACTIVATED": return IniWert(reader, ref DAT.A.InitCAxisActivated);
                            case "MODE": return IniWert(reader, ref DAT.A.InitCAxisMode);
                            case "TRANSMISSIONMOTOR": return IniWert(reader, ref DAT.A.InitCAxisMotor);
                            case "TRANSMISSIONSPINDLE": return IniWert(reader, ref DAT.A.InitCAxisSpindel);
                            case "STEPSPERREVOLUTION": return IniWert(reader, ref DAT.A.InitSchritteProUmdrehungCAchsenMotor);
                            case "ENCODER": return IniWert(reader, ref DAT.A.InitEncoderCAxis);
                            case "MAXRPMCAXIS": return IniWert(reader, ref DAT.A.InitMaxDrehzahlCAchse);
                        }
                        return null;
                    });
                    case "HIGHPOWERC-AXIS": return ReadChildElements(reader, "HighPowerC-Axis", n1 =>
                    {
                        switch (n1)
                        {
                            case "ACTIVATED": return IniWert(reader, ref DAT.A.InitServoCAxisActivated);
                            case "RAMP": return IniWert(reader, ref DAT.A.InitServoRampe);
                            case "EMERGENCYRAMP": return IniWert(reader, ref DAT.A.InitServoRampeNothalt);
                            case "DIRECTION": return IniWert(reader, ref DAT.A.InitCheckRichtungHPC);
                            case "MAXRPMSERVO": return IniWert(reader, ref DAT.A.InitVGDrehenMaxServoC);
                        }
                        return null;
                    });
                    case "HIGHSPEEDSPINDLE": return ReadChildElements(reader, "HighSpeedSpindle", n1 =>
                    {
                        switch (n1)
                        {
                            // The three spindle groups share one child layout (MINREVS, MAXREVS,
                            // MINVOLTAGE, MAXVOLTAGE) and differ only in the BaeValuesInit slot,
                            // which is the MachineType value cast to int.
                            case "MINREVS": return IniWert(reader, ref DAT.A.BaeValuesInit[(int)MachineType.HighSpeedSpindle].DrehzahlMin);
                            case "MAXREVS": return IniWert(reader, ref DAT.A.BaeValuesInit[(int)MachineType.HighSpeedSpindle].DrehzahlMax);
                            case "MINVOLTAGE": return IniWert(reader, ref DAT.A.BaeValuesInit[(int)MachineType.HighSpeedSpindle].SpannungMin);
                            case "MAXVOLTAGE": return IniWert(reader, ref DAT.A.BaeValuesInit[(int)MachineType.HighSpeedSpindle].SpannungMax);
                        }
                        return null;
                    });
                    case "THREEPHASESPINDLE": return ReadChildElements(reader, "ThreePhaseSpindle", n1 =>
                    {
                        switch (n1)
                        {
                            case "MINREVS": return IniWert(reader, ref DAT.A.BaeValuesInit[(int)MachineType.property_4kWSpindle].DrehzahlMin);
                            case "MAXREVS": return IniWert(reader, ref DAT.A.BaeValuesInit[(int)MachineType.property_4kWSpindle].DrehzahlMax);
                            case "MINVOLTAGE": return IniWert(reader, ref DAT.A.BaeValuesInit[(int)MachineType.property_4kWSpindle].SpannungMin);
                            case "MAXVOLTAGE": return IniWert(reader, ref DAT.A.BaeValuesInit[(int)MachineType.property_4kWSpindle].SpannungMax);
                        }
                        return null;
                    });
                    case "OSADA": return ReadChildElements(reader, "Osada", n1 =>
                    {
                        switch (n1)
                        {
                            case "MINREVS": return IniWert(reader, ref DAT.A.BaeValuesInit[(int)MachineType.OsadaSpindle].DrehzahlMin);
                            case "MAXREVS": return IniWert(reader, ref DAT.A.BaeValuesInit[(int)MachineType.OsadaSpindle].DrehzahlMax);
                            case "MINVOLTAGE": return IniWert(reader, ref DAT.A.BaeValuesInit[(int)MachineType.OsadaSpindle].SpannungMin);
                            case "MAXVOLTAGE": return IniWert(reader, ref DAT.A.BaeValuesInit[(int)MachineType.OsadaSpindle].SpannungMax);
                        }
                        return null;
                    });
                    // BLDCMOTOR is handed to its own reader together with the section name.
                    case "BLDCMOTOR": return ReadBLDCmotor(reader, "BLDCMOTOR");
                    case "SCAN": return ReadChildElements(reader, "Scan", n1 =>
                    {
                        switch (n1)
                        {
                            // PICEXTENSION is read from the element text, SCANSPEED from its Value
                            // attribute.
                            case "PICEXTENSION": return IniText(reader, ref DAT.A.S3D_InitPicExtension);
                            case "SCANSPEED": return IniWert(reader, ref DAT.A.S3D_InitScanSpeed);
                        }
                        return null;
                    });
                    case "EXTRUDER_TYP12": return ReadChildElements(reader, "Extruder_Typ12", n1 =>
                    {
                        switch (n1)
                        {
                            // EXTRUDER_TYP12 and EXTRUDER_TYP20 write different members of
                            // InitDruckParams, so reading both groups sets no field twice.
                            case "SLICERVERSION": return IniWert(reader, ref DAT.A.InitSTL3Dslice.SlicerVersion);
                            case "WAYFORWARD": return IniWert(reader, ref DAT.A.InitDruckParams.WegVordruecken);
                            case "WAYREVERSE": return IniWert(reader, ref DAT.A.InitDruckParams.WegZurueckziehen);
                        }
                        return null;
                    });
                    case "EXTRUDER_TYP20": return ReadChildElements(reader, "Extruder_Typ20", n1 =>
                    {
                        switch (n1)
                        {
                            case "AD_ON": return IniWert(reader, ref DAT.A.InitDruckParams.AD_TempOK);
                            case "AD_OFF": return IniWert(reader, ref DAT.A.InitDruckParams.AD_TempNotOK);
                            case "WAITINGTIME_1": return IniWert(reader, ref DAT.A.InitDruckParams.WaitingTime_1);
                            case "WAITINGTIME_2": return IniWert(reader, ref DAT.A.InitDruckParams.WaitingTime_2);
                        }
                        return null;
                    });
                    // BAEMAKROSTART and BAEMAKROSTOP are direct children of MACHININGUNITS but
                    // fill MakroManagerInit, the structure BASICMAKROS also fills.
                    case "BAEMAKROSTART": return IniWert(reader, ref DAT.A.MakroManagerInit.BAEstartActive);
                    case "BAEMAKROSTOP": return IniWert(reader, ref DAT.A.MakroManagerInit.BAEstopActive);
                }
                return null;
            });
        }

        /// <summary>BASICMAKROS, as SaveBasicMakros writes it.</summary>
        private static bool ReadIni_BASICMAKROS(XmlReader reader)
        {
            return ReadChildElements(reader, "BASICMAKROS", n =>
            {
                switch (n)
                {
                    // Each element fills one flag of MakroManagerInit. PROGRAMEND and
                    // PROGRAMENDALWAYS are two separate flags, each read on its own.
                    case "USEG76MAKRO": return IniWert(reader, ref DAT.A.MakroManagerInit.G76active);
                    case "USEG77MAKRO": return IniWert(reader, ref DAT.A.MakroManagerInit.G77active);
                    case "USEG78MAKRO": return IniWert(reader, ref DAT.A.MakroManagerInit.G78active);
                    case "MANUALCONTROLCLOSE": return IniWert(reader, ref DAT.A.MakroManagerInit.ManualCtrlCloseActive);
                    case "MANUALCONTROLOPEN": return IniWert(reader, ref DAT.A.MakroManagerInit.ManualCtrlOpenActive);
                    case "PROGRAMEND": return IniWert(reader, ref DAT.A.MakroManagerInit.ProgEndActive);
                    case "PROGRAMENDALWAYS": return IniWert(reader, ref DAT.A.MakroManagerInit.ProgEndAlways);
                    case "PROGRAMSTART": return IniWert(reader, ref DAT.A.MakroManagerInit.ProgStartActive);
                }
                return null;
            });
        }

        /// <summary>ENDSWITCH, as SaveEndSwitches writes it.</summary>
        private static bool ReadIni_ENDSWITCH(XmlReader reader)
        {
            return ReadChildElements(reader, "ENDSWITCH", n =>
            {
                switch (n)
                {
                    // One group per axis letter, nine in all, each with TYPE, SAFETYDISTANCE and
                    // MAXLOOSENINGSTEPS. The group name picks the axis suffix of the three Init
                    // fields: X fills ...X, W fills ...W.
                    case "X": return ReadChildElements(reader, "X", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndschalterTypX);
                            case "SAFETYDISTANCE": return IniWert(reader, ref DAT.A.InitSicherheitsabstandX);
                            case "MAXLOOSENINGSTEPS": return IniWert(reader, ref DAT.A.InitMaxLoesewegX);
                        }
                        return null;
                    });
                    case "Y": return ReadChildElements(reader, "Y", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndschalterTypY);
                            case "SAFETYDISTANCE": return IniWert(reader, ref DAT.A.InitSicherheitsabstandY);
                            case "MAXLOOSENINGSTEPS": return IniWert(reader, ref DAT.A.InitMaxLoesewegY);
                        }
                        return null;
                    });
                    case "Z": return ReadChildElements(reader, "Z", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndschalterTypZ);
                            case "SAFETYDISTANCE": return IniWert(reader, ref DAT.A.InitSicherheitsabstandZ);
                            case "MAXLOOSENINGSTEPS": return IniWert(reader, ref DAT.A.InitMaxLoesewegZ);
                        }
                        return null;
                    });
                    case "A": return ReadChildElements(reader, "A", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndschalterTypA);
                            case "SAFETYDISTANCE": return IniWert(reader, ref DAT.A.InitSicherheitsabstandA);
                            case "MAXLOOSENINGSTEPS": return IniWert(reader, ref DAT.A.InitMaxLoesewegA);
                        }
                        return null;
                    });
                    case "B": return ReadChildElements(reader, "B", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndschalterTypB);
                            case "SAFETYDISTANCE": return IniWert(reader, ref DAT.A.InitSicherheitsabstandB);
                            case "MAXLOOSENINGSTEPS": return IniWert(reader, ref DAT.A.InitMaxLoesewegB);
                        }
                        return null;
                    });
                    case "C": return ReadChildElements(reader, "C", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndschalterTypC);
                            case "SAFETYDISTANCE": return IniWert(reader, ref DAT.A.InitSicherheitsabstandC);
                            case "MAXLOOSENINGSTEPS": return IniWert(reader, ref DAT.A.InitMaxLoesewegC);
                        }
                        return null;
                    });
                    case "U": return ReadChildElements(reader, "U", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndschalterTypU);
                            case "SAFETYDISTANCE": return IniWert(reader, ref DAT.A.InitSicherheitsabstandU);
                            case "MAXLOOSENINGSTEPS": return IniWert(reader, ref DAT.A.InitMaxLoesewegU);
                        }
                        return null;
                    });
                    case "V": return ReadChildElements(reader, "V", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndschalterTypV);
                            case "SAFETYDISTANCE": return IniWert(reader, ref DAT.A.InitSicherheitsabstandV);
                            case "MAXLOOSENINGSTEPS": return IniWert(reader, ref DAT.A.InitMaxLoesewegV);
                        }
                        return null;
                    });
                    case "W": return ReadChildElements(reader, "W", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndschalterTypW);
                            case "SAFETYDISTANCE": return IniWert(reader, ref DAT.A.InitSicherheitsabstandW);
                            case "MAXLOOSENINGSTEPS": return IniWert(reader, ref DAT.A.InitMaxLoesewegW);
                        }
                        return null;
                    });
                    // POSITION, NOUENDSWITCH, NOVENDSWITCH and TOUCHWAY are single values of
                    // ENDSWITCH itself, outside the axis groups.
                    case "POSITION": return IniWert(reader, ref DAT.A.InitEndSwitchDir);
                    case "NOUENDSWITCH": return IniWert(reader, ref DAT.A.InitNoUEndSwitch);
                    case "NOVENDSWITCH": return IniWert(reader, ref DAT.A.InitNoVEndSwitch);
                    case "TOUCHWAY": return IniWert(reader, ref DAT.A.InitAntastWeg);
                }
                return null;
            });
        }

        /// <summary>AMPLIFIER, as SaveAmplifier writes it.</summary>
        private static bool ReadIni_AMPLIFIER(XmlReader reader)
        {
            return ReadChildElements(reader, "AMPLIFIER", n =>
            {
                switch (n)
                {
                    // Same per-axis layout as ENDSWITCH for the nine letters: TYPE, MINPULSELENGTH
                    // and MOTORTYP. MOTORTYP fills InitVRefBetriebValue of that axis.
                    case "X": return ReadChildElements(reader, "X", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndstufeTypX);
                            case "MINPULSELENGTH": return IniWert(reader, ref DAT.A.InitMinimaleImpulslaengeX);
                            case "MOTORTYP": return IniWert(reader, ref DAT.A.InitVRefBetriebValueX);
                        }
                        return null;
                    });
                    case "Y": return ReadChildElements(reader, "Y", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndstufeTypY);
                            case "MINPULSELENGTH": return IniWert(reader, ref DAT.A.InitMinimaleImpulslaengeY);
                            case "MOTORTYP": return IniWert(reader, ref DAT.A.InitVRefBetriebValueY);
                        }
                        return null;
                    });
                    case "Z": return ReadChildElements(reader, "Z", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndstufeTypZ);
                            case "MINPULSELENGTH": return IniWert(reader, ref DAT.A.InitMinimaleImpulslaengeZ);
                            case "MOTORTYP": return IniWert(reader, ref DAT.A.InitVRefBetriebValueZ);
                        }
                        return null;
                    });
                    case "A": return ReadChildElements(reader, "A", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndstufeTypA);
                            case "MINPULSELENGTH": return IniWert(reader, ref DAT.A.InitMinimaleImpulslaengeA);
                            case "MOTORTYP": return IniWert(reader, ref DAT.A.InitVRefBetriebValueA);
                        }
                        return null;
                    });
                    case "B": return ReadChildElements(reader, "B", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndstufeTypB);
                            case "MINPULSELENGTH": return IniWert(reader, ref DAT.A.InitMinimaleImpulslaengeB);
                            case "MOTORTYP": return IniWert(reader, ref DAT.A.InitVRefBetriebValueB);
                        }
                        return null;
                    });
                    case "C": return ReadChildElements(reader, "C", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndstufeTypC);
                            case "MINPULSELENGTH": return IniWert(reader, ref DAT.A.InitMinimaleImpulslaengeC);
                            case "MOTORTYP": return IniWert(reader, ref DAT.A.InitVRefBetriebValueC);
                        }
                        return null;
                    });
                    case "U": return ReadChildElements(reader, "U", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndstufeTypU);
                            case "MINPULSELENGTH": return IniWert(reader, ref DAT.A.InitMinimaleImpulslaengeU);
                            case "MOTORTYP": return IniWert(reader, ref DAT.A.InitVRefBetriebValueU);
                        }
                        return null;
                    });
                    case "V": return ReadChildElements(reader, "V", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndstufeTypV);
                            case "MINPULSELENGTH": return IniWert(reader, ref DAT.A.InitMinimaleImpulslaengeV);
                            case "MOTORTYP": return IniWert(reader, ref DAT.A.InitVRefBetriebValueV);
                        }
                        return null;
                    });
                    case "W": return ReadChildElements(reader, "W", n1 =>
                    {
                        switch (n1)
                        {
                            case "TYPE": return IniWert(reader, ref DAT.A.InitEndstufeTypW);
                            case "MINPULSELENGTH": return IniWert(reader, ref DAT.A.InitMinimaleImpulslaengeW);
                            case "MOTORTYP": return IniWert(reader, ref DAT.A.InitVRefBetriebValueW);
                        }
                        return null;
                    });
                }
                return null;
            });
        }

        /// <summary>Labels, as SaveLabels writes it.</summary>
        private static bool ReadIni_Labels(XmlReader reader)
        {
            // ii is shared by both prefixes and holds only the number parsed from the current
            // element name.
            int ii = 0;
            return ReadChildElements(reader, "Labels", n =>
            {
                switch (n)
                {
                    case "VOLTAGEU1": return IniText(reader, ref DAT.A.InitSpannungU1Text);
                    case "VOLTAGEU1K": return IniText(reader, ref DAT.A.InitSpannungU1kText);
                }
                // The prefix checks run only for names the switch does not match. DINONTEXT<n>
                // fills InitDinOnText[n - 1], so DINONTEXT1 fills index 0; a suffix that is not a
                // whole number gives null.
                if (n.StartsWith("DINONTEXT") && int.TryParse(n.Substring(9), NumberStyles.Integer, CultureInfo.InvariantCulture, out ii)) { return IniText(reader, ref DAT.A.InitDinOnText [ii - 1]); }
                // DINOFFTEXT has a ten-letter prefix, hence Substring(10): DINOFFTEXT3 gives 3 and
                // fills InitDinOffText[2].
                if (n.StartsWith("DINOFFTEXT") && int.TryParse(n.Substring(10), NumberStyles.Integer, CultureInfo.InvariantCulture, out ii)) { return IniText(reader, ref DAT.A.InitDinOffText [ii - 1]); }
                return null;
            });
        }

        /// <summary>A-AXIS, as SaveAaxis writes it.</summary>
        private static bool ReadIni_A_AXIS(XmlReader reader)
        {
            return ReadChildElements(reader, "A-AXIS", n =>
            {
                switch (n)
                {
                    // Motor and spindle transmission, steps per revolution and mode; B-AXIS and
                    // W-AXIS use the same four names for their own fields.
                    case "TRANSMISSIONMOTOR": return IniWert(reader, ref DAT.A.InitAAxisMotor);
                    case "TRANSMISSIONSPINDLE": return IniWert(reader, ref DAT.A.InitAAxisSpindel);
                    case "STEPSPERREVOLUTION": return IniWert(reader, ref DAT.A.InitSchritteProUmdrehungAAchsenMotors);
                    case "MODE": return IniWert(reader, ref DAT.A.InitAAxisMode);
                }
                return null;
            });
        }

        /// <summary>B-AXIS, as SaveBaxis writes it.</summary>
        private static bool ReadIni_B_AXIS(XmlReader reader)
        {
            return ReadChildElements(reader, "B-AXIS", n =>
            {
                switch (n)
                {
                    case "TRANSMISSIONMOTOR": return IniWert(reader, ref DAT.A.InitBAxisMotor);
                    case "TRANSMISSIONSPINDLE": return IniWert(reader, ref DAT.A.InitBAxisSpindel);
                    case "STEPSPERREVOLUTION": return IniWert(reader, ref DAT.A.InitSchritteProUmdrehungBAchsenMotors);
                    case "MODE": return IniWert(reader, ref DAT.A.InitBAxisMode);
                    // B has three more values; SPINDLEFAILURE here fills InitUS.USwertB, not the
                    // SPINDLEFAILURE group under MISCELLANEOUS.
                    case "VERTICALPOSITION": return IniWert(reader, ref DAT.A.InitSenkrechtB);
                    case "OVERRUN": return IniWert(reader, ref DAT.A.InitUeberFahrwegB);
                    case "SPINDLEFAILURE": return IniWert(reader, ref DAT.A.InitUS.USwertB);
                }
                return null;
            });
        }

        /// <summary>U-AXIS, as SaveUaxis writes it.</summary>
        private static bool ReadIni_U_AXIS(XmlReader reader)
        {
            return ReadChildElements(reader, "U-AXIS", n =>
            {
                switch (n)
                {
                    // Besides the transmission values shared with A, B and W, U has a drive motor,
                    // options, orientation and a CHECKED flag.
                    case "UAXISMOTOR": return IniWert(reader, ref DAT.A.InitUAxisAntriebsmotor);
                    case "OPTION": return IniWert(reader, ref DAT.A.InitOptionsU);
                    case "POSITION": return IniWert(reader, ref DAT.A.InitDrehAchsOrientierung);
                    case "CHECKED": return IniWert(reader, ref DAT.A.InitCheckUAchse);
                    case "TRANSMISSIONMOTOR": return IniWert(reader, ref DAT.A.InitUAxisMotor);
                    case "TRANSMISSIONSPINDLE": return IniWert(reader, ref DAT.A.InitUAxisSpindel);
                    case "STEPSPERREVOLUTION": return IniWert(reader, ref DAT.A.InitSchritteProUmdrehungUAchsenMotor);
                    // SERVOMOTOR and STEPPINGMOTOR are groups. MAXRPMSERVO is read inside the
                    // stepping group, where the writer puts it.
                    case "SERVOMOTOR": return ReadChildElements(reader, "ServoMotor", n1 =>
                    {
                        switch (n1)
                        {
                            case "EMERGENCYRAMP": return IniWert(reader, ref DAT.A.InitServoRampeNothaltUAxis);
                            case "DIRECTION": return IniWert(reader, ref DAT.A.InitCheckRichtungHPU);
                            case "ZEROCROSSINGSERVO": return IniWert(reader, ref DAT.A.InitCheckNulldServoUEncoder);
                        }
                        return null;
                    });
                    case "STEPPINGMOTOR": return ReadChildElements(reader, "SteppingMotor", n1 =>
                    {
                        switch (n1)
                        {
                            case "RAMP": return IniWert(reader, ref DAT.A.InitURampe);
                            case "RAMPSTART": return IniWert(reader, ref DAT.A.InitURampeStart);
                            case "MAXRPM": return IniWert(reader, ref DAT.A.InitVGDrehenMaxU);
                            case "MAXRPMSERVO": return IniWert(reader, ref DAT.A.InitVGDrehenMaxServoU);
                        }
                        return null;
                    });
                }
                return null;
            });
        }

        /// <summary>V-AXIS, as SaveVaxis writes it.</summary>
        private static bool ReadIni_V_AXIS(XmlReader reader)
        {
            return ReadChildElements(reader, "V-AXIS", n =>
            {
                switch (n)
                {
                    // V repeats the U layout with V fields and adds MODE at the top.
                    case "MODE": return IniWert(reader, ref DAT.A.InitVAxisMode);
                    case "VAXISMOTOR": return IniWert(reader, ref DAT.A.InitVAxisAntriebsmotor);
                    case "OPTION": return IniWert(reader, ref DAT.A.InitOptionsV);
                    case "POSITION": return IniWert(reader, ref DAT.A.InitDrehAchsOrientierungV);
                    case "CHECKED": return IniWert(reader, ref DAT.A.InitCheckVAchse);
                    case "TRANSMISSIONMOTOR": return IniWert(reader, ref DAT.A.InitVAxisMotor);
                    case "TRANSMISSIONSPINDLE": return IniWert(reader, ref DAT.A.InitVAxisSpindel);
                    case "STEPSPERREVOLUTION": return IniWert(reader, ref DAT.A.InitSchritteProUmdrehungVAchsenMotor);
                    case "SERVOMOTOR": return ReadChildElements(reader, "ServoMotor", n1 =>
                    {
                        switch (n1)
                        {
                            case "EMERGENCYRAMP": return IniWert(reader, ref DAT.A.InitServoRampeNothaltVAxis);
                            case "DIRECTION": return IniWert(reader, ref DAT.A.InitCheckRichtungHPV);
                            case "ZEROCROSSINGSERVO": return IniWert(reader, ref DAT.A.InitCheckNulldServoVEncoder);
                        }
                        return null;
                    });
                    case "STEPPINGMOTOR": return ReadChildElements(reader, "SteppingMotor", n1 =>
                    {
                        switch (n1)
                        {
                            case "RAMP": return IniWert(reader, ref DAT.A.InitVRampe);
                            case "RAMPSTART": return IniWert(reader, ref DAT.A.InitVRampeStart);
                            case "MAXRPM": return IniWert(reader, ref DAT.A.InitVGDrehenMaxV);
                            case "MAXRPMSERVO": return IniWert(reader, ref DAT.A.InitVGDrehenMaxServoV);
                        }
                        return null;
                    });
                }
                return null;
            });
        }

        /// <summary>W-AXIS, as SaveWaxis writes it.</summary>
        private static bool ReadIni_W_AXIS(XmlReader reader)
        {
            return ReadChildElements(reader, "W-AXIS", n =>
            {
                switch (n)
                {
                    // Same four names as A-AXIS, written into the W fields.
                    case "TRANSMISSIONMOTOR": return IniWert(reader, ref DAT.A.InitWAxisMotor);
                    case "TRANSMISSIONSPINDLE": return IniWert(reader, ref DAT.A.InitWAxisSpindel);
                    case "STEPSPERREVOLUTION": return IniWert(reader, ref DAT.A.InitSchritteProUmdrehungWAchsenMotor);
                    case "MODE": return IniWert(reader, ref DAT.A.InitWAxisMode);
                }
                return null;
            });
        }

        /// <summary>SAFETY, as SaveSafety writes it.</summary>
        private static bool ReadIni_SAFETY(XmlReader reader)
        {
            return ReadChildElements(reader, "SAFETY", n =>
            {
                switch (n)
                {
                    // MODE and FLAG fill InitSecurityMode and InitSecModeFlag; the groups below
                    // hold reduced speeds and currents.
                    case "MODE": return IniWert(reader, ref DAT.A.InitSecurityMode);
                    case "FLAG": return IniWert(reader, ref DAT.A.InitSecModeFlag);
                    case "REDUCEDSPEED": return ReadChildElements(reader, "ReducedSpeed", n1 =>
                    {
                        switch (n1)
                        {
                            // Reduced speed has three values: all axes together, the U axis and
                            // the C axis.
                            case "AXESSPEED": return IniWert(reader, ref DAT.A.InitReducedAxisSpeed);
                            case "UAXISSPEED": return IniWert(reader, ref DAT.A.InitReducedUAxisSpeed);
                            case "CAXISSPEED": return IniWert(reader, ref DAT.A.InitReducedCAxisSpeed);
                        }
                        return null;
                    });
                    case "REDUCEDCURRENTLEVELS": return ReadChildElements(reader, "ReducedCurrentLevels", n1 =>
                    {
                        switch (n1)
                        {
                            // Current levels are read only for X, Y, Z, U and C.
                            case "CURRENTLEVELX": return IniWert(reader, ref DAT.A.InitReducedCurrentLevelX);
                            case "CURRENTLEVELY": return IniWert(reader, ref DAT.A.InitReducedCurrentLevelY);
                            case "CURRENTLEVELZ": return IniWert(reader, ref DAT.A.InitReducedCurrentLevelZ);
                            case "CURRENTLEVELU": return IniWert(reader, ref DAT.A.InitReducedCurrentLevelU);
                            case "CURRENTLEVELC": return IniWert(reader, ref DAT.A.InitReducedCurrentLevelC);
                        }
                        return null;
                    });
                    case "PAUSEBAE": return IniWert(reader, ref DAT.A.InitPauseBAE);
                }
                return null;
            });
        }

        /// <summary>VERSIONS, as SaveVersions writes it.</summary>
        private static bool ReadIni_VERSIONS(XmlReader reader)
        {
            int ii = 0;
            return ReadChildElements(reader, "VERSIONS", n =>
            {
                // The switch has no cases, so every name falls through to the prefix check below.
                switch (n)
                {
                }
                // SLAVEVERSIONADDRESS<n> fills SlaveInfo[n] with no offset, unlike the labels:
                // SLAVEVERSIONADDRESS3 fills SlaveInfo[3]. The prefix has nineteen letters, hence
                // Substring(19), and the value is element text.
                if (n.StartsWith("SLAVEVERSIONADDRESS") && int.TryParse(n.Substring(19), NumberStyles.Integer, CultureInfo.InvariantCulture, out ii)) { return IniText(reader, ref DAT.A.SlaveInfo [ii]); }
                return null;
            });
        }

        /// <summary>ADMINISTRATOR, as SaveAdministrator writes it.</summary>
        private static bool ReadIni_ADMINISTRATOR(XmlReader reader)
        {
            return ReadChildElements(reader, "ADMINISTRATOR", n =>
            {
                switch (n)
                {
                    // KOSYSERVERNAME is element text, the other two are Value attributes. These
                    // fields have no Init prefix and are written directly.
                    case "CONTACTKOSYSERVER": return IniWert(reader, ref DAT.A.TcpAllowed);
                    case "KOSYSERVERNAME": return IniText(reader, ref DAT.A.TcpServerName);
                    case "KOSYSERVERPORT": return IniWert(reader, ref DAT.A.TcpServerPort);
                }
                return null;
            });
        }

        /// <summary>MISCELLANEOUS, as SaveMiscellaneous writes it.</summary>
        private static bool ReadIni_MISCELLANEOUS(XmlReader reader)
        {
            return ReadChildElements(reader, "MISCELLANEOUS", n =>
            {
                switch (n)
                {
                    // Direct values of MISCELLANEOUS; each name fills one field, so their order in
                    // the file does not matter.
                    case "AUTOHOMERUNON": return IniWert(reader, ref DAT.A.InitAutoHomeLaufAn);
                    case "DEPTHCONTROLLING": return IniWert(reader, ref DAT.A.InitCheckRegeln);
                    case "LATHE": return IniWert(reader, ref DAT.A.InitIsDrehBank);
                    case "DXFINCHFLAG": return IniWert(reader, ref DAT.A.InitDxfInchFlag);
                    case "HPGLINCHFLAG": return IniWert(reader, ref DAT.A.InitHpglInchFlag);
                    case "DXFIMPORTTYPE": return IniWert(reader, ref DAT.A.InitDxfInType);
                    case "SERIALPORT": return IniWert(reader, ref DAT.A.intKosyCOMInit);
                    case "OPERATINGTIMES": return IniWert(reader, ref DAT.A.InitMachiningTime);
                    case "MOVINGTIMES": return IniWert(reader, ref DAT.A.InitMovingTime);
                    // COPIES holds an on flag and the number of copies in X and Y; COPYOFFSET
                    // holds the X and Y offsets.
                    case "COPIES": return ReadChildElements(reader, "COPIES", n1 =>
                    {
                        switch (n1)
                        {
                            case "COPYACTIVE": return IniWert(reader, ref DAT.A.InitCopyActive);
                            case "X": return IniWert(reader, ref DAT.A.InitAnzahlCopyX);
                            case "Y": return IniWert(reader, ref DAT.A.InitAnzahlCopyY);
                        }
                        return null;
                    });
                    case "COPYOFFSET": return ReadChildElements(reader, "CopyOffset", n1 =>
                    {
                        switch (n1)
                        {
                            case "X": return IniWert(reader, ref DAT.A.InitXRefOffset);
                            case "Y": return IniWert(reader, ref DAT.A.InitYRefOffset);
                        }
                        return null;
                    });
                    case "VERIFYVALUE": return IniWert(reader, ref DAT.A.VerifyMachiningTime);
                    case "CONTROLVOLTAGE": return IniWert(reader, ref DAT.A.InitkSteuerspannungMax);
                    // SPINDLEFAILURE here is a group filling InitSpielSchritte for X, Y and Z,
                    // separate from the single SPINDLEFAILURE value in B-AXIS.
                    case "SPINDLEFAILURE": return ReadChildElements(reader, "SpindleFailure", n1 =>
                    {
                        switch (n1)
                        {
                            case "X": return IniWert(reader, ref DAT.A.InitSpielSchritteX);
                            case "Y": return IniWert(reader, ref DAT.A.InitSpielSchritteY);
                            case "Z": return IniWert(reader, ref DAT.A.InitSpielSchritteZ);
                        }
                        return null;
                    });
                    // START and STEP fill Init fields, while CURRENT fills ZaehlerAktuell
                    // directly.
                    case "COUNTER": return ReadChildElements(reader, "Counter", n1 =>
                    {
                        switch (n1)
                        {
                            case "START": return IniWert(reader, ref DAT.A.InitZaehlerStart);
                            case "STEP": return IniWert(reader, ref DAT.A.InitZaehlerSchritt);
                            case "CURRENT": return IniWert(reader, ref DAT.A.ZaehlerAktuell);
                        }
                        return null;
                    });
                    case "ANGLEPERPULSE": return IniWert(reader, ref DAT.A.InitAchsFaktorUExt);
                    case "FONTUNIT": return IniWert(reader, ref DAT.A.InitFontUnit);
                    // Descriptions and dimensions have parallel sets of font height, horizontal
                    // spacing, font index and line width. The two line widths fill
                    // Standard...LinienBreite fields, which have no Init prefix.
                    case "DESCRIPTIONFONTHEIGHT": return IniWert(reader, ref DAT.A.InitStandardBeschrFontHeight);
                    case "DESCRIPTIONHSPACING": return IniWert(reader, ref DAT.A.InitStandardBeschrHSpacing);
                    case "DESCRIPTIONFONTINDEX": return IniWert(reader, ref DAT.A.InitStandardBeschrKosyFontNo);
                    case "DESCRIPTIONLINEWIDTH": return IniWert(reader, ref DAT.A.StandardBeschrLinienBreite);
                    case "DIMENSIONSFONTHEIGHT": return IniWert(reader, ref DAT.A.InitStandardBemassFontHeight);
                    case "DIMENSIONSHSPACING": return IniWert(reader, ref DAT.A.InitStandardBemassHSpacing);
                    case "DIMENSIONSFONTINDEX": return IniWert(reader, ref DAT.A.InitStandardBemassKosyFontNo);
                    case "DIMENSIONSLINEWIDTH": return IniWert(reader, ref DAT.A.StandardBemassLinienBreite);
                    // Dimensions also carry the number of decimal digits; descriptions have none.
                    case "DIMENSIONSDECIMALDIGITS": return IniWert(reader, ref DAT.A.InitStandardBemassNachkomma);
                    case "CYCLE": return IniWert(reader, ref DAT.A.InitMitZyklen);
                    case "TABWIDTH": return IniWert(reader, ref DAT.A.InitTabulatorBreite);
                    case "CIRCLEARCINTERPOL": return IniWert(reader, ref DAT.A.InitKreisBogenInterpol);
                    case "CORRFACTORCIRCLEARCINTERPOL": return IniWert(reader, ref DAT.A.InitKorrFaktorKreis);
                }
                return null;
            });
        }

        /// <summary>CADSettings, as SaveCADsettings writes it.</summary>
        private static bool ReadIni_CADSettings(XmlReader reader)
        {
            return ReadChildElements(reader, "CADSettings", n =>
            {
                switch (n)
                {
                    // Five single values: STL faceting, chord length, sagitta, chord resolution
                    // and the number of levels.
                    case "STLFACETING": return IniWert(reader, ref DAT.A.InitSTLCalcResolX);
                    case "CHORDLENGTH": return IniWert(reader, ref DAT.A.InitSehnenlaenge);
                    case "SAGITTA": return IniWert(reader, ref DAT.A.InitSegmentHoehe);
                    case "CHORDRESOLUTION": return IniWert(reader, ref DAT.A.InitAufloesungSehnenlaenge);
                    case "COUNT_LEVELS": return IniWert(reader, ref DAT.A.InitAnzahlEbenen);
                }
                return null;
            });
        }

        /// <summary>HANDWHEELS, as SaveHandwheels writes it.</summary>
        private static bool ReadIni_HANDWHEELS(XmlReader reader)
        {
            return ReadChildElements(reader, "HANDWHEELS", n =>
            {
                switch (n)
                {
                    // MOUNTED and TYPE apply to all hand wheels; the groups below hold the
                    // per-axis values.
                    case "MOUNTED": return IniWert(reader, ref DAT.A.InitCheckHandrad);
                    case "TYPE": return IniWert(reader, ref DAT.A.InitTypHandrad);
                    // Groups for X, Y, Z, U, A, B and C, each with FINE, ROUGH and DIRECTION;
                    // DIRECTION fills InitCheckRichtung of that axis.
                    case "X": return ReadChildElements(reader, "X", n1 =>
                    {
                        switch (n1)
                        {
                            case "FINE": return IniWert(reader, ref DAT.A.InitHandradFaktorFeinX);
                            case "ROUGH": return IniWert(reader, ref DAT.A.InitHandradFaktorGrobX);
                            case "DIRECTION": return IniWert(reader, ref DAT.A.InitCheckRichtungX);
                        }
                        return null;
                    });
                    case "Y": return ReadChildElements(reader, "Y", n1 =>
                    {
                        switch (n1)
                        {
                            case "FINE": return IniWert(reader, ref DAT.A.InitHandradFaktorFeinY);
                            case "ROUGH": return IniWert(reader, ref DAT.A.InitHandradFaktorGrobY);
                            case "DIRECTION": return IniWert(reader, ref DAT.A.InitCheckRichtungY);
                        }
                        return null;
                    });
                    case "Z": return ReadChildElements(reader, "Z", n1 =>
                    {
                        switch (n1)
                        {
                            case "FINE": return IniWert(reader, ref DAT.A.InitHandradFaktorFeinZ);
                            case "ROUGH": return IniWert(reader, ref DAT.A.InitHandradFaktorGrobZ);
                            case "DIRECTION": return IniWert(reader, ref DAT.A.InitCheckRichtungZ);
                        }
                        return null;
                    });
                    case "U": return ReadChildElements(reader, "U", n1 =>
                    {
                        switch (n1)
                        {
                            case "FINE": return IniWert(reader, ref DAT.A.InitHandradFaktorFeinU);
                            case "ROUGH": return IniWert(reader, ref DAT.A.InitHandradFaktorGrobU);
                            case "DIRECTION": return IniWert(reader, ref DAT.A.InitCheckRichtungU);
                        }
                        return null;
                    });
                    case "A": return ReadChildElements(reader, "A", n1 =>
                    {
                        switch (n1)
                        {
                            case "FINE": return IniWert(reader, ref DAT.A.InitHandradFaktorFeinA);
                            case "ROUGH": return IniWert(reader, ref DAT.A.InitHandradFaktorGrobA);
                            case "DIRECTION": return IniWert(reader, ref DAT.A.InitCheckRichtungA);
                        }
                        return null;
                    });
                    case "B": return ReadChildElements(reader, "B", n1 =>
                    {
                        switch (n1)
                        {
                            case "FINE": return IniWert(reader, ref DAT.A.InitHandradFaktorFeinB);
                            case "ROUGH": return IniWert(reader, ref DAT.A.InitHandradFaktorGrobB);
                            case "DIRECTION": return IniWert(reader, ref DAT.A.InitCheckRichtungB);
                        }
                        return null;
                    });
                    case "C": return ReadChildElements(reader, "C", n1 =>
                    {
                        switch (n1)
                        {
                            case "FINE": return IniWert(reader, ref DAT.A.InitHandradFaktorFeinC);
                            case "ROUGH": return IniWert(reader, ref DAT.A.InitHandradFaktorGrobC);
                            case "DIRECTION": return IniWert(reader, ref DAT.A.InitCheckRichtungC);
                        }
                        return null;
                    });
                }
                return null;
            });
        }

        /// <summary>MEASURINGSYSTEM, as SaveMeasuringSystem writes it.</summary>
        private static bool ReadIni_MEASURINGSYSTEM(XmlReader reader)
        {
            return ReadChildElements(reader, "MEASURINGSYSTEM", n =>
            {
                switch (n)
                {
                    // ACTIVATED and XYZ are the two single values; each group below holds X, Y and
                    // Z only.
                    case "ACTIVATED": return IniWert(reader, ref DAT.A.InitWegmessJaNein);
                    case "XYZ": return IniWert(reader, ref DAT.A.InitWegmessXYZ);
                    // The group name chooses the field family: tolerance radius, resolution, mode,
                    // reference mode, control radius, maximum control path and check interval.
                    case "TOLERANCE": return ReadChildElements(reader, "Tolerance", n1 =>
                    {
                        switch (n1)
                        {
                            case "X": return IniWert(reader, ref DAT.A.InitToleranzRadiusX);
                            case "Y": return IniWert(reader, ref DAT.A.InitToleranzRadiusY);
                            case "Z": return IniWert(reader, ref DAT.A.InitToleranzRadiusZ);
                        }
                        return null;
                    });
                    case "RESOLUTION": return ReadChildElements(reader, "Resolution", n1 =>
                    {
                        switch (n1)
                        {
                            case "X": return IniWert(reader, ref DAT.A.InitAufloesungX);
                            case "Y": return IniWert(reader, ref DAT.A.InitAufloesungY);
                            case "Z": return IniWert(reader, ref DAT.A.InitAufloesungZ);
                        }
                        return null;
                    });
                    case "MODE": return ReadChildElements(reader, "Mode", n1 =>
                    {
                        switch (n1)
                        {
                            case "X": return IniWert(reader, ref DAT.A.InitModusX);
                            case "Y": return IniWert(reader, ref DAT.A.InitModusY);
                            case "Z": return IniWert(reader, ref DAT.A.InitModusZ);
                        }
                        return null;
                    });
                    case "REFERENCEMODE": return ReadChildElements(reader, "ReferenceMode", n1 =>
                    {
                        switch (n1)
                        {
                            case "X": return IniWert(reader, ref DAT.A.InitWegmessBezugsmodusX);
                            case "Y": return IniWert(reader, ref DAT.A.InitWegmessBezugsmodusY);
                            case "Z": return IniWert(reader, ref DAT.A.InitWegmessBezugsmodusZ);
                        }
                        return null;
                    });
                    case "CONTROLRADIUS": return ReadChildElements(reader, "ControlRadius", n1 =>
                    {
                        switch (n1)
                        {
                            case "X": return IniWert(reader, ref DAT.A.InitRegelRadiusX);
                            case "Y": return IniWert(reader, ref DAT.A.InitRegelRadiusY);
                            case "Z": return IniWert(reader, ref DAT.A.InitRegelRadiusZ);
                        }
                        return null;
                    });
                    case "MAXCONTROLPATH": return ReadChildElements(reader, "MaxControlPath", n1 =>
                    {
                        switch (n1)
                        {
                            case "X": return IniWert(reader, ref DAT.A.InitMaxRegelstreckeX);
                            case "Y": return IniWert(reader, ref DAT.A.InitMaxRegelstreckeY);
                            case "Z": return IniWert(reader, ref DAT.A.InitMaxRegelstreckeZ);
                        }
                        return null;
                    });
                    case "CONTROLINTERVAL": return ReadChildElements(reader, "ControlInterval", n1 =>
                    {
                        switch (n1)
                        {
                            case "X": return IniWert(reader, ref DAT.A.InitPruefIntervallX);
                            case "Y": return IniWert(reader, ref DAT.A.InitPruefIntervallY);
                            case "Z": return IniWert(reader, ref DAT.A.InitPruefIntervallZ);
                        }
                        return null;
                    });
                }
                return null;
            });
        }

        /// <summary>TOOLCHANGER, as SaveToolChanger writes it.</summary>
        private static bool ReadIni_TOOLCHANGER(XmlReader reader)
        {
            // i is shared by every numbered tool group and holds only the number parsed from the
            // current name.
            int i = 0;
            return ReadChildElements(reader, "TOOLCHANGER", n =>
            {
                switch (n)
                {
                    case "PRESENT": return IniWert(reader, ref DAT.A.InitCheckWzWechsel);
                    case "ACTIVETOOL": return IniWert(reader, ref DAT.A.ActiveTool);
                    case "MAXTOOLPOSITIONS": return IniWert(reader, ref DAT.A.InitMaxMagazinPositionen);
                    // TOOLPOSINMAGAZIN, TOOLWIDTH and the three ...SIMPLE elements use their own
                    // readers, each given its element name.
                    case "TOOLPOSINMAGAZIN": return ReadToolPosInMagazin_revised(reader, "TOOLPOSINMAGAZIN");
                    case "TOOLSIZES": return ReadChildElements(reader, "ToolSizes", n1 =>
                    {
                        switch (n1)
                        {
                        }
                        // TOOL<n> fills ToolsPos[n].Size with n used as is: TOOL4 sets
                        // ToolsPos[4].Size. A suffix that is not a number gives null.
                        if (n1.StartsWith("TOOL") && int.TryParse(n1.Substring(4), NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) { return IniWert(reader, ref DAT.A.ToolsPos[i].Size); }
                        return null;
                    });
                    case "TOOLLENGTHS": return ReadChildElements(reader, "ToolLengths", n1 =>
                    {
                        switch (n1)
                        {
                        }
                        // Same scheme for lengths: TOOL4 here sets ToolsPos[4].Length.
                        if (n1.StartsWith("TOOL") && int.TryParse(n1.Substring(4), NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) { return IniWert(reader, ref DAT.A.ToolsPos[i].Length); }
                        return null;
                    });
                    case "TOOLNAME": return ReadChildElements(reader, "ToolName", n1 =>
                    {
                        switch (n1)
                        {
                        }
                        // Names here carry the full eight-letter prefix TOOLNAME, so TOOLNAME2
                        // fills ToolsPos[2].Name from the element text.
                        if (n1.StartsWith("TOOLNAME") && int.TryParse(n1.Substring(8), NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) { return IniText(reader, ref DAT.A.ToolsPos[i].Name); }
                        return null;
                    });
                    case "TOOLWIDTH": return ReadToolWidth(reader, "TOOLWIDTH");
                    case "TOOLFILENAME": return ReadChildElements(reader, "ToolFileName", n1 =>
                    {
                        switch (n1)
                        {
                        }
                        // The prefix TOOLFILENAME has twelve letters, so TOOLFILENAME7 fills
                        // ToolsPos[7].FileName.
                        if (n1.StartsWith("TOOLFILENAME") && int.TryParse(n1.Substring(12), NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) { return IniText(reader, ref DAT.A.ToolsPos[i].FileName); }
                        return null;
                    });
                    case "TOOLSIZESIMPLE": return ReadToolSizeSimple(reader, "TOOLSIZESIMPLE");
                    case "TOOLLENGTHSIMPLE": return ReadToolLengthSimple(reader, "TOOLLENGTHSIMPLE");
                    case "TOOLNAMESIMPLE": return ReadToolNameSimple(reader, "TOOLNAMESIMPLE");
                    // Reference tool and measuring settings. Apart from InitATLD_AbstandZ, these
                    // fields have no Init prefix and are written directly.
                    case "REFERENZTOOLZWERT": return IniWert(reader, ref DAT.A.TE_WzL_ReferenzAntastZWert);
                    case "REFERENZTOOLLANG": return IniWert(reader, ref DAT.A.TE_WzL_RefWerkzeugsLaenge);
                    case "TEWZLABSTANDZ": return IniWert(reader, ref DAT.A.InitATLD_AbstandZ);
                    case "TEWZLOHNEREFERENZLAUFZ": return IniWert(reader, ref DAT.A.ATLD_OhneReferenzlaufZ);
                    case "TEWZLOHNEAUSSPANNPOS": return IniWert(reader, ref DAT.A.ATLD_OhneAusspannpos);
                    case "FIXEDTOOLCORRECTION": return IniWert(reader, ref DAT.A.InitCheckWzKorrErw_aktiv);
                    case "FIXEDTOOLCORRECTIONSIMPLE": return IniWert(reader, ref DAT.A.InitCheckWzKorrEinf_aktiv);
                    case "TOOLSTOLERANCE": return IniWert(reader, ref DAT.A.InitToolsTolerance);
                    case "UPOS": return ReadChildElements(reader, "UPos", n1 =>
                    {
                        switch (n1)
                        {
                        }
                        // UPOS<n> fills ToolsPos[n].UPos. Inside this group a name such as UPOSFOR
                        // fails the number parse and gives null.
                        if (n1.StartsWith("UPOS") && int.TryParse(n1.Substring(4), NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) { return IniWert(reader, ref DAT.A.ToolsPos[i].UPos); }
                        return null;
                    });
                    // UPOSFOR and UPOSBACK are matched by exact name at section level before any
                    // prefix check, so they are not taken as numbered U positions.
                    case "UPOSFOR": return IniWert(reader, ref DAT.A.AddToUPos);
                    case "UPOSBACK": return IniWert(reader, ref DAT.A.SubFromUPos);
                }
                return null;
            });
        }

        /// <summary>TOOLMEASURE, as SaveToolMeasure writes it.</summary>
        private static bool ReadIni_TOOLMEASURE(XmlReader reader)
        {
            return ReadChildElements(reader, "TOOLMEASURE", n =>
            {
                switch (n)
                {
                    // The TL... elements fill the WL... reference fields directly. TOOLWIDTH here
                    // fills WLAbsXAlt and is unrelated to TOOLWIDTH under TOOLCHANGER.
                    case "TLREFX": return IniWert(reader, ref DAT.A.WLRefX);
                    case "TLREFY": return IniWert(reader, ref DAT.A.WLRefY);
                    case "TLREFZ": return IniWert(reader, ref DAT.A.WLRefZ);
                    case "TLABSZOLD": return IniWert(reader, ref DAT.A.WLAbsZAlt);
                    case "TOOLWIDTH": return IniWert(reader, ref DAT.A.WLAbsXAlt);
                    // TOOLMEASURED is stored as written into NoToolMeasured, with no inversion
                    // here.
                    case "TOOLMEASURED": return IniWert(reader, ref DAT.A.NoToolMeasured);
                    case "TOOLMEASUREMODE": return IniWert(reader, ref DAT.A.InitToolMeasureMode);
                    case "CHECKED": return IniWert(reader, ref DAT.A.InitCheckWZL);
                    case "TLMOPENER": return IniWert(reader, ref DAT.A.InitWzL_istOeffner);
                    case "CHECKTOOLTOLERANCE": return IniWert(reader, ref DAT.A.InitWzL_CheckTolerance);
                    case "TOUCHSENSOROPENER": return IniWert(reader, ref DAT.A.InitAbtasterIstOeffner);
                }
                return null;
            });
        }

        /// <summary>AXISBREAKS, as SaveAxisBreaks writes it.</summary>
        private static bool ReadIni_AXISBREAKS(XmlReader reader)
        {
            return ReadChildElements(reader, "AXISBREAKS", n =>
            {
                switch (n)
                {
                    case "X": return ReadChildElements(reader, "X", n1 =>
                    {
                        switch (n1)
                        {
                            // ACTIVE sets one bit of InitAchsBremsenFlag per axis: X 1, Y 2, Z 4,
                            // U 8, C 16, B 32, A 64, W 128. With only X and Z TRUE the flag ends
                            // as 5; an axis whose ACTIVE is missing keeps its earlier bit.
                            case "ACTIVE": return IniBit(reader, ref DAT.A.InitAchsBremsenFlag, 1);
                            // The three delays go into the axis member of InitPauseNachBremseAuf,
                            // InitPauseNachBremseZu and InitPauseVorBremseZu.
                            case "DELAYOPEN": return IniWert(reader, ref DAT.A.InitPauseNachBremseAuf.X);
                            case "DELAYCLOSE": return IniWert(reader, ref DAT.A.InitPauseNachBremseZu.X);
                            case "DELAYBEFORECLOSE": return IniWert(reader, ref DAT.A.InitPauseVorBremseZu.X);
                        }
                        return null;
                    });
                    case "Y": return ReadChildElements(reader, "Y", n1 =>
                    {
                        switch (n1)
                        {
                            case "ACTIVE": return IniBit(reader, ref DAT.A.InitAchsBremsenFlag, 2);
                            case "DELAYOPEN": return IniWert(reader, ref DAT.A.InitPauseNachBremseAuf.Y);
                            case "DELAYCLOSE": return IniWert(reader, ref DAT.A.InitPauseNachBremseZu.Y);
                            case "DELAYBEFORECLOSE": return IniWert(reader, ref DAT.A.InitPauseVorBremseZu.Y);
                        }
                        return null;
                    });
                    case "Z": return ReadChildElements(reader, "Z", n1 =>
                    {
                        switch (n1)
                        {
                            case "ACTIVE": return IniBit(reader, ref DAT.A.InitAchsBremsenFlag, 4);
                            case "DELAYOPEN": return IniWert(reader, ref DAT.A.InitPauseNachBremseAuf.Z);
                            case "DELAYCLOSE": return IniWert(reader, ref DAT.A.InitPauseNachBremseZu.Z);
                            case "DELAYBEFORECLOSE": return IniWert(reader, ref DAT.A.InitPauseVorBremseZu.Z);
                        }
                        return null;
                    });
                    case "U": return ReadChildElements(reader, "U", n1 =>
                    {
                        switch (n1)
                        {
                            case "ACTIVE": return IniBit(reader, ref DAT.A.InitAchsBremsenFlag, 8);
                            case "DELAYOPEN": return IniWert(reader, ref DAT.A.InitPauseNachBremseAuf.U);
                            case "DELAYCLOSE": return IniWert(reader, ref DAT.A.InitPauseNachBremseZu.U);
                            case "DELAYBEFORECLOSE": return IniWert(reader, ref DAT.A.InitPauseVorBremseZu.U);
                            // Only the U group has BRAKECONNECTIONU.
                            case "BRAKECONNECTIONU": return IniWert(reader, ref DAT.A.InitBremsAnschlussU);
                        }
                        return null;
                    });
                    case "C": return ReadChildElements(reader, "C", n1 =>
                    {
                        switch (n1)
                        {
                            // C takes bit 16 and B bit 32, so the bit order does not follow the
                            // letter order.
                            case "ACTIVE": return IniBit(reader, ref DAT.A.InitAchsBremsenFlag, 16);
                            case "DELAYOPEN": return IniWert(reader, ref DAT.A.InitPauseNachBremseAuf.C);
                            case "DELAYCLOSE": return IniWert(reader, ref DAT.A.InitPauseNachBremseZu.C);
                            case "DELAYBEFORECLOSE": return IniWert(reader, ref DAT.A.InitPauseVorBremseZu.C);
                        }
                        return null;
                    });
                    case "B": return ReadChildElements(reader, "B", n1 =>
                    {
                        switch (n1)
                        {
                            case "ACTIVE": return IniBit(reader, ref DAT.A.InitAchsBremsenFlag, 32);
                            case "DELAYOPEN": return IniWert(reader, ref DAT.A.InitPauseNachBremseAuf.B);
                            case "DELAYCLOSE": return IniWert(reader, ref DAT.A.InitPauseNachBremseZu.B);
                            case "DELAYBEFORECLOSE": return IniWert(reader, ref DAT.A.InitPauseVorBremseZu.B);
                        }
                        return null;
                    });
                    case "A": return ReadChildElements(reader, "A", n1 =>
                    {
                        switch (n1)
                        {
                            case "ACTIVE": return IniBit(reader, ref DAT.A.InitAchsBremsenFlag, 64);
                            case "DELAYOPEN": return IniWert(reader, ref DAT.A.InitPauseNachBremseAuf.A);
                            case "DELAYCLOSE": return IniWert(reader, ref DAT.A.InitPauseNachBremseZu.A);
                            case "DELAYBEFORECLOSE": return IniWert(reader, ref DAT.A.InitPauseVorBremseZu.A);
                        }
                        return null;
                    });
                    case "W": return ReadChildElements(reader, "W", n1 =>
                    {
                        switch (n1)
                        {
                            case "ACTIVE": return IniBit(reader, ref DAT.A.InitAchsBremsenFlag, 128);
                            case "DELAYOPEN": return IniWert(reader, ref DAT.A.InitPauseNachBremseAuf.W);
                            case "DELAYCLOSE": return IniWert(reader, ref DAT.A.InitPauseNachBremseZu.W);
                            case "DELAYBEFORECLOSE": return IniWert(reader, ref DAT.A.InitPauseVorBremseZu.W);
                        }
                        return null;
                    });
                }
                return null;
            });
        }

        /// <summary>TMRanalog, as SaveTMRanalog writes it.</summary>
        private static bool ReadIni_TMRanalog(XmlReader reader)
        {
            return ReadChildElements(reader, "TMRanalog", n =>
            {
                switch (n)
                {
                    // The first four elements fill Init fields. From TMRAREFERENZ on, the
                    // reference and touch values fill TMRa fields with no Init prefix, so loading
                    // overwrites them directly.
                    case "TMRAWEGPROWERT": return IniWert(reader, ref DAT.A.InitTMRaWegProTMRaWert);
                    case "TMRAMINDAENDERUNG": return IniWert(reader, ref DAT.A.InitTMRaMindAenderung);
                    case "TMRASCHRITTEPROZYKLUS": return IniWert(reader, ref DAT.A.InitTMRaSchrittWeiteProZyklus);
                    case "TMRAMAXREGELSCHRITTE": return IniWert(reader, ref DAT.A.InitTMRaMaxRegelSchritte);
                    case "TMRAREFERENZ": return IniWert(reader, ref DAT.A.TMRaReferenz);
                    case "TMRAANTAST": return IniWert(reader, ref DAT.A.TMRaAntast);
                    case "TMRAREFERENZZ": return IniWert(reader, ref DAT.A.TMRaReferenzZ);
                    case "TMRAREFERENZZOLD": return IniWert(reader, ref DAT.A.TMRaReferenzZold);
                    case "TMRAANTASTX": return IniWert(reader, ref DAT.A.TMRaAntastX);
                    case "TMRAANTASTY": return IniWert(reader, ref DAT.A.TMRaAntastY);
                    case "TMRAANTASTZ": return IniWert(reader, ref DAT.A.TMRaAntastZ);
                    case "TMRAANTASTZOLD": return IniWert(reader, ref DAT.A.TMRaAntastZold);
                }
                return null;
            });
        }

        /// <summary>HEATER1, as SaveHeater1 writes it.</summary>
        private static bool ReadIni_HEATER1(XmlReader reader)
        {
            return ReadChildElements(reader, "HEATER1", n =>
            {
                switch (n)
                {
                    // HEATER2 has the same eight names and fills InitHzStatus2, so a change to one
                    // reader needs the same change in the other.
                    case "SETPOINT": return IniWert(reader, ref DAT.A.InitHzStatus1.HzSollTempNccad);
                    case "TOLERANCE": return IniWert(reader, ref DAT.A.InitHzStatus1.HzToleranzNccad);
                    case "HYSTERESIS": return IniWert(reader, ref DAT.A.InitHzStatus1.HzHystereseNccad);
                    case "OVERRIDEFACTOR": return IniWert(reader, ref DAT.A.InitHzStatus1.HzOverrideFaktorNccad);
                    case "HOTPOINT": return IniWert(reader, ref DAT.A.InitHzStatus1.HzTemperaturHotpoint);
                    case "OUTMODE": return IniWert(reader, ref DAT.A.InitHzStatus1.HzOutMode);
                    case "NTCEXTERN": return IniWert(reader, ref DAT.A.InitHzStatus1.HzNTCextern);
                    case "HEATERACTIVE": return IniWert(reader, ref DAT.A.InitHzStatus1.HzAktiv);
                }
                return null;
            });
        }

        /// <summary>HEATER2, as SaveHeater2 writes it.</summary>
        private static bool ReadIni_HEATER2(XmlReader reader)
        {
            return ReadChildElements(reader, "HEATER2", n =>
            {
                switch (n)
                {
                    // Same element names as HEATER1, written into InitHzStatus2.
                    case "SETPOINT": return IniWert(reader, ref DAT.A.InitHzStatus2.HzSollTempNccad);
                    case "TOLERANCE": return IniWert(reader, ref DAT.A.InitHzStatus2.HzToleranzNccad);
                    case "HYSTERESIS": return IniWert(reader, ref DAT.A.InitHzStatus2.HzHystereseNccad);
                    case "OVERRIDEFACTOR": return IniWert(reader, ref DAT.A.InitHzStatus2.HzOverrideFaktorNccad);
                    case "HOTPOINT": return IniWert(reader, ref DAT.A.InitHzStatus2.HzTemperaturHotpoint);
                    case "OUTMODE": return IniWert(reader, ref DAT.A.InitHzStatus2.HzOutMode);
                    case "NTCEXTERN": return IniWert(reader, ref DAT.A.InitHzStatus2.HzNTCextern);
                    case "HEATERACTIVE": return IniWert(reader, ref DAT.A.InitHzStatus2.HzAktiv);
                }
                return null;
            });
        }

        /// <summary>Workpiece, as SaveWorkPiece writes it.</summary>
        private static bool ReadIni_Workpiece(XmlReader reader)
        {
            return ReadChildElements(reader, "Workpiece", n =>
            {
                switch (n)
                {
                    // Bounds, diameters, lengths and the clamping flag go into
                    // Werkstueckabmessungen_Vorgabe.
                    case "X_MIN": return IniWert(reader, ref DAT.A.Werkstueckabmessungen_Vorgabe.X_min);
                    case "X_MAX": return IniWert(reader, ref DAT.A.Werkstueckabmessungen_Vorgabe.X_max);
                    case "Y_MIN": return IniWert(reader, ref DAT.A.Werkstueckabmessungen_Vorgabe.Y_min);
                    case "Y_MAX": return IniWert(reader, ref DAT.A.Werkstueckabmessungen_Vorgabe.Y_max);
                    case "Z_MIN": return IniWert(reader, ref DAT.A.Werkstueckabmessungen_Vorgabe.Z_min);
                    case "Z_MAX": return IniWert(reader, ref DAT.A.Werkstueckabmessungen_Vorgabe.Z_max);
                    case "OUTERDIAMETER": return IniWert(reader, ref DAT.A.Werkstueckabmessungen_Vorgabe.Da);
                    case "INNERDIAMETER": return IniWert(reader, ref DAT.A.Werkstueckabmessungen_Vorgabe.Di);
                    case "LENGTH": return IniWert(reader, ref DAT.A.Werkstueckabmessungen_Vorgabe.Length);
                    case "CLAMPINGLENGTH": return IniWert(reader, ref DAT.A.Werkstueckabmessungen_Vorgabe.Einspannlaenge);
                    case "OUTERCLAMPING": return IniWert(reader, ref DAT.A.Werkstueckabmessungen_Vorgabe.Aussenspannung);
                    // MATERIAL holds the colour channels and the material number of Werkstoff.
                    case "MATERIAL": return ReadChildElements(reader, "MATERIAL", n1 =>
                    {
                        switch (n1)
                        {
                            case "RED": return IniWert(reader, ref DAT.A.Werkstueckabmessungen_Vorgabe.Werkstoff.Farbe_R);
                            case "GREEN": return IniWert(reader, ref DAT.A.Werkstueckabmessungen_Vorgabe.Werkstoff.Farbe_G);
                            case "BLUE": return IniWert(reader, ref DAT.A.Werkstueckabmessungen_Vorgabe.Werkstoff.Farbe_B);
                            case "ALPHA": return IniWert(reader, ref DAT.A.Werkstueckabmessungen_Vorgabe.Werkstoff.Farbe_A);
                            case "NUMBER": return IniWert(reader, ref DAT.A.Werkstueckabmessungen_Vorgabe.Werkstoff.Werkstoffnummer);
                        }
                        return null;
                    });
                }
                return null;
            });
        }

        /// <summary>WorkpieceTurningMilling, as SaveWorkpieceTurningMilling writes it.</summary>
        private static bool ReadIni_WorkpieceTurningMilling(XmlReader reader)
        {
            return ReadChildElements(reader, "WorkpieceTurningMilling", n =>
            {
                switch (n)
                {
                    // Same layout as Workpiece, written into WerksAbmesDrehenFraesen_Vorgabe.
                    case "X_MIN": return IniWert(reader, ref DAT.A.WerksAbmesDrehenFraesen_Vorgabe.X_min);
                    case "X_MAX": return IniWert(reader, ref DAT.A.WerksAbmesDrehenFraesen_Vorgabe.X_max);
                    case "Y_MIN": return IniWert(reader, ref DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Y_min);
                    case "Y_MAX": return IniWert(reader, ref DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Y_max);
                    case "Z_MIN": return IniWert(reader, ref DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Z_min);
                    case "Z_MAX": return IniWert(reader, ref DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Z_max);
                    case "OUTERDIAMETER": return IniWert(reader, ref DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Da);
                    case "INNERDIAMETER": return IniWert(reader, ref DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Di);
                    case "LENGTH": return IniWert(reader, ref DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Length);
                    case "CLAMPINGLENGTH": return IniWert(reader, ref DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Einspannlaenge);
                    case "OUTERCLAMPING": return IniWert(reader, ref DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Aussenspannung);
                    case "MATERIAL": return ReadChildElements(reader, "MATERIAL", n1 =>
                    {
                        switch (n1)
                        {
                            case "RED": return IniWert(reader, ref DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Werkstoff.Farbe_R);
                            case "GREEN": return IniWert(reader, ref DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Werkstoff.Farbe_G);
                            case "BLUE": return IniWert(reader, ref DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Werkstoff.Farbe_B);
                            case "ALPHA": return IniWert(reader, ref DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Werkstoff.Farbe_A);
                            case "NUMBER": return IniWert(reader, ref DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Werkstoff.Werkstoffnummer);
                        }
                        return null;
                    });
                }
                return null;
            });
        }

        /// <summary>Printing, as SavePrinting writes it.</summary>
        private static bool ReadIni_Printing(XmlReader reader)
        {
            return ReadChildElements(reader, "Printing", n =>
            {
                switch (n)
                {
                    case "PAGEMARGINS": return ReadChildElements(reader, "PageMargins", n1 =>
                    {
                        switch (n1)
                        {
                            // The four page margins go into InitPageMargin by side.
                            case "LEFT": return IniWert(reader, ref DAT.A.InitPageMargin.Left);
                            case "RIGHT": return IniWert(reader, ref DAT.A.InitPageMargin.Right);
                            case "TOP": return IniWert(reader, ref DAT.A.InitPageMargin.Top);
                            case "BOTTOM": return IniWert(reader, ref DAT.A.InitPageMargin.Bottom);
                        }
                        return null;
                    });
                    case "SETTINGS": return ReadChildElements(reader, "Settings", n1 =>
                    {
                        switch (n1)
                        {
                            // FLAGS and PRINTOK are read from the SETTINGS group, not from
                            // Printing itself.
                            case "FLAGS": return IniWert(reader, ref DAT.A.InitPrintingFlags);
                            case "PRINTOK": return IniWert(reader, ref DAT.A.InitTechPrintOk);
                        }
                        return null;
                    });
                    // Zoom for the drawing and for the printer, plus option and orientation, are
                    // direct values of Printing.
                    case "SCALEDRAWING": return IniWert(reader, ref DAT.A.InitPrintZoomDraw);
                    case "SCALEPRINTER": return IniWert(reader, ref DAT.A.InitPrintZoomPrinter);
                    case "OPTION": return IniWert(reader, ref DAT.A.InitPrintOption);
                    case "ORIENTATION": return IniWert(reader, ref DAT.A.InitPrintOrientation);
                }
                return null;
            });
        }

        /// <summary>PAPER, as SavePaper writes it.</summary>
        private static bool ReadIni_PAPER(XmlReader reader)
        {
            return ReadChildElements(reader, "PAPER", n =>
            {
                switch (n)
                {
                    // Fills Paper_DataDefault: size and format codes, portrait flag, width, height
                    // and margin.
                    case "SIZE": return IniWert(reader, ref DAT.A.Paper_DataDefault.Papierformat);
                    case "FORMAT": return IniWert(reader, ref DAT.A.Paper_DataDefault.Format);
                    case "PORTRAIT": return IniWert(reader, ref DAT.A.Paper_DataDefault.Hochformat);
                    case "BREADTH": return IniWert(reader, ref DAT.A.Paper_DataDefault.Papier_Breite);
                    case "HEIGHT": return IniWert(reader, ref DAT.A.Paper_DataDefault.Papier_Hoehe);
                    case "MARGIN": return IniWert(reader, ref DAT.A.Paper_DataDefault.Papier_Rand);
                }
                return null;
            });
        }

        #endregion
    }
}
