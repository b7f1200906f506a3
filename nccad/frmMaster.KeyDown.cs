/*
 * Translates key presses on the main CAD form into drawing actions. It toggles grid snapping and
 * grid display, zooms, pans and rotates, deletes objects, and prepares multi-selection or object
 * snapping. A single if/else chain checks the key code, so only one branch runs per key press.
 * Ctrl and Shift are checked inside that chain. Most branches read or change the state of toolbar
 * buttons, which act as the active tool mode, and the per-file data in DAT.A, indexed by
 * DAT.A.FileNr. After a change to the drawing or the cursor, the branch calls OpenGLPanel.Refresh
 * to redraw the view.
 */
using System.Drawing;
using System.Windows.Forms;
using OpenGLSharp.SceneGraph;
using STRUDAT.Strukturen;


namespace nccad
{
    public partial class frmMaster : Form
    {



        /// <summary>
        /// Handles a key press on the form. A key that matches one branch never reaches a later
        /// one. So Ctrl+F9 or Ctrl+Delete is handled by its function-key or Delete branch and never
        /// by the Ctrl branch, and Ctrl+Shift reaches the Ctrl branch before the ShiftKey branch.
        /// </summary>
        private void MasterForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Receives, through a ref argument, the point found by Objekt_fangen_Leertaste. Only
            // the Space branch uses it.
            PUNKT PointOnOldGrid = new PUNKT();

