/*
 * Sets up the milling fields of the technology editor for one CAD object. It first picks a branch
 * from the object's Typ code, or from whichever drawing button is checked on the master form. It
 * then picks a case from the index in cboBearbeitung. Inside a case it may write a BearbeitungsTyp
 * code to both the edited object and entry 0 of the current file's CAD data, refill
 * cboBahnkorrektur with localized texts, and show the overlap and angle inputs. For closed
 * contours, the choice between pocket-with-islands codes (5, 6) and plain codes (1, 2) comes from
 * the TascheMitInseln flag on the object or on the active group of the active plane. Everything is
 * read from and written to the shared state in DAT.A and the controls of this form.
 */
using Sprache_nccad;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace nccad
{
    public partial class frmTechnologiedateneditor_erw : Form
    {
        /// <summary>
        /// Objektnummer indexes DAT.A.CAD_Daten for file DAT.A.FileNr and must be in range, because
        /// every branch test reads its Typ. The branches form one else-if chain tested top to
        /// bottom, so the first match wins. A checked myMaster button can select a branch even when
        /// the object's Typ belongs to a later one: btnCADRechteck2P checked with a Typ 4 object
        /// takes the rectangle branch. If nothing matches, only the default caption and the hidden
        /// reduction and dwell controls remain.
        /// </summary>
        private void Bearbeitung_Fraesen_Aendern(int Objektnummer)
        {
            // Default caption for UeFaktWinkel. Cases that show the angle field replace it with
            // WH384 and the thread case uses text 10189. Every other path keeps this one,
            // including the overlap-only cases.
            UeFaktWinkel.Text = TexteNccad.GetText("WH471");

            // Reduction and dwell inputs start hidden on every call, and only the point branch
            // turns them back on. They therefore never stay visible from an earlier object of
            // another type.
            lblReduzierwert.Visible = false;
            txtReduzierwert.Visible = false;
            lblReduzierwertUnit.Visible = false;
            lblVerweilzeit.Visible = false;
            txtVerweilzeit.Visible = false;
            lblVerweilzeitUnit.Visible = false;

            // Typ 3 or 17, or the rectangle or slot button on the master form. Only cboBearbeitung
            // indices 0 and 1 are handled here, so any other index changes nothing in this branch.
            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 3 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 17 || myMaster.btnCADRechteck2P.Checked || myMaster.btnCADLangloch.Checked) // Rechteck 2P, Langloch
            {
                if (cboBearbeitung.SelectedIndex == 0)
                {
                    // Either the object's own TascheMitInseln flag or the flag on the active group
                    // (frmMaster.Gruppe_aktiv) in the file's active plane is enough to choose the
                    // island variant. The same two-part test appears in every branch that tells
                    // islands apart.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln || DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {
                        // Index 0 with islands gives code 5 and index 1 gives 6; without islands
                        // the codes are 1 and 2.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;

                        // Entry 0 of the file's CAD data gets the same code as the edited object,
                        // so the two stay equal after each write in this method. When Objektnummer
                        // is 0, both lines write the same entry.
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 5;
                        // Clearing the items also drops the current selection, so a refilled list
                        // has no selected entry until SelectedIndex is set again further down.
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
                        // The overlap and angle inputs and label17/label18 are only ever made
                        // visible by this method, never hidden. They keep whatever visibility they
                        // already had when a later call takes a case that does not mention them.
                        UeFaktWinkel.Visible = true;
                        UeFaktWinkel.Text = TexteNccad.GetText("WH384");
                        txtUeberlFaktor.Visible = true;
                        txtWinkel.Visible = true;

                        label17.Visible = true;
                        label18.Visible = true;

                    }
                    else
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 1;
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3970));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3971));
                    }
                    // The first entry is selected only when the combo can take focus, for example
                    // not while it is hidden or disabled. Otherwise the freshly filled list stays
                    // without a selection. Most other branches set the index without this check.
                    if (cboBahnkorrektur.CanFocus) cboBahnkorrektur.SelectedIndex = 0;
                }
                else if (cboBearbeitung.SelectedIndex == 1)
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln || DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {

                        // Island variant of the second choice: code 6 with a single correction
                        // entry. Only the overlap field is shown, so the caption stays at WH471
                        // and the angle field is not touched.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 6;
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
                        UeFaktWinkel.Visible = true;
                        txtUeberlFaktor.Visible = true;

                    }
                    else
                    {
                        // Example: a Typ 17 object at index 1 with both island flags false ends
                        // with BearbeitungsTyp 2 on the object and on entry 0, and a single entry,
                        // 3968, in cboBahnkorrektur.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 2;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 2;
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
                    }
                    if (cboBahnkorrektur.CanFocus) cboBahnkorrektur.SelectedIndex = 0;

                }


            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 2 || myMaster.btnCADGerade.Checked)  // Gerade
            {
                // Straight line: Typ 2 or btnCADGerade checked. Indices 0 to 4 are handled. For 0
                // and 1, only the island case writes a BearbeitungsTyp; the non-island case keeps
                // the stored code and just offers three corrections.
                if (cboBearbeitung.SelectedIndex == 0)
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln || DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 5;
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));


                        UeFaktWinkel.Visible = true;
                        UeFaktWinkel.Text = TexteNccad.GetText("WH384");

                        txtUeberlFaktor.Visible = true;
                        txtWinkel.Visible = true;


                        label17.Visible = true;
                        label18.Visible = true;

                    }
                    else
                    {
                        // No BearbeitungsTyp is written here, unlike in the rectangle branch, and
                        // the list is 3969, 3973, 3972 instead of 3969, 3970, 3971.
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3973));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3972));
                    }
                    if (cboBahnkorrektur.CanFocus) cboBahnkorrektur.SelectedIndex = 0;
                }
                else if (cboBearbeitung.SelectedIndex == 1)
                {
                    // Same two-part island test as for index 0.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln || DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 6;
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));

                        UeFaktWinkel.Visible = true;
                        txtUeberlFaktor.Visible = true;

                    }
                    else
                    {
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3973));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3972));
                    }
                    if (cboBahnkorrektur.CanFocus) cboBahnkorrektur.SelectedIndex = 0;


                }
                else if (cboBearbeitung.SelectedIndex == 2)
                {
                    // Index 2 offers the three corrections used for a closed contour without
                    // islands (3969, 3970, 3971) and writes no code.
                    cboBahnkorrektur.Items.Clear();
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3970));
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3971));
                    if (cboBahnkorrektur.CanFocus) cboBahnkorrektur.SelectedIndex = 0;

                }
                else if (cboBearbeitung.SelectedIndex == 3)
                {
                    // Indices 3 and 4 show the same fields as the island cases of indices 0 and 1
                    // (overlap with angle, then overlap alone). However, they write no
                    // BearbeitungsTyp and do not test TascheMitInseln.
                    cboBahnkorrektur.Items.Clear();
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
                    // Set without the CanFocus check. The list has just received one item, so
                    // index 0 exists.
                    cboBahnkorrektur.SelectedIndex = 0;


                    UeFaktWinkel.Visible = true;
                    UeFaktWinkel.Text = TexteNccad.GetText("WH384");

                    txtUeberlFaktor.Visible = true;
                    txtWinkel.Visible = true;


                    label17.Visible = true;
                    label18.Visible = true;
                }
                else if (cboBearbeitung.SelectedIndex == 4)
                {
                    // Overlap only: the caption keeps WH471 from the start of the method and the
                    // angle field is not shown here.
                    cboBahnkorrektur.Items.Clear();
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
                    cboBahnkorrektur.SelectedIndex = 0;

                    UeFaktWinkel.Visible = true;
                    txtUeberlFaktor.Visible = true;

                }

            }

            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 4 || myMaster.btnCADKreis.Checked) // Kreis
            {
                // Circle: Typ 4 or btnCADKreis. Uses the same codes and lists as the rectangle
                // branch for indices 0 and 1, but sets the selection without the CanFocus check.
                if (cboBearbeitung.SelectedIndex == 0)
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln || DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 5;
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
                        UeFaktWinkel.Visible = true;
                        UeFaktWinkel.Text = TexteNccad.GetText("WH384");

                        txtUeberlFaktor.Visible = true;
                        txtWinkel.Visible = true;


                        label17.Visible = true;
                        label18.Visible = true;

                    }
                    else
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 1;
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3970));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3971));
                    }
                    // Each inner path has just added at least one item, so index 0 is valid here.
                    cboBahnkorrektur.SelectedIndex = 0;

                }
                else if (cboBearbeitung.SelectedIndex == 1)
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln || DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {

                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 6;
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
                        UeFaktWinkel.Visible = true;
                        txtUeberlFaktor.Visible = true;

                    }
                    else
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 2;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 2;
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
                    }
                    cboBahnkorrektur.SelectedIndex = 0;

                }


            }

            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 5 || myMaster.btnCADBogen.Checked) // Bogen
            {
                // Arc: Typ 5 or btnCADBogen. Handles indices 0 to 4 like the straight-line branch,
                // including keeping BearbeitungsTyp outside the island cases, but sets the
                // selection without the CanFocus check.
                if (cboBearbeitung.SelectedIndex == 0)
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln || DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;

                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 5;
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));

                        UeFaktWinkel.Visible = true;
                        UeFaktWinkel.Text = TexteNccad.GetText("WH384");

                        txtUeberlFaktor.Visible = true;
                        txtWinkel.Visible = true;


                        label17.Visible = true;
                        label18.Visible = true;

                    }
                    else
                    {
                        // Same three corrections as the straight line, with no code written.
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3973));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3972));
                    }
                    cboBahnkorrektur.SelectedIndex = 0;

                }
                else if (cboBearbeitung.SelectedIndex == 1)
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln || DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 6;
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));

                        UeFaktWinkel.Visible = true;
                        txtUeberlFaktor.Visible = true;
                    }
                    else
                    {
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3973));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3972));
                    }
                    cboBahnkorrektur.SelectedIndex = 0;

                }
                else if (cboBearbeitung.SelectedIndex == 2)
                {
                    // Index 2 falls back to the 3969, 3970, 3971 list and keeps the stored code.
                    cboBahnkorrektur.Items.Clear();
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3970));
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3971));
                    cboBahnkorrektur.SelectedIndex = 0;

                }
                else if (cboBearbeitung.SelectedIndex == 3)
                {
                    cboBahnkorrektur.Items.Clear();
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
                    cboBahnkorrektur.SelectedIndex = 0;


                    UeFaktWinkel.Visible = true;
                    UeFaktWinkel.Text = TexteNccad.GetText("WH384");

                    txtUeberlFaktor.Visible = true;
                    txtWinkel.Visible = true;


                    label17.Visible = true;
                    label18.Visible = true;
                }
                else if (cboBearbeitung.SelectedIndex == 4)
                {
                    cboBahnkorrektur.Items.Clear();
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
                    cboBahnkorrektur.SelectedIndex = 0;

                    UeFaktWinkel.Visible = true;
                    txtUeberlFaktor.Visible = true;
                }

            }



            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 6 || myMaster.btnCADPolygon.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 14 || myMaster.btnKurveInterpolation.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 15 || myMaster.btnKurveApproximation.Checked) //Polygon, CurveIPO, CurveApx
            {
                // Polygon and the two curve kinds (Typ 6, 14, 15, or their buttons) use the same
                // index layout and lists as the arc branch.
                if (cboBearbeitung.SelectedIndex == 0)
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln || DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 5;
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
                        UeFaktWinkel.Visible = true;
                        UeFaktWinkel.Text = TexteNccad.GetText("WH384");

                        txtUeberlFaktor.Visible = true;
                        txtWinkel.Visible = true;


                        label17.Visible = true;
                        label18.Visible = true;

                    }
                    else
                    {
                        // Without islands the code stays as stored and three corrections are
                        // offered.
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3973));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3972));
                    }
                    cboBahnkorrektur.SelectedIndex = 0;

                }
                else if (cboBearbeitung.SelectedIndex == 1)
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln || DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 6;
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
                        UeFaktWinkel.Visible = true;
                        txtUeberlFaktor.Visible = true;

                    }
                    else
                    {
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3973));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3972));
                    }
                    cboBahnkorrektur.SelectedIndex = 0;

                }
                else if (cboBearbeitung.SelectedIndex == 2)
                {
                    // Index 2 gives the three closed-contour corrections and writes no code.
                    cboBahnkorrektur.Items.Clear();
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3970));
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3971));
                    cboBahnkorrektur.SelectedIndex = 0;

                }
                else if (cboBearbeitung.SelectedIndex == 3)
                {
                    // Index 3 shows overlap and angle with caption WH384 but leaves
                    // BearbeitungsTyp unchanged.
                    cboBahnkorrektur.Items.Clear();
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
                    cboBahnkorrektur.SelectedIndex = 0;


                    UeFaktWinkel.Visible = true;
                    UeFaktWinkel.Text = TexteNccad.GetText("WH384");

                    txtUeberlFaktor.Visible = true;
                    txtWinkel.Visible = true;


                    label17.Visible = true;
                    label18.Visible = true;
                }
                else if (cboBearbeitung.SelectedIndex == 4)
                {
                    // Index 4 shows the overlap field alone, again with no code written.
                    cboBahnkorrektur.Items.Clear();
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
                    cboBahnkorrektur.SelectedIndex = 0;

                    UeFaktWinkel.Visible = true;
                    txtUeberlFaktor.Visible = true;

                }
            }

            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 12 || myMaster.btnCADPunkt.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 13 || myMaster.btnCADPunkteListe.Checked) // Point, Point List
            {
                // Point and point list (Typ 12, 13): indices 0, 1 and 2 all get the single entry
                // 3969, and any other index leaves the combo as it was. No BearbeitungsTyp is
                // written.
                if (cboBearbeitung.SelectedIndex == 0 || cboBearbeitung.SelectedIndex == 1 || cboBearbeitung.SelectedIndex == 2)
                {
                    cboBahnkorrektur.Items.Clear();
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
                    cboBahnkorrektur.SelectedIndex = 0;

                }


                // Shown for every index in this branch, undoing the hiding at the top of the
                // method. No other branch shows these six controls.
                lblReduzierwert.Visible = true;
                txtReduzierwert.Visible = true;
                lblReduzierwertUnit.Visible = true;
                lblVerweilzeit.Visible = true;
                txtVerweilzeit.Visible = true;
                lblVerweilzeitUnit.Visible = true;
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 7 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 8 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 11 || myMaster.btnCADGravurtextmaxmz.Checked  // Gravurtextmaxmz
                    || myMaster.btnCADGravurtextmaxez.Checked || myMaster.btnCADGravurtextBogenMaxEz.Checked) // Bogengravurmaxez
            {
                // Engraving texts of Typ 7, 8, 11 or the matching buttons: only index 0 is
                // handled, with one correction entry and no code written. Other indices leave the
                // combo unchanged.
                if (cboBearbeitung.SelectedIndex == 0)
                {
                    cboBahnkorrektur.Items.Clear();
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
                    cboBahnkorrektur.SelectedIndex = 0;
                }
            }

            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 9 || myMaster.btnCADGravurtext.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 10 || myMaster.btnCADGravurtextBogen.Checked)  // Gravurtext, Bogengravur
            {
                // Typ 9 or 10 text has no island test here, so the index alone picks the code: 0
                // gives 1, 1 gives 5, 2 gives 6. The overlap and angle fields follow the index,
                // not TascheMitInseln.
                if (cboBearbeitung.SelectedIndex == 0)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 1;
                    cboBahnkorrektur.Items.Clear();
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3970));
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3971));
                    // Guarded by CanFocus like the other selection sets in this branch.
                    if (cboBahnkorrektur.CanFocus) cboBahnkorrektur.SelectedIndex = 0;
                }
                else if (cboBearbeitung.SelectedIndex == 1)
                {
                    // Index 1 stores code 5 and shows overlap and angle, like the island pocket
                    // case of the closed contours.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;

                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 5;

                    cboBahnkorrektur.Items.Clear();
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));


                    // If cboBahnkorrektur cannot take focus, it stays without a selection while
                    // the fields below are still shown.
                    if (cboBahnkorrektur.CanFocus) cboBahnkorrektur.SelectedIndex = 0;

                    UeFaktWinkel.Visible = true;
                    UeFaktWinkel.Text = TexteNccad.GetText("WH384");

                    txtUeberlFaktor.Visible = true;
                    txtWinkel.Visible = true;


                    label17.Visible = true;
                    label18.Visible = true;


                }
                else if (cboBearbeitung.SelectedIndex == 2)
                {
                    // Index 2 pairs code 6 with the overlap field only, keeping caption WH471.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;

                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 6;

                    cboBahnkorrektur.Items.Clear();
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));


                    if (cboBahnkorrektur.CanFocus) cboBahnkorrektur.SelectedIndex = 0;

                    UeFaktWinkel.Visible = true;
                    txtUeberlFaktor.Visible = true;


                }



            }


            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 49 || myMaster.btnCADGewinde.Checked)  // Gewinde CADThreadCommand
            {
                if (cboBearbeitung.SelectedIndex == 0)
                {
                    // Thread, Typ 49 or btnCADGewinde: index 0 stores code 18 on the object and on
                    // entry 0; other indices change nothing.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 18;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 18;
                    cboBahnkorrektur.Items.Clear();
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
                    cboBahnkorrektur.SelectedIndex = 0;

                    // Only the caption changes here. UeFaktWinkel's visibility is not set in this
                    // branch, so it keeps whatever state it already had.
                    UeFaktWinkel.Text = TexteNccad.GetText(10189);

                }



            }

            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 52) // Einfahrtangebot
            {
                // Typ 52 has no button alternative, so only the object's type selects this branch.
                if (cboBearbeitung.SelectedIndex == 0) // nur äußere Bahntechnologie (da nur außen angeboten)
                {
                    cboBahnkorrektur.Items.Clear();
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));  // nur außen anbieten

                }
                else if (cboBearbeitung.SelectedIndex == 2)
                {
                    cboBahnkorrektur.Items.Clear();
                    cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));  // an Innenmaß gefertigt immer auf putzen anstatt 3970

                }
                // Runs for every index, not only 0 and 2. For another index the combo keeps the
                // list left by an earlier call, and its first entry is selected.
                cboBahnkorrektur.SelectedIndex = 0;


            }


            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 18 || myMaster.btnCADEllipse.Checked)  // Ellipse DrawEllipseCenter
            {
                // Ellipse: Typ 18 or btnCADEllipse. Same structure and codes as the circle branch:
                // islands give 5 or 6, otherwise 1 or 2.
                if (cboBearbeitung.SelectedIndex == 0) // Außenkontur
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln || DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {


                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;

                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 5;
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));

                        UeFaktWinkel.Visible = true;
                        UeFaktWinkel.Text = TexteNccad.GetText("WH384");


                        txtUeberlFaktor.Visible = true;
                        txtWinkel.Visible = true;


                        label17.Visible = true;
                        label18.Visible = true;


                    }
                    else
                    {
                        // Example: index 0 with neither flag set yields code 1 on the object and
                        // on entry 0, and the three corrections 3969, 3970, 3971, with the first
                        // one selected afterwards.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 1;
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3970));
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3971));

                    }
                    cboBahnkorrektur.SelectedIndex = 0;

                }
                else if (cboBearbeitung.SelectedIndex == 1) // Innenkontur
                {
                    // Same island test, now for the second choice, mapping to code 6 or 2.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln || DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {

                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 6;
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
                        UeFaktWinkel.Visible = true;
                        txtUeberlFaktor.Visible = true;


                    }
                    else
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 2;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp = 2;
                        cboBahnkorrektur.Items.Clear();
                        cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
                    }

                    // Both inner paths add at least one item before this unconditional selection.
                    cboBahnkorrektur.SelectedIndex = 0;



                }


            }
        }
    }
}
