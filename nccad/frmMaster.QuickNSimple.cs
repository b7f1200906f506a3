/*
 * Runs the Quick-and-Simple assistant, print and rotation panels of the main form. It decides
 * which panel is shown, keeps the clamp-side and counter-side web (Steg) fields consistent, checks
 * numeric input, and applies rotation and scaling to the loaded STL body for printing. It also
 * undoes an aborted STL load and imports HPGL files, either as a new file or into the current
 * drawing. Most handlers wrap BerechneRohkoerperSetzeAnzeige between setting ChangedBySoftware to
 * true and back to false, so Leave validation does not react to those programmatic changes. All
 * per-file state is read and written through the A arrays at index A.FileNr.
 */
using System;
using System.Windows.Forms;
using ResNccad;
using System.IO;
using System.Globalization;
using Sprache_nccad;
using System.Drawing;
using CmodSTL;
using DAT;
using KOSY_UTILS;
using MISC;

namespace nccad
{
	public partial class frmMaster : Form
	{
		/// <summary>
		/// First hides each panel of the three groups and returns it to its own tab page at the
		/// same index, so the arrays and their tab-page arrays must line up. Only then is the
		/// requested panel moved into gbxAssistent at (5,15) and shown, so it works even when that
		/// panel comes from one of those arrays.
		/// </summary>
		private void SetzePanelQuickNSimpleSichtbar(Panel panel)
		{
			int i;
			for (i = 0; i < myPanelQuickNSimple.Length; i++)
			{
				myPanelQuickNSimple[i].Visible = false;
				myPanelQuickNSimple[i].Parent = myTabpagesQuickNSimple[i];
			}
			for (i = 0; i < myPanelDrucken.Length; i++)
			{
				myPanelDrucken[i].Visible = false;
				myPanelDrucken[i].Parent = myTabpagesDrucken[i];
			}
			for (i = 0; i < myPanelRotationSTL.Length; i++)
			{
				myPanelRotationSTL[i].Visible = false;
				myPanelRotationSTL[i].Parent = myTabpagesRotationSTL[i];
			}
			panel.Parent = gbxAssistent;
			panel.Location = new Point(5, 15);
			panel.Visible = true;
			rtbMoWoSTLLaden.Rtf = Texte.GetTextAssistent(1);
			tabctrlAblageSTLMoWo.Visible = false;
		}

		private void chkSeiteSpannVollbearb_CheckedChanged(object sender, EventArgs e)
		{
			// Freeing the side and using a clamp web exclude each other. Unchecking chkStegSpann
			// first lets its handler run synchronously before X is written here, so the value
			// below is the one that remains.
			if (chkSeiteSpannFreistellen.Checked)
			{
				chkStegSpann.Checked = false;
				tbxStegSpannX.Text = StringUtils.DoubleInString3(_StegSpannX);
			}
			else
			{
				tbxStegSpannX.Text = StringUtils.DoubleInString3(0.0);
			}
			tbxStegSpannX.Enabled = chkSeiteSpannFreistellen.Checked;
			// Freeing the side uses only an X width, so Y and Z stay disabled in both branches.
			tbxStegSpannY.Enabled = tbxStegSpannZ.Enabled = false;
			ChangedBySoftware = true;
			BerechneRohkoerperSetzeAnzeige();
			ChangedBySoftware = false;
		}

		private void chkSeiteGegenVollbearb_CheckedChanged(object sender, EventArgs e)
		{
			if (chkSeiteGegenFreistellen.Checked)
			{
				chkStegGegen.Checked = false;
				tbxStegGegenX.Text = StringUtils.DoubleInString3(_StegGegenX);
			}
			else
			{
				tbxStegGegenX.Text = StringUtils.DoubleInString3(0.0);
			}
			tbxStegGegenX.Enabled = chkSeiteGegenFreistellen.Checked;
			tbxStegGegenY.Enabled = tbxStegGegenZ.Enabled = false;
			ChangedBySoftware = true;
			BerechneRohkoerperSetzeAnzeige();
			ChangedBySoftware = false;
		}

