/*
 * Switches the main form between the stages of the process chain (start, CAD, simulation, output)
 * and between operating modes. It does this by showing, hiding and enabling toolbar buttons,
 * menus, dialogs and tab pages according to the current file's Betriebsmode. The tab Enter
 * handlers are the entry points: each one checks for locked rendering or an unset mode, resets CAD
 * state and then sets up the toolbar, and entering output ends by switching on to the simulation
 * page. Betriebsmodusumgebung_umstellen picks one mode-specific setup method from the mode number.
 * Each setup method decides which tab pages sit in tabctrlProzesskette and which are parked in
 * tabctrlAblage. All of this works on shared state in DAT.A indexed by DAT.A.FileNr, so that index
 * must point at a valid File_Data entry before these methods run.
 */
#region Imports

using AForge.Video.DirectShow;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Drawing.Text;
using System.Security;
using System.Windows.Forms;

#endregion

namespace nccad
{
    #region Defines

    #endregion

    /// <summary>
    /// Zusammenfassung für frmMaster.
    /// </summary>
    public partial class frmMaster : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts entering a straight line. The order matters: pending edits are first queried for
        /// saving, then running CAD functions and the current selection are reset, so the new tool
        /// starts from a clean state before the button is checked and the dialogs are filled for a
        /// line.
        /// </summary>
        private void btnCADGerade_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            DialogTechnologie.InitBAE();

            btnCADGerade.Checked = true;

            // Restarts the count of construction points at zero, so the new line collects its
            // points from the beginning.
            TempKonstruktionsPunkteNr = 0;

            EingestellterFangFlagSetzen();

            RotatePanReset();

