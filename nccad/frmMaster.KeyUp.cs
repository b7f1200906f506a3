/*
 * Handles the main form's toolbar and menu clicks, its Ctrl and F4/F5 key releases, rectangle
 * corner setup, help and video menus, file save and load, trim and extend tool selection, and
 * undo. Most handlers work on the global DAT.A data, indexed by the active file number
 * DAT.A.FileNr, and on the shared selection made of DAT.A.Marked_Objects and Marked_Objects_Count.
 * The key-up handler is where a pending CAD edit is finally applied to the marked objects once
 * Ctrl is released. Before the tool handlers check their own button, they clear earlier functions
 * and the selection. Undo_Save runs before each destructive edit, so btnUndo_Click can roll it
 * back through Undo_Restore.
 */
using System;
using System.Windows.Forms;
using System.IO;
using OpenGLSharp.SceneGraph;
using OpenGLSharp;
using MWBridge;
using DRATAVAN;
using UTIL;
using DEV_UTILS;
using OUTM;
using INI_FILE_HANDLING;
using nccad;
using STRUDAT;
using Sprache_nccad;
using CM_M;
using ResNccad.Properties;
using MAGL;
using Microsoft.Win32;

namespace nccad
{
    public partial class frmMaster
    {
		#region Toolbar-Schaltflächen-Funktionen
		private void btnAenderung_verwerfen_Click(System.Object sender, System.EventArgs e)
		{
			// Passes false to CADCAMAbbrechen, which decides what discarding the current edit
			// involves.
			CADCAMAbbrechen(false);
		}

		private void btnToolTipWindow_Click(System.Object sender, System.EventArgs e)
		{
			// Copies the button's checked state into Use_ToolTipWindow and switches the tooltip
			// suffix between two resource texts, so the tooltip follows the current state.
			if (btnToolTipWindow.Checked) {
				Use_ToolTipWindow = true;
				btnToolTipWindow.ToolTipText = TexteNccad.GetText("WH7") + " " + TexteNccad.GetText(4075);
			} else {
				Use_ToolTipWindow = false;
				btnToolTipWindow.ToolTipText = TexteNccad.GetText("WH7") + " " + TexteNccad.GetText(4074);
			}
		}

		private void btnSTARTNeuZeichnung_Click(object sender, EventArgs e)
		{
			// CAD_Neu returns false when no new drawing was created, and the handler then leaves
			// everything as it was.
			bool Resultat = CAD_Neu(true);

			if (!Resultat) {
				return;
			}

			// FileNr counts from 1 while tab pages count from 0, so the new file's tab is FileNr -
			// 1. For example, FileNr 2 selects tab index 1 and moves the OpenGL panel into it.
			if (DAT.A.FileNrCount > 0) {
				// The new file's slot is set to mode 4, the same code the save handlers below
				// compare against 11 and 16.
				DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = 4;
				this.tabctrlFiles.TabPages.Add(TexteNccad.GetText("WH200"));
				tabctrlFiles.SelectedIndex = (DAT.A.FileNr - 1);
				this.OpenGLPanel.Parent = this.tabctrlFiles.TabPages[(DAT.A.FileNr - 1)];
				this.OpenGLPanel.Dock = DockStyle.Fill;
				DialogTechnologie.Werkzeuge_einlesen_in_Auswahlbox();
				// Setting Saveflag lets the save handlers act on this file. While PathFileName
				// does not name an existing file, they take the FileSaveAs path.
				DAT.A.File_Data[DAT.A.FileNr].FlagSpeichern_Neu = 1;
				DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
				// The paper colour of the new file is copied channel by channel from the global
				// default drawing-paper colour array, indices 0 to 2 for R, G and B.
				DAT.A.Paper_Data[DAT.A.FileNr].Papierfarbe.R = DAT.A.OPGL_ColorZeichenpapier[0];
				DAT.A.Paper_Data[DAT.A.FileNr].Papierfarbe.G = DAT.A.OPGL_ColorZeichenpapier[1];
				DAT.A.Paper_Data[DAT.A.FileNr].Papierfarbe.B = DAT.A.OPGL_ColorZeichenpapier[2];
				DAT.A.File_Data[DAT.A.FileNr].NEbene = false;
				KeineFunktionAktiv_Einstellen();
				VerschiebungSetzen();
			}
		}
		#endregion

