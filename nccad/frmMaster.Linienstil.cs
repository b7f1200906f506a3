/*
 * Handles line-style selection for the CAD view, together with several other main-form actions. A
 * line width (1–3) and a line type (1–8) can come from context-menu items, from radio buttons or
 * from other callers, and all of them end in Line_Show_Style. That method clears and re-checks
 * both sets of controls, swaps the preview images in DialogZeichnungsteil and stores the values in
 * CAD_Linienbreite and CAD_Linienart. While it runs, Events_Linestyle_gesperrt is true, so the
 * CheckedChanged and Click handlers it triggers return at once instead of calling back into it.
 * The remaining handlers start CAD drawing tools by resetting editing state and setting the type
 * code in slot 0 of the current file's CAD_Daten; other methods dock or float the tool dialogs,
 * switch between iso and top view, adapt menus to OEM and application values, and fill default
 * worktable and rotary-axis settings.
 */
using System;
using System.Windows.Forms;
using ResNccad;
using Sprache_nccad;


namespace nccad
{
    public partial class frmMaster
    {
        /// <summary>
        /// Selects width code 1 and keeps the current line type; Line_Show_Style then moves the
        /// check marks and the preview image. Returns at once while Line_Show_Style holds the guard
        /// flag.
        /// </summary>
        private void cmnuLinienbreite_Fein_Click(object sender, EventArgs e)
        {
            if (Events_Linestyle_gesperrt)
                return;
            CAD_Linienbreite = 1;
            Line_Show_Style(CAD_Linienbreite, CAD_Linienart);
        }

        /// <summary>
        /// Same as the fine-width handler, but with width code 2.
        /// </summary>
        private void cmnuLinienbreite_Mittel_Click(object sender, EventArgs e)
        {
            if (Events_Linestyle_gesperrt)
                return;
            CAD_Linienbreite = 2;
            Line_Show_Style(CAD_Linienbreite, CAD_Linienart);
        }

        /// <summary>
        /// Same as the fine-width handler, but with width code 3.
        /// </summary>
        private void cmnuLinienbreite_Dick_Click(object sender, EventArgs e)
        {
            if (Events_Linestyle_gesperrt)
                return;
            CAD_Linienbreite = 3;
            Line_Show_Style(CAD_Linienbreite, CAD_Linienart);
        }