		private void tbxStegSpannY_TextChanged(object sender, EventArgs e)
		{
			// While both webs are active, the counter-side web mirrors the clamp-side Y and Z. Z
			// is copied here too because only Y has this handler.
			if (chkStegSpann.Checked && chkStegGegen.Checked)
			{
				tbxStegGegenY.Text = tbxStegSpannY.Text;
				tbxStegGegenZ.Text = tbxStegSpannZ.Text;
			}
		}

		private void textbox_KeyDown(object sender, KeyEventArgs e)
		{
			KeyboardUtils.NurZahlUndPunkt(sender, e);
		}

		/// <summary>
		/// Validates and reformats first, which resets ChangedBySoftware to false, then
		/// recalculates with the flag set so Leave handlers triggered by that recalculation skip
		/// validation.
		/// </summary>
		private void textbox_Leave(object sender, EventArgs e)
		{
			tbxZahleneingabe_Leave(sender, e);
			ChangedBySoftware = true;
			BerechneRohkoerperSetzeAnzeige();
			ChangedBySoftware = false;
		}

		private void tbxZahleneingabe_Leave(object sender, EventArgs e)
		{
			double dZahl = 0.0;
			var myTextBox = sender as TextBox;
			// Validates only when the user, not code, left the box. Valid text is rewritten in the
			// three-decimal format; invalid text shows a message and selects the text to refocus
			// the box.
			if (!ChangedBySoftware)
			{
				if (myStrUtls.StringToDouble(myTextBox.Text, ref dZahl))
				{
					myTextBox.Text = StringUtils.DoubleInString3(dZahl);
				}
				else
				{
					MessageBox.Show("Ungültige Eingabe!\nBitte korrigieren sie die Eingabe.");
					myTextBox.SelectAll();
					myTextBox.Focus();
				}
			}
			// Cleared on every path, so a flag set by code covers a single Leave only.
			ChangedBySoftware = false;
		}

		private void chkStegLinks_CheckedChanged(object sender, EventArgs e)
		{
			string strWert;
			// Checking loads the stored web and clamp-range values and clears free-cutting.
			if (chkStegSpann.Checked)
			{
				chkSeiteSpannFreistellen.Checked = false;
				tbxStegSpannX.Text = StringUtils.DoubleInString3(_StegSpannX);
				tbxStegSpannY.Text = StringUtils.DoubleInString3(_StegSpannY);
				tbxStegSpannZ.Text = StringUtils.DoubleInString3(_StegSpannZ);
				tbxSpannbereich.Text = StringUtils.DoubleInString3(_SpannbereichX);
			}
			else
			{
				// Unchecking also drops the counter-side web, which chkStegRechts_CheckedChanged
				// only allows together with the clamp-side web. All four fields are then zeroed.
				chkStegGegen.Checked = false;
				strWert = StringUtils.DoubleInString3(0);
				tbxStegSpannX.Text = tbxStegSpannY.Text = tbxStegSpannZ.Text = tbxSpannbereich.Text = strWert;
			}
			tbxStegSpannX.Enabled = tbxStegSpannY.Enabled = tbxStegSpannZ.Enabled = tbxSpannbereich.Enabled = chkStegSpann.Checked;
			ChangedBySoftware = true;
			BerechneRohkoerperSetzeAnzeige();
			ChangedBySoftware = false;
		}

