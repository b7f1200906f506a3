/*
 * Handles mouse input and projection setup for the form's OpenGL drawing panel. When a mouse
 * button is released, the handler finishes a print box, applies a zoom box, or ends a rubber-band
 * selection for the checked CAD tool. A selection tool either runs at once or sets
 * CADValTemp.MarkiertReady and shows input fields for the next step. The handler shares the panel
 * extent fields (OPGL_Panel_*_EXT) and box flags (OPGL_MouseBoxP1/P2) with the rest of the form
 * and zeroes them once a box has been used. OpenGLPanelResize turns the workpiece, paper or zoom
 * extents into an orthographic projection sized to the panel's aspect ratio.
 */
namespace nccad
{
    using OpenGLSharp;
    using OpenGLSharp.SceneGraph;
    using System;
    using System.Windows.Forms;

    public partial class frmMaster : System.Windows.Forms.Form
    {
        /// <summary>
        /// Ends a mouse gesture on the panel. Only the middle and left buttons get past the first
        /// test. A middle-button release does its own view step and then runs the same print, zoom
        /// and selection logic as a left-button release, because it does not return.
        /// </summary>
        private void OpenGLPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Set only by the branches that modify the drawing. It holds Undo_Save's result, so
            // the Undo button is enabled only when a snapshot was actually stored.
            bool undoSaved = false;
            // Releasing the middle button ends the wheel-button drag state, whichever tab is
            // active.
            if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                MouseRadDown = false;
                // The plane view is redrawn only on the CAD tab and only when Betriebsmode is
                // neither 11 nor 0x10.
                if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 11) && (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 0x10)))
                {
                    this.AnsichtEbeneDarstellen();
                }
            }
            else if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                // Right and other buttons leave every box flag and extent unchanged.
                return;
            }
            // Cleared before any early return below, so a rotate-mode release still ends the drag.
            OPGL_MouseDown = false;
            // A completed box (P2 set) while print mode is active sends the box extents to
            // Drucken. The selection logic below is skipped for this release.
            if (OPGL_MouseBoxP2 && DateiDrucken)
            {
                this.Drucken(OPGL_Panel_X_min_EXT, OPGL_Panel_X_max_EXT, OPGL_Panel_Y_min_EXT, OPGL_Panel_Y_max_EXT);
                // Both box flags and all four extents are reset after printing, so the next drag
                // starts a new box from zero.
                OPGL_MouseBoxP1 = false;
                OPGL_MouseBoxP2 = false;
                OPGL_Panel_X_min_EXT = 0f;
                OPGL_Panel_X_max_EXT = 0f;
                OPGL_Panel_Y_min_EXT = 0f;
                OPGL_Panel_Y_max_EXT = 0f;
            }
            else
            {
                // In rotate mode a release only ends the drag. Box flags and extents are left as
                // they are.
                if (this.SB_OPGL_Rotate.Checked)
                {
                    return;
                }
                // While MarkiertReady is true, an earlier box has already picked objects for a
                // tool that is waiting for input, so new boxes are neither zoomed nor used for
                // selection. Only code elsewhere that sets the flag back to false reopens
                // selection.
                if (!CADValTemp.MarkiertReady)
                {
                    // Zoom box: P2 means the second corner has been set.
                    if (OPGL_MouseBoxP2 && this.SB_OPGL_Zoom.Checked)
                    {
                        if (((OPGL_Panel_X_max_EXT - OPGL_Panel_X_min_EXT) > 0.1) || ((OPGL_Panel_X_max_EXT - OPGL_Panel_X_min_EXT) < 0.1))
                        {
                            if (((OPGL_Panel_Y_max_EXT - OPGL_Panel_Y_min_EXT) > 0.1) || ((OPGL_Panel_Y_max_EXT - OPGL_Panel_Y_min_EXT) < 0.1))
                            {
                                OPGL_MouseBoxP1 = false;
                                OPGL_MouseBoxP2 = false;
                                // The extents are zeroed only after this call returns, so the call
                                // still runs with the box values set. P2 is cleared just above, so
                                // the tool-selection block below does not also run on this
                                // release.
                                OPGL_Panel_Anzeigeflaeche_setzen(true);
                                OPGL_Panel_X_min_EXT = 0f;
                                OPGL_Panel_X_max_EXT = 0f;
                                OPGL_Panel_Y_min_EXT = 0f;
                                OPGL_Panel_Y_max_EXT = 0f;
                                // Status texts come from the language table by numeric id.
                                // labStatus0 and labStatus1 get a pair of ids in every branch
                                // below.
                                this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0xc8d);
                                this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc53);
                            }
                        }
                    }
                    // Every tool that acts on a boxed selection is listed here. A new tool also
                    // needs a matching branch both in the found-objects chain and in the
                    // nothing-found chain below. btnCADVerduennen is not in this list: thinning
                    // picks its path by a click (ZeichnungsteilWaehlen), not by a box.
                    if (OPGL_MouseBoxP2 && (this.btnCADRotieren.Checked || this.btnSpiegelnHoriz.Checked || this.btnSpiegelnVerti.Checked || this.btnSpiegelnHorizKopie.Checked || this.btnSpiegelnVertiKopie.Checked || this.btnDelete.Checked || this.btnCADSkalieren.Checked || this.btnCADVerschieben.Checked || this.btnCADKopieren.Checked || this.btnKreisfoermigAnordnen.Checked || (Konvertierung == 1) || (Konvertierung == 2) || this.btnCADSymbolSpeichern.Checked || this.btnCADSymbolAufloesen.Checked || this.btnCADKonturVerfolgen.Checked || this.btnCADStauchenStrecken.Checked))
                    {
                        // This is the same width and height test on the box extents as in the zoom
                        // branch.
                        if ((((OPGL_Panel_X_max_EXT - OPGL_Panel_X_min_EXT) > 0.1) || ((OPGL_Panel_X_max_EXT - OPGL_Panel_X_min_EXT) < 0.1)) && (((OPGL_Panel_Y_max_EXT - OPGL_Panel_Y_min_EXT) > 0.1) || ((OPGL_Panel_Y_max_EXT - OPGL_Panel_Y_min_EXT) < 0.1)))
                        {
                            // The box flags are cleared before the search, so both the found path
                            // and the nothing-found path start the next drag fresh.
                            OPGL_MouseBoxP1 = false;
                            OPGL_MouseBoxP2 = false;
                            // The search fills DAT.A.Marked_Objects, which is 1-based, and sets
                            // Marked_Objects_Count. Every branch below reads that array.
                            this.CAD_ObjekteImRechteck_suchen();
                            // Every branch in both chains also requires the CAD tab to be
                            // selected. On any other tab no branch matches, and the panel is only
                            // refreshed and the extents zeroed.
                            if (Marked_Objects_Count > 0)
                            {
                                // Interactive tools (move, rotate, mirror, copy, scale, circular
                                // array) do not change the drawing here. They set MarkiertReady,
                                // hide the object I/O panel, show the tool's input help and edit
                                // fields, and adjust the tree panel with (true, false, true). The
                                // transform itself runs later, once the user has entered values.
                                if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnCADVerschieben.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0xc84);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc71);
                                    // From here on, later mouse-ups skip the whole selection block
                                    // (see the MarkiertReady test above) until the flag is reset.
                                    CADValTemp.MarkiertReady = true;
                                    this.ObjektIOausblenden();
                                    DialogZeichnungsteil.Eingabehilfe_Verschieben();
                                    this.BearbeitungsFelderAnzeigen();
                                    this.Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnCADRotieren.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x485);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc73);
                                    CADValTemp.MarkiertReady = true;
                                    this.ObjektIOausblenden();
                                    DialogZeichnungsteil.Eingabehilfe_Drehen();
                                    this.BearbeitungsFelderAnzeigen();
                                    this.Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnSpiegelnHoriz.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x49d);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc76);
                                    CADValTemp.MarkiertReady = true;
                                    this.ObjektIOausblenden();
                                    DialogZeichnungsteil.Eingabehilfe_Spiegeln();
                                    this.BearbeitungsFelderAnzeigen();
                                    this.Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnSpiegelnHorizKopie.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x4a1);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc76);
                                    CADValTemp.MarkiertReady = true;
                                    this.ObjektIOausblenden();
                                    DialogZeichnungsteil.Eingabehilfe_Spiegeln();
                                    this.BearbeitungsFelderAnzeigen();
                                    this.Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnSpiegelnVerti.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x495);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc75);
                                    CADValTemp.MarkiertReady = true;
                                    this.ObjektIOausblenden();
                                    DialogZeichnungsteil.Eingabehilfe_Spiegeln();
                                    this.BearbeitungsFelderAnzeigen();
                                    this.Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnSpiegelnVertiKopie.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x499);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc75);
                                    CADValTemp.MarkiertReady = true;
                                    this.ObjektIOausblenden();
                                    DialogZeichnungsteil.Eingabehilfe_Spiegeln();
                                    this.BearbeitungsFelderAnzeigen();
                                    this.Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnDelete.Checked)
                                {
                                    // Delete acts at once, so the undo snapshot is stored before
                                    // any object is removed.
                                    undoSaved = this.Undo_Save();
                                    if (undoSaved)
                                    {
                                        this.btnUndo.Enabled = true;
                                    }
                                    // Marked_Objects is walked from index 1 to
                                    // Marked_Objects_Count inclusive. An entry is deleted only if
                                    // it lies in 1..CAD_Daten_Count. For example, with
                                    // CAD_Daten_Count 50, the entries 0 and 51 are skipped and 12
                                    // is deleted.
                                    for (int i = 1; i <= Marked_Objects_Count; i++)
                                    {
                                        if ((DAT.A.Marked_Objects[i] > 0) && (DAT.A.Marked_Objects[i] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count))
                                        {
                                            // Both change flags and the file's Saveflag are set
                                            // only when at least one object was really deleted.
                                            this.Objekt_loeschen(DAT.A.Marked_Objects[i]);
                                            Flag_CAM_Changed = true;
                                            DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                                        }
                                    }
                                    // After deleting, the working values, the CAD object array and
                                    // the selection are cleared and the CAD tree is refilled, so
                                    // no list still points at removed objects.
                                    this.CADArbeitswerteDelete();
                                    this.CAD_Objekte_array_loeschen();
                                    SelektierteObjekte_zuruecksetzen();
                                    myTreeFunk.CADTreeFill(1);
                                    Flag_CAD_Changed = true;
                                    this.ZTeilGruppeEbene_Zuruecksetzen();
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0xc85);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc4e);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnCADKopieren.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x489);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc71);
                                    CADValTemp.MarkiertReady = true;
                                    this.ObjektIOausblenden();
                                    DialogZeichnungsteil.Eingabehilfe_Kopieren();
                                    this.BearbeitungsFelderAnzeigen();
                                    this.Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnCADSkalieren.Checked)
                                {
                                    // Both scaling paths set the same status texts and input help.
                                    // Only the DevFlagSkalierenAnders path also hides the object
                                    // I/O panel first.
                                    if (DAT.A.DevFlagSkalierenAnders)
                                    {
                                        this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x5ad);
                                        this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc81);
                                        CADValTemp.MarkiertReady = true;
                                        this.ObjektIOausblenden();
                                        DialogZeichnungsteil.Eingabehilfe_Skalieren();
                                        this.BearbeitungsFelderAnzeigen();
                                        this.Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
                                    }
                                    else
                                    {
                                        this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x5ad);
                                        this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc81);
                                        CADValTemp.MarkiertReady = true;
                                        DialogZeichnungsteil.Eingabehilfe_Skalieren();
                                        this.BearbeitungsFelderAnzeigen();
                                        this.Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
                                    }
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnKreisfoermigAnordnen.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x48d);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc73);
                                    CADValTemp.MarkiertReady = true;
                                    this.ObjektIOausblenden();
                                    DialogZeichnungsteil.Eingabehilfe_KreisfoermigAnordnen();
                                    this.BearbeitungsFelderAnzeigen();
                                    this.Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnCADSymbolSpeichern.Checked)
                                {
                                    // Saving a symbol only marks the selection as ready. Unlike
                                    // the transform tools it shows no input help, and it passes
                                    // false as the first tree-panel argument.
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x541);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc81);
                                    CADValTemp.MarkiertReady = true;
                                    this.Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnCADSymbolAufloesen.Checked)
                                {
                                    // Resolving symbols is applied at once on the marked objects
                                    // of the current file's CAD data. MarkiertReady is not set,
                                    // and the tool functions, selection, edit mode and search
                                    // cursor are reset afterwards.
                                    Symbol.SymboleAufloesen(DAT.A.Marked_Objects, DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count, Marked_Objects_Count, DAT.A.CAD_Daten[DAT.A.FileNr], this);
                                    this.CAD_Objekte_array_loeschen();
                                    Flag_CAM_Changed = true;
                                    DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                                    Dirtflag_CAD = true;
                                    Flag_CAD_Changed = true;
                                    this.CADArbeitswerteDelete();
                                    this.CADFunktionenZuruecksetzen();
                                    SelektierteObjekte_zuruecksetzen();
                                    this.EditierenSetzen();
                                    this.SuchCursorSetzen();
                                    myTreeFunk.CADTreeFill(1);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && ((Konvertierung == 1) || (Konvertierung == 2)))
                                {
                                    // The conversion runs only if the first marked entry is a
                                    // valid object index in 1..CAD_Daten_Count. With nothing valid
                                    // in slot 1, no undo is stored and nothing changes.
                                    if ((DAT.A.Marked_Objects[1] > 0) && (DAT.A.Marked_Objects[1] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count))
                                    {
                                        // A progress window with the second progress bar visible
                                        // stays on screen while the conversion runs. Its animation
                                        // speed is set to 0 before it is hidden.
                                        frmProgress progress = new frmProgress();
                                        progress.progBarProgress.Visible = false;
                                        progress.progressBar1.Visible = true;
                                        progress.Text = Sprache_nccad.TexteNccad.GetText(0xd71);
                                        progress.Show();
                                        // The undo snapshot is taken before MarkiertReady is set
                                        // and before Umwandlung changes the data.
                                        undoSaved = this.Undo_Save();
                                        if (undoSaved)
                                        {
                                            this.btnUndo.Enabled = true;
                                        }
                                        CADValTemp.MarkiertReady = true;
                                        // Konvertierung 1 calls KonvertierungPolyGerade with false
                                        // and Konvertierung 2 with true. No other value can reach
                                        // this branch.
                                        if (Konvertierung == 1)
                                        {
                                            Umwandlung.KonvertierungPolyGerade(false, this);
                                        }
                                        else
                                        {
                                            Umwandlung.KonvertierungPolyGerade(true, this);
                                        }
                                        // After the data has changed, the object array is cleared
                                        // and the CAD data is refreshed before the working values,
                                        // selection and tree are reset.
                                        this.CAD_Objekte_array_loeschen();
                                        this.CAD_Daten_Aktualisieren();
                                        this.CADArbeitswerteDelete();
                                        Flag_CAM_Changed = true;
                                        DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                                        Flag_CAD_Changed = true;
                                        this.ZTeilGruppeEbene_Zuruecksetzen();
                                        SelektierteObjekte_zuruecksetzen();
                                        myTreeFunk.CADTreeFill(1);
                                        this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc4e);
                                        progress.progressBar1.MarqueeAnimationSpeed = 0;
                                        progress.Hide();
                                    }
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnCADKonturVerfolgen.Checked)
                                {
                                    // Contour following uses the same first-entry check, undo and
                                    // post-change reset order as the conversion, without a
                                    // progress window.
                                    if ((DAT.A.Marked_Objects[1] > 0) && (DAT.A.Marked_Objects[1] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count))
                                    {
                                        undoSaved = this.Undo_Save();
                                        if (undoSaved)
                                        {
                                            this.btnUndo.Enabled = true;
                                        }
                                        CADValTemp.MarkiertReady = true;
                                        Umwandlung.VerfolgeKontur(this);
                                        this.CAD_Objekte_array_loeschen();
                                        this.CAD_Daten_Aktualisieren();
                                        this.CADArbeitswerteDelete();
                                        Flag_CAM_Changed = true;
                                        DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                                        Flag_CAD_Changed = true;
                                        this.ZTeilGruppeEbene_Zuruecksetzen();
                                        SelektierteObjekte_zuruecksetzen();
                                        myTreeFunk.CADTreeFill(1);
                                        this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc53);
                                    }
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnCADVerduennen.Checked)
                                {
                                    if ((DAT.A.Marked_Objects[1] > 0) && (DAT.A.Marked_Objects[1] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count))
                                    {
                                        undoSaved = this.Undo_Save();
                                        if (undoSaved)
                                        {
                                            this.btnUndo.Enabled = true;
                                        }
                                        CADValTemp.MarkiertReady = true;
                                        Umwandlung.Verduennen();
                                        this.CAD_Objekte_array_loeschen();
                                        this.CAD_Daten_Aktualisieren();
                                        this.CADArbeitswerteDelete();
                                        Flag_CAM_Changed = true;
                                        DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                                        Flag_CAD_Changed = true;
                                        this.ZTeilGruppeEbene_Zuruecksetzen();
                                        SelektierteObjekte_zuruecksetzen();
                                        myTreeFunk.CADTreeFill(1);
                                        this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc4e);
                                    }
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnCADStauchenStrecken.Checked)
                                {
                                    // Stretch and compress only records that the selection is
                                    // ready, like the interactive tools, but it changes no panels.
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x2860);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc81);
                                    CADValTemp.MarkiertReady = true;
                                }
                                // Redraws the marked objects or the changed drawing. The refresh
                                // after this chain runs for both the found and the nothing-found
                                // paths.
                                this.OpenGLPanel.Refresh();
                            }
                            else
                            {
                                // Nothing lay inside the box, so each branch below only writes
                                // status texts telling the user the tool is still waiting for a
                                // selection. MarkiertReady is not set, so the next box can select
                                // again.
                                OPGL_MouseBoxP2 = false;
                                OPGL_MouseBoxP1 = false;
                                if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnCADVerschieben.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0xc84);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc4e);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnCADRotieren.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x485);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc4e);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnSpiegelnHoriz.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x49d);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc4e);
                                    // As in the other nothing-found branches, MarkiertReady stays
                                    // false, so later boxes can still select.
                                    CADValTemp.MarkiertReady = false;
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnSpiegelnHorizKopie.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x4a1);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc4e);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnSpiegelnVerti.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x495);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc4e);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnSpiegelnVertiKopie.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x499);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc4e);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnDelete.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0xc85);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc4e);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnCADKopieren.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x489);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc4e);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnCADSkalieren.Checked)
                                {
                                    // For scaling, the second text depends on
                                    // DevFlagSkalierenAnders, unlike the found path, which uses
                                    // the same pair for both settings.
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x5ad);
                                    if (DAT.A.DevFlagSkalierenAnders)
                                    {
                                        this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc4e);
                                    }
                                    else
                                    {
                                        this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc53);
                                    }
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnKreisfoermigAnordnen.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x48d);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc4e);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnCADSymbolSpeichern.Checked)
                                {
                                    // Symbol saving, Konvertierung 1 and 2, and contour following
                                    // each have their own first status text here, and each names
                                    // the tool.
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x10f9);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc53);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && (Konvertierung == 1))
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x5e5);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc4e);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && (Konvertierung == 2))
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x5e1);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc4e);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnCADKonturVerfolgen.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x5dd);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc53);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnCADVerduennen.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x4b1);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc4e);
                                }
                                else if ((this.tabctrlProzesskette.SelectedTab == this.tabpageCAD) && this.btnCADStauchenStrecken.Checked)
                                {
                                    this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(0x2860);
                                    this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText(0xc4e);
                                }
                            }
                            // The extents are zeroed after the redraw so the next drag starts from
                            // zero. This happens whether or not objects were found.
                            this.OpenGLPanel.Refresh();
                            OPGL_Panel_X_min_EXT = 0f;
                            OPGL_Panel_X_max_EXT = 0f;
                            OPGL_Panel_Y_min_EXT = 0f;
                            OPGL_Panel_Y_max_EXT = 0f;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Paint handler. It clears the buffers named by the mask and then lets myOPGLDraw draw the
        /// whole scene for this form.
        /// </summary>
        private void OpenGLPanel_OpenGLDraw(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            OpenGL.glClear(0x4500);
            myOPGLDraw.Scene_Draw(this);
        }

        /// <summary>
        /// Every panel resize rebuilds the viewport and projection through OpenGLPanelResize.
        /// </summary>
        private void OpenGLPanel_Resize(object sender, System.EventArgs e)
        {
            this.OpenGLPanelResize();
        }

        /// <summary>
        /// Rebuilds the viewport and orthographic projection for the panel. It is also called
        /// directly so a new workpiece size or a pending zoom window takes effect without a resize
        /// event.
        /// </summary>
        internal void OpenGLPanelResize()
        {
            // The panel's GL context is made current first, so the viewport and matrix calls below
            // act on this panel.
            this.OpenGLPanel.OpenGL.MakeCurrent();
            // A height of 0 would divide by zero in the aspect ratio passed to glOrtho, so the
            // panel is forced to at least 1 pixel.
            if (this.OpenGLPanel.ClientRectangle.Height == 0)
            {
                this.OpenGLPanel.Height = 1;
            }
            OpenGL.glViewport(0, 0, this.OpenGLPanel.ClientRectangle.Width, this.OpenGLPanel.ClientRectangle.Height);
            // The current matrix is pushed before the mode switch and popped at the end, after the
            // second glMatrixMode call.
            OpenGL.glPushMatrix();
            // This selects the matrix that glLoadIdentity and glOrtho set up below.
            OpenGL.glMatrixMode(0x1701);
            OpenGL.glLoadIdentity();
            float xMin = 0f;
            float yMin = 0f;
            float xMax = 0f;
            float yMax = 0f;
            float halbeAusdehnung = 0f;
            // Without a pending zoom window, the extents come from the current file's
            // Betriebsmode. The zoom window flag is consumed once, in the else branch.
            if (!OPGL_ZOOMFenster_setzen)
            {
                if (((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8)) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3))
                {
                    // For modes 2, 8 and 3, x runs from -(Length+20) to 10 and y is centred on the
                    // diameter. For example, Length 100 and Da 40 give x -120..10 and y -20..20.
                    xMin = -(((float) DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Length) + 20f);
                    xMax = 10f;
                    yMin = -((float) DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da) / 2f;
                    yMax = ((float) DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da) / 2f;
                }
                else if ((((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7)) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 10)) || ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12)))
                {
                    // For these modes and for 13 and 0x10, the view is the workpiece's X/Y bounds
                    // with a 2-unit margin on every side.
                    xMin = ((float) DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min) - 2f;
                    xMax = ((float) DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max) + 2f;
                    yMin = ((float) DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min) - 2f;
                    yMax = ((float) DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max) + 2f;
                }
                else if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 0x10))
                {
                    xMin = ((float) DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min) - 2f;
                    xMax = ((float) DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max) + 2f;
                    yMin = ((float) DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min) - 2f;
                    yMax = ((float) DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max) + 2f;
                }
                else if (((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4)) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15))
                {
                    // For modes 5, 4 and 15, the view is the paper size of the current file from 0
                    // to its width and height, with a 2-unit margin.
                    xMin = -2f;
                    xMax = DAT.A.Paper_Data[DAT.A.FileNr].Papier_Breite + 2f;
                    yMin = -2f;
                    yMax = DAT.A.Paper_Data[DAT.A.FileNr].Papier_Hoehe + 2f;
                }
                else
                {
                    // Any other Betriebsmode gets a fixed -20..300 area on both axes.
                    xMin = -20f;
                    xMax = 300f;
                    yMin = -20f;
                    yMax = 300f;
                }
            }
            else
            {
                // The flag is reset first, so only this one resize uses the zoom box. The next
                // resize falls back to the mode extents above.
                OPGL_ZOOMFenster_setzen = false;
                xMin = OPGL_Panel_X_min_EXT;
                xMax = OPGL_Panel_X_max_EXT;
                yMin = OPGL_Panel_Y_min_EXT;
                yMax = OPGL_Panel_Y_max_EXT;
            }
            if ((xMax - xMin) >= (yMax - yMin))
            {
                if (Math.Abs(xMax) >= Math.Abs(xMin))
                {
                    halbeAusdehnung = (xMax - xMin) / 2f;
                }
                else
                {
                    halbeAusdehnung = (xMin - xMax) / 2f;
                }
            }
            else if (Math.Abs(yMax) >= Math.Abs(yMin))
            {
                halbeAusdehnung = (yMax - yMin) / 2f;
            }
            else
            {
                halbeAusdehnung = (yMin - yMax) / 2f;
            }
            // Whichever branch ran, the half-extent ends up non-negative. It depends only on the
            // span, not on where the area lies.
            halbeAusdehnung = Math.Abs(halbeAusdehnung);
            // Modes 11, 12, 13 and 0x10 get twice the half-extent, so their view covers double the
            // area.
            if (((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12)) || ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 0x10)))
            {
                halbeAusdehnung *= 2f;
            }
            // The volume is centred on the origin, and the aspect ratio is applied to x. Example:
            // half-extent 65 on an 800×400 panel gives x ±130, y ±65 and depth ±19500 (300 times
            // the half-extent).
            OpenGL.glOrtho((double) ((-halbeAusdehnung * this.OpenGLPanel.ClientRectangle.Width) / this.OpenGLPanel.ClientRectangle.Height), (double) ((halbeAusdehnung * this.OpenGLPanel.ClientRectangle.Width) / this.OpenGLPanel.ClientRectangle.Height), (double) -halbeAusdehnung, (double) halbeAusdehnung, (double) (-300f * halbeAusdehnung), (double) (300f * halbeAusdehnung));
            // The second matrix mode gets an identity matrix before the pop.
            OpenGL.glMatrixMode(0x1700);
            OpenGL.glLoadIdentity();
            OpenGL.glPopMatrix();
            // The panel is redrawn at once with the new projection.
            this.OpenGLPanel.Refresh();
        }
    }
}