        /// <summary>
        /// Makes the radio buttons, the menu items and the preview images in DialogZeichnungsteil
        /// match the given width and type, then commits both values to the CAD_ fields. A value
        /// outside the handled range, such as type 0 or 9 or width 4, leaves every control of that
        /// group unchecked and its preview image unchanged, yet the value is still stored. With
        /// Bohren true, the width is applied but LastCAD_Linienbreite keeps its earlier value.
        /// </summary>
        public void Line_Show_Style(int Linienbreite, int Linienart, bool Bohren = false)
        {
            // The guard is set before any Checked assignment. Each radio-button change raises
            // CheckedChanged, and without the guard those handlers would call back into this
            // method partway through.
            Events_Linestyle_gesperrt = true;
            // Every control is cleared first so that only the matching entry ends up checked. The
            // menu items are not grouped, so they do not uncheck one another by themselves.
            rbtnLinewith_Fein.Checked = false;
            rbtnLinewidth_Mittel.Checked = false;
            rbtnLinewidth_Dick.Checked = false;
            rbtnLinestyle_Ausgezogen.Checked = false;
            rbtnLinestyle_Gestrichelt.Checked = false;
            rbtnLinestyle_Verdeckt.Checked = false;
            rbtnLinestyle_Mitte.Checked = false;
            rbtnLinestyle_Punkt.Checked = false;
            rbtnLinestyle_Strichpunkt.Checked = false;
            rbtnLinestyle_Rand.Checked = false;
            rbtnLinestyle_Getrennt.Checked = false;

            cmnuLinienart_Ausgezogen.Checked = false;
            cmnuLinienbreite_Mittel.Checked = false;
            cmnuLinienbreite_Dick.Checked = false;
            cmnuLinienart_Ausgezogen.Checked = false;
            cmnuLinienart_Gestrichelt.Checked = false;
            cmnuLinienart_Verdeckt.Checked = false;
            cmnuLinienart_Mitte.Checked = false;
            cmnuLinienart_Punkt.Checked = false;
            cmnuLinienart_Strichpunkt.Checked = false;
            cmnuLinienart_Rand.Checked = false;
            cmnuLinienart_Getrennt.Checked = false;

            // Type n checks its radio button and its menu item and loads dialog image 22 + n. For
            // example, 1 loads image 23 and 8 loads image 30.
            if (Linienart == 1)
            {
                rbtnLinestyle_Ausgezogen.Checked = true;
                cmnuLinienart_Ausgezogen.Checked = true;
                // A failure while loading or showing the image shows text WH110 with caption 4261.
                // The check marks already set stay in place, and the method goes on to the width.
                try
                {
                    DialogZeichnungsteil.picLinienart.Image = Allgemein.GetImageDialogbilder(23);
                    DialogZeichnungsteil.picLinienart.Refresh();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(TexteNccad.GetText("WH110"), TexteNccad.GetText(4261));
                }
            }
            else if (Linienart == 2)
            {
                rbtnLinestyle_Gestrichelt.Checked = true;
                cmnuLinienart_Gestrichelt.Checked = true;
                try
                {
                    DialogZeichnungsteil.picLinienart.Image = Allgemein.GetImageDialogbilder(24);
                    DialogZeichnungsteil.picLinienart.Refresh();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(TexteNccad.GetText("WH110"), TexteNccad.GetText(4261));
                }
            }
            else if (Linienart == 3)
            {
                rbtnLinestyle_Verdeckt.Checked = true;
                cmnuLinienart_Verdeckt.Checked = true;
                try
                {
                    DialogZeichnungsteil.picLinienart.Image = Allgemein.GetImageDialogbilder(25);
                    DialogZeichnungsteil.picLinienart.Refresh();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(TexteNccad.GetText("WH110"), TexteNccad.GetText(4261));
                }
            }
            else if (Linienart == 4)
            {
                rbtnLinestyle_Mitte.Checked = true;
                cmnuLinienart_Mitte.Checked = true;
                try
                {
                    DialogZeichnungsteil.picLinienart.Image = Allgemein.GetImageDialogbilder(26);
                    DialogZeichnungsteil.picLinienart.Refresh();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(TexteNccad.GetText("WH110"), TexteNccad.GetText(4261));
                }
            }
            else if (Linienart == 5)
            {
                rbtnLinestyle_Punkt.Checked = true;
                cmnuLinienart_Punkt.Checked = true;
                try
                {
                    DialogZeichnungsteil.picLinienart.Image = Allgemein.GetImageDialogbilder(27);
                    DialogZeichnungsteil.picLinienart.Refresh();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(TexteNccad.GetText("WH110"), TexteNccad.GetText(4261));
                }
            }
            else if (Linienart == 6)
            {
                rbtnLinestyle_Strichpunkt.Checked = true;
                cmnuLinienart_Strichpunkt.Checked = true;
                try
                {
                    DialogZeichnungsteil.picLinienart.Image = Allgemein.GetImageDialogbilder(28);
                    DialogZeichnungsteil.picLinienart.Refresh();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(TexteNccad.GetText("WH110"), TexteNccad.GetText(4261));
                }
            }
            else if (Linienart == 7)
            {
                rbtnLinestyle_Rand.Checked = true;
                cmnuLinienart_Rand.Checked = true;
                try
                {
                    DialogZeichnungsteil.picLinienart.Image = Allgemein.GetImageDialogbilder(29);
                    DialogZeichnungsteil.picLinienart.Refresh();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(TexteNccad.GetText("WH110"), TexteNccad.GetText(4261));
                }
            }
            else if (Linienart == 8)
            {
                rbtnLinestyle_Getrennt.Checked = true;
                cmnuLinienart_Getrennt.Checked = true;
                try
                {
                    DialogZeichnungsteil.picLinienart.Image = Allgemein.GetImageDialogbilder(30);
                    DialogZeichnungsteil.picLinienart.Refresh();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(TexteNccad.GetText("WH110"), TexteNccad.GetText(4261));
                }
            }
            // Width 1 loads image 31 and width 3 loads image 33, while width 2 takes its image
            // index from Konstruktionspunktsuchen_gross.
            if (Linienbreite == 1)
            {
                rbtnLinewith_Fein.Checked = true;
                cmnuLinienbreite_Fein.Checked = true;
                try
                {
                    DialogZeichnungsteil.picLinienbreite.Image = Allgemein.GetImageDialogbilder(31);
                    DialogZeichnungsteil.picLinienbreite.Refresh();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(TexteNccad.GetText("WH110"), TexteNccad.GetText(4261));
                }
            }
            else if (Linienbreite == 2)
            {
                rbtnLinewidth_Mittel.Checked = true;
                cmnuLinienbreite_Mittel.Checked = true;
                try
                {
                    DialogZeichnungsteil.picLinienbreite.Image = Allgemein.GetImageDialogbilder(Konstruktionspunktsuchen_gross);
                    DialogZeichnungsteil.picLinienbreite.Refresh();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(TexteNccad.GetText("WH110"), TexteNccad.GetText(4261));
                }
            }
            else if (Linienbreite == 3)
            {
                rbtnLinewidth_Dick.Checked = true;
                cmnuLinienbreite_Dick.Checked = true;
                try
                {
                    DialogZeichnungsteil.picLinienbreite.Image = Allgemein.GetImageDialogbilder(33);
                    DialogZeichnungsteil.picLinienbreite.Refresh();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(TexteNccad.GetText("WH110"), TexteNccad.GetText(4261));
                }
            }
            // The values are committed after the controls are updated. Callers that pass the
            // current fields get no change in state, only a refresh of the controls.
            CAD_Linienart = Linienart;
            CAD_Linienbreite = Linienbreite;
            // LastCAD_Linienbreite is updated only for calls made without Bohren, so a width set
            // with Bohren true does not replace it.
            if (!Bohren)
            {
                LastCAD_Linienbreite = CAD_Linienbreite;
            }
            // The guard is released, and user clicks on the line-style controls are handled again
            // from here on.
            Events_Linestyle_gesperrt = false;
        }