		private void chkStegRechts_CheckedChanged(object sender, EventArgs e)
		{
			string strWert;
			// The counter-side web forces the clamp-side web on and starts as a copy of its X/Y/Z.
			// The TextChanged handlers then keep X, Y and Z in step. Only the counter-bearing
			// range comes from its own stored value.
			if (chkStegGegen.Checked)
			{
				chkSeiteGegenFreistellen.Checked = false;
				chkStegSpann.Checked = true;
				tbxStegGegenX.Text = tbxStegSpannX.Text;
				tbxStegGegenY.Text = tbxStegSpannY.Text;
				tbxStegGegenZ.Text = tbxStegSpannZ.Text;
				tbxGegenlagerbereich.Text = StringUtils.DoubleInString3(_GegenlagerbereichX);
			}
			else
			{
				strWert = StringUtils.DoubleInString3(0);
				tbxStegGegenX.Text = tbxStegGegenY.Text = tbxStegGegenZ.Text = tbxGegenlagerbereich.Text = strWert;
			}
			tbxStegSpannX.Enabled = tbxStegSpannY.Enabled = tbxStegSpannZ.Enabled = tbxGegenlagerbereich.Enabled = chkStegSpann.Checked;
			ChangedBySoftware = true;
			BerechneRohkoerperSetzeAnzeige();
			ChangedBySoftware = false;
		}

		private void txtRotierenX_KeyDown(object sender, KeyEventArgs e)
		{
			KeyboardUtils.NurMinusZahlUndPunkt(sender, e);
		}

		private void txtRotierenY_KeyDown(object sender, KeyEventArgs e)
		{
			KeyboardUtils.NurMinusZahlUndPunkt(sender, e);
		}

		private void txtRotierenZ_KeyDown(object sender, KeyEventArgs e)
		{
			KeyboardUtils.NurMinusZahlUndPunkt(sender, e);
		}

		/// <summary>
		/// Each angle checkbox enables only its own depth field.
		/// </summary>
		private void chkNullGrad_Click(object sender, EventArgs e)
		{
			if (chkNullGrad.Checked)
				txtTiefe0.Enabled = true;
			else
				txtTiefe0.Enabled = false;
		}

		private void chk90Grad_Click(object sender, EventArgs e)
		{
			if (chk90Grad.Checked)
				txtTiefe90.Enabled = true;
			else
				txtTiefe90.Enabled = false;
		}

		private void chk180Grad_Click(object sender, EventArgs e)
		{
			if (chk180Grad.Checked)
				txtTiefe180.Enabled = true;
			else
				txtTiefe180.Enabled = false;
		}

		private void chk270Grad_Click(object sender, EventArgs e)
		{
			if (chk270Grad.Checked)
				txtTiefe270.Enabled = true;
			else
				txtTiefe270.Enabled = false;
		}

		private void tbxRohteilY_Leave(object sender, EventArgs e)
		{
			textbox_Leave(sender, e);
		}

		private void tbxRohteilZ_Leave(object sender, EventArgs e)
		{
			textbox_Leave(sender, e);
		}

		/// <summary>
		/// Angle input is available only while four-axis mode is selected.
		/// </summary>
		private void rbtn4Achsen_CheckedChanged(object sender, EventArgs e)
		{
			if (rbtn4Achsen.Checked)
				WinkelEingabeEnabled(true);
			else
				WinkelEingabeEnabled(false);
		}

		private void tbxStegSpannX_TextChanged(object sender, EventArgs e)
		{
            // Mirrors X to the counter side under the same condition as the Y/Z handler.
            if (chkStegSpann.Checked && chkStegGegen.Checked)
                tbxStegGegenX.Text = tbxStegSpannX.Text;
        }

		private void btnQuickNSimpleSpeichern_Click(object sender, EventArgs e)
		{
			// In save mode, the statuses are set to 6 and 5 before Speichern(true). Otherwise the
			// defaults are applied and recalculated, the file is saved with false, and the
			// defaults are applied again so the form shows them after the save.
			if (btnQuickNSimpleSpeichern.Visible && btnImSpeicherModus)
			{
				A.File_Data[A.FileNr].QuickNSimpleprintStatus = 6;
				A.File_Data[A.FileNr].RotationSTLStatus = 5;
				Speichern(true);
			}
			else
			{
				SetzeVorgabewerte();
				BerechneRohkoerperSetzeAnzeige();
				Speichern(false);
				SetzeVorgabewerte();
				BerechneRohkoerperSetzeAnzeige();
			}
		}

