/*
 * Handlers and helpers on the main CAD/CAM window that persist and lay out the floating tool
 * dialogs and switch the active CAD tool. Window geometry goes out to the settings in DAT.A
 * through Fensterpositionen_Save and comes back through Fensterpositionen_Restore; the standard
 * layout is computed first and then saved. Nearly every tool button runs the same sequence: commit
 * or discard the pending edit with Abfrage_Bearbeitung_sichern, reset the previous tool and the
 * selection, check its own button, then adapt the panels and the status texts. The order matters
 * because the commit step reads which tool button is still checked. The remaining handlers switch
 * the process tab and the operating mode, or open help and info dialogs.
 */
using System;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DAT;
using MAGL;
using AForge.Video.DirectShow;
using System.Collections.Generic;
using Sprache_nccad;
using System.Collections;


namespace nccad
{
    partial class frmMaster : Form
    {
        #region Fensterpositionen
        /// <summary>
        /// Copies the current position and size of the main window and of every floating dialog
        /// into the DAT.A settings. Fensterpositionen_Restore reads these values back, but for
        /// several dialogs it uses only the position.
        /// </summary>
        private void Fensterpositionen_Save()
        {
            DAT.A.Window_Master_Left = this.Left;
            DAT.A.Window_Master_Top = this.Top;
            DAT.A.Window_Master_Height = this.Height;
            DAT.A.Window_Master_Width = this.Width;

            DAT.A.Window_Tree_Left = DialogBaum.Left;
            DAT.A.Window_Tree_Top = DialogBaum.Top;
            DAT.A.Window_Tree_Height = DialogBaum.Height;
            DAT.A.Window_Tree_Width = DialogBaum.Width;
            DAT.A.Window_Zeichnungsteil_Left = DialogZeichnungsteil.Left;
            DAT.A.Window_Zeichnungsteil_Top = DialogZeichnungsteil.Top;
            DAT.A.Window_Zeichnungsteil_Height = DialogZeichnungsteil.Height;
            DAT.A.Window_Zeichnungsteil_Width = DialogZeichnungsteil.Width;
            DAT.A.Window_Gravur_Left = GravurDialog.Left;
            DAT.A.Window_Gravur_Top = GravurDialog.Top;
            DAT.A.Window_Gravur_Height = GravurDialog.Height;
            DAT.A.Window_Gravur_Width = GravurDialog.Width;
            DAT.A.Window_GravurMaxEz_Left = GravurDialog_max_ez.Left;
            DAT.A.Window_GravurMaxEz_Top = GravurDialog_max_ez.Top;
            DAT.A.Window_GravurMaxEz_Height = GravurDialog_max_ez.Height;
            DAT.A.Window_GravurMaxEz_Width = GravurDialog_max_ez.Width;
            DAT.A.Window_GravurMaxMz_Left = GravurDialog_max_mz.Left;
            DAT.A.Window_GravurMaxMz_Top = GravurDialog_max_mz.Top;
            DAT.A.Window_GravurMaxMz_Height = GravurDialog_max_mz.Height;
            DAT.A.Window_GravurMaxMz_Width = GravurDialog_max_mz.Width;
            DAT.A.Window_Technologie_Left = DialogTechnologie.Left;
            DAT.A.Window_Technologie_Top = DialogTechnologie.Top;
            DAT.A.Window_Technologie_Height = DialogTechnologie.Height;
            DAT.A.Window_Technologie_Width = DialogTechnologie.Width;
            DAT.A.Window_NC_Left = this.DialogNC_Editor.Left;
            DAT.A.Window_NC_Top = this.DialogNC_Editor.Top;
            DAT.A.Window_NC_Height = this.DialogNC_Editor.Height;
            DAT.A.Window_NC_Width = this.DialogNC_Editor.Width;
            DAT.A.Window_CNCpunkt_Left = DialogNCpunkt.Left;
            DAT.A.Window_CNCpunkt_Top = DialogNCpunkt.Top;
            DAT.A.Window_CNCpunkt_Height = DialogNCpunkt.Height;
            DAT.A.Window_CNCpunkt_Width = DialogNCpunkt.Width;
            DAT.A.Window_STLViewer_Left = mySTLViewer.Left;
            DAT.A.Window_STLViewer_Top = mySTLViewer.Top;
            DAT.A.Window_STLViewer_Height = mySTLViewer.Height;
            DAT.A.Window_STLViewer_Width = mySTLViewer.Width;
            DAT.A.Window_Abschluss_Left = DialogAbschluss.Left;
            DAT.A.Window_Abschluss_Top = DialogAbschluss.Top;
            DAT.A.Window_Abschluss_Height = DialogAbschluss.Height;
            DAT.A.Window_Abschluss_Width = DialogAbschluss.Width;
        }

