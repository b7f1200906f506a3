/*
 * Locks or unlocks the turning-technology input fields of the editor form, based on a CAD group's
 * technology definition for the current file and its active plane. The group method reads each
 * Technologie_Def flag in turn. A set flag disables the matching control, and for most numeric
 * fields it also writes the group's stored Technologie value into that control, formatted with the
 * invariant culture. A clear flag usually enables the field, though several fields also depend on
 * shared DAT.A switches, the operating mode or the master form's thread buttons. The unlock method
 * reopens the turning fields without looking at any group.
 */
using AForge.Video;
using AForge.Video.DirectShow;
using Microsoft.VisualBasic;
using System.IO.Ports;
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace nccad
{
	public partial class frmTechnologiedateneditor_erw : Form
	{
		/// <summary>
		/// Gruppennummer and the file's ActivePlane together index the two-dimensional group array
		/// of DAT.A.FileNr. Each block below reads the same group entry again, so later blocks see
		/// any change made to that data by the calls in the middle.
		/// </summary>
		public void Gruppentechnologie__definierte_Eingabefelder_Drehen_sperren(int Gruppennummer)
		{
            //
            // Diese Funktion setzt, abhängig von den Einstellungen, die einzelnen Eingabefelder im Editor auf Inaktiv
            //

			// Wenn die Gruppe für die Bearbeitung geladen wurde dann keine Aktion
			if (frmMaster.Gruppe_geladen_f_Bearbeitung > 0)
				return;

			// When the group fixes the tool number, the tool list is locked. Only its visibility
			// still depends on the three tool options (extended correction, tool change, simple
			// correction); with none of them on, the diameter label is shown in its place.
			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Werkzeugnummer)
			{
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
                KorrekturspKontextMenue(DAT.A.CheckWzWechsel);

				// With magazine positions on a machine that is not a lathe, tool change on and
				// either correction option active, the stored tool number is translated to a list
				// position through GetListIndexFromWzIndex. Otherwise the tool number is used
				// directly as the list index, so tool 3 selects entry 3.
				if (!DAT.A.IsDrehBank && DAT.A.DevFlagMagPos && (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzKorrEinf_aktiv) && DAT.A.CheckWzWechsel)
					cboTool.SelectedIndex = GetListIndexFromWzIndex(DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Werkzeugnummer);
				else
					cboTool.SelectedIndex = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Werkzeugnummer;
			}
			else
			{

				// If the tool is not fixed, the list is editable only when one of the three tool
				// options is on. Otherwise the diameter label replaces it, as in the locked case.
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
                KorrekturspKontextMenue(DAT.A.CheckWzWechsel);

				// With a free tool choice, the selection always returns to the first list entry.
				cboTool.SelectedIndex = 0;
			}

			// A locked value is shown with three decimals and a point separator whatever the
			// user's locale, so 12.5 appears as 12.500.
			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.VorschubZ)
			{
				txtToolVorschubZ.Enabled = false;
				txtToolVorschubZ.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.VorschubZ);
			}
			else
			{
				// With the VGZ option active, an unlocked Z feed is always editable.
				if (DAT.A.UseVGZActive)
				{
					txtToolVorschubZ.Enabled = true;
				}
				else
				{
					// Without VGZ, the Z feed is disabled unless the first marked object has type
					// 103 or 104. When nothing is marked, object 0 is checked instead. For types
					// 103 and 104 the field keeps its previous Enabled state.
					if (DAT.A.Marked_Objects[1] > 0)
					{
						if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ != 104 && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ != 103)
						{
							txtToolVorschubZ.Enabled = false;
						}
					}
					else
					{
						if (DAT.A.CAD_Daten[DAT.A.FileNr][Convert.ToInt32(0)].Typ != 104 && DAT.A.CAD_Daten[DAT.A.FileNr][Convert.ToInt32(0)].Typ != 103)
						{
							txtToolVorschubZ.Enabled = false;
						}
					}
				}
			}

			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Vorschub)
			{
				txtToolVorschub.Enabled = false;
				txtToolVorschub.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Vorschub);
			}
			else
			{
				// An unlocked feed is editable unless the inner or outer thread button on the
				// master form is checked. With a thread button checked, the feed is disabled
				// except in operating mode 3, where its state is left unchanged.
				if (!myMaster.btnCADGewindeInnen.Checked && !myMaster.btnCADGewindeAussen.Checked)
				{
					txtToolVorschub.Enabled = true;
				}
				else
				{
					if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 3)
					{
						txtToolVorschub.Enabled = false;
					}
				}
			}
      if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Zustellung)
      {
				txtToolZustellung.Enabled = false;
				txtToolZustellung.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Zustellung);
			}
			else
			{
				txtToolZustellung.Enabled = true;
			}

			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Werkzeugdurchmesser)
			{
				txtToolDurchmesser.Enabled = false;
				txtToolDurchmesser.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Werkzeugdurchmesser);
			}
			else
			{
				// An unlocked diameter is editable only when none of the three tool options is on.
				if (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzWechsel || DAT.A.CheckWzKorrEinf_aktiv)
				{
					txtToolDurchmesser.Enabled = false;
				}
				else
				{
					txtToolDurchmesser.Enabled = true;
				}
        			    // KorrekturspKontextMenue receives the tool-change flag here, as it does
        			    // in both tool branches above, so it can run up to twice in one call.
        			    KorrekturspKontextMenue(DAT.A.CheckWzWechsel);
			}

			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp)
			{
				cboBearbeitung.Enabled = false;
				btnTechnoTyp.Enabled = false;
			}
			else
			{
				cboBearbeitung.Enabled = true;
				btnTechnoTyp.Enabled = true;
			}

			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Spindeldrehzahl)
			{
				// The spindle speed is formatted without decimals, which rounds: 1499.6 appears as
				// 1500.
				txtBAE_Drehzahl.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Spindeldrehzahl);
				txtBAE_Drehzahl.Enabled = false;
			}
			else
				txtBAE_Drehzahl.Enabled = true;

			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur)
			{
				cboBahnkorrektur.Enabled = false;
				btnTechnoBahn.Enabled = false;
			}
			else
			{
				cboBahnkorrektur.Enabled = true;
				btnTechnoBahn.Enabled = true;
			}
			// This is called after the path-correction controls are set, so it sees their final
			// Enabled state; the lists it selects in are filled first, and a part loaded for
			// editing shows its own machining.
			BearbeitungDrehenBefuellen();
			BearbeitungBahnkorrekturDrehen_zu_neuesElement(Gruppennummer);
			// A value of zero or less means no drawing part is loaded for editing, so the
			// assignment from the calls above stands.
			if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
				Bearbeitung_zuweisen_Drehen(frmMaster.Zeichnungsteil_geladen_f_Bearbeitung);

			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SchlichtenAufmass)
			{
				txtSchlichhoehe.Enabled = false;
				txtSchlichhoehe.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SchlichtenAufmass);
			}
			else
			{
				// Feature bit 256 gates editing: for example, a FeatureFlag of 260 contains 256
				// and enables the field. Without the bit, the field keeps its current Enabled
				// state.
				if ((DAT.A.CustSet.FeatureFlag & 256) == 256)	txtSchlichhoehe.Enabled = true;
			}

			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SchlichtenUebermass)
			{
				txtToolSchlichtenUebermass.Enabled = false;
				txtToolSchlichtenUebermass.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SchlichtenUebermass);
			}
			else
			{
				// Uses the same bit-256 rule as the finishing allowance above.
				if ((DAT.A.CustSet.FeatureFlag & 256) == 256)	txtToolSchlichtenUebermass.Enabled = true;
			}

			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SichAbstand)
			{
				txtSicherheitsabstand.Enabled = false;
				txtSicherheitsabstand.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SichAbstand);
			}
			else
			{
				txtSicherheitsabstand.Enabled = true;
			}

			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SichAbstandZ)
			{
				txtSichAbstZ.Enabled = false;
				txtSichAbstZ.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SichAbstandZ);
			}
			else
			{
				txtSichAbstZ.Enabled = true;
			}

			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Versatz)
			{
				txtVersatz.Enabled = false;
				txtVersatz.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Versatz);
			}
			else
			{
				txtVersatz.Enabled = true;
			}

			// txtSchlichhoehe is also set by the SchlichtenAufmass block. Because this block runs
			// later, it decides the final Enabled state, so a clear radial-infeed flag enables the
			// field even when SchlichtenAufmass locked it or bit 256 is missing. The text is
			// replaced only when this flag is set.
			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SchlichtHoeheRadZustellung)
			{
				txtSchlichhoehe.Enabled = false;
				txtSchlichhoehe.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SchlichtHoeheRadZustellung);
			}
			else
			{
				txtSchlichhoehe.Enabled = true;
			}

			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Rueckstellmass)
			{
				txtRueckstellmass.Enabled = false;
				txtRueckstellmass.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Rueckstellmass);
			}
			else
			{
				txtRueckstellmass.Enabled = true;
			}

			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.ZNullpunktversch)
			{
				txtZNullpunktVersch.Enabled = false;
				txtZNullpunktVersch.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.ZNullpunktVersch);
			}
			else
			{
				txtZNullpunktVersch.Enabled = true;
			}

  		// The two U-axis speed fields are handled only in operating mode 3. In any other mode they
  		// keep whatever state they already had.
  		if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
       {
	 			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DrehzahlU)
	 			{
		 			txtDrehzahlUAchseSchruppen.Enabled = false;
		 			// Like the spindle speed, the U-axis roughing and finishing speeds are shown
		 			// as whole numbers.
		 			txtDrehzahlUAchseSchruppen.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DrehzahlU_Schruppen);
		 			txtDrehzahlUAchseSchlichten.Enabled = false;
		 			txtDrehzahlUAchseSchlichten.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DrehzahlU_Schlichten);
	 			}
	 			else
	 			{
		 			// A chained assignment enables both U-axis speed fields together.
		 			txtDrehzahlUAchseSchruppen.Enabled = txtDrehzahlUAchseSchlichten.Enabled = true;
	 			}
			}

			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung)
			{
				cboBearbeitungsrichtung.Enabled = false;
			}
			else
			{
				cboBearbeitungsrichtung.Enabled = true;
			}

  		// The U-axis rotation direction follows the same mode-3 rule as the U-axis speeds.
  		if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
      {
	 			if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DrehrichtungU)
	 			{
		 			cboDrehrichtungU.Enabled = false;
	 			}
	 			else
	 			{
		 			cboDrehrichtungU.Enabled = true;
	 			}
			}

		}

		/// <summary>
		/// Checks neither a group nor a loaded part. Most turning fields are enabled
		/// unconditionally. The tool list, diameter and Z feed follow the option flags instead, and
		/// the angle and overlap-factor fields are disabled on every call.
		/// </summary>
		public void Gruppentechnologie__Eingabefelder_Drehen_entsperren()
		{
            //
            // Diese Funktion setzt die Eingabefelder für das Drehen auf Aktiv
            //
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
            KorrekturspKontextMenue(DAT.A.CheckWzWechsel);
      txtToolVorschub.Enabled = true;
      txtToolZustellung.Enabled = true;
      txtToolTiefe.Enabled = true;
      txtBAE_Drehzahl.Enabled = true;
      // The diameter is only ever enabled here. With any tool option active, it keeps its previous
      // state rather than being switched off.
      if ((!DAT.A.CheckWzKorrErw_aktiv && !DAT.A.CheckWzWechsel && !DAT.A.CheckWzKorrEinf_aktiv))
        txtToolDurchmesser.Enabled = true;
      cboBearbeitung.Enabled = true;
      btnTechnoTyp.Enabled = true;
      cboBahnkorrektur.Enabled = true;
      btnTechnoBahn.Enabled = true;
      // Unlike the group method, this sets the Z feed in both directions according to VGZ alone,
      // with no check of marked-object types.
      if (DAT.A.UseVGZActive)
        txtToolVorschubZ.Enabled = true;
      else
        txtToolVorschubZ.Enabled = false;
      txtToolVorschub.Enabled=true;
      tbxSchlichtHoehe.Enabled = true;
      tbxDrehzahlSchlichten.Enabled = true;
      tbxVorschubSchlichten.Enabled = true;
      txtSicherheitsabstand.Enabled = true;
      txtSichAbstZ.Enabled = true;
      txtVersatz.Enabled = true;
      // Angle and overlap factor end up disabled after every call of this method, even if they
      // were editable before.
      txtWinkel.Enabled = false;
      txtUeberlFaktor.Enabled = false;
      txtSchlichhoehe.Enabled = true;
      txtRueckstellmass.Enabled = true;
      txtSpannung.Enabled = true;
      txtZNullpunktVersch.Enabled = true;
      txtDrehzahlUAchseSchruppen.Enabled = txtDrehzahlUAchseSchlichten.Enabled = true;
      cboBearbeitungsrichtung.Enabled = true;
      // The U-axis direction and speed fields are enabled here regardless of operating mode,
      // whereas the group method touches them only in mode 3.
      cboDrehrichtungU.Enabled = true;
      txtDosierZeit.Enabled = true;
      txtDWarteZeit.Enabled = true;
		}

	}
}
