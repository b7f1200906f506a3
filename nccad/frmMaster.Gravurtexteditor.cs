/*
 * Switches the main form between its engraving-text dialogs and the NC point dialog, and restores
 * the drawing state when they close. The show methods pick one dialog from the checked toolbar
 * buttons or from the type of the drawing part loaded for editing. They hide the other dialogs and
 * record the choice in Fensterstatus. They also move the shared gboZuordnung group box into the
 * chosen dialog, and save the current line width and style in LastCAD_* before forcing a style, so
 * each show has to be paired with a hide that moves the box back and restores that style. The
 * other members compact the active plane's group table, shift element order numbers inside a
 * group, append teach-in commands to the simulation NC text, save and load the OpenGL view per
 * file, refresh macro labels, open help pages and set the line style from a context menu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using KOSY_UTILS;
using DEV_UTILS;
using INI_FILE_HANDLING;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Net.Sockets;
using AForge.Video.DirectShow;
using STRUDAT;

namespace nccad
{
    public partial class frmMaster : Form
    {
       /// <summary>
       /// ShowDialog is modal, so the handler returns only after the I/O naming dialog closes, and
       /// NCEditorAndocken_nurSim has already run by then.
       /// </summary>
       private void mnuParameterCAM_Bez_IO_Click(object sender, EventArgs e)
        {
            frmBezeichnungEinAusgaenge myForm = new frmBezeichnungEinAusgaenge();
            NCEditorAndocken_nurSim();
            myForm.ShowDialog();
        }
        /// <summary>
        /// Opens whichever editor Gravurtexteditor_anzeigen chooses; that choice depends on the
        /// Checked state of every engraving button and on the loaded part, not only on this button.
        /// </summary>
        private void btnGravurMaxEz_MouseDown(object sender, MouseEventArgs e)
        {
            Gravurtexteditor_anzeigen();
        }

        /// <summary>
        /// The branches are tested in order and only the first match runs. Each branch matches
        /// either when its toolbar button is checked or when the part loaded for editing has Typ 7,
        /// 8, 9, 10, 11, 30 or 33. For example, with no button checked and a loaded part of Typ 9,
        /// the first two tests fail and GravurDialog opens. If nothing matches, no dialog, flag or
        /// style changes.
        /// </summary>
        private void Gravurtexteditor_anzeigen()
        {
            // Because && short-circuits, CAD_Daten is indexed only when
            // Zeichnungsteil_geladen_f_Bearbeitung is above zero. A value of zero or less means no
            // part is loaded, and only the button decides.
            if (btnCADGravurtextmaxez.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 7))
            {
                // The Typ 7, 8, 30 and 33 branches need FontHandling.OldFontCount above zero.
                // Otherwise they show a localized message and return before hiding or changing
                // anything. The Typ 9, 10 and 11 branches skip this check.
                if (FontHandling.OldFontCount <= 0)
                {
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH464"));
                    return;
                }
                // Every other editor dialog, including DialogZeichnungsteil, is hidden so only the
                // chosen one remains on screen.
                DialogZeichnungsteil.Visible = false;
                GravurDialog_max_mz.Visible = false;
                GravurBogenDialog.Visible = false;
                GravurDialog.Visible = false;
                GravurBogenDialogMaxEz.Visible = false;

                // The Fensterstatus flags mirror the dialogs' visibility: the chosen dialog's flag
                // is set and the other four engraving flags are cleared.
                Fensterstatus.DialogGravur_max_ez_Sichtbar = true;
                Fensterstatus.DialogGravur_max_mz_Sichtbar = false;
                Fensterstatus.DialogGravurBogen_Sichtbar = false;
                Fensterstatus.DialogGravur_Sichtbar = false;
                Fensterstatus.DialogGravurBogenMaxEz_Sichtbar = false;


                // gboZuordnung is a single control shared by all these dialogs. Assigning Parent
                // moves it into the left splitter panel here, because a WinForms control has only
                // one parent. This dialog uses width 250 at offset 3,2, while the others use 205
                // at 4,3. Gravurtexteditor_ausblenden puts it back.
                DialogZeichnungsteil.gboZuordnung.Parent = GravurDialog_max_ez.Splitter.Panel1;
                DialogZeichnungsteil.gboZuordnung.Width = 250;
                DialogZeichnungsteil.gboZuordnung.Left = 3;
                DialogZeichnungsteil.gboZuordnung.Top = 2;
                // The current width and style are saved before being forced to 1 and 1. If show
                // runs twice without a hide in between, the second save stores the forced values,
                // and the hide then restores 1 and 1.
                LastCAD_Linienbreite = CAD_Linienbreite;
                LastCAD_Linienart = CAD_Linienart;
                CAD_Linienbreite = 1;
                CAD_Linienart = 1;
                // Passes the forced width and style to the drawing library so new geometry is
                // drawn with them while the editor is open.
                DRATAVAN.Basics.Line_Set_Style(CAD_Linienbreite, CAD_Linienart);

                // The dialog is shown last, after the group box has moved into it and the line
                // style is set.
                GravurDialog_max_ez.Visible = true;
            }// if (btnCADGravurtextmaxez.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 7)) ...

            else if (btnCADGravurtextmaxmz.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 8))
            {
                // Same font guard as the Typ 7 branch, because this dialog also draws with fonts
                // counted by FontHandling.OldFontCount.
                if (FontHandling.OldFontCount <= 0)
                {
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH464"));
                    return;
                }

                DialogZeichnungsteil.Visible = false;
                GravurDialog_max_ez.Visible = false;
                GravurDialog.Visible = false;
                GravurBogenDialog.Visible = false;
                GravurBogenDialogMaxEz.Visible = false;

                Fensterstatus.DialogGravur_max_mz_Sichtbar = true;
                Fensterstatus.DialogGravur_max_ez_Sichtbar = false;
                Fensterstatus.DialogGravurBogen_Sichtbar = false;
                Fensterstatus.DialogGravur_Sichtbar = false;
                Fensterstatus.DialogGravurBogenMaxEz_Sichtbar = false;

                // Moves the shared group box into GravurDialog_max_mz at the common width of 205
                // and offset 4,3.
                DialogZeichnungsteil.gboZuordnung.Parent = GravurDialog_max_mz.Splitter.Panel1;
                DialogZeichnungsteil.gboZuordnung.Width = 205;
                DialogZeichnungsteil.gboZuordnung.Left = 4;
                DialogZeichnungsteil.gboZuordnung.Top = 3;
                LastCAD_Linienbreite = CAD_Linienbreite;
                LastCAD_Linienart = CAD_Linienart;
                CAD_Linienbreite = 1;
                CAD_Linienart = 1;
                DRATAVAN.Basics.Line_Set_Style(CAD_Linienbreite, CAD_Linienart);

                GravurDialog_max_mz.Visible = true;
            }//else if (btnCADGravurtextmaxmz.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 8))...

            else if (btnCADGravurtext.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 9))
            {
                // The Typ 9 branch opens GravurDialog without the font check used by the max_ez
                // and max_mz branches.
                DialogZeichnungsteil.Visible = false;
                GravurDialog_max_ez.Visible = false;
                GravurDialog_max_mz.Visible = false;
                GravurBogenDialog.Visible = false;
                GravurBogenDialogMaxEz.Visible = false;

                Fensterstatus.DialogGravur_max_mz_Sichtbar = false;
                Fensterstatus.DialogGravur_max_ez_Sichtbar = false;
                Fensterstatus.DialogGravurBogen_Sichtbar = false;
                Fensterstatus.DialogGravurBogenMaxEz_Sichtbar = false;
                Fensterstatus.DialogGravur_Sichtbar = true;


                // Moves the group box into GravurDialog's splitter panel.
                // Gravurtexteditor_ausblenden returns it to pnl_Zeichnungsteil.
                DialogZeichnungsteil.gboZuordnung.Parent = GravurDialog.Splitter.Panel1;
                DialogZeichnungsteil.gboZuordnung.Width = 205;
                DialogZeichnungsteil.gboZuordnung.Left = 4;
                DialogZeichnungsteil.gboZuordnung.Top = 3;
                LastCAD_Linienbreite = CAD_Linienbreite;
                LastCAD_Linienart = CAD_Linienart;
                CAD_Linienbreite = 1;
                CAD_Linienart = 1;
                DRATAVAN.Basics.Line_Set_Style(CAD_Linienbreite, CAD_Linienart);

                GravurDialog.Visible = true;
            }// else if (btnCADGravurtext.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 9))...

            else if (btnCADGravurtextBogen.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 10))
            { 
                // The Typ 10 branch opens GravurBogenDialog and, like Typ 9, does not check the
                // font count.
                DialogZeichnungsteil.Visible = false;
                GravurDialog_max_ez.Visible = false;
                GravurDialog_max_mz.Visible = false;
                GravurDialog.Visible = false;
                GravurBogenDialogMaxEz.Visible = false;

                Fensterstatus.DialogGravur_max_mz_Sichtbar = false;
                Fensterstatus.DialogGravur_max_ez_Sichtbar = false;
                Fensterstatus.DialogGravur_Sichtbar = false;
                Fensterstatus.DialogGravurBogenMaxEz_Sichtbar = false;
                Fensterstatus.DialogGravurBogen_Sichtbar = true;

                // Moves the group box into GravurBogenDialog's splitter panel at 205 wide, offset
                // 4,3.
                DialogZeichnungsteil.gboZuordnung.Parent = GravurBogenDialog.Splitter.Panel1;
                DialogZeichnungsteil.gboZuordnung.Width = 205;
                DialogZeichnungsteil.gboZuordnung.Left = 4;
                DialogZeichnungsteil.gboZuordnung.Top = 3;
                LastCAD_Linienbreite = CAD_Linienbreite;
                LastCAD_Linienart = CAD_Linienart;
                CAD_Linienbreite = 1;
                CAD_Linienart = 1;
                DRATAVAN.Basics.Line_Set_Style(CAD_Linienbreite, CAD_Linienart);

                GravurBogenDialog.Visible = true;
            }//else if (btnCADGravurtextBogen.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 10))...

            else if (btnCADGravurtextBogenMaxEz.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 11))
            {
                // The Typ 11 branch opens GravurBogenDialogMaxEz, also without a font check.
                DialogZeichnungsteil.Visible = false;
                GravurDialog_max_ez.Visible = false;
                GravurDialog_max_mz.Visible = false;
                GravurDialog.Visible = false;
                GravurBogenDialog.Visible = false;

                Fensterstatus.DialogGravur_max_mz_Sichtbar = false;
                Fensterstatus.DialogGravur_max_ez_Sichtbar = false;
                Fensterstatus.DialogGravur_Sichtbar = false;
                Fensterstatus.DialogGravurBogen_Sichtbar = false;
                Fensterstatus.DialogGravurBogenMaxEz_Sichtbar = true;

                // Moves the group box into GravurBogenDialogMaxEz's splitter panel, with the same
                // placement as the other 205-wide dialogs.
                DialogZeichnungsteil.gboZuordnung.Parent = GravurBogenDialogMaxEz.Splitter.Panel1;
                DialogZeichnungsteil.gboZuordnung.Width = 205;
                DialogZeichnungsteil.gboZuordnung.Left = 4;
                DialogZeichnungsteil.gboZuordnung.Top = 3;
                LastCAD_Linienbreite = CAD_Linienbreite;
                LastCAD_Linienart = CAD_Linienart;
                CAD_Linienbreite = 1;
                CAD_Linienart = 1;
                DRATAVAN.Basics.Line_Set_Style(CAD_Linienbreite, CAD_Linienart);

                GravurBogenDialogMaxEz.Visible = true;
            }
            else if (btnCadBeschriftugMaxEz.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 30))
            {
                // The Typ 30 branch reuses GravurDialog_max_ez, with the same flag and the same
                // 250-wide placement as the Typ 7 branch. It differs only in the line width and
                // the preset font values below.
                if (FontHandling.OldFontCount <= 0)
                {
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH464"));
                    return;
                }

                DialogZeichnungsteil.Visible = false;
                GravurDialog_max_mz.Visible = false;
                GravurBogenDialog.Visible = false;
                GravurDialog.Visible = false;
                GravurBogenDialogMaxEz.Visible = false;

                Fensterstatus.DialogGravur_max_ez_Sichtbar = true;
                Fensterstatus.DialogGravur_max_mz_Sichtbar = false;
                Fensterstatus.DialogGravurBogen_Sichtbar = false;
                Fensterstatus.DialogGravurBogenMaxEz_Sichtbar = false;
                Fensterstatus.DialogGravur_Sichtbar = false;

                DialogZeichnungsteil.gboZuordnung.Parent = GravurDialog_max_ez.Splitter.Panel1;
                DialogZeichnungsteil.gboZuordnung.Width = 250;
                DialogZeichnungsteil.gboZuordnung.Left = 3;
                DialogZeichnungsteil.gboZuordnung.Top = 2;
                LastCAD_Linienbreite = CAD_Linienbreite;
                LastCAD_Linienart = CAD_Linienart;
                // When DevFlagSchriftParameterErweitert is set, the line width comes from
                // DAT.A.StandardBeschrLinienBreite instead of 1. The style stays 1 in both cases.
                if (DAT.A.DevFlagSchriftParameterErweitert)
                {
                    CAD_Linienbreite = DAT.A.StandardBeschrLinienBreite;
                    CAD_Linienart = 1;
                }
                else
                {
                    CAD_Linienbreite = 1;
                    CAD_Linienart = 1;
                }

                DRATAVAN.Basics.Line_Set_Style(CAD_Linienbreite, CAD_Linienart);

                // The dialog is made visible before the presets are written, so they overwrite
                // whatever the dialog shows on becoming visible.
                GravurDialog_max_ez.Visible = true;
                    
                    // With the flag set, the font combo is set to StandardBeschrKosyFontNo, which
                    // must be a valid item index or the ComboBox setter throws. The height text is
                    // right-aligned to six characters; a value printed as "3.5" becomes three
                    // spaces followed by "3.5".
                    if (DAT.A.DevFlagSchriftParameterErweitert)
                    {
                        GravurDialog_max_ez.cmbSchriftart.SelectedIndex = (int)DAT.A.StandardBeschrKosyFontNo;

                        GravurDialog_max_ez.cmbSchrifthoehe.Text = DAT.A.StandardBeschrFontHeight.ToString().PadLeft(6);
                    }
            }// else if (btnCadBeschriftugMaxEz.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 30))

            else if (btnCADBeschriftungMaxMz.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 33))
            {
                // The Typ 33 branch reuses GravurDialog_max_mz, with the same font guard and
                // placement as the Typ 8 branch.
                if (FontHandling.OldFontCount <= 0)
                {
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH464"));
                    return;
                }

                DialogZeichnungsteil.Visible = false;
                GravurDialog_max_ez.Visible = false;
                GravurBogenDialog.Visible = false;
                GravurBogenDialogMaxEz.Visible = false;
                GravurDialog.Visible = false;

                Fensterstatus.DialogGravur_max_mz_Sichtbar = true;
                Fensterstatus.DialogGravur_max_ez_Sichtbar = false;
                Fensterstatus.DialogGravurBogen_Sichtbar = false;
                Fensterstatus.DialogGravurBogenMaxEz_Sichtbar = false;
                Fensterstatus.DialogGravur_Sichtbar = false;

                DialogZeichnungsteil.gboZuordnung.Parent = GravurDialog_max_mz.Splitter.Panel1;
                DialogZeichnungsteil.gboZuordnung.Width = 205;
                DialogZeichnungsteil.gboZuordnung.Left = 4;
                DialogZeichnungsteil.gboZuordnung.Top = 3;
                LastCAD_Linienbreite = CAD_Linienbreite;
                LastCAD_Linienart = CAD_Linienart;
                // As in the Typ 30 branch, the extended-parameter flag replaces the forced width 1
                // with StandardBeschrLinienBreite.
                if (DAT.A.DevFlagSchriftParameterErweitert)
                {
                    CAD_Linienbreite = DAT.A.StandardBeschrLinienBreite;
                    CAD_Linienart = 1;
                }
                else
                {
                    CAD_Linienbreite = 1;
                    CAD_Linienart = 1;
                }
                DRATAVAN.Basics.Line_Set_Style(CAD_Linienbreite, CAD_Linienart);

                GravurDialog_max_mz.Visible = true;
                    // Presets font and height after showing the dialog, using the same padding to
                    // width 6 as the Typ 30 branch.
                    if (DAT.A.DevFlagSchriftParameterErweitert)
                    {
                        GravurDialog_max_mz.cmbSchriftart.SelectedIndex = (int)DAT.A.StandardBeschrKosyFontNo;

                        GravurDialog_max_mz.cmbSchrifthoehe.Text = DAT.A.StandardBeschrFontHeight.ToString().PadLeft(6);
                    }
            }
        }

        /// <summary>
        /// Hides only the first visible engraving dialog, in the order max_ez, max_mz,
        /// GravurDialog, GravurBogenDialog, GravurBogenDialogMaxEz, and clears its flag. The group
        /// box move and the style restore after the chain always run, even when no dialog was
        /// visible. DialogZeichnungsteil is not made visible here.
        /// </summary>
        private void Gravurtexteditor_ausblenden()
        {
            if (GravurDialog_max_ez.Visible)
            {
                GravurDialog_max_ez.Visible = false;
                Fensterstatus.DialogGravur_max_ez_Sichtbar = false;
            }
            else if (GravurDialog_max_mz.Visible)
            {
                GravurDialog_max_mz.Visible = false;
                Fensterstatus.DialogGravur_max_mz_Sichtbar = false;
            }
            else if (GravurDialog.Visible)
            {
                GravurDialog.Visible = false;
                Fensterstatus.DialogGravur_Sichtbar = false;
            }
            else if (GravurBogenDialog.Visible)
            {
                GravurBogenDialog.Visible = false;
                Fensterstatus.DialogGravurBogen_Sichtbar = false;
            }
            else if (GravurBogenDialogMaxEz.Visible)
            {
                GravurBogenDialogMaxEz.Visible = false;
                Fensterstatus.DialogGravurBogenMaxEz_Sichtbar = false;
            }

            // Puts gboZuordnung back into pnl_Zeichnungsteil, at 200 wide and offset 5,3, undoing
            // the move made by the show method.
            DialogZeichnungsteil.gboZuordnung.Parent = DialogZeichnungsteil.pnl_Zeichnungsteil;
            DialogZeichnungsteil.gboZuordnung.Width = 200;
            DialogZeichnungsteil.gboZuordnung.Left = 5;
            DialogZeichnungsteil.gboZuordnung.Top = 3;
            // Restores the width and style saved by the last show call, and reapplies them through
            // the drawing library.
            CAD_Linienbreite = LastCAD_Linienbreite;
            CAD_Linienart = LastCAD_Linienart;
            DRATAVAN.Basics.Line_Set_Style(CAD_Linienbreite, CAD_Linienart);
        }

        /// <summary>
        /// Acts only when btnCAD_NCpunkt is checked or the loaded part has Typ 200. It hides every
        /// engraving dialog and DialogZeichnungsteil, clears their flags, and saves and forces the
        /// line style like the engraving branches. Unlike those branches, it leaves the group box
        /// where it is.
        /// </summary>
        private void NCpunkteditor_anzeigen()
        {
            if (btnCAD_NCpunkt.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 200))
            {
                DialogZeichnungsteil.Visible = false;
                GravurDialog_max_ez.Visible = false;
                GravurDialog_max_mz.Visible = false;
                GravurBogenDialog.Visible = false;
                GravurBogenDialogMaxEz.Visible = false;
                GravurDialog.Visible = false;

                Fensterstatus.DialogGravur_max_ez_Sichtbar = false;
                Fensterstatus.DialogGravur_max_mz_Sichtbar = false;
                Fensterstatus.DialogGravurBogen_Sichtbar = false;
                Fensterstatus.DialogGravurBogenMaxEz_Sichtbar = false;
                Fensterstatus.DialogGravur_Sichtbar = false;
                LastCAD_Linienbreite = CAD_Linienbreite;
                LastCAD_Linienart = CAD_Linienart;
                CAD_Linienbreite = 1;
                CAD_Linienart = 1;
                DRATAVAN.Basics.Line_Set_Style(CAD_Linienbreite, CAD_Linienart);

                DialogNCpunkt.Visible = true;
            }
        }

        /// <summary>
        /// Uses the same else-if chain as Gravurtexteditor_ausblenden with DialogNCpunkt added as
        /// the last case, so DialogNCpunkt is hidden only when no engraving dialog is visible.
        /// Afterwards it always resets the group box and restores the saved line style.
        /// </summary>
        private void NCpunkteditor_ausblenden()
        {
            if (GravurDialog_max_ez.Visible)
            {
                GravurDialog_max_ez.Visible = false;
                Fensterstatus.DialogGravur_max_ez_Sichtbar = false;
            }
            else if (GravurDialog_max_mz.Visible)
            {
                GravurDialog_max_mz.Visible = false;
                Fensterstatus.DialogGravur_max_mz_Sichtbar = false;
            }
            else if (GravurDialog.Visible)
            {
                GravurDialog.Visible = false;
                Fensterstatus.DialogGravur_Sichtbar = false;
            }
            else if (GravurBogenDialog.Visible)
            {
                GravurBogenDialog.Visible = false;
                Fensterstatus.DialogGravurBogen_Sichtbar = false;
            }
            else if (GravurBogenDialogMaxEz.Visible)
            {
                GravurBogenDialogMaxEz.Visible = false;
                Fensterstatus.DialogGravurBogenMaxEz_Sichtbar = false;
            }
            else if (DialogNCpunkt.Visible)
            {
                DialogNCpunkt.Visible = false;
                Fensterstatus.DialogNcPunkt_Sichtbar = false;
            }

            DialogZeichnungsteil.gboZuordnung.Parent = DialogZeichnungsteil.pnl_Zeichnungsteil;
            DialogZeichnungsteil.gboZuordnung.Width = 200;
            DialogZeichnungsteil.gboZuordnung.Left = 5;
            DialogZeichnungsteil.gboZuordnung.Top = 3;
            CAD_Linienbreite = LastCAD_Linienbreite;
            CAD_Linienart = LastCAD_Linienart;
            DRATAVAN.Basics.Line_Set_Style(CAD_Linienbreite, CAD_Linienart);
        }

        /// <summary>
        /// Raises the InterGroupOrderNr of every element of Gruppe on the active plane by one. The
        /// loop walks the order numbers from the highest down to 1, so each lookup runs before any
        /// element has been moved onto that number. For example, elements ordered 1, 2, 3 are found
        /// as 3, 2, 1 and end as 4, 3, 2. Counting upward, the element just moved from 1 to 2 could
        /// be found again by the search for 2.
        /// </summary>
        public void Gruppenelemente_alle_InterGroupOrderNr_um_eins_erhoehen(object sender, int Gruppe, int FileNr)
        {
           
            // The element count and the lookups below use DAT.A.FileNr and its active plane.
            int AnzahlElemente = myTreeFunk.Gruppe_AnzahlElemente(DAT.A.File_Data[DAT.A.FileNr].ActivePlane, Gruppe);
            int DatenArrayNr = 0;
            for (int ElementeZaehler = AnzahlElemente; ElementeZaehler >= 1; ElementeZaehler--)
            {
                // Finds the CAD_Daten index of the element holding this order number in the group.
                // That index is then used directly.
                DatenArrayNr = Zeichnungsteil_zu_InterGroupOrderNr_suchen(Gruppe, ElementeZaehler, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                DAT.A.CAD_Daten[DAT.A.FileNr][DatenArrayNr].Technologie.InterGroupOrderNr += 1;
            }
        }

        /// <summary>
        /// Removes empty slots (Nr 0) from the active plane's group table in three passes. First,
        /// the GroupOrderNr gaps are closed. Next, the remaining groups are moved down and the
        /// count is shrunk. Last, the element group numbers above Gruppennummer are lowered by one.
        /// </summary>
        private void CAD_Gruppen_zusammenkopieren(int Gruppennummer)
        {
            int o = 1;
            int n = 0;
            STRUDAT.Strukturen.CAD_GROUPS CAD_Group_Gruppenlöschen = default(STRUDAT.Strukturen.CAD_GROUPS);
            int d = 0;

            // Make sure that the program runs once in the enumeration loop
            DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Bearbeitet = false;
            // Scans the slots only to detect whether any slot is empty. The renumbering inside
            // runs at most once, because of the Bearbeitet flag.
            for (int b = 1; b <= DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count; b++)
            {
                if (DAT.A.CAD_Groups[DAT.A.FileNr][b, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr == 0)
                {
                    // Bearbeitet was just reset to false, so the first empty slot starts the
                    // renumbering and sets it to true. Any later empty slots then skip it.
                    if (DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Bearbeitet == false)
                    {
                        DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Bearbeitet = true;
                        int g = 1;
                        while (g <= DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count)
                        {
                            // Looks up the group holding order number g. Each lookup returning
                            // below 1 adds one to d, and every group found later moves down by d.
                            // For example, with four order numbers where only g = 2 finds no
                            // group, the groups at 3 and 4 become 2 and 3.
                            int CADGruppe = myTreeFunk.Gruppe_zu_GroupOrderNr_suchen(g);
                            if (CADGruppe < 1)
                            {
                                d = d + 1;
                            }
                            else
                            {
                                DAT.A.CAD_Groups[DAT.A.FileNr][CADGruppe, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].GroupOrderNr -= d;
                            }
                            g++;
                        }// while (g <= DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count) ...
                        // Resets d, although the Bearbeitet guard keeps this block from running
                        // again.
                        d = 0;
                    }
                }
            }

            // Two-pointer compaction: b reads each slot, o is the next write slot, and n counts
            // the slots kept. For example, Nr values 1, 0, 3, 4 become 1, 2, 3 with n = 3. Slot 3
            // is copied to slot 2 with Nr 3-1, and slot 4 to slot 3 with Nr 4-1.
            n = DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count;
            for (int b = 1; b <= DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count; b++)
            {
                if (DAT.A.CAD_Groups[DAT.A.FileNr][b, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr != 0)
                {
                    if (b != o)
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][o, DAT.A.File_Data[DAT.A.FileNr].ActivePlane] = DAT.A.CAD_Groups[DAT.A.FileNr][b, DAT.A.File_Data[DAT.A.FileNr].ActivePlane];
                        // Reduces Nr by the distance moved (b - o), so the group numbers stay
                        // consecutive after the copy.
                        DAT.A.CAD_Groups[DAT.A.FileNr][o, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr = DAT.A.CAD_Groups[DAT.A.FileNr][b, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr - (b - o);
                    }
                    o++;
                }
                else
                {
                    n--;
                }
            }
            // Clears the leftover slots from o up to the old count with a default group. This uses
            // CAD_Groups_Count before it is overwritten with n on the next step.
            for (int b = o; b <= DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count; b++)
            {
                DAT.A.CAD_Groups[DAT.A.FileNr][b, DAT.A.File_Data[DAT.A.FileNr].ActivePlane] = CAD_Group_Gruppenlöschen;
            }
            // Sets the new group count only after clearing, since the clearing loop's bound reads
            // the old count.
            DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count = n;
            CAD_Objekte_array_loeschen();

            n = DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count;
            // Only elements on the active plane with a nonzero group above Gruppennummer change,
            // each by exactly one. With Gruppennummer 2, an element in group 5 moves to 4, while
            // elements in groups 1 and 2 keep their numbers.
            for (int b = 1; b <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; b++)
            {
                if (DAT.A.CAD_Daten[DAT.A.FileNr][b].EbeneNr == DAT.A.File_Data[DAT.A.FileNr].ActivePlane)
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][b].Technologie.Group != 0)
                    {
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][b].Technologie.Group > Gruppennummer)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][b].Technologie.Group -= 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The help topic depends on DAT.A.IsDrehBank. Both paths first call
        /// NCEditorAndocken_nurSim, then open a page under DAT.A.Pfade.pHILFE.
        /// </summary>
        private void btnHelpNC_Click(object sender, EventArgs e)
        {
            NCEditorAndocken_nurSim();
            if (DAT.A.IsDrehBank)
                MISC.MiscUtils.ZeigeHilfe((Control)this, DAT.A.Pfade.pHILFE, HelpNavigator.Topic, "CNC-Editor.html");
            else
                MISC.MiscUtils.ZeigeHilfe((Control)this, DAT.A.Pfade.pHILFE, HelpNavigator.Topic, "CNC_Programmierung_05.html");
        }

        /// <summary>
        /// AssistentThema is set before the assistant form is created. The tab index and
        /// ShowPictureText are applied only after Show, and the form is kept above other windows
        /// through TopMost.
        /// </summary>
        private void btnHelpProzesskette_Click(object sender, EventArgs e)
        {
            DAT.A.AssistentThema = "Bediengrundlagen";
            var myForm = new frmAssistent();
            myForm.TopMost = true;

            // Calls WizardDialog_Restore on the new form before it is shown.
            WizardDialog_Restore(myForm);

            myForm.Show();
            myForm.tabctrlAssistent.SelectedIndex = 4;
            myForm.ShowPictureText(sender, e, 5);
        }

        /// <summary>
        /// Closing the engraving editor goes through Gravurtexteditor_ausblenden, so the group box
        /// and the saved line style are restored.
        /// </summary>
        private void btnClose_Gravur_Click(object sender, EventArgs e)
        {
            Gravurtexteditor_ausblenden();
        }

        /// <summary>
        /// Opens the NC command list help page after calling NCEditorAndocken_nurSim, like the NC
        /// help button.
        /// </summary>
        private void btnDIN_Befehlsliste_Click(object sender, EventArgs e)
        {
            NCEditorAndocken_nurSim();
            MISC.MiscUtils.ZeigeHilfe((Control)this, DAT.A.Pfade.pHILFE, HelpNavigator.Topic, "NC_Befehle_Kurz.html");
        }

        /// <summary>
        /// Appends the command and a carriage return to the end of rtbSIMULATIONNCData, scrolls to
        /// the caret and repaints. It then reruns SimluationAktualisieren. The by-ref bAbfall
        /// result is a local that this method does not read afterwards.
        /// </summary>
        public void TeachIn(string teach) 
        {
            bool bAbfall = false;

            rtbSIMULATIONNCData.AppendText(teach + "\r");
            rtbSIMULATIONNCData.ScrollToCaret();
            rtbSIMULATIONNCData.Refresh();

            SimluationAktualisieren(false, ref bAbfall, true);
        }

        /// <summary>
        /// Event-handler overload that forwards only e.Befehl to the string version.
        /// </summary>
        public void TeachIn(object sender, HSF_TeachInEventArgs e)
        {
            TeachIn(e.Befehl);
        }

       
        /// <summary>
        /// Resets rotation and pan to 0 and scale to 1, and puts the ISO view image and tooltip
        /// text back on btnISOView. No stored per-file view is touched.
        /// </summary>
        private void OPGL_Ansicht_zuruecksetzen()
        {
            OPGL_Rotieren_X = 0;
            OPGL_Rotieren_Y = 0;
            OPGL_Rotieren_Z = 0;
            OPGL_Verschieben_X = 0;
            OPGL_Verschieben_Y = 0;
            OPGL_Verschieben_Z = 0;
            OPGL_Skalieren = 1;

            btnISOView.Image = mnuISOView.Image;
            btnISOView.ToolTipText = Sprache_nccad.TexteNccad.GetText(8420);
        }
        
        
        /// <summary>
        /// Runs only when FileNr is above zero. It copies the rotation and pan values into the
        /// file's Viewing data. glGetDoublev reads the model-view matrix of the current OpenGL
        /// context into modelMatrix for this file, so the right context must be current at that
        /// point.
        /// </summary>
        private void OPGL_Ansicht_speichern()
        {
            if (DAT.A.FileNr > 0)
            {
                DAT.A.File_Data[DAT.A.FileNr].Viewing.AngleX = OPGL_Rotieren_X;
                DAT.A.File_Data[DAT.A.FileNr].Viewing.AngleY = OPGL_Rotieren_Y;
                DAT.A.File_Data[DAT.A.FileNr].Viewing.AngleZ = OPGL_Rotieren_Z;
                DAT.A.File_Data[DAT.A.FileNr].Viewing.PanX = OPGL_Verschieben_X;
                DAT.A.File_Data[DAT.A.FileNr].Viewing.PanY = OPGL_Verschieben_Y;
                DAT.A.File_Data[DAT.A.FileNr].Viewing.PanZ = OPGL_Verschieben_Z;
                OpenGLSharp.SceneGraph.OpenGL.glGetDoublev(OpenGLSharp.SceneGraph.OpenGL.GL_MODELVIEW_MATRIX, modelMatrix[DAT.A.FileNr]);
            }
        }

        /// <summary>
        /// The reverse of OPGL_Ansicht_speichern, again only when FileNr is above zero. The button
        /// image changes only for two angle sets: all zero gives the ISO image, and X -45, Y -45, Z
        /// 0 gives the top-view image. Any other angles leave the button as it was.
        /// </summary>
        public void OPGL_Ansicht_laden()
        {
            if (DAT.A.FileNr > 0)
            {
                OPGL_Rotieren_X = DAT.A.File_Data[DAT.A.FileNr].Viewing.AngleX;
                OPGL_Rotieren_Y = DAT.A.File_Data[DAT.A.FileNr].Viewing.AngleY;
                OPGL_Rotieren_Z = DAT.A.File_Data[DAT.A.FileNr].Viewing.AngleZ;
                OPGL_Verschieben_X = DAT.A.File_Data[DAT.A.FileNr].Viewing.PanX;
                OPGL_Verschieben_Y = DAT.A.File_Data[DAT.A.FileNr].Viewing.PanY;
                OPGL_Verschieben_Z = DAT.A.File_Data[DAT.A.FileNr].Viewing.PanZ;

                if (OPGL_Rotieren_X == 0 && OPGL_Rotieren_Y == 0 && OPGL_Rotieren_Z == 0)
                {
                    btnISOView.Image = mnuISOView.Image;
                    btnISOView.ToolTipText = Sprache_nccad.TexteNccad.GetText(8420);
                }
                if (OPGL_Rotieren_X == -45 && OPGL_Rotieren_Y == -45 && OPGL_Rotieren_Z == 0)
                {
                    btnISOView.Image = mnuTopView.Image;
                    btnISOView.ToolTipText = Sprache_nccad.TexteNccad.GetText(1444);
                }

                // The panel is loaded and resized first, and the stored matrix is loaded with
                // glLoadMatrixd last.
                OpenGLPanel_Load();
                OpenGLPanelResize();
                OpenGLSharp.SceneGraph.OpenGL.glLoadMatrixd(modelMatrix[DAT.A.FileNr]);
            }
        }

        /// <summary>
        /// The OK button applies the edits through Aenderung_uebernehmen.
        /// </summary>
        private void btnOKGravur_Click(object sender, EventArgs e)
        {
            Aenderung_uebernehmen();
        }

        
        /// <summary>
        /// Starts the DIN import from the start page, passing false, an empty path string and false
        /// to mnuDINImport.
        /// </summary>
        private void btnSTARTOeffnenNCDrehen_Click(object sender, EventArgs e)
        {
            mnuDINImport(false,"",false);
        }

        // ------------------- Makroerstellen-Anzeige -------------------

        private void makroLadenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A macro is loaded only while the loaded count is at most MaxAnzMakros - 2; with a
            // maximum of 10, loading stops once 9 are loaded. Otherwise a fixed warning box
            // appears.
            NCEditorPruefenAndocken();
            if (DAT.A.MakroAnzahlGeladen <= DAT.A.MaxAnzMakros - 2)
            {
                myMakro.MakroLaden();
                MakroAnzeigeAktualisieren();
            }
            else
            {
                MessageBox.Show("Es wurden bereits " + DAT.A.MaxAnzMakros + " Makros geladen !\n\r" + "Das Laden wird abgebrochen!", "Makro-Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Copies the first three entries of DAT.A.MakroNamen into the three labels and their
        /// tooltips, so the array needs at least three entries. The statistics expander is then
        /// refreshed.
        /// </summary>
        public void MakroAnzeigeAktualisieren()
        {
            labMakro1.Text = DAT.A.MakroNamen[0];
            ttMakroToolTip.SetToolTip(labMakro1, DAT.A.MakroNamen[0]);
            labMakro2.Text = DAT.A.MakroNamen[1];
            ttMakroToolTip.SetToolTip(labMakro2, DAT.A.MakroNamen[1]);
            labMakro3.Text = DAT.A.MakroNamen[2];
            ttMakroToolTip.SetToolTip(labMakro3, DAT.A.MakroNamen[2]);

            expandoNC_Statistik.Refresh();
        }

        /// <summary>
        /// Each line-style menu handler returns at once while Events_Linestyle_gesperrt is set.
        /// Otherwise it stores its style number, 1 to 8, in CAD_Linienart and calls Line_Show_Style
        /// with the current width and false.
        /// </summary>
        private void cmnuLinienart_Ausgezogen_Click(object sender, EventArgs e)
        {
            if (Events_Linestyle_gesperrt) return;

            CAD_Linienart = 1;
            Line_Show_Style(CAD_Linienbreite, CAD_Linienart, false);
        }
        private void cmnuLinienart_Gestrichelt_Click(object sender, EventArgs e)
        {
            if (Events_Linestyle_gesperrt) return;

            CAD_Linienart = 2;
            Line_Show_Style(CAD_Linienbreite, CAD_Linienart, false);
        }
        private void cmnuLinienart_Verdeckt_Click(object sender, EventArgs e)
        {
            if (Events_Linestyle_gesperrt) return;

            CAD_Linienart = 3;
            Line_Show_Style(CAD_Linienbreite, CAD_Linienart, false);
        }
        private void cmnuLinienart_Mitte_Click(object sender, EventArgs e)
        {
            if (Events_Linestyle_gesperrt) return;

            CAD_Linienart = 4;
            Line_Show_Style(CAD_Linienbreite, CAD_Linienart, false);
        }
        private void cmnuLinienart_Punkt_Click(object sender, EventArgs e)
        {
            if (Events_Linestyle_gesperrt) return;

            CAD_Linienart = 5;
            Line_Show_Style(CAD_Linienbreite, CAD_Linienart, false);
        }
        private void cmnuLinienart_Strichpunkt_Click(object sender, EventArgs e)
        {
            if (Events_Linestyle_gesperrt) return;

            CAD_Linienart = 6;
            Line_Show_Style(CAD_Linienbreite, CAD_Linienart, false);
        }
        private void cmnuLinienart_Rand_Click(object sender, EventArgs e)
        {
            if (Events_Linestyle_gesperrt) return;

            CAD_Linienart = 7;
            Line_Show_Style(CAD_Linienbreite, CAD_Linienart, false);
        }
        /// <summary>
        /// The highest style number these handlers set is 8; the width in CAD_Linienbreite is
        /// passed on unchanged.
        /// </summary>
        private void cmnuLinienart_Getrennt_Click(object sender, EventArgs e)
        {
            if (Events_Linestyle_gesperrt) return;

            CAD_Linienart = 8;
            Line_Show_Style(CAD_Linienbreite, CAD_Linienart, false);
        }
    }// public partial class frmMaster : System.Windows.Forms.Form ...
}// namespace nccad ...