        /// <summary>
        /// Applies the saved window geometry, correcting bad values first. The corrections are
        /// written back into DAT.A, so a later save keeps them.
        /// </summary>
        private void Fensterpositionen_Restore()
        {
            int ScreenX = System.Windows.Forms.SystemInformation.WorkingArea.Width;
            int ScreenY = System.Windows.Forms.SystemInformation.WorkingArea.Height;

            // Shrinks the stored main-window size to the screen working area. For example, a
            // stored height of 1200 on a 1080 px working area becomes 1080.
            if (ScreenY < DAT.A.Window_Master_Height)
                DAT.A.Window_Master_Height = ScreenY;
            if (ScreenX < DAT.A.Window_Master_Width)
                DAT.A.Window_Master_Width = ScreenX;
            // A left or top value below 0 or above 5000 is treated as invalid and replaced with 0.
            if ((DAT.A.Window_Master_Left < 0) || (DAT.A.Window_Master_Left > 5000)) DAT.A.Window_Master_Left = 0;
            this.Left = DAT.A.Window_Master_Left;
            if ((DAT.A.Window_Master_Top < 0) || (DAT.A.Window_Master_Top > 5000)) DAT.A.Window_Master_Top = 0;
            this.Top = DAT.A.Window_Master_Top;
            // Sizes at or below these minimums (400 high, 500 wide) are ignored, and the form
            // keeps its current size.
            if (DAT.A.Window_Master_Height > 400)
                this.Height = DAT.A.Window_Master_Height;
            if (DAT.A.Window_Master_Width > 500)
                this.Width = DAT.A.Window_Master_Width;
            DialogBaum.Left = DAT.A.Window_Tree_Left;
            DialogBaum.Top = DAT.A.Window_Tree_Top;

            // The tree and NC editor sizes are applied only above 100 px. The other dialogs in
            // this block get back only their position.
            if (DAT.A.Window_Tree_Height > 100)
                DialogBaum.Height = DAT.A.Window_Tree_Height;
            if (DAT.A.Window_Tree_Width > 100)
                DialogBaum.Width = DAT.A.Window_Tree_Width;
            DialogZeichnungsteil.Left = DAT.A.Window_Zeichnungsteil_Left;
            DialogZeichnungsteil.Top = DAT.A.Window_Zeichnungsteil_Top;
            GravurDialog.Left = DAT.A.Window_Gravur_Left;
            GravurDialog.Top = DAT.A.Window_Gravur_Top;
            GravurDialog_max_ez.Left = DAT.A.Window_GravurMaxEz_Left;
            GravurDialog_max_ez.Top = DAT.A.Window_GravurMaxEz_Top;
            GravurDialog_max_mz.Left = DAT.A.Window_GravurMaxMz_Left;
            GravurDialog_max_mz.Top = DAT.A.Window_GravurMaxMz_Top;
            DialogTechnologie.Left = DAT.A.Window_Technologie_Left;
            DialogTechnologie.Top = DAT.A.Window_Technologie_Top;
            this.DialogNC_Editor.Left = DAT.A.Window_NC_Left;
            this.DialogNC_Editor.Top = DAT.A.Window_NC_Top;
            if (DAT.A.Window_NC_Height > 100)
                this.DialogNC_Editor.Height = DAT.A.Window_NC_Height;
            if (DAT.A.Window_NC_Width > 100)
                this.DialogNC_Editor.Width = DAT.A.Window_NC_Width;
            DialogNCpunkt.Left = DAT.A.Window_CNCpunkt_Left;
            DialogNCpunkt.Top = DAT.A.Window_CNCpunkt_Top;

            // Docking runs after the dialog positions are set and before the STL viewer and
            // closing dialog are placed, so FensterFangen works on the restored positions.
            FensterFangen(DAT.A.Window_Dock);

            mySTLViewer.Left = DAT.A.Window_STLViewer_Left;
            mySTLViewer.Top = DAT.A.Window_STLViewer_Top;
            // The STL viewer size is restored without any minimum check.
            mySTLViewer.Height = DAT.A.Window_STLViewer_Height;
            mySTLViewer.Width = DAT.A.Window_STLViewer_Width;
            DialogAbschluss.Left = DAT.A.Window_Abschluss_Left;
            DialogAbschluss.Top = DAT.A.Window_Abschluss_Top;
        }