        /// <summary>
        /// Reads all three width buttons instead of the sender, so it gives the same result
        /// whichever width button raised it. If several are checked the last one tested wins, and
        /// if none is checked the previous width stays. Line_Show_Style then syncs the menu items.
        /// </summary>
        private void rbtnLinewith_Fein_CheckedChanged(object sender, EventArgs e)
        {
            if (Events_Linestyle_gesperrt)
                return;
            if (rbtnLinewith_Fein.Checked)
                CAD_Linienbreite = 1;
            if (rbtnLinewidth_Mittel.Checked)
                CAD_Linienbreite = 2;
            if (rbtnLinewidth_Dick.Checked)
                CAD_Linienbreite = 3;
            Line_Show_Style(CAD_Linienbreite, CAD_Linienart);
            // Redraws the GL view so the drawing reflects the new width straight away.
            OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Works like the width handler: it scans all eight type buttons in order, so the highest
        /// checked code wins, and keeps the old type when none is checked. It then resyncs the
        /// controls and redraws the GL view.
        /// </summary>
        private void rbtnLinestyle_Ausgezogen_CheckedChanged(object sender, EventArgs e)
        {
            if (Events_Linestyle_gesperrt)
                return;
            if (rbtnLinestyle_Ausgezogen.Checked)
                CAD_Linienart = 1;
            if (rbtnLinestyle_Gestrichelt.Checked)
                CAD_Linienart = 2;
            if (rbtnLinestyle_Verdeckt.Checked)
                CAD_Linienart = 3;
            if (rbtnLinestyle_Mitte.Checked)
                CAD_Linienart = 4;
            if (rbtnLinestyle_Punkt.Checked)
                CAD_Linienart = 5;
            if (rbtnLinestyle_Strichpunkt.Checked)
                CAD_Linienart = 6;
            if (rbtnLinestyle_Rand.Checked)
                CAD_Linienart = 7;
            if (rbtnLinestyle_Getrennt.Checked)
                CAD_Linienart = 8;
            Line_Show_Style(CAD_Linienbreite, CAD_Linienart);
            OpenGLPanel.Refresh();
        }

        private void picLinienbreite_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Starts the oblique-dimension tool, type code 21. Any pending edit is handled first, then
        /// running CAD functions and the selection are reset, so the new tool starts from a clean
        /// state.
        /// </summary>
        private void btnCADBemassungSchraeg_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            // When KOSY_UTILS.FontHandling.OldFontCount is zero or negative, text WH464 is shown
            // and the handler stops before the button or any CAD data is changed.
            if (KOSY_UTILS.FontHandling.OldFontCount <= 0)
            {
                MessageBox.Show(TexteNccad.GetText("WH464"));
                return;
            }
            DialogTechnologie.InitBAE();
            btnCADBemassungSchraeg.Checked = true;
            // The tool's settings go into slot 0 of the current file's CAD_Daten: the type code,
            // the documentation flag and group 0.
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 21;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Dokumentation = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Group = 0;
            labStatus0.Text = TexteNccad.GetText(1361);
            labStatus1.Text = TexteNccad.GetText(3163);
            DialogZeichnungsteil.Eingabehilfe_MasSchr();
            RotatePanReset();
            EingestellterFangFlagSetzen();
            ObjektdatenFelderAnzeigen_zusammen(21);
            Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
            Gruppe_aktiv = 0;
            GruppePruefen_Anlegen();
            // The default name is text 1361 followed by the next number. For example, with
            // Bemassung_Count.MasSchr at 2 the name ends in " 3".
            int nr = Bemassung_Count.MasSchr + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(1361) + " " + nr;
            DialogfeldTechnologie_NameAendern();
            // The line-style controls are resynced only when DevFlagSchriftParameterErweitert is
            // set.
            if (DAT.A.DevFlagSchriftParameterErweitert)
                Line_Show_Style(CAD_Linienbreite, CAD_Linienart);
        }