		private void txtSkalieren_KeyDown(object sender, KeyEventArgs e)
		{
			KeyboardUtils.NurMinusZahlUndPunkt(sender, e);
		}

		private void tabctrlProzesskette_Click(object sender, EventArgs e)
		{
			// Entering the assistant tab sets the panel counter to 2 and the Quick-and-Simple
			// status to 3 before Assistent_Enter. Any other tab clears AssistentEnterGesperrt.
			if (tabctrlProzesskette.SelectedTab == tabpageAssistent)
			{
				panelCounterQuickAndSimple = 2;
				A.File_Data[A.FileNr].QuickNSimpleprintStatus = 3;
				Assistent_Enter();
			}
			else
			{
				AssistentEnterGesperrt = false;
			}

			// File info is shown on every tab except START, but only when the current file exists
			// on disk.
			if (File.Exists(A.File_Data[A.FileNr].PathFileName))
			{
				if (tabctrlProzesskette.SelectedTab != tabpageSTART)
				{
					InfoDateiAnzeigen(true);
				}
			}
		}

		/// <summary>
		/// Rotates first and then scales body 1 of the current file in place. It then recomputes
		/// its bounding box, stores that box as the workpiece size, resets the view and writes the
		/// changed body to a temporary STL that later print steps point to.
		/// </summary>
		private void btnDruckenAnwenden_Click(object sender, EventArgs e)
		{
			// Zero starting values; STLInfo fills them by ref.
			float min_x = 0.0f;
			float max_x = 0.0f;
			float min_y = 0.0f;
			float max_y = 0.0f;
			float min_z = 0.0f;
			float max_z = 0.0f;
			A.ArbSTL3Dslice.RotationX = mySU.StringToFloat(txtDruckenRotierenX.Text);
			A.ArbSTL3Dslice.RotationY = mySU.StringToFloat(txtDruckenRotierenY.Text);
			A.ArbSTL3Dslice.RotationZ = mySU.StringToFloat(txtDruckenRotierenZ.Text);
			A.ArbSTL3Dslice.SkalierenX = mySU.StringToFloat(txtDruckenSkalieren.Text);
			// Scaling is uniform: the single factor from txtDruckenSkalieren is used for Y and Z
			// too.
			A.ArbSTL3Dslice.SkalierenY = A.ArbSTL3Dslice.SkalierenX;
			A.ArbSTL3Dslice.SkalierenZ = A.ArbSTL3Dslice.SkalierenX;
			STL.STLKoerperDrehenVerschieben(
				A.ArbSTL3Dslice.RotationX, A.ArbSTL3Dslice.RotationY, A.ArbSTL3Dslice.RotationZ,
				ref A.CAD_Daten[A.FileNr][1]
			);
			STL.STL_Daten_Skalieren(
				A.ArbSTL3Dslice.SkalierenX, A.ArbSTL3Dslice.SkalierenY, A.ArbSTL3Dslice.SkalierenZ,
				ref A.CAD_Daten[A.FileNr][1], A.FileNr
			);
			STL.STLInfo(
				A.CAD_Daten[A.FileNr][1].STL.Startindex, A.CAD_Daten[A.FileNr][1].STL.Endindex,
				ref min_x, ref max_x, ref min_y, ref max_y, ref min_z, ref max_z, A.FileNr
			);
			STLInfoAnzeigenPrint(
				A.CAD_Daten[A.FileNr][1].STL.Startindex, A.CAD_Daten[A.FileNr][1].STL.Endindex,
				ref min_x, ref max_x, ref min_y, ref max_y, ref min_z, ref max_z, A.FileNr
			);
			A.Werkstueckabmessungen[A.FileNr].X_min = min_x;
			A.Werkstueckabmessungen[A.FileNr].X_max = max_x;
			A.Werkstueckabmessungen[A.FileNr].Y_min = min_y;
			A.Werkstueckabmessungen[A.FileNr].Y_max = max_y;
			A.Werkstueckabmessungen[A.FileNr].Z_min = min_z;
			A.Werkstueckabmessungen[A.FileNr].Z_max = max_z;
			// The default workpiece size takes the new bounding box as well.
			A.Werkstueckabmessungen_Vorgabe = A.Werkstueckabmessungen[A.FileNr];
			// The view scale returns to 1 because the body itself now carries the scaling.
			A.File_Data[A.FileNr].Viewing.Scalefactor = 1.0f;
			OPGL_Ansicht_zuruecksetzen();
			OpenGLPanel_Load();
			OpenGLPanelResize();
			OpenGLPanel.Refresh();
			// The previous temporary file is removed before the new path is built; File.Delete
			// does nothing if it is already gone.
			File.Delete(tempPfadDatei);
			var dir = Path.GetDirectoryName(TempSTLFile);
			var file = Path.GetFileName(A.ArbSTL3Dslice.STLpfad);
			// The temporary file keeps the name of the current STL file but sits in the folder of
			// TempSTLFile.
			tempPfadDatei = Path.Combine(dir, file);
			STL.SaveSTLTemp(A.CAD_Daten[A.FileNr][1], A.FileNr, tempPfadDatei);
			A.ArbSTL3Dslice.STLpfad = tempPfadDatei;
			A.File_Data[A.FileNr].STL3DprintSTLfilename = tempPfadDatei;
		}