        /// <summary>
        /// Resets to the standard layout and saves it right away, so the standard layout is also
        /// what comes back at the next restore.
        /// </summary>
        private void mnuFensteranordnungStandard_Click(object sender, EventArgs e)
        {
            Fensteranordnung_initialisieren();
            Fensterpositionen_Save();
        }

        /// <summary>
        /// Computes the default dialog layout. In undocked mode it is relative to the screen
        /// working area; in docked mode it is relative to the work panel pnlArbeitsflaeche. The
        /// tooltip of the docking button is updated to match the mode.
        /// </summary>
        private void Fensteranordnung_initialisieren()
        {
            int ScreenX = System.Windows.Forms.SystemInformation.WorkingArea.Width;
            int ScreenY = System.Windows.Forms.SystemInformation.WorkingArea.Height;

            if (!(DAT.A.Window_Dock))
            {
                btnFangenArbeitsbereich.ToolTipText = TexteNccad.GetText("WH3_1");
                // The tree is placed against the right edge of the working area, 30 px from the
                // top, and is made as tall as the drawing-part and technology dialogs stacked
                // together.
                DialogBaum.Left = ScreenX - DialogBaum.Width;
                DialogBaum.Top = 30;
                DialogBaum.Height = DialogZeichnungsteil.Height + DialogTechnologie.Height;
                DialogBaum.Width = 185;
                // The drawing-part and technology dialogs are stacked left of the 185 px tree. On
                // a 1920 px wide screen with a 300 px technology dialog, their left edge is 1920 -
                // 185 - 300 = 1435.
                DialogZeichnungsteil.Left = (ScreenX - DialogBaum.Width) - DialogTechnologie.Width;
                DialogZeichnungsteil.Top = 30;
                DialogTechnologie.Left = (ScreenX - DialogBaum.Width) - DialogTechnologie.Width;
                DialogTechnologie.Top = 30 + DialogZeichnungsteil.Height;
                DialogNCpunkt.Left = (ScreenX - DialogBaum.Width) - DialogNCpunkt.Width;
                DialogNCpunkt.Top = 30;
                // The closing dialog's top-left corner goes to the centre of the work panel in
                // both modes.
                DialogAbschluss.Left = this.pnlArbeitsflaeche.Width / 2;
                DialogAbschluss.Top = this.pnlArbeitsflaeche.Height / 2;
            }
            else
            {
                btnFangenArbeitsbereich.ToolTipText = TexteNccad.GetText("WH4_1");
                // Docked layout: the same arrangement, but anchored to the work panel's right edge
                // and top instead of the screen. The tree keeps its current size.
                DialogBaum.Left = this.pnlArbeitsflaeche.Width - DialogBaum.Width;
                DialogBaum.Top = this.pnlArbeitsflaeche.Top;
                DialogZeichnungsteil.Left = DialogBaum.Left - DialogZeichnungsteil.Width;
                DialogZeichnungsteil.Top = this.pnlArbeitsflaeche.Top;
                DialogTechnologie.Left = DialogBaum.Left - DialogTechnologie.Width;
                DialogTechnologie.Top = this.pnlArbeitsflaeche.Top + DialogZeichnungsteil.Height;
                DialogNCpunkt.Left = DialogBaum.Left - DialogNCpunkt.Width;
                DialogNCpunkt.Top = this.pnlArbeitsflaeche.Top;
                DialogAbschluss.Left = this.pnlArbeitsflaeche.Width / 2;
                DialogAbschluss.Top = this.pnlArbeitsflaeche.Height / 2;
            }
        }
        #endregion

