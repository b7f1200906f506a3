/*
 * Handles a group of editor actions that all work on the shared DAT.A data of the file selected by
 * DAT.A.FileNr: starting arc input, opening recent or chosen files by extension, stepping through
 * the NC simulation, resetting CAD tools and their temporary input, and writing STL triangles to
 * disk. The simulation trackbar runs downward: Maximum is the program start, and each step forward
 * lowers Value by one. Each trackbar move maps the number of steps taken to an NC statement,
 * highlights that statement's line in rtbSIMULATIONNCData and removes the highlight from the line
 * shown before. Tool handlers call CADFunktionenZuruecksetzen first, which clears every tool
 * button and replaces the temporary CAD entry in slot 0. Only after that does the handler check
 * its own button and fill in slot 0.
 */
using System;
using AForge.Video;
using AForge.Video.DirectShow;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


using KOSY_UTILS;
using OpenGLSharp;
using STRUDAT;

namespace nccad
{
    public partial class frmMaster
    {
        /// <summary>
        /// Puts the editor into arc-input mode. It first asks about pending edits, then drops any
        /// active tool and selection, and only then sets up the arc state, status texts, snap
        /// setting, technology fields and input help.
        /// </summary>
        private void btnCADBogen_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            DialogTechnologie.InitBAE();
            btnCADBogen.Checked = true;
            // Must come after CADFunktionenZuruecksetzen, because that call goes through
            // CADArbeitswerteDelete and replaces slot 0 with a fresh CAD_DATEN. A type set any
            // earlier would be lost.
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 5;
            MoveFlag = 3;
            // Restarts the temporary construction point counter at zero for the new arc.
            TempKonstruktionsPunkteNr = 0;
            labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1233); // "Arbeitsschritt: Bogen ";
            labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH57"); // "Zeichnungsteil eingeben";
            RotatePanReset();
            EingestellterFangFlagSetzen();
            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            DialogZeichnungsteil.Eingabehilfe_Bogen();
            ObjektdatenFelderAnzeigen_zusammen(5);
            Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
            GruppePruefen_Anlegen();
            // Namensfeld des Zeichnungsteils füllen
            int Count = Zeichnungsteile_Count.Boegen + 1;