		/// <summary>
		/// Undoes the slot of a newly opened STL file when loading is aborted; nothing happens when
		/// an existing file was being replaced. Counts and statuses are zeroed, the file count
		/// drops by one, and the last remaining file becomes active.
		/// </summary>
		private void STLLadenAbgebrochen(bool DateiErsetzen)
		{
			if (!DateiErsetzen)
			{
				A.STL_Count[A.FileNr] = 0;
				A.File_Data[A.FileNr].CAD_Daten_Count = 0;
				A.File_Data[A.FileNr].STL3DprintStatus = 0;
				A.File_Data[A.FileNr].QuickNSimpleprintStatus = 0;
				A.CAD_Daten[A.FileNr][1].Technologie.Group = 0;
				A.FileNrCount -= 1;
				A.FileNr = A.FileNrCount;
				Zeichnungsteile_Count.STL -= 1;
				Lade_aktive_NC_File(A.FileNr);
				OPGL_Ansicht_laden();
				tabctrlProzesskette.SelectedTab = tabpageSTART;
				// With no file left, the process tabs are moved into tabctrlAblage, which removes
				// them from the process chain.
				if (A.FileNrCount < 1)
				{
					tabpageAssistent.Parent = tabctrlAblage;
					tabpageCAD.Parent = tabctrlAblage;
					tabpageSIMULATION.Parent = tabctrlAblage;
					tabpageAUSGABE.Parent = tabctrlAblage;
					tabpageContinue.Parent = tabctrlAblage;
				}
				OpenGLPanel.Refresh();
				Cursor.Show();
				Refresh();
			}
		}

		private void chkDosRelVorherQS_Click(object sender, EventArgs e)
		{
			// All eight relay boxes (0 to 7) are reapplied on each click, so DosRelVor always
			// reflects the full set of check states.
			for (int i = 0; i <= 7; i++)
			{
				if (cboDosRelVorQS[i].Checked)
				{
					DialogTechnologie.HandleRelais(i, true, ref DosRelVor);
				}
				else
				{
					DialogTechnologie.HandleRelais(i, false, ref DosRelVor);
				}
			}
		}

		private void btnSTART_HPGL_Click(object sender, EventArgs e)
		{
			HPGLLaden(sender, e, false, "");
			A.File_Data[A.FileNr].FlagSpeichern_Neu = 1;
		}