        private void btnNC_Editor_oeffnen_Click(object sender, EventArgs e)
        {
            // Passes the button's new checked state, so the same button both docks and undocks the
            // NC editor.
            NCEditorAndocken(btnNC_Editor_oeffnen.Checked);
        }

        /// <summary>
        /// Finishes the edit in progress when the CAD data is marked dirty. Drawing tools save the
        /// object directly. Transform and gear tools instead take their temporary result into the
        /// CAD data. Afterwards the working values and input fields are cleared, and the
        /// clamp-position and reference-point tools are switched off.
        /// </summary>
        public void Abfrage_Bearbeitung_sichern()
        {
            if (!(Dirtflag_CAD))
                return;

            // These are the tools that produce their result in the temporary buffer. Scaling
            // counts among them only when DevFlagSkalierenAnders is set; otherwise it is saved
            // like a drawing object.
            if (!(btnCADVerschieben.Checked ||
                btnCADKopieren.Checked ||
                btnSpiegelnVerti.Checked ||
                btnSpiegelnVertiKopie.Checked ||
                btnSpiegelnHoriz.Checked ||
                btnSpiegelnHorizKopie.Checked ||
                btnCADRotieren.Checked ||
                btnKreisfoermigAnordnen.Checked ||
                btnCADZahnradAussenverzahnt.Checked ||
                btnCADZahnradInnenverzahnt.Checked ||
                btnCADZahnstange.Checked ||
                (btnCADSkalieren.Checked && DAT.A.DevFlagSkalierenAnders)))
            {
                // When the save fails, the method returns at once and leaves the working values,
                // input fields and tool buttons untouched.
                if (!(CADObjektSave(-1)))
                    return;
            }
            else
            {
                // Transform branch: the temporary result is taken into the CAD data first. After
                // that, the gear and rack tools also clear the selection and working values, reset
                // the editor field, push the group's technology to its elements and refill the
                // tree.
                CAD_Daten_Aktualisieren();

                if (btnCADZahnradAussenverzahnt.Checked ||
                btnCADZahnradInnenverzahnt.Checked ||
                btnCADZahnstange.Checked)
                {
                    SelektierteObjekte_zuruecksetzen();
                    CADArbeitswerteDelete();
                    DialogZeichnungsteil.txtObjekteditor1.Text = "X,Y";
                    DialogTechnologie.Technologie_Gruppe_zu_Gruppenelementen(Gruppe_aktiv);
                    myTreeFunk.CADTreeFill(1);
                }
                // Clears the temporary object buffer from index 0 up to and including
                // ObjektNrTemp.
                System.Array.Clear(CAD_Daten_Temp, 0, ObjektNrTemp + 1);
            }
            CADArbeitswerteDelete();
            CAD_Eingabefelder_leeren();

            // The clamp-position and reference-point tools are switched off here. Leaving the
            // reference-point tool also restores the group that was active before it, from
            // LastGruppe_aktiv. Either case then returns to edit mode.
            if (btnCADAusspannposition.Checked || btnCADBezugspunkt.Checked)
            {
                if (btnCADAusspannposition.Checked)
                {
                    btnCADAusspannposition.Checked = false;
                }
                if (btnCADBezugspunkt.Checked)
                {
                    btnCADBezugspunkt.Checked = false;
                    Gruppe_aktiv = LastGruppe_aktiv;
                }

                EditierenSetzen();
            }
        }

