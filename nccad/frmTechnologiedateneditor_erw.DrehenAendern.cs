/*
 * Refills the turning options of the technology data editor for one CAD object.
 * Bearbeitung_Drehen_Aendern first hides the offset and return-distance inputs, empties the
 * correction and direction lists and resets two captions. It then picks one branch by the object's
 * type or by which drawing button on the master form is checked, and within that branch by the
 * machining choice in cboBearbeitung. Each branch refills the lists with localized texts, sets the
 * UeFaktWinkel caption and shows the inputs that choice needs. At the end the first entry of both
 * lists is selected.
 */
using System.Windows.Forms;

namespace nccad
{
    public partial class frmTechnologiedateneditor_erw : Form
    {
        /// <summary>
        /// Objektnummer indexes the objects of the current file DAT.A.FileNr and is read only for
        /// its Typ. The type tests run in a fixed order and the first match wins, so a checked
        /// Gerade button sends even a polygon object through the Gerade branch.
        /// </summary>
        private void Bearbeitung_Drehen_Aendern(int Objektnummer)
        {
            // Only these four controls are reset to hidden. txtSchlichhoehe, label17 and
            // UeFaktWinkel are only ever shown by this method, so they keep whatever visibility
            // they had before the call.
            txtVersatz.Visible = false;
            lblVersatzUnit.Visible = false;
            lblVersatz.Visible = false;
            txtRueckstellmass.Visible = false;

            // Clearing before the branches add items keeps entries from earlier calls from piling
            // up. If no branch adds to a list, it stays empty.
            cboBahnkorrektur.Items.Clear();
            cboBearbeitungsrichtung.Items.Clear();
            // Both captions are reset before branching because only the rectangle cases relabel
            // labToolDurchmesser and only Abstechen relabels label10. Without this reset those
            // captions would carry over to other objects.
            labToolDurchmesser.Text = Sprache_nccad.TexteNccad.GetText(4224);
            label10.Text = Sprache_nccad.TexteNccad.GetText(4678);

            //////////////// Gerade ///////////////////
            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)STRUDAT.CAD_TYPEN.GERADE || myMaster.btnCADGerade.Checked)
            {
                if (cboBearbeitung.SelectedIndex == 0) // AXIAL
                {
                    // Indices 0 and 1 are offered for every workpiece and both get two correction
                    // and two direction entries.
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969));
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968));
                    cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH313"));
                    cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH314"));
                    UeFaktWinkel.Text = Sprache_nccad.TexteNccad.GetText(3984);

                    txtSchlichhoehe.Visible = true;
                    label17.Visible = true;
                    UeFaktWinkel.Visible = true;
                }
                else if (cboBearbeitung.SelectedIndex == 1) // RADIAL
                {
                    // Radial differs from axial only in the direction texts WH322 and WH323.
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969));
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968));
                    cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH322"));
                    cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH323"));
                    UeFaktWinkel.Text = Sprache_nccad.TexteNccad.GetText(3984); //Ueberlappungsfaktor
                    txtSchlichhoehe.Visible = true;
                    label17.Visible = true;
                    UeFaktWinkel.Visible = true;
                }
                // Indices 2 to 4 fill the lists only when an inner diameter Di is set. For
                // example, with Di = 0 and index 2 selected, both lists stay empty.
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0)
                {
                    if (cboBearbeitung.SelectedIndex == 2) // AXIAL INNEN
                    {
                        // Axial inner gets exactly the same entries as axial.
                        cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969));
                        cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968));
                        cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH313"));
                        cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH314"));
                        UeFaktWinkel.Text = Sprache_nccad.TexteNccad.GetText(3984);
                        txtSchlichhoehe.Visible = true;
                        label17.Visible = true;
                        UeFaktWinkel.Visible = true;
                    }
                    else if ((cboBearbeitung.SelectedIndex == 3) || (cboBearbeitung.SelectedIndex == 4)) // Rechteck AXIAL INNEN/AUSSEN
                    {
                        // The rectangle cases offer just one correction entry and one direction
                        // entry.
                        cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969));
                        cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH313"));
                        // The current line width is stored in LastCAD_Linienbreite before it is
                        // forced to 3 and applied through Line_Show_Style. A second call in this
                        // case stores 3 as the earlier width.
                        frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                        frmMaster.CAD_Linienbreite = 3;
                        myMaster.Line_Show_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart, true);
                        UeFaktWinkel.Text = Sprache_nccad.TexteNccad.GetText(4686);
                        // Here the return-distance field is shown instead of the finishing-height
                        // field, and the tool diameter caption switches to text 4023.
                        txtRueckstellmass.Visible = true;
                        label17.Visible = true;
                        UeFaktWinkel.Visible = true;
                        labToolDurchmesser.Text = Sprache_nccad.TexteNccad.GetText(4023);

                    }
                }
            }
            ////////////// Polygon//////////////////////
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)STRUDAT.CAD_TYPEN.POLYGON || myMaster.btnCADPolygon.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)STRUDAT.CAD_TYPEN.INTERPOLATION || myMaster.btnKurveInterpolation.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)STRUDAT.CAD_TYPEN.SPLINE || myMaster.btnKurveApproximation.Checked)
            {
                //Drehen Axial
                if (cboBearbeitung.SelectedIndex == 0)
                {
                    // Polygon, interpolation and spline objects share this branch. Unlike Gerade
                    // they have no rectangle cases, so indices 3 and 4 leave both lists empty.
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969));
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968));
                    cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH313"));
                    cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH314"));
                    UeFaktWinkel.Text = Sprache_nccad.TexteNccad.GetText(3984);

                    txtSchlichhoehe.Visible = true;
                    label17.Visible = true;
                    UeFaktWinkel.Visible = true;
                }
                //Drehen Radial
                else if (cboBearbeitung.SelectedIndex == 1)
                {
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969));
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968));
                    cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH322"));
                    cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH323"));
                    UeFaktWinkel.Text = Sprache_nccad.TexteNccad.GetText(3984); //Ueberlappungsfaktor
                    txtSchlichhoehe.Visible = true;
                    label17.Visible = true;
                    UeFaktWinkel.Visible = true;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0)
                {
                    //Drehen Axial INNEN
                    if (cboBearbeitung.SelectedIndex == 2)
                    {
                        cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969));
                        cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968));
                        cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH313"));
                        cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH314"));
                        UeFaktWinkel.Text = Sprache_nccad.TexteNccad.GetText(3984);
                        txtSchlichhoehe.Visible = true;
                        label17.Visible = true;
                        UeFaktWinkel.Visible = true;
                    }
                }
            }
            /////////////// Bogen +1 Bogen-/////////////////
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 5 || myMaster.btnCADBogen.Checked)
            {
                if (cboBearbeitung.SelectedIndex == 0) //AXIAL
                {
                    // Typ is compared with the plain number 5 rather than a CAD_TYPEN member. The
                    // entries here match the Polygon branch case for case.
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969));
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968));
                    cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH313"));
                    cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH314"));
                    UeFaktWinkel.Text = Sprache_nccad.TexteNccad.GetText(3984);

                    txtSchlichhoehe.Visible = true;
                    label17.Visible = true;
                    UeFaktWinkel.Visible = true;
                }
                else if (cboBearbeitung.SelectedIndex == 1) //RADIAL
                {
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969));
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968));
                    cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH322"));
                    cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH323"));
                    UeFaktWinkel.Text = Sprache_nccad.TexteNccad.GetText(3984); //Ueberlappungsfaktor
                    txtSchlichhoehe.Visible = true;
                    label17.Visible = true;
                    UeFaktWinkel.Visible = true;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0)
                {
                    if (cboBearbeitung.SelectedIndex == 2) //AXIAL INNEN
                    {
                        cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969));
                        cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968));
                        cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH313"));
                        cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH314"));
                        UeFaktWinkel.Text = Sprache_nccad.TexteNccad.GetText(3984);
                        txtSchlichhoehe.Visible = true;
                        label17.Visible = true;
                        UeFaktWinkel.Visible = true;
                    }
                }
            }

            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)STRUDAT.CAD_TYPEN.GEWINDE_INNEN || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)STRUDAT.CAD_TYPEN.GEWINDE_AUSSEN || myMaster.btnCADGewindeInnen.Checked || myMaster.btnCADGewindeAussen.Checked)
            {
                if (cboBearbeitung.SelectedIndex == 0) //Axial
                {
                    // Threads get a correction entry only for index 0, while the two direction
                    // entries below are added for every index.
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968));
                }
                cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH313"));
                cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH314"));

                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)// Fräsen oder Laserschneiden
                {
                    txtVersatz.Visible = true;
                    lblVersatzUnit.Visible = true;
                    lblVersatz.Visible = true;
                }

                // When Betriebsmode is 3, this method leaves the enabled state of txtToolVorschub
                // unchanged rather than enabling it.
                if (!(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3))
                {
                    txtToolVorschub.Enabled = false; // Ist nur bei Drehen beschreibbar
                }

                // txtToolVorschubZ is enabled for threads in every mode.
                txtToolVorschubZ.Enabled = true;

                ////////////// Abstechen ///////////////////////
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)STRUDAT.CAD_TYPEN.ABSTECHEN || myMaster.btnCADAbstechen.Checked)
            {
                // Abstechen follows the thread pattern: one correction entry for index 0 only, and
                // two direction entries always, here with texts 3973 and 3972.
                if (cboBearbeitung.SelectedIndex == 0)
                {
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968));
                }
                cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText(3973));
                cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText(3972));
                UeFaktWinkel.Text = Sprache_nccad.TexteNccad.GetText(4686);
                // Like the rectangle cases, Abstechen shows the return-distance field and uses
                // caption 4686 on UeFaktWinkel. Its label10 text is undone by the reset at the top
                // on the next call.
                txtRueckstellmass.Visible = true;
                label17.Visible = true;
                UeFaktWinkel.Visible = true;
                label10.Text = Sprache_nccad.TexteNccad.GetText("WH424");
            }

            // Both lists must hold at least one entry by this point, because a WinForms ComboBox
            // throws ArgumentOutOfRangeException when SelectedIndex is set to 0 while it has no
            // items. For example, a thread with index 1 adds nothing to cboBahnkorrektur.
            cboBahnkorrektur.SelectedIndex = 0;
            cboBearbeitungsrichtung.SelectedIndex = 0;
        }
    }
}
