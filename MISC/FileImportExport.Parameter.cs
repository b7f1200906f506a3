using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using INI_FILE_HANDLING;

namespace MISC
{
    /// <summary>
    /// Choosing and loading a machine parameter file by its path: the XML file SavePrivateIniXMLFile
    /// writes or a classic INI file, which INI_FILE_HANDLING reads. Also the check of a written file
    /// and the project file of the 3D scan.
    /// </summary>
    public partial class FileImportExport
    {
        /// <summary>
        /// Tells the kind of parameter file: 1 for the XML file (root element nccad8.ini), 0 for a
        /// classic INI file, -1 when the file cannot be opened. ErrorCode is 0, or 1 when the file
        /// cannot be opened.
        /// </summary>
        public static int CheckIniFileType(string PathFilename, ref int ErrorCode)
        {
            ErrorCode = 0;
            try
            {
                using (StreamReader sr = new StreamReader(PathFilename))
                {
                    string Zeile;
                    while ((Zeile = sr.ReadLine()) != null)
                    {
                        Zeile = Zeile.Trim();
                        if (Zeile.Length == 0) continue;
                        return Zeile.StartsWith("<") ? 1 : 0;
                    }
                }
                return 0;
            }
            catch (Exception)
            {
                ErrorCode = 1;
                return -1;
            }
        }

        /// <summary>
        /// Reads from the XML parameter file only what the choice of a machine needs: whether it is a
        /// lathe (DAT.A.TempIsDrehbank, from MISCELLANEOUS/Lathe) and the machine type
        /// (DAT.A.Maschine.TempMaschinentyp, from MachineType). The working values stay untouched;
        /// as in the INI reading, a machine of OEM 9 without a type of its own counts as its table
        /// or lathe (2000 or 3000).
        /// </summary>
        public static void Load_IsDrehbank_Maschine_IniXMLFile(string PathFilename)
        {
            int MerkTyp = DAT.A.Maschine.Maschinentyp;
            bool Drehbank = DAT.A.TempIsDrehbank;
            int Typ = 0;
            XmlReader reader = null;
            try
            {
                reader = XmlReader.Create(PathFilename, new XmlReaderSettings { IgnoreComments = true });
                reader.MoveToContent();
                DAT.A.Maschine.Maschinentyp = 0;
                ReadChildElements(reader, reader.Name, n =>
                {
                    switch (n)
                    {
                        case "MACHINETYPE": return ReadIniMaschinentyp(reader);
                        case "MISCELLANEOUS":
                            return ReadChildElements(reader, reader.Name, n1 => n1 == "LATHE" ? IniWert(reader, ref Drehbank) : (bool?)null);
                    }
                    return null;
                });
                Typ = DAT.A.Maschine.Maschinentyp;
            }
            catch (Exception)
            {
            }
            finally
            {
                if (reader != null) reader.Close();
                DAT.A.Maschine.Maschinentyp = MerkTyp;
            }
            DAT.A.TempIsDrehbank = Drehbank;
            if (Typ == 0 && DAT.A.OEMmajNccad == 9) Typ = Drehbank ? 3000 : 2000;
            DAT.A.Maschine.TempMaschinentyp = Typ;
        }

        /// <summary>
        /// Loads the parameter file PathFilename as the machine's parameters: the Init values are set
        /// to their defaults, read from the file (XML or classic INI) and taken over as the working
        /// values. ErrorCode is that of the INI reading, or 1 when the file is not there.
        /// </summary>
        public static void LadenParameterMitPfad(string PathFilename, ref int ErrorCode)
        {
            ErrorCode = 0;
            if (!File.Exists(PathFilename))
            {
                ErrorCode = 1;
                return;
            }
            IFH.SetInitParams();
            if (CheckIniFileType(PathFilename, ref ErrorCode) > 0)
                LoadIniXMLFile(PathFilename);
            else
                IFH.LoadIniFile(PathFilename, 65535u, ref ErrorCode);
            UebernahmeIniWerte();
        }

        /// <summary>
        /// Checks that a written parameter file is complete XML by reading it through to its end.
        /// A broken file is reported and gives false.
        /// </summary>
        private static bool PruefXmlFileStruktur(string PathFilename)
        {
            try
            {
                using (XmlReader reader = XmlReader.Create(PathFilename))
                {
                    while (reader.Read()) { }
                }
                return true;
            }
            catch (Exception e)
            {
                SplashScreen.CloseSplashScreen();
                MessageBox.Show("Fehler in der Datei\r\n" + PathFilename + "\r\n" + e.Message, "Entwickler-Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// The machine element inside MachineType of a file written from a parameter structure; the
        /// structure holds no machine type, so it names the machine of DAT.A.Maschine.Maschinentyp
        /// exactly as SaveMachinetype does.
        /// </summary>
        private static void SaveMachinetypeUsingParamStruct(XmlWriter writer, STRUDAT.Strukturen.PARAMETER prmtr)
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Fragment }))
            {
                SaveMachinetype(w);
            }
            using (XmlReader r = XmlReader.Create(new StringReader(sb.ToString()), new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment }))
            {
                r.MoveToContent();
                ReadChildElements(r, r.Name, n =>
                {
                    writer.WriteStartElement(r.Name);
                    writer.WriteEndElement();
                    return null;
                });
            }
        }

        /// <summary>Writes the scan project DAT.A.M3DCABprojekt[0] in the layout M3DS_LoadProjectData reads.</summary>
        public static void M3DS_SaveProjectData(string FileName)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "  ";
            using (XmlWriter writer = XmlWriter.Create(FileName, settings))
            {
                DAT.A.M3DCAB_PROJECT P = DAT.A.M3DCABprojekt[0];
                writer.WriteStartDocument();
                writer.WriteStartElement("PROJECTDATA");
                Xml.WriteTextElement(writer, "PROJECT_NAME", P.ProjektName ?? "");
                Xml.WriteElementWithSimpleAttribute(writer, "PROJECT_TYPE", P.Projekttyp);
                Xml.WriteElementWithSimpleAttribute(writer, "PICTURES_NUMBER", P.BilderAnzahl);
                Xml.WriteTextElement(writer, "PICTURE_PATH", P.BilderSpeicherpfad ?? "");
                Xml.WriteTextElement(writer, "LASER_COLOR", P.LaserFarbe.Name);
                Xml.WriteElementWithSimpleAttribute(writer, "LASERPOSITION_RIGHT", P.LaserPositionRechts);
                Xml.WriteElementWithSimpleAttribute(writer, "REFERENCE_0_DEGREE", P.pix0gradReferenz);
                Xml.WriteElementWithSimpleAttribute(writer, "REFERENCE_45_DEGREE", P.pix45gradReferenz);
                Xml.WriteElementWithSimpleAttribute(writer, "SNAPSHOTMODE_AUTOMATIC", P.SnapshotModusAutomatisch);
                Xml.WriteElementWithSimpleAttribute(writer, "STEP", P.Step);
                Xml.WriteElementWithAttribute(writer, "REFERENCE_RADIUS", P.ReferenzRadius);
                Xml.WriteElementWithSimpleAttribute(writer, "DIFFERENCEVALUE", P.intDifferenzwert);
                Xml.WriteElementWithSimpleAttribute(writer, "THRESHOLD", P.intSchwellwert);
                Xml.WriteElementWithSimpleAttribute(writer, "POINTDISTANCE", P.intReduktionsFaktor);
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }
    }
}