        /// <summary>
        /// Chamfer and rounding buttons share one pattern. The first argument of
        /// ShowRundenFasenForm is true for the two rounding buttons and false for the two chamfer
        /// buttons; the second is 1 for the selective variants and 2 for the others. Unlike the
        /// tool buttons below, these do not call Abfrage_Bearbeitung_sichern first.
        /// </summary>
        private void btnFasenSelektiv_Click(object sender, EventArgs e)
        {
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            btnFasenSelektiv.Checked = true;
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            labStatus0.Text = TexteNccad.GetText(1221);
            labStatus1.Text = TexteNccad.GetText(3171);
            ShowRundenFasenForm(false, 1);
            SuchCursorSetzen();
        }

        private void btnAbrundenSelektiv_Click(object sender, EventArgs e)
        {
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            btnAbrundenSelektiv.Checked = true;
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            labStatus0.Text = TexteNccad.GetText(1213);
            labStatus1.Text = TexteNccad.GetText(3171);
            ShowRundenFasenForm(true, 1);
            SuchCursorSetzen();
        }

        private void btnFasen_Click(object sender, EventArgs e)
        {
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            btnFasen.Checked = true;
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            labStatus0.Text = TexteNccad.GetText(3248);
            labStatus1.Text = TexteNccad.GetText(3171);
            ShowRundenFasenForm(false, 2);
            SuchCursorSetzen();
        }

        private void btnAbrunden_click(object sender, EventArgs e)
        {
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            btnAbrunden.Checked = true;
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            labStatus0.Text = TexteNccad.GetText(3247);
            labStatus1.Text = TexteNccad.GetText(3171);
            ShowRundenFasenForm(true, 2);
            SuchCursorSetzen();
        }

        private void frmMaster_MouseEnter(object sender, EventArgs e)
        {
        }

        private void frmMaster_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void mnuSTARTMaschine_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void frmMaster_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Gives the main form keyboard focus when the mouse moves over it and it does not already
        /// have focus.
        /// </summary>
        private void MouseMove_Focus(object sender, MouseEventArgs e)
        {
            if (!(this.Focused))
                this.Focus();
        }

        /// <summary>
        /// Commits the pending edit before resetting tools, because Abfrage_Bearbeitung_sichern
        /// decides what to do from the tool buttons that are still checked. It then returns to
        /// plain edit mode.
        /// </summary>
        private void btnCADZeichnungsteilEditieren_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            EditierenSetzen();
            CAD_Eingabefelder_leeren();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
        }