		#region Schaltfläche-Zuweisungsfunktion
		/// <summary>
		/// Clears the whole selection state. It resets the marked-index slots, clears the Markiert
		/// flag of every CAD object of the active file, and resets the counters and the box, group,
		/// plane and last-marked selectors.
		/// </summary>
		public static void SelektierteObjekte_zuruecksetzen()
		{
			int i;
			// A count of -1 (empty) or 0 only resets slots 0 and 1. Otherwise slots 0 through
			// Marked_Objects_Count are reset inclusively, so a count of 3 clears slots 0, 1, 2 and
			// 3.
			if (Marked_Objects_Count == -1 | Marked_Objects_Count == 0) {
				DAT.A.Marked_Objects[1] = -1;
				DAT.A.Marked_Objects[0] = -1;
			} else {
				for (i = 0; i <= Marked_Objects_Count; i++) {
					DAT.A.Marked_Objects[i] = -1;
				}
			}

			// Any exception while unmarking ends the loop early and is swallowed, so the resets
			// below still run even when the file's object array is shorter than its count.
			try {
				for (i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++) {
					DAT.A.CAD_Daten[DAT.A.FileNr][i].Markiert = false;
				}
			} catch {
			}

			// -1 is the value for an empty selection, the same one tested at the top of this
			// method.
			Marked_Objects_Count = -1;
			OPGL_MouseBoxP2 = false;
			OPGL_MouseBoxP1 = false;
			DAT.A.CAD_Group_Select = -1;
			DAT.A.CAD_Plane_Select = -1;
			LastMarked_Object = -1;
		}
		#endregion

		#region Dialogassistent
		/// <summary>
		/// Chooses the wizard topic by machine type and opens a new, non-modal, topmost wizard
		/// window at the restored position. Each click creates another instance.
		/// </summary>
		private void mnuDiaAssistent_Fraesen_einfach_Click(object sender, EventArgs e)
		{
			// im CAD Bereich: für Einstiegsdialog
			if (!(DAT.A.IsDrehBank)) {
				DAT.A.AssistentThema = "CAD-Zeichnen mit nccad" ;
			} else {
				DAT.A.AssistentThema = "CNC-Drehen" ;
			}
			// The NC editor is docked (simulation only) before the wizard opens. The other wizard,
			// help and video handlers do the same.
			NCEditorAndocken_nurSim();
			frmAssistent WizardDialog = new frmAssistent();

			WizardDialog.TopMost = true;
			WizardDialog_Restore(WizardDialog);

			WizardDialog.Show();
		}

		private void mnuDiaAssistent_CAD_Bediengrundlagen_Click(object sender, EventArgs e)
		{
			DAT.A.AssistentThema = "Bediengrundlagen" ;
			NCEditorAndocken_nurSim();
			frmAssistent WizardDialog = new frmAssistent();

			WizardDialog.TopMost = true;
			WizardDialog_Restore(WizardDialog);

			WizardDialog.Show();
		}

		/// <summary>
		/// Keeps the stored wizard position inside 0..5000 on each axis. A value outside that range
		/// is reset to 0 and written back to DAT.A, so -20 or 5001 become 0 while 5000 is kept.
		/// </summary>
		private void WizardDialog_Restore(frmAssistent WizardDialog)
		{
			if (DAT.A.Window_WizardDialog_Left < 0 | DAT.A.Window_WizardDialog_Left > 5000) {
				DAT.A.Window_WizardDialog_Left = 0;
			}
			WizardDialog.Left = DAT.A.Window_WizardDialog_Left;

			if (DAT.A.Window_WizardDialog_Top < 0 | DAT.A.Window_WizardDialog_Top > 5000) {
				DAT.A.Window_WizardDialog_Top = 0;
			}
			WizardDialog.Top = DAT.A.Window_WizardDialog_Top;
		}

		private void mnuDiaAssistent_CADCAM_Interaktiv_Click(object sender, EventArgs e)
		{
			DAT.A.AssistentThema = "CAD CAM im Dialog" ;
			NCEditorAndocken_nurSim();
			frmAssistent WizardDialog = new frmAssistent();

			WizardDialog.TopMost = true;
			WizardDialog_Restore(WizardDialog);

			WizardDialog.Show();
		}
		#endregion

		private void tabctrlFiles_Selecting(System.Object sender, System.Windows.Forms.TabControlCancelEventArgs e)
		{
		}

		#region Keyboard-Auswertung
		/// <summary>
		/// Key up activity
		/// </summary>
		/// <remarks></remarks>
		private void MasterForm_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Holds the result of Undo_Save in the branches that save an undo state.
			bool Resultat = false;

			// F5 and F4 only call the rotate or pan setter while the matching status-bar button is
			// checked.
			if (e.KeyCode == Keys.F5) {
				if (SB_OPGL_Rotate.Checked) {
					SB_OPGL_Rotate_Setzen();
				}
			}

			if (e.KeyCode == Keys.F4) {
				if (SB_OPGL_Pan.Checked) {
					SB_OPGL_Pan_Setzen();
				}
			}