        /// <summary>
        /// Starts the radius-dimension tool with type code 23. It follows the same reset sequence
        /// and font check as the oblique dimension, but sets no default name.
        /// </summary>
        private void btnCADBemassungRadius_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            if (KOSY_UTILS.FontHandling.OldFontCount <= 0)
            {
                MessageBox.Show(TexteNccad.GetText("WH464"));
                return;
            }
            DialogTechnologie.InitBAE();
            btnCADBemassungRadius.Checked = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 23;
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Dokumentation = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Group = 0;
            labStatus0.Text = TexteNccad.GetText(1365);
            labStatus1.Text = TexteNccad.GetText(3168);
            RotatePanReset();
            SuchCursorSetzen();
            // When the group combo box has no selection, it is refilled with one entry, text 1036,
            // before group 0 is made active.
            if (DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex < 0)
            {
                DialogZeichnungsteil.cboGruppenauswahl.Items.Clear();
                DialogZeichnungsteil.cboGruppenauswahl.Items.Add(TexteNccad.GetText(1036));

            }
            Gruppe_aktiv = 0;
            GruppePruefen_Anlegen();

            if (DAT.A.DevFlagSchriftParameterErweitert)
                Line_Show_Style(CAD_Linienbreite, CAD_Linienart);
        }