            // Suggests a default name from text 1233 and the next arc number. With two arcs
            // already counted, the suggested name ends in " 3".
            DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1233) + " " + Count; // "Bogen" 
            DialogfeldTechnologie_NameAendern();
        }

        /// <summary>
        /// Starting a new milling job from the start page does the same as the menu entry.
        /// </summary>
        private void btnSTARTNeuFraesen_Click(object sender, EventArgs e)
        {
            mnuFraesenNeu_Click(sender, e);
        }
        /// <summary>
        /// Starting a new turning job from the start page does the same as the menu entry.
        /// </summary>
        private void btnSTARTNeuDrehen_Click(object sender, EventArgs e)
        {
            mnuDrehenNeu_Click(sender, e);
        }

        /// <summary>
        /// Works out which of the five recent-file menu items raised the event and turns it into an
        /// index from 0 to 4 into DAT.A.RecentFiles. Any other sender leaves the index at -1, and
        /// nothing is loaded.
        /// </summary>
        private void mnuRecent1to5_Click(object sender, EventArgs e)
        {
            int recNr = -1;
            if (sender.Equals(mnuRecent1))
                recNr = 0;
            else if (sender.Equals(mnuRecent2))
                recNr = 1;
            else if (sender.Equals(mnuRecent3))
                recNr = 2;
            else if (sender.Equals(mnuRecent4))
                recNr = 3;
            else if (sender.Equals(mnuRecent5))
                recNr = 4;
            if (0 <= recNr & recNr <= 4)
            {
                // The form's ErrorCode field receives the result of the load attempt.
                CheckAndLoadFile(sender, e, DAT.A.RecentFiles[recNr], out ErrorCode);
            }
        }
        // used by recent-menu
        public void CheckAndLoadFile(object sender, EventArgs e, string pathfilename, out int ErrorCode)
        {
            // ErrorCode stays 0 on success, in batch mode and for an unsupported extension. Only a
            // missing file sets it to 168.
            ErrorCode = 0;

            // No file may be opened while batch processing runs; the method shows a message and
            // leaves without loading.
            if (DAT.A.BatchActive == true)
            {
                MessageBox.Show("Die Batch-Verarbeitung ist aktiv. Funktion nicht möglich.");
                return; // Beenden, wenn im BatchModus

            }

            if (File.Exists(pathfilename))
            {
                // The extension is lower-cased so that names such as "PART.KNC" match the same
                // cases as "part.knc".
                string Extension = Path.GetExtension(pathfilename).ToLowerInvariant();

                switch (Extension)
                {
                    case ".knc":
                    case ".pnc":
                        // NC program files go through the DIN import, with the given path passed
                        // in, so no file dialog is needed.
                        mnuDINImport(true, pathfilename, false);
                        break;

                    case ".cad":
                        FileOpenCAD(true, pathfilename);
                        break;

                    // Any other extension only shows a warning. ErrorCode stays 0 in this case.
                    default:
                        MessageBox.Show(Sprache_nccad.TexteNccad.GetText("HHS375"), Sprache_nccad.TexteNccad.GetText("HHS376"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
            }
            else
            {
                ErrorCode = 168; // Die Datei existiert nicht, Fehler 168 (Invalid path or filename in CNC-INI File)
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText("HHS377"), Sprache_nccad.TexteNccad.GetText("HHS378"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The user's scroll event goes to the parameterless overload, which the step buttons also
        /// call directly.
        /// </summary>
        private void trbSIMULATIONPosition_Scroll(object sender, EventArgs e)
        {
            trbSIMULATIONPosition_Scroll();
        }

        /// <summary>
        /// Brings the NC text view in line with the trackbar. Steps taken equals Maximum minus
        /// Value. TrackBarSim turns that step count into an NC_Daten index, whose Found_At_Line
        /// gives the line in rtbSIMULATIONNCData. The line for the last value returns to the
        /// standard format, and the line for the current value is highlighted.
        /// </summary>
        private void trbSIMULATIONPosition_Scroll()
        {
            bool SyntaxOK = false;

            // Saves the text box's normal font and colors before any selection changes, so the
            // previously highlighted line can be set back to them.
            Font StandardFont = rtbSIMULATIONNCData.Font;
            float StandardFontSize = rtbSIMULATIONNCData.Font.Size;
            FontStyle StandardFontStyle = rtbSIMULATIONNCData.Font.Style;
            Color StandardForeColor = rtbSIMULATIONNCData.ForeColor;
            Color StandardBackColor = rtbSIMULATIONNCData.BackColor;
            Font SelFont = StandardFont;
            FontStyle SelFontStyle = FontStyle.Bold;
            // The highlight is 25 % larger than the normal text; a 10 pt font is shown at 12.5 pt
            // in bold.
            float SelFontSize = StandardFontSize * 1.25f;
            Color SelForeColor = Color.Green;
            Color SelBackColor = Color.LightGray;

            // Reaching Minimum means the last step of the program is shown, so the automatic
            // simulation timer is stopped.
            if (!(trbSIMULATIONPosition.Value > trbSIMULATIONPosition.Minimum))
                tmrSimulation.Enabled = false;


            // Stepping back raises Value, so it is possible anywhere below Maximum, which is the
            // program start.
            if (trbSIMULATIONPosition.Value < trbSIMULATIONPosition.Maximum)
                btnSIMULATIONStepBack.Enabled = true;  // 2012-02-13
            else
                btnSIMULATIONStepBack.Enabled = false;

            // Stepping forward lowers Value, so it is possible anywhere above Minimum.
            if (trbSIMULATIONPosition.Value > trbSIMULATIONPosition.Minimum)
                btnSIMULATIONStepForward.Enabled = true;  // 2012-02-13
            else
                btnSIMULATIONStepForward.Enabled = false;



            // If the NC text was edited, the simulation is rebuilt first. Otherwise TrackBarSim
            // and NC_Daten could point to lines of the old text.
            if (Flag_NC_Changed)
            {
                SimluationAktualisieren(false, ref SyntaxOK, SyntaxPruefen);
                Flag_NC_Changed = false;
            }


            // Example: with Maximum 100 and Value 97, the count is 3, so TrackBarSim[3] picks the
            // NC statement reached after three steps.
            int StatmentFiledataPosition_TrackbarDownCount = trbSIMULATIONPosition.Maximum - trbSIMULATIONPosition.Value;
            int StatmentFiledataPosition_TrackbarDownCountLast = trbSIMULATIONPosition.Maximum - trbSIMULATIONPositionLastValue;


            // At the start position nothing is highlighted. The method returns before
            // trbSIMULATIONPositionLastValue is updated, so the stored last value is kept.
            if (StatmentFiledataPosition_TrackbarDownCount == 0)
            {
                OpenGLPanel.Refresh();
                return; //  No changes - it's on start
            }

            // Found_At_Line counts from 1 while the Lines array counts from 0. The Math.Max keeps
            // a stored line of 0 at index 0.
            int FirstStatementIndex = Math.Max(0, DAT.A.NC_Daten[TrackBarSim[StatmentFiledataPosition_TrackbarDownCount]].Found_At_Line - 1);
            int SecondStatementIndex = Math.Max(0, DAT.A.NC_Daten[TrackBarSim[StatmentFiledataPosition_TrackbarDownCountLast]].Found_At_Line - 1);

            // Reads the Lines array once; both line texts and their lengths come from it.
            string[] arrLine = rtbSIMULATIONNCData.Lines;

            string lineFirst_Selection_Text_upper = arrLine[FirstStatementIndex];
            string lineSecond_Selection_Text_upper = arrLine[SecondStatementIndex];



            rtbSIMULATIONNCData.Focus();

            // The old line is reset before the new one is highlighted. When both are the same
            // line, the highlight is applied last and stays.
            rtbSIMULATIONNCData.SelectionStart = rtbSIMULATIONNCData.GetFirstCharIndexFromLine(SecondStatementIndex);
            rtbSIMULATIONNCData.SelectionLength = lineSecond_Selection_Text_upper.Length;
            rtbSIMULATIONNCData.SelectionColor = StandardForeColor;
            rtbSIMULATIONNCData.SelectionBackColor = StandardBackColor;
            rtbSIMULATIONNCData.SelectionFont = new Font(StandardFont.FontFamily, StandardFontSize, StandardFontStyle);

            rtbSIMULATIONNCData.SelectionStart = rtbSIMULATIONNCData.GetFirstCharIndexFromLine(FirstStatementIndex);
            rtbSIMULATIONNCData.SelectionLength = lineFirst_Selection_Text_upper.Length;
            rtbSIMULATIONNCData.SelectionColor = SelForeColor;
            rtbSIMULATIONNCData.SelectionBackColor = SelBackColor;
            rtbSIMULATIONNCData.SelectionFont = new Font(SelFont.FontFamily, SelFontSize, SelFontStyle);

            // Clears the selection so the formatting shows without a selected block on top of it.
            rtbSIMULATIONNCData.DeselectAll();

            Flag_NC_Changed = false;
            DAT.A.File_Data[DAT.A.FileNr].Saveflag = false;

            // Remembers the current value, so the next call knows which line to set back to
            // normal.
            trbSIMULATIONPositionLastValue = trbSIMULATIONPosition.Value;

            // aktuelle Position
            GetZeilenSpaltennummer();


            // The status bar shows the full text of the current statement line.
            labStatusAnweisung.Text = lineFirst_Selection_Text_upper;
            staMASTER.Refresh();
            // Gives focus back to the trackbar so the arrow keys keep moving the simulation.
            trbSIMULATIONPosition.Focus();

            OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Moves one statement forward by lowering Value. At Value 0 the button is only disabled.
        /// </summary>
        private void btnSIMULATIONStepForward_Click(System.Object sender, System.EventArgs e)
        {
            if (trbSIMULATIONPosition.Value < 1)
            {
                btnSIMULATIONStepForward.Enabled = false;
            }
            else
            {
                if (trbSIMULATIONPosition.Value == trbSIMULATIONPosition.Maximum)
                {
                    // Leaving the start position takes the active tool from the shared data.
                    ActiveTool = DAT.A.ActiveTool;
                }


                if (trbSIMULATIONPosition.Value > trbSIMULATIONPosition.Maximum)
                {
                    btnSIMULATIONStepForward.Enabled = false;
                }
                else
                {
                    // Setting Value from code does not raise the trackbar's Scroll event. For that
                    // reason the handler is called explicitly below.
                    trbSIMULATIONPosition.Value -= 1;
                    btnSIMULATIONStepBack.Enabled = true;
                    btnSIMULATIONStepForward.Enabled = true;
                }
                trbSIMULATIONPosition_Scroll(sender, e);
            }
        }


        /// <summary>
        /// Moves one statement back toward the start by raising Value. At Maximum the button is
        /// only disabled.
        /// </summary>
        private void btnSIMULATIONStepBack_Click(System.Object sender, System.EventArgs e)
        {
            if (trbSIMULATIONPosition.Value == trbSIMULATIONPosition.Maximum)
            {
                btnSIMULATIONStepBack.Enabled = false;
            }
            else
            {
                if (trbSIMULATIONPosition.Value == 0)
                {
                    // At Value 0 the active tool is also taken from the shared data before
                    // stepping.
                    ActiveTool = DAT.A.ActiveTool;
                }

                // "vor" im Code, also positiver StepWert "zurück" also "nach oben"
                if (trbSIMULATIONPosition.Value < trbSIMULATIONPosition.Minimum)
                {
                    btnSIMULATIONStepBack.Enabled = false;
                }
                else
                {
                    // One step back means one higher Value, because the trackbar counts downward
                    // from the program start.
                    trbSIMULATIONPosition.Value += 1;
                    btnSIMULATIONStepBack.Enabled = true;
                    btnSIMULATIONStepForward.Enabled = true;
                }
                trbSIMULATIONPosition_Scroll(sender, e);
            }
        }


        /// <summary>
        /// Shows the machine model dialog modally. It then ties the chuck view menu entry to the A,
        /// B and C rotary axes: if any of them is present the entry is visible and checked,
        /// otherwise hidden and unchecked.
        /// </summary>
        private void mnuParameterMaschinenmodell_Click(object sender, EventArgs e)
        {

            frmMaschinenmodell FormMaschinenmodell = new frmMaschinenmodell();
            FormMaschinenmodell.ShowDialog();

            if (DAT.A.Maschine.Drehachsen.A_vorhanden || DAT.A.Maschine.Drehachsen.B_vorhanden || DAT.A.Maschine.Drehachsen.C_vorhanden)
            {
                mnuAnsichtDrehfutter.Visible = true;
                mnuAnsichtDrehfutter.Checked = true;
            }
            else
            {
                mnuAnsichtDrehfutter.Visible = false;
                mnuAnsichtDrehfutter.Checked = false;
            }

            // Redraws the OpenGL view so the changed machine model setting is shown.
            OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Clears all temporary CAD input, meaning points, center, radius, angles, depth, A and B
        /// values, together with their ready flags. It also replaces the current file's working
        /// entry in slot 0 and empties the temporary object buffers and arc and line counters.
        /// </summary>
        public void CADArbeitswerteDelete()
        {
            // Parameter löschen
            double TempNullDouble = 0;



            CADValTemp.P1Ready = false;
            CADValTemp.P1.X = TempNullDouble;
            CADValTemp.P1.Y = TempNullDouble;
            CADValTemp.P1.Z = TempNullDouble;
            CADValTemp.P2Ready = false;
            CADValTemp.P2.X = TempNullDouble;
            CADValTemp.P2.Y = TempNullDouble;
            CADValTemp.P2.Z = TempNullDouble;
            CADValTemp.P3Ready = false;
            CADValTemp.P3.X = TempNullDouble;
            CADValTemp.P3.Y = TempNullDouble;
            CADValTemp.P3.Z = TempNullDouble;
            CADValTemp.P4Ready = false;
            CADValTemp.P4.X = TempNullDouble;
            CADValTemp.P4.Y = TempNullDouble;
            CADValTemp.P4.Z = TempNullDouble;
            CADValTemp.MReady = false;
            CADValTemp.M.X = TempNullDouble;
            CADValTemp.M.Y = TempNullDouble;
            CADValTemp.M.Z = TempNullDouble;
            CADValTemp.RReady = false;
            CADValTemp.R = TempNullDouble;
            CADValTemp.AlphaReady = false;
            CADValTemp.Alpha = TempNullDouble;
            CADValTemp.BetaReady = false;
            CADValTemp.Beta = TempNullDouble;
            CADValTemp.TiefeReady = false;
            CADValTemp.Tiefe = TempNullDouble;
            CADValTemp.MarkiertReady = false;
            CADValTemp.A = TempNullDouble;
            CADValTemp.AReady = false;
            CADValTemp.B = TempNullDouble;
            CADValTemp.BReady = false;
            CADValTemp.P1XReady = false;
            CADValTemp.P1YReady = false;
            CADValTemp.P2XReady = false;
            CADValTemp.P2YReady = false;
            CADValTemp.MXReady = false;
            CADValTemp.MYReady = false;
            // Slot 0 of the current file's CAD data is the working entry for the object being
            // drawn. It is replaced as a whole here.
            DAT.A.CAD_Daten[DAT.A.FileNr][0] = new STRUDAT.Strukturen.CAD_DATEN();
            // Gives the fresh working entry empty engraving texts and an empty NC code before any
            // tool writes to it.
            DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText.Text = "";
            DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Text = "";
            DAT.A.CAD_Daten[DAT.A.FileNr][0].NCpunkt.NCcode = "";   // 2013-11-14
            DAT.A.CAD_Daten[DAT.A.FileNr][0].NCpunkt.ohnePosition = false;
            // Clears entries 0 through ObjektNrTemp inclusive before the counter is reset. With 3
            // temporary objects, that is 4 entries.
            Array.Clear(CAD_Daten_Temp, 0, ObjektNrTemp + 1);
            ObjektNrTemp = 0;
            Array.Clear(CAD_Daten_TempSymbol, 0, ObjektNrTemp + 1);
            sk_sy_gr.Anzeigen = false;
            AnzahlKreisBogen = 0;
            AnzahlGerade = 0;
        }

        /// <summary>
        /// Unchecks the pan and zoom buttons and every CAD tool button, and sets Konvertierung back
        /// to 0. It then clears the temporary input and tree markings, so a caller can check
        /// exactly one tool afterwards.
        /// </summary>
        public void CADFunktionenZuruecksetzen()
        {
            SB_OPGL_Pan.Checked = false;
            SB_OPGL_Zoom.Checked = false;
            btnCADPunkt.Checked = false;
            btnCADGerade.Checked = false;
            btnCADRechteck2P.Checked = false;
            btnCADLangloch.Checked = false;
            btnCADKreis.Checked = false;
            btnCADBogen.Checked = false;
            btnCADPolygon.Checked = false;
            btnCADBezugspunkt.Checked = false;
            btnCADGravurtext.Checked = false;
            btnCADPunkteListe.Checked = false;
            btnCADGravurtextmaxez.Checked = false;
            btnCADGravurtextmaxmz.Checked = false;
            btnCADGewindeInnen.Checked = false;
            btnCADGewindeAussen.Checked = false;
            btnCADAbstechen.Checked = false;
            btnCADZeichnungsteilEditieren.Checked = false;
            btnCADKnotenwerkzeug.Checked = false;
            btnDelete.Checked = false;
            btnCADSkalieren.Checked = false;
            btnCADVerschieben.Checked = false;
            btnCADRotieren.Checked = false;
            btnSpiegelnHoriz.Checked = false;
            btnSpiegelnVerti.Checked = false;
            btnSpiegelnHorizKopie.Checked = false;
            btnSpiegelnVertiKopie.Checked = false;
            btnCADKopieren.Checked = false;
            btnKreisfoermigAnordnen.Checked = false;
            btnTrimmen.Checked = false;
            btnVerlaengern.Checked = false;
            btnTrimmenVerlaengern.Checked = false;
            btnTrimmen2Zeichnungsteile.Checked = false;
            btnVerlaengern2Zeichnungsteile.Checked = false;
            btnCADAuftrennen.Checked = false;
            btnKonturVerfolgen.Checked = false;
            btnAbrunden.Checked = false;
            btnAbrundenSelektiv.Checked = false;
            btnFasen.Checked = false;
            btnFasenSelektiv.Checked = false;
            Konvertierung = 0;
            btnCADKonvertierung.Checked = false;
            btnCADKonturVerfolgen.Checked = false;
            btnCADVerduennen.Checked = false;
            btnCADStauchenStrecken.Checked = false;  // 2013-12-09
            btnD3DPolygon.Checked = false;
            btnCADSymbolSpeichern.Checked = false;
            btnCADSymbolLaden.Checked = false;
            btnCADSymbolAufloesen.Checked = false;
            btnCADBemassungHorizontal.Checked = false;
            btnCADBemassungVertikal.Checked = false;
            btnCADBemassungSchraeg.Checked = false;
            btnCADBemassungRadius.Checked = false;
            btnCADBemassungWinkel.Checked = false;
            btnCadBeschriftugMaxEz.Checked = false;
            btnCADBeschriftungMaxMz.Checked = false;
            btnCADAusspannposition.Checked = false;
            btnCADZahnradAussenverzahnt.Checked = false;
            btnCADZahnradInnenverzahnt.Checked = false;
            btnCADZahnstange.Checked = false;
            btnCADGewinde.Checked = false;
            btnCADTangente.Checked = false;
            btnCADTangente_Aussen.Checked = false;
            btnCADTangente_Innen.Checked = false;
            btnKurveInterpolation.Checked = false;
            btnKurveApproximation.Checked = false;  // 2014-02-21
            btnCADEllipse.Checked = false;
            btnCAD_NCpunkt.Checked = false;
            btnCADGravurtextBogen.Checked = false;
            btnCADGravurtextBogenMaxEz.Checked = false;
            // Replaces slot 0 of the current file's CAD data. Callers must set the new object type
            // only after this call.
            CADArbeitswerteDelete();
            ObjektIOausblenden();
            DateiDrucken = false;
            labStatus3.Visible = false;
            ZTeilGruppeEbene_Zuruecksetzen();
            myTreeFunk.Demark_TreeNodes_Selected();
            myTreeFunk.Demark_TreeNodes_Loaded();
        }

        /// <summary>
        /// Stores the selected standard thread as a code one higher than the combo box index; index
        /// 13 gives code 14. An index outside 0 to 18, such as -1 with nothing selected, leaves the
        /// stored code unchanged.
        /// </summary>
        public void NormGewindeSpeichern(int Objektnummer)
        {
            if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 0)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 1; // "M56x4"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 1)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 2; // "M48x3"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 2)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 3; // "M42x3"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 3)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 4; // "M36x3"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 4)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 5; // "M33x3"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 5)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 6; // "M30x2"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 6)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 7; // "M27x2"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 7)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 8; //"M24x2"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 8)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 9; // "M22x2"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 9)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 10; // "M20x2"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 10)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 11; // "M18x2"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 11)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 12; // "M16x2"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 12)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 13; // "M14x2"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 13)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 14; // "M12x1,75"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 14)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 15; // "M10x1,5"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 15)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 16; // "M8x1"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 16)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 17; // "M6x0,75"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 17)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 18; // "M5x0,5"
            else if (DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex == 18)
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Normgewinde = 19; // "M4x0,5"
        }

        /// <summary>
        /// A mode counts as valid only when it lies strictly between 0 and 999, that is from 1 to
        /// 998. Zero, negative values and 999 or more are not valid.
        /// </summary>
        internal bool Betriebsmodus_gueltig()
        {
            bool gueltig = false;
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode > 0 &&
                DAT.A.File_Data[DAT.A.FileNr].Betriebsmode < 999)
                gueltig = true;
            return gueltig;
        }


        /// <summary>
        /// Restarts the numbering for all five kinds of dimension at zero.
        /// </summary>
        internal void Reset_Bemassung_Count()
        {
            Bemassung_Count.MasHor = 0; // Bemassung horiizontal
            Bemassung_Count.MasVer = 0; // Bemassung vertikal
            Bemassung_Count.MasSchr = 0; // Bemassung schraeg
            Bemassung_Count.MasRad = 0; // Bemassung Radius
            Bemassung_Count.MasWin = 0; // Bemassung Winkel
        }

        /// <summary>
        /// Closes the gaps in the InterGroupOrderNr values of one group and layer. Each value from
        /// 1 to CAD_Daten_Count is passed to Zeichnungsteil_zu_InterGroupOrderNr_suchen, and a
        /// result below 1 counts as a gap. Every object that is found is lowered by the number of
        /// gaps seen before it. Example: Count 4 with order numbers 1 and 3 gives a gap at 2, so 3
        /// becomes 2. Number 4 is also a gap, so the method returns 2.
        /// </summary>
        internal int Gruppenelemente_zusammenkopieren(int Gruppe, int Ebene)
        {
            int rx = 0;
            int ObjNr;

            for (ObjNr = 1; ObjNr <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; ObjNr++)
            {
                int te_ObjNr = Zeichnungsteil_zu_InterGroupOrderNr_suchen(Gruppe, ObjNr, Ebene);

                if (te_ObjNr < 1)
                {
                    rx++;
                    continue; // Nächsten bitte ...
                }

                // decrement all objects, which has a higher IGON as I am
                DAT.A.CAD_Daten[DAT.A.FileNr][te_ObjNr].Technologie.InterGroupOrderNr -= rx;
            }
            // The returned count also includes unused numbers above the group's highest order
            // number.
            return rx;
        }

        /// <summary>
        /// Makes sure index FangPunkteNr fits into the snap point array, which is passed by ref so
        /// the caller sees the new array. Array.Resize keeps the existing entries and adds 1024
        /// slots beyond the index. With length 1024 and index 1024, the new length is 2048.
        /// </summary>
        public static void IncFang_Punkte(ref STRUDAT.Strukturen.FANGPUNKT[] Fang_Punkte, int FangPunkteNr)
        {
            if (Fang_Punkte.Length <= FangPunkteNr)
            {
                Array.Resize(ref Fang_Punkte, FangPunkteNr + 1024);
            }
        }

        /// <summary>
        /// Writes triangles as an ASCII STL file named "STL.stl" in the current working directory,
        /// deleting any older file first.
        /// </summary>
        private void STL_Dreiecke_SaveToFile(int Objektnummer, int FileNr)
        {
            if (File.Exists("STL.stl"))
                File.Delete("STL.stl");

            FileStream FileName1 = new FileStream("STL.stl", FileMode.OpenOrCreate, FileAccess.Write);
            StreamWriter writer = new StreamWriter(FileName1);

            writer.WriteLine("solid ascii");

            int CADObjektnummer = Objektnummer;
            int STLStartindex = 0;
            int STLEndindex = DAT.A.STL_Count[FileNr];
            // An object number from 1 to CAD_Daten_Count limits the output to that object's
            // triangle range. Any other number writes the whole list from 0 to STL_Count[FileNr].
            if (Objektnummer > 0 && Objektnummer <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)
            {
                STLStartindex = DAT.A.CAD_Daten[DAT.A.FileNr][CADObjektnummer].STL.Startindex;
                STLEndindex = DAT.A.CAD_Daten[DAT.A.FileNr][CADObjektnummer].STL.Endindex;
            }

            // Both bounds are inclusive, so a range from 5 to 7 writes three facets.
            for (int STLIndex = STLStartindex; STLIndex <= STLEndindex; STLIndex++)
            {
                // Each facet is written with a zero normal, followed by its three corner points
                // P1, P2 and P3 in that order.
                writer.WriteLine(" facet normal 0 0 0");
                writer.WriteLine("   outer loop");
                writer.WriteLine("    vertex " + StringUtils.DoubleInString(DAT.A.STL[FileNr][STLIndex].P1.x) + " " + StringUtils.DoubleInString(DAT.A.STL[FileNr][STLIndex].P1.y) + " " + StringUtils.DoubleInString(DAT.A.STL[FileNr][STLIndex].P1.z));
                writer.WriteLine("    vertex " + StringUtils.DoubleInString(DAT.A.STL[FileNr][STLIndex].P2.x) + " " + StringUtils.DoubleInString(DAT.A.STL[FileNr][STLIndex].P2.y) + " " + StringUtils.DoubleInString(DAT.A.STL[FileNr][STLIndex].P2.z));
                writer.WriteLine("    vertex " + StringUtils.DoubleInString(DAT.A.STL[FileNr][STLIndex].P3.x) + " " + StringUtils.DoubleInString(DAT.A.STL[FileNr][STLIndex].P3.y) + " " + StringUtils.DoubleInString(DAT.A.STL[FileNr][STLIndex].P3.z));
                writer.WriteLine("   endloop");
                writer.WriteLine(" endfacet");
            }

            writer.WriteLine("endsolid");
            writer.WriteLine("");
            // Flushes the writer, then closes it and the underlying stream, so the file is
            // complete on disk.
            writer.Flush();
            writer.Close();
            FileName1.Close();
        }

        /// <summary>
        /// Opens a CAD file through the file dialog, because no path is given.
        /// </summary>
        private void btnSTARTOeffnenFraesen_Click(System.Object sender, System.EventArgs e)
        {
            FileOpenCAD(false, "");
        }

        /// <summary>
        /// Turning uses the same CAD open call as milling, with no preset path.
        /// </summary>
        private void btnSTARTOeffnenDrehen_Click(System.Object sender, System.EventArgs e)
        {
            FileOpenCAD(false, "");
        }

        /// <summary>
        /// Starts the NC import without a preset path, so the user picks the file.
        /// </summary>
        private void labSTARTOeffnenNC_Click(System.Object sender, System.EventArgs e)
        {
            mnuDINImport(false, "", false);
        }

    } // frmMaster
}// NCCAD
