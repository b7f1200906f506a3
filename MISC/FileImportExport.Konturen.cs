using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Xml;
using INI_FILE_HANDLING;

namespace MISC
{
    /// <summary>
    /// The contour file of a 3D scan (the contours found in the scan pictures together with the
    /// picture without drawn lines), the lathe check of a parameter file, the reset of the
    /// backlash values and the service file.
    /// </summary>
    public partial class FileImportExport
    {
        /// <summary>
        /// Writes the contours of scan project FileNr (its name, kind, number of contours and
        /// length come from DAT.A.M3DCABprojekt[FileNr]) and the picture to FileName.
        /// </summary>
        public static void SaveContoursImageFile(string FileName, DAT.A.CONTOURPOINT[][] Konturen, Image Bild, int FileNr)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, IndentChars = "  " };
            using (XmlWriter writer = XmlWriter.Create(FileName, settings))
            {
                DAT.A.M3DCAB_PROJECT P = DAT.A.M3DCABprojekt[FileNr];
                writer.WriteStartDocument();
                writer.WriteStartElement("CONTOURSIMAGE");
                Xml.WriteTextElement(writer, "PROJECT_NAME", P.ProjektName ?? "");
                Xml.WriteElementWithSimpleAttribute(writer, "PROJECT_TYPE", P.Projekttyp);
                Xml.WriteElementWithSimpleAttribute(writer, "NUMBERCONTOUR", P.AnzahlKonturen);
                Xml.WriteElementWithAttribute(writer, "LENGTH", P.LaengeY);
                writer.WriteStartElement("CONTOURS");
                foreach (DAT.A.CONTOURPOINT[] Kontur in Konturen ?? new DAT.A.CONTOURPOINT[0][])
                {
                    writer.WriteStartElement("CONTOUR");
                    foreach (DAT.A.CONTOURPOINT Punkt in Kontur ?? new DAT.A.CONTOURPOINT[0]) Xml.WriteContourPoint(writer, "P", Punkt);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                if (Bild != null) Xml.WriteBitmap(writer, new Bitmap(Bild));
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        /// <summary>
        /// Reads a contour file into Konturen, Bild and the project data of DAT.A.M3DCABprojekt[FileNr];
        /// SpeicherPfadDatei becomes the file read.
        /// </summary>
        public static void LoadContoursImageFile(string FileName, ref DAT.A.CONTOURPOINT[][] Konturen, ref Bitmap Bild, int FileNr, ref string SpeicherPfadDatei)
        {
            var Liste = new System.Collections.Generic.List<DAT.A.CONTOURPOINT[]>();
            Bitmap bmp = Bild;
            using (XmlReader reader = XmlReader.Create(FileName, new XmlReaderSettings { IgnoreComments = true }))
            {
                reader.MoveToContent();
                ReadChildElements(reader, reader.Name, n =>
                {
                    switch (n)
                    {
                        case "PROJECT_NAME": return Xml.ReadTextElement(reader, "PROJECT_NAME", ref DAT.A.M3DCABprojekt[FileNr].ProjektName);
                        case "PROJECT_TYPE": return Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.M3DCABprojekt[FileNr].Projekttyp);
                        case "NUMBERCONTOUR": return Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.M3DCABprojekt[FileNr].AnzahlKonturen);
                        case "LENGTH": return Xml.ReadElementWithAttribute(reader, ref DAT.A.M3DCABprojekt[FileNr].LaengeY);
                        case "IMAGE": return Xml.ReadBitmap(reader, "IMAGE", ref bmp);
                        case "CONTOURS":
                            return ReadChildElements(reader, "CONTOURS", n1 =>
                            {
                                if (n1 != "CONTOUR") return null;
                                var Punkte = new System.Collections.Generic.List<DAT.A.CONTOURPOINT>();
                                bool ok = ReadChildElements(reader, "CONTOUR", n2 =>
                                {
                                    if (n2 != "P") return null;
                                    DAT.A.CONTOURPOINT Punkt = new DAT.A.CONTOURPOINT();
                                    bool r = Xml.ReadContourPoint(reader, "P", ref Punkt);
                                    Punkte.Add(Punkt);
                                    return r;
                                });
                                Liste.Add(Punkte.ToArray());
                                return ok;
                            });
                    }
                    return null;
                });
            }
            Konturen = Liste.ToArray();
            Bild = bmp;
            SpeicherPfadDatei = FileName;
        }

        /// <summary>
        /// Reads whether the parameter file PathFilename (the machine's file DAT.A.IniPathFileName
        /// when none is given) is for a lathe, into DAT.A.TempIsDrehbank and the machine type into
        /// DAT.A.Maschine.TempMaschinentyp. False when there is no such file.
        /// </summary>
        public static bool LoadIsDrehbank_IniFile(string PathFilename = null)
        {
            if (PathFilename == null) PathFilename = DAT.A.IniPathFileName;
            if (string.IsNullOrEmpty(PathFilename) || !File.Exists(PathFilename)) return false;
            int Fehler = 0;
            if (CheckIniFileType(PathFilename, ref Fehler) > 0)
                Load_IsDrehbank_Maschine_IniXMLFile(PathFilename);
            else
                IFH.Load_IsDrehbank_IniFile(PathFilename, MiscConst.MAXINDIVALVARS, ref Fehler, ref DAT.A.Maschine.TempMaschinentyp);
            return true;
        }

        /// <summary>Backlash compensation off, no backlash on any axis.</summary>
        public static void InitialisiereUmkehrSpielStruct(ref DAT.A.UMKEHRSPIEL US)
        {
            US = new DAT.A.UMKEHRSPIEL();
        }

        /// <summary>
        /// Puts a service file (ServiceDatei.zip) on the desktop for the support: the machine
        /// parameter file, the user settings and the computer details.
        /// </summary>
        public static void CreateServiceFile()
        {
            string Desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            Directory.CreateDirectory(Desktop);
            string Ziel = Path.Combine(Desktop, "ServiceDatei.zip");
            if (File.Exists(Ziel)) File.Delete(Ziel);
            using (ZipArchive Archiv = ZipFile.Open(Ziel, ZipArchiveMode.Create))
            {
                foreach (string Datei in new[] { DAT.A.IniPathFileName, DAT.A.UserIniFileName })
                    if (!string.IsNullOrEmpty(Datei) && File.Exists(Datei)) Archiv.CreateEntryFromFile(Datei, Path.GetFileName(Datei));
                using (StreamWriter sw = new StreamWriter(Archiv.CreateEntry("Systeminfo.txt").Open()))
                    sw.Write(myIFH.GetComputerInfos());
            }
        }
    }
}
