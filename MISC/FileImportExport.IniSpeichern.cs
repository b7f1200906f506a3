using System;
using System.Windows.Forms;

using System.IO;
using System.Xml;
using System.Globalization;

using DAT;
using INI_FILE_HANDLING;
using KOSY_UTILS;



namespace MISC
{
    public partial class FileImportExport
    {
        #region INI-Datei-Private-speichern

        /// <summary>
        /// Writes the settings as XML to PathFilename. Sections == nichts writes every section;
        /// otherwise only the flagged optional groups are written, and the other sections are
        /// always written. ErrorCode is set to 0 and not changed afterwards. Write errors are shown
        /// in a message box and not rethrown.
        /// </summary>
        public static void SavePrivateIniXMLFile(string PathFilename, DAT.A.SaveSections Sections, ref int ErrorCode)
        {
            ErrorCode = 0;
            bool erg = false;
            int i;

            // Copies tool slots 1 to 20 from ToolsPosEinfach into ToolsPos before anything is
            // written, so the saved data reflects the simple list. Slot 0 is not touched.
            if (A.InitCheckWzKorrEinf_Merk)
            {
                for (i = 1; i <= 20; i++)
                {
                    A.ToolsPos[i].Name = A.ToolsPosEinfach[i].Name;
                    A.ToolsPos[i].Length = A.ToolsPosEinfach[i].Length;
                    A.ToolsPos[i].Size = A.ToolsPosEinfach[i].Size;
                }
            }

            XmlWriter writer = null;
            try
            {
                try
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    settings.IndentChars = ("  ");

                    writer = XmlWriter.Create(PathFilename, settings);

                    writer.WriteStartDocument();
                    // Records the culture the file was written under as an XML comment. It is not
                    // read back as a setting.
                    writer.WriteComment(System.Globalization.CultureInfo.CurrentCulture.Name + "  " + System.Globalization.CultureInfo.CurrentCulture.ThreeLetterISOLanguageName + "  " + System.Globalization.CultureInfo.CurrentCulture.ThreeLetterWindowsLanguageName + "  " + System.Globalization.CultureInfo.CurrentCulture.DisplayName + "  " + System.Globalization.CultureInfo.CurrentCulture.EnglishName);



                    // The root element name must match what the reader expects. It is kept as
                    // written, dot included.
                    writer.WriteStartElement("nccad8.ini");

                    // The version is written first so a reader can check it before the sections.
                    Xml.WriteElementWithSimpleAttribute(writer, "IniFileVersion", A.IniFileVersion);
                          

                    SaveMachinetype(writer);

                    // SaveSections is tested as bit flags. nichts, the "nothing selected" value,
                    // means all optional groups are written.
                    if ((Sections == DAT.A.SaveSections.nichts) || ((Sections & DAT.A.SaveSections.Tisch) == DAT.A.SaveSections.Tisch))
                    {
                        SaveTableSize(writer);
                        SaveAxisFactor(writer);
                    }

                    if ((Sections == DAT.A.SaveSections.nichts) || ((Sections & DAT.A.SaveSections.Ref) == DAT.A.SaveSections.Ref))
                    {
                        SaveTablePos(writer);

                        SaveZeroPoints(writer);
                    }

                    SaveSpooler(writer);

                    SaveHelix(writer);

                    SaveSpeed(writer);

                    SaveAddressing(writer);

                    SaveMachiningUnits(writer);

                    SaveBasicMakros(writer);

                    SaveEndSwitches(writer);

                    SaveAmplifier(writer);


                    if ((Sections == DAT.A.SaveSections.nichts) || ((Sections & DAT.A.SaveSections.Relays) == DAT.A.SaveSections.Relays))
                    {
                        SaveRelays(writer);

                        SaveDoutRelay(writer);

                        SaveDoutsAxes(writer);

                        SaveLabels(writer);
                    }

                    SaveAaxis(writer);

                    SaveBaxis(writer);

                    SaveUaxis(writer);

                    SaveVaxis(writer);

                    SaveWaxis(writer);

                    SaveSafety(writer);


                    if ((Sections == DAT.A.SaveSections.nichts) || ((Sections & DAT.A.SaveSections.Misc) == DAT.A.SaveSections.Misc))
                    {
                        SaveVersions(writer);

                        SaveAdministrator(writer);

                        SaveMiscellaneous(writer);

                        SaveDefaultPath(writer);

                        SaveCADsettings(writer);
                    }


                    if ((Sections == DAT.A.SaveSections.nichts) || ((Sections & DAT.A.SaveSections.Externe_Hardware) == DAT.A.SaveSections.Externe_Hardware))
                    {
                        SaveHandwheels(writer);

                        SaveMeasuringSystem(writer);

                        SaveToolChanger(writer);

                        SaveToolMeasure(writer);

                        SaveAxisBreaks(writer);

                        SaveTMRanalog(writer);

                        SaveHeater1(writer);

                        SaveHeater2(writer);
                    }

                    if ((Sections == DAT.A.SaveSections.nichts) || ((Sections & DAT.A.SaveSections.Werkstueck) == DAT.A.SaveSections.Werkstueck))
                    {
                        SaveWorkPiece(writer);
                        SaveWorkpieceTurningMilling(writer);
                    }

                    if ((Sections == DAT.A.SaveSections.nichts) || ((Sections & DAT.A.SaveSections.Misc_Ausgabe) == DAT.A.SaveSections.Misc_Ausgabe))
                    {
                        SavePrinting(writer);

                        SavePaper(writer);
                    }



                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Flush();

                    // This is reached only after the XML was flushed without an exception, so a
                    // failed write skips SaveCustomers.
                    if (A.DevFlagIndivBlankHeight || A.DevFlagKorrWert) SaveCustomers();
                }
                catch (Exception XmlError)
                {
                    // The splash screen is closed first so the error box is shown without it.
                    SplashScreen.CloseSplashScreen();
                    MessageBox.Show("Fehler beim Schreiben der Datei\r\n" + PathFilename + "\r\n" + XmlError.Message, "Entwickler-Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Closes the file even after an exception. writer is still null if
                // XmlWriter.Create itself threw.
                if (writer != null) writer.Close();
            }

            // This runs after the try/finally, so it also runs when writing failed and the error
            // was only shown. DevFlagIniBackup 1 only checks the structure, 2 only makes a backup,
            // and any other value with bits 1 and 2 set (e.g. 3) makes a backup only if the check
            // passes.
            if (A.DevFlagIniBackup == 1) PruefXmlFileStruktur(PathFilename);
            else if (A.DevFlagIniBackup == 2) SaveBakIniFile(PathFilename);
            else if (((A.DevFlagIniBackup & 1) == 1) && ((A.DevFlagIniBackup & 2) == 2))
            {
                erg = PruefXmlFileStruktur(PathFilename);
                if (erg) SaveBakIniFile(PathFilename);
            }
        }

        /// <summary>
        /// Deletes older *.ncbak files in A.IniPath, asking first for any whose name has no valid
        /// timestamp. Then copies PathFilename to a new timestamped .ncbak.
        /// </summary>
        static private void SaveBakIniFile(string PathFilename)
        {
            string oldest = "";
            string bakName = "";
            DateTime fileDate;
            int k = 0;
            DateTime oldest_dt = new DateTime();
            DateTime bakfile_dt = new DateTime();
            bool erg = false;
            string PathFileName;

            // Old backups are searched in A.IniPath, while the new copy goes next to PathFilename.
            // Pruning therefore covers the new backups only when PathFilename lies in A.IniPath.
            DirectoryInfo directoryInfo = new DirectoryInfo(A.IniPath);
            FileInfo[] PathinformationTxt = directoryInfo.GetFiles("*.ncbak");

            foreach (FileInfo Pathinformation in PathinformationTxt)
            {
                bakName = Pathinformation.ToString();

                fileDate = DateTime.Now;
                string fileTime = "";
                int Pos = bakName.IndexOf(".");
                // The timestamp is the 12 characters just before the first dot, matching the
                // yyMMddHHmmss stamp written below. If fewer than 12 characters precede the dot,
                // Substring throws. If there is no dot, fileTime stays empty.
                if (Pos != -1) fileTime = bakName.Substring(Pos - 12, 12);
                erg = StringUtils.Pruefe_String(fileTime);
                if (erg)
                {
                    erg = StringUtils.ConvertStringToDateTime(fileTime, out bakfile_dt);
                    if (erg)
                    {
                        fileDate = bakfile_dt;

                        // k counts every file, including those rejected above. If the first file
                        // is rejected, the first valid one goes to the k > 0 branch, compared
                        // against the default oldest_dt with oldest still empty.
                        if (k == 0)
                        {
                            oldest = bakName;
                            oldest_dt = fileDate;
                        }
                        else if (k > 0)
                        {
                            // A file dated after oldest_dt replaces the name held in oldest, and
                            // that earlier file is deleted. A file dated at or before oldest_dt is
                            // deleted at once.
                            if (fileDate > oldest_dt)
                            {
                                // This guard stops a delete while oldest is still empty, i.e. no
                                // valid file has been taken yet.
                                if (oldest.Length > 18)
                                {
                                    PathFileName = Path.Combine(A.IniPath, oldest);
                                    File.Delete(PathFileName);
                                }
                                oldest = bakName;
                            }
                            else
                            {
                                PathFileName = Path.Combine(A.IniPath, bakName);
                                File.Delete(PathFileName);
                            }
                        }
                    }
                    else
                    {
                        // The default button is No, so pressing Enter keeps the file.
                        DialogResult dr = MessageBox.Show("Falsche Date in Datei  " + bakName + "\r\nDatei löschen?",
                                      "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button2);

                        if (dr == DialogResult.Yes)
                        {
                            PathFileName = Path.Combine(A.IniPath, bakName);
                            File.Delete(PathFileName);
                        }
                        else if (dr == DialogResult.No)
                        {
                        }
                    }
                }
                else
                {
                    // The default button is No here too, so a file is only deleted on an explicit
                    // Yes.
                    DialogResult dr = MessageBox.Show("Falsche DataZeit Format in Datei  " + bakName + "\r\nDatei löschen?",
                                  "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                MessageBoxDefaultButton.Button2);

                    if (dr == DialogResult.Yes)
                    { 
                        PathFileName = Path.Combine(A.IniPath, bakName);
                        File.Delete(PathFileName);
                    }
                    else if (dr == DialogResult.No)
                    {
                    }
                }
                k++;
            }

            // This is the path up to its first dot, so a dot in a directory name cuts the path
            // there. For example, "ini\settings.xml" becomes "ini\settings_<yyMMddHHmmss>.ncbak".
            string ba_str = PathFilename.Split('.')[0];
            // Pruning happens before this copy, so the new backup is never deleted in the same
            // call. Overwrite is true, so a second save within the same second replaces that
            // backup.
            File.Copy(PathFilename, ba_str + "_" + System.DateTime.Now.ToString("yyMMddHHmmss") + ".ncbak", true);
        }


        /// <summary>
        /// Writes zero points 1 to 20 in index order. Index 0 of RefListe is not written.
        /// </summary>
        private static void SaveZeroPoints(XmlWriter writer)
        {
            writer.WriteStartElement("ZEROPOINTS");
            for (int index = 1; index <= 20; index++)
            {
                writer.WriteStartElement("Zeropoint");
                Xml.WriteElementWithSimpleAttribute(writer, "Number", index);
                Xml.WriteElementWithAttribute(writer, "X", A.RefListe[index].X);
                Xml.WriteElementWithAttribute(writer, "Y", A.RefListe[index].Y);
                Xml.WriteElementWithAttribute(writer, "Z", A.RefListe[index].Z);
                Xml.WriteElementWithAttribute(writer, "A", A.RefListe[index].A);
                Xml.WriteElementWithAttribute(writer, "B", A.RefListe[index].B);
                Xml.WriteElementWithAttribute(writer, "C", A.RefListe[index].C);
                Xml.WriteElementWithAttribute(writer, "U", A.RefListe[index].U);
                Xml.WriteElementWithAttribute(writer, "V", A.RefListe[index].V);
                Xml.WriteElementWithAttribute(writer, "W", A.RefListe[index].W);
                Xml.WriteTextElement(writer, "Remark", A.RefListe[index].Bemerkung);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        private static void SaveTableSize(XmlWriter writer)
        {
            writer.WriteStartElement("TABLESIZE");
            Xml.WriteElementWithSimpleAttribute(writer, "ExtraFormats", A.SonderFormatInit);
            Xml.WriteElementWithSimpleAttribute(writer, "X-Y-Axis", A.YTischTypInit);
            Xml.WriteElementWithSimpleAttribute(writer, "Z-Axis", A.ZTischTypInit);
            Xml.WriteElementWithAttribute(writer, "MaxX", A.PosMaxXInit);
            Xml.WriteElementWithAttribute(writer, "MaxY", A.PosMaxYInit);
            Xml.WriteElementWithAttribute(writer, "MaxZ", A.PosMaxZInit);
            Xml.WriteElementWithAttribute(writer, "MaxA", A.PosMaxAInit);
            Xml.WriteElementWithAttribute(writer, "MaxB", A.PosMaxBInit);
            Xml.WriteElementWithAttribute(writer, "MaxC", A.PosMaxCInit);
            Xml.WriteElementWithAttribute(writer, "MaxU", A.PosMaxUInit);
            Xml.WriteElementWithAttribute(writer, "MaxV", A.PosMaxVInit);
            Xml.WriteElementWithAttribute(writer, "MaxW", A.PosMaxWInit);
            writer.WriteEndElement();
        }

        private static void SaveTablePos(XmlWriter writer)
        {
            writer.WriteStartElement("TABLEPOS");
            Xml.WriteElementWithAttribute(writer, "X", A.PosIstX);
            Xml.WriteElementWithAttribute(writer, "Y", A.PosIstY);
            Xml.WriteElementWithAttribute(writer, "Z", A.PosIstZ);
            Xml.WriteElementWithAttribute(writer, "A", A.PosIstA);
            Xml.WriteElementWithAttribute(writer, "B", A.PosIstB);
            Xml.WriteElementWithAttribute(writer, "C", A.PosIstC);
            Xml.WriteElementWithAttribute(writer, "U", A.PosIstU);
            Xml.WriteElementWithAttribute(writer, "V", A.PosIstV);
            Xml.WriteElementWithAttribute(writer, "W", A.PosIstW);
            writer.WriteEndElement();
        }

        private static void SaveAxisFactor(XmlWriter writer)
        {
            writer.WriteStartElement("AXISFACTOR");
            Xml.WriteElementWithAttribute(writer, "X", A.InitAchsFaktorX);
            Xml.WriteElementWithAttribute(writer, "Y", A.InitAchsFaktorY);
            Xml.WriteElementWithAttribute(writer, "Z", A.InitAchsFaktorZ);
            Xml.WriteElementWithAttribute(writer, "A", A.InitAchsFaktorA);
            Xml.WriteElementWithAttribute(writer, "B", A.InitAchsFaktorB);
            Xml.WriteElementWithAttribute(writer, "U", A.InitAchsFaktorU);
            Xml.WriteElementWithAttribute(writer, "V", A.InitAchsFaktorV);
            Xml.WriteElementWithAttribute(writer, "W", A.InitAchsFaktorW);
            writer.WriteEndElement();
        }

        private static void SaveSpooler(XmlWriter writer)
        {
            writer.WriteStartElement("SPOOLER");
            Xml.WriteElementWithSimpleAttribute(writer, "Active", A.InitUseSpooler);
            Xml.WriteElementWithSimpleAttribute(writer, "LookAhead", A.InitUseLookAhead);
            Xml.WriteElementWithSimpleAttribute(writer, "StartSize", A.InitStartSpoolRamSize);
            // StartSizeNew appears only when DevFlagStartSpoolSize is set, so a reader must accept
            // SPOOLER without it.
            if (A.DevFlagStartSpoolSize) Xml.WriteElementWithSimpleAttribute(writer, "StartSizeNew", A.InitStartSpoolRamSizeNew);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes one child per axis in the order X, Y, Z, A, B, C, U, V, W, then the shared
        /// settings after the W element.
        /// </summary>
        private static void SaveEndSwitches(XmlWriter writer)
        {
            writer.WriteStartElement("ENDSWITCH");
            writer.WriteStartElement("X");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndschalterTypX);
            Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", A.InitSicherheitsabstandX);
            Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", A.InitMaxLoesewegX);
            writer.WriteEndElement();

            writer.WriteStartElement("Y");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndschalterTypY);
            Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", A.InitSicherheitsabstandY);
            Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", A.InitMaxLoesewegY);
            writer.WriteEndElement();

            writer.WriteStartElement("Z");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndschalterTypZ);
            Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", A.InitSicherheitsabstandZ);
            Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", A.InitMaxLoesewegZ);
            writer.WriteEndElement();

            writer.WriteStartElement("A");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndschalterTypA);
            Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", A.InitSicherheitsabstandA);
            Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", A.InitMaxLoesewegA);
            writer.WriteEndElement();

            writer.WriteStartElement("B");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndschalterTypB);
            Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", A.InitSicherheitsabstandB);
            Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", A.InitMaxLoesewegB);
            writer.WriteEndElement();

            writer.WriteStartElement("C");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndschalterTypC);
            Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", A.InitSicherheitsabstandC);
            Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", A.InitMaxLoesewegC);
            writer.WriteEndElement();

            writer.WriteStartElement("U");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndschalterTypU);
            Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", A.InitSicherheitsabstandU);
            Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", A.InitMaxLoesewegU);
            writer.WriteEndElement();

