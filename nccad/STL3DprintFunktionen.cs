/*
 * Turns an STL model into a .pnc print file in two stages. First it runs an external slicer
 * process that writes G-code, then it passes that G-code to CodeConverter with search and replace
 * settings. GLOBALS holds the state the methods share: paths copied from A.ArbSTL3Dslice,
 * command-line fragments, the process, and its captured output. Konvertiere drives the flow:
 * SetzeVorgaben loads the paths, Konvertierung_durchfuehren checks them and runs the slicer on a
 * background worker, and then the user picks the target file and the converter runs. The outcome
 * of each stage is written to STL3DprintStatus of the current file entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ResNccad;
using Sprache_nccad;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using DAT;

using CodeConverter;

namespace nccad
{
    /// <summary>
    /// Static state shared by SetzeVorgaben, Konvertierung_durchfuehren, bgwAction_DoWork and
    /// ClearGcodeFolder, so every instance of STL3DprintFunktionen works on the same paths and
    /// output buffers.
    /// </summary>
    class GLOBALS
    {
        public static string Argumente;
        public static Process Prozess;
        /// <summary>
        /// Created in the constructor, emptied at the start of each run and filled by
        /// bgwAction_DoWork after the slicer process has ended.
        /// </summary>
        public static StringBuilder returnOut;
        public static StringBuilder returnErr;
        public static string SLICERpfad = "";
        public static string SLICERPROGRAMMpfad = "";
        public static string STLpfad = "";
        public static string GCODEpfad = "";
        public static string GCODEfile = "";
        public static string CONFIGpfad = "";
        public static string PNCpfad = "";

        /// <summary>
        /// Each run appends a quoted path to paramOutput and paramConfig, so both are first set
        /// back to these bare prefixes; otherwise a second run would repeat the paths.
        /// </summary>
        public static string paramOutput = " -o ";
        public static string paramOutputReset = " -o ";
        public static string paramConfig = " --load ";
        public static string paramConfigReset = " --load ";
    }
    /// <summary>
    /// Wraps the slicing run and the conversion to a print file, using a BackgroundWorker for the
    /// external process and a save dialog for the target file.
    /// </summary>
    class STL3DprintFunktionen
    {
        private System.ComponentModel.BackgroundWorker bgwAction;

        private SaveFileDialog sfdPNCdatei;
        /// <summary>
        /// The output buffers must exist before any run, because Konvertierung_durchfuehren clears
        /// them and bgwAction_DoWork appends to them.
        /// </summary>
        public STL3DprintFunktionen()
        {
            nccad.GLOBALS.returnOut = new StringBuilder();
            nccad.GLOBALS.returnErr = new StringBuilder();
            bgwAction = new System.ComponentModel.BackgroundWorker();
            this.bgwAction.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwAction_DoWork);

            sfdPNCdatei = new SaveFileDialog();
            this.SetzeVorgaben();

            // Dialoge initialisieren
            this.Init_PNCdateiDialog();

        }
        /// <summary>
        /// The four localized texts are joined with '|' into the save dialog filter, and
        /// FilterIndex 1 selects its first entry.
        /// </summary>
        private void Init_PNCdateiDialog()
        {
            sfdPNCdatei.AddExtension = true;
            sfdPNCdatei.CheckPathExists = true;
            sfdPNCdatei.DefaultExt = "pnc";
            sfdPNCdatei.Filter = TexteNccad.GetText(10097) + "|" + TexteNccad.GetText(10095) + "|" + TexteNccad.GetText(10096) + "|" + TexteNccad.GetText(10098);
            sfdPNCdatei.FilterIndex = 1;
            sfdPNCdatei.OverwritePrompt = true;
            sfdPNCdatei.Title = "3D Druckdatei speichern unter ...";
        }
        /// <summary>
        /// Copies the slicer settings into GLOBALS and derives the print file path from the PNC
        /// folder and the STL name. For example, folder C:\out with STL D:\m\teil.stl gives
        /// C:\out\teil.stl, then C:\out\teil.pnc. Any exception is shown only when A.Develop is
        /// set. Fields assigned before the failure keep their new values and the rest keep their
        /// old ones.
        /// </summary>
        internal void SetzeVorgaben()
        {
            try
            {
                GLOBALS.SLICERpfad = A.ArbSTL3Dslice.SLICERpfad;
                GLOBALS.SLICERPROGRAMMpfad = A.ArbSTL3Dslice.SLICERPROGRAMMpfad;
                GLOBALS.CONFIGpfad = A.ArbSTL3Dslice.CONFIGpfad;
                GLOBALS.GCODEpfad = A.ArbSTL3Dslice.GCODEpfad;
                GLOBALS.STLpfad = A.ArbSTL3Dslice.STLpfad;
                GLOBALS.PNCpfad = A.ArbSTL3Dslice.PNCpfad;

                GLOBALS.PNCpfad = Path.Combine(GLOBALS.PNCpfad, Path.GetFileName(GLOBALS.STLpfad));
                GLOBALS.PNCpfad = Path.ChangeExtension(GLOBALS.PNCpfad, "pnc");
                // The derived path stays in GLOBALS only, so the stored PNCpfad stays the folder it
                // was read as.
            }
            catch (Exception ex)
            {
                if (A.Develop) MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void Init_ProgrammDialog()
        {
        }
        private void Init_STLdateiDialog()
        {
        }
        private void Init_GCODEDialog()
        {
        }
        private void Init_CONFIGdateiDialog()
        {
        }
        private void btnProgrammauswahl_Click(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Checks the slicer program, STL file, G-code folder and config file in that order, then
        /// runs the slicer and waits for it. Returns true only when every check passed and no
        /// exception reached the catch.
        /// </summary>
        private bool Konvertierung_durchfuehren()
        {
            string strTitel;
            string strMelde;

            // Fehler starts true, and each failed check shows a message and sets it to false.
            // Every later check is skipped, so only the first problem is reported.
            bool Fehler=true;

            GLOBALS.paramOutput = GLOBALS.paramOutputReset;
            GLOBALS.paramConfig = GLOBALS.paramConfigReset;

            // Emptied so that output from an earlier run does not mix into this one.
            GLOBALS.returnOut.Remove(0, GLOBALS.returnOut.Length);
            GLOBALS.returnErr.Remove(0, GLOBALS.returnErr.Length);
            try
            {
                frmMaster.Fortschritt.SetzeTexte(10106, 10108, 10085);
                // The old print file is deleted before any check, so it is gone even when a later
                // check fails.
                if (File.Exists(GLOBALS.PNCpfad)) File.Delete(GLOBALS.PNCpfad);
                if (!File.Exists(GLOBALS.SLICERPROGRAMMpfad))
                {
                    strTitel = TexteNccad.GetText(10145);
                    strMelde = TexteNccad.GetTextVar1(10146, GLOBALS.SLICERPROGRAMMpfad);
                    MessageBox.Show(strMelde, strTitel, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Fehler = false;
                }
                if (Fehler)
                {
                    if (!File.Exists(GLOBALS.STLpfad))
                    {
                        strTitel = TexteNccad.GetText(10147);
                        strMelde = TexteNccad.GetTextVar1(10148, GLOBALS.STLpfad);
                        MessageBox.Show(strMelde, strTitel, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Fehler = false;
                    }
                }
                if (Fehler)
                {
                    if (!Directory.Exists(GLOBALS.GCODEpfad))
                        Directory.CreateDirectory(GLOBALS.GCODEpfad);
                    // Reached with a missing folder only if CreateDirectory returned without
                    // creating it; a throwing CreateDirectory goes to the catch instead.
                    if (Directory.Exists(GLOBALS.GCODEpfad))
                    {
                        // For example, G-code folder C:\g and STL teil.stl give C:\g\teil.gcode.
                        // Any old file is deleted so that its existence after the run shows the
                        // slicer wrote it, which Konvertiere checks.
                        GLOBALS.GCODEfile = Path.Combine(GLOBALS.GCODEpfad, Path.GetFileName(GLOBALS.STLpfad));
                        GLOBALS.GCODEfile = Path.ChangeExtension(GLOBALS.GCODEfile, "gcode");
                        if (File.Exists(GLOBALS.GCODEfile)) File.Delete(GLOBALS.GCODEfile);
                    }
                    else
                    {
                        strTitel = TexteNccad.GetText(10149);
                        strMelde = TexteNccad.GetTextVar1(10150, GLOBALS.GCODEpfad);
                        MessageBox.Show(strMelde, strTitel, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Fehler = false;
                    }
                }
                if (Fehler)
                {
                    if (!File.Exists(GLOBALS.CONFIGpfad))
                    {
                        strTitel = TexteNccad.GetText(10151);
                        strMelde = TexteNccad.GetTextVar1(10152, GLOBALS.CONFIGpfad);
                        MessageBox.Show(strMelde, strTitel, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Fehler = false;
                    }
                }
                if (Fehler)
                {
                    // The quotes are stored back into the GLOBALS paths themselves; SetzeVorgaben
                    // reloads the unquoted values at the start of the next Konvertiere. Example
                    // arguments: -o "C:\g" --load "C:\c.ini" "D:\m\teil.stl".
                    GLOBALS.GCODEpfad = "\"" + GLOBALS.GCODEpfad + "\"";
                    GLOBALS.paramOutput += GLOBALS.GCODEpfad;
                    GLOBALS.CONFIGpfad = "\"" + GLOBALS.CONFIGpfad + "\"";
                    GLOBALS.paramConfig += GLOBALS.CONFIGpfad;
                    // The STL path keeps its case, so the slicer finds the file on a
                    // case-sensitive file system and writes the G-code name GCODEfile expects.
                    GLOBALS.STLpfad = " \"" + GLOBALS.STLpfad + "\"";
                    // The program path is the process file name, which is passed unquoted.

                    GLOBALS.Argumente = GLOBALS.paramOutput + GLOBALS.paramConfig + GLOBALS.STLpfad;
                    
                    GLOBALS.Prozess = new Process();
                    GLOBALS.Prozess.StartInfo.FileName = GLOBALS.SLICERPROGRAMMpfad;
                    GLOBALS.Prozess.StartInfo.Arguments = GLOBALS.Argumente;
                    // Redirecting both streams requires UseShellExecute to be false.
                    GLOBALS.Prozess.StartInfo.RedirectStandardOutput = true;
                    GLOBALS.Prozess.StartInfo.RedirectStandardError = true;
                    GLOBALS.Prozess.StartInfo.UseShellExecute = false;
                    // DoEvents keeps the window responding while this loop blocks until the worker
                    // ends, so the method still returns only after the slicer process has exited.
                    bgwAction.RunWorkerAsync();
                    while (bgwAction.IsBusy)
                    {
                        Application.DoEvents();
                    }
                    // The buffers are handed over by reference, and Konvertiere reads the error
                    // text from A.ArbSTL3Dslice.
                    A.ArbSTL3Dslice.returnOut = GLOBALS.returnOut;
                    A.ArbSTL3Dslice.returnErr = GLOBALS.returnErr;

                    // wenn fertig neues Füllbild
                    A.File_Data[A.FileNr].STL3DprintStatus = 2;

                }
            }
            catch (Exception ex)
            {
                // Covers exceptions on the calling thread; an exception inside bgwAction_DoWork
                // stays in the BackgroundWorker's completion result and does not reach this
                // handler.
                MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Fehler = false;
                A.File_Data[A.FileNr].STL3DprintStatus = 1;
            }
            finally
            {
            }
            return Fehler;
        }
        private void STLdatei_waehlen()
        {
        }
        private void btnGCODEdatei_Click(object sender, System.EventArgs e)
        {
        }
        private void btnClear_Click(object sender, System.EventArgs e)
        {
        }
        private void GCODEdateiwaehlen()
        {
        }
        /// <summary>
        /// Runs on a thread-pool thread. It starts the process prepared by
        /// Konvertierung_durchfuehren and returns only after the process has exited.
        /// </summary>
        private void bgwAction_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            GLOBALS.Prozess.Start();
            // Both streams are read while the process runs, the error stream on its own thread,
            // so a full pipe buffer cannot stop the slicer from exiting.
            string fehlerText = "";
            System.Threading.Thread fehlerLeser = new System.Threading.Thread(delegate() { fehlerText = GLOBALS.Prozess.StandardError.ReadToEnd(); });
            fehlerLeser.Start();
            GLOBALS.returnOut.AppendLine(GLOBALS.Prozess.StandardOutput.ReadToEnd());
            fehlerLeser.Join();
            GLOBALS.Prozess.WaitForExit();
            // AppendLine adds a line break even to empty text, so a silent error stream still
            // leaves returnErr with a length of 2, which Konvertiere tests against.
            GLOBALS.returnErr.AppendLine(fehlerText);
            e.Cancel = true;
        }
        /// <summary>
        /// Lets the user pick any G-code file and passes it to the converter with fixed search text
        /// E, replacement C and an empty export target.
        /// </summary>
        private void btnActionGCODE_Click(object sender, System.EventArgs e)
        {
            string[] myArgs = new string[5];

            OpenFileDialog ofdPStlDatei = new OpenFileDialog();
            ofdPStlDatei.CheckFileExists = true;
            ofdPStlDatei.CheckPathExists = true;
            ofdPStlDatei.DefaultExt = "gcode";
            ofdPStlDatei.FileName = "*.gcode";
            ofdPStlDatei.Filter = "CNC-Datei (*.gcode)|*.gcode|Alle Dateien (*.*)|*.*";
            ofdPStlDatei.FilterIndex = 1;
            ofdPStlDatei.InitialDirectory = A.ArbSTL3Dslice.GCODEpfad;
            ofdPStlDatei.Multiselect = false;
            ofdPStlDatei.Title = "Bitte wählen Sie die Import-Datei ...";

            if (ofdPStlDatei.ShowDialog() == DialogResult.OK)
            {
                myArgs[0] = "imp:" + ofdPStlDatei.FileName;
                myArgs[1] = "s" ;
                myArgs[2] = "f:E";          // F: Von
                myArgs[3] = "r:C";          // R: Nach
                myArgs[4] = "exp:";         // EXP: Export File 

                try
                {
                    // The converter only receives the arguments through its constructor; the
                    // reference N is not used further here.
                    CodeConverter.frmCodeConverter N = new CodeConverter.frmCodeConverter(myArgs);
               }
                catch(Exception Ex)
                {
                    MessageBox.Show("Sorry!\r\n"+ Ex.Message);
                }
            }
        }
        private void STLdatei_anzeigen()
        {
        }
        private void btnStep1_Click(object sender, EventArgs e)
        {
            STLdatei_waehlen();
            STLdatei_anzeigen();
        }
        private void btnStep2_Click(object sender, EventArgs e)
        {
            GCODEdateiwaehlen();
        }
        /// <summary>
        /// Step three runs the full chain of settings, slicing and conversion.
        /// </summary>
        private void btnStep3_Click(object sender, EventArgs e)
        {
            Konvertiere();
        }
        public void SetzeParameterUndKonvertiere()
        {
        }
        /// <summary>
        /// After a successful run it handles a slicer error, asks where to save the print file, and
        /// converts the G-code into it with the configured search and replace texts.
        /// </summary>
        public void Konvertiere()
        {
            SetzeVorgaben();
            if (Konvertierung_durchfuehren())
            {
                if (!File.Exists(GLOBALS.GCODEfile))
                {
                    // The file is missing and the error text is longer than the two-character line
                    // break, so the slicer reported something. If the error text has two
                    // characters or fewer, the code goes on to the save dialog.
                    if (A.ArbSTL3Dslice.returnErr.Length > 2)
                    {
                        string meldung = A.ArbSTL3Dslice.returnErr.ToString();
                        meldung = meldung.Trim();
                        meldung = "Der Slicer meldet Fehler!\r\nERROR: " + meldung;
                        meldung += "\r\n\r\nWenn der gemeldete Fehler nicht unmittelbar behoben werden kann \nkonsultieren Sie bitte die Internetseite\n\thttp://slic3r.org\nfür weitere Informationen.";
                        MessageBox.Show(meldung, "SLIC3R - MESSAGE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // wenn fertig neues Füllbild
                        A.File_Data[A.FileNr].STL3DprintStatus = 1;
                        A.PrintDatei = "";
                        // Restores the active config path selected by A.lastCONFIGpfadAktiv.
                        SetzeConfigPfadLastIndex(A.lastCONFIGpfadAktiv);
                        return;
                    }
                }

                frmMaster.Fortschritt.SetzeTexte(10106, 10109, 10085);
                // The dialog is preset with the path derived in SetzeVorgaben, for example
                // C:\out\teil.pnc.
                sfdPNCdatei.FileName = Path.GetFileName(GLOBALS.PNCpfad);
                sfdPNCdatei.InitialDirectory = Path.GetDirectoryName(GLOBALS.PNCpfad);
                if (sfdPNCdatei.ShowDialog() == DialogResult.OK)
                {
                    GLOBALS.PNCpfad = sfdPNCdatei.FileName;
                    string[] myArgs = new string[5];

                    // The converter imports the G-code the slicer wrote and exports to the chosen
                    // path. The status 3 and PrintDatei are set only if the constructor returns
                    // without throwing.
                    myArgs[0] = "imp:" + GLOBALS.GCODEfile;
                    myArgs[1] = "s";
                    myArgs[2] = "f:" + A.ArbSTL3Dslice.Suche;          // F: Von
                    myArgs[3] = "r:" + A.ArbSTL3Dslice.Ersetze;          // R: Nach
                    myArgs[4] = "exp:" + GLOBALS.PNCpfad;         // EXP: Export File 

                    try
                    {
                        CodeConverter.frmCodeConverter N = new CodeConverter.frmCodeConverter(myArgs);
                        // wenn fertig neues Füllbild
                        A.File_Data[A.FileNr].STL3DprintStatus = 3;
                        // The assistant imports the print file it names (frmMaster.WeiterAssistentClick).
                        A.PrintDatei = GLOBALS.PNCpfad;
                    }
                    catch (Exception Ex)
                    {
                        MessageBox.Show("Sorry!\r\n" + Ex.Message);
                    }
                    finally
                    {
                    }
                }
                else
                {
                    // Cancelling keeps status 2, since slicing succeeded, clears PrintDatei and
                    // restores the config path.
                    MessageBox.Show(TexteNccad.GetText(10112));
                    // wenn fertig neues Füllbild
                    A.File_Data[A.FileNr].STL3DprintStatus = 2;
                    A.PrintDatei = "";
                    SetzeConfigPfadLastIndex(A.lastCONFIGpfadAktiv);
                }
            }
        }
        /// <summary>
        /// Maps 1 to 4 to CONFIGpfad1 to CONFIGpfad4; any other value, such as 0, -1 or 5, falls
        /// back to CONFIGpfad1.
        /// </summary>
        public void SetzeConfigPfadLastIndex(int lastIndex)
        {
            switch (lastIndex)
            {
                case 1:
                    A.ArbSTL3Dslice.CONFIGpfad = A.ArbSTL3Dslice.CONFIGpfad1;
                    break;
                case 2:
                    A.ArbSTL3Dslice.CONFIGpfad = A.ArbSTL3Dslice.CONFIGpfad2;
                    break;
                case 3:
                    A.ArbSTL3Dslice.CONFIGpfad = A.ArbSTL3Dslice.CONFIGpfad3;
                    break;
                case 4:
                    A.ArbSTL3Dslice.CONFIGpfad = A.ArbSTL3Dslice.CONFIGpfad4;
                    break;

                default:
                    A.ArbSTL3Dslice.CONFIGpfad = A.ArbSTL3Dslice.CONFIGpfad1;
                    break;

            }
        }

        /// <summary>
        /// Deletes the files directly inside GCODEpfad, not those in subfolders. It uses whatever
        /// GCODEpfad holds at the time, which Konvertierung_durchfuehren wraps in quotes and
        /// SetzeVorgaben resets.
        /// </summary>
        public void ClearGcodeFolder()
        {
            try
            {
                string[] files = Directory.GetFiles(GLOBALS.GCODEpfad);
                foreach (var file in files)
                {
                    // Each file is deleted in its own try, so one file that cannot be deleted does
                    // not stop the rest. A missing or invalid folder is absorbed by the outer
                    // catch.
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }
    }
}