            // The first status label shows the same text (1225) that is used below as the prefix
            // of the default part name; the second shows the instruction text.
            labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1225);
            labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH57");


            // Sets the type of entry 0 in the current file's CAD data to 2. The same number 2 is
            // passed to ObjektdatenFelderAnzeigen_zusammen a few lines below.
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 2;

            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            DialogZeichnungsteil.Eingabehilfe_Gerade();

            ObjektdatenFelderAnzeigen_zusammen(2);

            // All three flags are true here. Other callers in this file pass other combinations:
            // the output and start handlers pass all false, and the CAD handler passes false,
            // false, true.
            Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);

            GruppePruefen_Anlegen();

            // Preselects the first reference point and takes that radio button out of the tab
            // order.
            DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true;
            DialogZeichnungsteil.rbtnBezugspunkt1.TabStop = false;
            // The default name is text 1225 followed by the next line number. For example, with 3
            // lines already counted, tempint is 4 and the name ends in " 4".
            int tempint = Zeichnungsteile_Count.Geraden + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1225) + " "
                                                            + tempint;

            DialogfeldTechnologie_NameAendern();
        }
        /// <summary>
        /// Repaints the OpenGL view on every text change of the segment field, so each keystroke
        /// triggers a redraw.
        /// </summary>
        private void TB_Arbeitsplatte_Segmente_TextChanged(object sender, EventArgs e)
        {
            OpenGLPanel.Refresh();
        }
        /// <summary>
        /// Handler for entering the output page. It proceeds only when rendering isn't locked,
        /// manual control is off, the version isn't a demo and the file has a mode. It then
        /// prepares the toolbar for output, rebuilds the simulation if anything changed, tries to
        /// initialise manual control and finally moves on to the simulation page.
        /// </summary>
        private void tabpageAUSGABE_Enter(object sender, System.EventArgs e)
        {
            // Cleared before the render-lock check, so it is reset even when the handler returns
            // early.
            AssistentEnterGesperrt = false;
            // Only passed by ref to SimluationAktualisieren; its value is not read again in this
            // method.
            bool menuundiconsichtbarerneut = false;

            if (Rendern_GUI_sperren)
                return;

            if (DAT.A.HandsteuerungAn)
            {
                //nichtsdaviele aktivitäten in main, die den ereignisablauf stören
            }
            else
            {
                Abfrage_Bearbeitung_sichern();
                // A demo version only gets a message and nothing else is changed.
                if (DAT.A.DemoVersion)
                {
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH241"));
                }
                else
                {
                    // The whole setup runs only while the output page is the selected tab.
                    if (tabctrlProzesskette.SelectedTab == tabpageAUSGABE)
                    {
                        // A mode below 1 means no mode is set (Betriebsmodus_zuruecksetzen stores
                        // 0). The user is sent back to the start page with a message instead of
                        // reaching output.
                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode < 1)
                        {
                            tabctrlProzesskette.SelectedTab = tabpageSTART;
                            tabpageSTART.Show();
                            MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH252"));
                        }
                        else
                        {
                            SimulationStop();

                            pnlSIMULATIONSteuerung.Visible = false;

                            NCEditorPruefenAndocken();

                            // The NC code panel is expanded only for the NC modes listed; for
                            // other modes it keeps its current state.
                            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 ||              // Mode = NCFraesen
                                DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8 ||              // Mode = NCDrehen
                                DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 9 ||              // Mode = NCDrehenUndFraesen
                                DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12 ||             // Mode = STLNC_3Dprint
                                DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13)               // Mode = NCLasern   
                                expandoNC_Code.Collapsed = false;
                            // Checks for Bedienpanel ToolStrip Buttons enabled or disabled
                            // ConstButtons = Immer enabled
                            // ModulButtons = Enabled, wenn Bedienpanel-Tree-Node im cad oder cam aktiv ist  

                            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, false);

                            // Rebuilds the simulation only when CAD, CAM or NC data changed. The
                            // three flags are then cleared, so the next entry skips the rebuild
                            // until something changes again.
                            if (Flag_CAD_Changed || Flag_CAM_Changed || Flag_NC_Changed)
                            {
                                SimluationAktualisieren(false, ref menuundiconsichtbarerneut, true);
                                Flag_CAD_Changed = false;
                                Flag_CAM_Changed = false;
                                Flag_NC_Changed = false;
                            }

                            // Show NC-Editor if it was visible before
                            DialogNC_Editor.Visible = Fensterstatus.DialogNC_Editor_Sichtbar;

                            btnLoad.Visible = true;
                            btnSave.Visible = true;
                            // Save As is hidden on this page, while CAD_Enter shows it.
                            btnSaveAs.Visible = false;
                            Separator_10.Visible = true;

                            GrafikEinblenden(false);

                            SB_OPGL_Rotate.Visible = true;
                            SB_OPGL_Pan.Visible = true;
                            SB_OPGLZoomTisch.Visible = true;
                            Separator_13.Visible = false;  // Undo

                            btnUndo.Visible = false;
                            Separator16.Visible = false;
                            btnView2D.Visible = true;
                            btnISOView.Visible = true;
                            sbtnView.Visible = true;
                            // The workpiece view button and its separator are shown for every mode
                            // except 2, 3, 5 and 8. For those four modes they keep whatever
                            // visibility they already had.
                            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 2 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 5 &&
                                DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 3 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 8)
                            {
                                sbtnWerkstueckansicht.Visible = true;
                                Separator_14.Visible = true;
                            }
                            Separator_12.Visible = true;
                            Separator_15.Visible = true;

                            // Bedienung
                            btnToolTipWindow.Visible = true;
                            btnHelpProzesskette.Visible = true;
                            btnHilfeMaster.Visible = true;
                            // Snapping to the work area is hidden here; CAD_Enter shows it.
                            btnFangenArbeitsbereich.Visible = false;

                            // Only the unmachined workpiece view can be chosen on this page.
                            // CAD_Enter enables all three views.
                            mnuAnsichtWerkstueckUnbearbeitet.Enabled = true;
                            mnuAnsichtWerkstueckBearbeitet.Enabled = false;
                            mnuAnsichtWerkstueckBearbeitetFin.Enabled = false;

                            // The unmachined view is forced for the display, but the saved
                            // CSG_Mode_Selected is written back afterwards. This way CAD_Enter can
                            // later restore the view the user had chosen there (0, 1 or 2),
                            // whatever AnsichtWerkstueckUnbearbeitet does to the field.
                            int oldCSG_Mode_Selected = CSG_Mode_Selected;
                            AnsichtWerkstueckUnbearbeitet();
                            CSG_Mode_Selected = oldCSG_Mode_Selected;

                            OpenGLPanel.Refresh();
                            CADFunktionenZuruecksetzen();

                            // Selektionsdaten löschen
                            DAT.A.Marked_Objects[1] = -1;

                            // Repaints the form and processes pending window messages before
                            // manual control is initialised, so the updated toolbar is drawn
                            // first.
                            this.Refresh();
                            Application.DoEvents();
                            // A failing initialisation is not fatal. The exception is caught, a
                            // message is shown, and the switch to the simulation page still goes
                            // ahead.
                            try
                            {
                                InitHandSteuerung();
                            }
                            catch (Exception) //sonst OPG/MotionEmu wird beim normalen Nccadstart aufgerufen
                            {
                                System.Windows.Forms.MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH253")); //"Handmodus nicht verfügbar ! \r\niniMot prüfen !"
                            }
                            // Manual control is left switched off in both cases, whether
                            // initialisation succeeded or failed.
                            DAT.A.HandsteuerungAn = false;

                            // Moves on from output to the simulation page.
                            tabctrlProzesskette.SelectedTab = tabpageSIMULATION;
                            tabpageSIMULATION.Show();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the global simulation flag before SimulationEnter runs; tabpageCAD_Enter clears it
        /// again.
        /// </summary>
        private void tabpageSIMULATION_Enter(object sender, EventArgs e)
        {
            DAT.A.SimulationRun = true;
            SimulationEnter();
        }

        /// <summary>
        /// Clears the simulation flag before the CAD setup, mirroring tabpageSIMULATION_Enter.
        /// </summary>
        private void tabpageCAD_Enter(object sender, System.EventArgs e)
        {
            DAT.A.SimulationRun = false;
            CAD_Enter();
        }


        /// <summary>
        /// Prepares the CAD stage for the current file. With no file (FileNr 0 or less) or no mode,
        /// the user is sent back to the start page. Otherwise the toolbar, menus, panels and view
        /// are set up per mode, ending with the workpiece view chosen by CSG_Mode_Selected and a
        /// redraw of the OpenGL panel.
        /// </summary>
        private void CAD_Enter()
        {
            NCEditorPruefenAndocken();
            AssistentEnterGesperrt = false;

            // The FileNr test comes first and short-circuits, so with FileNr 0 or below the mode
            // in File_Data is not read at all.
            if (DAT.A.FileNr <= 0 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode < 1)
            {
                tabctrlProzesskette.SelectedTab = tabpageSTART;
                tabpageSTART.Show();

                // Clears the flag when the user is sent back to start.
                if (DateiAnzahlErreicht) //wenn Demo und übers ZeitLimit nach "Anzeigen"
                {
                    DateiAnzahlErreicht = false;
                }
            }
            else
            {
                // Unlike tabpageAUSGABE_Enter, the render-lock check comes after the start-page
                // redirect. The redirect therefore happens even while rendering is locked.
                if (Rendern_GUI_sperren)
                    return;

                //War der Dialog Zeichnungsteil bereits offen, hier abfangen.
                //Ansonsten kommt es zu Fehlern bei den Buttonstatus Prüfungen

                //War der Dialog Technologie bereits offen, hier abfangen.
                //Ansonsten kommt es anscheinend zu Fehlern bei Buttonstatus Prüfungen

                if (DialogZeichnungsteil.Visible || DialogTechnologie.Visible)
                    return;

                // The setup runs only while the CAD page is the selected tab.
                if (tabctrlProzesskette.SelectedTab == tabpageCAD)
                {
                    EditierenSetzen();

                    // Rotate und Panzurüksetzen
                    RotatePanReset();
                    SimulationStop();

                    // Modes 11 and 16 leave the NC editor and the panel tree as they are and skip
                    // filling the CAD tree. Every other mode first stores the editor's visibility,
                    // so the output page can restore it, and then hides the editor.
                    if ( DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 11 &&
                        DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 16)
                    {
                        Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
                        
                        Fensterstatus.DialogNC_Editor_Sichtbar = DialogNC_Editor.Visible;
                        DialogNC_Editor.Visible = false;

                        // In mode 15 the STL viewer is shown unless the project type is 5, either
                        // for the current file or for entry 0. Its visibility is then recorded in
                        // Fensterstatus, which tabpageSTART_Enter also writes before hiding the
                        // viewer.
                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15 && DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp != 5
                            &&  DAT.A.M3DCABprojekt[0].Projekttyp != 5)
                        {
                           
                                mySTLViewer.Visible = true;
                                Fensterstatus.STLViewer_Sichtbar = mySTLViewer.Visible;    
                        }
                        myTreeFunk.CADTreeFill(1);
                    }
                    // Manual control is marked uninitialised, so it must be set up again after
                    // leaving CAD.
                    DAT.A.Handsteuerung_initialisiert = false;
                    mnuAnsichtArbeitsplatte.Checked = false;
                    pnlSIMULATIONSteuerung.Visible = false;

                    btnLoad.Visible = true;
                    btnSave.Visible = true;
                    btnSaveAs.Visible = true;
                    Separator_10.Visible = true;

                    // Modes 11 and 16 call GrafikEinblenden with true and hide the 2D button.
                    // Every other mode passes false and shows the 2D button.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 11 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 16)
                    {
                        GrafikEinblenden(false);
                        btnView2D.Visible = true;
                    }
                    else //NCEditor
                    {
                        GrafikEinblenden(true);
                        btnView2D.Visible = false;
                    }

                    SB_OPGL_Pan.Visible = true;
                    SB_OPGLZoomTisch.Visible = true;
                    Separator_13.Visible = false;  // Undo

                    // Modes 3, 4 and 15 are limited to 2D. The 3D, ISO, view and rotate controls
                    // are hidden, and the view is forced to 2D.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 4 &&
                        DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 3 &&
                        DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 15)
                    {
                        sbtnView.Visible = true;
                        btnView3D.Visible = true;
                        btnISOView.Visible = true;
                        // CAM
                        Separator_11.Visible = true;

                        SB_OPGL_Rotate.Visible = true;
                        Separator_15.Visible = true;
                    }
                    else
                    {
                        btnView3D.Visible = false;
                        btnISOView.Visible = false;
                        sbtnView.Visible = false;
                        // CAM
                        Separator_11.Visible = false;
                        SB_OPGL_Rotate.Visible = false;
                        Separator_15.Visible = false;

                        // View2D runs first. Then ISOView is called with the ISO button unchecked,
                        // so it sees ISO as off.
                        View2D();
                        btnISOView.Checked = false;
                        ISOView();
                    }
                    // Undo is shown in CAD for all modes except 11 and 16. For those two modes it
                    // keeps its previous state.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 11 && 
                        DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 16)
                    {
                        btnUndo.Visible = true;
                        Separator16.Visible = true;
                    }

                    // Same exclusion list as on the output page, with mode 15 added.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 2 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 5 &&
                        DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 3 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 8 &&
                         DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 15)
                    {
                        sbtnWerkstueckansicht.Visible = true;
                        Separator_14.Visible = true;
                    }
                    Separator_12.Visible = true;

                    // Bedienung
                    btnToolTipWindow.Visible = true;
                    btnHelpProzesskette.Visible = true;
                    btnHilfeMaster.Visible = true;
                    btnFangenArbeitsbereich.Visible = true;

                    // The turn-and-mill panel is visible only in mode 3 and hidden for every other
                    // mode.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                    {
                        expandoCADDrehenUndFraesen.Visible = true;
                    }
                    else
                    {
                        expandoCADDrehenUndFraesen.Visible = false;
                    }

                    // All three workpiece views are enabled in CAD, unlike on the output page
                    // where only the unmachined one is.
                    mnuAnsichtWerkstueckUnbearbeitet.Enabled = true;
                    mnuAnsichtWerkstueckBearbeitet.Enabled = true;
                    mnuAnsichtWerkstueckBearbeitetFin.Enabled = true;

                    // Modes 3, 11 and 16 always show the unmachined workpiece and reset the
                    // selection to 0. Other modes restore the view from CSG_Mode_Selected; for
                    // example, 1 shows the machined workpiece. A value other than 0, 1 or 2 leaves
                    // the view unchanged.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                    {
                        AnsichtWerkstueckUnbearbeitet();
                        CSG_Mode_Selected = 0;
                    }
                    else if ( DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || 
                              DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16)
                    {
                        AnsichtWerkstueckUnbearbeitet();
                        CSG_Mode_Selected = 0;
                    }
                    else
                    {
                        if (CSG_Mode_Selected == 0)
                            AnsichtWerkstueckUnbearbeitet();
                        if (CSG_Mode_Selected == 1)
                            AnsichtWerkstueckBearbeitet();
                        if (CSG_Mode_Selected == 2)
                            AnsichtWerkstueckBearbeitetFin();
                    }

                    // Brings the main window to the foreground before the OpenGL view is redrawn.
                    SetForegroundWindow(this.Handle);
                    OpenGLPanel.Refresh();
                }
            }
        }

        /// <summary>
        /// Handler for entering the start page. It shows the start background, start picture and
        /// info panel, stops simulation and CAD work, clears the status line and hides the file,
        /// view, zoom, undo and help controls used by the later stages.
        /// </summary>
        private void tabpageSTART_Enter(object sender, System.EventArgs e)
        {

            AssistentEnterGesperrt = false;
            // As in the other Enter handlers, AssistentEnterGesperrt is cleared before the lock
            // check, so it is reset even when the handler returns early.
            if (Rendern_GUI_sperren)
                return;

            // Setting Cursor to null makes the form fall back to its default cursor.
            this.Cursor = null;
            Abfrage_Bearbeitung_sichern();
            pnlSIMULATIONSteuerung.Visible = false;
            picSTART_Background.Visible = true;

            // The background is docked to fill and brought to the front first. The start picture
            // is then parented to it and brought to the front, so it is drawn on top of the
            // background.
            picSTART_Background.Dock = DockStyle.Fill;
            picSTART_Background.BringToFront();

            picSTART.Visible = true;
            //"Docken/parent" an fill-Panel (Hintergrundbitmap) klappt eher selten wegen def.Reihenfolge
            //im dokking controlcollection.
            picSTART.Parent = picSTART_Background;

            picSTART.BringToFront();

            // The info panel is docked on the right and brought in front of the background.
            pnlStartInfo.Visible = true;
            pnlStartInfo.Dock = DockStyle.Right;
            pnlStartInfo.BringToFront();

            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            SimulationStop();
            labStatus0.Text = Sprache_nccad.TexteNccad.GetText("WH97");
            // Only labStatus0 keeps a text; the other status labels are emptied and hidden.
            labStatus1.Text = "";
            labStatus1.Visible = false;
            labStatus2.Text = "";
            labStatus2.Visible = false;
            labStatusAnweisung.Text = "";
            labStatusAnweisung.Visible = false;

            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, false);

            // NCEditor sicherheitshalber ausblenden, von API, neues Erzeugen, etc
            Fensterstatus.DialogNC_Editor_Sichtbar = DialogNC_Editor.Visible;
            DialogNC_Editor.Visible = false;

            // In mode 15 the STL viewer's visibility is saved before it is hidden, in the same
            // Fensterstatus field that CAD_Enter writes.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
            {
                Fensterstatus.STLViewer_Sichtbar = mySTLViewer.Visible;
                mySTLViewer.Visible = false;
            }

            InfoDateiAnzeigen(false);

            // File buttons are hidden on the start page; the CAD and output handlers show them
            // again.
            btnLoad.Visible = false;
            btnSave.Visible = false;
            btnSaveAs.Visible = false;
            Separator_10.Visible = false;

            // Ansicht
            btnGrafik.Visible = false;
            toolStripSeparator8.Visible = false;

            // CAD-CAM
            Separator_11.Visible = false;
            SB_OPGL_Rotate.Visible = false;
            SB_OPGL_Pan.Visible = false;
            SB_OPGL_Zoom.Visible = false;
            SB_OPGLZoomAllObjekts.Visible = false;
            SB_OPGLZoomTisch.Visible = false;
            Separator_13.Visible = false;  // Undo

            btnUndo.Visible = false;
            Separator16.Visible = false;
            btnView2D.Visible = false;
            btnView3D.Visible = false;
            btnISOView.Visible = false;
            sbtnView.Visible = false;
            sbtnWerkstueckansicht.Visible = false;
            Separator_12.Visible = false;
            Separator_15.Visible = false;
            Separator_14.Visible = false;

            // Bedienung
            btnToolTipWindow.Visible = false;
            btnHelpProzesskette.Visible = false;
            btnHilfeMaster.Visible = false;
            btnFangenArbeitsbereich.Visible = false;

        }

        /// <summary>
        /// Allgemeiner Aufruf für nccad.cs,SIM_Main.cs.
        /// Verwendet globale Variable.
        /// </summary>
        private void BetriebsmodusFraesen_umstellen(bool RegisterkartenSetzen)
        {
            // Sets up the milling environment. Both icon adjustments are called with false before
            // the milling controls are shown. The chuck menu appears only if the machine has an A,
            // B or C rotary axis.
            MenueIconsAnpassenEasyRunSTL(false);
            MenueIconsAnpassenDrehkontur(DAT.A.File_Data[DAT.A.FileNr].ActivePlane, false);

            btnView2D.Visible = true;
            btnView3D.Visible = true;
            sbtnWerkstueckansicht.Visible = true;
            GrafikEinblenden(false);

            Separator_15.Visible = true;

            //Drehapparate-Menü
            //autodrehachsen
            if (DAT.A.Maschine.Drehachsen.A_vorhanden || DAT.A.Maschine.Drehachsen.B_vorhanden ||
                DAT.A.Maschine.Drehachsen.C_vorhanden)
                mnuAnsichtDrehfutter.Visible = true;
            else
                mnuAnsichtDrehfutter.Visible = false;


            mnuParameterBearbeitungseinheiten.Visible = true;
            mnuTrenner1.Visible = false;
            mnuParameterMaschineBesonderes.Visible = true;

            // When the file's NEbene flag is set, the OpenGL simulation button is hidden.
            if (DAT.A.File_Data[DAT.A.FileNr].NEbene)
                btnSIMULATION_OPGL.Visible = false;
            else
                btnSIMULATION_OPGL.Visible = true;

            // The view is switched to 3D after the toolbar has been set.
            View3D();

            rtbSIMULATIONNCData.Enabled = true;

            // Every chain page is first parked in tabctrlAblage. Then CAD, SIMULATION and AUSGABE
            // are moved back in that order, and because reparenting appends each page at the end,
            // this fixes their order in the chain. AUSGABE is left out only when OEMmajNccad is 9
            // and the version is Simplify, and Assistant and Continue stay parked. SuspendLayout
            // and ResumeLayout batch the layout work of these moves.
            if (RegisterkartenSetzen)
            {
                this.SuspendLayout();
                tabpageAssistent.Parent = tabctrlAblage;
                tabpageContinue.Parent = tabctrlAblage;
                tabpageCAD.Parent = tabctrlAblage;
                tabpageSIMULATION.Parent = tabctrlAblage;
                tabpageAUSGABE.Parent = tabctrlAblage;
                tabpageCAD.Parent = tabctrlProzesskette;
                tabpageSIMULATION.Parent = tabctrlProzesskette;
                if (DAT.A.OEMmajNccad != 9 || DAT.A.LeistungsVers != BedienerFenster.NccadVersion.Simplify)
                    tabpageAUSGABE.Parent = tabctrlProzesskette;
                this.ResumeLayout();
            }
            // The icon indices refer to imlProzesskette, which is assigned just before them.
            tabctrlProzesskette.ImageList = imlProzesskette;
            tabpageSTART.ImageIndex = 0;
            tabpageCAD.ImageIndex = 1;
            tabpageSIMULATION.ImageIndex = 3;
            tabpageAUSGABE.ImageIndex = 4;

            // Milling passes true here, while the drawing mode passes false.
            ExpandoCADCAMSetzen(true);

            btnProzessCAD.Text = Sprache_nccad.TexteNccad.GetText(8047);
            DialogTechnologie.lblZNullpunktVersch.Text = Sprache_nccad.TexteNccad.GetText("WH481");
        }
        /// <summary>
        /// Allgemeiner Aufruf für nccad.cs,SIM_Main.cs.
        /// Verwendet globale Variable.
        /// </summary>
        private void BetriebsmodusDrehen_umstellen(bool RegisterkartenSetzen)
        {

            // Sets up the turning environment. Unlike milling, the turning-contour icon call is
            // not made, the workpiece view is hidden, the chuck menu is always shown, and the
            // machine model, special machine and assistant menus are hidden.
            MenueIconsAnpassenEasyRunSTL(false);


            btnView2D.Visible = true;
            btnView3D.Visible = true;
            sbtnWerkstueckansicht.Visible = false;
            GrafikEinblenden(false);

            Separator_15.Visible = true;

            mnuAnsichtDrehfutter.Visible = true;

            mnuParameterMaschinenmodell.Visible = false;
            mnuParameterBearbeitungseinheiten.Visible = true;
            mnuParameterMaschineBesonderes.Visible = false;
            // The chained assignment hides both the separator and the parameter assistant menu
            // item.
            mnuTrenner1.Visible = parameterAssistentToolStripMenuItem.Visible = false;


            rtbSIMULATIONNCData.Enabled = true;
            btnSIMULATION_OPGL.Visible = true;

            btnCADGewindeAussen.Visible = true;
            SetzeOberflaecheFuerInnendurchmesser();

            // Same page reordering as milling, but without SuspendLayout and ResumeLayout around
            // it.
            if (RegisterkartenSetzen)
            {
                tabpageAssistent.Parent = tabctrlAblage;
                tabpageContinue.Parent = tabctrlAblage;
                tabpageCAD.Parent = tabctrlAblage;
                tabpageSIMULATION.Parent = tabctrlAblage;
                tabpageAUSGABE.Parent = tabctrlAblage;
                tabpageCAD.Parent = tabctrlProzesskette;
                tabpageSIMULATION.Parent = tabctrlProzesskette;
                if (DAT.A.OEMmajNccad != 9 || DAT.A.LeistungsVers != BedienerFenster.NccadVersion.Simplify)
                {
                    tabpageAUSGABE.Parent = tabctrlProzesskette;
                }
            }
            tabctrlProzesskette.ImageList = imlProzesskette;
            tabpageSTART.ImageIndex = 0;
            // Turning uses the same icon indices as BetriebsmodusNCDrehen_umstellen.
            tabpageCAD.ImageIndex = 16;
            tabpageSIMULATION.ImageIndex = 15;
            tabpageAUSGABE.ImageIndex = 18;


            ExpandoCADCAMSetzen(true);

            btnProzessCAD.Text = Sprache_nccad.TexteNccad.GetText(8047);
            // Turning sets the tooltips of all three chain pages.
            tabpageCAD.ToolTipText = Sprache_nccad.TexteNccad.GetText("WH98");
            tabpageSIMULATION.ToolTipText = Sprache_nccad.TexteNccad.GetText("WH99");
            tabpageAUSGABE.ToolTipText = Sprache_nccad.TexteNccad.GetText("WH138");
            DialogTechnologie.lblZNullpunktVersch.Text = Sprache_nccad.TexteNccad.GetText(4684);
        }

        /// <summary>
        /// Sets up the drawing environment. It is 2D only, with GrafikEinblenden(true) and the 3D,
        /// workpiece and special machine controls hidden, and only the CAD and Continue pages in
        /// the chain.
        /// </summary>
        private void BetriebsmodusZeichnung_umstellen(bool RegisterkartenSetzen)
        {

            MenueIconsAnpassenEasyRunSTL(false);
            MenueIconsAnpassenDrehkontur(DAT.A.File_Data[DAT.A.FileNr].ActivePlane, false);

            btnView2D.Visible = true;
            btnView3D.Visible = false;
            sbtnWerkstueckansicht.Visible = false;
            GrafikEinblenden(true);

            Separator_15.Visible = false;
            mnuParameterMaschineBesonderes.Visible = false;

            if (DAT.A.Maschine.Drehachsen.A_vorhanden || DAT.A.Maschine.Drehachsen.B_vorhanden ||
                DAT.A.Maschine.Drehachsen.C_vorhanden)
                mnuAnsichtDrehfutter.Visible = true;
            else
                mnuAnsichtDrehfutter.Visible = false;

            // The top view is set before switching to 2D.
            SetTopView();

            View2D();

            // Simulation and output are parked; CAD and Continue are appended to the chain. The
            // Assistant page is not moved here, so it stays wherever an earlier mode left it.
            if (RegisterkartenSetzen)
            {
                tabpageSIMULATION.Parent = tabctrlAblage;
                tabpageAUSGABE.Parent = tabctrlAblage;
                tabpageCAD.Parent = tabctrlProzesskette;
                tabpageContinue.Parent = tabctrlProzesskette;
            }
            // Only the START and CAD icons are set; the parked pages keep their old indices.
            tabctrlProzesskette.ImageList = imlProzesskette;
            tabpageSTART.ImageIndex = 0;
            tabpageCAD.ImageIndex = 2;

            ExpandoCADCAMSetzen(false);

            btnProzessCAD.Text = Sprache_nccad.TexteNccad.GetText("WH102");
            tabpageCAD.ToolTipText = Sprache_nccad.TexteNccad.GetText("WH101");
            DialogTechnologie.lblZNullpunktVersch.Text = Sprache_nccad.TexteNccad.GetText("WH481");
        }
        /// <summary>
        /// Allgemeiner Aufruf für nccad.cs,SIM_Main.cs.
        /// Verwendet globale Variable.
        /// </summary>
        private void BetriebsmodusNCFraesen_umstellen(bool RegisterkartenSetzen)
        {
            // Sets up NC milling, which is used for modes 7, 9 and 13. The CAD page is not part of
            // the chain; only the simulation and output pages follow start.
            btnView2D.Visible = true;
            btnView3D.Visible = true;

            sbtnWerkstueckansicht.Visible = true;
            GrafikEinblenden(false);

            Separator_15.Visible = true;

            //Drehapparate-Menü
            //autodrehachsen
            if (DAT.A.Maschine.Drehachsen.A_vorhanden || DAT.A.Maschine.Drehachsen.B_vorhanden ||
                DAT.A.Maschine.Drehachsen.C_vorhanden)
                mnuAnsichtDrehfutter.Visible = true;
            else
                mnuAnsichtDrehfutter.Visible = false;


            mnuParameterMaschineBesonderes.Visible = true;

            View3D();

            // Modes 13 and 9 hide the OpenGL simulation button; other callers show it.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 9)
                btnSIMULATION_OPGL.Visible = false;
            else
                btnSIMULATION_OPGL.Visible = true;


            // CAD, Assistant and Continue are parked. Then SIMULATION is appended, and AUSGABE
            // under the same OEM and version rule as the other modes.
            if (RegisterkartenSetzen)
            {
                tabpageAssistent.Parent = tabctrlAblage;
                tabpageCAD.Parent = tabctrlAblage;
                tabpageContinue.Parent = tabctrlAblage;
                tabpageSIMULATION.Parent = tabctrlProzesskette;

                if (DAT.A.OEMmajNccad != 9 || DAT.A.LeistungsVers != BedienerFenster.NccadVersion.Simplify)
                    tabpageAUSGABE.Parent = tabctrlProzesskette;

            }

            // Mode 13 switches to the large image list with its own indices. The CAD icon is not
            // set in either branch.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13)
            {
                tabctrlProzesskette.ImageList = imlProzessketteGross;
                tabpageSTART.ImageIndex = 15;
                tabpageAssistent.ImageIndex = 16;
                tabpageSIMULATION.ImageIndex = 14;
                tabpageAUSGABE.ImageIndex = 13;
            }
            else
            {
                tabctrlProzesskette.ImageList = imlProzesskette;
                tabpageSTART.ImageIndex = 0;
                tabpageSIMULATION.ImageIndex = 3;
                tabpageAUSGABE.ImageIndex = 4;
            }

            // The simulation buttons get a fixed size of 37 by 28 and the simulation panel a
            // height of 55 on every call.
            btnSIMULATION_Aktualisieren.Size = new System.Drawing.Size(37, 28);
            btnSIMULATION_Run.Size = new System.Drawing.Size(37, 28);
            btnSIMULATION_Stop.Size = new System.Drawing.Size(37, 28);
            btnSIMULATION_OPGL.Size = new System.Drawing.Size(37, 28);

            expandoSIM.ExpandedHeight = 55;

            btnProzessSimulation.Text = Sprache_nccad.TexteNccad.GetText("WH106");
            tabpageSIMULATION.ToolTipText = Sprache_nccad.TexteNccad.GetText("WH104");
            tabpageAUSGABE.ToolTipText = Sprache_nccad.TexteNccad.GetText("WH105");
        }

        /// <summary>
        /// Allgemeiner Aufruf für nccad.cs,SIM_Main.cs.
        /// Verwendet globale Variable.
        /// </summary>
        private void BetriebsmodusNCDrehen_umstellen(bool RegisterkartenSetzen)
        {

            // Sets up NC turning. It differs from NC milling in that the workpiece view and
            // special machine menu are hidden, the OpenGL simulation button is always shown and
            // the turning icons are used.
            btnView2D.Visible = true;
            btnView3D.Visible = true;

            sbtnWerkstueckansicht.Visible = false;
            GrafikEinblenden(false);

            Separator_15.Visible = true;

            //Drehapparate-Menü
            //autodrehachsen
            if (DAT.A.Maschine.Drehachsen.A_vorhanden || DAT.A.Maschine.Drehachsen.B_vorhanden ||
                DAT.A.Maschine.Drehachsen.C_vorhanden)
                mnuAnsichtDrehfutter.Visible = true;
            else
                mnuAnsichtDrehfutter.Visible = false;


            mnuParameterMaschineBesonderes.Visible = false;

            View3D();

            // Shown in every case, unlike NC milling where modes 9 and 13 hide it.
            btnSIMULATION_OPGL.Visible = true;

            if (RegisterkartenSetzen)
            {
                tabpageAssistent.Parent = tabctrlAblage;
                tabpageCAD.Parent = tabctrlAblage;
                tabpageContinue.Parent = tabctrlAblage;
                tabpageSIMULATION.Parent = tabctrlProzesskette;
                if (DAT.A.OEMmajNccad != 9 || DAT.A.LeistungsVers != BedienerFenster.NccadVersion.Simplify)
                    tabpageAUSGABE.Parent = tabctrlProzesskette;
            }
            tabctrlProzesskette.ImageList = imlProzesskette;
            tabpageSTART.ImageIndex = 0;
            tabpageCAD.ImageIndex = 16;
            tabpageSIMULATION.ImageIndex = 15;
            tabpageAUSGABE.ImageIndex = 18;

            btnProzessSimulation.Text = Sprache_nccad.TexteNccad.GetText("WH106");
            tabpageSIMULATION.ToolTipText = Sprache_nccad.TexteNccad.GetText("WH104");
            tabpageAUSGABE.ToolTipText = Sprache_nccad.TexteNccad.GetText("WH105");
        }

        /// <summary>
        /// Chooses the environment setup from the current file's mode, checking the cases in order.
        /// Some modes share a setup: 7, 9 and 13 go to NC milling, 4, 5 and 6 to drawing, and 1 and
        /// 10 to milling. Any mode not listed, such as 0, changes nothing.
        /// </summary>
        private void Betriebsmodusumgebung_umstellen(int File, bool RegisterkartenSetzen)
        {
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7)
            {
                // Betriebsmus NC - Fräsen
                BetriebsmodusNCFraesen_umstellen(RegisterkartenSetzen);
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 9)
            {
                // Betriebsmus NC - Drehen und Fräsen
                BetriebsmodusNCFraesen_umstellen(RegisterkartenSetzen);
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8)
            {
                // Betriebsmus NC - Drehen
                BetriebsmodusNCDrehen_umstellen(RegisterkartenSetzen);
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13)
            {
                // Betriebsmus NC - Fräsen
                BetriebsmodusNCFraesen_umstellen(RegisterkartenSetzen);
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4)
            {
                // Betriebsmus Zeichnung
                BetriebsmodusZeichnung_umstellen(RegisterkartenSetzen);
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
            {
                // Betriebsmus Zeichnung HSC
                BetriebsmodusZeichnung_umstellen(RegisterkartenSetzen);
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6)
            {
                // Betriebsmus Zeichnung Drehen
                BetriebsmodusZeichnung_umstellen(RegisterkartenSetzen);
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
            {
                // Neu: Konturdrehen
                BetriebsmodusContourAndBody_umstellen(RegisterkartenSetzen);
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2)
            {
                // Betriebsmodus Drehen
                BetriebsmodusDrehen_umstellen(RegisterkartenSetzen);
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1)
            {
                // Betriebsmodus Fräsen
                BetriebsmodusFraesen_umstellen(RegisterkartenSetzen);
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
            {
                // Betriebsmodus Drehen und Fräsen
                BetriebsmodusDrehenUndFraesen_umstellen(RegisterkartenSetzen);
            }
            else if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || 
                      DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16)
                && DAT.A.NCCADVERSION > 2)
            {
                // Modes 11 and 16 are handled only when NCCADVERSION is above 2; otherwise the
                // call does nothing for them.
                BetriebsmodusEasyRunSTL_umstellen(RegisterkartenSetzen);
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 10)
            {
                // Betriebsmodus Laserschneiden
                BetriebsmodusFraesen_umstellen(RegisterkartenSetzen);
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12)
            {
                // Betriebsmodus STLNC_3Dprint
                BetriebsmodusSTLNC_3Dprint_umstellen(RegisterkartenSetzen);
            }
        }
        /// <summary>
        /// Clears the mode to 0. Afterwards CAD_Enter and tabpageAUSGABE_Enter treat the file as
        /// having no mode and send the user back to the start page.
        /// </summary>
        private void Betriebsmodus_zuruecksetzen()
        {
            DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = 0;
        }



    } //end framestervfenster

} //end namespace