			// Selektiertes Objekt kopieren oder löschen oder Spiegeln oder Drehen oder Verschieben
			if (e.KeyValue == 17 && (tabctrlProzesskette.SelectedTab == tabpageCAD && (btnDelete.Checked | btnSpiegelnHorizKopie.Checked | btnSpiegelnHoriz.Checked | btnSpiegelnVerti.Checked | btnSpiegelnVertiKopie.Checked | btnCADRotieren.Checked | btnCADVerschieben.Checked | btnCADKopieren.Checked | btnKreisfoermigAnordnen.Checked | Konvertierung == 1 | Konvertierung == 2 | btnCADKonturVerfolgen.Checked | btnCADVerduennen.Checked | btnCADStauchenStrecken.Checked) | (DAT.A.DevFlagSkalierenAnders && btnCADSkalieren.Checked))) {
				// KeyValue 17 is the Control key. Because of how the parentheses group, the scale
				// case with DevFlagSkalierenAnders passes this test even off the CAD tab, but
				// every inner branch checks the CAD tab again.
				Flag_Mehrere_Selektieren = false;
				CADValTemp.MarkiertReady = true;
					// Nothing is applied unless at least one object is marked. With a count of 0
					// or -1, only the two flags above change.
					if (Marked_Objects_Count > 0) {
						// The move, scale, rotate, mirror, copy and circular-arrange branches
						// apply nothing yet. They show status hints, hide the object I/O fields,
						// open that transform's input help and show the edit fields, so the user
						// can type the parameters next.
						if (tabctrlProzesskette.SelectedTab == tabpageCAD && btnCADVerschieben.Checked) {
							labStatus0.Text = TexteNccad.GetText(3204);
							labStatus1.Text = TexteNccad.GetText(3185);
							CADValTemp.MarkiertReady = true;
							ObjektIOausblenden();
							DialogZeichnungsteil.Eingabehilfe_Verschieben();
							BearbeitungsFelderAnzeigen();
							Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
						} else if (tabctrlProzesskette.SelectedTab == tabpageCAD && DAT.A.DevFlagSkalierenAnders && btnCADSkalieren.Checked) {
							labStatus0.Text = TexteNccad.GetText(1453);
							labStatus1.Text = TexteNccad.GetText(3201);
							CADValTemp.MarkiertReady = true;
							ObjektIOausblenden();
							DialogZeichnungsteil.Eingabehilfe_Skalieren();
							BearbeitungsFelderAnzeigen();
							Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
						} else if (tabctrlProzesskette.SelectedTab == tabpageCAD && btnCADRotieren.Checked) {
							labStatus0.Text = TexteNccad.GetText(1157);
							labStatus1.Text = TexteNccad.GetText(3187);
							CADValTemp.MarkiertReady = true;
							ObjektIOausblenden();
							DialogZeichnungsteil.Eingabehilfe_Drehen();
							BearbeitungsFelderAnzeigen();
							Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
						} else if (tabctrlProzesskette.SelectedTab == tabpageCAD && btnSpiegelnHoriz.Checked) {
							labStatus0.Text = TexteNccad.GetText(1181);
							labStatus1.Text = TexteNccad.GetText(3190);
							CADValTemp.MarkiertReady = true;
							ObjektIOausblenden();
							DialogZeichnungsteil.Eingabehilfe_Spiegeln();
							BearbeitungsFelderAnzeigen();
							Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
						} else if (tabctrlProzesskette.SelectedTab == tabpageCAD && btnSpiegelnHorizKopie.Checked) {
							labStatus0.Text = TexteNccad.GetText(1185);
							labStatus1.Text = TexteNccad.GetText(3190);
							CADValTemp.MarkiertReady = true;
							ObjektIOausblenden();
							DialogZeichnungsteil.Eingabehilfe_Spiegeln();
							BearbeitungsFelderAnzeigen();
							Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
						} else if (tabctrlProzesskette.SelectedTab == tabpageCAD && btnSpiegelnVerti.Checked) {
							labStatus0.Text = TexteNccad.GetText(1173);
							labStatus1.Text = TexteNccad.GetText(3189);
							CADValTemp.MarkiertReady = true;
							ObjektIOausblenden();
							DialogZeichnungsteil.Eingabehilfe_Spiegeln();
							BearbeitungsFelderAnzeigen();
							Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
						} else if (tabctrlProzesskette.SelectedTab == tabpageCAD && btnSpiegelnVertiKopie.Checked) {
							labStatus0.Text = TexteNccad.GetText(1177);
							labStatus1.Text = TexteNccad.GetText(3189);
							CADValTemp.MarkiertReady = true;
							ObjektIOausblenden();
							DialogZeichnungsteil.Eingabehilfe_Spiegeln();
							BearbeitungsFelderAnzeigen();
							Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
						} else if (tabctrlProzesskette.SelectedTab == tabpageCAD && btnDelete.Checked) {
							// Saves an undo state before deleting. The Undo button is enabled only
							// when that save reports success.
							Resultat = Undo_Save();
							if (Resultat) {
								btnUndo.Enabled = true;
							}
							// Marked indices start at slot 1. Entries that are -1, 0 or greater
							// than the file's object count are skipped, so stale or cleared slots
							// never reach Objekt_loeschen.
							for (int i = 1; i <= Marked_Objects_Count; i++) {
								if (DAT.A.Marked_Objects[i] > 0 && DAT.A.Marked_Objects[i] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count) {
									Objekt_loeschen(DAT.A.Marked_Objects[i]);
									Flag_CAM_Changed = true;
									DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
									OpenGLPanel.Refresh();
								}
							}
							// After deleting, the working values, the object array, the selection
							// and the CAD tree are rebuilt in this order before the panel is
							// redrawn.
							CADArbeitswerteDelete();
							CAD_Objekte_array_loeschen();
							SelektierteObjekte_zuruecksetzen();
							myTreeFunk.CADTreeFill(1);
							Flag_CAD_Changed = true;
							OpenGLPanel.Refresh();
							labStatus0.Text = TexteNccad.GetText(3205);
							labStatus1.Text = TexteNccad.GetText(3150);
						} else if (tabctrlProzesskette.SelectedTab == tabpageCAD && btnCADKopieren.Checked) {
							labStatus0.Text = TexteNccad.GetText(1161);
							labStatus1.Text = TexteNccad.GetText(3185);
							CADValTemp.MarkiertReady = true;
							ObjektIOausblenden();
							DialogZeichnungsteil.Eingabehilfe_Kopieren();
							BearbeitungsFelderAnzeigen();
							Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
						} else if (tabctrlProzesskette.SelectedTab == tabpageCAD && btnKreisfoermigAnordnen.Checked) {
							labStatus0.Text = TexteNccad.GetText(1165);
							labStatus1.Text = TexteNccad.GetText(3187);
							CADValTemp.MarkiertReady = true;
							ObjektIOausblenden();
							DialogZeichnungsteil.Eingabehilfe_KreisfoermigAnordnen();
							BearbeitungsFelderAnzeigen();
							Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
						} else if (tabctrlProzesskette.SelectedTab == tabpageCAD && (Konvertierung == 1 | Konvertierung == 2)) {
							// A progress window with a marquee bar stays open while the conversion
							// runs. It is not modal, and it is hidden again after the tree has
							// been refilled.
							frmProgress progressFrm = new frmProgress();
							progressFrm.progBarProgress.Visible = false;
							progressFrm.progressBar1.Visible = true;
							progressFrm.Text = TexteNccad.GetText(3441);
							progressFrm.Show();
							Resultat = Undo_Save();
							if (Resultat) {
								btnUndo.Enabled = true;
							}
							CADValTemp.MarkiertReady = true;
							// Konvertierung 1 passes false and 2 passes true to
							// KonvertierungPolyGerade. Both then share the same cleanup.
							if (Konvertierung == 1) {
								Umwandlung.KonvertierungPolyGerade(false, this);
							} else {
								Umwandlung.KonvertierungPolyGerade(true, this);
							}
							CAD_Objekte_array_loeschen();
							CAD_Daten_Aktualisieren();
							CADArbeitswerteDelete();
							Flag_CAM_Changed = true;
							DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
							Flag_CAD_Changed = true;
							// After a conversion, the drawing-part, group and plane state is reset
							// as well as the selection, because the object list has been rebuilt.
							ZTeilGruppeEbene_Zuruecksetzen();
							SelektierteObjekte_zuruecksetzen();
							myTreeFunk.CADTreeFill(1);
							labStatus1.Text = TexteNccad.GetText(3150);
							// Setting the marquee speed to 0 stops the animation before the window
							// is hidden.
							progressFrm.progressBar1.MarqueeAnimationSpeed = 0;
							progressFrm.Hide();
							OpenGLPanel.Refresh();
						} else if (tabctrlProzesskette.SelectedTab == tabpageCAD && btnCADKonturVerfolgen.Checked) {
							// Contour following and thinning work like the conversion branch, with
							// an undo save first and the full rebuild afterwards, but without a
							// progress window.
							Resultat = Undo_Save();
							if (Resultat) {
								btnUndo.Enabled = true;
							}
							CADValTemp.MarkiertReady = true;
							Umwandlung.VerfolgeKontur(this);
							CAD_Objekte_array_loeschen();
							CAD_Daten_Aktualisieren();
							CADArbeitswerteDelete();
							Flag_CAM_Changed = true;
							DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
							Flag_CAD_Changed = true;
							ZTeilGruppeEbene_Zuruecksetzen();
							SelektierteObjekte_zuruecksetzen();
							myTreeFunk.CADTreeFill(1);
							labStatus1.Text = TexteNccad.GetText(3150);
							OpenGLPanel.Refresh();
						} else if (tabctrlProzesskette.SelectedTab == tabpageCAD && btnCADVerduennen.Checked) {
							Resultat = Undo_Save();
							if (Resultat) {
								btnUndo.Enabled = true;
							}
							CADValTemp.MarkiertReady = true;
							Umwandlung.Verduennen();
							CAD_Objekte_array_loeschen();
							CAD_Daten_Aktualisieren();
							CADArbeitswerteDelete();
							Flag_CAM_Changed = true;
							DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
							Flag_CAD_Changed = true;
							ZTeilGruppeEbene_Zuruecksetzen();
							SelektierteObjekte_zuruecksetzen();
							myTreeFunk.CADTreeFill(1);
							labStatus1.Text = TexteNccad.GetText(3150);
							OpenGLPanel.Refresh();
						} else if (tabctrlProzesskette.SelectedTab == tabpageCAD && btnCADStauchenStrecken.Checked) {
							// The compress and stretch branch only updates the status texts. No
							// edit is performed here.
							labStatus0.Text = TexteNccad.GetText(10336);
							labStatus1.Text = TexteNccad.GetText(3201);
							CADValTemp.MarkiertReady = true;
						}
						// Once an edit has been set up or applied, the cursor for the currently
						// chosen tool is set again.
						EingestellterMauszeigerSetzen();
					}
			} else if (e.KeyValue == 17 ) {
				// ControlKeyOn is cleared only when Ctrl is released outside the edit states
				// above.
				ControlKeyOn = false;
			}
		}
		#endregion


