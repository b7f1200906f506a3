/*
 * Fills the part-editing dialog DialogZeichnungsteil, and for the NC point tool DialogNCpunkt, so
 * that it matches the CAD tool whose button is checked. BearbeitungsFelderAnzeigen first resets
 * the shared visibility and enabled states. It then shows the marked part's name and group, read
 * from the shared DAT.A store through FileNr and the 1-based Marked_Objects list. An else-if chain
 * over the tool buttons picks one layout of editor labels, text fields and unit labels, and most
 * layouts branch again on the current file's Betriebsmode. When no gear tool is checked, the code
 * reads Marked_Objects[1] without a range check, so that entry must point at an existing object.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Globalization;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Sprache_nccad;

namespace nccad
{
	public partial class frmMaster : System.Windows.Forms.Form
	{
		#region Dialog-Bearbeitungsfelder (Untergruppenfelder) anzeigen
		/// <summary>
		/// Takes no arguments and returns nothing; every input comes from the checked state of the
		/// CAD tool buttons, from DAT.A (FileNr, Marked_Objects, File_Data, CAD_Daten) and from
		/// Marked_Objects_Count. Only the first checked tool in the else-if chain below gets its
		/// layout, so the test order matters if two buttons were ever checked together. If no tool
		/// button is checked, only the common reset and the name/group display run.
		/// </summary>
		internal void BearbeitungsFelderAnzeigen()
		{
			// Starts true and is only cleared by the comparison loop, so a selection of one
			// object, or one whose extra entries are all out of range, counts as identical.
			bool IdentischeDaten = true; // Wenn das Flag auf "false" gesetzt wird, dann waren nicht alle Werde innerhalb einer Untergruppe gleich.
			// Holds the group number of the first marked object; every other marked object is
			// compared against it.
			int AlteUntergruppe = 0;
			// The group-assignment box is always hidden here and the single-part assignment and
			// properties boxes are shown, so each call switches the dialog into this single-part
			// layout.
			DialogZeichnungsteil.gboZuordnungGruppen.Visible = false;
			DialogZeichnungsteil.gboZuordnung.Visible = true;
			DialogZeichnungsteil.gboEigenschaften.Visible = true;
			DialogZeichnungsteil.gboEigenschaften.Text = TexteNccad.GetText(4566) ;
			// Moves the properties group box into the part panel so it is laid out with the editor
			// fields and not in its previous container.
			DialogZeichnungsteil.gboEigenschaften.Parent = DialogZeichnungsteil.pnl_Zeichnungsteil;
			tabpageZeichnungsteilLinie.Text = "";
			// Hides the closing dialog and records that in Fensterstatus for the node tool, and
			// for scaling only when the alternative scaling mode is off. The two flags are set
			// together so that the stored window state matches what is on screen.
			if ((btnCADSkalieren.Checked == true && DAT.A.DevFlagSkalierenAnders == false) || btnCADKnotenwerkzeug.Checked == true) {
				DialogAbschluss.Visible = false;
				Fensterstatus.DialogAbschluss_Sichtbar = false;
			}
			
			// All line-style and line-width controls are hidden here, and no branch of this method
			// shows them again; the Enabled toggles below only decide which of them reacts once
			// some other code makes them visible.
			DialogZeichnungsteil.picLinienart.Visible = false;
			DialogZeichnungsteil.picLinienbreite.Visible = false;
			DialogZeichnungsteil.labLinienart.Visible = false;
			DialogZeichnungsteil.labLinienbreite.Visible = false;
			DialogZeichnungsteil.numUD_Linienart.Visible = false;
			DialogZeichnungsteil.numUD_Linienbreite.Visible = false;
			DialogZeichnungsteil.pbxEinstellungenDicke.Visible = false;
			DialogZeichnungsteil.pbxEinstellungenArt.Visible = false;
			
			#region  Textfelder des Dialogs für den Zeichnungstreitname, Untergruppenname und Technologiebetrag freigeben.
			DialogZeichnungsteil.txtZeichnungsteilName.Enabled = true;
			DialogZeichnungsteil.cboGruppenauswahl.Enabled = true;
			
			// With DevFlagLinienNeu the picture boxes handle input and the numeric fields are
			// locked; without it the roles swap. The two pairs are never enabled at the same time,
			// so only one set can receive mouse input.
			if (DAT.A.DevFlagLinienNeu) {
				DialogZeichnungsteil.numUD_Linienart.Enabled = false;
				DialogZeichnungsteil.numUD_Linienbreite.Enabled = false;
				DialogZeichnungsteil.pbxEinstellungenDicke.Enabled = true;
				DialogZeichnungsteil.pbxEinstellungenArt.Enabled = true;
			} else {
				DialogZeichnungsteil.numUD_Linienart.Enabled = true;
				DialogZeichnungsteil.numUD_Linienbreite.Enabled = true;
				DialogZeichnungsteil.pbxEinstellungenDicke.Enabled = false;
				// pbxEinstellungenDicke wird gebraucht, da sonst der pbxEinstellungenDicke_MouseDown anspringt, obwohl man auf numUD_Linienbreite klickt.
				DialogZeichnungsteil.pbxEinstellungenArt.Enabled = false;
			}
			
			// Enables the odd-numbered editor fields for every tool. This method sets Visible =
			// true only on the fields a tool uses and hides no field except txtObjekteditor2, 4
			// and 6, so other fields and labels keep the visibility they had from an earlier call.
			DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
			DialogZeichnungsteil.txtObjekteditor3.Enabled = true;
			DialogZeichnungsteil.txtObjekteditor5.Enabled = true;
			DialogZeichnungsteil.txtObjekteditor7.Enabled = true;
			DialogZeichnungsteil.txtObjekteditor9.Enabled = true;
			
			// The three reference-point radio buttons are enabled for every tool; no branch below
			// changes them.
			DialogZeichnungsteil.rbtnBezugspunkt1.Enabled = true;
			DialogZeichnungsteil.rbtnBezugspunkt2.Enabled = true;
			DialogZeichnungsteil.rbtnBezugspunkt3.Enabled = true;
			#endregion
			
			// The gear labels start hidden and are shown again only in the gear branch of the next
			// block, so switching from a gear tool to any other tool removes them.
			DialogZeichnungsteil.labInfo.Visible = false;
			DialogZeichnungsteil.labZahnradAussen.Visible = false;
			DialogZeichnungsteil.labZahnradInnen.Visible = false;
			DialogZeichnungsteil.labZahnstange.Visible = false;
			DialogZeichnungsteil.labModul.Visible = false;
			#region Zeichnungsteilname anzeigen (falls ein Objekt markiert ist) und die Zeichnungsteil-Attribute anzeigen, wie Leuchtfarbe, Gruppenkennung und Gruppendicke/Laserleistung
				
				// Gruppenname, Gruppenkennung (Holz oder Metall), Gruppendicke (z.B. in LED8.CNC) oder Laserleistung (z.B. in MC3.CNC) anzeigen.
				if (!(btnCADZahnradAussenverzahnt.Checked) && !(btnCADZahnradInnenverzahnt.Checked) && !(btnCADZahnstange.Checked)) {
					
					// Read before the selection count is known, so Marked_Objects[1] must already
					// point at a valid object of FileNr. Unlike the later entries, it is not
					// checked against CAD_Daten_Count.
					AlteUntergruppe = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Technologie.Group;
					#region Wenn mehr wie 1 Objekt markiert ist, dann schreibe im Zeichnungstreitnamenfeld "Mehrere ausgewählt".
					// Marked_Objects_Count is a member of this form, while the index list itself
					// lives in DAT.A; with more than one object the name field shows the
					// multi-selection text in place of a part name.
					if (Marked_Objects_Count > 1) {
						DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText("WH132");
					#endregion
					#region Im Untergruppenfeld, im Gruppenfeld und im Gruppendickefeld alle identischen Daten anzeigen sonst nur "Mehrere ausgewählt"
						// Compares entries 2 to Marked_Objects_Count with the first one. For
						// example, groups 3, 3, 5 clear the flag at i = 3 and stop the loop;
						// groups 3, 3, 3 leave it true.
						for (int i = 2; i <= Marked_Objects_Count; i++) {
							// Skips indices of 0 or above the file's CAD_Daten_Count, so an empty
							// or stale slot in the selection list neither breaks the comparison
							// nor throws.
							if (DAT.A.Marked_Objects[i] > 0 && DAT.A.Marked_Objects[i] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count) {
								if (!(AlteUntergruppe == DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Technologie.Group)) {
									IdentischeDaten = false;
									break;
								}
							}
						}

						// With mixed groups the combo box is emptied and holds only the
						// multi-selection entry, so index 0 is the only valid choice and no group
						// can be picked by accident.
						if (IdentischeDaten == false) {
							
							DialogZeichnungsteil.cboGruppenauswahl.Items.Clear();
							DialogZeichnungsteil.cboGruppenauswahl.Items.Add(TexteNccad.GetText("WH133"));
							DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = 0; // Mehrere ausgewählt.
						} else {
							// Runs before the index is chosen, so the count check below works
							// against the items that exist after this call.
							Gruppennamen_anzeigen();
								
							// Gruppenkennung-Index muss ganzzahlig sein und im Bereich: 1 <= G <= 20 liegen. Die Gruppendicke hängt vom Index ab.
							if (!(DialogZeichnungsteil.cboGruppenauswahl.Items.Count <= DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Technologie.Group)) {
								// The group number is used directly as the combo index. With 20
								// items, group 7 selects item 7, while group 20 or higher fails
								// the check and leaves nothing selected.
								DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Technologie.Group;
							} else {
								// -1 clears the selection, so a group number outside the list
								// shows an empty box and no wrong group.
								DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = -1;
							}
						}
					#endregion
					} else {
					#region Nur im Zeichnungstreitnamenfeld den Zeichnungstreitnamen, im Gruppenfeld und im Gruppendickefeld nur ein Objekt anzeigen.
						// For a single object the name field shows its TreeName; the combo box is
						// refilled from Gruppennamen_anzeigen, not reduced to the multi-selection
						// entry.
						DialogZeichnungsteil.txtZeichnungsteilName.Text = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].TreeName;
						
						Gruppennamen_anzeigen();
						
						// Same rule as in the multi-select branch. Entry 0 is "no group", so the
						// index is the group number and must stay below Items.Count.
						if (!(DialogZeichnungsteil.cboGruppenauswahl.Items.Count <= DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Technologie.Group)) {
							DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Technologie.Group;
						} else {
							DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = -1;
						}
					#endregion
					}
			} else if (btnCADZahnradAussenverzahnt.Checked == true || btnCADZahnradInnenverzahnt.Checked == true || btnCADZahnstange.Checked == true) {
				// Shows the four gear labels that the reset above hid.
				DialogZeichnungsteil.labZahnradAussen.Visible = true;
				DialogZeichnungsteil.labZahnradInnen.Visible = true;
				DialogZeichnungsteil.labZahnstange.Visible = true;
				DialogZeichnungsteil.labModul.Visible = true;
				// Puts the tool's default caption into the name field first; if a valid object is
				// marked, its TreeName replaces it a few lines below.
				if (btnCADZahnradAussenverzahnt.Checked == true) {
					DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(1292); //Zahnrad (Aussenverzahnt)
				} else if (btnCADZahnradInnenverzahnt.Checked == true) {
					DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(1296); //Zahnrad (Innenverzahnt)
				} else if (btnCADZahnstange.Checked == true) {
					DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(1300); //Zahnstange
				}

				// Called before the index logic, so the count check below uses the refreshed group
				// list.
				Gruppennamen_anzeigen();
				
				// Unlike the non-gear path, this path range-checks Marked_Objects[1], so a gear
				// tool can open the dialog with no valid selection, and the group box is then
				// cleared.
				if (DAT.A.Marked_Objects[1] > 0 && DAT.A.Marked_Objects[1] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count) {
					DialogZeichnungsteil.txtZeichnungsteilName.Text = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].TreeName;
																								
					// Gruppenkennung-Index muss ganzzahlig sein und im Bereich: 0 <= G <= 19 liegen. Die Gruppendicke hängt vom Index ab.
					if (!(DialogZeichnungsteil.cboGruppenauswahl.Items.Count <= DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Technologie.Group)) {
						// Same mapping as above: the group number is the combo index and must be
						// smaller than Items.Count, otherwise nothing is selected.
						DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Technologie.Group;
					} else {
						DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = -1;
					}
				} else {
					DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = -1;
				}
				
			}
			#endregion
			#region Obere und Untere Eingabefeld-Label beschriften und das Zeichnungsteil-Dialog untere Eingabefeld je nach CAD-Menü-Funktion verändern
			// Move tool. Betriebsmode 1, 3, 4, 6 and 15 get the two-value X,Y layout, and 2 and 5
			// get the Z/D/R triplets. For any other mode neither branch runs and the editor fields
			// keep their earlier state.
			if (btnCADVerschieben.Checked == true) {
				expandoCAD1.Text = TexteNccad.GetText("WH124"); // Verschieben
				DialogZeichnungsteil.Text = TexteNccad.GetText("WH124"); // Verschieben;
				
				#region Einheiten indizieren- CAD- KOORDINATEN / CAD-WINKEL / CAD-KREUZEN
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || 
				    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
				    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15 ) { // ebene 2- Achsen (XY)
					
					// Three rows: a reference point and two move rows, each one text field taking
					// an "X,Y" pair in millimetres.
					DialogZeichnungsteil.labCADObjekteditor1.Text =TexteNccad.GetText(3185); // Bezugspunkt
					DialogZeichnungsteil.labCADObjekteditor1.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor3.Text = TexteNccad.GetText("WH396"); // Verschieben
					DialogZeichnungsteil.labCADObjekteditor3.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor5.Text = TexteNccad.GetText("WH397"); // Verschieben
					DialogZeichnungsteil.labCADObjekteditor5.Visible = true;
					
					// "X,Y" is placeholder text in a single field; the paired second field (2, 4
					// or 6) is hidden and reset to zero.
					DialogZeichnungsteil.txtObjekteditor1.Text = "X,Y";
					DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor1.Visible = true;
					// The invariant culture with F3 always gives "0.000" with a dot, whatever the
					// user's regional settings, so later parsing of the hidden field does not
					// depend on the decimal separator.
					DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}",0);
					DialogZeichnungsteil.txtObjekteditor2.Visible = false;
					
					DialogZeichnungsteil.txtObjekteditor3.Text = "X,Y";
					DialogZeichnungsteil.txtObjekteditor3.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor3.Visible = true;
					DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}",0);
					DialogZeichnungsteil.txtObjekteditor4.Visible = false;
					
					DialogZeichnungsteil.txtObjekteditor5.Text = "X,Y";
					DialogZeichnungsteil.txtObjekteditor5.Visible = true;
					DialogZeichnungsteil.txtObjekteditor5.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor6.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}",0);
					DialogZeichnungsteil.txtObjekteditor6.Visible = false;
					
					// The units read "[mm,mm]" because each visible field in this layout holds two
					// coordinates.
					DialogZeichnungsteil.labCADObjekteditUnit1.Text = "[mm,mm]";
					DialogZeichnungsteil.labCADObjekteditUnit1.Enabled = true;
					DialogZeichnungsteil.labCADObjekteditUnit1.Visible = true;
					DialogZeichnungsteil.labCADObjekteditUnit3.Text = "[mm,mm]";
					DialogZeichnungsteil.labCADObjekteditUnit3.Enabled = true;
					DialogZeichnungsteil.labCADObjekteditUnit3.Visible = true;
					DialogZeichnungsteil.labCADObjekteditUnit5.Text = "[mm,mm]";
					DialogZeichnungsteil.labCADObjekteditUnit5.Enabled = true;
					DialogZeichnungsteil.labCADObjekteditUnit5.Visible = true;
				} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5) { // ebene XZC, ebene XCZ
					
					// In modes 2 and 5 each of the three rows gets a Z field plus a D and an R
					// field: rows 1, 3 and 5 pair with 2 and 4, 6 and 8, and 10 and 12.
					DialogZeichnungsteil.labCADObjekteditor1.Text = TexteNccad.GetText("WH392"); // Verschieben auf
					DialogZeichnungsteil.labCADObjekteditor1.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor3.Text = TexteNccad.GetText("WH393"); // Verschieben um in X
					DialogZeichnungsteil.labCADObjekteditor3.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor5.Text = TexteNccad.GetText("WH394"); // Verschieben in C
					DialogZeichnungsteil.labCADObjekteditor5.Visible = true;
					
					// The D and R labels sit beside the matching text fields so the user can tell
					// the two values of each row apart.
					DialogZeichnungsteil.labCADObjekteditor2.Text = "D";
					DialogZeichnungsteil.labCADObjekteditor2.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor4.Text = "R";
					DialogZeichnungsteil.labCADObjekteditor4.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor6.Text = "D";
					DialogZeichnungsteil.labCADObjekteditor6.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor8.Text = "R";
					DialogZeichnungsteil.labCADObjekteditor8.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor10.Text = "D";
					DialogZeichnungsteil.labCADObjekteditor10.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor12.Text = "R";
					DialogZeichnungsteil.labCADObjekteditor12.Visible = true;
					
					// Here txtObjekteditor2, 4 and 6 are shown and filled with "D" or "R",
					// reversing the hidden-zero use they have in the XY layout.
					DialogZeichnungsteil.txtObjekteditor1.Text = "Z";
					DialogZeichnungsteil.txtObjekteditor1.Visible = true;
					DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor2.Text = "D";
					DialogZeichnungsteil.txtObjekteditor2.Visible = true;
					DialogZeichnungsteil.txtObjekteditor2.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor4.Text = "R";
					DialogZeichnungsteil.txtObjekteditor4.Visible = true;
					DialogZeichnungsteil.txtObjekteditor4.Enabled = true;
					
					DialogZeichnungsteil.txtObjekteditor3.Text = "Z";
					DialogZeichnungsteil.txtObjekteditor3.Visible = true;
					DialogZeichnungsteil.txtObjekteditor3.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor6.Text = "D";
					DialogZeichnungsteil.txtObjekteditor6.Visible = true;
					DialogZeichnungsteil.txtObjekteditor6.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor8.Text = "R";
					DialogZeichnungsteil.txtObjekteditor8.Visible = true;
					DialogZeichnungsteil.txtObjekteditor8.Enabled = true;
					
					DialogZeichnungsteil.txtObjekteditor5.Text = "Z";
					DialogZeichnungsteil.txtObjekteditor5.Visible = true;
					DialogZeichnungsteil.txtObjekteditor5.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor10.Text = "D";
					DialogZeichnungsteil.txtObjekteditor10.Visible = true;
					DialogZeichnungsteil.txtObjekteditor10.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor12.Text = "R";
					DialogZeichnungsteil.txtObjekteditor12.Visible = true;
					DialogZeichnungsteil.txtObjekteditor12.Enabled = true;
					
					// Single "[mm]" units, because each field here holds one value.
					DialogZeichnungsteil.labCADObjekteditUnit1.Text = "[mm]";
					DialogZeichnungsteil.labCADObjekteditUnit1.Visible = true;
					DialogZeichnungsteil.labCADObjekteditUnit3.Text = "[mm]";
					DialogZeichnungsteil.labCADObjekteditUnit3.Visible = true;
					DialogZeichnungsteil.labCADObjekteditUnit5.Text = "[mm]";
					DialogZeichnungsteil.labCADObjekteditUnit5.Visible = true;
				}
					#endregion
				// -----------ENDE-----------
			} else if (btnCADKopieren.Checked == true) {
				// Copy tool; the labels, fields and units match the move layout exactly, and only
				// the captions differ.
				expandoCAD1.Text = TexteNccad.GetText("WH123"); // Kopieren
				DialogZeichnungsteil.Text = TexteNccad.GetText("WH123"); // Kopieren;
				
				 #region Einheiten indizieren- CAD- KOORDINATEN / CAD-WINKEL / CAD-KREUZEN
				// Same Betriebsmode grouping as the move tool, with the same result when the mode
				// fits neither group.
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || 
				    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
				    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15 ) { // ebene 2- Achsen (XY)
					
					DialogZeichnungsteil.labCADObjekteditor1.Text =TexteNccad.GetText(3185); // Bezugspunkt
					DialogZeichnungsteil.labCADObjekteditor1.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor3.Text = TexteNccad.GetText("WH396"); // Verschieben
					DialogZeichnungsteil.labCADObjekteditor3.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor5.Text = TexteNccad.GetText("WH397"); // Verschieben
					DialogZeichnungsteil.labCADObjekteditor5.Visible = true;
					
					DialogZeichnungsteil.txtObjekteditor1.Text = "X,Y";
					DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor1.Visible = true;
					DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}",0);
					DialogZeichnungsteil.txtObjekteditor2.Visible = false;
					
					DialogZeichnungsteil.txtObjekteditor3.Text = "X,Y";
					DialogZeichnungsteil.txtObjekteditor3.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor3.Visible = true;
					DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}",0);
					DialogZeichnungsteil.txtObjekteditor4.Visible = false;
					
					DialogZeichnungsteil.txtObjekteditor5.Text = "X,Y";
					DialogZeichnungsteil.txtObjekteditor5.Visible = true;
					DialogZeichnungsteil.txtObjekteditor5.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor6.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}",0);
					DialogZeichnungsteil.txtObjekteditor6.Visible = false;
					
					DialogZeichnungsteil.labCADObjekteditUnit1.Text = "[mm,mm]";
					DialogZeichnungsteil.labCADObjekteditUnit1.Enabled = true;
					DialogZeichnungsteil.labCADObjekteditUnit1.Visible = true;
					DialogZeichnungsteil.labCADObjekteditUnit3.Text = "[mm,mm]";
					DialogZeichnungsteil.labCADObjekteditUnit3.Enabled = true;
					DialogZeichnungsteil.labCADObjekteditUnit3.Visible = true;
					DialogZeichnungsteil.labCADObjekteditUnit5.Text = "[mm,mm]";
					DialogZeichnungsteil.labCADObjekteditUnit5.Enabled = true;
					DialogZeichnungsteil.labCADObjekteditUnit5.Visible = true;
				} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5) { // ebene XZC, ebene XCZ
					
					DialogZeichnungsteil.labCADObjekteditor1.Text = TexteNccad.GetText("WH392"); // Verschieben auf
					DialogZeichnungsteil.labCADObjekteditor1.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor3.Text = TexteNccad.GetText("WH393"); // Verschieben um in X
					DialogZeichnungsteil.labCADObjekteditor3.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor5.Text = TexteNccad.GetText("WH394"); // Verschieben in C
					DialogZeichnungsteil.labCADObjekteditor5.Visible = true;
					
					DialogZeichnungsteil.labCADObjekteditor2.Text = "D";
					DialogZeichnungsteil.labCADObjekteditor2.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor4.Text = "R";
					DialogZeichnungsteil.labCADObjekteditor4.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor6.Text = "D";
					DialogZeichnungsteil.labCADObjekteditor6.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor8.Text = "R";
					DialogZeichnungsteil.labCADObjekteditor8.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor10.Text = "D";
					DialogZeichnungsteil.labCADObjekteditor10.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor12.Text = "R";
					DialogZeichnungsteil.labCADObjekteditor12.Visible = true;
					
					DialogZeichnungsteil.txtObjekteditor1.Text = "Z";
					DialogZeichnungsteil.txtObjekteditor1.Visible = true;
					DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor2.Text = "D";
					DialogZeichnungsteil.txtObjekteditor2.Visible = true;
					DialogZeichnungsteil.txtObjekteditor2.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor4.Text = "R";
					DialogZeichnungsteil.txtObjekteditor4.Visible = true;
					DialogZeichnungsteil.txtObjekteditor4.Enabled = true;
					
					DialogZeichnungsteil.txtObjekteditor3.Text = "Z";
					DialogZeichnungsteil.txtObjekteditor3.Visible = true;
					DialogZeichnungsteil.txtObjekteditor3.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor6.Text = "D";
					DialogZeichnungsteil.txtObjekteditor6.Visible = true;
					DialogZeichnungsteil.txtObjekteditor6.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor8.Text = "R";
					DialogZeichnungsteil.txtObjekteditor8.Visible = true;
					DialogZeichnungsteil.txtObjekteditor8.Enabled = true;
					
					DialogZeichnungsteil.txtObjekteditor5.Text = "Z";
					DialogZeichnungsteil.txtObjekteditor5.Visible = true;
					DialogZeichnungsteil.txtObjekteditor5.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor10.Text = "D";
					DialogZeichnungsteil.txtObjekteditor10.Visible = true;
					DialogZeichnungsteil.txtObjekteditor10.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor12.Text = "R";
					DialogZeichnungsteil.txtObjekteditor12.Visible = true;
					DialogZeichnungsteil.txtObjekteditor12.Enabled = true;
					
					DialogZeichnungsteil.labCADObjekteditUnit1.Text = "[mm]";
					DialogZeichnungsteil.labCADObjekteditUnit1.Visible = true;
					DialogZeichnungsteil.labCADObjekteditUnit3.Text = "[mm]";
					DialogZeichnungsteil.labCADObjekteditUnit3.Visible = true;
					DialogZeichnungsteil.labCADObjekteditUnit5.Text = "[mm]";
					DialogZeichnungsteil.labCADObjekteditUnit5.Visible = true;
				}
					#endregion
				// -----------ENDE-----------
			} else if (btnCADRotieren.Checked == true) {
				// Rotate tool: a centre point and an angle. Field 9 takes the angle in degrees and
				// field 1 the centre.
				expandoCAD1.Text = TexteNccad.GetText("WH122"); // Rotieren
				DialogZeichnungsteil.Text = TexteNccad.GetText("WH122"); // Rotieren;
				
				#region Einheiten indizieren- CAD- KOORDINATEN / CAD-WINKEL / CAD-KREUZEN
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || 
				    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
				    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15 ) { // ebene 2- Achsen (XY)
					
					// In the XY layout row 1 is the centre as one "X,Y" pair and row 9 the angle
					// "w", so fields 3 and 5 are not touched.
					DialogZeichnungsteil.labCADObjekteditor1.Text = "D";
					DialogZeichnungsteil.labCADObjekteditor1.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor9.Text = "w";
					DialogZeichnungsteil.labCADObjekteditor9.Visible = true;
					
					DialogZeichnungsteil.txtObjekteditor1.Text = "X,Y";
					DialogZeichnungsteil.txtObjekteditor1.Visible = true;
					DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}",0);
					DialogZeichnungsteil.txtObjekteditor2.Visible = false;
					
					// The angle field is labelled "w" with unit "[°]" in both mode groups.
					DialogZeichnungsteil.txtObjekteditor9.Text = "w";
					DialogZeichnungsteil.txtObjekteditor9.Visible = true;
					DialogZeichnungsteil.txtObjekteditor9.Enabled = true;
					
					DialogZeichnungsteil.labCADObjekteditUnit1.Text = "[mm,mm]";
					DialogZeichnungsteil.labCADObjekteditUnit1.Visible = true;
					DialogZeichnungsteil.labCADObjekteditUnit9.Text = "[°]";
					DialogZeichnungsteil.labCADObjekteditUnit9.Visible = true;
				} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5) { // ebene XZC, ebene XCZ
					
					// In modes 2 and 5 the centre needs three fields (Z, D, R), while the angle
					// stays a single field 9.
					DialogZeichnungsteil.labCADObjekteditor1.Text = "Z";
					DialogZeichnungsteil.labCADObjekteditor1.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor2.Text = "D";
					DialogZeichnungsteil.labCADObjekteditor2.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor4.Text = "R";
					DialogZeichnungsteil.labCADObjekteditor4.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor9.Text = "w";
					DialogZeichnungsteil.labCADObjekteditor9.Visible = true;
					
					DialogZeichnungsteil.txtObjekteditor1.Text = "Z";
					DialogZeichnungsteil.txtObjekteditor1.Visible = true;
					DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor2.Text = "D";
					DialogZeichnungsteil.txtObjekteditor2.Visible = true;
					DialogZeichnungsteil.txtObjekteditor2.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor4.Text = "R";
					DialogZeichnungsteil.txtObjekteditor4.Visible = true;
					DialogZeichnungsteil.txtObjekteditor4.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor9.Text = "w";
					DialogZeichnungsteil.txtObjekteditor9.Visible = true;
					DialogZeichnungsteil.txtObjekteditor9.Enabled = true;
					
					DialogZeichnungsteil.labCADObjekteditUnit1.Text = "[mm]";
					DialogZeichnungsteil.labCADObjekteditUnit1.Visible = true;
					DialogZeichnungsteil.labCADObjekteditUnit9.Text = "[°]";
					DialogZeichnungsteil.labCADObjekteditUnit9.Visible = true;
				}
					#endregion
				// -----------ENDE-----------
			} else if (btnSpiegelnVerti.Checked == true || btnSpiegelnVertiKopie.Checked == true || btnSpiegelnHoriz.Checked == true || btnSpiegelnHorizKopie.Checked == true) {
				// The four mirror buttons share one layout; only the captions differ, chosen in
				// the order vertical, vertical copy, horizontal, horizontal copy.
				if (btnSpiegelnVerti.Checked == true) {
					expandoCAD1.Text = TexteNccad.GetText("WH118"); // Spiegeln
					DialogZeichnungsteil.Text = TexteNccad.GetText("WH118"); // Spiegeln
				} else if (btnSpiegelnVertiKopie.Checked == true) {
					expandoCAD1.Text = TexteNccad.GetText("WH119");// Gespiegelt kopieren
					DialogZeichnungsteil.Text = TexteNccad.GetText("WH119"); // Gespiegelt kopieren
				} else if (btnSpiegelnHoriz.Checked == true) {
					expandoCAD1.Text = TexteNccad.GetText("WH120"); // Spiegeln
					DialogZeichnungsteil.Text = TexteNccad.GetText("WH120"); // Spiegeln
				} else if (btnSpiegelnHorizKopie.Checked == true) {
					expandoCAD1.Text = TexteNccad.GetText("WH121");// Gespiegelt kopieren
					DialogZeichnungsteil.Text = TexteNccad.GetText("WH121"); // Gespiegelt kopieren
				}
				
				#region Einheiten indizieren- CAD- KOORDINATEN / CAD-WINKEL / CAD-KREUZEN
				// Mirroring has no Betriebsmode test, so every mode gets the single "X,Y" point
				// field P with the hidden zero second field.
				DialogZeichnungsteil.labCADObjekteditor1.Text = "P";
				DialogZeichnungsteil.labCADObjekteditor1.Visible = true;
				
				DialogZeichnungsteil.txtObjekteditor1.Text = "X,Y";
				DialogZeichnungsteil.txtObjekteditor1.Visible = true;
				DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
				DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}",0);
				DialogZeichnungsteil.txtObjekteditor2.Visible = false;
				
				DialogZeichnungsteil.labCADObjekteditUnit1.Text = "[mm,mm]";
				DialogZeichnungsteil.labCADObjekteditUnit1.Visible = true;
					#endregion
				// -----------ENDE-----------
			} else if (btnCADKnotenwerkzeug.Checked == true) {
				// Node tool: the point goes into field 11 in the XY modes and into row 3 with D
				// and R in modes 2 and 5.
				expandoCAD1.Text = TexteNccad.GetText("WH395");// Knoten einfügen
				DialogZeichnungsteil.Text = TexteNccad.GetText("WH395"); // Knoten einfügen
				
				#region Einheiten indizieren- CAD- KOORDINATEN / CAD-WINKEL / CAD-KREUZEN
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || 
				    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
				    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15 ) { // ebene 2- Achsen (XY)
					
					// This layout leaves fields 1, 3 and 5 at their earlier visibility and uses
					// only row 11 for the point, unit "[mm,mm]".
					DialogZeichnungsteil.labCADObjekteditor11.Text = "P";
					DialogZeichnungsteil.labCADObjekteditor11.Visible = true;
					
					DialogZeichnungsteil.txtObjekteditor11.Text = "X,Y";
					DialogZeichnungsteil.txtObjekteditor11.Visible = true;
					DialogZeichnungsteil.txtObjekteditor11.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}",0);
					DialogZeichnungsteil.txtObjekteditor2.Visible = false;
					
					DialogZeichnungsteil.labCADObjekteditUnit11.Text = "[mm,mm]";
					DialogZeichnungsteil.labCADObjekteditUnit11.Visible = true;
				} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5) { // ebene XZC, ebene XCZ
					
					// Modes 2 and 5 use fields 3, 6 and 8 for Z, D and R; only field 3 gets a unit
					// label.
					DialogZeichnungsteil.labCADObjekteditor3.Text = "Z";
					DialogZeichnungsteil.labCADObjekteditor3.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor6.Text = "D";
					DialogZeichnungsteil.labCADObjekteditor6.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor8.Text = "R";
					DialogZeichnungsteil.labCADObjekteditor8.Visible = true;

					DialogZeichnungsteil.txtObjekteditor3.Text = "Z";
					DialogZeichnungsteil.txtObjekteditor3.Visible = true;
					DialogZeichnungsteil.txtObjekteditor3.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor6.Text = "D";
					DialogZeichnungsteil.txtObjekteditor6.Visible = true;
					DialogZeichnungsteil.txtObjekteditor6.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor8.Text = "R";
					DialogZeichnungsteil.txtObjekteditor8.Visible = true;
					DialogZeichnungsteil.txtObjekteditor8.Enabled = true;
					
					DialogZeichnungsteil.labCADObjekteditUnit3.Text = "[mm]";
					DialogZeichnungsteil.labCADObjekteditUnit3.Visible = true;
				}
					#endregion
				// -----------ENDE-----------
			} else if (btnCADSkalieren.Checked == true) {
				// The caption is set here for both scaling variants; the old variant below sets it
				// again with the same key.
				expandoCAD1.Text = TexteNccad.GetText("WH125");// Skalieren
				DialogZeichnungsteil.Text = TexteNccad.GetText("WH125"); // Skalieren
				
				// DevFlagSkalierenAnders decides between separate X and Y factors (fields 3 and 4,
				// each "[mm]") and one combined "X,Y" factor in field 3 with field 4 hidden at
				// zero.
				if (DAT.A.DevFlagSkalierenAnders == true) { /*Skalieren Anders*/
					/* In den Dialog, wurden noch weitere Elemente eingefügt (gboEigenschaften).*/
					/* Wird der Skalierungswert im Textfeld Pos X =1 und Pos Y=1 belassen, */
					/* wird nach der Skalierung: x = (x-x.obere_qudrat)*1+x.obere_quadrat */
					/* bzw                       y = (y-x.obere_qudrat)*1+x.obere_quadrat */

					DialogZeichnungsteil.labCADObjekteditor1.Text = TexteNccad.GetText("WH398"); // Objekt skalieren auf Skalierung skalieren um
					DialogZeichnungsteil.labCADObjekteditor1.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor3.Text =TexteNccad.GetText(10582) + " X"; // x = (x - x_un) * Skalierungsfaktor(x) + x_un
					DialogZeichnungsteil.labCADObjekteditor3.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor4.Text = TexteNccad.GetText(10582) + " Y"; // y = (y - y_un) * Skalierungsfaktor(y) + y_un
					DialogZeichnungsteil.labCADObjekteditor4.Visible = true;
					
					DialogZeichnungsteil.txtObjekteditor1.Text = "X,Y";
					DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor1.Visible = true;
					DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}",0);
					DialogZeichnungsteil.txtObjekteditor2.Visible = false;

					// In this variant field 4 is visible and holds the Y factor, while the XY
					// layouts of the other tools hide it as a zero placeholder.
					DialogZeichnungsteil.txtObjekteditor3.Text = "X";
					DialogZeichnungsteil.txtObjekteditor3.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor3.Visible = true;
					DialogZeichnungsteil.txtObjekteditor4.Text = "Y";
					DialogZeichnungsteil.txtObjekteditor4.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor4.Visible = true;
					
					DialogZeichnungsteil.labCADObjekteditUnit1.Text = "[mm,mm]";
					DialogZeichnungsteil.labCADObjekteditUnit1.Enabled = true;
					DialogZeichnungsteil.labCADObjekteditUnit1.Visible = true;
					
					DialogZeichnungsteil.labCADObjekteditUnit3.Text = "[mm]";
					DialogZeichnungsteil.labCADObjekteditUnit3.Enabled = true;
					DialogZeichnungsteil.labCADObjekteditUnit3.Visible = true;
					DialogZeichnungsteil.labCADObjekteditUnit4.Text = "[mm]";
					DialogZeichnungsteil.labCADObjekteditUnit4.Enabled = true;
					DialogZeichnungsteil.labCADObjekteditUnit4.Visible = true;
				} else { /*Skalieren ALT*/
					expandoCAD1.Text = TexteNccad.GetText("WH125");// Skalieren
					DialogZeichnungsteil.Text = TexteNccad.GetText("WH125"); // Skalieren
					DialogZeichnungsteil.labCADObjekteditor1.Text = TexteNccad.GetText("WH398"); // Objekt skalieren auf Skalierung skalieren um
					DialogZeichnungsteil.labCADObjekteditor1.Visible = true;
					DialogZeichnungsteil.labCADObjekteditor3.Text = TexteNccad.GetText(3200); // x = (x - x_un) * Skalierungsfaktor(x) + x_un
					DialogZeichnungsteil.labCADObjekteditor3.Visible = true;
					
					DialogZeichnungsteil.txtObjekteditor1.Text = "X,Y";
					DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor1.Visible = true;
					DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}",0);
					DialogZeichnungsteil.txtObjekteditor2.Visible = false;

					// The old variant takes both factors as one "X,Y" entry and so hides field 4
					// and resets it to "0.000".
					DialogZeichnungsteil.txtObjekteditor3.Text = "X,Y";
					DialogZeichnungsteil.txtObjekteditor3.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor3.Visible = true;
					DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}",0);
					DialogZeichnungsteil.txtObjekteditor4.Visible = false;
					
					DialogZeichnungsteil.labCADObjekteditUnit1.Text = "[mm,mm]";
					DialogZeichnungsteil.labCADObjekteditUnit1.Enabled = true;
					DialogZeichnungsteil.labCADObjekteditUnit1.Visible = true;
					DialogZeichnungsteil.labCADObjekteditUnit3.Text = "[mm,mm]";
					DialogZeichnungsteil.labCADObjekteditUnit3.Enabled = true;
					DialogZeichnungsteil.labCADObjekteditUnit3.Visible = true;
				}
			} else if (btnKreisfoermigAnordnen.Checked == true) {
				// Circular arrangement: only a centre field D with an "X,Y" pair, with no
				// Betriebsmode test.
				expandoCAD1.Text = TexteNccad.GetText("WH457");
				DialogZeichnungsteil.Text = TexteNccad.GetText("WH457");
				DialogZeichnungsteil.labCADObjekteditor1.Text = "D";
				DialogZeichnungsteil.labCADObjekteditor1.Visible = true;
				
				DialogZeichnungsteil.txtObjekteditor1.Text = "X,Y";
				DialogZeichnungsteil.txtObjekteditor1.Visible = true;
				DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
				DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}",0);
				DialogZeichnungsteil.txtObjekteditor2.Visible = false;

				DialogZeichnungsteil.labCADObjekteditUnit1.Text = "[mm,mm]";
				DialogZeichnungsteil.labCADObjekteditUnit1.Visible = true;

			} else if (btnCADZahnradAussenverzahnt.Checked == true || btnCADZahnradInnenverzahnt.Checked == true || btnCADZahnstange.Checked == true) {
				// Gear and rack tools set only their captions here; the name and group were
				// handled in the earlier gear branch.
				if (btnCADZahnradAussenverzahnt.Checked == true) {
					expandoCAD1.Text = TexteNccad.GetText("Dialogfeld Zahnrad Aussenverzahnt");
					DialogZeichnungsteil.Text = TexteNccad.GetText("Dialogfeld Zahnrad Aussenverzahnt");
				} else if (btnCADZahnradInnenverzahnt.Checked == true) {
					expandoCAD1.Text = TexteNccad.GetText("Dialogfeld Zahnrad Innenverzahnt");
					DialogZeichnungsteil.Text = TexteNccad.GetText("Dialogfeld Zahnrad Innenverzahnt");
				} else if (btnCADZahnstange.Checked == true) {
					expandoCAD1.Text = TexteNccad.GetText("Dialogfeld Zahnstange");
					DialogZeichnungsteil.Text = TexteNccad.GetText("Dialogfeld Zahnstange");
				}
				
				// ZahnradLoad runs first and ZahnradZahnstangeSpeichern second, and only in the XY
				// modes 1, 3, 4, 6 and 15; in any other mode neither runs.
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || 
				    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
				    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15 ) { // ebene 2- Achsen (XY)
					/*gilt auch für die DXF-Zahnraderstellung (DXF_Zahnrad_erstellen), xNCCAD CC3-Befehl*/
					CADBesondersFunktionen.ZahnradLoad();
					
					
					/*Holt die Zahnrad Informationen aus den Feldern und speichert diese in den Variablen */
					CADBesondersFunktionen.ZahnradZahnstangeSpeichern();
				}
					
			} else if (btnCADGewinde.Checked == true) {
				// Standard thread tool: the name field and groups come from the first block; this
				// branch only fills the thread-size list.
				expandoCAD1.Text = TexteNccad.GetText(10691); // Normgewinde
				DialogZeichnungsteil.Text = TexteNccad.GetText(10691); // Normgewinde
				// The list is cleared first so that repeated calls do not append the sizes twice.
				// It then holds 19 entries: one fetched text at index 0 and the metric sizes M1 to
				// M42.
				DialogZeichnungsteil.cboNormGew_Zahnstange.Items.Clear();
				DialogZeichnungsteil.cboNormGew_Zahnstange.Items.AddRange(new object[] {TexteNccad.GetText(4635) //Durchgangsbohrung
				                                                         ,"M1" ,"M1.2","M1.6","M2","M2.5","M3","M4","M5","M6" ,"M8","M10","M12","M16","M20","M24","M30","M36","M42"}); //Einlesen
				// Index 0 selects the first fetched entry, so the dialog opens with that choice
				// rather than a metric size.
				DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 0;
			} else if (btnCAD_NCpunkt.Checked == true) {
				//  CAD-NC_Befehl, bekommt das Zeichnungsteildialog einen eigenen Zeichnungsteildialog
				DialogZeichnungsteil.Visible = false;
				// The NC point tool hides the part and technology dialogs and uses DialogNCpunkt;
				// each Visible change is mirrored in Fensterstatus so the stored window state
				// matches.
				Fensterstatus.DialogZeichnungsteil_Sichtbar = false;
				DialogTechnologie.Visible = false;
				Fensterstatus.DialogTechnologie_Sichtbar = false;
				
				// Called before the checks below; as in the gear path, Marked_Objects[1] is
				// range-checked, so no valid selection just clears the group box.
				Gruppennamen_anzeigen();
				if (DAT.A.Marked_Objects[1] > 0 && DAT.A.Marked_Objects[1] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count) {
					DialogNCpunkt.txtZeichnungsteilName.Text = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].TreeName;

					// Gruppenkennung-Index muss ganzzahlig sein und im Bereich: 0 <= G <= 19 liegen. Die Gruppendicke hängt vom Index ab.
					if (!(DialogNCpunkt.cboGruppenauswahl.Items.Count < DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Technologie.Group)) {
						// This combo uses a 1-based mapping: the check allows Group up to
						// Items.Count and the index is Group - 1. For example, with 20 items group
						// 20 selects index 19 and group 21 clears the selection.
						DialogNCpunkt.cboGruppenauswahl.SelectedIndex = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Technologie.Group - 1;
					} else {
						// Any group above Items.Count leaves DialogNCpunkt with no selected group.
						DialogNCpunkt.cboGruppenauswahl.SelectedIndex = -1;
					}
				} else {
					// An invalid or empty first selection entry also clears the group box, while
					// the name field keeps its previous text.
					DialogNCpunkt.cboGruppenauswahl.SelectedIndex = -1;
				}
			}
			#endregion
		}
		#endregion
		
	}
}
