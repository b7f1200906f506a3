/*
 * Applies the values from the drawing-part and technology dialogs to the current file's CAD data
 * when the user confirms an edit or a newly drawn object. The single method Aenderung_uebernehmen
 * first checks BAEDrehzahlPruefen. It then writes a loaded plane (mode 3 only) or a loaded group,
 * including the group's technology, into DAT.A. After that it either stores an edited drawing part
 * under its own index or saves a new object with CADObjektSave(-1). Transform and generator tools
 * leave early after refreshing the data and clearing the temporary drawing array; all other paths
 * end in a common tail that clears work values, flags the file for saving, sets the status texts
 * of the still active tool and resets the work object in slot 0. State is shared through form
 * fields and the global DAT.A, so the order of the resets decides what the next input starts from.
 */
using System;

namespace nccad
{
	partial class frmMaster
	{
		/// <summary>
		/// Takes no arguments; everything it reads comes from form fields, the dialogs and DAT.A.
		/// Plane and group editing exclude each other, and a loaded plane wins when both indices
		/// are set. The drawing-part handling below runs after either of them.
		/// </summary>
		public void Aenderung_uebernehmen()
		{
			// Gate for the whole method: on false no data, tree, flag or status text is touched
			// and the dialogs keep their contents.
			if (BAEDrehzahlPruefen()) {
				// A plane index above 0 means a plane is loaded; index 0 is never treated as an
				// editable plane here.
				if (Ebene_geladen_f_Bearbeitung > 0) {
					// Plane values are written only in operating mode 3. In any other mode this
					// branch stores nothing, but the drawing-part steps further down still run.
					if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) {
						// The record stores the same number it is indexed by, so Nr equals its
						// slot after this write.
						DAT.A.CAD_Planes[DAT.A.FileNr][Ebene_geladen_f_Bearbeitung].Nr = Ebene_geladen_f_Bearbeitung;
						// The name is taken as typed; this code makes no check for an empty name.
						DAT.A.CAD_Planes[DAT.A.FileNr][Ebene_geladen_f_Bearbeitung].Name = DialogZeichnungsteil.txtEbeneName.Text;
						// The plane's numeric fields are parsed straight from the dialog text with
						// StringToDouble, without the Pruefe_String check used for the group
						// technology below.
						DAT.A.CAD_Planes[DAT.A.FileNr][Ebene_geladen_f_Bearbeitung].HilfsliniePosY = myStrUtls.StringToDouble(DialogZeichnungsteil.txtPosYHilfslinie.Text);
						DAT.A.CAD_Planes[DAT.A.FileNr][Ebene_geladen_f_Bearbeitung].Technologie.StartwinkelU = myStrUtls.StringToDouble(DialogZeichnungsteil.txtStartwinkelU.Text);
						DAT.A.CAD_Planes[DAT.A.FileNr][Ebene_geladen_f_Bearbeitung].Technologie.WinkelVersatzU = myStrUtls.StringToDouble(DialogZeichnungsteil.txtWinkelVersatzU.Text);
						// The count goes through StringToDouble like the other fields here and is
						// truncated to an integer.
						DAT.A.CAD_Planes[DAT.A.FileNr][Ebene_geladen_f_Bearbeitung].Technologie.GesamtAnzahlU = (int)myStrUtls.StringToDouble(DialogZeichnungsteil.txtAnzahl.Text);
						// Setting both selection fields to -1 leaves neither a group nor a plane
						// selected before the tree is rebuilt.
						DAT.A.CAD_Group_Select = -1;
						DAT.A.CAD_Plane_Select = -1;
						myTreeFunk.CADTreeFill(1);
						Flag_CAD_Changed = true;
						// Runs after the tree refill, with the index of the plane just edited.
						myTreeFunk.BezPunktAutomatischSetzen(Ebene_geladen_f_Bearbeitung);
					}
				} else if (Gruppe_geladen_f_Bearbeitung >= 0) {
					// Undo_Save runs twice. Only the second call's return value is used: true
					// enables the undo button, and false leaves its enabled state unchanged.
					Undo_Save();
					bool saveUndo = Undo_Save();
					if (saveUndo) {
						btnUndo.Enabled = true;
					}
					// GrNr holds the edited group. Every write below goes to cell [GrNr,
					// ActivePlane] of the current file, so group data are kept per plane.
					int GrNr = 0;
					GrNr = Gruppe_geladen_f_Bearbeitung;
					// The group is selected only while its data are written; the selection is set
					// back to -1 after the technology has been passed on.
					DAT.A.CAD_Group_Select = Gruppe_geladen_f_Bearbeitung;
					// Nr receives CAD_Group_Select, which was just set to GrNr, so Nr ends up
					// equal to the group index.
					DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr = DAT.A.CAD_Group_Select;
					// The checkbox is inverted: a checked box stores Visible = false and an
					// unchecked box stores Visible = true.
					DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Visible = !DialogZeichnungsteil.chkGroupVisible.Checked;
					DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Gesperrt = DialogZeichnungsteil.chkGroupGesperrt.Checked;
					DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Name = DialogZeichnungsteil.txtGroupName.Text;
					// Saving through this dialog always marks the group active.
					DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Aktiv = true;
					// Each 0..255 channel of the picker's back colour is scaled to 0..1 by a float
					// division. For example, R = 51 gives 0.2 and R = 255 gives 1.0.
					DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.R = DialogZeichnungsteil.GroupColor.BackColor.R / 255f;
					DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.G = DialogZeichnungsteil.GroupColor.BackColor.G / 255f;
					DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.B = DialogZeichnungsteil.GroupColor.BackColor.B / 255f;
					DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.A = DialogZeichnungsteil.GroupColor.BackColor.A / 255f;
					// Modes 4 and 5 take no technology from the dialog; the else branch further
					// down passes only the visibility to the group's elements.
					if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 4 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 5) {
						//Technologie  der Gruppe speichern
						if (GrNr > 0) {
							// The combo index is mapped through IndexZuBae. A result of 0 or more
							// counts as defined; a negative result clears the flag but is itself
							// kept as the stored value.
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bearbeitungseinheit = DialogTechnologie.IndexZuBae(Convert.ToInt32(DialogTechnologie.cboBearbeitungseinheit.SelectedIndex));
							if (DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bearbeitungseinheit >= 0) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bearbeitungseinheit = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bearbeitungseinheit = false;
							}
							// Index 0 and the no-selection value -1 both count as undefined and
							// are normalised to -1. Only an index above 0 is stored as a defined
							// machining type.
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = Convert.ToInt32(DialogTechnologie.cboBearbeitung.SelectedIndex);
							if (DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp > 0) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = -1;
							}
							// Follows the same rule as the machining type: any value up to 0
							// becomes -1 with the flag cleared.
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = Convert.ToInt32(DialogTechnologie.cboBahnkorrektur.SelectedIndex);
							if (DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur > 0) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = -1;
							}
							// The text fields follow one pattern. If Pruefe_String accepts the
							// text, the parsed value is stored and the matching Technologie_Def
							// flag is set. Otherwise the flag is cleared and the value is set to a
							// fixed default, which is 0 for most fields.
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtBAE_Drehzahl.Text)) {
								// gültiger Text
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Spindeldrehzahl = (int)myStrUtls.StringToDouble((DialogTechnologie.txtBAE_Drehzahl.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Spindeldrehzahl = true;
							} else {
								// Unusable text stores 0, so only the flag tells an unusable entry
								// apart from a typed 0.
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Spindeldrehzahl = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Spindeldrehzahl = 0;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtSpannung.Text)) {
								// Parsed as a double and narrowed to float for storage.
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Spannung = (float)myStrUtls.StringToDouble((DialogTechnologie.txtSpannung.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Spannung = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Spannung = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Spannung = 0;
							}
							// The combo index is translated through ListIndexToWzIndex only when
							// all four switches have this combination; otherwise the raw list
							// index itself is stored as the tool number.
							if (	!DAT.A.IsDrehBank && DAT.A.DevFlagMagPos &&
								(DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzKorrEinf_aktiv) && DAT.A.CheckWzWechsel) {
								// ListIndexToWzIndex is indexed with the combo's SelectedIndex, so
								// it needs an entry for each list position that can be selected
								// here.
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Werkzeugnummer = DialogTechnologie.ListIndexToWzIndex[Convert.ToInt32(DialogTechnologie.cboTool.SelectedIndex)];
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Werkzeugnummer = Convert.ToInt32(DialogTechnologie.cboTool.SelectedIndex);
							}
							// A tool number of 0 or less is stored as 0 with the flag cleared;
							// only positive numbers count as a defined tool.
							if (DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Werkzeugnummer > 0) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Werkzeugnummer = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Werkzeugnummer = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Werkzeugnummer = 0;
							}
							// Uses the same text boxes and the same rule as the earlier speed and
							// voltage blocks; the values written here are the ones that remain.
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtBAE_Drehzahl.Text)) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Spindeldrehzahl = (int)myStrUtls.StringToDouble((DialogTechnologie.txtBAE_Drehzahl.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Spindeldrehzahl = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Spindeldrehzahl = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Spindeldrehzahl = 0;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtSpannung.Text)) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Spannung = (float)myStrUtls.StringToDouble((DialogTechnologie.txtSpannung.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Spannung = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Spannung = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Spannung = 0;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtToolVorschub.Text)) {
								// gültiger Text
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Vorschub = myStrUtls.StringToFloat((DialogTechnologie.txtToolVorschub.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Vorschub = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Vorschub = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Vorschub = (float)0;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtToolVorschubZ.Text)) {
								// gültiger Text
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.VorschubZ = myStrUtls.StringToFloat((DialogTechnologie.txtToolVorschubZ.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.VorschubZ = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.VorschubZ = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.VorschubZ = (float)0;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtToolZustellung.Text)) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Zustellung = myStrUtls.StringToDouble(DialogTechnologie.txtToolZustellung.Text);
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Zustellung = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Zustellung = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Zustellung = (double)0;
							}
							// The chained assignment gives the value and its Def flag the same
							// checkbox state, so an unchecked box also marks the finishing pass as
							// undefined.
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.mitSchlichtgang = DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.mitSchlichtgang = DialogTechnologie.cbxMitSchlichtgang.Checked;
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.tbxDrehzahlSchlichten.Text)) {
								// Unlike the other spindle speeds, this one is parsed with
								// StringToInt32 rather than as a truncated double.
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SpindeldrehzahlSchlichten = myStrUtls.StringToInt32(DialogTechnologie.tbxDrehzahlSchlichten.Text);
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SpindeldrehzahlSchlichten = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SpindeldrehzahlSchlichten = 0;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SpindeldrehzahlSchlichten = false;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.tbxVorschubSchlichten.Text)) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.VorschubSchlichten = myStrUtls.StringToFloat(DialogTechnologie.tbxVorschubSchlichten.Text);
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.VorschubSchlichten = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.VorschubSchlichten = 0;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.VorschubSchlichten = false;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.tbxSchlichtHoehe.Text)) {
								// The finishing allowance in this field and the
								// SchlichtenUebermass further down are stored separately.
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SchlichtenAufmass = myStrUtls.StringToDouble(DialogTechnologie.tbxSchlichtHoehe.Text);
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SchlichtenAufmass = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SchlichtenAufmass = 0;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SchlichtenAufmass = false;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtToolTiefe.Text)) {
								// gültiger Text
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Tiefe = myStrUtls.StringToDouble((DialogTechnologie.txtToolTiefe.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Tiefe = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Tiefe = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Tiefe = (double)0;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtToolDurchmesser.Text)) {
								// gültiger Text
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Werkzeugdurchmesser = myStrUtls.StringToDouble((DialogTechnologie.txtToolDurchmesser.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Werkzeugdurchmesser = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Werkzeugdurchmesser = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Werkzeugdurchmesser = (double)0;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtDurchmGewWerkzFase.Text)) {
								// gültiger Text
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DurchmWerkzeugFase = myStrUtls.StringToDouble((DialogTechnologie.txtDurchmGewWerkzFase.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DurchmWerkzeugFase = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DurchmWerkzeugFase = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DurchmWerkzeugFase = (double)0;
							}
							// WinkelFase keeps the raw combo index. Only -1 (no selection) counts
							// as undefined, and that -1 stays in the value.
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.WinkelFase = Convert.ToInt32(DialogTechnologie.cboWinkelFase.SelectedIndex);
							if (DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.WinkelFase >= 0) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.WinkelFase = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.WinkelFase = false;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtSicherheitsabstand.Text)) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SichAbstand = myStrUtls.StringToDouble((DialogTechnologie.txtSicherheitsabstand.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SichAbstand = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SichAbstand = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SichAbstand = (double)0;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtSichAbstZ.Text)) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SichAbstandZ = myStrUtls.StringToDouble((DialogTechnologie.txtSichAbstZ.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SichAbstandZ = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SichAbstandZ = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SichAbstandZ = (double)0;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtVersatz.Text)) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Versatz = myStrUtls.StringToDouble((DialogTechnologie.txtVersatz.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Versatz = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Versatz = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Versatz = (double)0;
							}
							// If the pulse distance text is unusable, the value falls back to 5
							// rather than 0.
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtPulsabstand.Text)) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Pulsabstand = myStrUtls.StringToDouble((DialogTechnologie.txtPulsabstand.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Pulsabstand = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Pulsabstand = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Pulsabstand = (double)5;
							}
							// The pulse checkbox sets both the value and its flag. When it is off,
							// the pulse-distance flag is cleared afterwards even if a valid
							// distance was typed; the distance value itself stays stored.
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.PulsfunktionAktiv = DialogTechnologie.chkPulsfktAktiv.Checked;
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.PulsfunktionAktiv = DialogTechnologie.chkPulsfktAktiv.Checked;
							if (!DialogTechnologie.chkPulsfktAktiv.Checked) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Pulsabstand = false;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtZNullpunktVersch.Text)) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.ZNullpunktVersch = myStrUtls.StringToDouble((DialogTechnologie.txtZNullpunktVersch.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.ZNullpunktversch = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.ZNullpunktversch = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.ZNullpunktVersch = 0;
							}
							// The U-axis speeds are read only in mode 3; in other modes the stored
							// U speeds and their flag keep their previous values.
							if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) {
								if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtDrehzahlUAchseSchruppen.Text)) {
									// The text is read as a double and truncated. A decimal such as
									// "12.5" is stored as 12.
									DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DrehzahlU_Schruppen = (int)myStrUtls.StringToDouble(DialogTechnologie.txtDrehzahlUAchseSchruppen.Text);
									// A usable roughing speed marks the shared DrehzahlU flag as
									// defined. With NCCADVERSION below 2 the finishing speed
									// becomes a copy of it, so 800 in the field stores 800 for
									// both.
									DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DrehzahlU = true;
									if (DAT.A.NCCADVERSION < 2) {
										DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DrehzahlU_Schlichten = DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DrehzahlU_Schruppen;
									}
								} else {
									// Unusable roughing text clears the flag and sets the roughing
									// speed to 0; below version 2 the finishing speed is also set
									// to 0.
									DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DrehzahlU = false;
									DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DrehzahlU_Schruppen = 0;
									if (DAT.A.NCCADVERSION < 2) {
										DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DrehzahlU_Schlichten = 0;
									}
								}
								// The finishing U speed shares the DrehzahlU flag with the
								// roughing speed. From version 2 on this block decides the flag;
								// below version 2 the values set above are kept.
								if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtDrehzahlUAchseSchlichten.Text) && DAT.A.NCCADVERSION >= 2) {
									// Truncated in the same way as the roughing speed.
									DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DrehzahlU_Schlichten = (int)myStrUtls.StringToDouble(DialogTechnologie.txtDrehzahlUAchseSchlichten.Text);
									DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DrehzahlU = true;
								} else if (DAT.A.NCCADVERSION >= 2) {
									// From version 2 on, an unusable finishing text clears the
									// shared DrehzahlU flag, even when a valid roughing speed was
									// stored just above.
									DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DrehzahlU = false;
									DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DrehzahlU_Schlichten = 0;
								}
							}
							//Bearbeitungsbahnkorrektur - Mode1, 3, 4, 6
							if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6) {
								DialogTechnologie.GruppenTech_BearbeitungBahnkorrektur_speichern(GrNr);
							} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5) {
								DialogTechnologie.GruppenTechDrehen_BearbeitungBahnkorrektur_speichern(GrNr);
							} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) {
								if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1) {
									DialogTechnologie.GruppenTechDrehkontur_BearbeitungBahnkorrektur_speichern(GrNr);
								} else {
									DialogTechnologie.GruppenTech_BearbeitungBahnkorrektur_speichern(GrNr);
								}
							}
							// This field is checked with IsNumericDouble instead of Pruefe_String;
							// non-numeric text stores 0 with the flag cleared.
							if (KOSY_UTILS.StringUtils.IsNumericDouble(DialogTechnologie.txtToolSchlichtenUebermass.Text)) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SchlichtenUebermass = myStrUtls.StringToDouble(DialogTechnologie.txtToolSchlichtenUebermass.Text);
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SchlichtenUebermass = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SchlichtenUebermass = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SchlichtenUebermass = (double)0;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtUeberlFaktor.Text)) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.FillULFaktor = myStrUtls.StringToDouble((DialogTechnologie.txtUeberlFaktor.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.FillULFaktor = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.FillULFaktor = false;
								// For the overlap factor, unusable text falls back to 50 rather
								// than 0.
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.FillULFaktor = (double)50;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtWinkel.Text)) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.FillWinkel = myStrUtls.StringToDouble((DialogTechnologie.txtWinkel.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.FillWinkel = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.FillWinkel = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.FillWinkel = (double)0;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtSchlichhoehe.Text)) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SchlichtHoeheRadZustellung = myStrUtls.StringToDouble((DialogTechnologie.txtSchlichhoehe.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SchlichtHoeheRadZustellung = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SchlichtHoeheRadZustellung = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SchlichtHoeheRadZustellung = (double)0;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtRueckstellmass.Text)) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Rueckstellmass = myStrUtls.StringToDouble((DialogTechnologie.txtRueckstellmass.Text));
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Rueckstellmass = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Rueckstellmass = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Rueckstellmass = (double)0;
							}
							// The relay and DIN settings have no undefined state. Their flags are
							// always set, and the values come from the form's own fields
							// RelaisVor, RelaisNach, DinVorOffen, DinVorGeschl, DinNachOffen,
							// DinNachGeschl and DosRelVor, not from a dialog control.
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.RelaisVor = true;
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.RelaisVor = RelaisVor;
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.RelaisNach = true;
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.RelaisNach = RelaisNach;
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DinVorOffen = true;
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DINvorherOffen = DinVorOffen;
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DinVorGeschl = true;
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DINvorherGeschl = DinVorGeschl;
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DinNachOffen = true;
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DINnachherOffen = DinNachOffen;
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DinNachGeschl = true;
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DINnachherGeschl = DinNachGeschl;
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DosRelVor = true;
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DosRelVor = DosRelVor;
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtDosierZeit.Text)) {
								// The entered number is divided by 0.055 and truncated to short.
								// For example, an input of 1 gives 1 / 0.055 ≈ 18.18, which is
								// stored as 18.
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DosierZeit = (short)(myStrUtls.StringToDouble((DialogTechnologie.txtDosierZeit.Text)) / 0.055);
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DosierZeit = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DosierZeit = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DosierZeit = 0;
							}
							if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtDWarteZeit.Text)) {
								// Scaled by 0.055 and truncated in the same way as the dosing
								// time.
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DWarteZeit = (short)(myStrUtls.StringToDouble((DialogTechnologie.txtDWarteZeit.Text)) / 0.055);
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DWarteZeit = true;
							} else {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DWarteZeit = false;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DWarteZeit = 0;
							}
							//Bearbeitungsrichtung - Mode1, 3, 4, 6
							if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6) {
								DialogTechnologie.GruppenTech_Bearbeitungsrichtung_speichern(GrNr);
							} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5) {
								DialogTechnologie.GruppenTechDrehen_Bearbeitungsrichtung_speichern(GrNr);
							} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) {
								if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1) {
									DialogTechnologie.GruppenTechDrehen_Bearbeitungsrichtung_speichern(GrNr);
								} else {
									DialogTechnologie.GruppenTech_Bearbeitungsrichtung_speichern(GrNr);
								}
							}
							// Only mode 3 on plane 1 also saves the U rotation direction.
							if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) {
								if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1) {
									DialogTechnologie.GruppenTechDrehrichtungU_speichern(GrNr);
								}
							}
							// STOPHandb and TascheMitInseln are copied for every version.
							// Tiefenregelung is copied only when NCCADVERSION is above 2 and
							// otherwise keeps its old value.
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.STOPHandb = DialogTechnologie.chkStopHandb.Checked;
							if (DAT.A.NCCADVERSION > 2) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Tiefenregelung = DialogTechnologie.chkTiefenregelung.Checked;
							}
							DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln = DialogTechnologie.chkTascheMitInseln.Checked;
							// Helix plunging, AnAbfahren and the plunge overlap factor are taken
							// for every NCCADVERSION except exactly 2.
							if (!(DAT.A.NCCADVERSION == 2)) {
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.HelixEintauchen = DialogTechnologie.chkHelix.Checked;
								DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.AnAbfahren = DialogTechnologie.chkAnAbfahren.Checked;
								if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtUeberlappfakEintauchen.Text)) {
									// The factor is clamped to 10..90, so 95 becomes 90 and 4
									// becomes 10. Unusable text leaves the stored factor
									// unchanged, and no Def flag exists for it here.
									DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.UeberlappFakEintauchen = System.Math.Max(10, System.Math.Min(90, myStrUtls.StringToDouble(DialogTechnologie.txtUeberlappfakEintauchen.Text)));
								}
							}
							// The reduction value and dwell time are read only for machining combo
							// indices 8, 9 and 10; for every other type both keep whatever they
							// held before.
							if ((DialogTechnologie.cboBearbeitung.SelectedIndex == 8 || DialogTechnologie.cboBearbeitung.SelectedIndex == 9 || DialogTechnologie.cboBearbeitung.SelectedIndex == 10)) {
								if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtReduzierwert.Text)) {
									DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Reduzierwert = myStrUtls.StringToDouble(DialogTechnologie.txtReduzierwert.Text);
									DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Reduzierwert = true;
								} else {
									DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Reduzierwert = false;
									DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Reduzierwert = 0;
								}
								if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtVerweilzeit.Text)) {
									// The dwell time is divided by 0.055 and truncated to short,
									// the same as the dosing time.
									DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Verweilzeit = (short)(myStrUtls.StringToDouble(DialogTechnologie.txtVerweilzeit.Text) / 0.055);
									DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Verweilzeit = true;
								} else {
									DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Verweilzeit = false;
									DAT.A.CAD_Groups[DAT.A.FileNr][GrNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Verweilzeit = 0;
								}
							}
						}
						// Passes the group's technology on to its elements. This runs for every
						// group outside modes 4 and 5, including group 0, whose technology was not
						// changed above.
						DialogTechnologie.Technologie_Gruppe_zu_Gruppenelementen(GrNr);
					} else {
						// In modes 4 and 5 only the group's visibility is passed on to its
						// elements.
						Sichtbarkeit_Gruppe_zu_Gruppenelementen(GrNr);
					}
					// As in the plane branch: both selections are cleared, the tree is rebuilt and
					// the CAD data are marked as changed.
					DAT.A.CAD_Group_Select = -1;
					DAT.A.CAD_Plane_Select = -1;
					myTreeFunk.CADTreeFill(1);
					Flag_CAD_Changed = true;
				}
				// && binds tighter than ||, so the check runs when the edited part has Typ 25 or
				// when the work object in slot 0 has Typ 25. The part's Typ is read only when its
				// index is above 0.
				if (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 25 || DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 25) {
					// A negative value in editor field 2 or 4 rejects the input. A message is
					// shown, slot 0 is replaced by a new object, the first-point flags are cleared
					// and the method returns before anything below is saved or reset. Plane or
					// group changes written above are kept.
					if (myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor2.Text) < 0 || myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor4.Text) < 0) {
						System.Windows.Forms.MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH440"));
						DialogZeichnungsteil.txtObjekteditor2.Focus();
						DAT.A.CAD_Daten[DAT.A.FileNr][0] = new STRUDAT.Strukturen.CAD_DATEN();
						CADValTemp.P1Ready = false;
						CADValTemp.P1YReady = false;
						OpenGLPanel.Refresh();
						return;
					}
				}
				// When none of the listed drawing tools is active (scaling counts only with
				// DevFlagSkalierenAnders), the panel is adjusted. Its first argument is true only
				// while one of the two Beschriftung buttons is checked.
				if (!(btnCADGerade.Checked || btnCADRechteck2P.Checked || btnCADKreis.Checked || btnCADBogen.Checked || btnCADPolygon.Checked || btnCADPunkt.Checked || btnCAD_NCpunkt.Checked || btnCADPunkteListe.Checked || btnCADLangloch.Checked || btnCADGravurtext.Checked || btnCADGravurtextmaxez.Checked || btnCADGravurtextmaxmz.Checked || btnCADGravurtextBogen.Checked || btnCADGravurtextBogenMaxEz.Checked || btnCADGewindeAussen.Checked || btnCADGewindeInnen.Checked || btnCADGewinde.Checked || btnCADKopieren.Checked || btnCADAbstechen.Checked || btnCADZahnradAussenverzahnt.Checked || btnCADZahnradInnenverzahnt.Checked || btnCADZahnstange.Checked || btnKurveInterpolation.Checked || btnKurveApproximation.Checked || btnCADEllipse.Checked || (DAT.A.DevFlagSkalierenAnders && btnCADSkalieren.Checked))) {
					if (!(btnCadBeschriftugMaxEz.Checked || btnCADBeschriftungMaxMz.Checked)) Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true); else Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
				}
				// An existing drawing part was loaded for editing. Its index moves to
				// Marked_Objects[1] and the loaded index is cleared at once, so the type checks
				// below read the part through Marked_Objects[1].
				if (Zeichnungsteil_geladen_f_Bearbeitung > 0) {
					DAT.A.Marked_Objects[1] = Zeichnungsteil_geladen_f_Bearbeitung;
					Zeichnungsteil_geladen_f_Bearbeitung = 0;
					// Line type and width are taken from the form's current settings every time a
					// part is saved here.
					DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].CAD_Linienart = CAD_Linienart;
					DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].CAD_Linienbreite = CAD_Linienbreite;
					// The checked tool button, or else the part's Typ, decides which dialog
					// recomputes the object: 7 and 30 use GravurDialog_max_ez, 8 and 33
					// GravurDialog_max_mz, 9 GravurDialog, 10 GravurBogenDialog, 11
					// GravurBogenDialogMaxEz and 200 DialogNCpunkt. The first matching branch
					// wins, and it clears that dialog's text.
					if (btnCADGravurtextmaxez.Checked || (DAT.A.Marked_Objects[1] > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 7)) {
						GravurDialog_max_ez.GravurMAXez_Berechnen();
						GravurDialog_max_ez.rtbMaxEz.Clear();
					} else if (btnCADGravurtextmaxmz.Checked || (DAT.A.Marked_Objects[1] > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 8)) {
						GravurDialog_max_mz.GravurMAXmz_Berechnen();
						GravurDialog_max_mz.rtbMaxMz.Clear();
					} else if (btnCADGravurtext.Checked || (DAT.A.Marked_Objects[1] > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 9)) {
						GravurDialog.Gravur_Berechnen();
						GravurDialog.rtbTTFont.Text = "";
					} else if (btnCadBeschriftugMaxEz.Checked || (DAT.A.Marked_Objects[1] > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 30)) {
						GravurDialog_max_ez.GravurMAXez_Berechnen();
						GravurDialog_max_ez.rtbMaxEz.Clear();
					} else if (btnCADBeschriftungMaxMz.Checked || (DAT.A.Marked_Objects[1] > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 33)) {
						GravurDialog_max_mz.GravurMAXmz_Berechnen();
						GravurDialog_max_mz.rtbMaxMz.Clear();
					} else if (btnCAD_NCpunkt.Checked || (DAT.A.Marked_Objects[1] > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 200)) {
						// The NC code and the ohnePosition switch are written into slot 0, the
						// work object, not into the marked part's own record.
						DAT.A.CAD_Daten[DAT.A.FileNr][0].NCpunkt.NCcode = DialogNCpunkt.rtbCNCcode.Text;
						DAT.A.CAD_Daten[DAT.A.FileNr][0].NCpunkt.ohnePosition = DialogNCpunkt.cbxOhnePositionierung.Checked;
						DialogNCpunkt.rtbCNCcode.Clear();
					} else if (btnCADGravurtextBogen.Checked || (DAT.A.Marked_Objects[1] > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 10)) {
						GravurBogenDialog.GravurtextBogen_Berechnen();
						GravurBogenDialog.rtbTTFont.Text = "";
					} else if (btnCADGravurtextBogenMaxEz.Checked || (DAT.A.Marked_Objects[1] > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 11)) {
						GravurBogenDialogMaxEz.GravurBogenMAXez_Berechnen();
						GravurBogenDialogMaxEz.rtbMaxEz.Text = "";
					}
					// Stores the edit under the part's own index; a newly drawn object is saved
					// with -1 further down.
					CADObjektSave(DAT.A.Marked_Objects[1]);
				} else if (Gruppe_geladen_f_Bearbeitung < 0) {
					// Each text tool recomputes its object and returns early unless its points are
					// set: P1 alone for the max_ez and Typ 30 tools, P1 and P2 for the other
					// straight tools, and P1, P2 and M for the two arc tools. On an early return
					// the dialog text is kept and nothing is saved.
					if (btnCADGravurtextmaxez.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 7)) {
						GravurDialog_max_ez.GravurMAXez_Berechnen();
						if (CADValTemp.P1Ready) {
							GravurDialog_max_ez.rtbMaxEz.Clear();
						} else {
							return;
						}
					} else if (btnCADGravurtextmaxmz.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 8)) {
						GravurDialog_max_mz.GravurMAXmz_Berechnen();
						if (CADValTemp.P1Ready && CADValTemp.P2Ready) {
							GravurDialog_max_mz.rtbMaxMz.Clear();
						} else {
							return;
						}
					} else if (btnCADGravurtext.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 9)) {
						GravurDialog.Gravur_Berechnen();
						if (CADValTemp.P1Ready && CADValTemp.P2Ready) {
							GravurDialog.rtbTTFont.Text = "";
						} else {
							return;
						}
					} else if (btnCADGravurtextBogen.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 10)) {
						GravurBogenDialog.GravurtextBogen_Berechnen();
						if (CADValTemp.P1Ready && CADValTemp.P2Ready && CADValTemp.MReady) {
							GravurBogenDialog.rtbTTFont.Text = "";
						} else {
							return;
						}
					} else if (btnCADGravurtextBogenMaxEz.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 11)) {
						GravurBogenDialogMaxEz.GravurBogenMAXez_Berechnen();
						if (CADValTemp.P1Ready && CADValTemp.P2Ready && CADValTemp.MReady) {
							GravurBogenDialogMaxEz.rtbMaxEz.Text = "";
						} else {
							return;
						}
					} else if (btnCadBeschriftugMaxEz.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 30)) {
						GravurDialog_max_ez.GravurMAXez_Berechnen();
						if (CADValTemp.P1Ready) {
							GravurDialog_max_ez.rtbMaxEz.Clear();
						} else {
							return;
						}
					} else if (btnCADBeschriftungMaxMz.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 33)) {
						GravurDialog_max_mz.GravurMAXmz_Berechnen();
						if (CADValTemp.P1Ready && CADValTemp.P2Ready) {
							GravurDialog_max_mz.rtbMaxMz.Clear();
						} else {
							return;
						}
					} else if (btnCAD_NCpunkt.Checked || (DAT.A.Marked_Objects[1] > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 200)) {
						DAT.A.CAD_Daten[DAT.A.FileNr][0].NCpunkt.NCcode = DialogNCpunkt.rtbCNCcode.Text;
						DAT.A.CAD_Daten[DAT.A.FileNr][0].NCpunkt.ohnePosition = DialogNCpunkt.cbxOhnePositionierung.Checked;
						if (CADValTemp.P1Ready) {
							DialogNCpunkt.rtbCNCcode.Clear();
						} else {
							return;
						}
					}
					// Tools that move, copy, mirror, rotate, arrange, scale (with the dev flag) or
					// generate gears, racks or 3D polygons take the else branch. All other tools
					// save the work object as a new part with CADObjektSave(-1).
					if (!(btnCADVerschieben.Checked || btnCADKopieren.Checked || btnSpiegelnVerti.Checked || btnSpiegelnVertiKopie.Checked || btnSpiegelnHoriz.Checked || btnSpiegelnHorizKopie.Checked || btnCADRotieren.Checked || btnKreisfoermigAnordnen.Checked || btnCADZahnradAussenverzahnt.Checked || btnCADZahnradInnenverzahnt.Checked || btnCADZahnstange.Checked || btnD3DPolygon.Checked || (DAT.A.DevFlagSkalierenAnders && btnCADSkalieren.Checked))) {
						CADObjektSave(-1);
						//Konturen vervielfachen bei Body-CAB
						if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15) && KonturVerfielfachen) {
							if (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 1 || DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 2) {
								ContourAndBody.KonturVervielfachen(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count], DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen);
								// Daten neu Darstellen, damit das 3D-Objekt gleich mit den neuen Konturen umgangen ist.
								CAD_Daten_Aktualisieren();
								KonturVerfielfachen = false;
							}
						}
						//Bemaßung - Datensatz für die Darstellung umwandeln.
						if (btnCADBemassungHorizontal.Checked || btnCADBemassungRadius.Checked || btnCADBemassungSchraeg.Checked || btnCADBemassungVertikal.Checked || btnCADBemassungWinkel.Checked || btnCADTangente.Checked || btnCADTangente_Aussen.Checked || btnCADTangente_Innen.Checked) {
							CADFunktionenZuruecksetzen();
							SelektierteObjekte_zuruecksetzen();
							EditierenSetzen();
						}
						//Ellipse
						if (btnCADEllipse.Checked) {
							CADArbeitswerteDelete();
							ObjektIOausblenden();
							DialogZeichnungsteil.Eingabehilfe_Ellipse();
							ObjektdatenFelderAnzeigen_zusammen(18);
							GruppePruefen_Anlegen();
							int anzahlEllipse = Zeichnungsteile_Count.Ellipse + 1;
							DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1313) + " " + anzahlEllipse;
							DialogfeldTechnologie_NameAendern();
						}
					} else {
						// Transform and generator tools refresh all CAD data and leave the method
						// from this branch, skipping the common tail below, including the reset of
						// slot 0.
						CAD_Daten_Aktualisieren();
						// After a gear or rack, the selection and work values are cleared, editor
						// field 1 is set back to the text "X,Y", and the technology of group
						// Gruppe_aktiv is copied to its elements.
						if (btnCADZahnradAussenverzahnt.Checked || btnCADZahnradInnenverzahnt.Checked || btnCADZahnstange.Checked) {
							SelektierteObjekte_zuruecksetzen();
							CADArbeitswerteDelete();
							DialogZeichnungsteil.txtObjekteditor1.Text = "X,Y";
							DialogTechnologie.Technologie_Gruppe_zu_Gruppenelementen(Gruppe_aktiv);
							myTreeFunk.CADTreeFill(1);
						} else if (btnD3DPolygon.Checked) {
							// The 3D polygon is saved under Marked_Objects[0] rather than as a new
							// part.
							CADObjektSave(DAT.A.Marked_Objects[0]);
							SelektierteObjekte_zuruecksetzen();
							labStatus0.Text = Sprache_nccad.TexteNccad.GetText(5407);
							labStatus1.Text = Sprache_nccad.TexteNccad.GetText(10372);
						} else {
							// The remaining transform tools leave the drawing flagged both dirty
							// and changed, whereas the common tail clears Dirtflag_CAD.
							Dirtflag_CAD = true;
							Flag_CAD_Changed = true;
							SuchCursorSetzen();
							OpenGLPanel.Refresh();
						}
						//Zeichenhilfsdaten löschen
						try {
							// Clears elements 0 through ObjektNrTemp, a count of ObjektNrTemp + 1.
							// Array.Clear throws when the array is null or the range runs past its
							// end. The exception is shown only when DAT.A.Develop is set, is
							// otherwise ignored, and the method goes on.
							System.Array.Clear(CAD_Daten_Temp, 0, ObjektNrTemp + 1);
						} catch (System.Exception e) {
							if (DAT.A.Develop) {
								System.Windows.Forms.MessageBox.Show(e.Message, "Sorry!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
							}
						}
						// The tree refill and the return happen whether or not the clear
						// succeeded.
						myTreeFunk.CADTreeFill(1);
						return;
					}
				}
				// The Ausspannposition and Bezugspunkt buttons are unchecked after one accepted
				// input. Leaving Bezugspunkt also restores Gruppe_aktiv from LastGruppe_aktiv
				// before EditierenSetzen runs.
				if (btnCADAusspannposition.Checked || btnCADBezugspunkt.Checked) {
					if (btnCADAusspannposition.Checked) {
						btnCADAusspannposition.Checked = false;
					}
					if (btnCADBezugspunkt.Checked) {
						btnCADBezugspunkt.Checked = false;
						Gruppe_aktiv = LastGruppe_aktiv;
					}
					EditierenSetzen();
				}
				// Common tail: CAD_Eingabefelder_leeren, CADArbeitswerteDelete and
				// ZTeilGruppeEbene_Zuruecksetzen run in this order. Then Dirtflag_CAD is cleared
				// and the file's Saveflag is set.
				CAD_Eingabefelder_leeren();

				CADArbeitswerteDelete();
				ZTeilGruppeEbene_Zuruecksetzen();
				Dirtflag_CAD = false;
				DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
				// The status texts are set for the first tool in this chain that is still checked,
				// so a next object of the same kind can follow. Some tools also put the focus on
				// editor field 1.
				if (btnCADGerade.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1225);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH57");
					DialogZeichnungsteil.txtObjekteditor1.Focus();
				} else if (btnCADRechteck2P.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1241);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH64");
					DialogZeichnungsteil.txtObjekteditor1.Focus();
				} else if (btnCADKreis.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1229);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH58");
					DialogZeichnungsteil.txtObjekteditor1.Focus();
				} else if (btnCADBogen.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1233);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH57");
					DialogZeichnungsteil.txtObjekteditor1.Focus();
				} else if (btnCADPolygon.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1237);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH57");
				} else if (btnCADPunkt.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1245);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH59");
				} else if (btnCAD_NCpunkt.Checked) {
					labStatus0.Text = "NC-Punkt";
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH59");
				} else if (btnCADPunkteListe.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText("WH48");
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH60");
				} else if (btnCADGravurtextmaxez.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1257);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3161);
				} else if (btnCADGravurtextmaxmz.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1261);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3161);
				} else if (btnCADGravurtext.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1253);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3161);
				} else if (btnCADGravurtextBogen.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1469);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3161);
				} else if (btnCADGravurtextBogenMaxEz.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1477);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3161);
				} else if (btnCADAusspannposition.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1061);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH79");
				} else if (btnCADTangente.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1265);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3168);
					// The tangent tools also call SuchCursorSetzen after setting their texts.
					SuchCursorSetzen();
				} else if (btnCADTangente_Aussen.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1269);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3169);
					SuchCursorSetzen();
				} else if (btnCADTangente_Innen.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1273);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3169);
					SuchCursorSetzen();
				} else if (btnKurveInterpolation.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1277);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH57");
				} else if (btnKurveApproximation.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1281);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH57");
				} else if (btnCADEllipse.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1313);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH58");
					DialogZeichnungsteil.txtObjekteditor1.Focus();
				} else if (btnCadBeschriftugMaxEz.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1377);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3161);
				} else if (btnCADBeschriftungMaxMz.Checked) {
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1380);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3161);
				}
				// Slot 0 is replaced by a new CAD_DATEN and its engraving text is set to an empty
				// string, so the next object does not start from this one's data.
				DAT.A.CAD_Daten[DAT.A.FileNr][0] = new STRUDAT.Strukturen.CAD_DATEN();
				DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText.Text = "";
				// Both Bezugspunkt radio buttons are placed back on picHilfe after each accepted
				// input.
				DialogZeichnungsteil.rbtnBezugspunkt1.Parent = DialogZeichnungsteil.picHilfe;
				DialogZeichnungsteil.rbtnBezugspunkt2.Parent = DialogZeichnungsteil.picHilfe;
				// Redraws once the data and the work state have been reset.
				OpenGLPanel.Refresh();
			}
		}
	}
}
