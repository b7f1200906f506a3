/*
 * Manages the NC simulation part of the main form and several CAD-view helpers around it.
 * SimluationAktualisieren rebuilds the simulation: it generates CAM output when the CAD or CAM
 * change flags are set, parses the NC text, builds the trackbar step list and shows machining time
 * and tool-path lengths. The Run button and tmrSimulation then step the trackbar from its maximum
 * down toward zero. The Run button only works correctly after that rebuild, because the rebuild
 * sets the trackbar range. The other methods scale the X/Y/I/J words of a CAM file into a new file
 * and pick the combo entry for a thread norm. They also compute a bounding box from CAD object
 * start and end points for zoom-all, and handle assorted tab, button and activation events. All of
 * them share the static A state (A.FileNr, A.CAD_Daten, A.NC_Daten_Zaehler) and the form's change
 * flags.
 */
using System;
using System.IO;
using System.Globalization;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;

using XPExplorerBar;
using OpenGLSharp.SceneGraph;

using STRUDAT;
using DAT;
using INI_FILE_HANDLING;
using Sprache_nccad;
using INTERPRETER;
using MISC;
using DRATAVAN;
using OUTM;






namespace nccad
{
	public partial class frmMaster : System.Windows.Forms.Form
	{

       #region" Suche der richtigen Gewindefunktion "
        