		#region Def: Koordinatentransformation
		/// <summary>
		/// das Rechteck ist im Uhrzeigersinn definiert P1.Bezugpunkt -> Laenge -> P2.die rest muss dann nur noch berechnet werden!
		/// </summary>
		/// <param name="Laenge">Breite in X-Richtung</param>
		/// <param name="Breite">Breite in Y-Richtung</param>
		/// <param name="BezugsPkt">Bezugspunkte</param>
		/// <param name="GradWinkel">Winkel von der P1.X - P2.X aus gerechnet.</param>
		/// <returns></returns>
		/// <remarks></remarks>
		public Strukturen.RECHTECK RechteckLaengeBreite(double Laenge, double Breite, Strukturen.PUNKT BezugsPkt, double GradWinkel)
		{
			// With no reference-point radio button checked, this default rectangle is returned
			// unchanged.
			Strukturen.RECHTECK RECHTECKWERTE = default(Strukturen.RECHTECK);

			// The radio button decides which corner BezugsPkt is. P2 is the diagonally opposite
			// corner, offset by ±Laenge in X and ±Breite in Y, and RechteckBerechnen derives the
			// remaining data from P1 and P2. With point 1, BezugsPkt (10,5), Laenge 40 and Breite
			// 20, P2 is (50,25).
			if (DialogZeichnungsteil.rbtnBezugspunkt1.Checked) {
				//Sicherstellen das die Reihenfolge von P1,P2,P3,P4 stimmt.
				RECHTECKWERTE.Flag_BP = 1;
				RECHTECKWERTE.P1 = BezugsPkt;
				RECHTECKWERTE.Laenge = Laenge;
				RECHTECKWERTE.Breite = Breite;
				RECHTECKWERTE.P2.X = RECHTECKWERTE.P1.X + Laenge;
				RECHTECKWERTE.P2.Y = RECHTECKWERTE.P1.Y + Breite;
				RECHTECKWERTE = TrigonometrieGeometrie.RechteckBerechnen(RECHTECKWERTE);
			} else if (DialogZeichnungsteil.rbtnBezugspunkt3.Checked) {
				//Sicherstellen das die Reihenfolge von P1,P2,P3,P4 stimmt.
				RECHTECKWERTE.Flag_BP = 3;
				RECHTECKWERTE.P1 = BezugsPkt;
				RECHTECKWERTE.Laenge = Laenge;
				RECHTECKWERTE.Breite = Breite;
				// With point 3, P2 lies left of and above the reference. In the same example P2 is
				// (-30,25).
				RECHTECKWERTE.P2.X = RECHTECKWERTE.P1.X - Laenge;
				RECHTECKWERTE.P2.Y = RECHTECKWERTE.P1.Y + Breite;
				RECHTECKWERTE = TrigonometrieGeometrie.RechteckBerechnen(RECHTECKWERTE);
			} else if (DialogZeichnungsteil.rbtnBezugspunkt2.Checked) {
				//Sicherstellen das die Reihenfolge von P1,P2,P3,P4 stimmt.
				RECHTECKWERTE.Flag_BP = 2;
				RECHTECKWERTE.P1 = BezugsPkt;
				RECHTECKWERTE.Laenge = Laenge;
				RECHTECKWERTE.Breite = Breite;
				// With point 2, P2 lies left of and below the reference. In the same example P2 is
				// (-30,-15).
				RECHTECKWERTE.P2.X = RECHTECKWERTE.P1.X - Laenge;
				RECHTECKWERTE.P2.Y = RECHTECKWERTE.P1.Y - Breite;
				RECHTECKWERTE = TrigonometrieGeometrie.RechteckBerechnen(RECHTECKWERTE);
			} else if (DialogZeichnungsteil.rbtnBezugspunkt4.Checked) {
				//Sicherstellen das die Reihenfolge von P1,P2,P3,P4 stimmt.
				RECHTECKWERTE.Flag_BP = 4;
				RECHTECKWERTE.P1 = BezugsPkt;
				RECHTECKWERTE.Laenge = Laenge;
				RECHTECKWERTE.Breite = Breite;
				// With point 4, P2 lies right of and below the reference. In the same example P2
				// is (50,-15).
				RECHTECKWERTE.P2.X = RECHTECKWERTE.P1.X + Laenge;
				RECHTECKWERTE.P2.Y = RECHTECKWERTE.P1.Y - Breite;
				RECHTECKWERTE = TrigonometrieGeometrie.RechteckBerechnen(RECHTECKWERTE);
			} else if (DialogZeichnungsteil.rbtnBezugspunkt5.Checked) {
				//Sicherstellen das die Reihenfolge von P1,P2,P3,P4 stimmt.
				RECHTECKWERTE.Mittelpunkt = BezugsPkt;
				RECHTECKWERTE.Laenge = Laenge;
				RECHTECKWERTE.Breite = Breite;
				// With point 5, BezugsPkt is the centre, and P1 and P2 lie half the size away on
				// each side. Centre (10,5) with 40 by 20 gives P1 (-10,-5) and P2 (30,15).
				RECHTECKWERTE.P1.X = RECHTECKWERTE.Mittelpunkt.X - (Laenge / 2);
				RECHTECKWERTE.P1.Y = RECHTECKWERTE.Mittelpunkt.Y - (Breite / 2);
				RECHTECKWERTE.P2.X = RECHTECKWERTE.Mittelpunkt.X + (Laenge / 2);
				RECHTECKWERTE.P2.Y = RECHTECKWERTE.Mittelpunkt.Y + (Breite / 2);
				RECHTECKWERTE = TrigonometrieGeometrie.RechteckBerechnen(RECHTECKWERTE);
				// Flag_BP is assigned after RechteckBerechnen here, so that call still sees the
				// default value 0 for this case.
				RECHTECKWERTE.Flag_BP = 5;
			}
			return RECHTECKWERTE;
		}


