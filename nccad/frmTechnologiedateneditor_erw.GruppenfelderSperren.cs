/*
 * Sets which input controls of the technology data editor can be edited, based on a machining
 * group. For the group record of the current file's active plane, each field's Technologie_Def
 * flag decides what happens. When the flag is set, the control is disabled and shows the group's
 * value from Technologie, formatted with the invariant culture. When it is clear, the control is
 * enabled, in some cases only if global switches in DAT.A allow it. The group method also copies
 * the pocket-with-islands flag into the drawing element loaded for editing, calls the milling and
 * path correction helpers, and then calls either the lock-all or the unlock-all method. The second
 * method enables the controls again without reading any group.
 */
using System.Windows.Forms;
using System.Globalization;

using System.Drawing.Imaging;
using System.Xml.XPath;
using INTERPRETER;

namespace nccad
{
    public partial class frmTechnologiedateneditor_erw : System.Windows.Forms.Form
    { // Technologiedateneditor

        // Gruppentechnologie  - definierte Eingabefelder als schreibgeschützt darstellen
        public void Gruppentechnologie__definierte_Eingabefelder_sperren(int Gruppennummer)
        { // ersetzt Eingabefelder_sperren()
            // While frmMaster.Gruppe_geladen_f_Bearbeitung is positive, nothing is changed, not
            // even the shared drawing data written further down; zero or a negative value lets the
            // method run.
            if (frmMaster.Gruppe_geladen_f_Bearbeitung > 0)
            {
                return;
            }
            // Werkzeugnummer
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Werkzeugnummer)
            {
                // The group fixes the tool, so the list is locked. Whether the list or the
                // diameter label is shown depends only on whether any of the three tool check
                // switches is on.
                cboTool.Enabled = false;
                if (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzWechsel || DAT.A.CheckWzKorrEinf_aktiv)
                {
                    cboTool.Visible = true;
                    labDurchmesser.Visible = false;
                }
                else
                {
                    cboTool.Visible = false;
                    labDurchmesser.Visible = true;
                }

                // The group's tool number goes through GetListIndexFromWzIndex only on a non-lathe
                // machine with DevFlagMagPos, one of the two correction switches and tool change
                // all on. Otherwise the number is used directly as the list index, so tool 3
                // selects entry 3.
                if (!DAT.A.IsDrehBank && DAT.A.DevFlagMagPos && (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzKorrEinf_aktiv) && DAT.A.CheckWzWechsel)
                    cboTool.SelectedIndex = GetListIndexFromWzIndex(DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                            DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Werkzeugnummer);
                else
                    cboTool.SelectedIndex = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                            DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Werkzeugnummer;
            }
            else
            {
                // With no group tool, the list can be edited only when one of the three tool check
                // switches is on; otherwise it is hidden and disabled, and the diameter label
                // appears in its place.
                if (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzWechsel || DAT.A.CheckWzKorrEinf_aktiv)
                {
                    cboTool.Enabled = true;
                    cboTool.Visible = true;
                    labDurchmesser.Visible = false;
                }
                else
                {
                    cboTool.Enabled = false;
                    cboTool.Visible = false;
                    labDurchmesser.Visible = true;
                }
                cboTool.SelectedIndex = 0;// => 'keine' 
            }
            // Spindeldrehzahl
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Spindeldrehzahl)
            {
                txtBAE_Drehzahl.Enabled = false;
                // F0 rounds to a whole number, so a stored 12000.6 shows as 12001.
                txtBAE_Drehzahl.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Spindeldrehzahl);
            }
            else
            {
                // When the group leaves the speed open, the box is enabled but its text is not
                // cleared, so it keeps whatever it showed before; the other open fields below
                // behave the same way.
                txtBAE_Drehzahl.Enabled = true;
            }

            // Spannung
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Spannung)
            {
                // This block has no else branch: when the group does not define the voltage, the
                // box keeps whatever enabled state and text it already had.
                txtSpannung.Enabled = false;
                txtSpannung.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Spannung);
            }

            // Vorschub
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Vorschub)
            {
                txtToolVorschub.Enabled = false;
                // F3 with the invariant culture always writes three decimals after a point,
                // whatever the user's locale: 150.5 becomes 150.500 and 0.1234 becomes 0.123.
                txtToolVorschub.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Vorschub);
            }
            else
            {
                txtToolVorschub.Enabled = true;
            }
            // VorschubZ
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.VorschubZ)
            {
                txtToolVorschubZ.Enabled = false;
                txtToolVorschubZ.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.VorschubZ);
            }
            else
            {
                // An open Z feed can be edited only while UseVGZActive is set; otherwise it stays
                // disabled even though the group does not fix it.
                if (DAT.A.UseVGZActive)
                {
                    txtToolVorschubZ.Enabled = true;
                }
                else
                {
                    txtToolVorschubZ.Enabled = false;
                }
            }

            // Zustellung
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Zustellung)
            {
                txtToolZustellung.Enabled = false;
                txtToolZustellung.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Zustellung);
            }
            else
            {
                // Feed-in also stays locked when the 3D polygon button on the master form is
                // checked, or when the first marked object exists (index above 0) and has Typ 52.
                // The index test comes first and short-circuits, so CAD_Daten is not read when
                // nothing is marked.
                if (myMaster.btnD3DPolygon.Checked || (DAT.A.Marked_Objects[1] > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 52))
                {
                    txtToolZustellung.Enabled = false;
                }
                else
                {
                    txtToolZustellung.Enabled = true;
                }
            }


            // Tiefe
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Tiefe)
            {
                txtToolTiefe.Enabled = false;
                txtToolTiefe.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Tiefe);
            }
            else
            {
                // Depth follows the same two locking conditions as feed-in above.
                if (myMaster.btnD3DPolygon.Checked || (DAT.A.Marked_Objects[1] > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 52))
                {
                    txtToolTiefe.Enabled = false;
                }
                else
                {
                    txtToolTiefe.Enabled = true;
                }
            }

            // Durchmesser
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Werkzeugdurchmesser)
            {
                txtToolDurchmesser.Enabled = false;
                txtToolDurchmesser.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Werkzeugdurchmesser);
            }
            else
            {
                // When any tool check switch is on, an open diameter box is left in its current
                // state, neither enabled nor disabled here.
                if (!DAT.A.CheckWzKorrErw_aktiv && !DAT.A.CheckWzWechsel && !DAT.A.CheckWzKorrEinf_aktiv)
                    txtToolDurchmesser.Enabled = true;
            }

            // Gewindewerkzeugdurchmesser bzw. Durchmesser für Fasezustellung
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DurchmWerkzeugFase)
            {
                txtDurchmGewWerkzFase.Enabled = false;
                txtDurchmGewWerkzFase.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DurchmWerkzeugFase);
            }
            else
            {
                txtDurchmGewWerkzFase.Enabled = true;
            }
            // Anfasungswinkel
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.WinkelFase)
            {
                cboWinkelFase.Enabled = true;
                // The group's angle is used directly as the list index. The list is enabled in
                // both branches, so only its selection follows the group.
                cboWinkelFase.SelectedIndex = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.WinkelFase;
            }
            else
            {
                cboWinkelFase.Enabled = true;
            }
            // Bearbeitungsart
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp)
            {
                // The machining type list and its button are always locked or unlocked together;
                // the path correction pair below works the same way.
                this.cboBearbeitung.Enabled = false;
                btnTechnoTyp.Enabled = false;
            }
            else
            {
                this.cboBearbeitung.Enabled = true;
                btnTechnoTyp.Enabled = true;
            }
            // Bahnkorrektur
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur)
            {
                this.cboBahnkorrektur.Enabled = false;
                this.btnTechnoBahn.Enabled = false;
            }
            else
            {
                this.cboBahnkorrektur.Enabled = true;
                btnTechnoBahn.Enabled = true;
            }

            // Flag TascheMitInseln  ein
            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
            {
                // This writes into DAT.A's drawing data, not only into the form. The element at
                // index frmMaster.Zeichnungsteil_geladen_f_Bearbeitung takes over the group's
                // TascheMitInseln flag, but only when that index is positive.
                DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Technologie.TascheMitInseln = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln;
            }

            // Called after the machining type and path correction controls are set, so it sees
            // their final enabled state; the lists it selects in are filled first.
            BearbeitungFraesenBefuellen(Gruppennummer);
            // Like the call before it, this takes the group number and runs before the finishing,
            // fill and pulse blocks below, so those blocks set their controls after it.
            BearbeitungBahnkorrektur_zu_neuesElement(Gruppennummer);

            // Schlicht-Aufmaß
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SchlichtenAufmass)
            {
                txtSchlichhoehe.Enabled = false;
                txtSchlichhoehe.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SchlichtenAufmass);
            }
            else
            {
                // Bit 256 of FeatureFlag decides whether the box is enabled. With FeatureFlag 257
                // the test gives 256 and the box is enabled; with 255 it gives 0 and the box keeps
                // its current state.
                if ((DAT.A.CustSet.FeatureFlag & 256) == 256)
                    this.txtSchlichhoehe.Enabled = true; //13.01.2009
            }
            // Schlicht-Übermaß
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SchlichtenUebermass)
            {
                txtToolSchlichtenUebermass.Enabled = false;
                txtToolSchlichtenUebermass.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SchlichtenUebermass);
            }
            else
            {
                //Bearbeitungsmakros Schlicht...
                if ((DAT.A.CustSet.FeatureFlag & 256) == 256)
                    this.txtToolSchlichtenUebermass.Enabled = true; //13.01.2009
            }
            // Sicherheitsabstand
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SichAbstand)
            {
                txtSicherheitsabstand.Enabled = false;
                txtSicherheitsabstand.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SichAbstand);
            }
            else
            {
                // The open safety distance and the fill overlap and angle fields below are enabled
                // with no further conditions.
                txtSicherheitsabstand.Enabled = true;
            }
            // Überlappungsfaktor
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.FillULFaktor)
            {
                txtUeberlFaktor.Enabled = false;
                txtUeberlFaktor.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.FillULFaktor);
            }
            else
            {
                txtUeberlFaktor.Enabled = true;
            }
            // Winkel
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.FillWinkel)
            {
                txtWinkel.Enabled = false;
                txtWinkel.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.FillWinkel);
            }
            else
            {
                txtWinkel.Enabled = true;
            }
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.PulsfunktionAktiv)
            {
                // Only the checkbox's enabled state follows the group; its checked state is not
                // taken from Technologie here.
                this.chkPulsfktAktiv.Enabled = false; //2.0.00.39
            }
            else
            {
                this.chkPulsfktAktiv.Enabled = true;
            }
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Pulsabstand)
            { //.110
                txtPulsabstand.Enabled = false;
                txtPulsabstand.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Pulsabstand);
            }
            else
            {
                txtPulsabstand.Enabled = true;
            }
            // ZNullpunktVersch
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.ZNullpunktversch)
            {
                txtZNullpunktVersch.Enabled = false;
                txtZNullpunktVersch.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.ZNullpunktVersch);
            }
            else
            {
                txtZNullpunktVersch.Enabled = true;
            }
            // SchlichtHoeheRadZustellung
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SchlichtHoeheRadZustellung)
            {
                // txtSchlichhoehe is also handled by the finishing allowance block above, and this
                // later block decides its final state. When both flags are set, its text ends up
                // showing SchlichtHoeheRadZustellung.
                txtSchlichhoehe.Enabled = false;
                txtSchlichhoehe.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SchlichtHoeheRadZustellung);
            }
            else
            {
                // Here the box is enabled whatever the FeatureFlag test above decided.
                txtSchlichhoehe.Enabled = true;
            }

            // Bearbeitungsrichtung
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung)
                cboBearbeitungsrichtung.Enabled = false;
            else
                cboBearbeitungsrichtung.Enabled = true;

            // This runs after all the field blocks above, so anything AlleEingabefelderSperren or
            // AlleEingabefelderEntsperren changes takes precedence over them. The dosing, dwell
            // and reduction blocks below run afterwards, so they still apply their own state.
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
            {
                AlleEingabefelderSperren();
            }
            else
            {
                AlleEingabefelderEntsperren();
            }

            // Dosierzeit
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DosierZeit)
            {
                this.txtDosierZeit.Enabled = false;
                // The stored value is multiplied by 0.055 and shown with one decimal: a stored 100
                // shows as 5.5 and a stored 20 as 1.1.
                txtDosierZeit.Text = string.Format(CultureInfo.InvariantCulture, "{0:F1}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DosierZeit * 0.055);
            }
            else
            {
                this.txtDosierZeit.Enabled = true;
            }
            // DWarteZeit
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DWarteZeit)
            {
                this.txtDWarteZeit.Enabled = false;
                // The same 0.055 scaling and one-decimal format as the dosing time above.
                txtDWarteZeit.Text = string.Format(CultureInfo.InvariantCulture, "{0:F1}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DWarteZeit * 0.055);
            }
            else
            {
                this.txtDWarteZeit.Enabled = true;
            }
            // Reduzierwert
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Reduzierwert)
            {
                this.txtReduzierwert.Enabled = false;
                // Unlike its neighbours, the reduction value is shown unscaled with three
                // decimals.
                txtReduzierwert.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Reduzierwert);
            }
            else
            {
                this.txtReduzierwert.Enabled = true;
            }
            // Zeitreduzierung für Randbereiche
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Verweilzeit)
            {
                this.txtVerweilzeit.Enabled = false;
                // The same 0.055 scaling and one-decimal format as the dosing and dwell times.
                txtVerweilzeit.Text = string.Format(CultureInfo.InvariantCulture, "{0:F1}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Verweilzeit * 0.055);
            }
            else
            {
                this.txtVerweilzeit.Enabled = true;
            }

        }

        // Gruppentechnologie  - ent-sperrt alle Eingabefelder
        public void Gruppentechnologie__Eingabefelder_entsperren()
        {
            // This method first unlocks through the shared helper, then sets each control
            // explicitly. Unlike the group method, it has no early return and reads no group data.
            AlleEingabefelderEntsperren();

            // cboBearbeitungseinheit is set only in this method. txtSpannung is not set here at
            // all, so a voltage box locked by a group keeps that state unless
            // AlleEingabefelderEntsperren changes it.
            cboBearbeitungseinheit.Enabled = true;    // Bearbeitungseinheit
            // The tool list and diameter label follow the same three switches as in the group
            // method, so the list is shown and can be edited only when one of them is on.
            if (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzWechsel || DAT.A.CheckWzKorrEinf_aktiv)
            {
                cboTool.Enabled = true;
                cboTool.Visible = true;
                labDurchmesser.Visible = false;
            }
            else
            {
                cboTool.Enabled = false;
                cboTool.Visible = false;
                labDurchmesser.Visible = true;
            }
            txtBAE_Drehzahl.Enabled = true;        // Drehzahl
            txtToolVorschub.Enabled = true;        // Vorschub 
            // Besides the tool list, the Z feed is the one field here that can end up disabled,
            // because it stays tied to UseVGZActive.
            if (DAT.A.UseVGZActive) txtToolVorschubZ.Enabled = true;  // Vorschub-Z
            else txtToolVorschubZ.Enabled = false;
            txtToolZustellung.Enabled = true;      // Zustellung
            txtToolTiefe.Enabled = true;           // Tiefe
            // With any tool check switch on, the diameter box is left untouched, as in the group
            // method.
            if (!DAT.A.CheckWzKorrErw_aktiv && !DAT.A.CheckWzWechsel && !DAT.A.CheckWzKorrEinf_aktiv) txtToolDurchmesser.Enabled = true;          // Werkzeugdurchmesser
            txtDurchmGewWerkzFase.Enabled = true;  // Durchmesser des Gewindewerkzeugs bzw Durchmessr für Fase
            cboWinkelFase.Enabled = true;          // Anfasungswinkel
            cboBearbeitung.Enabled = true;         // Bearbeitungsart
            this.btnTechnoTyp.Enabled = true;      // Button
            cboBahnkorrektur.Enabled = true;       // Bahnkorrektur
            this.btnTechnoBahn.Enabled = true;     // Button
            // These three finishing boxes are enabled here but are not set by the group method.
            this.tbxSchlichtHoehe.Enabled = true;
            this.tbxDrehzahlSchlichten.Enabled = true;
            this.tbxVorschubSchlichten.Enabled = true;
            txtSicherheitsabstand.Enabled = true;     // Sicherheitsabstand
            txtUeberlFaktor.Enabled = true;           // Überlappungsfaktor
            txtWinkel.Enabled = true;                 // Winkel
            chkPulsfktAktiv.Enabled = true;
            txtPulsabstand.Enabled = true;
            txtZNullpunktVersch.Enabled = true;       // Z-Nullpunktverschiebung
            txtSchlichhoehe.Enabled = true;
            cboBearbeitungsrichtung.Enabled = true;         // BEarbeitungsrichtung
            this.txtDosierZeit.Enabled = true;
            this.txtDWarteZeit.Enabled = true;
            this.txtReduzierwert.Enabled = true;
            this.txtVerweilzeit.Enabled = true;
        }

    }

}