		/// <summary>
		/// Needs PruefeDateiAnzahl_SchliesseLetzteDatei to allow another file. With FileExtern true
		/// the dialog is skipped and pathfilename is used; otherwise Cancel returns before any
		/// state changes.
		/// </summary>
		private void HPGLLaden(object sender, EventArgs e, bool FileExtern, string pathfilename)
		{
			if (PruefeDateiAnzahl_SchliesseLetzteDatei())
			{
				string Filename = "";
				// EINLESEN FUER DEMO-VERSION EINGESCHRAENKT
				if (A.DemoVersion)
				{
					MessageBox.Show(TexteNccad.GetText("WH241"));
				}
				else
				{
					string Pathfilename = pathfilename;
					DialogTechnologie.InitBAE();
					if (A.Pfade.UseIndividualPathes)
					{
						OpenFileDialog.InitialDirectory = A.Pfade.pHPGLpfad;
					}
					else
					{
						OpenFileDialog.InitialDirectory = A.DefaultPfade.pHPGLpfad;
					}

					OpenFileDialog.Filter = "HPGL-Dateien (*.plt;*.hpg)|*.plt;*.hpg|Alle (*.*)|*.*";
					OpenFileDialog.FileName = "noname";
					OpenFileDialog.FilterIndex = 1;
					if (!FileExtern)
					{
						if (OpenFileDialog.ShowDialog() == DialogResult.OK)
						{
							Pathfilename = OpenFileDialog.FileName;
							A.Pfade.pHPGLpfad = System.IO.Path.GetDirectoryName(Pathfilename);
						}
						else
						{
							return;
						}
					}

					Filename = Path.GetFileName(Pathfilename);
					// A turning or milling file is created first. The path, name and import below
					// then go to whatever slot A.FileNr holds after that call.
					if (A.AnwendungVers == 3)
						Drehen_Neu(false);
					else
						Fraesen_Neu(false, false);

					A.File_Data[A.FileNr].PathFileName = Pathfilename;
					A.File_Data[A.FileNr].FileName = Filename;
					MISC.FileImportExport.UpdateRecentFiles(Pathfilename);
					InfoDateiAnzeigen(true);
					Flag_CAD_Changed = true;
					A.File_Data[A.FileNr].ActivePlane = 1;
					HPGLImportExport.HpglImport(Pathfilename, A.FileNr);
					BAESetzen(A.FileNr);
					if (A.AnwendungVers == 3)
					{
						SetzeOberflaecheFuerInnendurchmesser();
					}
					CADFunktionenZuruecksetzen();
					SelektierteObjekte_zuruecksetzen();
					DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
					// One tab page per file; file numbers start at 1, so the tab index is A.FileNr
					// - 1. The shared OpenGL panel is moved into that page.
					tabctrlFiles.TabPages.Add(Filename);
					tabctrlFiles.SelectedIndex = A.FileNr - 1;
					OpenGLPanel.Parent = tabctrlFiles.TabPages[A.FileNr - 1];
					OpenGLPanel.Dock = DockStyle.Fill;
					A.File_Data[A.FileNr].FlagSpeichern_Neu = 1;
					A.File_Data[A.FileNr].Saveflag = true;
					A.File_Data[A.FileNr].NEbene = false;
					EingestellterFangFlagSetzen();
					VerschiebungSetzen();
					OpenGLPanel.Refresh();
					myTreeFunk.CADTreeFill(1);
				}
			}
		}

		private void mnuHPGL_Click(object sender, EventArgs e)
		{
			// Blocked during batch processing. On the CAD tab the file is imported into the
			// current drawing, otherwise it is opened as a new file.
			if (A.BatchActive)
			{
				MessageBox.Show("Die Batch-Verarbeitung ist aktiv. Funktion nicht möglich.");
			}
			else
			{
				if (tabctrlProzesskette.SelectedTab == tabpageCAD)
				{
					HPGLLaden_InEbene();
				}
				else
				{
					NCEditorPruefenAndocken();
					HPGLLaden(sender, e, false, "");
					A.File_Data[A.FileNr].FlagSpeichern_Neu = 1;
				}
			}
		}