		/// <summary>
		/// Works the same as RechteckLaengeBreite, but reads the reference-point radio buttons of
		/// the engraving dialog.
		/// </summary>
		public Strukturen.RECHTECK Gravur_RechteckLaengeBreite(double Laenge, double Breite, Strukturen.PUNKT BezugsPkt, double GradWinkel)
		{
			Strukturen.RECHTECK RECHTECKWERTE = default(Strukturen.RECHTECK);

			if (GravurDialog.rbtnBezugspunkt1.Checked) {
				//checks whether or not the order of P1, P2, P3, P4 is correct
				RECHTECKWERTE.Flag_BP = 1;
				RECHTECKWERTE.P1 = BezugsPkt;
				RECHTECKWERTE.Laenge = Laenge;
				RECHTECKWERTE.Breite = Breite;
				RECHTECKWERTE.P2.X = RECHTECKWERTE.P1.X + Laenge;
				RECHTECKWERTE.P2.Y = RECHTECKWERTE.P1.Y + Breite;
				RECHTECKWERTE = TrigonometrieGeometrie.RechteckBerechnen(RECHTECKWERTE);
			} else if (GravurDialog.rbtnBezugspunkt3.Checked) {
				//checks whether or not the order of P1, P2, P3, P4 is correct
				RECHTECKWERTE.Flag_BP = 3;
				RECHTECKWERTE.P1 = BezugsPkt;
				RECHTECKWERTE.Laenge = Laenge;
				RECHTECKWERTE.Breite = Breite;
				RECHTECKWERTE.P2.X = RECHTECKWERTE.P1.X - Laenge;
				RECHTECKWERTE.P2.Y = RECHTECKWERTE.P1.Y + Breite;
				RECHTECKWERTE = TrigonometrieGeometrie.RechteckBerechnen(RECHTECKWERTE);
			} else if (GravurDialog.rbtnBezugspunkt2.Checked) {
				//checks whether or not the order of P1, P2, P3, P4 is correct
				RECHTECKWERTE.Flag_BP = 2;
				RECHTECKWERTE.P1 = BezugsPkt;
				RECHTECKWERTE.Laenge = Laenge;
				RECHTECKWERTE.Breite = Breite;
				RECHTECKWERTE.P2.X = RECHTECKWERTE.P1.X - Laenge;
				RECHTECKWERTE.P2.Y = RECHTECKWERTE.P1.Y - Breite;
				RECHTECKWERTE = TrigonometrieGeometrie.RechteckBerechnen(RECHTECKWERTE);
			} else if (GravurDialog.rbtnBezugspunkt4.Checked) {
				//checks whether or not the order of P1, P2, P3, P4 is correct
				RECHTECKWERTE.Flag_BP = 4;
				RECHTECKWERTE.P1 = BezugsPkt;
				RECHTECKWERTE.Laenge = Laenge;
				RECHTECKWERTE.Breite = Breite;
				RECHTECKWERTE.P2.X = RECHTECKWERTE.P1.X + Laenge;
				RECHTECKWERTE.P2.Y = RECHTECKWERTE.P1.Y - Breite;
				RECHTECKWERTE = TrigonometrieGeometrie.RechteckBerechnen(RECHTECKWERTE);
			} else if (GravurDialog.rbtnBezugspunkt5.Checked) {
				//checks whether or not the order of P1, P2, P3, P4 is correct
				RECHTECKWERTE.Mittelpunkt = BezugsPkt;
				RECHTECKWERTE.Laenge = Laenge;
				RECHTECKWERTE.Breite = Breite;
				RECHTECKWERTE.P1.X = RECHTECKWERTE.Mittelpunkt.X - (Laenge / 2);
				RECHTECKWERTE.P1.Y = RECHTECKWERTE.Mittelpunkt.Y - (Breite / 2);
				RECHTECKWERTE.P2.X = RECHTECKWERTE.Mittelpunkt.X + (Laenge / 2);
				RECHTECKWERTE.P2.Y = RECHTECKWERTE.Mittelpunkt.Y + (Breite / 2);
				RECHTECKWERTE = TrigonometrieGeometrie.RechteckBerechnen(RECHTECKWERTE);
				RECHTECKWERTE.Flag_BP = 5;
			}
			return RECHTECKWERTE;
		}
		#endregion