        /// <summary>
        /// Selects the thread-norm entry in the drawing-part dialog for one object. Only object
        /// types 104, 103 and 49 supply their own Gewinde.Normgewinde. Every other type keeps
        /// NormNr = 1, which selects index 0.
        /// </summary>
        private void NormGewindeZuweisen(int Objektnummer)
        {
            int NormNr = 1;

            if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == 104)
            {
                NormNr = A.CAD_Daten[A.FileNr][Objektnummer].Gewinde.Normgewinde;
            }
            else if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == 103)
            {
                NormNr = A.CAD_Daten[A.FileNr][Objektnummer].Gewinde.Normgewinde;
            }
            else if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == 49)
            {
                NormNr = A.CAD_Daten[A.FileNr][Objektnummer].Gewinde.Normgewinde;
            }

            // Norm number n maps to combo index n - 1 for n from 1 to 19; for example, Normgewinde
            // 7 selects index 6. A value outside 1..19 leaves the current selection unchanged.
            if (NormNr == 1)
            {
                
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 0;
            }
            else if (NormNr == 2)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 1;
            }
            else if (NormNr == 3)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 2;
            }
            else if (NormNr == 4)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 3;
            }
            else if (NormNr == 5)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 4;
            }
            else if (NormNr == 6)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 5;
            }
            else if (NormNr == 7)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 6;
            }
            else if (NormNr == 8)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 7;
            }
            else if (NormNr == 9)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 8;
            }
            else if (NormNr == 10)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 9;
            }
            else if (NormNr == 11)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 10;
            }
            else if (NormNr == 12)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 11;
            }
            else if (NormNr == 13)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 12;
            }
            else if (NormNr == 14)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 13;
            }
            else if (NormNr == 15)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 14;
            }
            else if (NormNr == 16)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 15;
            }
            else if (NormNr == 17)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 16;
            }
            else if (NormNr == 18)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 17;
            }
            else if (NormNr == 19)
            {
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 18;
            }
        }
       #endregion


        #region" Augenwasch- Bubbles "
        /// <summary>
        /// Rebuilds the simulation with messages enabled; this handler does not use the cancel
        /// result it gets back.
        /// </summary>
        private void btnSIMULATIONaktualisieren_Click(System.Object eventSender, System.EventArgs eventArgs)
        {

            bool bitAbbruch = false;
            SimluationAktualisieren(true, ref bitAbbruch);

            SetzeTabStops();
        }

        private void SetzeTabStops()
        {
        }
        #endregion
        #region" NC-Simulation"

        /// <summary>
        /// Convenience overload that always runs the rebuild with the syntax check switched on.
        /// </summary>
        private void SimluationAktualisieren(bool MeldungAnzeigen, ref bool SimAbbrechen)
        {
            SimluationAktualisieren(MeldungAnzeigen, ref SimAbbrechen, true);
        }

        /// <summary>
        /// Rebuilds the whole simulation state. It regenerates the CAM/NC text if needed, saves the
        /// editor text to TempNCFileName and parses it into A.NC_Daten. It then builds TrackBarSim,
        /// computes times and path lengths and resets the change flags. SimAbbrechen is set to true
        /// when CAM generation reports 200 or when a syntax-checked parse fails. Callers such as
        /// the Run button use it to decide whether to start playback.
        /// </summary>
        private void SimluationAktualisieren(bool MeldungAnzeigen, ref bool SimAbbrechen, bool mitSyntaxCheck)
        {

            #region

            int CAMGenerationErgebnis = 0;

            // Takes the tool currently active in the shared state before any generation runs.
            ActiveTool = A.ActiveTool;

            int nLine = 0;

            bool AuffuellungNotwendig = false;


            #endregion

            // Starts as not cancelled; only the abort paths below set it to true.
            SimAbbrechen = false;

            DeselectTextInNcEditor();

            #region "1.1)  NC-File erzeugen, CAM erzeugen "
            try
            {
                // Regeneration happens only when CAD or CAM data changed and the operating mode is
                // not 7, 8, 9, 12 or 13. In those modes, or when nothing changed, the text already
                // in rtbSIMULATIONNCData is saved and parsed as it stands.
                if ((Flag_CAD_Changed || Flag_CAM_Changed) && A.File_Data[A.FileNr].Betriebsmode != 7 &&
                                                      A.File_Data[A.FileNr].Betriebsmode != 8 &&
                                                      A.File_Data[A.FileNr].Betriebsmode != 9 &&
                                                      A.File_Data[A.FileNr].Betriebsmode != 12 &&
                                                      A.File_Data[A.FileNr].Betriebsmode != 13)
                {


                    #region "1.1.1) Datensatz für NC-File löschen "
                    // Clears the NC record count so that records from an earlier run are not
                    // counted if generation stops early.
                    A.NC_Daten_Zaehler = 0;

                    #endregion

                    #region "1.1.2.a) Prüfen, Drehen, Fräsen Modi "

                    // Modes 2 and 5 use the turning generator. Mode 3, mode 16 and mode 11 with
                    // EasyRunSTL working mode 1 use the combined turning/milling generator. All
                    // remaining modes use the generator with copies.
                    if (A.File_Data[A.FileNr].Betriebsmode != 2 && A.File_Data[A.FileNr].Betriebsmode != 5)
                    {

                        if (A.File_Data[A.FileNr].Betriebsmode == 3 || (A.File_Data[A.FileNr].Betriebsmode == 11 && EasyRunSTL[A.FileNr].Arbeitsmodus == 1) ||
                            A.File_Data[A.FileNr].Betriebsmode == 16)
                        {
                            //mit wSTL
                            CAM.CAM_erzeugen_DrehenUndFraesen(ref CAMGenerationErgebnis, this);
                        }
                        else
                        {
                            CAM.CAM_erzeugen_mitKopien(ref CAMGenerationErgebnis, this);
                        }
                        // Result 200 aborts the rebuild: the CAD tab is brought to front, the view
                        // is redrawn and the caller gets SimAbbrechen = true. The change flags
                        // stay set, so the next call regenerates again.
                        if (CAMGenerationErgebnis == 200)
                        {
                            this.tabctrlProzesskette.SelectedTab = this.tabpageCAD;
                            this.OpenGLPanel.Refresh();
                            CAMGenerationErgebnis = 0;
                            SimAbbrechen = true;
                            return;
                        }

                    }
                    else
                    {
                        CAM.CAM_Drehen_erzeugen(ref CAMGenerationErgebnis);
                    }
                    #endregion

                    #region "1.1.3 NC-File aufbereiten und laden"
                    #region "Neu hinzugekommen, da beim Einlasen der CAM-Daten sonst eine leere Zeile erzeugt wird und damit die Trackbar in Ihrer Eingabe nicht mehr mit den ueberpruefen NC Daten konsistent ist  "
                    // Replaces the editor content with the freshly generated CAM file, loaded as
                    // plain text.
                    this.rtbSIMULATIONNCData.Clear();
                    this.rtbSIMULATIONNCData.LoadFile(TempCamFileName, RichTextBoxStreamType.PlainText);
                    #endregion
                    #endregion
                }

                #region "1.1.4 NC-File fuer Simulation speichern "
                // A hidden box is briefly made visible and refreshed, then hidden again, before
                // its text is saved.
                if (!this.rtbSIMULATIONNCData.Visible)
                {
                    this.rtbSIMULATIONNCData.Visible = true;
                    this.rtbSIMULATIONNCData.Refresh();
                    this.rtbSIMULATIONNCData.Visible = false;
                }

                // Whatever the box now holds, generated or edited by hand, is written to
                // TempNCFileName, which NC_einlesen parses next.
                this.rtbSIMULATIONNCData.SaveFile(TempNCFileName, RichTextBoxStreamType.PlainText);

                // The NC editor dialog loses TopMost while parsing and is set back to TopMost
                // afterwards, whatever its state was before.
                DialogNC_Editor.TopMost = false;
                // NC_einlesen returns the number of parsed records and reports, through its ref
                // parameters, the failing line in nLine and the error in ErrorCode.
                A.NC_Daten_Zaehler = myNcEditorFunkt.NC_einlesen(TempNCFileName, ref nLine, ref ErrorCode, mitSyntaxCheck);
                DialogNC_Editor.TopMost = true;

                if (ErrorCode != 0)
                {
                    // Without the syntax check an error is not highlighted here and no message is
                    // shown. The method still returns at the check below because ErrorCode is
                    // non-zero.
                    if (mitSyntaxCheck)
                    {
                        // nur im Falle einer aktivierten Syntaxpruefung wird der Fehler hervorgehoben
                        SimAbbrechen = true;
                        A.NC_Daten_Zaehler = 0; // und loeschen

                        #region "NC-Fehlerzeile ermitteln, setzen "
                        string PROBLEM = "";

                        string[] Zeilen = this.rtbSIMULATIONNCData.Lines;
                        PROBLEM = Zeilen[nLine - 1];

                        Font Fon = this.rtbSIMULATIONNCData.Font;
                        float FontGroesse = Fon.Size;
                        FontStyle FStyle = Fon.Style;

                        // The faulty line is redrawn 1.5 times larger, bold italic and red; for
                        // example, a 10 pt editor font becomes 15 pt for that line only.
                        float NeueGroesse = FontGroesse * 1.5f;

                        FStyle = FontStyle.Bold | FontStyle.Italic;
                        this.rtbSIMULATIONNCData.Focus();
                        this.rtbSIMULATIONNCData.SelectionStart = this.rtbSIMULATIONNCData.GetFirstCharIndexFromLine(nLine - 1); // reguliert durch nLinie -1 die uebereinstimmung
                        this.rtbSIMULATIONNCData.SelectionLength = PROBLEM.Length;
                        this.rtbSIMULATIONNCData.SelectionFont = new Font(Fon.FontFamily, NeueGroesse, FStyle);
                        this.rtbSIMULATIONNCData.SelectionColor = Color.Red;
                        #endregion


                    }


                }

                // Stops without resetting the change flags when nothing was parsed or an error
                // occurred, so the next call tries the whole rebuild again.
                if (A.NC_Daten_Zaehler == 0 || ErrorCode != 0)
                {

                    if (ErrorCode != 0 && mitSyntaxCheck)
                    {
                        string TXT = myMiscutil.GetNccadError(ErrorCode);
                        TXT = "Fehler in Zeile: " + nLine + "\r\n" + TXT;

                        // The extra hint text is appended once and then cleared, so it does not
                        // repeat in later error messages.
                        if (A.ErrorHinweis.Length > 0)
                        {
                            TXT += "\r\n" + A.ErrorHinweis;
                            A.ErrorHinweis = string.Empty;
                        }

                        MessageBox.Show(TXT, Sprache_nccad.TexteNccad.GetText(3584));
                    }

                    return;

                }
                #endregion

                #region "1.1.5)Generiere Trackbarliste "
                // Reuses the existing step array by clearing it, or allocates 50 entries when it
                // is empty. GeneriereTrackBarArray receives it by ref, and the trackbar range is
                // set from whatever length it has afterwards.
                if (TrackBarSim.Length > 0) Array.Clear(TrackBarSim, 0, TrackBarSim.Length);
                else Array.Resize(ref TrackBarSim, 50);

                // The return value reports whether the step list had to be filled up. The warning
                // about this is shown only when the caller asked for messages.
                AuffuellungNotwendig = myNcEditorFunkt.GeneriereTrackBarArray(A.NC_Daten, ref TrackBarSim, mitSyntaxCheck);

                this.trbSIMULATIONPosition.Maximum = TrackBarSim.Length - 1;
                this.trbSIMULATIONPosition.Value = 0;
                #endregion

                if (AuffuellungNotwendig && MeldungAnzeigen) MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH463"), Sprache_nccad.TexteNccad.GetText(4261), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                #region "1.1.6.2)Technologiedatenzeitberechnung "
                // Evaluates tool paths and times over records 1 to A.NC_Daten_Zaehler. The time
                // and path fields read below are then formatted for display.
                NC_Interpreter.NC_Werkzeugwege_u_Werkzeugzeiten_ermitteln(1, A.NC_Daten_Zaehler, true, 800.0);
                //die Zeiten werden in frmMaster.labFertigungszeit augegeben
                NC_Fertigungszeit = NC_Fertigungszeit / 6;

                // Splits the seconds into hours, minutes and seconds with integer division; for
                // example, 3725 s gives 1 h, 2 min and 5 s.
                int StundenNc = (int)NC_Fertigungszeit / 3600;
                int MinutenNc = (int)(NC_Fertigungszeit - (StundenNc * 3600)) / 60;
                int SekundenNc = (int)NC_Fertigungszeit - (StundenNc * 3600) - (MinutenNc * 60);
                this.labFertigungszeit.Text = StundenNc + "h : " + MinutenNc + "min : " + SekundenNc + "sek";
                // Uses InvariantCulture with F3, so path lengths always show a decimal point and
                // three decimals, such as 152.400 mm.
                this.labWerkzeugweg.Text = NC_Werkzeugweg.ToString("F3", CultureInfo.InvariantCulture) + " mm";
                this.labWerkzeugwegeEilgang.Text = NC_Werkzeugweg_Eilgang.ToString("F3", CultureInfo.InvariantCulture) + " mm";
                #endregion

                #region "1.2)  NC-TrackBar Einstellung mit Werten versorgen "

                // Errors while setting up the trackbar and step buttons are swallowed so that the
                // change flags are still reset afterwards.
                try
                {
                    this.labStatusAnweisung.Text = Sprache_nccad.TexteNccad.GetText("WH86") + A.NC_Daten_Zaehler;
                    this.trbSIMULATIONPosition.Maximum = TrackBarSim.Length - 1;
                    this.trbSIMULATIONPosition.Value = 0;

                    this.btnSIMULATIONStepForward.Enabled = false;

                    if (A.NC_Daten_Zaehler > 0)
                    {
                        this.btnSIMULATIONStepBack.Enabled = true;
                        this.btnSIMULATIONStepForward.Enabled = true;
                        this.trbSIMULATIONPosition.Enabled = true;
                    }
                    else
                    {
                        this.btnSIMULATIONStepBack.Enabled = false;
                        this.btnSIMULATIONStepForward.Enabled = false;
                        this.trbSIMULATIONPosition.Enabled = false;
                    }
                }
                catch (Exception)
                {
                }
                #endregion

                #region "2.1)  SIMULATIONPanel (picSIMULATION) initialisieren "

                // Clearing the flags only after a successful parse makes the next rebuild skip CAM
                // generation until CAD, CAM or NC data change again.
                Flag_NC_Changed = false;
                Flag_CAD_Changed = false;
                Flag_CAM_Changed = false;

                #endregion

                this.rtbSIMULATIONNCData.Visible = true;
                this.rtbSIMULATIONNCData.Refresh();

                this.OpenGLPanel.Refresh();

            }
            catch (Exception e)
            {
                // Any other exception in the rebuild is shown only when A.EwigUpdate is set;
                // otherwise it is silently dropped.
                if (A.EwigUpdate) MessageBox.Show(e.Message);
            }

            #endregion   // NCSimulation
        }
        #endregion
		#region  "FraesKNCMassstabieren"


        private void FraesKNCMassstabieren(double Massstab, string TempCamFileName)
        {
            string Filename = Path.GetFileName(TempCamFileName);
            string path2save = Path.GetDirectoryName(TempCamFileName);
            string newFileName = "Mas_" + Filename;
            newTempCamFileName =  Path.Combine(path2save, newFileName);

            string[] lines = File.ReadAllLines(TempCamFileName);
            for (int lineCounter = 0; lineCounter < lines.Length; lineCounter++)
            {
                string currentCamLine = lines[lineCounter];
                // Splitting on an empty separator array splits on whitespace and drops empty
                // entries. Rejoining with single spaces therefore collapses runs of spaces and
                // tabs.
                string[] words = currentCamLine.Split(new char[0], StringSplitOptions.RemoveEmptyEntries);
                string newCamLine = "";
                for (int wordCounter = 0; wordCounter < words.Length; wordCounter++)
                {
                    double MaschKo = 0;
                    words[wordCounter].ToUpper();
                    if (words[wordCounter].StartsWith("X") ||
                        words[wordCounter].StartsWith("Y") ||
                        words[wordCounter].StartsWith("I") ||
                        words[wordCounter].StartsWith("J"))
                    {
                        // The first character is kept as the axis letter and the rest is parsed as
                        // the number; for example, X12.5 with Massstab 2 becomes X25.000.
                        string AchseFC = words[wordCounter].Substring(0, 1);
                        string Wert4MaschKo = words[wordCounter].Substring(1, words[wordCounter].Length - 1);

                        // Words whose value does not parse as a number are written back as they
                        // were.
                        if (double.TryParse(Wert4MaschKo, out MaschKo))
                        {
                            MaschKo = 0;
                            MaschKo = double.Parse(Wert4MaschKo, CultureInfo.InvariantCulture);
                            MaschKo *= Massstab;
                            string ErMaschKo = string.Format(CultureInfo.InvariantCulture, "{0:F3}", MaschKo.ToString("0.000"));
                            words[wordCounter] = AchseFC + ErMaschKo;
                            // Any comma produced by the current culture is replaced, so the output
                            // always uses a dot as the decimal separator.
                            words[wordCounter] = words[wordCounter].Replace(",", ".");

                        }
                    }
                    // The first word starts the line and every further word is joined with one
                    // space.
                    if (wordCounter == 0) newCamLine += words[wordCounter];
                    else newCamLine = newCamLine + ' ' + words[wordCounter];
                }
                lines[lineCounter] = newCamLine;
            }
            // An existing target file is deleted first. The writer below opens in append mode, so
            // without this deletion the new lines would be added after the old content.
            if (File.Exists(newTempCamFileName)) File.Delete(newTempCamFileName);
            var sw = new System.IO.StreamWriter(newTempCamFileName, true);
            for (int i = 0; i < lines.Length; i++)
                sw.WriteLine(lines[i]);

            sw.Close();
        }

				#endregion
		#region" Botton für Start NC-Simulation - du drehst mich bis zum letzten Satz "

        /// <summary>
        /// Rebuilds the simulation and clears the emergency-stop flag. When the trackbar is at 0,
        /// it jumps to the last step so that playback runs backwards from there. The timer starts
        /// only if the rebuild was not cancelled.
        /// </summary>
        private void btnSIMULATION_Run_Click(object sender, System.EventArgs e)
        {
            bool SimAbbruch = false;
            SimluationAktualisieren(true, ref SimAbbruch, true);

            A.intNothalt = false;

            if (trbSIMULATIONPosition.Value == 0)
            {
                trbSIMULATIONPosition.Value = trbSIMULATIONPosition.Maximum;
            }

            tmrSimulation.Enabled = !SimAbbruch;
        }

        /// <summary>
        /// Each tick either handles an emergency stop or advances one step. When A.intNothalt is
        /// set, the timer is stopped and the flag is cleared without moving the trackbar.
        /// </summary>
        private void tmrSimulation_Tick(object sender, System.EventArgs e)
        {
            if (A.intNothalt)
            {
                tmrSimulation.Enabled = false;
                A.intNothalt = false;
            }
            else
            {
                // The timer is switched off once the minimum is reached, but this tick still runs
                // the scroll handler for the current position.
                if (trbSIMULATIONPosition.Value <= trbSIMULATIONPosition.Minimum) tmrSimulation.Enabled = false;

                try
                {
                    // Draws the current position through the scroll handler and then moves one
                    // step toward 0. At the minimum, the TrackBar throws when Value goes out of
                    // range, and the empty catch ends the tick.
                    trbSIMULATIONPosition_Scroll(sender, e);
                    trbSIMULATIONPosition.Value -= 1;

                    // Reaching position 0 repaints the whole form once.
                    if (trbSIMULATIONPosition.Value == 0)
                    {
                        this.Refresh();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void tosSIMULATION_NCClose_Click(object sender, System.EventArgs e)
        {
            rtbSIMULATIONNCData.Visible = false;
        }

        private void btnSIMULATION_Stop_Click(object sender, System.EventArgs e)
        {
            SimulationStop();
        }

        /// <summary>
        /// Only stops the timer; the trackbar keeps its current position, so Run continues from
        /// there unless the position is 0.
        /// </summary>
        private void SimulationStop()
        {
            tmrSimulation.Enabled = false;
        }
        #endregion

        #region" Zustandssteuerung "

        /// <summary>
        /// Leaving the CAD tab marks the CAM data as changed when the trackbar still stands at
        /// LastSIMULATIONPosition.
        /// </summary>
        private void tabpageCAD_Leave(object sender, System.EventArgs e)
        {
            if (LastSIMULATIONPosition == trbSIMULATIONPosition.Value)
            {
                Flag_CAM_Changed = true;
            }
        }

        private void tabpageSTART_Leave(object sender, System.EventArgs e)
        {
            // Nothing changes while GUI rendering is locked.
            if (Rendern_GUI_sperren) return;

            picSTART_Background.Visible = false;
            pnlStartInfo.Visible = false;
            labStatus1.Visible = true;
            labStatus2.Visible = true;
            labStatusAnweisung.Visible = true;
        }

        private void cboSortierkriteriumTree_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Refills the CAD tree using sort mode 1 whenever the sort criterion changes.
            myTreeFunk.CADTreeFill(1);
        }

        /// <summary>
        /// In stealth mode the form stays hidden each time it is activated. Otherwise it fits the
        /// main toolstrip to the form width, shows the registration code or a fallback text and
        /// makes itself visible.
        /// </summary>
        private void frmMaster_Activated(object sender, System.EventArgs e)
        {
            if (A.CustSet.StealthMode)
            {
                this.Visible = false;
                this.Hide();
            }
            else
            {
                tosMASTER.AllowMerge = false;
                tosMASTER.CanOverflow = false;
                tosMASTER.Width = this.Width;

                if (A.NCCADVERSION >= 2)
                {
                    // From version 2 on, the OpenGL simulation button is disabled while that
                    // simulation window is open.
                    btnSIMULATION_OPGL.Enabled = !A.OPGLsimIsOpen;
                }

                if (A.IsRegistred) lblRegCodeValue.Text = A.RegCode;
                else lblRegCodeValue.Text = Sprache_nccad.TexteNccad.GetText(10540);

                this.Visible = true;
                base.Show();
            }
        }

        private void frmMaster_Deactivate(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region" Botton für Redraw des Grafikbereiches "

        private void mnuAnsichtWerkzeugwege_Click(object sender, System.EventArgs e)
        {
            OpenGLPanel.Refresh();
        }

        private void btnCADGitterAnzeigen_Click(object sender, System.EventArgs e)
        {
            OpenGLPanel.Refresh();
        }

        private void btnCADRasterFang_einrichten_Click(object sender, System.EventArgs e)
        {
            // Shows the ruler/grid dialog modally and redraws the view only after it closes.
            frmLinealRaster DialogLinealRaster = new frmLinealRaster();
            DialogLinealRaster.ShowDialog();
            OpenGLPanel.Refresh();
        }
        #endregion

        #region" Botton für CAD-Kreis "

        /// <summary>
        /// Starts drawing a circle. It first saves any pending edit and then resets the active CAD
        /// function and the selection. It also clears the technology fields and the rotate/pan
        /// state. Record 0 of the current file serves as the object being built and gets type 4.
        /// </summary>
        private void btnCADKreis_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            DialogTechnologie.InitBAE();

            btnCADKreis.Checked = true;
            A.CAD_Daten[A.FileNr][0].Typ = 4;

            labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1229);
            labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH58");

            TempKonstruktionsPunkteNr = 0;
            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            RotatePanReset();
            EingestellterFangFlagSetzen();
            DialogZeichnungsteil.Eingabehilfe_Kreis();
            ObjektdatenFelderAnzeigen_zusammen(4);
            Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
            GruppePruefen_Anlegen();

            // The default name is the circle text plus the next number; with 3 existing circles
            // the new one is numbered 4.
            int KreisNummer = Zeichnungsteile_Count.Kreise + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1229) + " " + KreisNummer;
            DialogfeldTechnologie_NameAendern();
        }

        private void btnDeleteLast_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DeleteLast();
        }
        #endregion

        #region" OpenGL Anzeigebereich "

        /// <summary>
        /// The GL context is made current before the resize so that the viewport change applies to
        /// this panel.
        /// </summary>
        private void OPGL_Panel_Anzeigeflaeche_setzen(bool Zoomfenster)
        {
            OPGL_ZOOMFenster_setzen = Zoomfenster;
            OpenGLPanel.OpenGL.MakeCurrent();
            OpenGLPanelResize();
            OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Sets the visible extents from the drawing's bounding box, where X/Y hold the x range and
        /// Z/A hold the y range. Modes 2, 5 and 8 use x from min + 4 to max + 10 and y from -|ymax|
        /// to |ymax + 10|. Modes 1, 4, 7, 10 and 15 use min to max + 10 on both axes. Any other
        /// mode returns without changing the view.
        /// </summary>
        private void OPGL_ZoomAll(object sender)
        {
            Strukturen.PUNKT Abmessungen = Datensatz_Abmessungen_ermitteln(sender);
            int Modus = A.File_Data[A.FileNr].Betriebsmode;

            if (Modus == 2 || Modus == 5 || Modus == 8)
            {
                OPGL_Panel_X_min_EXT = (float)(Abmessungen.X + 4.0);
                OPGL_Panel_X_max_EXT = (float)(Abmessungen.Y + 10.0);
                OPGL_Panel_Y_min_EXT = (float)(-Math.Abs(Abmessungen.A));
                OPGL_Panel_Y_max_EXT = (float)Math.Abs(Abmessungen.A + 10.0);
            }
            else if (Modus == 1 || Modus == 4 || Modus == 7 || Modus == 10 || Modus == 15)
            {
                OPGL_Panel_X_min_EXT = (float)Abmessungen.X;
                OPGL_Panel_X_max_EXT = (float)(Abmessungen.Y + 10.0);
                OPGL_Panel_Y_min_EXT = (float)Abmessungen.Z;
                OPGL_Panel_Y_max_EXT = (float)(Abmessungen.A + 10.0);
            }
            else return;

            // An empty drawing falls back to the workpiece size. For example, in milling modes
            // with X_max 100 and Y_max 80, the view spans x from -50 to 160 and y from -50 to 140.
            if (A.File_Data[A.FileNr].CAD_Daten_Count < 1)
            {
                if (Modus == 2 || Modus == 5 || Modus == 8)
                {
                    OPGL_Panel_X_min_EXT = -((float)A.Werkstueckabmessungen[A.FileNr].Length + 30f);
                    OPGL_Panel_X_max_EXT = 20f;
                    OPGL_Panel_Y_min_EXT = -5f;
                    OPGL_Panel_Y_max_EXT = (float)A.Werkstueckabmessungen[A.FileNr].Da + 20f;
                }
                if (Modus == 1 || Modus == 4 || Modus == 7 || Modus == 10 || Modus == 15)
                {
                    OPGL_Panel_X_min_EXT = -50f;
                    OPGL_Panel_X_max_EXT = (float)A.Werkstueckabmessungen[A.FileNr].X_max + 60f;
                    OPGL_Panel_Y_min_EXT = -50f;
                    OPGL_Panel_Y_max_EXT = (float)A.Werkstueckabmessungen[A.FileNr].Y_max + 60f;
                }
            }

            float BreiteX = OPGL_Panel_X_max_EXT - OPGL_Panel_X_min_EXT;
            float HoeheY = OPGL_Panel_Y_max_EXT - OPGL_Panel_Y_min_EXT;

            if (BreiteX > 2f || BreiteX < -2f && HoeheY > 2f || HoeheY < -2f) OPGL_Panel_Anzeigeflaeche_setzen(true);
        }

        private void SB_OPGLZoomTisch_Click(object sender, System.EventArgs e)
        {
            // Resets the OpenGL display to the table view.
            AnzeigeOpenGLSetzen();
        }
        #endregion

        #region" Abmessungen des Datensatzes ermitteln "

        /// <summary>
        /// Builds the bounding box of the current file's objects 1 to CAD_Daten_Count from their
        /// start and end points, packed as X = xMin, Y = xMax, Z = yMin, A = yMax, B = zMin and C =
        /// zMax. With no objects the limits stay at ±99999, which gives an inverted box. An
        /// exception ends the scan and returns the box gathered so far.
        /// </summary>
        private Strukturen.PUNKT Datensatz_Abmessungen_ermitteln(object sender)
        {
            Strukturen.PUNKT Abmessungen = new Strukturen.PUNKT();
            Strukturen.PUNKT Punkt;

            double xMin = 99999.0;
            double xMax = -99999.0;
            double yMin = 99999.0;
            double yMax = -99999.0;
            double zMin = 99999.0;
            double zMax = -99999.0;

            try
            {
                for (int Objektnummer = 1; Objektnummer <= A.File_Data[A.FileNr].CAD_Daten_Count; Objektnummer++)
                {
                    Punkt = Endpunkt_Objekt_ermitteln(Objektnummer);
                    if (Punkt.X > xMax) xMax = Punkt.X;
                    if (Punkt.X < xMin) xMin = Punkt.X;
                    if (Punkt.Y > yMax) yMax = Punkt.Y;
                    if (Punkt.Y < yMin) yMin = Punkt.Y;
                    if (Punkt.Z > zMax) zMax = Punkt.Z;
                    if (Punkt.Z < zMin) zMin = Punkt.Z;

                    Punkt = Startpunkt_Objekt_ermitteln(Objektnummer);
                    if (Punkt.X > xMax) xMax = Punkt.X;
                    if (Punkt.X < xMin) xMin = Punkt.X;
                    if (Punkt.Y > yMax) yMax = Punkt.Y;
                    if (Punkt.Y < yMin) yMin = Punkt.Y;
                    if (Punkt.Z > zMax) zMax = Punkt.Z;
                    if (Punkt.Z < zMin) zMin = Punkt.Z;
                }
            }
            catch (Exception)
            {
            }

            Abmessungen.X = xMin;
            Abmessungen.Y = xMax;
            Abmessungen.Z = yMin;
            Abmessungen.A = yMax;
            Abmessungen.B = zMin;
            Abmessungen.C = zMax;

            return Abmessungen;
        }

        /// <summary>
        /// Returns an object's end point by type. Lines use P2 including its Z. Rectangles,
        /// circles, arcs and points use the negative technology depth as Z, so a depth of 5 gives Z
        /// = -5. Object 0 returns 99999 on all axes, and any other type returns the origin, which
        /// then pulls the bounding box to include (0, 0).
        /// </summary>
        private Strukturen.PUNKT Endpunkt_Objekt_ermitteln(int Objektnummer)
        {
            Strukturen.PUNKT Endpunkt = new Strukturen.PUNKT();

            if (Objektnummer == 0)
            {
                Endpunkt.X = 99999.0;
                Endpunkt.Y = 99999.0;
                Endpunkt.Z = 99999.0;
                return Endpunkt;
            }
            else if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == 2)
            {
                Endpunkt.X = A.CAD_Daten[A.FileNr][Objektnummer].Gerade.P2.X;
                Endpunkt.Y = A.CAD_Daten[A.FileNr][Objektnummer].Gerade.P2.Y;
                Endpunkt.Z = A.CAD_Daten[A.FileNr][Objektnummer].Gerade.P2.Z;
                return Endpunkt;
            }
            else if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == 3)
            {
                Endpunkt.X = A.CAD_Daten[A.FileNr][Objektnummer].Rechteck.P2.X;
                Endpunkt.Y = A.CAD_Daten[A.FileNr][Objektnummer].Rechteck.P2.Y;
                Endpunkt.Z = 0.0 - A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Tiefe;
                return Endpunkt;
            }
            else if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == 4)
            {
                Endpunkt.X = A.CAD_Daten[A.FileNr][Objektnummer].KreisBogen.Endpunkt.X;
                Endpunkt.Y = A.CAD_Daten[A.FileNr][Objektnummer].KreisBogen.Endpunkt.Y;
                Endpunkt.Z = 0.0 - A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Tiefe;
                return Endpunkt;
            }
            else if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == 5)
            {
                Endpunkt.X = A.CAD_Daten[A.FileNr][Objektnummer].KreisBogen.Endpunkt.X;
                Endpunkt.Y = A.CAD_Daten[A.FileNr][Objektnummer].KreisBogen.Endpunkt.Y;
                Endpunkt.Z = 0.0 - A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Tiefe;
                return Endpunkt;
            }
            else if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == 12)
            {
                Endpunkt.X = A.CAD_Daten[A.FileNr][Objektnummer].Punkt.X;
                Endpunkt.Y = A.CAD_Daten[A.FileNr][Objektnummer].Punkt.Y;
                Endpunkt.Z = 0.0 - A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Tiefe;
                return Endpunkt;
            }
            else return new Strukturen.PUNKT() { X = 0.0, Y = 0.0 };
        }

        /// <summary>
        /// Returns an object's start point for lines (P1 with Z), rectangles (P1) and circles (arc
        /// start point), with Z = 0 for the latter two. Object 0 returns fixed small X/Y values.
        /// Every other type, arcs included, returns the origin.
        /// </summary>
        private Strukturen.PUNKT Startpunkt_Objekt_ermitteln(int Objektnummer)
        {
            Strukturen.PUNKT Startpunkt = new Strukturen.PUNKT();
            Startpunkt.X = 0.0;
            Startpunkt.Y = 0.0;
            Startpunkt.A = 0.0;
            Startpunkt.B = 0.0;
            Startpunkt.U = 0.0;
            Startpunkt.V = 0.0;

            if (Objektnummer == 0)
            {
                Startpunkt.X = 0.001011;
                Startpunkt.Y = 0.00101;
                return Startpunkt;
            }
            else if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == 2)
            {
                Startpunkt.X = A.CAD_Daten[A.FileNr][Objektnummer].Gerade.P1.X;
                Startpunkt.Y = A.CAD_Daten[A.FileNr][Objektnummer].Gerade.P1.Y;
                Startpunkt.Z = A.CAD_Daten[A.FileNr][Objektnummer].Gerade.P1.Z;
                return Startpunkt;
            }
            else if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == 3)
            {
                Startpunkt.X = A.CAD_Daten[A.FileNr][Objektnummer].Rechteck.P1.X;
                Startpunkt.Y = A.CAD_Daten[A.FileNr][Objektnummer].Rechteck.P1.Y;
                Startpunkt.Z = 0.0;
                return Startpunkt;
            }
            else if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == 4)
            {
                Startpunkt.X = A.CAD_Daten[A.FileNr][Objektnummer].KreisBogen.Startpunkt.X;
                Startpunkt.Y = A.CAD_Daten[A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y;
                Startpunkt.Z = 0.0;
                return Startpunkt;
            }
            else return new Strukturen.PUNKT() { X = 0.0, Y = 0.0 };
        }
        #endregion

        #region" Hilfsfunktionen "

        private bool SubKeyExist(string Subkey)
        {
            // Checks the key under HKEY_LOCAL_MACHINE; OpenSubKey returns null when it is missing,
            // which gives false.
            RegistryKey Schluessel = Registry.LocalMachine.OpenSubKey(Subkey);
            if (Schluessel == null) return false;
            else return true;
        }

        private void btnHilfe_Click(object sender, System.EventArgs e)
        {
            // Forwards to the same handler as the Use Help menu item.
            mnuUseHelp_Click(sender, e);
        }

        /// <summary>
        /// Returns the running count kept for the object's type: lines, rectangles, circles, arcs
        /// or STL. Any other type gives 0. The object is looked up in A.FileNr, not in Dateinummer.
        /// </summary>
        public static int Zeichnungsteile_Count_Typ(int Objektnummer, int Dateinummer)
        {
            if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == 2) return Zeichnungsteile_Count.Geraden;
            else if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == 3) return Zeichnungsteile_Count.Rechtecke;
            else if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == 4) return Zeichnungsteile_Count.Kreise;
            else if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == 5) return Zeichnungsteile_Count.Boegen;
            else if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == 101) return Zeichnungsteile_Count.STL;
            else return 0;
        }
        #endregion
	}

}
