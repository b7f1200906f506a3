/*
 * Commits the objects staged in CAD_Daten_Temp (slots 1 to ObjektNrTemp) into the active file's
 * CAD_Daten list. When Konvertierung is 0 and contour following is off, an undo snapshot is taken
 * first. Move, mirror, rotate, 3D polygon and the alternative scaling mode overwrite the marked
 * objects in place through Marked_Objects. Copy, mirror copy, symbol load, conversions, contour
 * following, thinning, gears, racks and multiplied polygons append the objects instead, give each
 * one a numbered tree name and remap symbol member indices. The method then clears the staging
 * count and flags, redraws, sets the status text and rereads the reference point.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using STRUDAT;
using System.IO;

namespace nccad
{
	public partial class frmMaster : Form
	{
		// Aktualisiert die CAD-Daten in der Projekt-Datei
		public void CAD_Daten_Aktualisieren()
		{
			// This is only true when Undo_Save reports that a snapshot was stored, and only then
			// is the undo button enabled.
			var UndoIsSet = false;
			// Holds the number that is appended to a tree name. It is always taken as the kind's
			// counter plus one before that counter is raised, so a counter of 0 produces the name
			// suffix 1.
			var ObjektNr = 0;

			// The start size of 20 is replaced for each symbol by a resize to that symbol's member
			// count.
			var Marked_Objects_New_Temp = new int[20]; // Temporäres Array für die Markierten Objekte

			// Maps a new CAD_Daten index to the staging slot it came from. Entries that are never
			// written stay 0.
			var CAD_Daten_Map = new int[8]; // Temporäres Array zum Mapping von CAD_Daten_Temp auf CAD_Daten
			// The size covers every index the append loop can reach. For example, with 10 existing
			// objects and 3 staged ones the length is 14, so indices 11 to 13 are valid.
			Array.Resize(ref CAD_Daten_Map, DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count + ObjektNrTemp + 1);

			// Undo vorbereiten und setzen
			if (Konvertierung == 0)
			{
				// No snapshot is taken while contour following is active.
				if (btnCADKonturVerfolgen.Checked == false)
				{
					// The snapshot is taken before any object is overwritten or appended, so undo
					// returns to the state from before this commit.
					UndoIsSet = Undo_Save();

					if (UndoIsSet == true)
					{
						btnUndo.Enabled = true; // Undo Button aktivieren
					}
				}
			}

			// CAD-Daten modifizieren
			if (btnCADVerschieben.Checked || btnSpiegelnVerti.Checked || btnSpiegelnHoriz.Checked || btnCADRotieren.Checked || btnD3DPolygon.Checked || DAT.A.DevFlagSkalierenAnders && btnCADSkalieren.Checked)
			{
				// Daten neu Setzen in die CAD_Struktur
				for (var i = 1; i <= ObjektNrTemp; ++i)
				{
					// Rotation treats dimensions and bitmaps specially. Every other type is simply
					// overwritten.
					if (btnCADRotieren.Checked)
					{
						// Bemassungen ---------------------------------------------------------------------------------------------------
						if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 19) // Horizontale Bemaßung
						{
							// The object is replaced by its rotated staging copy. The counters
							// then move one horizontal dimension over to the MasSchr count, and
							// the object is renamed with text 1361 and the new MasSchr number.
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]] = CAD_Daten_Temp[i];

							Bemassung_Count.MasHor --; // Anzahl wieder zurücksetzen [wird im TREE-Modul wieder hoch gezählt]
							// Example: with MasSchr at 2, ObjektNr becomes 3 and MasSchr becomes
							// 3.
							ObjektNr = Bemassung_Count.MasSchr + 1;
							Bemassung_Count.MasSchr ++;

							// The name goes into the dialog text box first and is copied from
							// there into TreeName. DialogfeldTechnologie_NameAendern then runs, so
							// the dialog and the object carry the same text.
							DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1361) + " " + ObjektNr; // Schrägbemaßung x
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;

							DialogfeldTechnologie_NameAendern();
							// The tree is refilled inside the loop, once for each rotated
							// dimension, so the new name appears right away.
							myTreeFunk.CADTreeFill(1);
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 20) // Vertikale Bemaßung
						{
							// This matches the horizontal case above but takes the count away from
							// MasVer.
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]] = CAD_Daten_Temp[i];

							Bemassung_Count.MasVer --; // Anzahl wieder zurücksetzen [wird im TREE-Modul wieder hoch gezählt]
							ObjektNr = Bemassung_Count.MasSchr + 1;
							Bemassung_Count.MasSchr ++;

							DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1361) + " " + ObjektNr; // Schrägbemaßung x
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;

							DialogfeldTechnologie_NameAendern();
							myTreeFunk.CADTreeFill(1);
						}
						// Bemassungen ---------------------------------------------------------------------------------------------------
						// Bitmap --------------------------------------------------------------------------------------------------------
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 48) // Bitmap
						{
							// The staging copy is written first, so the texture below is built
							// from the rotated object's BitmapIndex.
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]] = CAD_Daten_Temp[i];

							// Textur aktualisieren
							if (btnCADRotieren.Checked || btnSpiegelnVerti.Checked || btnSpiegelnHoriz.Checked)
							{
								// Loads the bitmap that the object refers to into graphics memory
								// again, so the drawing shows the changed orientation.
								DAT.A.OPGL_Texture.Create(
									OpenGLPanel.OpenGL,
									DAT.A.BitmapArray[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Bitmap.BitmapIndex]); // Textur in Grafikspeicher laden
							}
						}
						// Bitmap --------------------------------------------------------------------------------------------------------
						else
						{
							// Bemassung und Bitmap sind ausgenommen, der Rest wird übernommen
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]] = CAD_Daten_Temp[i];
						}
					}
					else
					{
						// For move, mirror, 3D polygon and scaling, the staging copy replaces the
						// marked object at its existing index.
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]] = CAD_Daten_Temp[i];

						// For a type 52 object, its index is stored in Marked_Objects[0]. When
						// several type 52 objects are marked, the last one in the loop ends up
						// there.
						if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 52)
						{
							DAT.A.Marked_Objects[0] = DAT.A.Marked_Objects[i];
						}

						// Textur aktualisieren
						if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 48 && (btnSpiegelnVerti.Checked || btnSpiegelnHoriz.Checked))
						{
							// The texture is rebuilt only for mirrored bitmaps. A moved or scaled
							// bitmap keeps its texture.
							DAT.A.OPGL_Texture.Create(
								OpenGLPanel.OpenGL,
								DAT.A.BitmapArray[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Bitmap.BitmapIndex]); // Textur in Grafikspeicher laden
						}
					}
				}

				// The selection count is cleared once every marked object has been overwritten.
				Marked_Objects_Count = 0;


				// Arrays Neu Initialisieren um den alten Warpmarker wegzubekommen
				try
				{
					// Empties slots 0 to ObjektNrTemp. Array.Clear throws if that range runs past
					// the array's end or if the array is null.
					Array.Clear(CAD_Daten_Temp, 0, ObjektNrTemp + 1);
				}
				catch (Exception ex)
				{
					// The exception is shown only in development mode. Otherwise it is swallowed
					// and the method carries on.
					if (DAT.A.Develop)
					{
						MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}

				// The working values are cleared in every case, but in 3D polygon mode the
				// selection is kept.
				CADArbeitswerteDelete(); // Anzeigen in den Feldern REMANENT löschen
				if (btnD3DPolygon.Checked == false)
				{
					// This leaves the selection in place for a 3D polygon, so the polygon stays
					// marked for the next step.
					SelektierteObjekte_zuruecksetzen(); // Selektierte Objekte zurücksetzen -- aber noch anzeigen dass die drin sind
				}
			}
			else if (btnCADKopieren.Checked || btnSpiegelnVertiKopie.Checked || btnCADSymbolLaden.Checked ||
			         btnSpiegelnHorizKopie.Checked || btnKreisfoermigAnordnen.Checked || Konvertierung == 1 ||
			         Konvertierung == 2 || Konvertierung == 3 || btnCADKonturVerfolgen.Checked || btnCADVerduennen.Checked ||
			         btnCADZahnradAussenverzahnt.Checked || btnCADZahnradInnenverzahnt.Checked ||
			         btnCADZahnstange.Checked || btnCADPolygon.Checked && KonturVerfielfachen == true)
			{
				// Daten ans Ende anhängen
				var CAD_Daten_Count_Old = DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count;


				// Übernehmen der Werte aus der Zeichnungsteil-Parameter-Box
				if (btnCADZahnradAussenverzahnt.Checked || btnCADZahnradInnenverzahnt.Checked ||
				    btnCADZahnstange.Checked)
				{
					// Bei Zahnrädern das Name-Textfeld dieses Dialogs in die Technologie schreiben
					for (var i = 1; i <= ObjektNrTemp; ++i)
					{
						// A type 31 object takes its tree name from the dialog's name field.
						if (CAD_Daten_Temp[i].Typ == 31)
						{
							CAD_Daten_Temp[i].TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
						}

						// Only grouped objects (Group not 0) take their group and line settings
						// from the dialog.
						if (CAD_Daten_Temp[i].Technologie.Group != 0)
						{
							// Geänderte Gruppendaten holen
							if (DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex >= 0 && DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex <= DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count)
							{
								// The group is read from CAD_Groups by the combo box index and the
								// active plane. This happens only when the index lies between 0
								// and the plane's CAD_Groups_Count.
								CAD_Daten_Temp[i].Technologie.Group = DAT.A.CAD_Groups[DAT.A.FileNr][DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr;
								CAD_Daten_Temp[i].Technologie.GroupName = DAT.A.CAD_Groups[DAT.A.FileNr][DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Name;
							}

							// Line type and width come from the form whenever Group is not 0, even
							// when the combo box index is out of range.
							CAD_Daten_Temp[i].CAD_Linienart = CAD_Linienart;
							CAD_Daten_Temp[i].CAD_Linienbreite = CAD_Linienbreite;
						}
					}
				}

				// Die Daten von ObjektNrTemp in CAD_Daten kopieren
				for (var i = 1; i <= ObjektNrTemp; ++i)
				{
					// Anzahl der Daten im FILE_DATA anheben
					DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count ++;

					// Speicherplatz im CAD_Daten-Array bei Bedarf anlegen
					if (DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count >= DAT.A.CAD_Daten[DAT.A.FileNr].Length)
					{
						// The array grows by 200 spare slots once the new count reaches its
						// length. For example, a length of 201 and a count of 201 lead to a resize
						// to 401.
						Array.Resize(ref DAT.A.CAD_Daten[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count + 200);
					}

					// The count is raised before this write, so the first appended object lands at
					// index old count plus one.
					DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count] = CAD_Daten_Temp[i];

					// The order number within the group is set after the object has been stored,
					// from Gruppe_AnzahlElemente for the active plane and the object's group.
					DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Technologie.InterGroupOrderNr = myTreeFunk.Gruppe_AnzahlElemente(DAT.A.File_Data[DAT.A.FileNr].ActivePlane, DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Technologie.Group); // Reihenfolge für die Anzeige in der Gruppe

					// Only objects flagged as IstSymbol are entered in the map that the symbol
					// remapping uses below.
					if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].IstSymbol == true)
					{
						// Example: with 10 old objects, staging slot 2 becomes index 12, so
						// CAD_Daten_Map[12] is set to 2.
						CAD_Daten_Map[DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count] = i;
					}

					// Den im Baum dargestellten Namen definieren, Anzahl anheben
					if (DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count > 0 && Konvertierung == 0 || 
					    DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count >= 0 && (Konvertierung == 1 || Konvertierung == 2 ||
					                                                           Konvertierung == 3 ||
					                                                           btnCADKonturVerfolgen.Checked))
					{
						// The count was just raised, so it is at least 1. Names are therefore
						// assigned whenever Konvertierung is 0 to 3 or contour following is on.
						// Types missing from this chain keep the TreeName of their staging copy.
						if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 2)
						{
							// Every type below follows this pattern: the number is its counter
							// plus one, the counter is raised, and the name is the language text,
							// a space and the number. Example: with Geraden at 4, the name is text
							// 1225 followed by " 5".
							ObjektNr = Zeichnungsteile_Count.Geraden + 1;
							Zeichnungsteile_Count.Geraden ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(1225) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 3)
						{
							ObjektNr = Zeichnungsteile_Count.Rechtecke + 1;
							Zeichnungsteile_Count.Rechtecke ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(1241) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 4)
						{
							ObjektNr = Zeichnungsteile_Count.Kreise + 1;
							Zeichnungsteile_Count.Kreise ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(1229) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 5)
						{
							ObjektNr = Zeichnungsteile_Count.Boegen + 1;
							Zeichnungsteile_Count.Boegen ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(1233) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 6)
						{
							ObjektNr = Zeichnungsteile_Count.Polygone + 1;
							Zeichnungsteile_Count.Polygone ++;
							// A type 6 object in Betriebsmode 15 is named with text 3357 instead
							// of 1237.
							if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
							{
								DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(3357) + " " + ObjektNr; // Logoerkennung
							}
							else
							{
								DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(1237) + " " + ObjektNr;
							}
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 12)
						{
							ObjektNr = Zeichnungsteile_Count.Punkte + 1;
							Zeichnungsteile_Count.Punkte ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(1245) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 13)
						{
							ObjektNr = Zeichnungsteile_Count.PunkteListe + 1;
							Zeichnungsteile_Count.PunkteListe ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText("WH48") + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 7)
						{
							ObjektNr = Zeichnungsteile_Count.Gravuren_maxEz + 1;
							Zeichnungsteile_Count.Gravuren_maxEz ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText("WH301") + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 8)
						{
							ObjektNr = Zeichnungsteile_Count.Gravuren_maxMz + 1;
							Zeichnungsteile_Count.Gravuren_maxMz ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText("WH302") + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 9)
						{
							ObjektNr = Zeichnungsteile_Count.Gravuren + 1;
							Zeichnungsteile_Count.Gravuren ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(1253) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 10)
						{
							ObjektNr = Zeichnungsteile_Count.GravurenBogen + 1;
							Zeichnungsteile_Count.GravurenBogen ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(1469) + " " + ObjektNr; // Gravier-Bogen
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 11)
						{
							ObjektNr = Zeichnungsteile_Count.GravurenMaxEzBogen + 1;
							Zeichnungsteile_Count.GravurenMaxEzBogen ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(1477) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 19)
						{
							// Dimension types 19 to 23 count in Bemassung_Count, while drawing
							// parts count in Zeichnungsteile_Count. Both counters feed the same
							// naming pattern.
							ObjektNr = Bemassung_Count.MasHor + 1;
							Bemassung_Count.MasHor ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(1353) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 20)
						{
							ObjektNr = Bemassung_Count.MasVer + 1;
							Bemassung_Count.MasVer ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(1357) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 21)
						{
							ObjektNr = Bemassung_Count.MasSchr + 1;
							Bemassung_Count.MasSchr ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(1361) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 23)
						{
							ObjektNr = Bemassung_Count.MasRad + 1;
							Bemassung_Count.MasRad ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(1365) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 17)
						{
							ObjektNr = Zeichnungsteile_Count.Langloecher + 1;
							Zeichnungsteile_Count.Langloecher ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(1249) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 104)
						{
							ObjektNr = Zeichnungsteile_Count.GewindeAussen + 1;
							Zeichnungsteile_Count.GewindeAussen ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText("WH370") + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 103)
						{
							ObjektNr = Zeichnungsteile_Count.GewindeInnen + 1;
							Zeichnungsteile_Count.GewindeInnen ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText("WH371") + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 51)
						{
							ObjektNr = Zeichnungsteile_Count.EinsAbstechen + 1;
							Zeichnungsteile_Count.EinsAbstechen ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText("WH386") + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 49)
						{
							ObjektNr = Zeichnungsteile_Count.Gewinde + 1;
							Zeichnungsteile_Count.Gewinde ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(1465) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 22)
						{
							ObjektNr = Bemassung_Count.MasWin + 1;
							Bemassung_Count.MasWin ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(1369) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 14)
						{
							ObjektNr = Zeichnungsteile_Count.Interpolation + 1;
							Zeichnungsteile_Count.Interpolation ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(3316) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 15)
						{
							ObjektNr = Zeichnungsteile_Count.Approximation + 1;
							Zeichnungsteile_Count.Approximation ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(3317) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 52)
						{
							ObjektNr = Zeichnungsteile_Count.D3DPolygon + 1;
							Zeichnungsteile_Count.D3DPolygon ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(5455) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 18)
						{
							ObjektNr = Zeichnungsteile_Count.Ellipse + 1;
							Zeichnungsteile_Count.Ellipse ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(1313) + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 30)
						{
							ObjektNr = Zeichnungsteile_Count.OldBeschriftung + 1;
							Zeichnungsteile_Count.OldBeschriftung ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText("OL002") + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 33)
						{
							ObjektNr = Zeichnungsteile_Count.OldBeschriftungMultiLine + 1;
							Zeichnungsteile_Count.OldBeschriftungMultiLine ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText("OL003") + " " + ObjektNr;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 200)
						{
							ObjektNr = Zeichnungsteile_Count.CNCpunkte + 1;
							Zeichnungsteile_Count.CNCpunkte ++;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = Sprache_nccad.TexteNccad.GetText(10680) + " " + ObjektNr;
						}

						// Objektname hinzufügen
						DialogfeldTechnologie_NameAendern();
					}
				}


				// Bei Symbolen die Symbolzeiger auf die neuen Objekte anpassen
				if (Konvertierung == 0)
				{
					// Only the newly appended objects are visited, and the remapping is skipped
					// for every conversion mode.
					for (var i = CAD_Daten_Count_Old + 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; ++i)
					{
						// A symbol stores its members as indices. After the append these still
						// point at staging slots and have to be translated to the new CAD_Daten
						// indices.
						if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == 31) // Symbol
						{
							// Symbolzeiger Reservieren
							Array.Resize(ref Marked_Objects_New_Temp, DAT.A.CAD_Daten[DAT.A.FileNr][i].Symbol.LastIndex + 1);


							// Alte Symbolzeiger UserTemp zuweisen
							for (var j = 0; j <= DAT.A.CAD_Daten[DAT.A.FileNr][i].Symbol.LastIndex; ++j)
							{
								// The old member indices are copied out first, because the next
								// line replaces the symbol's array.
								Marked_Objects_New_Temp[j] = DAT.A.CAD_Daten[DAT.A.FileNr][i].Symbol.SymbolArray[j];
							}

							// The new array has LastIndex plus 1 entries, all starting at 0. Any
							// member that finds no match in the map stays 0.
							DAT.A.CAD_Daten[DAT.A.FileNr][i].Symbol.SymbolArray.S = new int[DAT.A.CAD_Daten[DAT.A.FileNr][i].Symbol.LastIndex + 1];

							// For each old member, the map is searched from index 1 upward, and
							// the first CAD_Daten index that came from that staging slot is taken.
							for (var j = 0; j <= Marked_Objects_New_Temp.GetUpperBound(0); ++j)
							{
								for (var k = 1; k < CAD_Daten_Map.Length; ++k)
								{
									if (Marked_Objects_New_Temp[j] == CAD_Daten_Map[k])
									{
										// Example: member value 2 matches CAD_Daten_Map[12] = 2,
										// so the member entry becomes 12.
										DAT.A.CAD_Daten[DAT.A.FileNr][i].Symbol.SymbolArray[j] = k;
										break;
									}
								}
							}
						}
					}
				}


				// Temporären Speicher freigeben
				Array.Clear(CAD_Daten_Temp, 0, ObjektNrTemp + 1);


				// The tree is refilled once after all appended objects have been named and
				// remapped.
				myTreeFunk.CADTreeFill(1);

				// After a copy the selection stays, and the dialog is reset for choosing the next
				// target. P2Ready is cleared, and editor fields 3 and 5 show "X,Y" again and
				// accept input.
				if (btnCADKopieren.Checked)
				{
					CADValTemp.P2Ready = false;
					DialogZeichnungsteil.txtObjekteditor3.Text = "X,Y";
					DialogZeichnungsteil.txtObjekteditor3.Visible = true;
					DialogZeichnungsteil.txtObjekteditor3.Enabled = true;
					DialogZeichnungsteil.txtObjekteditor5.Text = "X,Y";
					DialogZeichnungsteil.txtObjekteditor5.Visible = true;
					DialogZeichnungsteil.txtObjekteditor5.Enabled = true;
				}
				else
				{
					// For every other append mode, the selection and the working values are
					// cleared.
					Marked_Objects_Count = 0;
					CADArbeitswerteDelete(); // Anzeigen in den Feldern REMANENT löschen
					SelektierteObjekte_zuruecksetzen(); // Selektierte Objekte Zurücksetzen
				}
			}

			// Reached on every path, including when no mode matched, so the staged objects are
			// dropped whether or not they were committed.
			ObjektNrTemp = 0; // Anzahl zurück auf Null
			// The CAD edit is marked as finished, while Flag_CAD_Changed below records that the
			// drawing changed.
			Dirtflag_CAD = false; // alles in Ordnung. nichts mehr zu speichern
			// The redraw removes the preview of the object still moving with the mouse.
			OpenGLPanel.Refresh(); // Neu zeichnen ( Sonst muesste die Bewegung des Objektes noch weggeklickt werden)
			// Both corners of the mouse selection box are reset, so the next box starts from
			// scratch.
			OPGL_MouseBoxP1 = false;
			OPGL_MouseBoxP2 = false;
			Flag_CAD_Changed = true;


			// Only the first checked mode in this chain sets the status texts, which prompt for
			// the next input of the tool that stays active.
			if (btnCADVerschieben.Checked)
			{
				labStatus0.Text = Sprache_nccad.TexteNccad.GetText(3204); // Verschiebpunkt wählen
				labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3150); // Es sind keine Objekte markiert
			}
			else if (DAT.A.DevFlagSkalierenAnders && btnCADSkalieren.Checked)
			{
				labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1453); // Skalierungsfaktor eingeben
				labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3150); // Es sind keine Objekte markiert
			}
			else if (btnSpiegelnVerti.Checked)
			{
				labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1173); // Spiegeln Vertikal 1/4
				labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3150);
			}
			else if (btnSpiegelnVertiKopie.Checked)
			{
				labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1177); // Spiegelkopie Vertikal 1/4
				labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3150);
			}
			else if (btnSpiegelnHoriz.Checked)
			{
				labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1181); // Spiegeln Horizontal 2/4
				labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3150);
			}
			else if (btnSpiegelnHorizKopie.Checked)
			{
				labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1185); // Spiegelkopie Horizontal 2/4
				labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3150);
			}
			else if (btnCADRotieren.Checked)
			{
				labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1157); // Drehwinkel eingeben
				labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3150); // Es sind keine Objekte markiert
			}
			else if (btnCADZahnradAussenverzahnt.Checked)
			{
				// The gear and rack modes look up their texts by string keys instead of numbers.
				labStatus0.Text = Sprache_nccad.TexteNccad.GetText("1293");
				labStatus1.Text = Sprache_nccad.TexteNccad.GetText("3161"); // Es ist kein Bezugspunkt im Zeichenfeld
			}
			else if (btnCADZahnradInnenverzahnt.Checked)
			{
				labStatus0.Text = Sprache_nccad.TexteNccad.GetText("1297");
				labStatus1.Text = Sprache_nccad.TexteNccad.GetText("3161"); // Es ist kein Bezugspunkt im Zeichenfeld
			}
			else if (btnCADZahnstange.Checked)
			{
				labStatus0.Text = Sprache_nccad.TexteNccad.GetText("1301");
				labStatus1.Text = Sprache_nccad.TexteNccad.GetText("3161"); // Es ist kein Bezugspunkt im Zeichenfeld
			}

			// Scans every object in the file for type 28 and copies its point into ZeichBezugX and
			// ZeichBezugY. If there are several, the last one wins. If there are none, both values
			// keep their earlier contents.
			for (var i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; ++i)
			{
				if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == 28)
				{
					ZeichBezugX = DAT.A.CAD_Daten[DAT.A.FileNr][i].Punkt.X;
					ZeichBezugY = DAT.A.CAD_Daten[DAT.A.FileNr][i].Punkt.Y;
				}
			}
		}
	}
}