        /// <summary>
        /// Public entry point with the same sequence as the edit button's MouseDown handler, for
        /// callers outside the button event.
        /// </summary>
        public void CADZeichnungsteilEditieren() 
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            EditierenSetzen();
            CAD_Eingabefelder_leeren();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
        }

        /// <summary>
        /// Node tool: turns on construction snapping instead of the search cursor used by the
        /// transform tools.
        /// </summary>
        private void btnCADKnotenwerkzeug_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            btnCADKnotenwerkzeug.Checked = true;
            KonstruktionsfangSetzen();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            labStatus0.Text = TexteNccad.GetText(3243);
            labStatus1.Text = TexteNccad.GetText(3148);
        }

        /// <summary>
        /// Both branches check the scale button and show the same main status text. Only with
        /// DevFlagSkalierenAnders set does it use the search cursor and the other hint text; that
        /// flag also makes scaling take the transform path in Abfrage_Bearbeitung_sichern.
        /// </summary>
        private void btnCADSkalieren_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (DAT.A.DevFlagSkalierenAnders)
            {
                Abfrage_Bearbeitung_sichern();
                CADFunktionenZuruecksetzen();
                SelektierteObjekte_zuruecksetzen();
                btnCADSkalieren.Checked = true;
                SuchCursorSetzen();
                Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
                labStatus0.Text = TexteNccad.GetText(1453);
                labStatus1.Text = TexteNccad.GetText(3150);
            }
            else
            {
                Abfrage_Bearbeitung_sichern();
                CADFunktionenZuruecksetzen();
                SelektierteObjekte_zuruecksetzen();
                btnCADSkalieren.Checked = true;
                Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
                labStatus0.Text = TexteNccad.GetText(1453);
                labStatus1.Text = TexteNccad.GetText(3155);
            }
        }

        /// <summary>
        /// Transform tools such as rotate, move, copy, mirror and delete all follow the same
        /// sequence; they differ only in the button they check and the main status text.
        /// </summary>
        private void btnCADRotieren_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            btnCADRotieren.Checked = true;
            SuchCursorSetzen();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            labStatus0.Text = TexteNccad.GetText(1157);
            labStatus1.Text = TexteNccad.GetText(3150);
        }

        private void btnCADVerschieben_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            btnCADVerschieben.Checked = true;
            SuchCursorSetzen();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            labStatus0.Text = TexteNccad.GetText(3204);
            labStatus1.Text = TexteNccad.GetText(3150);
        }

        private void btnCADKopieren_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            btnCADKopieren.Checked = true;
            SuchCursorSetzen();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            labStatus0.Text = TexteNccad.GetText(1161);
            labStatus1.Text = TexteNccad.GetText(3150);
        }

        private void btnSpiegelnHoriz_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            btnSpiegelnHoriz.Checked = true;
            SuchCursorSetzen();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            labStatus0.Text = TexteNccad.GetText(1181);
            labStatus1.Text = TexteNccad.GetText(3150);

        }

        private void btnSpiegelnHorizKopie_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            btnSpiegelnHorizKopie.Checked = true;
            SuchCursorSetzen();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            labStatus0.Text = TexteNccad.GetText(1185);
            labStatus1.Text = TexteNccad.GetText(3150);
        }

        private void btnSpiegelnVerti_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            btnSpiegelnVerti.Checked = true;
            SuchCursorSetzen();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            labStatus0.Text = TexteNccad.GetText(1173);
            labStatus1.Text = TexteNccad.GetText(3150);
        }

        private void btnSpiegelnVertiKopie_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            btnSpiegelnVertiKopie.Checked = true;
            SuchCursorSetzen();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            labStatus0.Text = TexteNccad.GetText(1177);
            labStatus1.Text = TexteNccad.GetText(3150);
        }

        private void btnDelete_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            btnDelete.Checked = true;
            SuchCursorSetzen();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            labStatus0.Text = TexteNccad.GetText(3205);
            labStatus1.Text = TexteNccad.GetText(3150);
        }

        /// <summary>
        /// Runs when the continue tab is entered. It does anything only in operating modes 4, 5 and
        /// 6, and only when the GUI is not locked for rendering. It asks for confirmation.
        /// Declining returns to the CAD tab. Accepting resets the workpiece dimensions to the
        /// defaults and opens the workpiece dialog, then switches to mode 1.
        /// </summary>
        private void tabpageContinue_Enter(object sender, EventArgs e)
        {
            // Cleared before the early returns, so the assistant lock is released even when
            // nothing else happens.
            AssistentEnterGesperrt = false;
            bool result = true;

            if (Rendern_GUI_sperren)
                return;
            // The pending edit is committed before the mode is read, so switching away from CAD
            // cannot drop it.
            Abfrage_Bearbeitung_sichern();
            if ((A.File_Data[A.FileNr].Betriebsmode != 5) && (A.File_Data[A.FileNr].Betriebsmode != 4) && (A.File_Data[A.FileNr].Betriebsmode != 6))
            {
                return;
            }
            string s1 = TexteNccad.GetText("WH129");
            string s2 = TexteNccad.GetText("WH130");
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult res = MessageBox.Show(s1, s2, buttons);

            if (res == DialogResult.No)
            {
                tabctrlProzesskette.SelectedTab = tabpageCAD;
            }
            else
            {
                // The default dimensions are written before the dialog opens. If the dialog is
                // cancelled, they stay at the defaults, and the mode falls back to 4 even if it
                // was 5 or 6 before.
                A.Werkstueckabmessungen[A.FileNr] = A.Werkstueckabmessungen_Vorgabe;
                A.File_Data[A.FileNr].Betriebsmode = 1;
                result = WerkstuckdialogPapier_anzeigen(false);
                if (!result)
                {
                    A.File_Data[A.FileNr].Betriebsmode = 4;
                    tabctrlProzesskette.SelectedTab = tabpageCAD;
                }
                else
                {
                    // Mode 1 is set again after Betriebsmodus_zuruecksetzen, so the environment
                    // switch runs with mode 1 whatever the reset left behind.
                    Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
                    Betriebsmodus_zuruecksetzen();
                    A.File_Data[A.FileNr].Betriebsmode = 1;
                    Betriebsmodusumgebung_umstellen(A.FileNr, true);
                    tabctrlProzesskette.SelectedTab = tabpageCAD;
                    AnsichtWerkstueckBearbeitet();
                    SuchCursorSetzen();
                    this.btnCADZeichnungsteilEditieren.Checked = true;
                }
            }
        }

        /// <summary>
        /// Starts a new polygon. Slot 0 of the current file's CAD data serves as the object under
        /// construction and gets type 6. Support points, the construction point counter and the
        /// line index of the drawing-part text are all cleared, so the new polygon starts empty.
        /// </summary>
        private void btnCADPolygon_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            DialogTechnologie.InitBAE();
            btnCADPolygon.Checked = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 6;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible = true;
            TempKonstruktionsPunkteNr = 0;
            AnzahlStuetzpunkte = 0;
            // Clears the whole support-point array, not just the points used so far.
            int a = Stuetzpunkte_Polygon.Length;
            System.Array.Clear(Stuetzpunkte_Polygon, 0, a);
            DialogZeichnungsteil.rtbZTeil.Clear();
            IndexZeilennummer = 0;
            LastIndexZeilennummer = 0;

            labStatus0.Text = TexteNccad.GetText(1237);
            labStatus1.Text = TexteNccad.GetText("WH57");
            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            RotatePanReset();
            EingestellterFangFlagSetzen();
            DialogZeichnungsteil.Eingabehilfe_Polygon(DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ);
            ObjektdatenFelderAnzeigen_zusammen(6);
            Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true); 
            GruppePruefen_Anlegen();
            var PolyNr = Zeichnungsteile_Count.Polygone + 1; // +1, weil der Fall vorkommt, dass " Polygon - 2 " gesagt wird, aber Polygon-1 nicht vorhanden, weil hinter anderem Text
            // In operating mode 15, the default name uses a different text prefix; the number is
            // the same.
            if (A.File_Data[A.FileNr].Betriebsmode == 15)
                DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(3357) + " " + PolyNr;
            else
                DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(1237) + " " + PolyNr;
            DialogfeldTechnologie_NameAendern();
        }

        /// <summary>
        /// Collects every control below ctrl, at any depth, but not ctrl itself. Each child's
        /// descendants come first, then the direct children. For a form holding a panel with one
        /// text box, the result is [text box, panel].
        /// </summary>
        private ArrayList GetControls(Control ctrl)
        {
            ArrayList arlCtrls = new ArrayList();
            if ((ctrl.HasChildren))
            {
                foreach (Control item in ctrl.Controls)
                    arlCtrls.AddRange(GetControls(item));
            }
            arlCtrls.AddRange(ctrl.Controls);
            return arlCtrls;
        }

        private void SearchControls(Control ctrl)
        {
            foreach (object ctl in GetControls(this))
            {
                if (ctl is TextBox)
                {
                    (ctl as TextBox).Text = "Hallo";
                }
            }

        }

       

        /// <summary>
        /// Clamp-position tool: slot 0 gets type 25. A group must exist before
        /// GruppePruefen_Anlegen runs, so an active group of 0 is moved to 1 first. The default
        /// name is numbered one above the current count of clamp positions.
        /// </summary>
        private void btnCADAusspannposition_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            btnCADAusspannposition.Checked = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 25;

            labStatus0.Text = TexteNccad.GetText(1061);
            labStatus1.Text = TexteNccad.GetText("WH79");
            RotatePanReset();
            EingestellterFangFlagSetzen();
            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            DialogZeichnungsteil.Eingabehilfe_Ausspannposition();
            ObjektdatenFelderAnzeigen_zusammen(25);
            Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
            if (Gruppe_aktiv == 0)
                Gruppe_aktiv = 1;
            GruppePruefen_Anlegen();
            int AuspanngCount = Zeichnungsteile_Count.Ausspann + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(1060) + " " + AuspanngCount;

        }

        /// <summary>
        /// Switches the file back to pure CAD (mode 4) after a yes/no confirmation. The pending
        /// edit is committed before the question, so answering No still keeps it.
        /// </summary>
        private void btnCAD_Change_CADCAM_to_CAD_Click(object sender, EventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            string s1 = TexteNccad.GetText("WH131");
            string s2 = TexteNccad.GetText("WH130");
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult res = MessageBox.Show(s1, s2, buttons);
            if (res == DialogResult.No)
                return;
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            Betriebsmodus_zuruecksetzen();
            A.File_Data[A.FileNr].Betriebsmode = 4;
            Betriebsmodusumgebung_umstellen(A.FileNr, true);
            tabctrlProzesskette.SelectedTab = tabpageCAD;
            Dialog_Zeichenblatt_anzeigen();

        }

        /// <summary>
        /// Passes the line count of the simulation NC text to the file-info dialog. The NC editor
        /// is docked into simulation-only state before the modal dialog opens.
        /// </summary>
        private void mnuHelpFileInfo_Click(object sender, System.EventArgs e)
        {
            int anzLines = 0;
            string[] zeilen = rtbSIMULATIONNCData.Lines;
            anzLines = zeilen.Length;
            NCEditorAndocken_nurSim();
            frmDateiInfo myFileinfo = new frmDateiInfo(anzLines);
            myFileinfo.ShowDialog();
        }

        private void mnuHelpVersion_Click(object sender, System.EventArgs e)
        {
            NCEditorAndocken_nurSim();

            OUTM.frmSystemInfo FormHandlerSysteminfo = new OUTM.frmSystemInfo();
            FormHandlerSysteminfo.ShowDialog();


        }

        /// <summary>
        /// Writes the service file, opens its help topic, and then shows a notice.
        /// </summary>
        private void mnuHelpServicedatei_Click(object sender, System.EventArgs e)
        {
            MISC.FileImportExport.CreateServiceFile();
            NCEditorAndocken_nurSim();
            MISC.MiscUtils.ZeigeHilfe(this, A.Pfade.pHILFE, HelpNavigator.Topic, "Service-Datei.html");
            MessageBox.Show(TexteNccad.GetText("WH270"));
        }
        /// <summary>
        /// Unregistered installations with an OEMmajNccad value other than 9 first get the
        /// registration-missing dialog. Choosing Retry there opens code entry. The hotline help
        /// topic opens in every case.
        /// </summary>
        private void mnuHelpHotline_Click(object sender, System.EventArgs e)
        {
            NCEditorAndocken_nurSim();
            if (!DAT.A.IsRegistred && DAT.A.OEMmajNccad != 9)
            {
                myRegNotFound = new MISC.frmRegCodeNotFound();
                var res = myRegNotFound.ShowDialog();
                if (res == DialogResult.Retry)
                {
                    myRegCodeInsert = new frmRegCodeInsert();
                    myRegCodeInsert.ShowDialog();
                }
            }

            MISC.MiscUtils.ZeigeHilfe(this, A.Pfade.pHILFE, HelpNavigator.Topic, "Profi-Hotline.html");
        }

    }
}