		#region Hilfe
		private void mnuUseHelp_Click(System.Object sender, System.EventArgs e)
		{
			NCEditorAndocken_nurSim();
			// The help opens from the help path stored in DAT.A.Pfade.pHILFE.
			MISC.MiscUtils.ZeigeHilfe(this, DAT.A.Pfade.pHILFE);
		}
		#endregion


		#region Videos
		private void mnuVideoBediengrundlagen_Click(object sender, EventArgs e)
		{
			// Each video handler picks a file from the learning-video folder, one for the lathe
			// setup and one otherwise. If the file is missing, a warning showing the full path is
			// displayed instead of playing anything.
			string path = "";
			NCEditorAndocken_nurSim();
			if (DAT.A.IsDrehBank) {
				path = Path.Combine(DAT.A.Pfade.pLERNVIDEO, "Bediengrundlagen_Dr_2.wmv");
			} else {
				path = Path.Combine(DAT.A.Pfade.pLERNVIDEO, "Bediengrundlagen.avi");
			}
			if (File.Exists(path)) {
				this.myVideoManager.PlayVideo(path);
			} else {
				MessageBox.Show(TexteNccad.GetTextVar1(10452, path), TexteNccad.GetText(4261).ToUpper(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}


		private void mnuVideo_CADCAM_im_Dialog_Click(object sender, EventArgs e)
		{
			string path = "";
			NCEditorAndocken_nurSim();
			if (DAT.A.IsDrehBank) {
				path = Path.Combine(DAT.A.Pfade.pLERNVIDEO, "CADCAMprogrammierung_Dr_k.wmv");
			} else {
				path = Path.Combine(DAT.A.Pfade.pLERNVIDEO, "CAD CAM im Dialog.avi");
			}
			if (File.Exists(path)) {
				myVideoManager.PlayVideo(path);
			} else {
				MessageBox.Show(TexteNccad.GetTextVar1(10452, path), TexteNccad.GetText(4261).ToUpper(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}


		private void mnuVideo_CAD_zeichnen_mit_nccad_Click(object sender, EventArgs e)
		{
			string path = "";
			NCEditorAndocken_nurSim();
			if (DAT.A.IsDrehBank) {
				path = Path.Combine(DAT.A.Pfade.pLERNVIDEO, "NCprogrammierung_Dr.wmv");
			} else {
				path = Path.Combine(DAT.A.Pfade.pLERNVIDEO, "CAD-Zeichnen mit nccad.avi");
			}
			if (File.Exists(path)) {
				this.myVideoManager.PlayVideo(path);
			} else {
				MessageBox.Show(TexteNccad.GetTextVar1(10452, path), TexteNccad.GetText(4261).ToUpper(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		#endregion



		private void mnuFileSaveAs_Click(object sender, System.EventArgs e)
		{
			// Sets FlagSpeichern_Neu to 1, the value the new-drawing handler also sets, before
			// Save As runs.
			DAT.A.File_Data[DAT.A.FileNr].FlagSpeichern_Neu = 1;
			FileSaveAs();
		}


		#region Koordinatentransformationen
		private void btnTrimmen_Click(System.Object sender, System.EventArgs e)
		{
			// Each trim or extend tool first resets other CAD functions and the selection, then
			// checks only its own button, sets the construction snap, adjusts the panel and shows
			// its status hints.
			CADFunktionenZuruecksetzen();
			SelektierteObjekte_zuruecksetzen();
			btnTrimmen.Checked = true;
			KonstruktionsfangSetzen();
			Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
			labStatus0.Text = TexteNccad.GetText(1481);
			labStatus1.Text = TexteNccad.GetText(5000);
		}

		private void btnVerlaengern_Click(System.Object sender, System.EventArgs e)
		{
			CADFunktionenZuruecksetzen();
			SelektierteObjekte_zuruecksetzen();
			btnVerlaengern.Checked = true;
			KonstruktionsfangSetzen();
			Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
			labStatus0.Text = TexteNccad.GetText(1485);
			labStatus1.Text = TexteNccad.GetText(5001);
		}

		private void btnTrimmenVerlaengern_Click(System.Object sender, System.EventArgs e)
		{
			CADFunktionenZuruecksetzen();
			SelektierteObjekte_zuruecksetzen();
			btnTrimmenVerlaengern.Checked = true;
			KonstruktionsfangSetzen();
			Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
			labStatus0.Text = TexteNccad.GetText(1489);
			labStatus1.Text = TexteNccad.GetText(5000);
		}

		private void btnTrimmen2Zeichnungsteile_Click(System.Object sender, System.EventArgs e)
		{
			CADFunktionenZuruecksetzen();
			SelektierteObjekte_zuruecksetzen();
			btnTrimmen2Zeichnungsteile.Checked = true;
			KonstruktionsfangSetzen();
			Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
			labStatus0.Text = TexteNccad.GetText(1493);
			labStatus1.Text = TexteNccad.GetText(5000);
		}

		private void btnVerlaengern2Zeichnungsteile_Click(System.Object sender, System.EventArgs e)
		{
			CADFunktionenZuruecksetzen();
			SelektierteObjekte_zuruecksetzen();
			btnVerlaengern2Zeichnungsteile.Checked = true;
			KonstruktionsfangSetzen();
			Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
			labStatus0.Text = TexteNccad.GetText(1497);
			labStatus1.Text = TexteNccad.GetText(5001);
		}
		#endregion

		#region Schaltfläche Datei Laden speichern


		private void mnuFileSave_Click(System.Object sender, System.EventArgs e)
		{
			// Modes 11 and 16 force Saveflag, so in those modes a save happens even with no
			// recorded change.
			if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 | DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16) {
				DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
			}
			// Only a file flagged as changed is saved. When the stored path does not name an
			// existing file, Save As is used instead of saving in place.
			if (DAT.A.File_Data[DAT.A.FileNr].Saveflag) {
				if ((System.IO.File.Exists(DAT.A.File_Data[DAT.A.FileNr].PathFileName) == false)) {
					FileSaveAs();
				} else {
					FileSave();
				}
			}
		}


		private void btnLoad_Click(System.Object sender, System.EventArgs e)
		{
			// Loading only goes ahead if PruefeDateiAnzahl_SchliesseLetzteDatei returns true. The
			// CAD tab opens a CAD file and the simulation tab imports a DIN file, while other tabs
			// do nothing.
			if (PruefeDateiAnzahl_SchliesseLetzteDatei()) {
				if (tabctrlProzesskette.SelectedTab == tabpageCAD)
					FileOpenCAD(false, "");
				if (tabctrlProzesskette.SelectedTab == tabpageSIMULATION)
					mnuDINImport(false, "", false);
			}
		}


		private void btnSaveAs_Click(System.Object sender, System.EventArgs e)
		{
			// Save As from the toolbar only acts on the CAD tab.
			if (tabctrlProzesskette.SelectedTab == tabpageCAD)
				FileSaveAs();
		}


		private void btnSave_Click(System.Object sender, System.EventArgs e)
		{
			// Works the same as mnuFileSave_Click: modes 11 and 16 force the save, and a missing
			// file is routed to Save As.
			if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 | DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16) {
				DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
			}
			if (DAT.A.File_Data[DAT.A.FileNr].Saveflag) {
				if ((System.IO.File.Exists(DAT.A.File_Data[DAT.A.FileNr].PathFileName) == false)) {
					FileSaveAs();
				} else {
					FileSave();
				}
			}
		}
		#endregion

		#region Umwandlung: Toolbarkontextmenü
		private void cmnuGroupAdd_Click(System.Object sender, System.EventArgs e)
		{
			CreateNewGroup();
		}
		#endregion

		private void btnUndo_Click(System.Object sender, System.EventArgs e)
		{
			bool Gefunden = false;
			// The pending edit is handled and Esc is simulated before the restore, so no
			// half-finished function acts on the restored data.
			Abfrage_Bearbeitung_sichern();
			TasteESC(true);
			Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
			Undo_Restore();

			// If the restored drawing has no object of type 28, the drawing reference
			// ZeichBezugX/Y is reset to 0. The search runs over indices 1 to CAD_Daten_Count.
			for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++) {
				if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == 28) {
					Gefunden = true;
					break;
				}
			}
			if (!Gefunden) {
				ZeichBezugX = 0;
				ZeichBezugY = 0;
			}

			Gefunden = false;
			// If no object of type 48 remains after the restore, BitmapNrCount is decremented by
			// one.
			for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++) {
				if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == 48) {
					Gefunden = true;
					break;
				}
			}
			if (!Gefunden) {
				DAT.A.BitmapNrCount--;
			}
		}
	}
}
