/*
 * Imports an STL mesh as a new milling file, shows the workpiece or drawing-sheet dialog that fits
 * the file's operating mode, fills the group combo boxes and checks an object's technology values.
 * Every method works on the shared state in DAT.A, indexed by the active file number DAT.A.FileNr,
 * so each must run while the intended file is active. The STL import loads the triangles, moves
 * them so their minimum corner lands on the stock minimum, and stores them as CAD object 0. It
 * then saves the object, adds a tab for the file and redraws the view. TechnologiePruefen counts
 * out-of-range values and turns the count into a status code and the object's Definiert flag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using KOSY_UTILS;
using XPExplorerBar;
using CodeConverter;       //für mwArray
using DAT;

namespace nccad
{
	public partial class frmMaster : System.Windows.Forms.Form
	{
		private void btnSTART_STL_Click(System.Object sender, System.EventArgs e)
		{
			// STLInfo fills these by ref in X, Y, Z pairs. The first value of each pair is
			// subtracted from the stock minimum to get the shift applied to the imported mesh.
			float Xtemp1 = Convert.ToSingle(0);
			float Ytemp1 = Convert.ToSingle(0);
			float Ztemp1 = Convert.ToSingle(0);
			float Xtemp2 = Convert.ToSingle(0);
			float Ytemp2 = Convert.ToSingle(0);
			float Ztemp2 = Convert.ToSingle(0);

			// In the demo build only a message is shown and nothing is imported.
			if (DAT.A.DemoVersion) {
				System.Windows.Forms.MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH241"));
			} else {
				string[] Pfadsplit = null;
				string Filename = "";
				string Pfad = null;
				int STL_Typ = 0;
				string Dateiname = "";
				int Startindex_vor_Import = DAT.A.STL_Count[DAT.A.FileNr];
				int STL_vor_Import = DAT.A.STL_Count_StockDef;

				OpenFileDialog.InitialDirectory = DAT.A.Pfade.pSTLpfad;
				OpenFileDialog.Filter = Sprache_nccad.TexteNccad.GetText(4440);
				OpenFileDialog.FileName = "noname";
				OpenFileDialog.FilterIndex = 1;

				// Cancelling the file dialog returns before any file data or mesh state is
				// touched.
				if (OpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
					Dateiname = OpenFileDialog.FileName;
				} else {
					return;
				}

				// The import goes on only when Fraesen_Neu(true, false) returns true. On false,
				// the file has been chosen but nothing is loaded or changed.
				bool failed = Fraesen_Neu(true, false);
				if (!failed)
					return;

				DialogTechnologie.InitBAE();
				// Read after Fraesen_Neu so it reflects the STL count at this point. The new
				// triangles take the indices from here up to STL_Count after loading.
				int Startindex = DAT.A.STL_Count[DAT.A.FileNr];
				Startindex_vor_Import = Startindex;
				// Presets the nine editor fields (three 0, three 100, three 0). The first three
				// are overwritten further down with the actual shift.
				DialogZeichnungsteil.txtObjekteditor1.Text = "0";
				DialogZeichnungsteil.txtObjekteditor2.Text = "0";
				DialogZeichnungsteil.txtObjekteditor3.Text = "0";
				DialogZeichnungsteil.txtObjekteditor4.Text = "100";
				DialogZeichnungsteil.txtObjekteditor5.Text = "100";
				DialogZeichnungsteil.txtObjekteditor6.Text = "100";
				DialogZeichnungsteil.txtObjekteditor7.Text = "0";
				DialogZeichnungsteil.txtObjekteditor8.Text = "0";
				DialogZeichnungsteil.txtObjekteditor9.Text = "0";

				string txt = "";
				try {
					txt = System.IO.File.ReadAllText(Dateiname);
				} catch {
				}

				Pfad = Dateiname;

				// The file name is the last backslash-separated segment, e.g. "C:\parts\gear.stl"
				// gives "gear.stl", which is also used as the tab caption.
				Pfadsplit = StringUtils.SplitString_mitLeerzeichen(Dateiname, new char[] { '\\' });
				Filename = Pfadsplit[Pfadsplit.Length - 1];
				////******************* Filehandling-Daten neu anlegen **************
				DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = 1;
				// The Betriebsmode of 1 set just above puts this file in the milling branch of
				// WerkstuckdialogPapier_anzeigen and TechnologiePruefen.
				DAT.A.File_Data[DAT.A.FileNr].PathFileName = Dateiname;
				DAT.A.File_Data[DAT.A.FileNr].FileName = Filename;

				// Type 1 is loaded as ASCII and type 2 as binary. Any other value loads nothing,
				// so STL_Count and the range recorded below stay empty.
				STL_Typ = CmodSTL.STL.GetSTLTyp(Pfad);
				if (STL_Typ == 1) {
					CmodSTL.STL.LoadSTL_ASCII_Datei(Pfad, DAT.A.FileNr);
				} else if (STL_Typ == 2) {
					CmodSTL.STL.LoadSTL_Binaer_Datei(Pfad, DAT.A.FileNr);
				}

				// Sets every STL entry of the file visible, starting at index 0, not just the
				// imported ones.
				for (int i = 0; i < DAT.A.STL_Count[DAT.A.FileNr]; i++) {
					DAT.A.STL[DAT.A.FileNr][i].Visible = true;
				}
				// The bounds cover only the triangles from Startindex_vor_Import up to the new
				// count, so earlier meshes do not affect the shift.
				CmodSTL.STL.STLInfo(Startindex_vor_Import, DAT.A.STL_Count[DAT.A.FileNr], ref Xtemp1, ref Xtemp2, ref Ytemp1, ref Ytemp2, ref Ztemp1, ref Ztemp2, DAT.A.FileNr);
				CmodSTL.STL.STLBoundingBox_ermitteln(DAT.A.Werkstueckabmessungen[DAT.A.FileNr], DAT.A.STLStockDef);

				// Object 0 records the imported index range, with Endindex equal to the count
				// after loading. The shift is then applied to that range only. Example: stock
				// X_min 0 and mesh minimum -25 give an X shift of +25.
				DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.Startindex = Startindex_vor_Import;
				DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.Endindex = DAT.A.STL_Count[DAT.A.FileNr];
				CmodSTL.STL.STL_Daten_Verschieben(DAT.A.CAD_Daten[DAT.A.FileNr][0].STL, Convert.ToSingle(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min) - Xtemp1, Convert.ToSingle(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min) - Ytemp1, Convert.ToSingle(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min) - Ztemp1, DAT.A.FileNr);

				//********STL einlesen im CAD-Bereich**********

				btnCADSTL.Checked = true;
				ObjektdatenFelderAnzeigen_zusammen(101);
				// Shows the same shift that was applied, with three decimals and invariant
				// culture, so 25 appears as "25.000" whatever the UI locale.
				DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", Convert.ToSingle(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min) - Xtemp1);
				DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", Convert.ToSingle(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min) - Ytemp1);
				DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", Convert.ToSingle(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min) - Ztemp1);


				Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
				DialogTechnologie.Werkzeuge_einlesen_in_Auswahlbox();
				GruppePruefen_Anlegen();
				// The counter is raised before the name is built, so a count of 2 becomes 3 and
				// the part is named "STL 3".
				Zeichnungsteile_Count.STL = Zeichnungsteile_Count.STL + 1; //Index für die Anzahl von CAD-Objekten um Eins erhöhen
				DialogZeichnungsteil.txtZeichnungsteilName.Text = "STL " + Zeichnungsteile_Count.STL;

				DialogfeldTechnologie_NameAendern();
				// Saved only after the editor fields, group and name are set, so the stored object
				// takes those values.
				CADObjektSave(-1);
				btnCADSTL.Checked = false;
				expandoCADSTL.Visible = false;
				AnsichtWerkstueckUnbearbeitet();
				CADFunktionenZuruecksetzen();
				SelektierteObjekte_zuruecksetzen();
				DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
				OpenGLPanel_Load();
				OpenGLPanelResize();
				// Tabs are addressed as FileNr - 1, so the new tab must end up as the FileNr-th
				// page. The OpenGL panel is moved into that page and docked to fill it.
				tabctrlFiles.TabPages.Add(Filename);
				tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
				OpenGLPanel.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];
				OpenGLPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				// Marks the new file as needing a save and turns off the multi-side flag before
				// the snap settings and tree are refreshed.
				DAT.A.File_Data[DAT.A.FileNr].FlagSpeichern_Neu = 1;
				DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
				DAT.A.File_Data[DAT.A.FileNr].NEbene = false;
				EingestellterFangFlagSetzen();
				OpenGLPanel.Refresh();
				myTreeFunk.CADTreeFill(1);
			}
		}

		private void rbtnCADTreeSortierenNr_Click(System.Object sender, System.EventArgs e)
		{
			myTreeFunk.CADTreeFill(1);
		}

		private void btnCADWerkstueck_Click(System.Object sender, System.EventArgs e)
		{
			bool OKflag = true;

			// The dialog result is not used by this handler.
			OKflag = WerkstuckdialogPapier_anzeigen(DAT.A.File_Data[DAT.A.FileNr].NEbene);
		}

		private bool WerkstuckdialogPapier_anzeigen(bool NEbene)
		{
			bool OKflag = true;

			// Modes 2, 8 and 3 open the lathe dialog, modes 1, 7, 12 and 13 the milling dialog,
			// and modes 4, 5, 6 and 15 the drawing sheet. Any other mode returns true with no
			// dialog and no view reset.
			if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) {
				OKflag = Dialog_Werkstueck_Drehen_anzeigen();
			} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13) {
				OKflag = Dialog_Werkstueck_Fraesen_anzeigen(NEbene);
			} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15) {
				OKflag = Dialog_Zeichenblatt_anzeigen();
			} else {
				return OKflag;
			}

			// The view reset runs after each of the three dialogs, even when it was cancelled and
			// OKflag is false.
			OPGL_Panel_Anzeigeflaeche_setzen(false);
			OPGL_Ansicht_zuruecksetzen();
			VerschiebungSetzen();
			OpenGLPanel.Refresh();
			return OKflag;
		}

		/// <summary>
		/// The workpiece is reset to a 140 x 100 x 20 block at the origin, with the lathe values
		/// cleared, before the dialog opens. That reset stays in place even if the user cancels.
		/// </summary>
		private bool Dialog_Zeichenblatt_anzeigen()
		{
			frmZeichenblatt frmWSZ = new frmZeichenblatt();

			DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min = 0;
			DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min = 0;
			DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min = 0;
			DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min + 140;
			DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min + 100;
			DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min + 20;
			DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da = 0;
			DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di = 0;
			DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Length = 0;
			DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Einspannlaenge = 0;
			DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Aussenspannung = false;
			labStatus0.Text = Sprache_nccad.TexteNccad.GetText("WH69");

			//fenster zeichenblatt zeigen
			frmWSZ.ShowDialog();
			if (frmWSZ.DialogResult == System.Windows.Forms.DialogResult.Cancel) {
				return false;
			} else {
				return true;
			}
		}

		/// <summary>
		/// The extra multi-side group box and the form height (390 with it, 344 without) follow the
		/// file's stored NEbene flag.
		/// </summary>
		private bool Dialog_Werkstueck_Fraesen_anzeigen(bool NEbene)
		{
			frmWerkstueckMill frmWSM = new frmWerkstueckMill(NEbene);
			frmWSM.TopMost = true;

			Dialog_offen = true;
			labStatus0.Text = Sprache_nccad.TexteNccad.GetText("WH66");

			//wenn Fräsen und NE-Ebene beide Seiten gewählt haben (Siebene = true) wird zusätzlicher GroupBox NEbene_Werkstück angezeigt
			//ist Nebenne = false muss sie unsichtbar sein und die Dialogbox verkleinert werden
			//***************************************************

			if (DAT.A.File_Data[DAT.A.FileNr].NEbene) {
				frmWSM.gbxMehrseitenbetrieb.Visible = true;
				frmWSM.Height = 390;
			} else {
				frmWSM.gbxMehrseitenbetrieb.Visible = false;
				frmWSM.Height = 344;
			}

			frmWSM.ShowDialog();

			// Only on OK is the stock bounding box recomputed from the dimensions the dialog left
			// in Werkstueckabmessungen, then the panel, tree and STL viewer are refreshed.
			if (frmWSM.DialogResult == System.Windows.Forms.DialogResult.Cancel) {
				return false;
			} else {
				CmodSTL.STL.STLBoundingBox_ermitteln(DAT.A.Werkstueckabmessungen[DAT.A.FileNr], DAT.A.STLStockDef);
				labStatus1.Visible = true;
				labStatus2.Visible = true;
				labStatusAnweisung.Visible = true;
				Dialog_offen = false;
				OpenGLPanelResize();
				VerschiebungSetzen();
				myTreeFunk.CADTreeFill(1);
				mySTLViewer.Refresh();
				return true;
			}
		}

		/// <summary>
		/// Mode 2 opens the lathe form with AussenTeil false. Modes 3 and 8 pass true.
		/// </summary>
		private bool Dialog_Werkstueck_Drehen_anzeigen()
		{
			bool AussenTeil = true;
			if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) {
				AussenTeil = false; //Gebetriebsmode setzen auf Innendrehen
			}
			frmWerkstueckLathe frmWST = new frmWerkstueckLathe(AussenTeil);
			frmWST.TopMost = true;

			Dialog_offen = true;
			labStatus0.Text = Sprache_nccad.TexteNccad.GetText("WH66");

			frmWST.ShowDialog();    //Fenster Werkstück anzeigen <================

			if (frmWST.DialogResult == System.Windows.Forms.DialogResult.Cancel) {
				return false;
			} else {
				btnCADGewindeAussen.Visible = true;
				// After OK, the surface for the inner diameter is set for every lathe mode except
				// 3.
				if (!(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)) {
					SetzeOberflaecheFuerInnendurchmesser();
				}
				labStatus1.Visible = true;
				labStatus2.Visible = true;
				labStatusAnweisung.Visible = true;
				Dialog_offen = false;
				return true;
			}
		}

		/// <summary>
		/// Entry 0 is the "no group" text and groups are read 1-based up to CAD_Groups_Count of the
		/// active plane, so combo index i is group number i.
		/// </summary>
		public void Gruppennamen_anzeigen()
		{
			DialogZeichnungsteil.cboGruppenauswahl.Items.Clear();
			DialogZeichnungsteil.cboGruppenauswahl.Items.Add(Sprache_nccad.TexteNccad.GetText(1036));   //Text: keine Gruppe
			for (int i = 1; i <= DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count; i++)
				DialogZeichnungsteil.cboGruppenauswahl.Items.Add(DAT.A.CAD_Groups[DAT.A.FileNr][i, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Name);

			// Any exception from filling the NC-point box is swallowed, so the drawing-part box
			// stays filled either way.
			try {
				Gruppennamen_NCpunkt_anzeigen();
			} catch {
			}

		}

		/// <summary>
		/// This box has no "no group" entry, so its combo index is the group number minus 1.
		/// </summary>
		public void Gruppennamen_NCpunkt_anzeigen()
		{
			DialogNCpunkt.cboGruppenauswahl.Items.Clear();
			for (int i = 1; i <= DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count; i++)
				DialogNCpunkt.cboGruppenauswahl.Items.Add(DAT.A.CAD_Groups[DAT.A.FileNr][i, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Name);
		}

		/// <summary>
		/// Hides all twelve rows of editor labels, text boxes and unit labels, the twelve
		/// coordinate labels, the five reference-point buttons and the thread, help and rich-text
		/// controls.
		/// </summary>
		internal void ObjektIOausblenden()
		{
			//Objekteditor Unsichtbar
			DialogZeichnungsteil.labCADObjekteditor1.Visible = false;
			DialogZeichnungsteil.labCADObjekteditor2.Visible = false;
			DialogZeichnungsteil.labCADObjekteditor3.Visible = false;
			DialogZeichnungsteil.labCADObjekteditor4.Visible = false;
			DialogZeichnungsteil.labCADObjekteditor5.Visible = false;
			DialogZeichnungsteil.labCADObjekteditor6.Visible = false;
			DialogZeichnungsteil.labCADObjekteditor7.Visible = false;
			DialogZeichnungsteil.labCADObjekteditor8.Visible = false;
			DialogZeichnungsteil.labCADObjekteditor9.Visible = false;
			DialogZeichnungsteil.labCADObjekteditor10.Visible = false;
			DialogZeichnungsteil.labCADObjekteditor11.Visible = false;
			DialogZeichnungsteil.labCADObjekteditor12.Visible = false;

			DialogZeichnungsteil.txtObjekteditor1.Visible = false;
			DialogZeichnungsteil.txtObjekteditor2.Visible = false;
			DialogZeichnungsteil.txtObjekteditor3.Visible = false;
			DialogZeichnungsteil.txtObjekteditor4.Visible = false;
			DialogZeichnungsteil.txtObjekteditor5.Visible = false;
			DialogZeichnungsteil.txtObjekteditor6.Visible = false;
			DialogZeichnungsteil.txtObjekteditor7.Visible = false;
			DialogZeichnungsteil.txtObjekteditor8.Visible = false;
			DialogZeichnungsteil.txtObjekteditor9.Visible = false;
			DialogZeichnungsteil.txtObjekteditor10.Visible = false;
			DialogZeichnungsteil.txtObjekteditor11.Visible = false;
			DialogZeichnungsteil.txtObjekteditor12.Visible = false;

			DialogZeichnungsteil.labCADObjekteditUnit1.Visible = false;
			DialogZeichnungsteil.labCADObjekteditUnit2.Visible = false;
			DialogZeichnungsteil.labCADObjekteditUnit3.Visible = false;
			DialogZeichnungsteil.labCADObjekteditUnit4.Visible = false;
			DialogZeichnungsteil.labCADObjekteditUnit5.Visible = false;
			DialogZeichnungsteil.labCADObjekteditUnit6.Visible = false;
			DialogZeichnungsteil.labCADObjekteditUnit7.Visible = false;
			DialogZeichnungsteil.labCADObjekteditUnit8.Visible = false;
			DialogZeichnungsteil.labCADObjekteditUnit9.Visible = false;
			DialogZeichnungsteil.labCADObjekteditUnit10.Visible = false;
			DialogZeichnungsteil.labCADObjekteditUnit11.Visible = false;
			DialogZeichnungsteil.labCADObjekteditUnit12.Visible = false;

			//********* für Ausblenden von labCADBemaßung (Funkt.Description) ********
			DialogZeichnungsteil.labCADKoord1.Visible = false;
			DialogZeichnungsteil.labCADKoord2.Visible = false;
			DialogZeichnungsteil.labCADKoord3.Visible = false;
			DialogZeichnungsteil.labCADKoord4.Visible = false;
			DialogZeichnungsteil.labCADKoord5.Visible = false;
			DialogZeichnungsteil.labCADKoord6.Visible = false;
			DialogZeichnungsteil.labCADKoord7.Visible = false;
			DialogZeichnungsteil.labCADKoord8.Visible = false;
			DialogZeichnungsteil.labCADKoord9.Visible = false;
			DialogZeichnungsteil.labCADKoord10.Visible = false;
			DialogZeichnungsteil.labCADKoord11.Visible = false;
			DialogZeichnungsteil.labCADKoord12.Visible = false;

			DialogZeichnungsteil.rbtnBezugspunkt1.Visible = false;
			DialogZeichnungsteil.rbtnBezugspunkt2.Visible = false;
			DialogZeichnungsteil.rbtnBezugspunkt3.Visible = false;
			DialogZeichnungsteil.rbtnBezugspunkt4.Visible = false;
			DialogZeichnungsteil.rbtnBezugspunkt5.Visible = false;

			DialogZeichnungsteil.rtbZTeil.Visible = false;
			DialogZeichnungsteil.labPicHilfe.Visible = false;
			DialogZeichnungsteil.cboNormGew_Zahnstange.Visible = false;
			DialogZeichnungsteil.cboGewindetyp.Visible = false;
			DialogZeichnungsteil.lblGewindeTyp.Visible = false;
			DialogZeichnungsteil.btnKernndurchmmesser.Visible = false;
		}

		/// <summary>
		/// A group below 1 returns -1 and clears Definiert. Otherwise TP starts at 1 and each
		/// out-of-range value adds 1. The result is 1 when all values pass, 2 for one failure and 3
		/// for two or more. Example: Vorschub 0 and Spindeldrehzahl 700000 give TP 3, so the result
		/// is 3.
		/// </summary>
		internal static int TechnologiePruefen(int Objektnummer)
		{
			int TP = 1;

			if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Group < 1) {                                // ungültige Gruppe dann immer noch einmal neu zuordnen (öffnen der Technologieseite)
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Definiert = false;
				return -1;
			} else {

				// Tool diameter must lie in (0, 200]. In modes 2 and 5 this is checked only when
				// Bahnkorrektur is not 1 and BearbeitungsTyp is none of 10 to 14, 16 or 17.
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6) {
					if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Werkzeugdurchmesser <= 0 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Werkzeugdurchmesser > 200) {
						TP += 1;
					}
				} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5) {
					if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur != 1 && DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp != 16 && DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp != 17 && DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp != 13 && DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp != 14 && DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp != 10 && DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp != 11 && DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp != 12) {
						if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Werkzeugdurchmesser <= 0 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Werkzeugdurchmesser > 200) {
							TP += 1;
						}
					}
				}

				// Feed must lie in (0, 20000].
				if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Vorschub <= 0 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Vorschub > 20000) {
					TP += 1;
				}

				// The finishing feed and finishing Z infeed are checked only when there is a
				// finishing allowance. For these, zero is accepted.
				if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.SchlichtenAufmass > 0) {
					if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.VorschubSchlichten < 0 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.VorschubSchlichten > 20000) {
						TP += 1;
					}
				}
				if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.SchlichtenAufmass > 0) {
					if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.ZustellungSchlichtenZ < 0 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.ZustellungSchlichtenZ > 20000) {
						TP += 1;
					}
				}

				// Spindle speed accepts 0 up to 600000.
				if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Spindeldrehzahl < 0 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Spindeldrehzahl > 600000) {
					TP += 1;
				}
				// In milling modes 1, 4 and 6, depth must lie in (0, 99999] unless Typ is 52.
				// Infeed is checked only for a positive depth and a Typ other than 49. Typ 49
				// instead needs SchlichtHoeheRadZustellung in (0, 999].
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6) {
					if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ != 52) {              //nur wenn NC-Kurve
						if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Tiefe <= 0 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Tiefe > 99999) {
							TP += 1;
						}
					}
					if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Tiefe > 0) {
						if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ != 49) {    //nicht wenn Aufmaßkontur
							if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Zustellung <= 0 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Zustellung > 999) {
								TP += 1;
							}
						}
					}
					if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 49) {
						if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.SchlichtHoeheRadZustellung <= 0 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.SchlichtHoeheRadZustellung > 999) {
							TP += 1;
						}
					}
				} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5) {
					// For lathe modes only the infeed is checked, again skipping Typ 49.
					if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ != 49) {    //nicht wenn Aufmaßkontur
						if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Zustellung <= 0 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Zustellung > 999) {
							TP += 1;
						}
					}
				}

				//****************************************
				//Check-Funktion: Technologiewerte von WORKS werden nachträlich zun Rohteilgrößenberechnung runtergesetzt
				//*************************************
				if (Objektnummer > 0 && DAT.A.ModuleWorksParaSchruppen) {
					// While ModuleWorksParaSchruppen is set, the first call with Objektnummer
					// above 0 discards all failures and marks the object defined. Clearing the
					// flag limits this to that one call.
					TP = 1;
					DAT.A.ModuleWorksParaSchruppen = false;
				}

				if (TP > 2) {
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Definiert = false;
					return 3;
				} else if (TP > 1) {
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Definiert = false;
					return 2;
				} else if (TP == 1) {
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Definiert = true;
					return 1;
				} else
					return -1;

			}
		}
	}
}