        /// <summary>
        /// Starts the slot tool with type code 17. Unlike the dimension tools it has no font check,
        /// and it clears the technology data fields before the input help is shown.
        /// </summary>
        private void btnCADLangloch_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            DialogTechnologie.InitBAE();
            btnCADLangloch.Checked = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 17;
            // Reference point 1 is preselected and taken out of the tab order.
            DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true;
            DialogZeichnungsteil.rbtnBezugspunkt1.TabStop = false;
            labStatus0.Text = TexteNccad.GetText(1249);
            labStatus1.Text = TexteNccad.GetText("WH64");
            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            RotatePanReset();
            EingestellterFangFlagSetzen();
            DialogZeichnungsteil.Eingabehilfe_Langloch();
            ObjektdatenFelderAnzeigen_zusammen(17);
            Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
            GruppePruefen_Anlegen();
            // The default name is numbered from the slot count plus one, so with no slots yet the
            // suffix is " 1".
            int nr = Zeichnungsteile_Count.Langloecher + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(1249) + " " + nr;
            DialogfeldTechnologie_NameAendern();
        }



        #region --------------------------------------------------------------------------- Softwareversion

        /// <summary>
        /// Works out the turning-machine flags from AnwendungVers. Both flags are cleared first so
        /// a value left from an earlier call cannot remain. Only AnwendungVers 3 sets them, and
        /// when OEMmajNccad is also 9 the machine type is forced to 3000.
        /// </summary>
        private void Set_Softwareversion_verlegtNachMiscUtils_hhs150417()
        {
            DAT.A.IsDrehBank = false;
            DAT.A.InitIsDrehBank = false;

            if (DAT.A.AnwendungVers == 3)
            {
                DAT.A.IsDrehBank = true;
                DAT.A.InitIsDrehBank = true;
                if (DAT.A.OEMmajNccad == 9)
                    DAT.A.Maschine.Maschinentyp = 3000;
            }
        }
        #endregion

        /// <summary>
        /// Passes the click on to FensterFangenArbeitsbereich.
        /// </summary>
        private void btnFangenArbeitsbereich_Click(object sender, EventArgs e)
        {
            FensterFangenArbeitsbereich();
        }

        /// <summary>
        /// With FangWert true, the ten tool dialogs are docked into pnlArbeitsflaeche as MDI
        /// children of this form. With false, they are detached and float as top-most windows. The
        /// button's tooltip and check state follow the mode.
        /// </summary>
        private void FensterFangen(bool FangWert)
        {
            if (FangWert)
            {
                btnFangenArbeitsbereich.ToolTipText = TexteNccad.GetText("WH4_1");
                btnFangenArbeitsbereich.Checked = true;
                // The form must be an MDI container before any MdiParent = this assignment,
                // because WinForms rejects an MDI parent that is not one.
                IsMdiContainer = true;
                DialogBaum.MdiParent = this;
                DialogZeichnungsteil.MdiParent = this;
                DialogTechnologie.MdiParent = this;
                GravurDialog_max_ez.MdiParent = this;
                GravurDialog_max_mz.MdiParent = this;
                GravurDialog.MdiParent = this;
                GravurBogenDialog.MdiParent = this;
                mySTLViewer.MdiParent = this;
                DialogAbschluss.MdiParent = this;
                DialogNCpunkt.MdiParent = this;
                // Setting Parent to the panel afterwards places each dialog inside the
                // working-area panel instead of the form's client area.
                DialogBaum.Parent = pnlArbeitsflaeche;
                DialogZeichnungsteil.Parent = pnlArbeitsflaeche;
                DialogTechnologie.Parent = pnlArbeitsflaeche;
                GravurDialog_max_ez.Parent = pnlArbeitsflaeche;
                GravurDialog_max_mz.Parent = pnlArbeitsflaeche;
                GravurDialog.Parent = pnlArbeitsflaeche;
                GravurBogenDialog.Parent = pnlArbeitsflaeche;
                mySTLViewer.Parent = pnlArbeitsflaeche;
                DialogAbschluss.Parent = pnlArbeitsflaeche;
                DialogNCpunkt.Parent = pnlArbeitsflaeche;
                // The dialogs are brought to the front in this order, so the later ones end up on
                // top where they overlap.
                DialogBaum.BringToFront();
                DialogZeichnungsteil.BringToFront();
                DialogTechnologie.BringToFront();
                GravurDialog_max_ez.BringToFront();
                GravurDialog_max_mz.BringToFront();
                GravurDialog.BringToFront();
                GravurBogenDialog.BringToFront();
                mySTLViewer.BringToFront();
                DialogAbschluss.BringToFront();
                DialogNCpunkt.BringToFront();
                // Each Refresh is followed by DoEvents so pending messages are processed before
                // the next dialog repaints.
                DialogBaum.Refresh();
                Application.DoEvents();
                DialogZeichnungsteil.Refresh();
                Application.DoEvents();
                DialogTechnologie.Refresh();
                Application.DoEvents();
                GravurDialog_max_ez.Refresh();
                Application.DoEvents();
                GravurDialog_max_mz.Refresh();
                Application.DoEvents();
                GravurDialog.Refresh();
                Application.DoEvents();
                GravurBogenDialog.Refresh();
                Application.DoEvents();
                mySTLViewer.Refresh();
                Application.DoEvents();
                DialogAbschluss.Refresh();
                Application.DoEvents();
                DialogNCpunkt.Refresh();
                Application.DoEvents();
            }
            else
            {
                btnFangenArbeitsbereich.ToolTipText = TexteNccad.GetText("WH3_1");
                btnFangenArbeitsbereich.Checked = false;
                IsMdiContainer = false;
                DialogBaum.MdiParent = null;
                DialogZeichnungsteil.MdiParent = null;
                DialogTechnologie.MdiParent = null;
                GravurDialog_max_ez.MdiParent = null;
                GravurDialog_max_mz.MdiParent = null;
                GravurDialog.MdiParent = null;
                GravurBogenDialog.MdiParent = null;
                mySTLViewer.MdiParent = null;
                DialogAbschluss.MdiParent = null;
                DialogNCpunkt.MdiParent = null;
                // TopMost keeps the floating dialogs above the main form once they no longer
                // belong to it.
                DialogBaum.TopMost = true;
                DialogZeichnungsteil.TopMost = true;
                DialogTechnologie.TopMost = true;
                GravurDialog_max_ez.TopMost = true;
                GravurDialog_max_mz.TopMost = true;
                GravurDialog.TopMost = true;
                GravurBogenDialog.TopMost = true;
                mySTLViewer.TopMost = true;
                DialogAbschluss.TopMost = true;
                DialogNCpunkt.TopMost = true;
            }
        }

        private void btnISOView_Click(object sender, EventArgs e)
        {
            ISOView();
        }

        /// <summary>
        /// Sets the GL rotation from the button's check state. Checked gives an iso view with X and
        /// Y at -45 degrees; unchecked gives all three angles 0. The button then shows the icon and
        /// tooltip of the opposite view, while sbtnView shows the current one.
        /// </summary>
        private void ISOView()
        {
            if (btnISOView.CheckState == CheckState.Checked)
            {
                OPGL_Rotieren_X = -45f;
                OPGL_Rotieren_Y = -45f;
                OPGL_Rotieren_Z = 0;
                btnISOView.Image = mnuTopView.Image;
                btnISOView.ToolTipText = TexteNccad.GetText(1444);
                sbtnView.Image = mnuISOView.Image;
            }
            else
            {
                OPGL_Rotieren_X = 0;
                OPGL_Rotieren_Y = 0;
                OPGL_Rotieren_Z = 0;
                btnISOView.Image = mnuISOView.Image;
                btnISOView.ToolTipText = TexteNccad.GetText(8420);
                sbtnView.Image = mnuTopView.Image;
            }
            // Redraws so the new rotation angles take effect.
            OpenGLPanel.Refresh();
        }

        /// <summary>
        /// On hover, shows application image 5 and text WH111 in the info area. If that fails, text
        /// WH108 is shown with caption 4261.
        /// </summary>
        private void btnSTARTOeffnenNCDrehen_MouseHover(object sender, EventArgs e)
        {
            try
            {
                picInfo.Image = Allgemein.GetImageAnwendungsbilder(5);
                rtbInfo.Text = TexteNccad.GetText("WH111");
                picInfo.Visible = true;
                rtbInfo.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(TexteNccad.GetText("WH108"), TexteNccad.GetText(4261));
            }
        }

        /// <summary>
        /// Hides the info picture and text shown on hover.
        /// </summary>
        private void btnSTARTOeffnenNCDrehen_MouseLeave(object sender, EventArgs e)
        {
            picInfo.Visible = false;
            rtbInfo.Visible = false;
        }

        /// <summary>
        /// Leaves only the Spanish entry checked among the seven language items, then SpracheSetzen
        /// applies the choice.
        /// </summary>
        private void mnuLanguage_sp_Click(object sender, EventArgs e)
        {
            mnuLanguage_de.Checked = false;
            mnuLanguage_en.Checked = false;
            mnuLanguage_fr.Checked = false;
            mnuLanguage_sp.Checked = true;
            mnuLanguage_ru.Checked = false;
            mnuLanguage_fin.Checked = false;
            mnuLanguage_cz.Checked = false;
            SpracheSetzen();
        }

        /// <summary>
        /// Starts the external-thread tool with type code 104. TempKonstruktionsPunkteNr is reset
        /// to 0 before input begins.
        /// </summary>
        private void btnCADGewindeAussen_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            DialogTechnologie.InitBAE();
            btnCADGewindeAussen.Checked = true;
            TempKonstruktionsPunkteNr = 0;
            RotatePanReset();
            EingestellterFangFlagSetzen();
            labStatus0.Text = TexteNccad.GetText("WH370");
            labStatus1.Text = TexteNccad.GetText("WH57");
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 104;
            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            DialogZeichnungsteil.Eingabehilfe_GewindeAussen();
            ObjektdatenFelderAnzeigen_zusammen(104);
            Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
            GruppePruefen_Anlegen();
            DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true;
            // The default name is text WH370 plus the count in Zeichnungsteile_Count.Geraden plus
            // one.
            int nr = Zeichnungsteile_Count.Geraden + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText("WH370") + " " + nr;
            DialogfeldTechnologie_NameAendern();
        }

        /// <summary>
        /// Starts the internal-thread tool with type code 103 and text WH371. Apart from the order
        /// of the reset calls, it matches the external-thread handler.
        /// </summary>
        private void btnCADGewindeInnen_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            DialogTechnologie.InitBAE();
            btnCADGewindeInnen.Checked = true;
            TempKonstruktionsPunkteNr = 0;
            labStatus0.Text = TexteNccad.GetText("WH371");
            labStatus1.Text = TexteNccad.GetText("WH57");
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 103;
            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            RotatePanReset();
            EingestellterFangFlagSetzen();
            DialogZeichnungsteil.Eingabehilfe_GewindeInnen();
            ObjektdatenFelderAnzeigen_zusammen(103);
            Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
            GruppePruefen_Anlegen();

            DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true;
            int nr = Zeichnungsteile_Count.Geraden + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText("WH371") + " " + nr;
            DialogfeldTechnologie_NameAendern();
        }

        #region menu_maschinenauswahl

        /// <summary>
        /// maschinenauswahlToolStripMenuItem_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void maschinenauswahlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The NC editor is docked and the technology tree closed before the modal machine
            // dialog opens, and the tree is reopened last.
            NCEditorAndocken_nurSim();
            TechnologieDialogBaum_schliessen();

            frmMaschinenAuswahl menu_maschinenauswahl = new frmMaschinenAuswahl();
            menu_maschinenauswahl.ShowDialog();

            // Files are closed and saved only when MaschineGeaendert is true after the dialog
            // closes. The settings that follow are reapplied whether or not the machine changed.
            if (MaschineGeaendert)
            {
                DateienSchliessenSpeichern();
            }

            // The machine settings, the menu layout, the operating-mode environment, the licence
            // version string and the info file are applied in this order after the dialog closes.
            Maschinen.Maschine_Einstellen(this);

            ProgrammoberflaecheEinstellen();
            Betriebsmodusumgebung_umstellen(DAT.A.FileNr, false);
            MISC.Lizenzierung.ErmittelnAnwendungsversionString();
            InfoDateiAnzeigen(false);

            TechnologieDialogBaum_oeffnen();
        }

        #endregion

        #region mnuParameterLaden

        /// <summary>
        /// mnuParameterLaden_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuParameterLaden_Click(object sender, EventArgs e)
        {
            // The parameter dialog gets this form as its constructor argument. The technology tree
            // stays closed while the modal dialog is open.
            var menuParameterLaden = new frmLoadParameter(this);
            TechnologieDialogBaum_schliessen();
            NCEditorAndocken_nurSim();
            menuParameterLaden.ShowDialog();
            TechnologieDialogBaum_oeffnen();
        }

        #endregion

        //---------------------------------------------------------------------------

        private void ProgrammoberflaecheEinstellen()
        {
            // The four help items start hidden, and only the OEMmajNccad branch can show some of
            // them. 9 shows the webpage and update items, while 1 and 2 show the OEM update item.
            // The false assignments in the other branches repeat the starting state.
            mnuHelpWebpage.Visible = false;
            mnuHelpUpdate.Visible = false;
            mnuHelpUpdateOEM.Visible = false;
            mnuHelpKostenlos.Visible = false;
            if (DAT.A.OEMmajNccad == 9)
            {
                mnuHelpWebpage.Visible = true;
                mnuHelpUpdate.Visible = true;
            }
            else
                if (DAT.A.OEMmajNccad == 2)
                {
                    mnuHelpUpdateOEM.Visible = true;
                }
                else
                    if (DAT.A.OEMmajNccad == 1)
                    {
                        mnuHelpWebpage.Visible = false;
                        mnuHelpUpdateOEM.Visible = true;
                    }
                    else
                    {
                        mnuHelpWebpage.Visible = false;
                        mnuHelpUpdate.Visible = false;
                    }
            // AnwendungVers 2 selects the milling layout and 3 the turning layout. Any other value
            // leaves the current layout as it is.
            if (DAT.A.AnwendungVers == 2) //Fräsen
            {
                ProgrammoberflaecheFraesen_Einstellen();
            }
            else if (DAT.A.AnwendungVers == 3) //Drehen
            {
                ProgrammoberflaecheDrehen_Einstellen();
            }
            // The hotline item is shown for LeistungsVers 3 with OEMmajNccad 1, 2 or 9, and for
            // OEMmajNccad 9 with LeistungsVers 9. It is never hidden here, so once shown it stays
            // visible on later calls.
            if (DAT.A.OEMmajNccad == 2 && DAT.A.LeistungsVers == 3 || DAT.A.OEMmajNccad == 1 && DAT.A.LeistungsVers == 3 || DAT.A.OEMmajNccad == 9 && DAT.A.LeistungsVers == 3 || DAT.A.OEMmajNccad == 9 && DAT.A.LeistungsVers == 9)
            {
                mnuHelpHotline.Visible = true;
            }

            // For OEMmajNccad 9 with LeistungsVers 5, the output tab page is moved into
            // tabctrlAblage by reparenting it, and the machine menu is hidden. In every other case
            // the menu is shown.
            if ((DAT.A.OEMmajNccad == 9) && (DAT.A.LeistungsVers == 5))
            {
                tabpageAUSGABE.Parent = tabctrlAblage;
                mnuMaschine.Visible = false;
            }
            else
            {
                mnuMaschine.Visible = true;
            }
            // These feature buttons follow their development flags, and most are also shown when
            // EwigUpdate is set. The NC-point button depends only on DevFlagNcPunkt.
            batchVerarbeitungToolStripMenuItem.Visible = DAT.A.DevFlagBatchVerarbeitung || DAT.A.EwigUpdate;
            btnCAD_NCpunkt.Visible = DAT.A.DevFlagNcPunkt;
            btnCADGravurtextBogen.Visible = DAT.A.DevFlagGravurtextAmBogen || DAT.A.EwigUpdate;
            btnCADGravurtextBogenMaxEz.Visible = DAT.A.DevFlagGravurtextAmBogen || DAT.A.EwigUpdate;
        }

        //---------------------------------------------------------------------------

        private void ArbeitsplatteInitialisieren()
        {
            // Resets the worktable of DAT.A.Maschine to fixed defaults: six rotated segments with
            // their width, height and depth, the T-slot base and head sizes, and zero offsets on
            // all three axes.
            DAT.A.Maschine.Arbeitsplatte.Segmentanzahl = 6;
            DAT.A.Maschine.Arbeitsplatte.Segment_drehen = true;
            DAT.A.Maschine.Arbeitsplatte.Segmentbreite = 25;
            DAT.A.Maschine.Arbeitsplatte.Segmenthoehe = 20;
            DAT.A.Maschine.Arbeitsplatte.Segmenttiefe = 250;
            DAT.A.Maschine.Arbeitsplatte.T_Nut_Grundbreite = 10.75;
            DAT.A.Maschine.Arbeitsplatte.T_Nut_Kopfbreite = 6.3;
            DAT.A.Maschine.Arbeitsplatte.T_Nut_Grundhoehe = 4.2;
            DAT.A.Maschine.Arbeitsplatte.T_Nut_Kopfhoehe = 5.6;
            DAT.A.Maschine.Arbeitsplatte.Offset_Arbeitsplatte_X = 0;
            DAT.A.Maschine.Arbeitsplatte.Offset_Arbeitsplatte_Y = 0;
            DAT.A.Maschine.Arbeitsplatte.Offset_Arbeitsplatte_Z = 0;
        }

        #region Drehachse (Spannzeugdefinition)
        /// <summary>
        /// Resets the rotary-axis settings to defaults. A, B and C are all marked absent, with zero
        /// offsets, reference axis 0 and Was_wird_gedreht 1. The chuck diameter is set to 90 with
        /// Aussenspannbacken off.
        /// </summary>
        private void DrehachseInitialisieren()
        {
            DAT.A.Maschine.Drehachsen.Aussenspannbacken = false;

            DAT.A.Maschine.Drehachsen.Futterdurchmesser = 90.0;

            DAT.A.Maschine.Drehachsen.DrehachseA_OffsetX = 0;
            DAT.A.Maschine.Drehachsen.DrehachseA_OffsetY = 0;
            DAT.A.Maschine.Drehachsen.DrehachseA_OffsetZ = 0;

            DAT.A.Maschine.Drehachsen.DrehachseB_OffsetX = 0;
            DAT.A.Maschine.Drehachsen.DrehachseB_OffsetY = 0;
            DAT.A.Maschine.Drehachsen.DrehachseB_OffsetZ = 0;

            DAT.A.Maschine.Drehachsen.DrehachseC_OffsetX = 0;
            DAT.A.Maschine.Drehachsen.DrehachseC_OffsetY = 0;
            DAT.A.Maschine.Drehachsen.DrehachseC_OffsetZ = 0;

            DAT.A.Maschine.Drehachsen.DrehachseA_Bezugsachse = 0;
            DAT.A.Maschine.Drehachsen.DrehachseB_Bezugsachse = 0;
            DAT.A.Maschine.Drehachsen.DrehachseC_Bezugsachse = 0;

            DAT.A.Maschine.Drehachsen.DrehachseA_Was_wird_gedreht = 1;
            DAT.A.Maschine.Drehachsen.DrehachseB_Was_wird_gedreht = 1;
            DAT.A.Maschine.Drehachsen.DrehachseC_Was_wird_gedreht = 1;
            DAT.A.Maschine.Drehachsen.A_vorhanden = false;
            DAT.A.Maschine.Drehachsen.B_vorhanden = false;
            DAT.A.Maschine.Drehachsen.C_vorhanden = false;
        }
        #endregion
    }
}