            writer.WriteStartElement("V");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndschalterTypV);
            Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", A.InitSicherheitsabstandV);
            Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", A.InitMaxLoesewegV);
            writer.WriteEndElement();

            writer.WriteStartElement("W");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndschalterTypW);
            Xml.WriteElementWithSimpleAttribute(writer, "SafetyDistance", A.InitSicherheitsabstandW);
            Xml.WriteElementWithSimpleAttribute(writer, "MaxLooseningSteps", A.InitMaxLoesewegW);
            writer.WriteEndElement();

            // These shared values belong to ENDSWITCH itself, not to the last axis element.
            Xml.WriteElementWithSimpleAttribute(writer, "Position", A.InitEndSwitchDir);
            Xml.WriteElementWithSimpleAttribute(writer, "NoUEndSwitch", A.InitNoUEndSwitch);
            Xml.WriteElementWithSimpleAttribute(writer, "NoVEndSwitch", A.InitNoVEndSwitch);
            Xml.WriteElementWithAttribute(writer, "TouchWay", A.InitAntastWeg);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes one child per axis in the same X to W order as ENDSWITCH. MOTORTYP holds
        /// InitVRefBetriebValue.
        /// </summary>
        private static void SaveAmplifier(XmlWriter writer)
        {
            writer.WriteStartElement("AMPLIFIER");
            writer.WriteStartElement("X");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndstufeTypX);
            Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", A.InitMinimaleImpulslaengeX);
            Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", A.InitVRefBetriebValueX);
            writer.WriteEndElement();

            writer.WriteStartElement("Y");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndstufeTypY);
            Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", A.InitMinimaleImpulslaengeY);
            Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", A.InitVRefBetriebValueY);            
            writer.WriteEndElement();

            writer.WriteStartElement("Z");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndstufeTypZ);
            Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", A.InitMinimaleImpulslaengeZ);
            Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", A.InitVRefBetriebValueZ);
            writer.WriteEndElement();

            writer.WriteStartElement("A");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndstufeTypA);
            Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", A.InitMinimaleImpulslaengeA);
            Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", A.InitVRefBetriebValueA);
            writer.WriteEndElement();

            writer.WriteStartElement("B");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndstufeTypB);
            Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", A.InitMinimaleImpulslaengeB);
            Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", A.InitVRefBetriebValueB);
            writer.WriteEndElement();

            writer.WriteStartElement("C");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndstufeTypC);
            Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", A.InitMinimaleImpulslaengeC);
            Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", A.InitVRefBetriebValueC);
            writer.WriteEndElement();

            writer.WriteStartElement("U");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndstufeTypU);
            Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", A.InitMinimaleImpulslaengeU);
            Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", A.InitVRefBetriebValueU);
            writer.WriteEndElement();

            writer.WriteStartElement("V");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndstufeTypV);
            Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", A.InitMinimaleImpulslaengeV);
            Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", A.InitVRefBetriebValueV);
            writer.WriteEndElement();

            writer.WriteStartElement("W");
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitEndstufeTypW);
            Xml.WriteElementWithSimpleAttribute(writer, "MinPulseLength", A.InitMinimaleImpulslaengeW);
            Xml.WriteElementWithSimpleAttribute(writer, "MOTORTYP", A.InitVRefBetriebValueW);
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the mount flag and type, then one child per axis in the order X, Y, Z, U, A, B,
        /// C. No V or W elements are written.
        /// </summary>
        private static void SaveHandwheels(XmlWriter writer)
        {
            writer.WriteStartElement("HANDWHEELS");
            Xml.WriteElementWithSimpleAttribute(writer, "Mounted", A.InitCheckHandrad);
            Xml.WriteElementWithSimpleAttribute(writer, "Type", A.InitTypHandrad);

            writer.WriteStartElement("X");
            Xml.WriteElementWithSimpleAttribute(writer, "Fine", A.InitHandradFaktorFeinX);
            Xml.WriteElementWithSimpleAttribute(writer, "Rough", A.InitHandradFaktorGrobX);
            Xml.WriteElementWithSimpleAttribute(writer, "Direction", A.InitCheckRichtungX);
            writer.WriteEndElement();

            writer.WriteStartElement("Y");
            Xml.WriteElementWithSimpleAttribute(writer, "Fine", A.InitHandradFaktorFeinY);
            Xml.WriteElementWithSimpleAttribute(writer, "Rough", A.InitHandradFaktorGrobY);
            Xml.WriteElementWithSimpleAttribute(writer, "Direction", A.InitCheckRichtungY);
            writer.WriteEndElement();

            writer.WriteStartElement("Z");
            Xml.WriteElementWithSimpleAttribute(writer, "Fine", A.InitHandradFaktorFeinZ);
            Xml.WriteElementWithSimpleAttribute(writer, "Rough", A.InitHandradFaktorGrobZ);
            Xml.WriteElementWithSimpleAttribute(writer, "Direction", A.InitCheckRichtungZ);            
            writer.WriteEndElement();

            writer.WriteStartElement("U");
            Xml.WriteElementWithSimpleAttribute(writer, "Fine", A.InitHandradFaktorFeinU);
            Xml.WriteElementWithSimpleAttribute(writer, "Rough", A.InitHandradFaktorGrobU);
            Xml.WriteElementWithSimpleAttribute(writer, "Direction", A.InitCheckRichtungU);
            writer.WriteEndElement();

            writer.WriteStartElement("A");
            Xml.WriteElementWithSimpleAttribute(writer, "Fine", A.InitHandradFaktorFeinA);
            Xml.WriteElementWithSimpleAttribute(writer, "Rough", A.InitHandradFaktorGrobA);
            Xml.WriteElementWithSimpleAttribute(writer, "Direction", A.InitCheckRichtungA);            
            writer.WriteEndElement();

            writer.WriteStartElement("B");
            Xml.WriteElementWithSimpleAttribute(writer, "Fine", A.InitHandradFaktorFeinB);
            Xml.WriteElementWithSimpleAttribute(writer, "Rough", A.InitHandradFaktorGrobB);
            Xml.WriteElementWithSimpleAttribute(writer, "Direction", A.InitCheckRichtungB);
            writer.WriteEndElement();

            writer.WriteStartElement("C");
            Xml.WriteElementWithSimpleAttribute(writer, "Fine", A.InitHandradFaktorFeinC);
            Xml.WriteElementWithSimpleAttribute(writer, "Rough", A.InitHandradFaktorGrobC);
            Xml.WriteElementWithSimpleAttribute(writer, "Direction", A.InitCheckRichtungC);
            writer.WriteEndElement();
            // This closes HANDWHEELS. The line before closes the C element.
            writer.WriteEndElement();
        }

        #endregion
    }
}