            //****** Tabulator ***********
            if (e.KeyCode == Keys.Tab)
            {
                // Passes the form itself as the starting control.
                SearchControls(this);
            }
            //****** Escape-Taste ***********
            else if (e.KeyCode == Keys.Escape)
            {
                TasteESC(true);
                    
            }
            else if (e.KeyCode == Keys.F1)
            {
                //--------------------------------------------------
                // Shift + F1 : Gruppen in Auswahldialog 1 auswählen
                //--------------------------------------------------

                if (e.Shift == true && DAT.A.CAD_Groups[DAT.A.FileNr][1, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr > 0)
                {
                    // Shift+F1 through Shift+F12 all follow one pattern. Shift+Fn selects combo
                    // index n, but only if the group entry at index 1 for the active plane has Nr
                    // > 0 and the combo has more than n items. With 5 items (indices 0 to 4),
                    // Shift+F5 fails the Count > 5 check and does nothing.
                    if (frmMaster.DialogZeichnungsteil.cboGruppenauswahl.Items.Count > 1)
                    {
                        frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = 1;
                    }
                }
            }
            //****** Gitterfang ein-/ausschalten ***********
            else if (e.KeyCode == Keys.F2)
            {
                if (e.Shift == true && DAT.A.CAD_Groups[DAT.A.FileNr][1, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr > 0)
                {
                    //--------------------------------------------------
                    // Shift + F2 : Gruppen in Auswahldialog 2 auswählen
                    //--------------------------------------------------
                    if (frmMaster.DialogZeichnungsteil.cboGruppenauswahl.Items.Count > 2)
                    {
                        frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = 2;
                    }
                }
                else
                {
                    // If Shift is held but no group qualifies, execution lands here too, so
                    // Shift+F2 then toggles grid snap like plain F2. The button state is flipped
                    // first and then copied into the file's Fang.Aktiv, so the two always agree
                    // after this step.
                    btnCADGitterFangen.Checked = !btnCADGitterFangen.Checked;
                    DAT.A.File_Data[DAT.A.FileNr].Fang.Aktiv = btnCADGitterFangen.Checked;
                    if (btnCADGitterFangen.Checked == true)
                    {
                        // Bit 0 stands for grid snap in both the configured flag and the working
                        // flag. OR sets only that bit, so a value of 2 becomes 3 and bit 1, which
                        // the ShiftKey branch tests, is kept.
                        EingestellterFangFlag = (EingestellterFangFlag | 1);
                        FangFlag = FangFlag | 1;
                    }
                    else
                    {

                        // AND with ~1 clears only bit 0, so 3 becomes 2 and the other snap bits
                        // stay as they are.
                        EingestellterFangFlag = (EingestellterFangFlag & ~1);
                        FangFlag = FangFlag & ~1;
                    }
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                if (e.Shift == true && DAT.A.CAD_Groups[DAT.A.FileNr][1, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr > 0)
                {
                    //--------------------------------------------------
                    // Shift + F3 : Gruppen in Auswahldialog 3 auswählen
                    //--------------------------------------------------
                    if (frmMaster.DialogZeichnungsteil.cboGruppenauswahl.Items.Count > 3)
                    {
                        frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = 3;
                    }
                }
                else
                {
                    // Plain F3, or Shift+F3 with no qualifying group, zooms to show everything and
                    // then redraws the panel.
                    SB_OPGL_ZoomAll_Click(sender, e);
                    OpenGLPanel.Refresh();
                }
            }
            else if (e.KeyCode == Keys.F4)
            {
                //--------------------------------------------------
                // Shift + F4 : Gruppen in Auswahldialog 4 auswählen
                //--------------------------------------------------
                if (e.Shift == true && DAT.A.CAD_Groups[DAT.A.FileNr][1, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr > 0)
                {
                    if (frmMaster.DialogZeichnungsteil.cboGruppenauswahl.Items.Count > 4)
                    {
                        frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = 4;
                    }
                }
                else
                {
                    // Pan mode is only switched on, never off. Pressing F4 while pan is already
                    // checked does nothing.
                    if (SB_OPGL_Pan.Checked == false)
                    {
                        SB_OPGL_Pan_Setzen();
                    }
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                //--------------------------------------------------
                // Shift + F5 : Gruppen in Auswahldialog 5 auswählen
                //--------------------------------------------------
                if (e.Shift == true && DAT.A.CAD_Groups[DAT.A.FileNr][1, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr > 0)
                {
                    if (frmMaster.DialogZeichnungsteil.cboGruppenauswahl.Items.Count > 5)
                    {
                        frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = 5;
                    }
                }
                else
                {
                    // Rotation is only offered in the 3D view and, like pan, is only switched on
                    // and never toggled off here.
                    if (btnView3D.Checked == true)
                    {
                        if (SB_OPGL_Rotate.Checked == false)
                        {
                            SB_OPGL_Rotate_Setzen();
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.F6)
            {

                //--------------------------------------------------
                // Shift + F6 : Gruppen in Auswahldialog 6 auswählen
                //--------------------------------------------------
                if (e.Shift == true && DAT.A.CAD_Groups[DAT.A.FileNr][1, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr > 0)
                {
                    if (frmMaster.DialogZeichnungsteil.cboGruppenauswahl.Items.Count > 6)
                    {
                        frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = 6;
                    }
                }
            }
            else if (e.KeyCode == Keys.F7)
            {
                //--------------------------------------------------
                // Shift + F7 : Gruppen in Auswahldialog 7 auswählen
                //--------------------------------------------------
                if (e.Shift == true && DAT.A.CAD_Groups[DAT.A.FileNr][1, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr > 0)
                {
                    if (frmMaster.DialogZeichnungsteil.cboGruppenauswahl.Items.Count > 7)
                    {
                        frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = 7;
                    }
                }
            }
            else if (e.KeyCode == Keys.F8)
            {
                //--------------------------------------------------
                // Shift + F8 : Gruppen in Auswahldialog 8 auswählen
                //--------------------------------------------------
                if (e.Shift == true && DAT.A.CAD_Groups[DAT.A.FileNr][1, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr > 0)
                {
                    if (frmMaster.DialogZeichnungsteil.cboGruppenauswahl.Items.Count > 8)
                    {
                        frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = 8;
                    }
                }
            }
            else if (e.KeyCode == Keys.F9)
            {
                //--------------------------------------------------
                // Shift + F9 : Gruppen in Auswahldialog 9 auswählen
                //--------------------------------------------------
                if (e.Shift == true && DAT.A.CAD_Groups[DAT.A.FileNr][1, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr > 0)
                {
                    if (frmMaster.DialogZeichnungsteil.cboGruppenauswahl.Items.Count > 9)
                    {
                        frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = 9;
                    }
                }
                else if (e.Control == true) // Auswahl Vorgabeobjekt ändern
                {
                    // Ctrl+F9 changes the construction snap. The cursor flag and the mouse cursor
                    // are updated afterwards, so the cursor shape matches the new snap setting.
                    KonstruktionsfangAendern();
                    SetCursorFlag();
                    SetMouseCursor();
                }
                else
                {
                    // Plain F9 flips grid display and then redraws, because the grid appears only
                    // on the next paint.
                    btnCADGitterAnzeigen.Checked = !btnCADGitterAnzeigen.Checked;
                    OpenGLPanel.Refresh();
                }
            }
            else if (e.KeyCode == Keys.F10)
            {
                //----------------------------------------------------
                // Shift + F10 : Gruppen in Auswahldialog 10 auswählen
                //----------------------------------------------------
                if (e.Shift == true && DAT.A.CAD_Groups[DAT.A.FileNr][1, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr > 0)
                {
                    if (frmMaster.DialogZeichnungsteil.cboGruppenauswahl.Items.Count > 10)
                    {
                        frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = 10;
                    }
                }
                else
                {
                    // F10 removes the last item unless the selective invisible-selection button in
                    // the tree dialog is on. Setting SuppressKeyPress also marks the event
                    // handled, so the key is not passed on to further processing.
                    if (DialogBaum.btnUnsichtbarAuswahlSelektivEin.Checked == false)
                    {
                        DeleteLast();
                        e.SuppressKeyPress = true;
                        OpenGLPanel.Refresh();
                    }
                }
            }
            else if (e.KeyCode == Keys.F11)
            {
                //----------------------------------------------------
                // Shift + F11 : Gruppen in Auswahldialog 11 auswählen
                //----------------------------------------------------
                if (e.Shift == true && DAT.A.CAD_Groups[DAT.A.FileNr][1, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr > 0)
                {
                    if (frmMaster.DialogZeichnungsteil.cboGruppenauswahl.Items.Count > 11)
                    {
                        frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = 11;
                    }
                }
            }
            else if (e.KeyCode == Keys.F12)
            {
                //----------------------------------------------------
                // Shift + F12 : Gruppen in Auswahldialog 12 auswählen
                //----------------------------------------------------
                if (e.Shift == true && DAT.A.CAD_Groups[DAT.A.FileNr][1, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr > 0)
                {
                    if (frmMaster.DialogZeichnungsteil.cboGruppenauswahl.Items.Count > 12)
                    {
                        frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = 12;
                    }
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                //****** Ausgewählte Objekte löschen ***********

                bool Is_deleted = false;
                // Deletes only the current marked object when the CAD tab is shown and the delete
                // tool is active. Otherwise it deletes every object of type ZTEIL in the current
                // file.
                if (tabctrlProzesskette.SelectedTab == tabpageCAD && btnDelete.Checked == true)
                {
                    // Ausgewählte Objekte löschen

                    if (DAT.A.Marked_Objects[1] < 0 && DAT.A.Marked_Objects[0] > 0)
                    {
                        // A selection held only in slot 0, with slot 1 still negative, is copied
                        // into slot 1 so that the delete below can use it.
                        DAT.A.Marked_Objects[1] = DAT.A.Marked_Objects[0];
                    }
                    // Deletes only when the index lies in the valid 1-based range
                    // 1..CAD_Daten_Count. A negative, zero or too large index deletes nothing and
                    // skips all follow-up work.
                    if (DAT.A.Marked_Objects[1] > 0 && DAT.A.Marked_Objects[1] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)
                    {
                        Objekt_loeschen(DAT.A.Marked_Objects[1]);
                        Is_deleted = true;
                    }
                }
                else
                {
                    // Object indices start at 1 and the bound is CAD_Daten_Count inclusive,
                    // matching the range check above.
                    for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
                    {
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)CADTYPE.ZTEIL)
                        {
                            Objekt_loeschen(i);
                            Is_deleted = true;
                        }
                    }
                }

                // After any deletion, derived data is cleared and the changed flags are raised.
                // Saveflag marks the file as modified. Groups and planes are reset and the
                // selection is cleared before the CAD tree is rebuilt from the data and the view
                // redrawn.
                if (Is_deleted == true)
                {
                    CADArbeitswerteDelete();
                    CAD_Objekte_array_loeschen();
                    Flag_CAM_Changed = true;
                    DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;

                    Flag_CAD_Changed = true;
                    ZTeilGruppeEbene_Zuruecksetzen();
                    SelektierteObjekte_zuruecksetzen();
                    myTreeFunk.CADTreeFill(1);
                    OpenGLPanel.Refresh();
                }
            }
            //****** Mehrere Objekte markieren ***********
            else if (e.Control == true)
            {
                // Ctrl alone, or Ctrl with a key not handled above, starts multi-selection. This
                // happens only on the CAD tab while one of the listed editing tools is active or
                // Konvertierung is 1 or 2.
                if (tabctrlProzesskette.SelectedTab == tabpageCAD
                      && (btnDelete.Checked == true
                      || btnSpiegelnHorizKopie.Checked == true
                      || btnSpiegelnHoriz.Checked == true
                      || btnSpiegelnVerti.Checked == true
                      || btnSpiegelnVertiKopie.Checked == true
                      || btnCADRotieren.Checked == true
                      || btnCADVerschieben.Checked == true
                      || btnCADKopieren.Checked == true
                      || btnKreisfoermigAnordnen.Checked == true
                      || Konvertierung == 1 || Konvertierung == 2 || btnCADKonturVerfolgen.Checked || btnCADStauchenStrecken.Checked))
                {
                    if (Flag_Mehrere_Selektieren == false)
                    {
                        // Only the first Ctrl press of a selection session clears the count and
                        // sets slot 0 to -1. Later presses see the flag already true and keep the
                        // objects gathered so far.
                        Marked_Objects_Count = 0;
                        DAT.A.Marked_Objects[0] = -1;
                    }
                    Flag_Mehrere_Selektieren = true;
                    
                }
                else if (tabctrlProzesskette.SelectedTab == tabpageCAD
                    && (btnCADSkalieren.Checked == true && DAT.A.DevFlagSkalierenAnders == true))
                {
                    if (Flag_Mehrere_Selektieren == false)
                    {
                        Marked_Objects_Count = 0;
                        DAT.A.Marked_Objects[0] = -1;
                    }
                    Flag_Mehrere_Selektieren = true;
                }
                // Set on every Ctrl press that reaches this branch, whatever tool is active.
                ControlKeyOn = true;

            }

            //**** Leertaste - Anfangswert für gezieltes Fangen am Objekt ermitteln ***********
            else if (e.KeyCode == Keys.Space)
            {
                if (tabctrlProzesskette.SelectedTab == tabpageCAD)
                {
                    // True when no tool that needs object snapping is active. The move, copy,
                    // mirror, circular-array, symbol-save, convert and thin group counts as
                    // inactive while CADValTemp.MarkiertReady is false. So those tools block this
                    // only once a marking is ready.
                    bool ohneObjektFangen = !btnCADKnotenwerkzeug.Checked
                        && !btnTrimmen.Checked
                        && !btnTrimmen2Zeichnungsteile.Checked
                        && !btnVerlaengern.Checked
                        && !btnTrimmenVerlaengern.Checked
                        && !btnVerlaengern2Zeichnungsteile.Checked
                        && ((!btnCADVerschieben.Checked
                            && !btnCADKopieren.Checked
                            && !btnSpiegelnHoriz.Checked
                            && !btnSpiegelnHorizKopie.Checked
                            && !btnSpiegelnVerti.Checked
                            && !btnSpiegelnVertiKopie.Checked
                            && !btnKreisfoermigAnordnen.Checked
                            && !btnCADSymbolSpeichern.Checked
                            && (Konvertierung != 1 && Konvertierung != 2)
                            && !btnCADVerduennen.Checked)
                            || !CADValTemp.MarkiertReady)
                        && !btnCADGerade.Checked
                        && !btnCADBogen.Checked
                        && !btnCADRechteck2P.Checked
                        && !btnCADPolygon.Checked
                        && !btnCADPunkt.Checked
                        && !btnCADPunkteListe.Checked
                        && !btnCADGewindeAussen.Checked
                        && !btnCADGewindeInnen.Checked
                        && !btnCADGewinde.Checked
                        && !btnCADAbstechen.Checked
                        && !btnKurveInterpolation.Checked
                        && !btnKurveApproximation.Checked
                        && !btnCAD_NCpunkt.Checked
                        && !(DAT.A.DevFlagSkalierenAnders && btnCADSkalieren.Checked);

                    // When a snapping tool is active, the object nearest the mouse within
                    // FangDistanz is looked up. Its index goes into slot 1 and the snapped point
                    // into PointOnOldGrid.
                    if (!ohneObjektFangen)
                    {
                        SpaceKeyOn = true;
                        SelektierteObjekte_zuruecksetzen();
                        DAT.A.Marked_Objects[1] = Objekt_fangen_Leertaste(MouseData.Pos_X, MouseData.Pos_Y, FangDistanz, 0,ref PointOnOldGrid);
                        if (DAT.A.Marked_Objects[1] > 0)
                        {

                            // The mouse is moved only if the snapped point differs from the last
                            // mouse position. The model coordinates are set first, the readout is
                            // updated, and then the screen cursor is moved to match.
                            if (MouseData.Pos_X_Last != PointOnOldGrid.X || MouseData.Pos_Y_Last != PointOnOldGrid.Y)
                            {
                                MouseData.Pos_X = PointOnOldGrid.X;
                                MouseData.Pos_Y = PointOnOldGrid.Y;
                                MauspositionAnzeigen();
                                double mouseFeedbackX = 0;
                                double mouseFeedbackY = 0;
                                // Converts the model position into pixel offsets within the panel.
                                // The Y offset is measured from the bottom, so it is subtracted
                                // from the panel height. Both offsets are added to the panel's
                                // screen origin. Example: origin (100,50), height 600, offsets
                                // (200,150) put the cursor at (300,500).
                                OPGL_MouseFeedBack_2(MouseData.Pos_X, MouseData.Pos_Y, ref mouseFeedbackX, ref mouseFeedbackY);

                                Point pOim = new Point(0, 0);
                                Point minMouseScreenPosition = OpenGLPanel.PointToScreen(pOim);
                                Point lpCursorOrig = System.Windows.Forms.Cursor.Position;
                                System.Windows.Forms.Cursor.Position = new Point(
                                    (int)(minMouseScreenPosition.X + mouseFeedbackX),
                                    (int)(OpenGLPanel.Height - mouseFeedbackY + minMouseScreenPosition.Y));
                                // Stored so later mouse handling knows where the cursor was placed
                                // from code.
                                lastMouseScreenPosition = System.Windows.Forms.Cursor.Position;
                            }

                            // Records a single selection, marks the matching node in the CAD tree
                            // and clears the tree's own selected node. After the redraw, the
                            // return skips the remaining Space handling.
                            Marked_Objects_Count = 1;
                            myTreeFunk.Demark_TreeNodes_Selected();
                            myTreeFunk.Mark_TreeNode_to_CAD_Objekt(DAT.A.Marked_Objects[1],
                                false,
                                (int)NODEINFO.ZTEIL,
                                DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                            LastMarked_Object = DAT.A.Marked_Objects[1];
                            DialogBaum.treeCADObjekte.SelectedNode = null;
                            OpenGLPanel.Refresh();
                            return;
                        }
                    }

                    // For transform, edit, delete and symbol-save tools with no marking ready yet,
                    // Space picks a drawing part through ZTeilSuchen. This step is reached only
                    // when snapping found nothing or was not used.
                    if ((btnCADVerschieben.Checked || btnCADKopieren.Checked || btnCADSkalieren.Checked || btnSpiegelnHoriz.Checked || btnSpiegelnHorizKopie.Checked ||
                         btnSpiegelnVerti.Checked || btnSpiegelnVertiKopie.Checked || btnCADZeichnungsteilEditieren.Checked || btnDelete.Checked ||
                         btnKreisfoermigAnordnen.Checked || btnCADSymbolSpeichern.Checked || Konvertierung == 1 || Konvertierung == 2
                         || btnCADStauchenStrecken.Checked) && !CADValTemp.MarkiertReady)
                    {
                        SpaceKeyOn = true;
                        SelektierteObjekte_zuruecksetzen();
                        DAT.A.Marked_Objects[1] = ZTeilSuchen(false);
                        if (DAT.A.Marked_Objects[1] > 0)
                        {
                            Marked_Objects_Count = 1;
                            myTreeFunk.Demark_TreeNodes_Selected();

                            // The tree node is not marked when the found part is the one already
                            // loaded for editing.
                            if (DAT.A.Marked_Objects[1] != Zeichnungsteil_geladen_f_Bearbeitung)
                            {
                                myTreeFunk.Mark_TreeNode_to_CAD_Objekt(DAT.A.Marked_Objects[1],
                                            false, (int)NODEINFO.ZTEIL,
                                            DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                            }

                            LastMarked_Object = DAT.A.Marked_Objects[1];

                            DialogBaum.treeCADObjekte.SelectedNode = null;
                            OpenGLPanel.Refresh();
                            // Returning here keeps the tangent and symbol handling below from
                            // changing SpaceKeyOn again.
                            return;
                        }
                    }

                    // For the tangent tools, each Space press flips SpaceKeyOn, so pressing twice
                    // restores the previous state. A redraw then shows the new state.
                    if (btnCADTangente.Checked || btnCADTangente_Aussen.Checked || btnCADTangente_Innen.Checked)
                    {
                        if (SpaceKeyOn == true)
                        {
                            SpaceKeyOn = false;
                        }
                        else
                        {
                            SpaceKeyOn = true;
                        }
                        OpenGLPanel.Refresh();
                    }

                    // Loading a symbol or an image only ever sets SpaceKeyOn and never clears it.
                    if (btnCADSymbolLaden.Checked || BildLaden == true)
                    {
                        SpaceKeyOn = true;
                    }
                }
            }
            //****** Shift-Taste: Mauscursor auf den Nullpunkt setzen *********
            else if (e.KeyCode == Keys.ShiftKey)
            {
                // The cursor jumps to the origin only on the CAD tab, only while bit 1 (value 2)
                // of the configured snap flag is set, and only with one of the listed drawing or
                // transform tools active.
                if (tabctrlProzesskette.SelectedTab == tabpageCAD &&
                    ((EingestellterFangFlag & 2) == 2) &&
                    (btnCADGerade.Checked == true ||
                    btnCADPunkt.Checked == true ||
                    btnCADPunkteListe.Checked == true ||
                    btnCADRechteck2P.Checked == true ||
                    btnCADPolygon.Checked == true ||
                    btnCADKreis.Checked == true ||
                    btnCADBogen.Checked == true ||
                    btnCADLangloch.Checked == true ||
                    btnCADGravurtext.Checked == true ||
                    btnCADGravurtextmaxez.Checked == true ||
                    btnCADGravurtextmaxmz.Checked == true ||
                    btnCADGravurtextBogen.Checked == true ||
                    btnCADGravurtextBogenMaxEz.Checked == true ||
                    btnCADGewindeAussen.Checked == true ||
                    btnCADGewindeInnen.Checked == true || btnCADAbstechen.Checked == true ||
                    btnCADGewinde.Checked == true || btnCADVerschieben.Checked == true ||
                    btnCADKopieren.Checked == true || btnCADRotieren.Checked == true ||
                    btnSpiegelnHoriz.Checked == true || btnSpiegelnHorizKopie.Checked == true ||
                    btnSpiegelnVerti.Checked == true || btnSpiegelnVertiKopie.Checked == true ||
                    btnKurveInterpolation.Checked == true || btnKurveApproximation.Checked == true ||
                    btnCADEllipse.Checked == true || btnCAD_NCpunkt.Checked == true || (DAT.A.DevFlagSkalierenAnders && btnCADSkalieren.Checked == true)))
                {
                    // AnzahlShiftKeyOn alternates between 0 and 1, so presses alternate between
                    // jumping to the origin and resetting. Because auto-repeat raises KeyDown
                    // again while Shift is held, holding Shift toggles repeatedly.
                    if (AnzahlShiftKeyOn == 0)
                    {
                        ShiftKeyOn = true;
                        AnzahlShiftKeyOn = AnzahlShiftKeyOn + 1;
                        MouseData.Pos_X = 0;
                        MouseData.Pos_Y = 0;
                        MauspositionAnzeigen();
                        // Assigning 2 replaces every bit of the working flag. A value of 3 becomes
                        // 2, which drops grid snap from FangFlag while EingestellterFangFlag keeps
                        // it.
                        FangFlag = 2;

                        double mouseFeedbackX = 0;
                        double mouseFeedbackY = 0;
                        // Uses the same model-to-screen conversion as the Space branch, here for
                        // the origin (0,0).
                        OPGL_MouseFeedBack_2(MouseData.Pos_X, MouseData.Pos_Y, ref mouseFeedbackX, ref mouseFeedbackY);

                        Point pOim = new Point(0, 0);
                        Point minMouseScreenPosition = OpenGLPanel.PointToScreen(pOim);
                        Point lpCursorOrig = System.Windows.Forms.Cursor.Position;
                        System.Windows.Forms.Cursor.Position = new Point(
                            (int)(minMouseScreenPosition.X + mouseFeedbackX),
                            (int)(OpenGLPanel.Height - mouseFeedbackY + minMouseScreenPosition.Y));
                        OpenGLPanel.Refresh();
                        lastMouseScreenPosition = System.Windows.Forms.Cursor.Position;
                    }
                    else
                    {
                        // Second press: the counter and flag are reset, and the cursor stays where
                        // it is.
                        AnzahlShiftKeyOn = 0;
                        ShiftKeyOn = false;
                    }
                }
            }
        }
    }
}