		/// <summary>
		/// Imports into the active file without creating a new one, always starting in
		/// A.Pfade.pHPGLpfad. Cancel leaves everything unchanged.
		/// </summary>
		private void HPGLLaden_InEbene()
		{
			string Pathfilename = "";
			OpenFileDialog.InitialDirectory = A.Pfade.pHPGLpfad;
			OpenFileDialog.Filter = "HPGL-Dateien (*.plt;*.hpg)|*.plt;*.hpg|Alle (*.*)|*.*";
			OpenFileDialog.FileName = "noname";
			OpenFileDialog.FilterIndex = 1;
			if (OpenFileDialog.ShowDialog() == DialogResult.OK)
			{
				Pathfilename = OpenFileDialog.FileName;
				A.Pfade.pHPGLpfad = System.IO.Path.GetDirectoryName(Pathfilename);
			}
			else
			{
				return;
			}
			Flag_CAD_Changed = true;
			HPGLImportExport.HpglImport(Pathfilename, A.FileNr);
			CADFunktionenZuruecksetzen();
			SelektierteObjekte_zuruecksetzen();
			DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
			EingestellterFangFlagSetzen();
			Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
			Gruppennamen_anzeigen();
			OpenGLPanel.Refresh();
			myTreeFunk.CADTreeFill(1);
		}

		private void txtDosierZeit_KeyDown(object sender, KeyEventArgs e)
		{
			KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtDWarteZeit_KeyDown(object sender, KeyEventArgs e)
		{
			KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		/// <summary>
		/// Rounds the dosing time down to a whole number of 0.055 steps, then rounds to one
		/// decimal. For example, 1.0 gives 18.18, cut to 18 steps, which is 0.99 and shown as
		/// "1.0"; any value below 0.055 becomes "0.0". The step count is held in a short, which
		/// covers up to 32767 steps (about 1802).
		/// </summary>
		private void txtDosierZeit_Leave(object sender, EventArgs e)
		{
			double db = 0.0;
			short dosrel = 0;
			db = myStrUtls.StringToDouble(txtDosierZeitQS.Text);
			dosrel = (short)(db / 0.055);
			db = System.Math.Round(dosrel * 0.055, 1);
			txtDosierZeitQS.Text = string.Format(CultureInfo.InvariantCulture, "{0:F1}", db);
		}

		/// <summary>
		/// Same 0.055-step rounding as the dosing time.
		/// </summary>
		private void txtDWarteZeit_Leave(object sender, EventArgs e)
		{
			double db = 0.0;
			short dosrel = 0;
			db = myStrUtls.StringToDouble(txtDWarteZeitQS.Text);
			dosrel = (short)(db / 0.055);
			db = System.Math.Round(dosrel * 0.055, 1);
			txtDWarteZeitQS.Text = string.Format(CultureInfo.InvariantCulture, "{0:F1}", db);
		}

		private void cboToolSchruppen_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The index is applied only after a user click has set the flag, so programmatic
			// selection changes leave the stored tool alone. Tool numbers start at 1, one above
			// the list index.
			if (WerkzeugSchruppenGeaendert)
			{
				EasyRunSTL[A.FileNr].WerkzeugNrSchruppen = Convert.ToInt32(cboToolSchruppen.SelectedIndex) + 1;
				SetzeVorgabewerte();
				BerechneRohkoerperSetzeAnzeige();
				WerkzeugSchruppenGeaendert = false;
			}
		}

		private void cboToolSchruppen_Click(object sender, EventArgs e)
		{
			WerkzeugSchruppenGeaendert = true;
		}
	}
}
