/*
 * Keeps per-file undo snapshots, runs the close-file flow, switches into manual machine control,
 * sets default tree names for drawing parts and opens the file bar's context menu, all on the
 * shared DAT.A store indexed by the active file number DAT.A.FileNr. Undo_Save copies the active
 * file's CAD_Daten rows and object count into column 1 of CAD_Daten_Undo and pushes older columns
 * back; Undo_Restore pulls them forward again, writes column 1 back, rebuilds the tree and
 * repaints. cmnuFileClose_Click takes such a snapshot before File_Close runs. File_Close asks
 * whether to save, wipes the file's objects, planes and groups, and then either switches to file 1
 * or, when only one file is open, lowers FileNrCount to 0 and re-parents the process tabs.
 * HandsteuerungOeffnen redirects from the simulation tab and most CAD modes to the output tab, and
 * otherwise rearranges the toolbar before calling InitHandSteuerung.
 */
using KONSTANTEN_UND_HILFSFUNKTIONEN;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    public partial class frmMaster : Form
    {
        /// <summary>
        /// Snapshots the active file into the undo table unless it holds 200 or more objects, in
        /// which case nothing is stored and the counter is untouched, yet true is still returned;
        /// the method has no path that returns false. Rows 1 to the upper bound minus 5 are copied
        /// regardless of CAD_Daten_Count, and Undo_Steps_saved grows by one per call up to
        /// Undo_Depth_Possible, so it counts how many Undo_Restore calls can still succeed.
        /// </summary>
        public bool Undo_Save()
        {
            int Max_Undo_Step;
            int c;

            Max_Undo_Step = DAT.A.Undo_Depth_Possible;
            // Undo_Restore checks the same 200-object limit, so a file that has grown past it
            // cannot be restored even if snapshots were stored earlier.
            if (DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count >= 200) return true;
            // c is the highest row index of this file's undo table; every row loop below stops
            // five rows short of it.
            c = DAT.A.CAD_Daten_Undo[DAT.A.FileNr].GetUpperBound(0);
            // The current drawing is written into column 1 first and only then shifted toward
            // older columns by the loop below, so columns 1 and 2 both hold the new state and the
            // previous snapshot moves on to column 3. Undo_Restore shifts every column back by one
            // and restores the one that was column 2, so column 1 is only a working copy.
            for (var a = 1; a <= c - 5; a++)
            {
                // Each row is copied inside its own try, so an exception on one row is swallowed
                // and the loop carries on with the next; the three Technologie fields are assigned
                // explicitly after the row itself.
                try{
                    DAT.A.CAD_Daten_Undo[DAT.A.FileNr][a,1] = DAT.A.CAD_Daten[DAT.A.FileNr][a];
                    DAT.A.CAD_Daten_Undo[DAT.A.FileNr][a, 1].Technologie.Group = DAT.A.CAD_Daten[DAT.A.FileNr][a].Technologie.Group;
                    DAT.A.CAD_Daten_Undo[DAT.A.FileNr][a, 1].Technologie.GroupName = DAT.A.CAD_Daten[DAT.A.FileNr][a].Technologie.GroupName;
                    DAT.A.CAD_Daten_Undo[DAT.A.FileNr][a, 1].Technologie.InterGroupOrderNr = DAT.A.CAD_Daten[DAT.A.FileNr][a].Technologie.InterGroupOrderNr;
                } catch (Exception exc) { }
            }
            // Column 1 of ObjektNr_Undo holds the object count that belongs to the rows copied
            // above; Undo_Restore writes it back into CAD_Daten_Count.
            DAT.A.ObjektNr_Undo[DAT.A.FileNr][1] = DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count;
            // Walks from the deepest column down to 2 so each column is overwritten only after its
            // content has moved one place further; walking upward would copy column 1 into every
            // column. What column Max_Undo_Step held before the shift is dropped, which is how the
            // oldest snapshot falls off.
            for (var a = Max_Undo_Step; a >= 2; a += -1)
            {
                
                // These row copies are not wrapped in try, so an exception here stops the shift
                // part-way and reaches the caller.
                for (var b = 1; b <= DAT.A.CAD_Daten_Undo[DAT.A.FileNr].GetUpperBound(0) - 5; b++)
                {
                    DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, a] = DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, a - 1];
                    DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, a].Technologie.Group = DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, a - 1].Technologie.Group;
                    DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, a].Technologie.GroupName = DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, a - 1].Technologie.GroupName;
                    DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, a].Technologie.InterGroupOrderNr = DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, a - 1].Technologie.InterGroupOrderNr;
                }

                DAT.A.ObjektNr_Undo[DAT.A.FileNr][a] = DAT.A.ObjektNr_Undo[DAT.A.FileNr][a - 1];
            }

            // The counter saturates at the depth: once the table is full, further saves still
            // shift and drop the oldest column but add no step.
            if (Undo_Steps_saved[DAT.A.FileNr] < Max_Undo_Step)
            {
                Undo_Steps_saved[DAT.A.FileNr] = Undo_Steps_saved[DAT.A.FileNr] + 1;
            }

            return true;
        }

        /// <summary>
        /// Steps back one snapshot: every column moves one place toward column 1, column 1 is
        /// written into the active file's CAD_Daten and CAD_Daten_Count, and the CAD tree and
        /// OpenGL view are rebuilt. Example with depth 3: saving at state S1 and again at S2 leaves
        /// columns S2, S2, S1 and a counter of 2; the first restore gives S2, S1, S1 and restores
        /// S2, the second gives S1, S1, S1, restores S1 and disables btnUndo as the counter reaches
        /// 0.
        /// </summary>
        private void Undo_Restore()
        {
            int Max_Undo_Step;

            Max_Undo_Step = DAT.A.Undo_Depth_Possible;
            if (DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count >= 200) return;
            // With no stored step the method returns before touching any data, so a call after the
            // counter reached 0 changes nothing.
            if (Undo_Steps_saved[DAT.A.FileNr]<1) return;
            Undo_Steps_saved[DAT.A.FileNr]--;
            if (Undo_Steps_saved[DAT.A.FileNr] < 1) btnUndo.Enabled = false;

            // Runs upward from column 1 so each column reads its successor before that successor
            // is overwritten; the last column is not changed, so it ends up duplicated in the one
            // before it.
            for (var a = 1; a < Max_Undo_Step; a++)
            {
                
                for (var b = 1; b <= DAT.A.CAD_Daten_Undo[DAT.A.FileNr].GetUpperBound(0) - 5; b++)
                {
                    DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, a] = DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, a + 1];
                    DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, a].Technologie.Group = DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, a + 1].Technologie.Group;
                    DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, a].Technologie.GroupName = DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, a + 1].Technologie.GroupName;
                    DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, a].Technologie.InterGroupOrderNr = DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, a + 1].Technologie.InterGroupOrderNr;
                }

                DAT.A.ObjektNr_Undo[DAT.A.FileNr][a] = DAT.A.ObjektNr_Undo[DAT.A.FileNr][a + 1];
            }

            // Rows are written back up to the table's upper bound minus 5, not only up to the
            // restored count, so rows past the count are also replaced with what the snapshot held
            // there.
            for (var b = 1; b <= DAT.A.CAD_Daten_Undo[DAT.A.FileNr].GetUpperBound(0) - 5; b++)
            {
                DAT.A.CAD_Daten[DAT.A.FileNr][b] = DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, 1];
                DAT.A.CAD_Daten[DAT.A.FileNr][b].Technologie.Group = DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, 1].Technologie.Group;
                DAT.A.CAD_Daten[DAT.A.FileNr][b].Technologie.GroupName = DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, 1].Technologie.GroupName;
                DAT.A.CAD_Daten[DAT.A.FileNr][b].Technologie.InterGroupOrderNr = DAT.A.CAD_Daten_Undo[DAT.A.FileNr][b, 1].Technologie.InterGroupOrderNr;
            }

           
            // The object count is restored after the rows so CAD_Daten_Count matches the snapshot;
            // CADTreeFill and the repaint then show the restored state.
            DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count = DAT.A.ObjektNr_Undo[DAT.A.FileNr][1];
            myTreeFunk.CADTreeFill(1);
            OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Asks through a modal, topmost frmUebernehmen dialog whether the drawing part being
        /// edited should be taken over. Only Yes applies it via Aenderung_uebernehmen; any other
        /// result, including closing the dialog, discards the working values, resets part, group
        /// and plane, clears the input fields and replaces slot 0 of the active file's CAD_Daten,
        /// which lies outside the 1-based range the undo and close code walk, with a new CAD_DATEN
        /// whose engraving text is empty. Dirtflag_CAD is cleared on both paths.
        /// </summary>
        public void AbfrageZeichnungsteilSpeichern()
        {
            frmUebernehmen Dialog = new frmUebernehmen();
            Dialog.TopMost = true;
            Dialog.StartPosition = FormStartPosition.CenterScreen;
            DialogResult Button = Dialog.ShowDialog();
            if (Button == DialogResult.Yes)
            {
                Aenderung_uebernehmen();
            }
            else
            {
                CADArbeitswerteDelete();
                ZTeilGruppeEbene_Zuruecksetzen();
                CAD_Eingabefelder_leeren();
                DAT.A.CAD_Daten[DAT.A.FileNr][0] = new STRUDAT.Strukturen.CAD_DATEN();
                DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText.Text = "";
            }

            Dirtflag_CAD = false;
        }

        public void mnuHandsteuerung_Click(object sender, EventArgs e)
        {
            HandsteuerungOeffnen();
        }

        

        /// <summary>
        /// Opens manual machine control only when the checks, in this order, let it through: the
        /// simulation tab, and the CAD tab in any mode except 4 and 15, switch to the output tab
        /// and enter the simulation instead; the output tab shows message WH269; an already active
        /// manual control ends the call, and so does the demo version, after the pending edit has
        /// been offered for saving. Only then is the simulation stopped and the window rearranged.
        /// </summary>
        public void HandsteuerungOeffnen()
        {
            if (tabctrlProzesskette.SelectedTab == tabpageSIMULATION)
            {
                tabctrlProzesskette.SelectedTab = tabpageAUSGABE;
                SimulationEnter();
                return;
            }

            if (tabctrlProzesskette.SelectedTab == tabpageCAD && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 4 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 15)
            {
                tabctrlProzesskette.SelectedTab = tabpageAUSGABE;
                SimulationEnter();
                return;
            }

            if (tabctrlProzesskette.SelectedTab == tabpageAUSGABE)
            {
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH269"));
                return;
            }

            if (DAT.A.HandsteuerungAn)
            {
                return;
            }

            // This runs before the demo check, so even in the demo version a pending edit is
            // offered for saving before the demo message appears.
            Abfrage_Bearbeitung_sichern();

            if (DAT.A.DemoVersion)
            {
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH241"));
                return;
            }

            // The simulation is stopped and its control panel hidden before the NC editor is
            // checked and docked.
            SimulationStop();

            pnlSIMULATIONSteuerung.Visible = false;
            NCEditorPruefenAndocken();

            // Modes 7, 8, 9, 12 and 13 expand the NC code panel; other modes leave it as it is.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 9 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13 )
                expandoNC_Code.Collapsed = false;

            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, false);

            // The STL viewer's visibility is remembered in Fensterstatus before it is hidden, so
            // the same state can be put back after InitHandSteuerung returns.
            Fensterstatus.STLViewer_Sichtbar = mySTLViewer.Visible;
            mySTLViewer.Visible = false;

            DialogNC_Editor.Visible = Fensterstatus.DialogNC_Editor_Sichtbar;
            btnLoad.Visible = true;
            btnSave.Visible = true;
            btnSaveAs.Visible = false;
            Separator_10.Visible = true;
            GrafikEinblenden(false);
            SB_OPGL_Rotate.Visible = true;
            SB_OPGL_Pan.Visible = true;
            SB_OPGLZoomTisch.Visible = true;
            Separator_13.Visible = false;
            btnUndo.Visible = false;
            Separator16.Visible = false;
            btnView2D.Visible = true;
            btnISOView.Visible = true;
            sbtnView.Visible = true;
            // The workpiece view button and its separator are shown for every mode except 2, 3, 5
            // and 8; in those modes they keep their previous visibility.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 2 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 5 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 3 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 8)
            {
                sbtnWerkstueckansicht.Visible = true;
                Separator_14.Visible = true;
            }

            Separator_12.Visible = true;
            Separator_15.Visible = true;
            btnToolTipWindow.Visible = true;
            btnHelpProzesskette.Visible = true;
            btnHilfeMaster.Visible = true;

            mnuAnsichtWerkstueckUnbearbeitet.Enabled = true;
            mnuAnsichtWerkstueckBearbeitet.Enabled = false;
            mnuAnsichtWerkstueckBearbeitetFin.Enabled = false;
            // CSG_Mode_Selected is saved before AnsichtWerkstueckUnbearbeitet and written back
            // after it, so the value after the call equals the one before it, whatever the call
            // sets.
            int optansichtSelection = CSG_Mode_Selected;
            AnsichtWerkstueckUnbearbeitet();
            CSG_Mode_Selected = optansichtSelection;
            OpenGLPanel.Refresh();
            CADFunktionenZuruecksetzen();

            DAT.A.Marked_Objects[1] = -1;

            // Refresh and DoEvents let pending paint messages run, so the rearranged window is
            // drawn before InitHandSteuerung starts.
            this.Refresh();
            Application.DoEvents();

            // An exception from InitHandSteuerung is shown in a message box titled with text WH253
            // and not rethrown, so the steps below run on both paths.
            try
            {
                InitHandSteuerung();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString(), Sprache_nccad.TexteNccad.GetText("WH253"));
            }

            // HandsteuerungAn is cleared once InitHandSteuerung has returned or failed; the guard
            // earlier in this method reads the same flag.
            DAT.A.HandsteuerungAn = false;

            if (Fensterstatus.STLViewer_Sichtbar)
            {
                mySTLViewer.Visible = true;
            }

            // With LoadStartFile set the panel is adjusted with all three flags false; otherwise
            // the third flag is true.
            if (DAT.A.CustSet.LoadStartFile) Bedienpanel_CAD_CAM_Tree_anpassen(false, false, false);
            else Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
        }

        /// <summary>
        /// Sets the default tree name of object Objektnummer in the active file from its type: the
        /// localized label for Typ followed by Nummer, written both into the drawing-part dialog's
        /// name box and into TreeName. For example, a drawing part with Nummer 3 gets text 1225, a
        /// space and 3. Types not listed here change neither the box nor TreeName, yet
        /// DialogfeldTechnologie_NameAendern is still called at the end.
        /// </summary>
        public void ZeichnungsteilNameAendern(int Typ, int Nummer, int Objektnummer)
        {
            if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_Zeichnungsteil)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1225) + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_SWGRaster)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1241) + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_DIGravur)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1229) + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_CGRaster)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1233) + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_EDLoop)
            {
                // EDLoop objects take text 3357 in mode 15 and text 1237 in every other mode.
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                {
                    DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(3357) + " " + Nummer;
                }
                else
                {
                    DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1237) + " " + Nummer;
                }

                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_BlumeEinblenden)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1245) + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_PointCut)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText("WH48") + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_SchraubRohing)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText("WH301") + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_SchraubAusschnitt)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText("WH302") + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_Stroke)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1253) + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_ED_von_PG)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1469) + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_ED_Spirale_von_PG)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1477) + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_LasVectorYAG_Text)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1353) + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_LasScribeYAG_Text)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1357) + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_LasVector2_5D_Text)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1361) + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_LasMarkingBeam)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1365) + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_FraesTexte)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1249) + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_Wasserstrahl)
            {
                // For this type and the next two, label and Nummer are joined without a space,
                // unlike the other branches.
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText("WH370") + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_Schweissen)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText("WH371") + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_DXF_Konturzug)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText("WH386") + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_LasVis)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1369) + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_LaserBeam)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1313) + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_Osc)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText("OL002") + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }
            else if (Typ == KONSTANTEN_UND_HILFSFUNKTIONEN.ObjectTypes.const_Storage)
            {
                DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText("OL003") + " " + Nummer;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            }

            DialogfeldTechnologie_NameAendern();
        }

        /// <summary>
        /// This menu entry and the next dock the NC editor for simulation only and call
        /// InitHandSteuerung directly with true and 0 or 1, skipping the tab, demo and active-flag
        /// checks of HandsteuerungOeffnen.
        /// </summary>
        private void handSteuerungStandByToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NCEditorAndocken_nurSim();
            InitHandSteuerung(true, 0);
        }

        private void handsteuerungMaschineLäuftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NCEditorAndocken_nurSim();
            InitHandSteuerung(true, 1);
        }

        /// <summary>
        /// Takes an undo snapshot of the active file and enables the Undo button before File_Close
        /// asks whether to save; the snapshot is stored even if the user then cancels.
        /// </summary>
        private void cmnuFileClose_Click(object sender, EventArgs e)
        {

            Undo_Save();
            btnUndo.Enabled = true;
            File_Close(true);
            OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Closes with loescheBetriebsMode true, so the closed file's Betriebsmode is reset to 0;
        /// the Cancel result of the two-argument overload is dropped here.
        /// </summary>
        private void File_Close(bool speichern)
        {
            File_Close(speichern, true);
        }

        /// <summary>
        /// Closes the active file and returns false only when the user cancels the save question,
        /// in which case nothing has been changed. With more than one file open it clears the
        /// file's objects, planes and groups, calls CAD_File_array_zusammenkopieren and switches to
        /// file 1; with exactly one file open it disposes that file's tab, clears the same data
        /// plus the STL state, and lowers FileNrCount to 0. With no file open nothing happens and
        /// true is returned.
        /// </summary>
        private bool File_Close(bool speichern, bool loescheBetriebsMode)
        {
            STRUDAT.Strukturen.CAD_DATEN emptyCAD;

            emptyCAD = new STRUDAT.Strukturen.CAD_DATEN();

            // The save question is asked only when a file is open and speichern is true; the
            // window is switched off and on again with FensterEinAus around the message box.
            if (DAT.A.FileNrCount > 0)
            {
                if (speichern)
                {
                    string question = Sprache_nccad.TexteNccad.GetText("WH5"),
                         title = Sprache_nccad.TexteNccad.GetText("WH6");
                    MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;

                    FensterEinAus(false);
                    DialogResult result = MessageBox.Show(question, title, buttons);
                    FensterEinAus(true);

                    switch (result)
                    {
                        case DialogResult.Yes:
                            // Yes saves through FileSaveAs when the file has no existing path on
                            // disk, otherwise through FileSave; No falls through and the data is
                            // discarded unsaved.
                            if (!System.IO.File.Exists(DAT.A.File_Data[DAT.A.FileNr].PathFileName))
                            {
                                FileSaveAs();
                            }
                            else
                            { 
                                FileSave();
                            }
                            break;
                        case DialogResult.Cancel:
                            return false;
                    }
                }
            }

            if (DAT.A.FileNrCount > 1)
            {
                // Each object slot from 1 to CAD_Daten_Count gets Typ 0 and is then replaced by
                // emptyCAD, the count is set to 0, and every group's Nr in each plane is zeroed
                // before the group and plane counts are reset.
                for (var i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ = 0;
                    DAT.A.CAD_Daten[DAT.A.FileNr][i] = emptyCAD;
                }

                DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count = 0;

                for (var i = 1; i <= DAT.A.CAD_Planes_Count[DAT.A.FileNr]; i++)
                {
                    for (var j = 1; j <= DAT.A.CAD_Planes[DAT.A.FileNr][i].CAD_Groups_Count; j++)
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][j, i].Nr = 0;
                    }
                    DAT.A.CAD_Planes[DAT.A.FileNr][i].CAD_Groups_Count = 0;
                }

                DAT.A.CAD_Planes_Count[DAT.A.FileNr] = 0;
                if (loescheBetriebsMode) DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = 0;
                CAD_File_array_zusammenkopieren();

                // After the arrays are combined the view switches to file 1, whose NC file and
                // OpenGL view are loaded, and DurchsuchteZTeile and DurchsuchtePunkte restart at
                // 0.
                DAT.A.FileNr = 1;
                DurchsuchteZTeile = 0;
                DurchsuchtePunkte = 0;

                Lade_aktive_NC_File(DAT.A.FileNr);
                OPGL_Ansicht_laden();

                if (DAT.A.FileNrCount > 0)
                {
                    // The simulation and OpenGL panels are moved onto tabpageAblage_4 before the
                    // selected file tab is disposed, because disposing a Windows Forms tab page
                    // also disposes the controls it contains.
                    pnlSIMULATIONSteuerung.Parent = this.tabpageAblage_4;
                    OpenGLPanel.Parent = this.tabpageAblage_4;

                    this.tabctrlFiles.TabPages[this.tabctrlFiles.SelectedIndex].Dispose();
                }

                // DateiAnzahlErreicht also sends the user to the start tab, even when files remain
                // open.
                if (DAT.A.FileNrCount < 1 || DateiAnzahlErreicht)
                {
                    tabctrlProzesskette.SelectedTab = tabpageSTART;
                }

                myTreeFunk.CADTreeFill(1);

                Cursor.Show();
                Refresh();
                return (true);
            }
            else
            {
                if (DAT.A.FileNrCount > 0)
                {
                    pnlSIMULATIONSteuerung.Parent = this.tabpageAblage_4;
                    OpenGLPanel.Parent = this.tabpageAblage_4;

                    this.tabctrlFiles.TabPages[this.tabctrlFiles.SelectedIndex].Dispose();
                    FensterEinAus(false);

                    // The same clearing as in the multi-file branch: slots set to Typ 0 and
                    // replaced by emptyCAD, then group, plane and object counts zeroed.
                    for (var i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ = 0;
                        DAT.A.CAD_Daten[DAT.A.FileNr][i] = emptyCAD;
                    }

                    DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count = 0;

                    for (var i = 1; i <= DAT.A.CAD_Planes_Count[DAT.A.FileNr]; i++)
                    {
                        for (var j = 1; j <= DAT.A.CAD_Planes[DAT.A.FileNr][i].CAD_Groups_Count; j++)
                        {
                            DAT.A.CAD_Groups[DAT.A.FileNr][j, i].Nr = 0;
                        }

                        DAT.A.CAD_Planes[DAT.A.FileNr][i].CAD_Groups_Count = 0;
                    }

                    DAT.A.CAD_Planes_Count[DAT.A.FileNr] = 0;
                    if (loescheBetriebsMode) DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = 0;
                    DurchsuchteZTeile = 0;
                    DurchsuchtePunkte = 0;

                    // Only this branch also resets the STL count, the print status fields and the
                    // first object's Technologie.Group, and lowers Zeichnungsteile_Count.STL and
                    // the panel counters.
                    DAT.A.STL_Count[DAT.A.FileNr] = 0;
                    DAT.A.File_Data[DAT.A.FileNr].STL3DprintStatus = 0;
                    DAT.A.File_Data[DAT.A.FileNr].QuickNSimpleprintStatus = 0;
                    DAT.A.CAD_Daten[DAT.A.FileNr][1].Technologie.Group = 0;

                    // FileNrCount goes from 1 to 0 here and FileNr follows it, so FileNr is 0 once
                    // the last file is closed.
                    DAT.A.FileNrCount = DAT.A.FileNrCount - 1;
                    DAT.A.FileNr = DAT.A.FileNrCount;

                    Zeichnungsteile_Count.STL -= 1;

                    panelCounterQuickAndSimple = 0;
                    PanelDruckenCounter = 0;
                    panelCounterRotationSTL = 0;

                    if (DAT.A.FileNrCount < 1) tabctrlProzesskette.SelectedTab = tabpageSTART;

                    Cursor.Show();
                    Refresh();

                    // The process tabs are re-parented to tabctrlAblage after the last file's tab
                    // has been disposed.
                    tabpageAssistent.Parent = this.tabctrlAblage;
                    tabpageCAD.Parent = this.tabctrlAblage;
                    tabpageSIMULATION.Parent = this.tabctrlAblage;
                    tabpageAUSGABE.Parent = this.tabctrlAblage;
                    tabpageContinue.Parent = this.tabctrlAblage;
                }
            }
            return true;
        }

        /// <summary>
        /// A right click on the work area shows the file bar's context menu and then moves it to
        /// the mouse position, which Control.MousePosition gives in screen coordinates.
        /// </summary>
        private void pnlArbeitsflaeche_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                STRUDAT.Strukturen.PUNKT_INT Point;

                Point = new STRUDAT.Strukturen.PUNKT_INT();
                Point.x = MousePosition.X;
                Point.y = Control.MousePosition.Y;
                cmnuDateileiste.Show();
                cmnuDateileiste.Left = Point.x;
                cmnuDateileiste.Top = Point.y;
            }
        }

        /// <summary>
        /// Same right-click handling as pnlArbeitsflaeche_MouseDown, here for the file tab strip.
        /// </summary>
        private void tabctrlFiles_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                STRUDAT.Strukturen.PUNKT_INT Point;

                Point = new STRUDAT.Strukturen.PUNKT_INT();
                Point.x = MousePosition.X;
                Point.y = Control.MousePosition.Y;
                cmnuDateileiste.Show();
                cmnuDateileiste.Left = Point.x;
                cmnuDateileiste.Top = Point.y;
            }
        }
    }
}
