/*
 * Saves a set of per-user values to an XML file and reads them back into the same static fields of
 * DAT.A and the static UserIniFileVersion. SaveUserIniXMLFile walks those fields in a fixed order
 * and writes them as grouped elements under one root. LoadUserIniFile first calls
 * IFH.SetInitUserParams and then, only if the file exists, hands it to LoadUserXMLFile. That
 * method pulls nodes one at a time and dispatches on the upper-cased element name, either reading
 * a value directly or passing the reader to a group reader that consumes nodes up to its own end
 * tag. The element names written here and the case labels in the readers must stay in step, or a
 * value is silently skipped on load.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Xml;

using IFH = INI_FILE_HANDLING.IFH;
using Xml = INI_FILE_HANDLING.Xml;


namespace MISC
{
    public partial class FileImportExport
    {
        /*------------------------------------------------------------------------
        * [nccaduser.ini] speichern
        * Datei im XMLFormat
        *----------------------------------------------------------------------*/
        public static void SaveUserIniXMLFile(string PathFilename, ref int ErrorCode)
        {
            // Reset before any work so the by-ref value is defined on every path, including the
            // catch branch.
            ErrorCode = 0;

            // UserIniFileVersion wird bei jeder neuen Version hochgesetzt
            UserIniFileVersion = 8000; // für  NCCAD-8

            //--- Datei für's Schreiben öffnen ---
            XmlWriter write = null;

            // Any exception from creating the file, writing an element or flushing ends in the
            // catch below, and the finally block then closes the writer.
            try
            {
                // The indented layout puts one element per line; the readers treat the resulting
                // Whitespace nodes as no-ops, so the formatting has no effect on loading.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = ("  ");

                // XmlWriter.Create with a path creates the file or overwrites an existing one, so
                // each save replaces the whole content.
                write = XmlWriter.Create(PathFilename, settings);
                // Emits the XML declaration; when loading, that node falls into the default branch
                // of the reader's node-type switch.
                write.WriteStartDocument();

                // Records the current culture as an XML comment, for example a line starting
                // "de-DE  deu  DEU" on a German system; the load loop ignores Comment nodes, so
                // this text is informational only.
                write.WriteComment(CultureInfo.CurrentCulture.Name + "  " +
                    CultureInfo.CurrentCulture.ThreeLetterISOLanguageName + "  " +
                    CultureInfo.CurrentCulture.ThreeLetterWindowsLanguageName + "  " +
                    CultureInfo.CurrentCulture.DisplayName + "  " +
                    CultureInfo.CurrentCulture.EnglishName + "");

                //--- nccaduser.ini  ---
                write.WriteStartElement("nccaduser.ini");

                // When loading, the USERINIFILEVERSION case reads this back into the same static
                // field.
                Xml.WriteElementWithSimpleAttribute(write, "UserIniFileVersion", UserIniFileVersion);

                // Read back by the LANGUAGE case, which also copies the value into DAT.A.Sprache.
                Xml.WriteTextElement(write, "Language", DAT.A.InitSprache);

                //--- ZuletztGeöffneteDateien  ---
                write.WriteStartElement("RECENTFILES");
                // Writes one child per array slot, so the count in the file follows the array
                // length at save time.
                for (int i = 0; i < DAT.A.RecentFiles.Length; ++i)
                {
                    // Element names are 1-based: an array of length 3 produces RecentFile1,
                    // RecentFile2 and RecentFile3 for indices 0, 1 and 2.
                    Xml.WriteTextElement(write, "RecentFile" + (i + 1).ToString(), DAT.A.RecentFiles[i]);
                }
                // Closes RECENTFILES; every WriteStartElement in this method is paired with one
                // WriteEndElement so that the root element closes correctly at the end.
                write.WriteEndElement();

                //--- MASTERFORM  ---
                write.WriteStartElement("MASTERFORM");
                // Each window group holds four child elements named after the group; on load the
                // whole group is handed to one reader method picked by the container name.
                Xml.WriteElementWithAttribute(write, "Window_Master_Left", DAT.A.Window_Master_Left);
                Xml.WriteElementWithAttribute(write, "Window_Master_Top", DAT.A.Window_Master_Top);
                Xml.WriteElementWithAttribute(write, "Window_Master_Height", DAT.A.Window_Master_Height);
                Xml.WriteElementWithAttribute(write, "Window_Master_Width", DAT.A.Window_Master_Width);
                // Closes MASTERFORM before the next group starts, so groups are siblings under the
                // root rather than nested.
                write.WriteEndElement();

                //--- TREE  ---
                write.WriteStartElement("TREE");
                // Same four-value layout as MASTERFORM, read back through ReadTree.
                Xml.WriteElementWithAttribute(write, "Window_Tree_Left", DAT.A.Window_Tree_Left);
                Xml.WriteElementWithAttribute(write, "Window_Tree_Top", DAT.A.Window_Tree_Top);
                Xml.WriteElementWithAttribute(write, "Window_Tree_Height", DAT.A.Window_Tree_Height);
                Xml.WriteElementWithAttribute(write, "Window_Tree_Width", DAT.A.Window_Tree_Width);
                write.WriteEndElement();

                //--- DRAWINGPART  ---
                write.WriteStartElement("DRAWINGPART");
                // The XML names differ from the field names; only the element names form the
                // contract with ReadDrawingpart, so renaming a field is harmless but renaming an
                // element needs the same change on the reading side.
                Xml.WriteElementWithAttribute(write, "Window_Drawingpart_Left", DAT.A.Window_Zeichnungsteil_Left);
                Xml.WriteElementWithAttribute(write, "Window_Drawingpart_Top", DAT.A.Window_Zeichnungsteil_Top);
                Xml.WriteElementWithAttribute(write, "Window_Drawingpart_Height", DAT.A.Window_Zeichnungsteil_Height);
                Xml.WriteElementWithAttribute(write, "Window_Drawingpart_Width", DAT.A.Window_Zeichnungsteil_Width);
                write.WriteEndElement();

                //--- ENGRAVINGTEXT  ---
                write.WriteStartElement("EngravingtextPart");
                // The container is written as "EngravingtextPart" in mixed case; the loader
                // upper-cases names, so it matches the case label "ENGRAVINGTEXTPART".
                Xml.WriteElementWithAttribute(write, "Window_Engravingtext_Left", DAT.A.Window_Gravur_Left);
                Xml.WriteElementWithAttribute(write, "Window_Engravingtext_Top", DAT.A.Window_Gravur_Top);
                Xml.WriteElementWithAttribute(write, "Window_Engravingtext_Height", DAT.A.Window_Gravur_Height);
                Xml.WriteElementWithAttribute(write, "Window_Engravingtext_Width", DAT.A.Window_Gravur_Width);
                write.WriteEndElement();

                //--- ENGRAVINGTEXTMAXSL  ---
                write.WriteStartElement("EngravingtextMaxSlPart");
                // Read back by ReadEngravingtextMaxSlpart under the upper-cased container name
                // ENGRAVINGTEXTMAXSLPART.
                Xml.WriteElementWithAttribute(write, "Window_EngravingtextMaxSl_Left", DAT.A.Window_GravurMaxEz_Left);
                Xml.WriteElementWithAttribute(write, "Window_EngravingtextMaxSl_Top", DAT.A.Window_GravurMaxEz_Top);
                Xml.WriteElementWithAttribute(write, "Window_EngravingtextMaxSl_Height", DAT.A.Window_GravurMaxEz_Height);
                Xml.WriteElementWithAttribute(write, "Window_EngravingtextMaxSl_Width", DAT.A.Window_GravurMaxEz_Width);
                write.WriteEndElement();

                //--- ENGRAVINGTEXTMAXML  ---
                write.WriteStartElement("EngravingtextMaxMlPart");
                // Read back by ReadEngravingtextMaxMlpart under the upper-cased container name
                // ENGRAVINGTEXTMAXMLPART.
                Xml.WriteElementWithAttribute(write, "Window_EngravingtextMaxMl_Left", DAT.A.Window_GravurMaxMz_Left);
                Xml.WriteElementWithAttribute(write, "Window_EngravingtextMaxMl_Top", DAT.A.Window_GravurMaxMz_Top);
                Xml.WriteElementWithAttribute(write, "Window_EngravingtextMaxMl_Height", DAT.A.Window_GravurMaxMz_Height);
                Xml.WriteElementWithAttribute(write, "Window_EngravingtextMaxMl_Width", DAT.A.Window_GravurMaxMz_Width);
                write.WriteEndElement();

                //--- TERMINATIONPART  ---
                write.WriteStartElement("TERMINATIONPART");
                // Read back by ReadTerminationpart; the fields written here are the
                // Window_Abschluss_* set.
                Xml.WriteElementWithAttribute(write, "Window_Terminationpart_Left", DAT.A.Window_Abschluss_Left);
                Xml.WriteElementWithAttribute(write, "Window_Terminationpart_Top", DAT.A.Window_Abschluss_Top);
                Xml.WriteElementWithAttribute(write, "Window_Terminationpart_Height", DAT.A.Window_Abschluss_Height);
                Xml.WriteElementWithAttribute(write, "Window_Terminationpart_Width", DAT.A.Window_Abschluss_Width);
                write.WriteEndElement();

                //--- TECHNOLOGY  ---
                write.WriteStartElement("TECHNOLOGY");
                // Read back by ReadTechnology; the four fields are the Window_Technologie_* set.
                Xml.WriteElementWithAttribute(write, "Window_Technology_Left", DAT.A.Window_Technologie_Left);
                Xml.WriteElementWithAttribute(write, "Window_Technology_Top", DAT.A.Window_Technologie_Top);
                Xml.WriteElementWithAttribute(write, "Window_Technology_Height", DAT.A.Window_Technologie_Height);
                Xml.WriteElementWithAttribute(write, "Window_Technology_Width", DAT.A.Window_Technologie_Width);
                write.WriteEndElement();

                //--- NCEDITOR  ---
                write.WriteStartElement("NCEDITOR");
                // Read back by ReadNCEditor under the container name NCEDITOR.
                Xml.WriteElementWithAttribute(write, "Window_NC_Left", DAT.A.Window_NC_Left);
                Xml.WriteElementWithAttribute(write, "Window_NC_Top", DAT.A.Window_NC_Top);
                Xml.WriteElementWithAttribute(write, "Window_NC_Height", DAT.A.Window_NC_Height);
                Xml.WriteElementWithAttribute(write, "Window_NC_Width", DAT.A.Window_NC_Width);
                write.WriteEndElement();

                //--- WIZARDDIALOG  ---
                write.WriteStartElement("WIZARDDIALOG");
                // This group holds only Left and Top, and ReadWizardDialog has case labels for
                // exactly these two names.
                Xml.WriteElementWithAttribute(write, "Window_WizardDialog_Left", DAT.A.Window_WizardDialog_Left);
                Xml.WriteElementWithAttribute(write, "Window_WizardDialog_Top", DAT.A.Window_WizardDialog_Top);
                write.WriteEndElement();

                //--- VIDEO ---
                write.WriteStartElement("VIDEO");
                // ReadVideo has case labels for exactly these four element names in upper case.
                Xml.WriteElementWithAttribute(write, "Window_Video_Left", DAT.A.Window_Video_Left);
                Xml.WriteElementWithAttribute(write, "Window_Video_Top", DAT.A.Window_Video_Top);
                Xml.WriteElementWithAttribute(write, "Window_Video_Height", DAT.A.Window_Video_Height);
                Xml.WriteElementWithAttribute(write, "Window_Video_Width", DAT.A.Window_Video_Width);
                write.WriteEndElement();

                // Dock
                Xml.WriteElementWithSimpleAttribute(write, "Dock", DAT.A.Window_Dock);

                 // neue Farben
                //--- OPENGLCOLORS  ---
                write.WriteStartElement("COLOR");
                //--- COLORPAPER  ---
                write.WriteStartElement("COLORPAPER");
                // Each colour is a float array read at indices 0 to 3 as red, green, blue and
                // alpha; an array shorter than four elements throws here and ends in the catch
                // below.
                Xml.WriteElementWithAttribute(write, "Red", DAT.A.OPGL_ColorZeichenpapier[0]);
                Xml.WriteElementWithAttribute(write, "Green", DAT.A.OPGL_ColorZeichenpapier[1]);
                Xml.WriteElementWithAttribute(write, "Blue", DAT.A.OPGL_ColorZeichenpapier[2]);
                Xml.WriteElementWithAttribute(write, "Alpha", DAT.A.OPGL_ColorZeichenpapier[3]);
                write.WriteEndElement();
                //--- COLOR_SELECTEDOBJEKT  ---
                write.WriteStartElement("COLORSELECTEDOBJEKT");
                // Same four-component layout; ReadColorArray maps the names Red, Green, Blue and
                // Alpha back to indices 0 to 3.
                Xml.WriteElementWithAttribute(write, "Red", DAT.A.OPGL_ColorSelectObject[0]);
                Xml.WriteElementWithAttribute(write, "Green", DAT.A.OPGL_ColorSelectObject[1]);
                Xml.WriteElementWithAttribute(write, "Blue", DAT.A.OPGL_ColorSelectObject[2]);
                Xml.WriteElementWithAttribute(write, "Alpha", DAT.A.OPGL_ColorSelectObject[3]);
                write.WriteEndElement();
                //--- COLOR_LOADEDOBJEKT  ---
                write.WriteStartElement("COLORLOADEDOBJEKT");
                // The same pattern again for DAT.A.OPGL_ColorLoadObject under COLORLOADEDOBJEKT.
                Xml.WriteElementWithAttribute(write, "Red", DAT.A.OPGL_ColorLoadObject[0]);
                Xml.WriteElementWithAttribute(write, "Green", DAT.A.OPGL_ColorLoadObject[1]);
                Xml.WriteElementWithAttribute(write, "Blue", DAT.A.OPGL_ColorLoadObject[2]);
                Xml.WriteElementWithAttribute(write, "Alpha", DAT.A.OPGL_ColorLoadObject[3]);
                write.WriteEndElement();
                //--- COLORGRIDMAIN  ---
                write.WriteStartElement("COLORMAINGRID");
                // The element name COLORMAINGRID, not the comment label above it, is what
                // ReadColor matches.
                Xml.WriteElementWithAttribute(write, "Red", DAT.A.OPGL_ColorGitterHaupt[0]);
                Xml.WriteElementWithAttribute(write, "Green", DAT.A.OPGL_ColorGitterHaupt[1]);
                Xml.WriteElementWithAttribute(write, "Blue", DAT.A.OPGL_ColorGitterHaupt[2]);
                Xml.WriteElementWithAttribute(write, "Alpha", DAT.A.OPGL_ColorGitterHaupt[3]);
                write.WriteEndElement();
                //--- COLORGRIDSUB  ---
                write.WriteStartElement("COLORSUBGRID");
                // As above, ReadColor matches COLORSUBGRID.
                Xml.WriteElementWithAttribute(write, "Red", DAT.A.OPGL_ColorGitterNeben[0]);
                Xml.WriteElementWithAttribute(write, "Green", DAT.A.OPGL_ColorGitterNeben[1]);
                Xml.WriteElementWithAttribute(write, "Blue", DAT.A.OPGL_ColorGitterNeben[2]);
                Xml.WriteElementWithAttribute(write, "Alpha", DAT.A.OPGL_ColorGitterNeben[3]);
                write.WriteEndElement();
                //--- COLORWORKPIECE1  ---
                write.WriteStartElement("COLORWORKPIECEINDIV1");
                // ReadColor routes COLORWORKPIECEINDIV1 to DAT.A.OPGL_ColorWerkstueckIndiv1.
                Xml.WriteElementWithAttribute(write, "Red", DAT.A.OPGL_ColorWerkstueckIndiv1[0]);
                Xml.WriteElementWithAttribute(write, "Green", DAT.A.OPGL_ColorWerkstueckIndiv1[1]);
                Xml.WriteElementWithAttribute(write, "Blue", DAT.A.OPGL_ColorWerkstueckIndiv1[2]);
                Xml.WriteElementWithAttribute(write, "Alpha", DAT.A.OPGL_ColorWerkstueckIndiv1[3]);
                write.WriteEndElement();
                //--- COLORWORKPIECE2  ---
                write.WriteStartElement("COLORWORKPIECEINDIV2");
                // ReadColor routes COLORWORKPIECEINDIV2 to DAT.A.OPGL_ColorWerkstueckIndiv2.
                Xml.WriteElementWithAttribute(write, "Red", DAT.A.OPGL_ColorWerkstueckIndiv2[0]);
                Xml.WriteElementWithAttribute(write, "Green", DAT.A.OPGL_ColorWerkstueckIndiv2[1]);
                Xml.WriteElementWithAttribute(write, "Blue", DAT.A.OPGL_ColorWerkstueckIndiv2[2]);
                Xml.WriteElementWithAttribute(write, "Alpha", DAT.A.OPGL_ColorWerkstueckIndiv2[3]);
                write.WriteEndElement();
                //--- COLORSTL  ---
                write.WriteStartElement("COLORSTL");
                // The last colour group; ReadColor routes it to DAT.A.OPGL_ColorSTL.
                Xml.WriteElementWithAttribute(write, "Red", DAT.A.OPGL_ColorSTL[0]);
                Xml.WriteElementWithAttribute(write, "Green", DAT.A.OPGL_ColorSTL[1]);
                Xml.WriteElementWithAttribute(write, "Blue", DAT.A.OPGL_ColorSTL[2]);
                Xml.WriteElementWithAttribute(write, "Alpha", DAT.A.OPGL_ColorSTL[3]);
                // Closes COLORSTL.
                write.WriteEndElement();
                // This second end tag closes the outer COLOR container, which ReadColor uses as
                // its stop marker.
                write.WriteEndElement();

                //--- STLViewerPosition  ---
                write.WriteStartElement("STLViewerPosition");
                // Four-value group read back by ReadSTLViewerPosition.
                Xml.WriteElementWithAttribute(write, "Window_STLViewer_Left", DAT.A.Window_STLViewer_Left);
                Xml.WriteElementWithAttribute(write, "Window_STLViewer_Top", DAT.A.Window_STLViewer_Top);
                Xml.WriteElementWithAttribute(write, "Window_STLViewer_Height", DAT.A.Window_STLViewer_Height);
                Xml.WriteElementWithAttribute(write, "Window_STLViewer_Width", DAT.A.Window_STLViewer_Width);
                write.WriteEndElement();

                // A single top-level element like Dock and the version, read directly by the
                // OPENGLSIMDISPLAY case without a group reader.
                Xml.WriteElementWithSimpleAttribute(write, "OpenGlSimDisplay", DAT.A.OpenGLAnzeigen);


                // ---------------------------------------------
                write.WriteEndElement();
                //Ende Nccaduser.ini


                // Ende Dokument
                // ---------------------------------------------
                write.WriteEndDocument();
                // Pushes buffered output to the file before the finally block closes the writer.
                write.Flush();
            }
            catch (Exception e)
            {
                // The splash screen is closed before the message box is shown, so the message is
                // not left behind it.
                SplashScreen.CloseSplashScreen();
                // The exception is reported here and not rethrown, so the caller returns normally
                // after a failed save.
                MessageBox.Show("Fehler beim Schreiben der Datei\r\n" + PathFilename + "\r\n" + e.Message,
                    "Entwickler-Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The writer is still null when XmlWriter.Create itself threw, so the check keeps
                // Close from being called on null.
                if (write != null)
                    write.Close();
            }
        }


        //------------------ --- LoadUserIniFile -----------------------------------------------------
        // Die Daten aus der nccaduser.ini-Datei lesen
        //---------------------------------------------------------------------------------------------

        public void LoadUserIniFile()
        {
            // Passed by value to LoadUserXMLFile, so nothing that method does with it reaches this
            // variable.
            int ErrorCode = 0;
            string pfad = "";

            //--- Init-Userparametrer setzen ---
            IFH.SetInitUserParams();

            // The file location comes from DAT.A.UserIniFileName; Save takes its path as a
            // parameter instead.
            pfad = DAT.A.UserIniFileName;
            // When the file does not exist nothing is read and no message appears, and the state
            // left by the SetInitUserParams call above remains.
            if (File.Exists(pfad))
            {
                // Values found in the file overwrite the fields one by one, and values missing
                // from the file keep whatever they held before.
                LoadUserXMLFile(pfad, ErrorCode);
            }
        }
        /////////////////////////////////////////////////////////////////////////////////////////////////
        // LoadUserXMLFIle
        // Die Daten der nccaduser.ini-Datei im XML-Format lesen und übernehmen
        //////////////////////////////////////////////////////////////////////////////////////////////
        private void LoadUserXMLFile(string PathFilename, int ErrorCode)
        {
            // Turns false when any group reader or text read reports failure; reading still goes
            // on through the rest of the file.
            bool rc = true;

            // Any exception during parsing ends in the catch below, after which the fields keep
            // whatever was read up to that point.
            try
            {
                // The settings are created fresh for each load and passed to XmlReader.Create
                // together with the path.
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.DTD;
                XmlReader reader = XmlReader.Create(PathFilename, settings);

                // Reset before reading, so a file without a UserIniFileVersion element leaves the
                // version at 0 rather than at a value set earlier, such as 8000 after a save.
                UserIniFileVersion = 0;

                // Each Read advances by one node; the loop ends when the reader reaches the end of
                // the file.
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:

                            // Matching on the invariant upper-case form makes names
                            // case-insensitive and independent of the user's culture;
                            // "Window_Master_Left" and "WINDOW_MASTER_LEFT" both match.
                            switch(reader.Name.ToUpper(CultureInfo.InvariantCulture))
                            {
                                // The root element only breaks, without skipping, so the loop
                                // continues into its children; if it fell to the default branch,
                                // the whole file would be passed over.
                                case "NCCADUSER.INI":
                                    break;
                                case "USERINIFILEVERSION":
                                    // The bool result is not checked here, so a bad version value
                                    // does not change rc.
                                    Xml.ReadElementWithSimpleAttribute(reader, ref UserIniFileVersion);
                                    break;
                                case "LANGUAGE":
                                    // Reads the text into DAT.A.InitSprache; a false result marks
                                    // rc but does not stop the load.
                                    if (Xml.ReadTextElement(reader, "LANGUAGE", ref DAT.A.InitSprache) == false)
                                        rc = false;
                                    // Copied whatever the read returned, so Sprache always ends up
                                    // equal to InitSprache after this element.
                                    DAT.A.Sprache = DAT.A.InitSprache;
                                    break;
                                case "RECENTFILES":// Zuletzt geöffnete Dateien
                                    // Each group reader consumes nodes up to its own end tag, so
                                    // the next Read here starts after the group.
                                    if (ReadRecentFiles(reader, "RECENTFILES") == false)
                                        rc = false;
                                    break;
                                case "MASTERFORM":// Fenster -Masterform
                                    if (ReadMasterform(reader, "MASTERFORM") == false)
                                        rc = false;
                                    break;
                                case "TREE":      // -FlowBaum
                                    if (ReadTree(reader, "TREE") == false)
                                        rc = false;
                                    break;
                                case "DRAWINGPART":// -Zeichnungsteil
                                    if (ReadDrawingpart(reader, "DRAWINGPART") == false)
                                        rc = false;
                                    break;
                                case "ENGRAVINGTEXTPART":// -Gravurtexteil
                                    if (ReadEngravingtextpart(reader, "ENGRAVINGTEXTPART") == false)
                                        rc = false;
                                    break;
                                case "ENGRAVINGTEXTMAXSLPART":// -Gravurtexteil
                                    if (ReadEngravingtextMaxSlpart(reader, "ENGRAVINGTEXTMAXSLPART") == false)
                                        rc = false;
                                    break;
                                case "ENGRAVINGTEXTMAXMLPART":// -Gravurtexteil
                                    if (ReadEngravingtextMaxMlpart(reader, "ENGRAVINGTEXTMAXMLPART") == false)
                                        rc = false;
                                    break;
                                case "TERMINATIONPART":// -Abschlussteil
                                    if (ReadTerminationpart(reader, "TERMINATIONPART") == false)
                                        rc = false;
                                    break;
                                case "TECHNOLOGY":// -Technologie
                                    if (ReadTechnology(reader, "TECHNOLOGY") == false)
                                        rc = false;
                                    break;
                                case "NCEDITOR":// -NC-Code
                                    if (ReadNCEditor(reader, "NCEDITOR") == false)
                                        rc = false;
                                    break;
                                // The save method writes no MACHINE element, so this branch only
                                // runs for files that contain one.
                                case "MACHINE":
                                    if (ReadMachine(reader, "MACHINE") == false)
                                        rc = false;
                                    break;
                                case "WIZARDDIALOG":
                                    if (ReadWizardDialog(reader, "WIZARDDIALOG") == false)
                                        rc = false;
                                    break;
                                case "VIDEO":
                                    if (ReadVideo(reader, "VIDEO") == false)
                                        rc = false;
                                    break;
                                case "COLOR":// -farben OPENGLCOLORS
                                    // ReadColor handles the nested colour groups and stops at the
                                    // closing COLOR tag.
                                    if (ReadColor(reader, "COLOR") == false)
                                        rc = false;
                                    break;
                                case "DOCK":// Dock

                                       // Dock is a single element, read directly into
                                       // DAT.A.Window_Dock; its result is not checked.
                                       Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_Dock);
                                       break;

                               case "STLVIEWERPOSITION":
                                    if (ReadSTLViewerPosition(reader, "STLVIEWERPOSITION") == false)
                                        rc = false;
                                    break;
                                case "OPENGLSIMDISPLAY":// Schalter für OpenGl-Anzeige im STL und Musterteile-Programm
                                    // Read directly, like Dock, without changing rc.
                                    Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.OpenGLAnzeigen);
                                    break;
                                // An unknown element is passed over together with all of its
                                // children. This lets files that contain extra sections still
                                // load.
                                default:
                                    reader.ReadSubtree().Close();
                                    break;
                            }
                            break;
                        // At this level, comments (including the culture line written by Save) and
                        // end tags need no action.
                        case XmlNodeType.Comment:
                            break;
                        // The root's end tag also lands here; the loop then ends when Read finds
                        // no more nodes.
                        case XmlNodeType.EndElement:
                            break;
                        // Indentation between elements arrives as Whitespace nodes and is ignored.
                        case XmlNodeType.Whitespace:

                            break;
                        case XmlNodeType.SignificantWhitespace:
                        default:

                            // Any other node kind, such as the XML declaration or text, is handled
                            // with Skip.
                            reader.Skip();
                            break;
                    }
                }
                // Reached only when the loop finishes without an exception; it releases the file.
                reader.Close();
            }
            catch (Exception e)
            {
                // As in Save, the splash screen is closed first so the warning is visible.
                SplashScreen.CloseSplashScreen();
                // The message names the file but not the path; the exception text is appended.
                MessageBox.Show("Fehler beim Lesen der nccaduser.ini\r\n" + e.Message,
                "Entwickler-Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally { }
        }

        //------------------------------------------------------------------
        // Farben im XML-Format lesen und überschreiben
        //------------------------------------------------------------------
        private bool ReadColor(XmlReader reader, string Name)
        {
            // The return value collects failures from the colour groups; endFlag stops the loop at
            // the COLOR end tag.
            bool rc = true;
            bool endFlag = false;

            // Called with the reader on the COLOR start tag, so the first Read moves to its first
            // child.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:

                        // Same invariant upper-case matching as the top-level loop.
                        switch(reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "COLORPAPER":
                                // The field is passed by ref; ReadColorArray writes the components
                                // into that array.
                                if (ReadColorArray(reader, "COLORPAPER", ref DAT.A.OPGL_ColorZeichenpapier) ==
                                    false)
                                    rc = false;
                                break;
                            case "COLORSELECTEDOBJEKT":
                                // A false result from one colour marks rc but the remaining
                                // colours are still read.
                                if (ReadColorArray(reader, "COLORSELECTEDOBJEKT",
                                    ref DAT.A.OPGL_ColorSelectObject) == false)
                                    rc = false;
                                break;
                            case "COLORLOADEDOBJEKT":
                                if (ReadColorArray(reader, "COLORLOADEDOBJEKT",
                                    ref DAT.A.OPGL_ColorLoadObject) == false)
                                    rc = false;
                                break;
                            case "COLORMAINGRID":
                                if (ReadColorArray(reader, "COLORMAINGRID", ref DAT.A.OPGL_ColorGitterHaupt) ==
                                    false)
                                    rc = false;
                                break;
                            case "COLORSUBGRID":
                                if (ReadColorArray(reader, "COLORSUBGRID", ref DAT.A.OPGL_ColorGitterNeben) ==
                                    false)
                                    rc = false;
                                break;
                            case "COLORWORKPIECEINDIV1":
                                if (ReadColorArray(reader, "COLORWORKPIECEINDIV1",
                                    ref DAT.A.OPGL_ColorWerkstueckIndiv1) == false)
                                    rc = false;
                                break;
                            case "COLORWORKPIECEINDIV2":
                                if (ReadColorArray(reader, "COLORWORKPIECEINDIV2",
                                    ref DAT.A.OPGL_ColorWerkstueckIndiv2) == false)
                                    rc = false;
                                break;
                            case "COLORSTL":
                                if (ReadColorArray(reader, "COLORSTL",
                                    ref DAT.A.OPGL_ColorSTL) == false)
                                    rc = false;
                                break;
                            // An unknown colour group is passed over with all of its children, so
                            // extra groups in the file do not stop the load.
                            default:
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case XmlNodeType.Comment:
                        break;
                    case XmlNodeType.EndElement:
                        // The end tag is compared case-insensitively against the container name
                        // passed in, for example "COLOR" against "COLOR".
                        if ((reader.Name.ToUpper(CultureInfo.InvariantCulture)) ==
                                (Name.ToUpper(CultureInfo.InvariantCulture)))
                            endFlag = true;
                        break;
                    case XmlNodeType.Whitespace:

                        break;
                    case XmlNodeType.SignificantWhitespace:
                    default:

                        reader.Skip();
                        break;
                }
                // Leaves the loop with the reader on the container's end tag, so the caller's next
                // Read moves past it.
                if (endFlag == true) break;
            }
            // True only if every colour group read returned true.
            return rc;
        }
        /////////////////////////////////////////////////////////////////////////////////
        // Lies die OpenGL-Farben
        /////////////////////////////////////////////////////////////////////////////////
        private bool ReadColorArray(XmlReader reader, string Name, ref float[] color)
        {
            // rc collects failures of the four component reads; endFlag stops at the group's end
            // tag.
            bool rc = true;
            bool endFlag = false;

            // All four components are zeroed before reading, so a component missing from the file
            // ends up 0; a group without Alpha, for example, gives an alpha of 0.0.
            color[0] = 0.0F;
            color[1] = 0.0F;
            color[2] = 0.0F;
            color[3] = 0.0F;
            // Runs from the group's start tag until its matching end tag.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // Upper-cased once and used as the switch key.
                        String unshrink = reader.Name.ToUpper(CultureInfo.InvariantCulture);
                        switch (unshrink)
                        {
                            case "RED":
                                // Each component is read straight into its slot in the caller's
                                // array, so the ref array itself is never replaced.
                                if (Xml.ReadElementWithAttribute(reader, ref color[0]) ==
                                    false) rc = false;
                                break;
                            case "GREEN":
                                if (Xml.ReadElementWithAttribute(reader, ref color[1]) ==
                                    false) rc = false;
                                break;
                            case "BLUE":
                                if (Xml.ReadElementWithAttribute(reader, ref color[2]) ==
                                    false) rc = false;
                                break;
                            case "ALPHA":
                                if (Xml.ReadElementWithAttribute(reader, ref color[3]) ==
                                    false) rc = false;
                                break;
                            default:
                                // Unknown children inside a colour group are skipped whole.
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // Only the end tag named like the group ends the loop; end tags of the
                        // components do not match.
                        if ((reader.Name.ToUpper(CultureInfo.InvariantCulture)) ==
                                (Name.ToUpper(CultureInfo.InvariantCulture))) endFlag = true;
                        break;
                    case XmlNodeType.Comment:
                        break;
                    case XmlNodeType.Whitespace:

                        break;
                    case XmlNodeType.SignificantWhitespace:
                    default:

                        reader.Skip();
                        break;
                }
                // The reader is left on the group's end tag for ReadColor to continue from.
                if (endFlag == true) break;
            }
            // False if any of the four component reads failed.
            return rc;
        }
        //------------------------------------------------------------------
        // Video-Convert.info-Position lesen und überschreiben
        //------------------------------------------------------------------
        private bool ReadVideo(XmlReader reader, string Name)
        {
            // Same pattern as ReadColor: rc collects failures, and endFlag stops at the VIDEO end
            // tag.
            bool rc = true;
            bool endFlag = false;

            // The reader starts on the VIDEO start tag, so the first Read reaches its first child
            // or whitespace.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // Upper-cased so that the case labels below match the mixed-case names
                        // written by Save.
                        string shrink = reader.Name.ToUpper(CultureInfo.InvariantCulture);
                        switch (shrink)
                        {
                            case "WINDOW_VIDEO_LEFT":
                                // Reads straight into DAT.A.Window_Video_Left; a failure marks rc
                                // and the loop goes on.
                                if (Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_Video_Left) ==
                                    false) rc = false;
                                break;
                            case "WINDOW_VIDEO_TOP":
                                if (Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_Video_Top) ==
                                    false) rc = false;
                                break;
                            case "WINDOW_VIDEO_HEIGHT":
                                if (Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_Video_Height) ==
                                    false) rc = false;
                                break;
                            case "WINDOW_VIDEO_WIDTH":
                                if (Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_Video_Width) ==
                                    false) rc = false;
                                break;
                            default:
                                // Unknown children are skipped whole, so a file with extra video
                                // entries still loads.
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case XmlNodeType.Comment:
                        break;
                    case XmlNodeType.EndElement:
                        // Only the end tag matching Name, case-insensitively, ends the group.
                        if ((reader.Name.ToUpper(CultureInfo.InvariantCulture)) ==
                                (Name.ToUpper(CultureInfo.InvariantCulture)))
                            endFlag = true;
                        break;
                    case XmlNodeType.Whitespace:

                        break;
                    case XmlNodeType.SignificantWhitespace:
                    default:

                        reader.Skip();
                        break;
                }
                // Leaves the reader on the VIDEO end tag for the top-level loop.
                if (endFlag == true) break;
            }
            // False if any of the four position or size reads failed.
            return rc;
        }

        //------------------------------------------------------------------
        // WizardDialog-Position lesen und überschreiben
        //------------------------------------------------------------------
        private bool ReadWizardDialog(XmlReader reader, string Name)
        {
            // Same pattern as ReadVideo, with only the two position values.
            bool rc = true;
            bool endFlag = false;

            // Runs from the WIZARDDIALOG start tag until its matching end tag.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        string shrink = reader.Name.ToUpper(CultureInfo.InvariantCulture);
                        switch (shrink)
                        {
                            case "WINDOW_WIZARDDIALOG_LEFT":
                                // Reads into DAT.A.Window_WizardDialog_Left; there is no size to
                                // read, matching what Save writes.
                                if (Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_WizardDialog_Left) ==
                                    false) rc = false;
                                break;
                            case "WINDOW_WIZARDDIALOG_TOP":
                                if (Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.Window_WizardDialog_Top) ==
                                    false) rc = false;
                                break;
                            default:
                                // Any other child, including Height or Width elements if a file
                                // has them, is skipped whole.
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;
                    case XmlNodeType.Comment:
                        break;
                    case XmlNodeType.EndElement:
                        // Case-insensitive comparison with the container name that LoadUserXMLFile
                        // passes in.
                        if ((reader.Name.ToUpper(CultureInfo.InvariantCulture)) ==
                                (Name.ToUpper(CultureInfo.InvariantCulture)))
                            endFlag = true;
                        break;
                    case XmlNodeType.Whitespace:

                        break;
                    case XmlNodeType.SignificantWhitespace:
                    default:

                        reader.Skip();
                        break;
                }
                // Leaves the reader on the group's end tag.
                if (endFlag == true) break;
            }
            // False if either position read failed.
            return rc;
        }
    }
}
