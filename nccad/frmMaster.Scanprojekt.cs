/*
 * Turns 3D scan results and pictures into CAD drawing elements for the current file slot and
 * manages the related menu and button handlers of the main form. Loading a scan result reads a
 * contour file into Konturen and an optional bitmap, opens a new tab, and then builds either one
 * polygon per contour or a single bitmap element in CAD_Daten[FileNr]. Both builders write from
 * index 1 upward, while slot 0 is used by the picture and interpolation handlers as the element
 * under construction. BitmapNrCount allows only one picture at a time, and every handler that
 * raises it lowers it again on cancel or load failure. Most state (FileNr, File_Data, CAD_Daten,
 * M3DCABprojekt, sk_sy_gr) is shared form-wide.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Timers;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;

using Microsoft.Win32;


using DAT;
using INTERPRETER;
using STRUDAT.Strukturen;
using static DAT.A;

using MAGL;
using CM_M;
using MISC;

namespace nccad

{
	public partial class frmMaster : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds one polygon element per contour and writes them to caddaten[1..n], leaving index
		/// 0 out. CAD_Daten_Count is set to the contour count rather than added to it. Any error is
		/// shown in a message box and swallowed, so the caller carries on with whatever was written
		/// up to that point.
		/// </summary>
		private void KonturenCADErstellen(CONTOURPOINT[][] contour, CAD_DATEN[] caddaten)
		{
			try
			{
				int contourCount = 0;
				int indexTeilezahl = 0;
				// Template element whose plane, group, visibility and line style are copied into
				// each contour entry before the per-entry fields are set.
				CAD_DATEN ref_Renamed = new CAD_DATEN();
				ref_Renamed.EbeneNr = File_Data[FileNr].ActivePlane;

				//Alle Kontur-Punkte in eine Fläche eintragen
				PUNKT po = new PUNKT();
				// Group 1 is the polygon group, so CAD_Groups[FileNr][1, plane] supplies the group
				// number used for the order number below.
				ref_Renamed.Technologie.Group = 1;      // Gruppe Polygone
				ref_Renamed.Visible = true;
				ref_Renamed.CAD_Linienart = CAD_Linienart;
				ref_Renamed.CAD_Linienbreite = CAD_Linienbreite;

				//Anzahl der Konturen ermitteln
				contourCount = contour.Length;
				File_Data[FileNr].CAD_Daten_Count = contourCount;
				// Entries are written up to index Count, so the array needs Count + 1 slots. With
				// 5 contours and a length of 5, it grows to 205, and indexes 1 to 5 are written.
				if (File_Data[FileNr].CAD_Daten_Count >= CAD_Daten[FileNr].Length)
				{
					Array.Resize(ref CAD_Daten[FileNr], File_Data[FileNr].CAD_Daten_Count + 200);
					// Array.Resize replaces the array, so the local parameter is pointed at the
					// new one; otherwise the writes below would go to the old, shorter array.
					caddaten = CAD_Daten[FileNr];
				}

				//Alle Konturen vom 1. Array
				for (int i = 0; i < File_Data[FileNr].CAD_Daten_Count; i++)
				{
					//Zeichnen / fertige Kontur
					caddaten[i + 1] = ref_Renamed;
					// The order number inside the group is the current element count of that group
					// on the active plane.
					caddaten[i + 1].Technologie.InterGroupOrderNr = myTreeFunk.Gruppe_AnzahlElemente(File_Data[FileNr].ActivePlane, CAD_Groups[FileNr][ref_Renamed.Technologie.Group, File_Data[FileNr].ActivePlane].Nr);
					caddaten[i + 1].Typ = 6;
					// The tree name uses the running polygon counter after the increment. With 3
					// polygons already counted, this one becomes number 4 and the counter becomes
					// 4.
					indexTeilezahl = Zeichnungsteile_Count.Polygone + 1;
					Zeichnungsteile_Count.Polygone += 1;
					caddaten[i + 1].TreeName = Sprache_nccad.TexteNccad.GetText(3357) + " " + indexTeilezahl;

					// LastIndex is the index of the last point, so the point array gets LastIndex
					// + 1 = contour length entries.
					caddaten[i + 1].Polygon.LastIndex = contour[i].Length - 1;
					caddaten[i + 1].Polygon.Points.P = new PUNKT[caddaten[i + 1].Polygon.LastIndex + 1];

					//Alle Konturpunkte in Array
					for (int k = 0; k < contour[i].Length; k++)
					{
						// One PUNKT is reused for every point, taking x and y of each contour
						// point in turn.
						po.X = contour[i][k].x;
						po.Y = contour[i][k].y;
						caddaten[i + 1].Polygon.Points[k] = po;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void btnScanProjektOeffnen_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			string quellPfadDateiname = "";
			string dateiname = "";

			// Asks for a .prj scan project, loads it, and opens the assistant dialog modally. Load
			// or dialog errors are shown as a warning and go no further.
			OpenFileDialog.InitialDirectory = Pfade.pS3D_SCANPROJEKTESPEICHERPFAD;
			OpenFileDialog.Filter = "PRJ-Datei ((*.prj)|*.prj";
			OpenFileDialog.FileName = "noname";
			OpenFileDialog.FilterIndex = 1;
			if (OpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				quellPfadDateiname = OpenFileDialog.FileName;
				dateiname = System.IO.Path.GetFileName(quellPfadDateiname);
				try
				{
					FileImportExport.M3DS_LoadProjectData(quellPfadDateiname);
					frmAssistentRalraTia assistent = new frmAssistentRalraTia(true);
					assistent.ShowDialog();
				}
				catch (Exception myEx)
				{
					MessageBox.Show(myEx.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Sets every project slot from 0 to FileNrCountMaximum inclusive to defaults, so
		/// M3DCABprojekt must have at least FileNrCountMaximum + 1 entries. Defaults include 4
		/// contours, reference radius 20, threshold 200, difference 40 and reduction factor 50.
		/// </summary>
		public void InitM3DSprojekt()
		{
			int index;

			for (index = 0; index <= FileNrCountMaximum; index++)
			{
				M3DCABprojekt[index].BilderAnzahl = 0;
				M3DCABprojekt[index].BilderSpeicherpfad = Pfade.pS3D_SCANPROJEKTESPEICHERPFAD;
				M3DCABprojekt[index].LaserFarbe = System.Drawing.Color.Green;
				M3DCABprojekt[index].LaserPositionRechts = true;
				M3DCABprojekt[index].pix0gradReferenz = 0;
				M3DCABprojekt[index].pix45gradReferenz = 0;
				M3DCABprojekt[index].ProjektName = "MyProject";
				M3DCABprojekt[index].Projekttyp = 0;
				M3DCABprojekt[index].AnzahlKonturen = 4;
				M3DCABprojekt[index].SnapshotModusAutomatisch = true;
				M3DCABprojekt[index].Step = 0;
				M3DCABprojekt[index].ReferenzRadius = 20;
				M3DCABprojekt[index].intSchwellwert = 200;
				M3DCABprojekt[index].intDifferenzwert = 40;
				M3DCABprojekt[index].intReduktionsFaktor = 50;
			}
		}

		/// <summary>
		/// Loads a .cnt scan result into the current file slot, sets up its tab and display, and
		/// then turns the data into CAD elements.
		/// </summary>
		private void btnScanergebnisLaden_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			string quellPfadDateiname, dateiname, tabname;
			Bitmap mybmp = default(Bitmap);
			// Stops before anything is changed if the open-file check reports no free slot.
			if (PruefeDateiAnzahl_SchliesseLetzteDatei() == false) return;
			bool zaehlerErhoeht = false;
			// Raw camera data allows only one picture at a time. The check uses either the current
			// project or project 0 and increments the counter before the file dialog opens; it is
			// taken back if the load is cancelled.
			if (M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.RawCameraData || M3DCABprojekt[0].Projekttyp == MyM3Dscan.Projekttypen.RawCameraData)
			{
				if (BitmapNrCount < 1)
				{
					BitmapNrCount += 1;
					zaehlerErhoeht = true;
				}
				else
				{
					MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10345), Sprache_nccad.TexteNccad.GetText(4604), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			quellPfadDateiname = "";
			dateiname = "";
			tabname = "";
			OpenFileDialog.InitialDirectory = Pfade.pS3D_SCANPROJEKTESPEICHERPFAD;
			OpenFileDialog.Filter = "CNT-Datei ((*.cnt)|*.cnt";
			OpenFileDialog.FileName = "noname";
			OpenFileDialog.FilterIndex = 1;
			if (OpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				quellPfadDateiname = OpenFileDialog.FileName;
			}
			else
			{
				if (zaehlerErhoeht) BitmapNrCount -= 1;
				return;
			}
			dateiname = System.IO.Path.GetFileName(quellPfadDateiname);
			// Prüfe ob noch eine nicht gespeicherte Datei offen ist und speichere entsprechend
			bool myFlag = ContourAndBody_Neu(true, false);
			if (myFlag == false)
			{
				if (zaehlerErhoeht) BitmapNrCount -= 1;
				return;
			}
			// Konturen is cleared first so that the loader, which takes it by ref, starts from
			// nothing.
			Konturen = null;
			FileImportExport.LoadContoursImageFile(quellPfadDateiname, ref Konturen, ref mybmp, FileNr, ref M3DS_ITEMS.SpeicherPfadDatei);

			// For contour-based types the contour count comes from the file, except Horizontal,
			// which is fixed at 36, and Spherical, which is fixed at 1 with LaengeY 20.
			if (M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.HeightRings || M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.Spherical || M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.Horizontal || M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.HeightRingsQuarter)
			{
				M3DCABprojekt[FileNr].AnzahlKonturen = Konturen.Length;
				if (M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.Horizontal)
				{
					M3DCABprojekt[FileNr].AnzahlKonturen = 36;
				}
				else if (M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.Spherical)
				{
					M3DCABprojekt[FileNr].AnzahlKonturen = 1;
					M3DCABprojekt[FileNr].LaengeY = 20;
				}
			}
			File_Data[FileNr].PathFileName = quellPfadDateiname;
			File_Data[FileNr].FileName = dateiname;
			InfoDateiAnzeigen(true);
			tabname = TextMethodeSetzen(FileNr);
			// Tab pages are indexed from 0 while FileNr counts from 1, so file 1 is shown on tab
			// 0, and the OpenGL panel moves onto that tab.
			tabctrlFiles.TabPages.Add(dateiname + " " + tabname);
			tabctrlFiles.SelectedIndex = FileNr - 1;
			OpenGLPanel.Parent = tabctrlFiles.TabPages[FileNr - 1];
			OpenGLPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			File_Data[FileNr].FlagSpeichern_Neu = 1;
			File_Data[FileNr].Saveflag = true;
			File_Data[FileNr].NEbene = false;
			Paper_Data[FileNr].Papierfarbe.R = OPGL_ColorZeichenpapier[0];
			Paper_Data[FileNr].Papierfarbe.G = OPGL_ColorZeichenpapier[1];
			Paper_Data[FileNr].Papierfarbe.B = OPGL_ColorZeichenpapier[2];
			// Clears any STL body left in this slot from an earlier file.
			Array.Clear(STLContourBody[FileNr], 0, STLContourBody[FileNr].Length);
			KeineFunktionAktiv_Einstellen();
			VerschiebungSetzen();
			OpenGLPanel.Refresh();

			// The STL viewer is shown only when neither the current project nor project 0 is raw
			// camera data. Its view is reset to a rotation of -45/-45, and its GL context is made
			// current before it is loaded and resized.
			if (M3DCABprojekt[FileNr].Projekttyp != MyM3Dscan.Projekttypen.RawCameraData && M3DCABprojekt[0].Projekttyp != MyM3Dscan.Projekttypen.RawCameraData)
			{
				mySTLViewer.Visible = true;
				Fensterstatus.STLViewer_Sichtbar = mySTLViewer.Visible;
				mySTLViewer.Text = Sprache_nccad.TexteNccad.GetText(10344) + " - " + tabname;
				mySTLViewer.OPGL_Rotieren_X = -45;
				mySTLViewer.OPGL_Rotieren_Y = -45;
				mySTLViewer.OPGL_Rotieren_Z = 0;
				mySTLViewer.OPGL_Verschieben_X = 0;
				mySTLViewer.OPGL_Verschieben_X = 0;
				mySTLViewer.OPGL_Verschieben_X = 0;
				mySTLViewer.STLViewerOpenGLPanel.OpenGL.MakeCurrent();
				mySTLViewer.STLViewerOpenGLPanel_Load();
				mySTLViewer.STLViewerOpenGLPanelResize();
				mySTLViewer.STLViewerOpenGLPanel.Refresh();
				mySTLViewer.txtAnzahlKonturen.Text = M3DCABprojekt[FileNr].AnzahlKonturen.ToString();
				mySTLViewer.txtLaengeY.Text = M3DCABprojekt[FileNr].LaengeY.ToString();
				mySTLViewer.txtLaengeZ.Text = M3DCABprojekt[FileNr].LaengeZ.ToString();
				mySTLViewer.AnzeigeAktualisieren();
			}
			else
			{
				mySTLViewer.Visible = false;
				Fensterstatus.STLViewer_Sichtbar = mySTLViewer.Visible;
			}
			// Contour-based types become polygons; the other types become a bitmap element, and
			// only when the loader returned an image.
			if (M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.HeightRings || M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.Spherical || M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.Horizontal || M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.HeightRingsQuarter)
			{
				KonturenCADErstellen(Konturen, CAD_Daten[FileNr]);
			}
			else
			{
				if (!(mybmp == null))
				{
					BildCADErstellen(mybmp, CAD_Daten[FileNr]);
				}
				if (M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.RawCameraPhoto)
				{
					labStatus0.Text = Sprache_nccad.TexteNccad.GetText(10337);
					labStatus1.Text = Sprache_nccad.TexteNccad.GetText(10338);
				}
			}
			// Rebuilds the CAD tree so that the new elements appear in it.
			myTreeFunk.CADTreeFill(1);
		}

		/// <summary>
		/// Acts only while the CAD tab is selected. It shows or hides the CAD/CAM tree panel, and
		/// in Betriebsmode 15 it also shows or hides the STL viewer, never showing it for raw
		/// camera data projects.
		/// </summary>
		public void FensterEinAus(bool EinAus)
		{
			if ((tabctrlProzesskette.SelectedTab == tabpageCAD))
			{
				if (EinAus)
				{
					Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
					if ((File_Data[FileNr].Betriebsmode == 15) && (M3DCABprojekt[FileNr].Projekttyp != MyM3Dscan.Projekttypen.RawCameraData))
					{
						mySTLViewer.Visible = true;
						Fensterstatus.STLViewer_Sichtbar = mySTLViewer.Visible;
					}
				}
				else
				{
					Bedienpanel_CAD_CAM_Tree_anpassen(false, false, false);
					if ((File_Data[FileNr].Betriebsmode == 15))
					{
						mySTLViewer.Visible = false;
						Fensterstatus.STLViewer_Sichtbar = mySTLViewer.Visible;
					}
				}
			}
		}

		/// <summary>
		/// Loads a picture file as a bitmap element under construction in slot 0 of the current
		/// file. This is refused during batch processing and outside the CAD tab.
		/// </summary>
		private void bildToolStripMenuItem_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (BatchActive)
			{
				MessageBox.Show("Die Batch-Verarbeitung ist aktiv. Funktion nicht möglich.");
			}
			else
				if (tabctrlProzesskette.SelectedTab == tabpageCAD)
			{
				//wenn NC-Editor offen ist, andocken und prüfen ob bearbeitet wurde
				NCEditorPruefenAndocken();
				Abfrage_Bearbeitung_sichern();
				//Alle eventuell aktiven Funktionen zurücksetzen
				CADFunktionenZuruecksetzen();
				SelektierteObjekte_zuruecksetzen();
				Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);

				// Only one picture may be open; the counter raised here is lowered again if the
				// file can't be read or the dialog is cancelled.
				if (BitmapNrCount < 1)
				{
					BitmapNrCount += 1;
				}
				else
				{
					MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10345), Sprache_nccad.TexteNccad.GetText(4604), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				OpenFileDialog.InitialDirectory = Pfade.pBILDERpfad;
				OpenFileDialog.Filter = "Bild-Dateien (*.jpg;*.jpeg)|*.jpg;*.jpeg|*.bmp;*.gif)|*.bmp;*.gif|*.tif;*.tiff)|*.tif;*.tiff|*.png)|*.png|Alle (*.*)|*.*";
				OpenFileDialog.FileName = "noname";
				OpenFileDialog.FilterIndex = 1;
				if (OpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					BitmapPfad = OpenFileDialog.FileName;
					// The folder of the chosen file becomes the starting folder for the next
					// picture dialog.
					Pfade.pBILDERpfad = System.IO.Path.GetDirectoryName(BitmapPfad);
					Bitmap dateiBMP;
					try
					{
						dateiBMP = new Bitmap(BitmapPfad);
					}
					catch (Exception ex)
					{
						BitmapNrCount -= 1;
						MessageBox.Show(ex.Message, Sprache_nccad.TexteNccad.GetText(4604), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					if (!(dateiBMP == null))
					{
						BitmapFileName = System.IO.Path.GetFileName(BitmapPfad);
						// Pixels divided by dots per inch, times 25.4, gives millimetres. Example:
						// 960 px at 96 dpi is 10 in, which is 254 mm.
						TextureSizeX = dateiBMP.Width / dateiBMP.HorizontalResolution * 25.4f; //in mm
						TextureSizeY = dateiBMP.Height / dateiBMP.VerticalResolution * 25.4f; //in mm
						BildLaden = true;
						BitmapIndex[FileNr] += 1;

						//Rechteck anpassen für Machining Extents
						sk_sy_gr.Left = 0;
						// The extents rectangle spans (0,0) to the picture size in mm. Width and
						// Height are the larger absolute edges, which here are just the texture
						// sizes, and the OpenGL panel limits are set to the same box.
						sk_sy_gr.Top = TextureSizeY;
						sk_sy_gr.Right = TextureSizeX;
						sk_sy_gr.Bottom = 0;
						sk_sy_gr.SLeft = sk_sy_gr.Left;
						sk_sy_gr.STop = sk_sy_gr.Top;
						sk_sy_gr.SRight = sk_sy_gr.Right;
						sk_sy_gr.SBottom = sk_sy_gr.Bottom;
						sk_sy_gr.ScaleX = 1;
						sk_sy_gr.ScaleY = 1;
						sk_sy_gr.Width = Math.Max(Math.Abs(sk_sy_gr.Left), Math.Abs(sk_sy_gr.Right));
						sk_sy_gr.Height = Math.Max(Math.Abs(sk_sy_gr.Top), Math.Abs(sk_sy_gr.Bottom));
						sk_sy_gr.Anzeigen = true;
						OPGL_Panel_X_min_sk_gr = (float)sk_sy_gr.Left;
						OPGL_Panel_X_max_sk_gr = (float)sk_sy_gr.Right;
						OPGL_Panel_Y_min_sk_gr = (float)sk_sy_gr.Bottom;
						OPGL_Panel_Y_max_sk_gr = (float)sk_sy_gr.Top;
						// Slot 0 becomes a type 48 documentation element in group 0 that refers to
						// the picture by its index in BitmapArray.
						CAD_Daten[FileNr][0].Typ = 48;
						CAD_Daten[FileNr][0].Dokumentation = true;
						CAD_Daten[FileNr][0].Technologie.Group = 0;
						CAD_Daten[FileNr][0].Bitmap.FileName = BitmapFileName;
						CAD_Daten[FileNr][0].Bitmap.MirrorFlag = 0;
						// The index is raised before it is stored, so the first picture of a file
						// lands one past the previous index. The array grows by 3 whenever that
						// index reaches its length.
						if (BitmapIndex[FileNr] >= BitmapArray[FileNr].Length) Array.Resize(ref BitmapArray[FileNr], BitmapArray[FileNr].Length + 3);
						BitmapArray[FileNr][BitmapIndex[FileNr]] = dateiBMP;
						CAD_Daten[FileNr][0].Bitmap.BitmapIndex = BitmapIndex[FileNr];
						DialogZeichnungsteil.txtZeichnungsteilName.Text = "";
						DialogZeichnungsteil.cboGruppenauswahl.Items.Clear();
						DialogZeichnungsteil.cboGruppenauswahl.Items.Add(Sprache_nccad.TexteNccad.GetText(1036));
						DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = 0;
						Gruppe_aktiv = 0;
						GruppePruefen_Anlegen();
						// The suggested part name is the file name plus the next picture number,
						// Bild_Count + 1.
						DialogZeichnungsteil.txtZeichnungsteilName.Text = CAD_Daten[FileNr][0].Bitmap.FileName + " " + (Bild_Count + 1);
						DialogfeldTechnologie_NameAendern();
						OpenGLPanelResize();
					}
				}
				else
				{
					// Abbrechen gedrückt
					BitmapNrCount -= 1;
					return;
				}
			}
			else
			{
				NCEditorAndocken_nurSim();
				MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10462), Sprache_nccad.TexteNccad.GetText(4562), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Starts the update only for registered copies. Otherwise, choosing Retry in the not-found
		/// dialog opens code entry, and registration is checked again before updating.
		/// </summary>
		private void mnuHelpUpdateOEM_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Prüft ob registriert
			if (IsRegistred)
			{
				UpdateLink();
			}
			else // Messagefenster anzeigen wenn ein manuelles Update versucht wird
			{
				myRegNotFound = new frmRegCodeNotFound();
				// Zeigt den Fehlerdialog an
				DialogResult result = myRegNotFound.ShowDialog();
				// Wenn ein Code eingegeben werden soll
				if (result == DialogResult.Retry)
				{
					myRegCodeInsert = new frmRegCodeInsert();
					// Zeigt Dialog Eintragen eines Codes
					myRegCodeInsert.ShowDialog();
					// Prüft ob registriert und startet das Update
					if (IsRegistred)
					{
						UpdateLink();
					}
				}

			}
		}

		/// <summary>
		/// Maps the project type of the given slot to its localized label for the tab title; any
		/// other type gives an empty string.
		/// </summary>
		public static string TextMethodeSetzen(int FileNr)
		{
			string tabname = "";
			if (M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.HeightRings)
			{
				tabname = Sprache_nccad.TexteNccad.GetText(10208);
			}
			else if (M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.HeightRingsQuarter)
			{
				tabname = Sprache_nccad.TexteNccad.GetText(10209);
			}
			else if (M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.Horizontal)
			{
				tabname = Sprache_nccad.TexteNccad.GetText(10210);
			}
			else if (M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.Spherical)
			{
				tabname = Sprache_nccad.TexteNccad.GetText(10211);
			}
			else if (M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.RawCameraData)
			{
				tabname = Sprache_nccad.TexteNccad.GetText(10212);
			}
			else if (M3DCABprojekt[FileNr].Projekttyp == MyM3Dscan.Projekttypen.RawCameraPhoto)
			{
				tabname = Sprache_nccad.TexteNccad.GetText(10213);
			}
			
			return tabname;
		}

		/// <summary>
		/// Shows the CAD/CAM panel either with the workpiece and unclamp-position buttons or with
		/// the drawing-paper button, and sets its title to match.
		/// </summary>
		private void ExpandoCADCAMSetzen(bool Werkstueck)
		{
			expandoCADCAM.Visible = true;
			if (Werkstueck)
			{
				btnCADZeichenpapier.Visible = false;
				btnCADCAMWerkstueck.Visible = true;
				btnCADAusspannposition.Visible = true;
				expandoCADCAM.Text = Sprache_nccad.TexteNccad.GetText(10585);
			}
			else
			{
				btnCADZeichenpapier.Visible = true;
				btnCADCAMWerkstueck.Visible = false;
				btnCADAusspannposition.Visible = false;
				expandoCADCAM.Text = Sprache_nccad.TexteNccad.GetText(1008);
			}
		}

		private void btnCADZeichenpapier_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			bool dialogPapierOK = true;
			// Opens the paper dialog for the current file, passing its NEbene flag.
			dialogPapierOK = WerkstuckdialogPapier_anzeigen(File_Data[FileNr].NEbene);
		}

		/// <summary>
		/// Puts a single bitmap element at index 1 of caddaten and sets CAD_Daten_Count to 1. It
		/// sizes the element from the picture's physical size and creates its OpenGL texture.
		/// Errors are only shown in a message box.
		/// </summary>
		private void BildCADErstellen(Bitmap bmp, CAD_DATEN[] caddaten)
		{
			try
			{
				int bildTeilezahl = 0;
				CAD_DATEN ref_Renamed = new CAD_DATEN();

				ref_Renamed.EbeneNr = File_Data[FileNr].ActivePlane;
				ref_Renamed.Technologie.Group = 0;
				ref_Renamed.Visible = true;
				ref_Renamed.Dokumentation = true;

				File_Data[FileNr].CAD_Daten_Count = 1;
				if (File_Data[FileNr].CAD_Daten_Count >= CAD_Daten[FileNr].Length)
					Array.Resize(ref CAD_Daten[FileNr], File_Data[FileNr].CAD_Daten_Count + 200);

				//Zeichnen / fertige Kontur
				caddaten[1] = ref_Renamed;
				caddaten[1].Technologie.InterGroupOrderNr = myTreeFunk.Gruppe_AnzahlElemente(File_Data[FileNr].ActivePlane, CAD_Groups[FileNr][ref_Renamed.Technologie.Group, File_Data[FileNr].ActivePlane].Nr);
				caddaten[1].Typ = 48;
				bildTeilezahl = Bild_Count + 1;
				Bild_Count = Bild_Count + 1;
				// The tree name and bitmap file name both come from the file name in
				// M3DS_ITEMS.SpeicherPfadDatei, followed by the raised picture counter.
				caddaten[1].TreeName = Sprache_nccad.TexteNccad.GetText(System.IO.Path.GetFileName(M3DS_ITEMS.SpeicherPfadDatei)) + " " + bildTeilezahl;
				TextureSizeX = bmp.Width / bmp.HorizontalResolution * 25.4f; //Maßstab von Pixel nach mm
				TextureSizeY = bmp.Height / bmp.VerticalResolution * 25.4f;
				BitmapIndex[FileNr] += 1;
				caddaten[1].Bitmap.FileName = System.IO.Path.GetFileName(M3DS_ITEMS.SpeicherPfadDatei);
				caddaten[1].Bitmap.MirrorFlag = 0;
				if (BitmapIndex[FileNr] >= BitmapArray[FileNr].Length) Array.Resize(ref BitmapArray[FileNr], BitmapArray[FileNr].Length + 3);
				BitmapArray[FileNr][BitmapIndex[FileNr]] = bmp;
				caddaten[1].Bitmap.BitmapIndex = BitmapIndex[FileNr];

				//Rechteck anpassen für Machining Extents
				sk_sy_gr.Left = 0;
				sk_sy_gr.Top = TextureSizeY;
				sk_sy_gr.Right = TextureSizeX;
				sk_sy_gr.Bottom = 0;
				sk_sy_gr.SLeft = sk_sy_gr.Left;
				sk_sy_gr.STop = sk_sy_gr.Top;
				sk_sy_gr.SRight = sk_sy_gr.Right;
				sk_sy_gr.SBottom = sk_sy_gr.Bottom;
				sk_sy_gr.ScaleX = 1;
				sk_sy_gr.ScaleY = 1;
				sk_sy_gr.Width = Math.Max(Math.Abs(sk_sy_gr.Left), Math.Abs(sk_sy_gr.Right));
				sk_sy_gr.Height = Math.Max(Math.Abs(sk_sy_gr.Top), Math.Abs(sk_sy_gr.Bottom));

				caddaten[1].Rechteck.P1.X = 0;
				caddaten[1].Rechteck.P1.Y = 0;
				//begrenzen der Grafik auf die Papiermaße
				caddaten[1].Rechteck.Laenge = TextureSizeX * Paper_Data[FileNr].Papier_Breite / sk_sy_gr.Width;
				caddaten[1].Rechteck.Breite = TextureSizeY * Paper_Data[FileNr].Papier_Breite / sk_sy_gr.Width;
				caddaten[1].Rechteck.P2.X = caddaten[1].Rechteck.P1.X + caddaten[1].Rechteck.Laenge;
				caddaten[1].Rechteck.P2.Y = caddaten[1].Rechteck.P1.Y + caddaten[1].Rechteck.Breite;

				// The rectangle's remaining geometry is derived from P1, P2, length and width.
				caddaten[1].Rechteck = TrigonometrieGeometrie.RechteckBerechnen(caddaten[1].Rechteck);
				OpenGLPanel.Refresh();
				// OpenGL Texture erstellen
				OPGL_Texture.Create(OpenGLPanel.OpenGL, BitmapArray[FileNr][caddaten[1].Bitmap.BitmapIndex]);
				OpenGLPanel.Refresh();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Resets any running CAD function and selection, then opens the scaling dialog modally and
		/// on top; the status line is restored only after the dialog closes.
		/// </summary>
		private void btnCADStauchenStrecken_MouseDown(Object eventSender, MouseEventArgs eventArgs)
		{
			Abfrage_Bearbeitung_sichern();
			//Alle eventuell aktiven Funktionen zurücksetzen
			CADFunktionenZuruecksetzen();
			SelektierteObjekte_zuruecksetzen();

			btnCADStauchenStrecken.Checked = true;
			SuchCursorSetzen();
			Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
			labStatus0.Text = Sprache_nccad.TexteNccad.GetText(10336);
			labStatus1.Text = Sprache_nccad.TexteNccad.GetText(10340);

			frmSkalierenStauchenStrecken myStauchStreckFenster = new frmSkalierenStauchenStrecken();
			myStauchStreckFenster.TopMost = true;
			myStauchStreckFenster.ShowDialog();

			// Wieder zurücksetzen
			labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3150);
		}

		/// <summary>
		/// Resets the main view to scale 1 and runs the OpenGL init and resize in order, after
		/// making the context current.
		/// </summary>
		private void AnzeigeOpenGLSetzen()
		{
			OpenGLPanel.Refresh();
			File_Data[FileNr].Viewing.Scalefactor = 1.0f;
			OPGL_Ansicht_zuruecksetzen();
			OpenGLPanel.OpenGL.MakeCurrent();
			OpenGLPanel_Load();                 //execute Init-Routines
			OpenGLPanelResize();
			if ((File_Data[FileNr].Betriebsmode != 11) && (File_Data[FileNr].Betriebsmode != 16) && (File_Data[FileNr].Betriebsmode != 13))
			{
				//bei Betriebsarten 11, 13, 16 die Ansichtskorrektur wird später durchgeführt
				VerschiebungSetzen();           // Get a new position (not fittet)
			}
			OpenGLPanel.Refresh();
			// In Betriebsmode 15 the STL viewer gets the same reset: rotation -45/-45, a reloaded
			// context, scale 1 and a new position.
			if (File_Data[FileNr].Betriebsmode == 15)
			{
				mySTLViewer.OPGL_Rotieren_X = -45;
				mySTLViewer.OPGL_Rotieren_Y = -45;
				mySTLViewer.OPGL_Rotieren_Z = 0;
				mySTLViewer.OPGL_Verschieben_X = 0;
				mySTLViewer.OPGL_Verschieben_X = 0;
				mySTLViewer.OPGL_Verschieben_X = 0;
				mySTLViewer.STLViewerOpenGLPanel.OpenGL.MakeCurrent();
				mySTLViewer.STLViewerOpenGLPanel_Load();
				mySTLViewer.STLViewerOpenGLPanelResize();
				mySTLViewer.STLViewerOpenGLPanel.Refresh();
				mySTLViewer.Scalefactor = 1.0f;
				mySTLViewer.VerschiebungSetzen();
				mySTLViewer.STLViewerOpenGLPanel.Refresh();
			}
		}

		/// <summary>
		/// Starts a new interpolation curve in slot 0 as type 14, clearing its support points, the
		/// point counters and the editor text before the input helpers are set up.
		/// </summary>
		private void btnKurveInterpolation_MouseDown(Object eventSender, MouseEventArgs eventArgs)
		{
			Abfrage_Bearbeitung_sichern();
			//Alle eventuell aktiven Funktionen zurücksetzen
			CADFunktionenZuruecksetzen();
			SelektierteObjekte_zuruecksetzen();
			DialogTechnologie.InitBAE();

			//i------ Button als gedrückt darstellen
			btnKurveInterpolation.Checked = true;
			//'Neues Konstruktionselement generieren

			CAD_Daten[FileNr][0].Typ = 14;
			CAD_Daten[FileNr][0].Visible = true;
			TempKonstruktionsPunkteNr = 0;
			AnzahlStuetzpunkte = 0;

			// The whole support-point array is cleared, not just the points used before.
			int arrayLen = Stuetzpunkte_Polygon.Length;
			Array.Clear(Stuetzpunkte_Polygon, 0, arrayLen);

			//Textfelder löschen
			DialogZeichnungsteil.rtbZTeil.Clear();
			IndexZeilennummer = 0;
			LastIndexZeilennummer = 0;
			labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1277);
			labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH57");
			//Diverse Stati/Datenfelder löschen
			DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
			RotatePanReset();
			EingestellterFangFlagSetzen(); //Fang etc. aus system_eigenschaft
			DialogZeichnungsteil.Eingabehilfe_Polygon(CAD_Daten[FileNr][0].Typ);
			ObjektdatenFelderAnzeigen_zusammen(14);
			Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
			// Bei Standardeinstellung Zeichnungsteil Dialogwerte setzen
			//  Die Anzahl der Zeichnungsteile wird ernmittelt und der Name wird entsprechend gesetzt
			GruppePruefen_Anlegen();
			// Zeichungsteilenamen berechnen
			int arrayIdentifier = Zeichnungsteile_Count.Interpolation + 1;
			DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(3316) + " " + arrayIdentifier;
			DialogfeldTechnologie_NameAendern();
		}
	}
}
