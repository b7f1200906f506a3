/*
 * Imports an NC program file into a new file tab and loads its text into the simulation editor.
 * mnuDINImport takes the path from a file dialog or from the caller and reads the workpiece
 * dimensions from the file. It then decides whether a workpiece or only a contour is built, and
 * hands that choice to DrehenNC_Neu, DruckenNC_Neu or FraesenNC_Neu. If that setup succeeds, it
 * opens a tab for DAT.A.FileNr, decodes the file, tags the header lines and refreshes the
 * simulation. ImportCNCfile only reloads text into the already active tab and skips the setup
 * steps. All steps work on the shared DAT.A state and on the controls rtbSIMULATIONNCData and
 * OpenGLPanel.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using AForge.Video;

using CmodSTL;
using System.IO.Ports;
using KOSY_MOVE;

namespace nccad
{
	public partial class frmMaster
	{
        /// <summary>
        /// Name: mnuDINImport
        /// ------------------
        /// Import einer NC-Datei - dies kann in einem beliebigen Prozeßsschritt 
        /// geschehen.
        /// Existierende Datensätze werden überschrieben.
        /// </summary>
        public void mnuDINImport(bool PfadExtern, string Pfad, bool service)
        {
            string DatAus;

            // Starts true; WerkstueckabmessungenEinlesen gets it by ref and can clear it, and that
            // result decides whether the dimensions are checked at all.
            bool Werkstueck_Erstellen;
            Werkstueck_Erstellen = true;

            // Starts true and only turns false when dimensions were read and at least one of them
            // is non-zero, or when the 3D printer branch forces it false.
            bool contour;
            contour = true;

            // Passed by ref to SimluationAktualisieren near the end of the method.
            bool FileDialogOpened = false;

            STRUDAT.Strukturen.FILE_DATA FileData = new STRUDAT.Strukturen.FILE_DATA() { };
            STRUDAT.Strukturen.WERKSTUECKABMESSUNGEN Werkstueckabmessungen = new STRUDAT.Strukturen.WERKSTUECKABMESSUNGEN() { };

            bool returnwert = false;    //#161018

            // Runs before the guards below, so it also happens when the import is refused.
            DialogTechnologie.InitBAE();

            if (DAT.A.DemoVersion)
            {
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH241"));
                return;
            }


            if (DAT.A.BatchActive)
            {
                MessageBox.Show("Die Batch-Verarbeitung ist aktiv. Funktion nicht möglich.");
                return;
            }

            // A false result aborts before any dialog is shown or any state is changed.
            if (PruefeDateiAnzahl_SchliesseLetzteDatei() == false)
            {
                return;
            }


            // With PfadExtern false the Pfad argument is ignored and replaced by the file picked
            // in the dialog.
            if (!PfadExtern)
            {
                OpenFileDialog.InitialDirectory = DAT.A.Pfade.pCNCpfad;
                // Only this branch decides the final start folder, so the assignment just above
                // always gets replaced.
                if (DAT.A.Pfade.UseIndividualPathes)
                {
                    OpenFileDialog.InitialDirectory = DAT.A.Pfade.pCNCpfad;
                }
                else
                {
                    OpenFileDialog.InitialDirectory = DAT.A.DefaultPfade.pCNCpfad;
                }

                    // For IndexBAE 7 or 12 the filter has four entries and the start folder comes
                    // from the slicing paths. A path with an extension counts as a file and is cut
                    // down to its folder, so a path ending in a file name opens the dialog in that
                    // file's directory.
                    if ((DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12)) // 3D Drucker
                    {

                        OpenFileDialog.Filter = //#221018 (+pcode)
                            Sprache_nccad.TexteNccad.GetText(10097) + "|"
                            + Sprache_nccad.TexteNccad.GetText(10095) + "|"
                            + Sprache_nccad.TexteNccad.GetText(10096) + "|"
                            + Sprache_nccad.TexteNccad.GetText(10098);


                        if (service)
                        {
                            if (Path.GetExtension(DAT.A.ArbSTL3Dslice.SERVICEpfad) != string.Empty) OpenFileDialog.InitialDirectory = KOSY_UTILS.AllgUtils.ExtractFilePath(DAT.A.ArbSTL3Dslice.SERVICEpfad);
                            else OpenFileDialog.InitialDirectory = DAT.A.ArbSTL3Dslice.SERVICEpfad;
                        }
                        else
                        {
                            if (Path.GetExtension(DAT.A.ArbSTL3Dslice.PNCpfad) != string.Empty) OpenFileDialog.InitialDirectory = KOSY_UTILS.AllgUtils.ExtractFilePath(DAT.A.ArbSTL3Dslice.PNCpfad);
                            else OpenFileDialog.InitialDirectory = DAT.A.ArbSTL3Dslice.PNCpfad;
                        }
                    }
                    else if ((DAT.A.CustSet.FeatureFlag & 0x0001) == 0x0001 && DAT.A.NCCADVERSION > 2)   //#031018 // G-Code Debug
                    {
                        OpenFileDialog.Filter = //#221018 (+pcode)
                            Sprache_nccad.TexteNccad.GetText(10095) + "|"
                            + Sprache_nccad.TexteNccad.GetText(10096) + "|"
                            + Sprache_nccad.TexteNccad.GetText(10098);
                    }
                    else
                    {
                        OpenFileDialog.Filter = Sprache_nccad.TexteNccad.GetText(10095) + "|" + Sprache_nccad.TexteNccad.GetText(10098); //#031018 (+pcode)
                    }


                OpenFileDialog.FileName = "noname";
                // FilterIndex is 1-based, so the first filter entry is preselected.
                OpenFileDialog.FilterIndex = 1;

                if (OpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Pfad = OpenFileDialog.FileName;
                    // Storing the folder makes the next dialog open where this file was found.
                    DAT.A.Pfade.pCNCpfad = Path.GetDirectoryName(Pfad);
                }
                else
                {
                    return;
                }

            }

            WerkstueckabmessungenEinlesen(ref Werkstueck_Erstellen,
                Pfad,
                ref Werkstueckabmessungen,
                ref FileData, 0);

            // For AnwendungVers 3 the outer and inner diameter, length and clamping length decide;
            // otherwise the six X/Y/Z min/max values do. Example: Da = 40 with the other three at
            // 0 leaves contour false, and the read dimensions become the default.
            if (Werkstueck_Erstellen)
            {
                contour = false;
                if (DAT.A.AnwendungVers == 3)
                {
                    if (Werkstueckabmessungen.Da == 0 && Werkstueckabmessungen.Di == 0 && Werkstueckabmessungen.Length == 0 && Werkstueckabmessungen.Einspannlaenge == 0) // #150415
                    {
                        contour = true;           //#150415
                    }
                }
                else
                {
                    if (Werkstueckabmessungen.X_min == 0 && Werkstueckabmessungen.Y_min == 0 && Werkstueckabmessungen.Z_min == 0 && Werkstueckabmessungen.X_max == 0 && Werkstueckabmessungen.Y_max == 0 && Werkstueckabmessungen.Z_max == 0)    //150316
                    {
                        contour = true;
                    }
                }
            }

            if (!contour)
            {
                // Only copied when a workpiece is built. With contour true, the previous
                // Werkstueckabmessungen_Vorgabe stays and still gets written into the per-file
                // array further down.
                DAT.A.Werkstueckabmessungen_Vorgabe = Werkstueckabmessungen;
            }

            if (DAT.A.AnwendungVers == 3)
            {
                returnwert = DrehenNC_Neu(contour);
            }
            else
            {
                if ((DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12))  // 3D-Drucker 
                {
                    // The 3D printer path always sets up without a contour, whatever was decided
                    // above, and marks the file with print status 3 on success.
                    contour = false;
                    returnwert = DruckenNC_Neu(contour);
                    if (returnwert) DAT.A.File_Data[DAT.A.FileNr].STL3DprintStatus = 3;
                }
                else
                {
                    if (DAT.A.CustSet.TCPmode)
                    {
                        // TCPmode always forces contour mode for milling, which also skips
                        // WerkstueckErgaenzen later.
                        contour = true;
                        returnwert = FraesenNC_Neu(contour);
                    }
                    else
                    {
                        returnwert = FraesenNC_Neu(contour);
                    }
                }
            }

            // A failed setup returns before any tab is created or any file data is written.
            if (!returnwert) return;


            DAT.A.File_Data[DAT.A.FileNr].ActivePlane = 1;
            DAT.A.Werkstueckabmessungen[DAT.A.FileNr] = DAT.A.Werkstueckabmessungen_Vorgabe;   //#250215 

            DAT.A.File_Data[DAT.A.FileNr].FirstFileUserInfo = FileData.FirstFileUserInfo;   //#160609-03

            DatAus = Path.GetFileName(Pfad);

            // The new tab is appended at the end, and tab index FileNr - 1 is treated as the tab
            // of file FileNr.
            tabctrlFiles.TabPages.Add(DatAus);
            tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;

            OpenGLPanel.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];
            OpenGLPanel.Dock = DockStyle.Fill;

            DAT.A.File_Data[DAT.A.FileNr].PathFileName = Pfad;
            DAT.A.File_Data[DAT.A.FileNr].FileName = DatAus;

            MISC.FileImportExport.UpdateRecentFiles(Pfad);

            VerschiebungSetzen();


            try
            {
                OpenGLPanel.Refresh();


                // The bytes are decoded with the current culture's OEM code page. The char buffer
                // gets one slot per byte, and the final true flushes the decoder.
                int PageCode = System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
                System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(PageCode);
                System.Text.Decoder decoder = encoding.GetDecoder();

                byte[] bytes = System.IO.File.ReadAllBytes(Pfad);
                char[] chars = new char[bytes.GetLength(0)];

                decoder.GetChars(bytes, 0, bytes.GetLength(0), chars, 0, true);

                string tempstring = "";

                tempstring = new string(chars);

                rtbSIMULATIONNCData.Text = tempstring;


                #region Read first line for Date and Author
                var testingDate = DateTime.Now;
                string[] tempstr = rtbSIMULATIONNCData.Lines;
                // Only the first two lines are checked. When line i holds a date, ";DATE " is put
                // in front of it and line i + 1 is taken as the user name and gets ";USERNAME ".
                // Prefixing at a line start keeps the line numbers, so i + 1 still points at the
                // right line. The loop stops at the first match.
                for (int i = 0; i < 2 && i < tempstr.Length; i++)
                {
                    if (myNcEditorFunkt.ZeileIstDatum(tempstr[i], ref testingDate) && i < 2)
                    {
                        try
                        {

                            DAT.A.File_Data[DAT.A.FileNr].FirstFileUserInfo.FileSaveDate = testingDate;
                            rtbSIMULATIONNCData.SelectionStart = rtbSIMULATIONNCData.GetFirstCharIndexFromLine(Math.Max(0, i));    // 130118
                            rtbSIMULATIONNCData.SelectionLength = 0;
                            rtbSIMULATIONNCData.SelectedText = ";DATE ";   


                            // When the date is on the last line, tempstr[i + 1] throws. The empty
                            // catch then keeps the stored date and the ";DATE " prefix but no user
                            // name.
                            DAT.A.File_Data[DAT.A.FileNr].FirstFileUserInfo.UserName = tempstr[i + 1];
                            rtbSIMULATIONNCData.SelectionStart = rtbSIMULATIONNCData.GetFirstCharIndexFromLine(Math.Max(0, i + 1));  // 130118
                            rtbSIMULATIONNCData.SelectionLength = 0;
                            rtbSIMULATIONNCData.SelectedText = ";USERNAME ";

                            break;


                        }
                        catch
                        {

                        }

                    }
                }
                // Lines are read again so that WerkstueckErgaenzen sees the inserted prefixes.
                tempstr = rtbSIMULATIONNCData.Lines;
                #endregion
                

                if (!contour)
                {
                    // Betriebsmode 13 gets no workpiece lines added, even when a workpiece was
                    // built.
                    if (!(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13))    //3D-Datendruckmode
                    {
                        myNcEditorFunkt.WerkstueckErgaenzen(tempstr, DAT.A.Werkstueckabmessungen[DAT.A.FileNr], ref rtbSIMULATIONNCData);
                    }
                }
            }
            catch (Exception ee)
            {
                // Read or decode errors end the import here. The tab, file data and recent-file
                // entry created above stay in place.
                MessageBox.Show(ee.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            tabctrlProzesskette.SelectedTab = tabpageSIMULATION;
            tabpageCAD.Show();



            if (DAT.A.FileNr > 0)
            {
                pnlSIMULATIONSteuerung.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];
                pnlSIMULATIONSteuerung.Dock = DockStyle.Right;
                pnlSIMULATIONSteuerung.Visible = true;
            }


            // Clearing all three flags makes the freshly loaded file count as unchanged.
            Flag_CAD_Changed = false;
            Flag_CAM_Changed = false;
            Flag_NC_Changed = false;

            // LoadStartFile decides the first argument: false when it is set, true otherwise.
            if (DAT.A.CustSet.LoadStartFile) SimluationAktualisieren(false, ref FileDialogOpened, true);    //#090123
            else SimluationAktualisieren(true, ref FileDialogOpened, true);

            OpenGLPanel.Refresh();


            MenueIconsAnpassenNccadVersion();

            // The OpenGL simulation starts automatically only for NCCADVERSION above 2, outside
            // Develop and LoadStartFile, not in Betriebsmode 13, and only when OpenGL display is
            // on.
            if (DAT.A.NCCADVERSION > 2 && !DAT.A.Develop && !DAT.A.CustSet.LoadStartFile )    //#090123            
            {
                if (!(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13))    //3D-Datendruckmode
                {
                    if (DAT.A.OpenGLAnzeigen)
                    {
                        OPGL_Simulation_starten();
                    }
                }
            }
        }

        //#171123
        public void ImportCNCfile(string pathFileName)
        {
            // Replaces the text of the current editor using the same OEM code page decoding as
            // mnuDINImport. It creates no tab and runs no demo, batch or file-count checks. It
            // always calls SimluationAktualisieren with false as first argument.
            bool FileDialogOpened = false;

            try
            {
                rtbSIMULATIONNCData.Clear();

                OpenGLPanel.Refresh();


                int PageCode = System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
                System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(PageCode);
                System.Text.Decoder decoder = encoding.GetDecoder();

                byte[] bytes = System.IO.File.ReadAllBytes(pathFileName);
                char[] chars = new char[bytes.GetLength(0)];

                decoder.GetChars(bytes, 0, bytes.GetLength(0), chars, 0, true);

                string tempstring = "";

                tempstring = new string(chars);

                rtbSIMULATIONNCData.Text = tempstring;
            }
            catch (Exception)
            {
                // Any read or decode failure ends here, before the panel is moved or the flags are
                // reset.
                MessageBox.Show("Bitte nur DIN-Dateien im ASCII-Format laden!");
                return;
            }


            if (DAT.A.FileNr > 0)
            {
                pnlSIMULATIONSteuerung.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];
                pnlSIMULATIONSteuerung.Dock = DockStyle.Right;
                pnlSIMULATIONSteuerung.Visible = true;
            }


            Flag_CAD_Changed = false;
            Flag_CAM_Changed = false;
            Flag_NC_Changed = false;

            SimluationAktualisieren(false, ref FileDialogOpened, true);

            tabctrlProzesskette.SelectedTab = tabpageSIMULATION;
            tabpageSIMULATION.Show();
        }

        private void mnuSTLImport_Click(object sender, EventArgs e)
        {
            // The menu entry simply runs the handler of the STL start button.
            btnSTART_STL_Click(sender, e);
        }

        private void mnuHPGLImport_Click(object sender, EventArgs e)
        {
            // The dialog starts in the process's current directory. The first filter entry, *.dat,
            // is preselected.
            OpenFileDialog.InitialDirectory = Environment.CurrentDirectory;
            OpenFileDialog.Filter = "CNC-Datei (*.dat)|*.dat|Textdateien (*.txt)|*.txt|Alle Dateien (*.*)|*.*";
            OpenFileDialog.FileName = "noname";
            OpenFileDialog.FilterIndex = 1;
            OpenFileDialog.ShowDialog();
        }
	}
}
