/*
 * Loads a saved drawing into the per-file slots of the shared DAT.A state, and loads or saves the
 * program's settings file. LoadDrawing asks GetCadFileVersion for the file version. It either only
 * flags the slot, hands older files to LoadOldNccadFile, or parses the XML itself. In that case
 * each top-level element name goes to a section reader that consumes input up to its own end tag
 * and hands control back to the main loop. After parsing it derives the scale factors, grows the
 * undo array and, for files older than the current version, hides records in invisible groups.
 * WriteCADPlane writes one plane under the element names ReadCADPlane matches case-insensitively,
 * so a written plane can be read back. LoadPrivateIniFile loads defaults, then the first settings
 * file it finds, then always applies the values through UebernahmeIniWerte.
 */
using DAT;
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace MISC
{
    public partial class FileImportExport
    {

        /// <summary>
        /// Writes one CAD_PLANES record as an element called Name, with one child element per
        /// field. The caller must have the writer inside an open parent element; this method opens
        /// and closes its own element, so the output stays balanced. ReadCADPlane picks fields by
        /// upper-cased name, so the child order here does not matter for reading, but each field
        /// must keep the same helper pairing (simple attribute, attribute or text) on both sides.
        /// </summary>
        private static void WriteCADPlane(System.Xml.XmlWriter writer, string Name, STRUDAT.Strukturen.CAD_PLANES CP)
        {
            writer.WriteStartElement(Name);

            // Number, Visible, Locked, Active, Collapsed, GroupsCount, PlaneORDERNR and
            // AUSBEZREFFLAG use the simple-attribute form, and ReadCADPlane reads them back with
            // ReadElementWithSimpleAttribute.
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Number", CP.Nr);
            // The name is written as element text, not as an attribute. ReadCADPlane reads it back
            // with ReadTextElement under the tag NAME.
            INI_FILE_HANDLING.Xml.WriteTextElement(writer, "Name", CP.Name);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Visible", CP.Visible);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Locked", CP.Gesperrt);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Active", CP.Aktiv);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Collapsed", CP.Collapsed);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "GroupsCount", CP.CAD_Groups_Count);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "PlaneORDERNR", CP.PlaneOrderNr);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "AUSBEZREFFLAG", CP.AusBezRefFlag);
            // This field uses the other attribute helper, and ReadCADPlane pairs it with
            // ReadElementWithAttribute. Switching only one side would break the round trip.
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "PosAxisOfRotation", CP.HilfsliniePosY);
            // The plane's technology data is nested as a CAMDATA child element, which ReadCADPlane
            // passes to ReadCAMDATAEbene.
            WriteCAMDATAEbene(writer, "CAMDATA", CP.Technologie);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Fills slot FileNr of the DAT.A tables from FileName. sk_sy_gr is passed on to
        /// ReadCAD_DATA and EasyRunSTL to ReadQuickAndSimple; neither is touched otherwise. Section
        /// readers report failure through Erfolgreich, but parsing goes on after a failed section.
        /// </summary>
        public static void LoadDrawing(string FileName, int FileNr, ref STRUDAT.Strukturen.SKALIEREN_SYMBOL_GROESSE sk_sy_gr, ref STRUDAT.Strukturen.EASYRUNSTL EasyRunSTL)
        {
            // LetztesSpeichernLW and LetztesSpeichernAW receive the FILESAVED and FILESAVEDLOCAL
            // timestamps and live only for this call.
            DateTime LetztesSpeichernLW = new DateTime();
            DateTime LetztesSpeichernAW = new DateTime();
            bool Erfolgreich = true;
            // CD_Count_befor holds the record count before parsing, so the number of records added
            // by this file can be worked out afterwards.
            int CD_Count_befor = 0;
            int CD_Count_after = 0;
            short FileVersion = 0;
            string Applicationname = "";
            bool AnzahlGruppenErreicht = false;

            // The path is stored first, so the slot keeps the file name whichever version branch
            // runs below.
            DAT.A.File_Data[FileNr].PathFileName = FileName;
            Applicationname = DAT.A.File_Data[FileNr].PathFileName + "- nccad8";
            // The application name is the path followed by "- " and the lower-cased product name.
            // It is stored in DAT.A.Anwendungsname.
            Applicationname = DAT.A.File_Data[FileNr].PathFileName + "- " + Application.ProductName.ToLower();
            DAT.A.Anwendungsname = Applicationname;

            // The version decides the branch. For example, 1 only sets the flag, 5 goes to
            // LoadOldNccadFile, and 9 or more is parsed as XML here.
            FileVersion = GetCadFileVersion(FileName);

            if (FileVersion < 2)
            {
                // For versions below 2 nothing is read from the file; only FlagSpeichern_Neu of
                // the slot is set to 3.
                DAT.A.File_Data[FileNr].FlagSpeichern_Neu = 3;
            }
            else
                if (FileVersion <= 8)
                {
                    // Versions 2 to 8 inclusive are loaded by LoadOldNccadFile, and the slot is
                    // then flagged with 3 just like the oldest files.
                    LoadOldNccadFile(FileName, FileVersion, FileNr);
                    DAT.A.File_Data[FileNr].FlagSpeichern_Neu = 3;
                }
                else
                {
                    // The dimension scales are reset to 1 before parsing, so a file without
                    // DIMENSIONSCALE still leaves usable values. These three lines index the slot
                    // DAT.A.FileNr.
                    DAT.A.File_Data[DAT.A.FileNr].BemassMasstab = 1d;
                    DAT.A.File_Data[DAT.A.FileNr].BemassMasstabN = 1d;
                    DAT.A.File_Data[DAT.A.FileNr].BemassMasstabZ = 1d;

                    // 799 is also at or below the 801 threshold in ReadCADGROUPS, so a file
                    // without this element stores its groups starting at index 1.
                    DAT.A.File_Data[FileNr].ActFileVersion = 799;    // Default, falls Element ActfileVersion nicht vorhanden ist

                    DAT.A.File_Data[FileNr].FlagSpeichern_Neu = 0;
                    System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                    // This snapshot is compared after the loop with the new CAD_Daten_Count to get
                    // the number of records this file added.
                    CD_Count_befor = DAT.A.File_Data[FileNr].CAD_Daten_Count;
                    // The reader validates against the document's DTD and parses it. With
                    // XmlResolver set to null, no external DTD or entity is fetched.
                    settings.ValidationType = System.Xml.ValidationType.DTD;
                    settings.DtdProcessing = System.Xml.DtdProcessing.Parse;
                    settings.XmlResolver = null;
                    System.Xml.XmlReader reader = System.Xml.XmlReader.Create(FileName, settings);
                    // Each section reader below reads forward to the end tag of its own element
                    // and returns. The main loop then carries on with the next sibling, so
                    // sections may appear in any order. Values read from earlier elements still
                    // affect later ones.
                    while (reader.Read())
                    {
                        switch (reader.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                // Element names are compared upper-cased with the invariant
                                // culture, so the case used in the file does not matter.
                                switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                                {
                                    // The root element is not consumed, so the next Read steps
                                    // into its children.
                                    case "DRAWING":
                                        break;
                                    case "CADOBJECTS":
                                        // The value read into CD_Count_after here is replaced
                                        // after the loop by the count of records actually added.
                                        if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref CD_Count_after) == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        break;
                                    case "DRAWINGTYPE":
                                        // The drawing mode read here is checked by WORKPIECE,
                                        // QUICKANDSIMPLE and CONTOURANDBODY. DRAWINGTYPE must
                                        // therefore come before them in the file, or those checks
                                        // see the slot's previous mode.
                                        if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.File_Data[FileNr].Betriebsmode) == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        break;
                                    case "FILEVERSION":
                                        // FILEVERSION must come before WORKPIECE and CADGROUPS,
                                        // since both look at ActFileVersion. If the read fails,
                                        // the version falls back to 799.
                                        if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.File_Data[FileNr].ActFileVersion) == false)
                                        {
                                            Erfolgreich = false;
                                            DAT.A.File_Data[FileNr].ActFileVersion = 799;
                                        }
                                        else
                                        {
                                            // Versions 807 to 809 are treated as 806. For example,
                                            // 808 becomes 806, while 806 and 810 stay as they are.
                                            if (DAT.A.File_Data[FileNr].ActFileVersion > 806 && DAT.A.File_Data[FileNr].ActFileVersion < 810) DAT.A.File_Data[FileNr].ActFileVersion = 806;
                                        }
                                        break;
                                    case "WITHTOOLCHANGE":
                                        if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.File_Data[FileNr].WithToolChange) == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        break;
                                    case "WITHTOOLCORRECTIONMEMORY":
                                        if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.File_Data[FileNr].WithToolCorrectionMemory) == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        break;
                                    case "FILESAVED":
                                        // The saved timestamps go only into the local DateTime
                                        // variables.
                                        if (INI_FILE_HANDLING.Xml.ReadElementWithAttribute(reader, ref LetztesSpeichernLW) == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        break;
                                    case "FILESAVEDLOCAL":
                                        if (INI_FILE_HANDLING.Xml.ReadElementWithAttribute(reader, ref LetztesSpeichernAW) == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        break;
                                    case "NPLANE":
                                        // The NEbene value read here is overwritten after the loop
                                        // with AutomMehrseitenbetrieb.
                                        if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.File_Data[FileNr].NEbene) == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        break;
                                    case "AUTOMATICMULTISIDEDMACHINING":
                                        if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.File_Data[FileNr].AutomMehrseitenbetrieb) == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        break;
                                    case "WORKPIECE":
                                        // The workpiece dimensions and material go into
                                        // Werkstueckabmessungen[FileNr].
                                        if (ReadWORKPIECE(reader, ref DAT.A.Werkstueckabmessungen[FileNr], "WORKPIECE") == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        // In every mode except the two turning modes, the material
                                        // colour of files older than the current version is
                                        // lightened. Each channel gets 0.3 added, so 0.5 becomes
                                        // 0.8. No upper limit is applied here. The mode is taken
                                        // from the DAT.A.FileNr slot.
                                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != (int)DAT.A.Mode.CADCAM_Drehen &&
                                            DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != (int)DAT.A.Mode.CAD_Drehen)
                                            if (DAT.A.File_Data[FileNr].ActFileVersion < DAT.A.ActFileVersion)   // Werkstück hell machen
                                            {
                                                DAT.A.Werkstueckabmessungen[FileNr].Werkstoff.Farbe_R += 0.3f;
                                                DAT.A.Werkstueckabmessungen[FileNr].Werkstoff.Farbe_G += 0.3f;
                                                DAT.A.Werkstueckabmessungen[FileNr].Werkstoff.Farbe_B += 0.3f;
                                            }
                                        // The loaded workpiece is kept as the default for the
                                        // combined turn-and-mill mode in its own field, and for
                                        // every other mode in Werkstueckabmessungen_Vorgabe.
                                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int)DAT.A.Mode.CADCAM_DrehenUndFraesen)
                                        {
                                            DAT.A.WerksAbmesDrehenFraesen_Vorgabe = DAT.A.Werkstueckabmessungen[FileNr]; // Kopie merken
                                        }
                                        else
                                        {
                                            DAT.A.Werkstueckabmessungen_Vorgabe = DAT.A.Werkstueckabmessungen[FileNr]; // Kopie merken
                                        }
                                        break;
                                    case "GRIDCATCH":
                                        // The grid, dimension scale, paper and user info readers
                                        // write straight into the FileNr slots of the shared
                                        // tables.
                                        if (ReadGRIDCATCH(reader, FileNr) == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        break;
                                    case "DIMENSIONSCALE":
                                        if (ReadDIMENSIONSCALE(reader, FileNr) == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        break;
                                    case "PAPER":
                                        if (ReadPAPER(reader, FileNr) == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        break;
                                    case "USERINFO":
                                        if (ReadUSERINFO(reader, ref DAT.A.File_Data[FileNr]) == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        break;
                                    case "CADPLANES":
                                        // Fills CAD_Planes[FileNr] from index 1 and sets
                                        // CAD_Planes_Count[FileNr] to the number of CADPLANE
                                        // elements read.
                                        if (ReadCADPlanes(reader, "CADPLANES", FileNr, ref DAT.A.CAD_Planes_Count[FileNr],
                                            ref DAT.A.CAD_Planes[FileNr]) == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        break;
                                    case "CADGROUPS":
                                        // ReadCADGROUPS sets AnzahlGruppenErreicht when a plane
                                        // lists more groups than it stores.
                                        if (ReadCADGROUPS(reader, "CADGROUPS", FileNr, ref DAT.A.CAD_Groups[FileNr], ref AnzahlGruppenErreicht) == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        if (AnzahlGruppenErreicht == true)
                                        {
                                            // One warning is shown per CADGROUPS element that
                                            // overflowed. The flag is then cleared so a later
                                            // element starts fresh.
                                            MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1(10456, DAT.A.MaxAnzahlGruppenProEbene.ToString()),
                                                Sprache_nccad.TexteNccad.GetText(4562), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            AnzahlGruppenErreicht = false;
                                        }
                                        break;
                                    case "CAD_DATA":
                                        // Reads the drawing records, which raises CAD_Daten_Count
                                        // and so feeds the count worked out after the loop.
                                        if (ReadCAD_DATA(reader, FileNr, ref sk_sy_gr) == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        break;
                                    case "PCB":
                                        if (ReadPCB(reader, "PCB", FileNr, ref DAT.A.GruppePCB[FileNr]) == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        break;
                                    case "QUICKANDSIMPLE":
                                        // QUICKANDSIMPLE is read only in its matching mode.
                                        // Otherwise nothing is consumed here, and the loop goes on
                                        // into the element's child nodes.
                                        if (DAT.A.File_Data[FileNr].Betriebsmode == (int)DAT.A.Mode.CADCAM_QuickAndSimple)
                                        {
                                            if (ReadQuickAndSimple(reader, "QUICKANDSIMPLE", FileNr, ref EasyRunSTL) == false)
                                                Erfolgreich = false;
                                        }
                                        break;
                                    case "CONTOURANDBODY":
                                        // CONTOURANDBODY works the same way: it is read only when
                                        // the slot's mode is ContourAndBody.
                                        if (DAT.A.File_Data[FileNr].Betriebsmode == (int)DAT.A.Mode.ContourAndBody)
                                        {
                                            if (ReadContourAndBody(reader, "CONTOURANDBODY", FileNr) == false)
                                                Erfolgreich = false;
                                        }
                                        break;
                                    case "BITMAPARRAY":
                                        // Fills the bitmap index and array of the FileNr slot.
                                        if (ReadBitmapArray(reader, "BITMAPARRAY", FileNr, ref DAT.A.BitmapIndex[FileNr], ref DAT.A.BitmapArray[FileNr]) == false)
                                        {
                                            Erfolgreich = false;
                                        }
                                        break;
                                    default:
                                        // Unknown elements are skipped whole: closing the subtree
                                        // reader moves the main reader to the end of that element.
                                        reader.ReadSubtree().Close();
                                        break;
                                }
                                break;
                            // Comments, whitespace and end tags need no action. End tags of the
                            // root and of skipped children simply pass by.
                            case System.Xml.XmlNodeType.Comment:
                                break;
                            case System.Xml.XmlNodeType.Whitespace:
                                break;
                            case System.Xml.XmlNodeType.EndElement:
                                break;
                            case System.Xml.XmlNodeType.SignificantWhitespace:
                            default:
                                // All other node kinds are skipped, for example text, the XML
                                // declaration and the document type.
                                reader.Skip();
                                break;
                        }
                    }

                    // The number of records added by this file: the count now, minus the snapshot
                    // taken before parsing.
                    CD_Count_after = DAT.A.File_Data[FileNr].CAD_Daten_Count - CD_Count_befor;

                    reader.Close();

                    DAT.A.File_Data[FileNr].FlagSpeichern_Neu = 0;

                    // If the record array has grown past the undo array, the undo array's first
                    // dimension is enlarged to match, keeping its second dimension. Sizes are
                    // upper bound plus one. For example, an upper bound of 120 against 100 resizes
                    // the undo array to 121 rows.
                    if (DAT.A.CAD_Daten[FileNr].GetUpperBound(0) > DAT.A.CAD_Daten_Undo[FileNr].GetUpperBound(0))
                        KOSY_UTILS.AllgUtils.ResizeMultidArray(ref DAT.A.CAD_Daten_Undo[FileNr], DAT.A.CAD_Daten[FileNr].GetUpperBound(0) + 1, DAT.A.CAD_Daten_Undo[FileNr].GetUpperBound(1) + 1);

                    // This replaces whatever NPLANE held in the file.
                    DAT.A.File_Data[FileNr].NEbene = DAT.A.File_Data[FileNr].AutomMehrseitenbetrieb; // einmalige Festlegung beim Programmstart

                    // A zero or negative numerator or denominator is forced to 1 before dividing,
                    // so the ratio is never a division by zero. For example, N=2 and Z=0 gives Z=1
                    // and BemassMasstab 2.
                    if (DAT.A.File_Data[FileNr].BemassMasstabZ <= 0) DAT.A.File_Data[FileNr].BemassMasstabZ = 1d;
                    if (DAT.A.File_Data[FileNr].BemassMasstabN <= 0) DAT.A.File_Data[FileNr].BemassMasstabN = 1d;
                    DAT.A.File_Data[FileNr].BemassMasstab = DAT.A.File_Data[FileNr].BemassMasstabN / DAT.A.File_Data[FileNr].BemassMasstabZ;

                    // The drawing scale is guarded the same way. For example, MassNatur 5 and
                    // MassZeichnung 1 give Massstab 5, and a stored 0 for either one becomes 1.
                    if (DAT.A.File_Data[FileNr].MassZeichnung <= 0) DAT.A.File_Data[FileNr].MassZeichnung = 1d;
                    if (DAT.A.File_Data[FileNr].MassNatur <= 0) DAT.A.File_Data[FileNr].MassNatur = 1d;
                    DAT.A.File_Data[FileNr].Massstab = DAT.A.File_Data[FileNr].MassNatur / DAT.A.File_Data[FileNr].MassZeichnung;


                    if (DAT.A.File_Data[FileNr].ActFileVersion < DAT.A.ActFileVersion)
                    {
                        // ab Version 753/754 wird die Gruppeninvertierung entfernt und auf 32 Gruppen beschränkt
                        // Im Programm ist dieses erst ab der Version 757 berücksichtigt, daher Änderungen älterer Dateien nachziehen
                        for (int iPlane = 1; iPlane <= DAT.A.CAD_Planes_Count[DAT.A.FileNr]; iPlane++)
                        {
                            // Groups are walked from 0 up to and including CAD_Groups_Count, and
                            // planes from 1.
                            for (int iGruppe = 0; iGruppe <= DAT.A.CAD_Planes[DAT.A.FileNr][iPlane].CAD_Groups_Count; iGruppe++)
                            {
                                // A record matches by group number alone. An invisible group 3 on
                                // any plane therefore hides every record of group 3, whatever its
                                // plane.
                                if (!DAT.A.CAD_Groups[DAT.A.FileNr][iGruppe, iPlane].Visible)
                                {
                                    for (int iCad = 1; iCad <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; iCad++)
                                    {
                                        if (DAT.A.CAD_Daten[DAT.A.FileNr][iCad].Technologie.Group == iGruppe) DAT.A.CAD_Daten[DAT.A.FileNr][iCad].Visible = false;
                                    }
                                }
                            }
                        }
                    }

                }
        }

        /// <summary>
        /// Reads a CADGROUPS element into CG, indexed [group, plane]. Each NUMBEROFCADGROUPS
        /// element starts the next plane: Groups_Index counts up from 1, and the value read (into
        /// Plane_Nr) becomes that plane's group count. Following CADGROUP elements are stored under
        /// that plane. Returns when the end tag named Name is reached.
        /// </summary>
        private static bool ReadCADGROUPS(System.Xml.XmlReader reader, string Name, int FileNr, ref STRUDAT.Strukturen.CAD_GROUPS[,] CG, ref bool AnzahlGruppenErreicht)
        {
            bool Erfolgreich = true;
            bool EndeElement = false;
            int Groups_Index = 0;
            int count = 0;
            int Plane_Nr = -1;

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case System.Xml.XmlNodeType.Element:
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "NUMBEROFCADGROUPS": // ist Attribut von CADPLANE ! // Zähler: Anzahl aktuell benutzter Gruppen (bis 32) auf der Ebene
                                // Despite its name, Plane_Nr receives the number of groups used on
                                // the plane.
                                Erfolgreich = INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref Plane_Nr);
                                Groups_Index++;
                                // The group count is capped at MaxAnzahlGruppenProEbene. Values
                                // below the limit are kept, and anything at or above it is stored
                                // as the limit.
                                if (Plane_Nr < DAT.A.MaxAnzahlGruppenProEbene)
                                {
                                    DAT.A.CAD_Planes[FileNr][Groups_Index].CAD_Groups_Count = Plane_Nr; // Anzahl aktuell benutzter Gruppen (bis 32)
                                }
                                else
                                {
                                    DAT.A.CAD_Planes[FileNr][Groups_Index].CAD_Groups_Count = DAT.A.MaxAnzahlGruppenProEbene;
                                }
                                // The start index depends on the file version. For files newer
                                // than 801, the first group is stored at index 0 (count goes -1 to
                                // 0). For 801 and older it is stored at index 1. The default
                                // version 799 follows the older rule.
                                if (DAT.A.File_Data[FileNr].ActFileVersion > 801)
                                {
                                    count = -1;    // Index für Gruppennummer ausgelesener Daten
                                }
                                else
                                {
                                    count = 0;    // Index für Gruppennummer ausgelesener Daten
                                }
                                break;
                            case "CADGROUP":
                                // Groups are stored while count is below the limit, so the highest
                                // index written is MaxAnzahlGruppenProEbene. A further CADGROUP
                                // only sets AnzahlGruppenErreicht, and its content is not stored
                                // in CG.
                                if (count < DAT.A.MaxAnzahlGruppenProEbene)
                                {
                                    count++;
                                    // The first dimension of CG is grown to fit the new group
                                    // index, keeping the plane dimension. Because CG is passed by
                                    // ref, the resized array reaches the caller's DAT.A.CAD_Groups
                                    // slot.
                                    if (count > CG.GetUpperBound(0)) KOSY_UTILS.AllgUtils.ResizeMultidArray(ref CG, count + 1, CG.GetUpperBound(1) + 1);
                                    Erfolgreich = ReadCADGROUP(reader, "CADGROUP", ref CG[count, Groups_Index], ref AnzahlGruppenErreicht); //ruft ReadCADGroup()
                                }
                                else
                                {
                                    AnzahlGruppenErreicht = true;
                                }
                                break;
                            default:
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case System.Xml.XmlNodeType.Comment:
                    case System.Xml.XmlNodeType.EndElement:
                        // The loop stops at the end tag whose name equals Name, ignoring case. End
                        // tags of nested elements only pass by.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture)) EndeElement = true;
                        break;
                    case System.Xml.XmlNodeType.Whitespace:
                        break;
                    case System.Xml.XmlNodeType.SignificantWhitespace:
                    default:
                        reader.Skip();
                        break;

                }

                if (EndeElement)
                {
                    break;
                }
            }
            return Erfolgreich;
        }

        /// <summary>
        /// Reads a CADPLANES element into CP from index 1 upward; index 0 is not written here.
        /// NumberOfCadPlanes is set to the number of CADPLANE elements actually read, not to the
        /// NUMBEROFCADPLANES value, which stays in the local PlaneNr.
        /// </summary>
        private static bool ReadCADPlanes(System.Xml.XmlReader reader, string Name, int FileNr, ref int NumberOfCadPlanes, ref STRUDAT.Strukturen.CAD_PLANES[] CP)
        {
            bool Erfolgreich = true;
            bool EndeElement = false;
            int anzCAD_Planes = 0;
            int PlaneNr = 0;

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case System.Xml.XmlNodeType.Element:
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "NUMBEROFCADPLANES":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref PlaneNr) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "CADPLANE":
                                anzCAD_Planes += 1;
                                // The array grows by one element whenever the next index would be
                                // out of range. For example, with length 2: plane 1 fits, plane 2
                                // resizes to 3, and plane 3 resizes to 4.
                                if (!(anzCAD_Planes < CP.Length)) Array.Resize(ref CP, CP.Length + 1);
                                // Each plane is read into its slot through a ref, so fields
                                // missing from the file keep whatever the slot held before.
                                Erfolgreich = ReadCADPlane(reader, "CADPLANE", ref CP[anzCAD_Planes]);
                                break;
                            default:
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case System.Xml.XmlNodeType.Comment:
                    case System.Xml.XmlNodeType.EndElement:
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            EndeElement = true;
                        }
                        break;
                    case System.Xml.XmlNodeType.Whitespace:
                        break;
                    case System.Xml.XmlNodeType.SignificantWhitespace:
                    default:
                        reader.Skip();
                        break;
                }
                if (EndeElement)
                {
                    break;
                }
            }
            // The count is written back only after the end tag, or after the input runs out.
            NumberOfCadPlanes = anzCAD_Planes;
            return Erfolgreich;
        }

        /// <summary>
        /// Fills CP from the child elements of one CADPLANE until its end tag. Only fields present
        /// in the file are assigned; all others keep their previous values.
        /// </summary>
        private static bool ReadCADPlane(System.Xml.XmlReader reader, string Name, ref STRUDAT.Strukturen.CAD_PLANES CP)
        {
            bool Erfolgreich = true;
            bool EndeElement = false;

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case System.Xml.XmlNodeType.Element:
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            // Child names match what WriteCADPlane writes, compared upper-cased.
                            case "NUMBER":    // Index
                                if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref CP.Nr) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;

                            case "NAME":
                                if (INI_FILE_HANDLING.Xml.ReadTextElement(reader, "NAME", ref CP.Name) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "VISIBLE":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref CP.Visible) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "LOCKED":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref CP.Gesperrt) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "ACTIVE":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref CP.Aktiv) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "PLANEORDERNR":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref CP.PlaneOrderNr) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "COLLAPSED":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref CP.Collapsed) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "GROUPSCOUNT":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref CP.CAD_Groups_Count) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "AUSBEZREFFLAG":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref CP.AusBezRefFlag) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "POSAXISOFROTATION":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithAttribute(reader, ref CP.HilfsliniePosY) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            // The nested CAMDATA element is read into the plane's Technologie by
                            // ReadCAMDATAEbene, which must consume up to its own end tag so that
                            // this loop resumes at the next field.
                            case "CAMDATA":
                                if (ReadCAMDATAEbene(reader, "CAMDATA", ref CP.Technologie) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            default:
                                // Unknown children are skipped with their whole subtree.
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case System.Xml.XmlNodeType.Comment:
                    case System.Xml.XmlNodeType.EndElement:
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            EndeElement = true;
                        }
                        break;
                    case System.Xml.XmlNodeType.Whitespace:
                        break;
                    case System.Xml.XmlNodeType.SignificantWhitespace:
                    default:
                        reader.Skip();
                        break;
                }
                if (EndeElement)
                {
                    break;
                }
            }
            return Erfolgreich;
        }



        /// <summary>
        /// Fills DAT.A.Paper_Data[FileNr] from the children of PAPER: size, format, margin,
        /// orientation and the paper colour's R, G, B and A channels. Unlike the other readers,
        /// this one detects its end by the fixed name PAPER rather than a parameter.
        /// </summary>
        private static bool ReadPAPER(System.Xml.XmlReader reader, int FileNr)
        {
            bool Erfolgreich = true;
            bool EndeElement = false;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case System.Xml.XmlNodeType.Element:
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "BREADTH":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithAttribute(reader, ref DAT.A.Paper_Data[FileNr].Papier_Breite) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "HEIGHT":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithAttribute(reader, ref DAT.A.Paper_Data[FileNr].Papier_Hoehe) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "SIZE":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Paper_Data[FileNr].Papierformat) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "FORMAT":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Paper_Data[FileNr].Format) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "MARGIN":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithAttribute(reader, ref DAT.A.Paper_Data[FileNr].Papier_Rand) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "PORTRAIT":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Paper_Data[FileNr].Hochformat) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "RED":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithAttribute(reader, ref DAT.A.Paper_Data[FileNr].Papierfarbe.R) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "GREEN":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithAttribute(reader, ref DAT.A.Paper_Data[FileNr].Papierfarbe.G) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "BLUE":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithAttribute(reader, ref DAT.A.Paper_Data[FileNr].Papierfarbe.B) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            case "ALPHA":
                                if (INI_FILE_HANDLING.Xml.ReadElementWithAttribute(reader, ref DAT.A.Paper_Data[FileNr].Papierfarbe.A) == false)
                                {
                                    Erfolgreich = false;
                                }
                                break;
                            default:
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    // Only the PAPER end tag ends the loop. The end tags of its children are
                    // passed over.
                    case System.Xml.XmlNodeType.EndElement:
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "PAPER")
                        {
                            EndeElement = true;
                        }
                        break;
                    case System.Xml.XmlNodeType.Comment:
                    case System.Xml.XmlNodeType.Whitespace:
                        break;
                    case System.Xml.XmlNodeType.SignificantWhitespace:
                    default:
                        reader.Skip();
                        break;
                }
                if (EndeElement)
                {
                    break;
                }
            }
            return Erfolgreich;
        }

        /// <summary>
        /// Writes every settings section to DAT.A.IniPathFileName. Any exception is caught and the
        /// method returns silently, so the caller gets no sign of whether the save worked. The
        /// outWert output is not looked at.
        /// </summary>
        public static void SavePrivateIniFile()
        {
            int outWert = 0;
            try
            {
                SavePrivateIniXMLFile(DAT.A.IniPathFileName, DAT.A.SaveSections.All, ref outWert);
            }
            catch (Exception)
            {
                return;
            }
        }


        // Startsetting
        public void LoadPrivateIniFile()
        {
            // LoadPrivateIniFile: SetInitParams loads the default values first, so settings
            // missing from a file, or a missing file altogether, leave the defaults in place.
            int oWert = 0;
            string PathnameIni = "";

            INI_FILE_HANDLING.IFH.SetInitParams();
            PathnameIni = DAT.A.IniPathFileName;
            // The current settings file at DAT.A.IniPathFileName comes first and is read as XML.
            // If no machine is active afterwards, machine 1 is set and points at this file.
            if (System.IO.File.Exists(PathnameIni))
            {
                LoadIniXMLFile(PathnameIni);
                if (DAT.A.ActiveMachineIndex == 0)
                {
                    DAT.A.ActiveMachineIndex = 1;
                    DAT.A.ListedMachineFiles[1] = PathnameIni;
                }
            }
            else if (DAT.A.VersionHaupt < 50)
            {
                // The older file is chosen from the OEM major and minor numbers. Minor values 3,
                // 31 and 33 select one family, 2, 21 and 23 the other. For example, major 1 with
                // minor 31 takes the first branch, and major 3 with any minor falls to the
                // standard file.
                if (DAT.A.OEMmajNccad == 1 & (DAT.A.OEMminNccad == 3 | DAT.A.OEMminNccad == 31 | DAT.A.OEMminNccad == 33))
                {
                    // talvalor drehen
                    PathnameIni = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\kosy\\kosy75\\PD400CNC.ini";
                }
                else if (DAT.A.OEMmajNccad == 1 & (DAT.A.OEMminNccad == 2 | DAT.A.OEMminNccad == 21 | DAT.A.OEMminNccad == 23))
                {
                    // talvalor fräsen
                    PathnameIni = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\kosy\\kosy75\\TALVALOR_Fraesen.ini";
                }
                else if (DAT.A.OEMmajNccad == 2 & (DAT.A.OEMminNccad == 3 | DAT.A.OEMminNccad == 31 | DAT.A.OEMminNccad == 33))
                {
                    // evtavel drehen
                    PathnameIni = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\kosy\\kosy75\\EVTAVEL_Drehen.ini";
                }
                else if (DAT.A.OEMmajNccad == 2 & (DAT.A.OEMminNccad == 2 | DAT.A.OEMminNccad == 21 | DAT.A.OEMminNccad == 23))
                {
                    // evtavel fräsen
                    PathnameIni = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\kosy\\kosy75\\EVTAVEL_Fraesen.ini";
                }
                else
                {
                    // Standard nccad7
                    PathnameIni = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\kosy\\kosy75\\nccad75.ini";
                }
                if (System.IO.File.Exists(PathnameIni))
                {
                    // Older files are read with LoadIniFile and the mask 65535u, unlike the XML
                    // loader used for the current file.
                    INI_FILE_HANDLING.IFH.LoadIniFile(PathnameIni, 65535u, ref oWert);
                    if (DAT.A.ActiveMachineIndex == 0)
                    {
                        DAT.A.ActiveMachineIndex = 1;
                        // In this fallback path, machine 1 is set to DAT.A.IniPathFileName, not to
                        // the older file that was actually read, so later saves go to the current
                        // path.
                        DAT.A.ListedMachineFiles[1] = DAT.A.IniPathFileName;
                    }
                }
                else
                {
                    // Try the old private nccad7 settingsfile
                    PathnameIni = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\kosy\\kosy7\\nccad7.ini";
                    // If no older per-OEM or standard file exists, a still older settings file
                    // under the common application data folder is tried next.
                    if (System.IO.File.Exists(PathnameIni))
                    {
                        INI_FILE_HANDLING.IFH.LoadIniFile(PathnameIni, 65535u, ref oWert);
                        if (DAT.A.ActiveMachineIndex == 0)
                        {
                            DAT.A.ActiveMachineIndex = 1;
                            DAT.A.ListedMachineFiles[1] = DAT.A.IniPathFileName;
                        }
                    }
                    else
                    {
                        // Try the old private nccad4 settingsfile
                        PathnameIni = DAT.A.Root + "\\nccad4.ini";

                        // The last fallback sits in DAT.A.Root and is read with LoadFormerIniFile,
                        // which handles that oldest layout.
                        if (System.IO.File.Exists(PathnameIni))
                        {
                            INI_FILE_HANDLING.IFH.LoadFormerIniFile(PathnameIni, ref oWert);
                            if (DAT.A.ActiveMachineIndex == 0)
                            {
                                DAT.A.ActiveMachineIndex = 1;
                                DAT.A.ListedMachineFiles[1] = DAT.A.IniPathFileName;
                            }
                        }
                    }
                }
            }

            // This runs whether or not any file was found, so the defaults from SetInitParams are
            // applied when nothing was loaded.
            UebernahmeIniWerte();
        }
    }
}
