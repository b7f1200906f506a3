/*
 * Converts an old symbol file of fixed-size records into CAD entries. SymbolLadenAlt reads every
 * complete 64-byte record through ReadOldObjektTyp_KleinerV5 into the shared OldCadZTeilTypAlt
 * array, and that reader ORs each record's layer into the shared UsedLayers mask. The mask then
 * decides how many layer groups are set up on the active plane of file FileNr before any record is
 * converted. One pass over the records turns each code letter into a line, rectangle, point,
 * circle, arc, slot or ellipse entry. Runs of consecutive 'f' records are collected and written by
 * CreateNewPolygonFromOld as one polygon, or as a line when the run holds one record, while the
 * 'S' record fills the symbol bounding box in sk_sy_gr.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DAT;
using STRUDAT;
using MISC;
using MAGL;



namespace  MISC
{
	/// <summary>
	/// Zusammenfassung für MISC.
	/// </summary>
	public partial class FileImportExport
	{
		#region Kosy Import
	
		/// <summary>
		/// Fills CADDatenTempSym from index 1 upward, with AnzahlCadDaten as the last used index,
		/// and raises the per-kind counters in Count for every entry it keeps. The array is grown
		/// while filling and trimmed to the used length before returning.
		/// </summary>
		static void SymbolLadenAlt(string FileName, int FileNr, STRUDAT.Strukturen.ZEICHNUNGSTEILE_COUNT Count, ref STRUDAT.Strukturen.CAD_DATEN[] CADDatenTempSym, ref STRUDAT.Strukturen.SKALIEREN_SYMBOL_GROESSE sk_sy_gr)
		{
			int AnzahlCadDaten = 0;
			int AnzahlLaenge2 = 0;
			int[] LayerIndex = new int[2];
			int[] LayerIndexTemp = new int[2];
			int SymbolIndex = 0;
			int X;
			int Y;
			int SymbolLayer = 0;
			// Set through ref by the entry-building helpers when the group limit is reached; each
			// branch checks it right after writing and then discards that entry.
			bool TooManyGroups = false;

			//Symbole Laden
			FileStream SymbolDaten = new FileStream(FileName, FileMode.Open, FileAccess.Read);
			BinaryReader R = new BinaryReader(SymbolDaten);
			// Integer division drops a trailing partial record: a 130-byte file gives 2 records
			// and its last 2 bytes are never read.
			AnzahlLaenge2 = ((int) R.BaseStream.Length / 64);
			// The array is sized to exactly the record count, so every loop index t below is a
			// valid record position.
			Array.Resize(ref OldCadZTeilTypAlt, AnzahlLaenge2);
			int t = 0;
			while(t < AnzahlLaenge2)
			{
				// Each call consumes exactly 64 bytes, which keeps the reader aligned with the
				// record boundaries used for the count above.
				ReadOldObjektTyp_KleinerV5(R, ref OldCadZTeilTypAlt[t]);
				t++;
			}
			R.Close();
			SymbolDaten.Close();

			// GruppenNummern and GruppenNamen are indexed by layer number and UsedGroup by group
			// number; a size of 11 covers indices 0 to 10.
			int AnzGruppen = 0;
			int[] GruppenNummern = new int[11];
			string[] GruppenNamen = new string[11];
			bool[] UsedGroup = new bool[11];
			// aktTyp is 0 while no polyline run is open and otherwise holds the code of the open
			// run; StartIndex and EndIndex bound the run's records and TextIndex holds the last
			// sequence number accepted.
			short aktTyp = 0;
			int StartIndex = -1;
			int EndIndex = -1;
			int TextIndex = 0;
			
			t = 0;
			// Keeps the highest used layer from 1 to 8. Bit 8 (layer 9, where out-of-range layers
			// are put) is skipped and bit 9 is never tested. Example: with layers 1 and 3 used,
			// SymbolLayer ends as 3.
			while(t < 9)
			{
				if((FileImportExport.UsedLayers & (1 << t)) != 0) 
				{
					if(t != 8) SymbolLayer = t + 1;
				}
				t++;
			}

			t = 0;
			// Creates one group for every layer from 1 up to SymbolLayer, including unused layers
			// in between, so with SymbolLayer 3 the groups 1, 2 and 3 map to layers 1, 2 and 3.
			while(t < SymbolLayer)
			{
				if(AnzGruppen <  DAT.A.MaxAnzahlGruppenProEbene)
				{
					AnzGruppen++;
					// Grows the first dimension to AnzGruppen + 1 and keeps the second dimension,
					// so AnzGruppen is a valid group index before it is written.
					if(AnzGruppen >  DAT.A.CAD_Groups[FileNr].GetUpperBound(0)) KOSY_UTILS.AllgUtils.ResizeMultidArray(ref DAT.A.CAD_Groups[FileNr], (AnzGruppen + 1), (DAT.A.CAD_Groups[FileNr].GetUpperBound(1) + 1));
					GruppenNummern[t+1] = AnzGruppen;
					GruppenNamen[t+1] =  "Layer" + Convert.ToString(t + 1);
					UsedGroup[AnzGruppen] = true;
					// Only group numbers beyond the plane's current count are initialised; a group
					// that already exists keeps its name, colour and flags and simply receives
					// this layer's entries.
					if(AnzGruppen >  DAT.A.CAD_Planes[FileNr][DAT.A.File_Data[FileNr].ActivePlane].CAD_Groups_Count)
					{
						DAT.A.CAD_Groups[FileNr][AnzGruppen, DAT.A.File_Data[FileNr].ActivePlane].Name = GruppenNamen[t+1];
						DAT.A.CAD_Groups[FileNr][AnzGruppen, DAT.A.File_Data[FileNr].ActivePlane].Nr = AnzGruppen;
						DAT.A.CAD_Groups[FileNr][AnzGruppen, DAT.A.File_Data[FileNr].ActivePlane].Visible = true;
						DAT.A.CAD_Groups[FileNr][AnzGruppen, DAT.A.File_Data[FileNr].ActivePlane].Aktiv = true;
						DAT.A.CAD_Groups[FileNr][AnzGruppen, DAT.A.File_Data[FileNr].ActivePlane].Gesperrt = false;
						DAT.A.CAD_Groups[FileNr][AnzGruppen, DAT.A.File_Data[FileNr].ActivePlane].Color = FileImportExport.OldCadLayFarb[t+1];
						DAT.A.CAD_Groups[FileNr][AnzGruppen, DAT.A.File_Data[FileNr].ActivePlane].Typ = 2;
						DAT.A.CAD_Groups[FileNr][AnzGruppen, DAT.A.File_Data[FileNr].ActivePlane].Dokumentation = false;
						DAT.A.CAD_Groups[FileNr][AnzGruppen, DAT.A.File_Data[FileNr].ActivePlane].GroupOrderNr = AnzGruppen;
						DAT.A.CAD_Groups[FileNr][AnzGruppen, DAT.A.File_Data[FileNr].ActivePlane].EbeneNr = DAT.A.File_Data[FileNr].ActivePlane;
					}
				}
				else
				{
					// A layer past the limit gets no group, so its GruppenNummern slot stays 0.
					TooManyGroups = true;
				}
				t++;
			}

			if(TooManyGroups)
			{
				// Shown once after the loop, however many layers were over the limit.
				MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1(10456, DAT.A.MaxAnzahlGruppenProEbene.ToString()), Sprache_nccad.TexteNccad.GetText(4562), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				TooManyGroups = false;
			}

			// Forcing at least 1 means the next line raises a plane group count of 0 to 1 even
			// when no layer 1 to 8 was used.
			if(!(AnzGruppen > 0))AnzGruppen = 1;
			// The plane's group count is only raised here, never lowered.
			if(AnzGruppen > DAT.A.CAD_Planes[FileNr][DAT.A.File_Data[FileNr].ActivePlane].CAD_Groups_Count) DAT.A.CAD_Planes[FileNr][DAT.A.File_Data[FileNr].ActivePlane].CAD_Groups_Count = AnzGruppen;

			t = 0;
			while (t < AnzahlLaenge2)
			{
				// 'f' records are polyline segments; they are gathered into runs instead of being
				// written at once.
				if(Convert.ToChar(OldCadZTeilTypAlt[t].Code) == 'f')
				{
					// Falls nacheinanderfolgende Polylinesegmente aneinandergehängt werden können, dann schreibe die vorhandene Polylinie in die CadDaten
					if(aktTyp == OldCadZTeilTypAlt[t].Code)
					{
						// Wenn TextindexPolylinie == 1 so speicher die bisher geladene Polylinie vorher ab, objekt also kein anfangstück, sondern ein neues stück
						if(OldCadZTeilTypAlt[t].TextIndex == 1)
						{
							// Sequence number 1 marks the start of a new polyline, so the open run
							// is written first and a new run begins at this record.
							CreateNewPolygonFromOld(StartIndex, EndIndex, aktTyp, ref Count, OldCadZTeilTypAlt, ref CADDatenTempSym, GruppenNummern, GruppenNamen, ref AnzahlCadDaten, FileNr, true, ref TooManyGroups);
							StartIndex = t;
							EndIndex = t;
							TextIndex = 1;
						}
							// wenn geladener Textindex + 1 gleich geladenem Index ist so vergrösser den letzten index
						else if(OldCadZTeilTypAlt[t].TextIndex == TextIndex + 1)
						{
							// The next sequence number extends the run: a run at TextIndex 2
							// meeting a record numbered 3 moves EndIndex to t and TextIndex to 3.
							EndIndex = t;
							TextIndex++;
						}
							// falls das ende des vorhandenen Segments gleich dem anfang des neuen Segments ist so lade es einfach als neues segment
						else if((OldCadZTeilTypAlt[t - 1].X2 == OldCadZTeilTypAlt[t].X1) && (OldCadZTeilTypAlt[t - 1].Y2 == OldCadZTeilTypAlt[t].Y1))
						{
							// The numbering breaks but this segment starts where the previous one
							// ended, so the run is extended and takes over the record's number. t
							// - 1 always exists here, because aktTyp becomes non-zero only after
							// an earlier record.
							EndIndex = t;
							TextIndex = OldCadZTeilTypAlt[t].TextIndex;
						}
						else // anderes neues segment (keine aneinanderhängung)
						{
							// Neither numbering nor geometry connects, so the open run is written
							// and this record alone becomes a straight line. No run stays open
							// afterwards, so the next 'f' record starts fresh.
							CreateNewPolygonFromOld(StartIndex, EndIndex, aktTyp, ref Count, OldCadZTeilTypAlt, ref CADDatenTempSym, GruppenNummern, GruppenNamen, ref AnzahlCadDaten, FileNr, true, ref TooManyGroups);

							AnzahlCadDaten = AnzahlCadDaten + 1;
							// Keeps at least five spare slots: once the index passes Length - 5
							// the array grows by 200.
							if(AnzahlCadDaten > CADDatenTempSym.Length - 5) Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
							Count.Geraden = Count.Geraden + 1;
							CreateNewGeradeFromOld(OldCadZTeilTypAlt[t], ref CADDatenTempSym[AnzahlCadDaten],  Count.Geraden, GruppenNummern, GruppenNamen, FileNr, ref TooManyGroups);
							CADDatenTempSym[AnzahlCadDaten].Origin.X = CADDatenTempSym[AnzahlCadDaten].Gerade.P1.X;
							CADDatenTempSym[AnzahlCadDaten].Origin.Y = CADDatenTempSym[AnzahlCadDaten].Gerade.P1.Y;
							CADDatenTempSym[AnzahlCadDaten].Origin.Z = CADDatenTempSym[AnzahlCadDaten].Gerade.P1.Z;

							// aktuelles Polygonsegment wird nicht registriert
							aktTyp = 0;
							TextIndex = 0;
							StartIndex = -1;
							EndIndex = -1;
						}
					}
					else if(aktTyp == 0) // TRUE falls keine Anhängung
					{
						// A run may start with any sequence number; TextIndex takes the record's
						// value so that the next number continues from it.
						if(OldCadZTeilTypAlt[t].TextIndex == 1) // falls textindex = 1 dann neues Polyteil
						{
							aktTyp = OldCadZTeilTypAlt[t].Code;
							TextIndex = 1;
							StartIndex = t;
							EndIndex = t;
						}
						else // unregelmässiges Polyteil
						{
							aktTyp = OldCadZTeilTypAlt[t].Code;
							TextIndex = OldCadZTeilTypAlt[t].TextIndex;
							StartIndex = t;
							EndIndex = t;
						}
					}
					else
					{
						CreateNewPolygonFromOld(StartIndex, EndIndex, aktTyp, ref Count, OldCadZTeilTypAlt, ref CADDatenTempSym, GruppenNummern, GruppenNamen, ref AnzahlCadDaten, FileNr, true, ref TooManyGroups);
						if(OldCadZTeilTypAlt[t].TextIndex == 1) // falls textindex = 1 dann neues Polyteil
						{
							aktTyp = OldCadZTeilTypAlt[t].Code;
							StartIndex = t;
							EndIndex = t;
							TextIndex = 1;
						}
						else // unregelmässiges Polyteil
						{
							aktTyp = OldCadZTeilTypAlt[t].Code;
							TextIndex = OldCadZTeilTypAlt[t].TextIndex;
							StartIndex = t;
							EndIndex = t;
						}
					}
					// Whichever helper call set the flag while handling this record, the last
					// written entry is discarded by stepping the index back, and the next entry
					// overwrites its slot.
					if(TooManyGroups)
					{
						AnzahlCadDaten--;
						Count.Polygone = Count.Polygone - 1;
						TooManyGroups = false;
					}
				}
				else if(Convert.ToChar(OldCadZTeilTypAlt[t].Code) == 'S')
				{
					// The local entry is only used to build the bounding box and is not added to
					// CADDatenTempSym.
					STRUDAT.Strukturen.CAD_DATEN Symbol = new STRUDAT.Strukturen.CAD_DATEN();
					// Every non-'f' branch first writes any open run, so a polyline never spans a
					// record of another kind.
					if(aktTyp != 0)
					{
						CreateNewPolygonFromOld(StartIndex, EndIndex, aktTyp, ref Count, OldCadZTeilTypAlt, ref CADDatenTempSym, GruppenNummern, GruppenNamen, ref AnzahlCadDaten, FileNr, true, ref TooManyGroups);
						aktTyp = 0;
						TextIndex = 0;
						StartIndex = -1;
						EndIndex = -1;
					}
					Symbol.Typ = 31;
					Symbol.TreeName = Path.GetFileNameWithoutExtension(FileName);
					// Normalised so that X1 <= X2 and Y1 >= Y2, from top left to bottom right,
					// whatever corner order the record stored.
					Symbol.Symbol.X1 = System.Math.Min(TenMicro2Double(OldCadZTeilTypAlt[t].X1), TenMicro2Double(OldCadZTeilTypAlt[t].X2));
					Symbol.Symbol.X2 = System.Math.Max(TenMicro2Double(OldCadZTeilTypAlt[t].X1), TenMicro2Double(OldCadZTeilTypAlt[t].X2));
					Symbol.Symbol.Y1 = System.Math.Max(TenMicro2Double(OldCadZTeilTypAlt[t].Y1), TenMicro2Double(OldCadZTeilTypAlt[t].Y2));
					Symbol.Symbol.Y2 = System.Math.Min(TenMicro2Double(OldCadZTeilTypAlt[t].Y1), TenMicro2Double(OldCadZTeilTypAlt[t].Y2));
					// Applies to 'k' records that come after this one; before any 'S' record it
					// stays 0.
					SymbolIndex = (int) OldCadZTeilTypAlt[t].Winkel1;
					sk_sy_gr.Left = System.Math.Min(Symbol.Symbol.X1, Symbol.Symbol.X2);
					sk_sy_gr.Top = System.Math.Max(Symbol.Symbol.Y1, Symbol.Symbol.Y2);
					sk_sy_gr.Right = System.Math.Max(Symbol.Symbol.X1, Symbol.Symbol.X2);
					sk_sy_gr.Bottom = System.Math.Min(Symbol.Symbol.Y1, Symbol.Symbol.Y2);
					// The S-prefixed copies start equal to the bounds, with a scale of 1.
					sk_sy_gr.SLeft = sk_sy_gr.Left;
					sk_sy_gr.STop = sk_sy_gr.Top;
					sk_sy_gr.SRight = sk_sy_gr.Right;
					sk_sy_gr.SBottom = sk_sy_gr.Bottom;
					sk_sy_gr.ScaleX = 1;
					sk_sy_gr.ScaleY = 1;
					// Measured from the origin, not as right minus left: Left -5 and Right 3 give
					// Width 5.
					sk_sy_gr.Width = System.Math.Max(System.Math.Abs(sk_sy_gr.Left), System.Math.Abs(sk_sy_gr.Right));
					sk_sy_gr.Height = System.Math.Max(System.Math.Abs(sk_sy_gr.Top), System.Math.Abs(sk_sy_gr.Bottom));
				}
				else if(Convert.ToChar(OldCadZTeilTypAlt[t].Code) == 'k')
				{
					if(aktTyp != 0)
					{
						CreateNewPolygonFromOld(StartIndex, EndIndex, aktTyp, ref Count, OldCadZTeilTypAlt, ref CADDatenTempSym, GruppenNummern, GruppenNamen, ref AnzahlCadDaten, FileNr, true, ref TooManyGroups);
						aktTyp = 0;
						TextIndex = 0;
						StartIndex = -1;
						EndIndex = -1;
					}
					AnzahlCadDaten = AnzahlCadDaten + 1;
					if(AnzahlCadDaten > CADDatenTempSym.Length - 5) Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
					Count.Rechtecke = Count.Rechtecke + 1;
					CADDatenTempSym[AnzahlCadDaten].Typ = 3;
					CADDatenTempSym[AnzahlCadDaten].TreeName = Sprache_nccad.TexteNccad.GetText(1241) + " " + Count.Rechtecke.ToString();
					// Converts corner coordinates into size plus direction. Example: X1 100 and X2
					// 40 give X -60, so Winkel1 becomes π and X2 becomes 60; a positive Y gives
					// Winkel2 π/2 and a negative Y gives 3π/2.
					if(SymbolIndex >=301)
					{
						X = OldCadZTeilTypAlt[t].X2 - OldCadZTeilTypAlt[t].X1;
						Y = OldCadZTeilTypAlt[t].Y2 - OldCadZTeilTypAlt[t].Y1;
						if(X < 0) OldCadZTeilTypAlt[t].Winkel1 = (float) System.Math.PI;
						else OldCadZTeilTypAlt[t].Winkel1 = 0f;
						if(Y < 0) OldCadZTeilTypAlt[t].Winkel2 = (float) (System.Math.PI + (System.Math.PI / 2));
						else OldCadZTeilTypAlt[t].Winkel2 = (float) (System.Math.PI / 2);
						OldCadZTeilTypAlt[t].X2 = System.Math.Abs(X);
						OldCadZTeilTypAlt[t].Y2 = System.Math.Abs(Y);
					}
					// Uses the record as rewritten above; the rewrite changes the shared array in
					// place.
					CalcRectanglePoints(ref CADDatenTempSym[AnzahlCadDaten].Rechteck, OldCadZTeilTypAlt[t]);
					CADDatenTempSym[AnzahlCadDaten].Origin = CADDatenTempSym[AnzahlCadDaten].Rechteck.P1;
					CreateCommonDataFromOldCadZTeil(OldCadZTeilTypAlt[t], ref CADDatenTempSym[AnzahlCadDaten], GruppenNummern, GruppenNamen, FileNr, ref TooManyGroups);
					CADDatenTempSym[AnzahlCadDaten].IstSymbol = true;
					if(TooManyGroups)
					{
						AnzahlCadDaten--;
						Count.Rechtecke = Count.Rechtecke - 1;
						TooManyGroups = false;
					}
				}
				else if(Convert.ToChar(OldCadZTeilTypAlt[t].Code) == 'c')
				{
					if(aktTyp != 0)
					{
						CreateNewPolygonFromOld(StartIndex, EndIndex, aktTyp, ref Count, OldCadZTeilTypAlt, ref CADDatenTempSym, GruppenNummern, GruppenNamen, ref AnzahlCadDaten, FileNr, true, ref TooManyGroups);
						aktTyp = 0;
						TextIndex = 0;
						StartIndex = -1;
						EndIndex = -1;
					}
					AnzahlCadDaten = AnzahlCadDaten + 1;
					if(AnzahlCadDaten > CADDatenTempSym.Length - 5) Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
					Count.Punkte = Count.Punkte + 1;
					// The point uses only X1 and Y1; X2 and Y2 are ignored.
					CADDatenTempSym[AnzahlCadDaten].Typ = 12;
					CADDatenTempSym[AnzahlCadDaten].TreeName = Sprache_nccad.TexteNccad.GetText(1245) + " " + Count.Punkte.ToString();
					CADDatenTempSym[AnzahlCadDaten].Punkt = OldCadIntCoord2Punkt(OldCadZTeilTypAlt[t].X1, OldCadZTeilTypAlt[t].Y1);
					CreateCommonDataFromOldCadZTeil(OldCadZTeilTypAlt[t], ref CADDatenTempSym[AnzahlCadDaten], GruppenNummern, GruppenNamen, FileNr, ref TooManyGroups);
					CADDatenTempSym[AnzahlCadDaten].IstSymbol = true;
					if(TooManyGroups)
					{
						AnzahlCadDaten--;
						Count.Punkte = Count.Punkte - 1;
						TooManyGroups = false;
					}
				}
				else if(Convert.ToChar(OldCadZTeilTypAlt[t].Code) == 'a')
				{
					if(aktTyp != 0)
					{
						CreateNewPolygonFromOld(StartIndex, EndIndex, aktTyp, ref Count, OldCadZTeilTypAlt, ref CADDatenTempSym, GruppenNummern, GruppenNamen, ref AnzahlCadDaten, FileNr, true, ref TooManyGroups);
						aktTyp = 0;
						TextIndex = 0;
						StartIndex = -1;
						EndIndex = -1;
					}
					// A line with equal end points is skipped entirely, without taking a slot or
					// raising the count.
					if((OldCadZTeilTypAlt[t].X1 != OldCadZTeilTypAlt[t].X2) || (OldCadZTeilTypAlt[t].Y1 != OldCadZTeilTypAlt[t].Y2))
					{
						AnzahlCadDaten = AnzahlCadDaten + 1;
						if(AnzahlCadDaten > CADDatenTempSym.Length - 5) Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
						Count.Geraden = Count.Geraden + 1;
						CreateNewGeradeFromOld(OldCadZTeilTypAlt[t], ref CADDatenTempSym[AnzahlCadDaten],  Count.Geraden, GruppenNummern, GruppenNamen, FileNr, ref TooManyGroups);
						CADDatenTempSym[AnzahlCadDaten].Origin.X = CADDatenTempSym[AnzahlCadDaten].Gerade.P1.X;
						CADDatenTempSym[AnzahlCadDaten].Origin.Y = CADDatenTempSym[AnzahlCadDaten].Gerade.P1.Y;
						CADDatenTempSym[AnzahlCadDaten].Origin.Z = CADDatenTempSym[AnzahlCadDaten].Gerade.P1.Z;
						CADDatenTempSym[AnzahlCadDaten].IstSymbol = true;
						if(TooManyGroups)
						{
							AnzahlCadDaten--;
							Count.Geraden = Count.Geraden - 1;
							TooManyGroups = false;
						}
					}
				}
				else if((Convert.ToChar(OldCadZTeilTypAlt[t].Code) == 'd') || (Convert.ToChar(OldCadZTeilTypAlt[t].Code) == 'e'))
				{
					if(aktTyp != 0)
					{
						CreateNewPolygonFromOld(StartIndex, EndIndex, aktTyp, ref Count, OldCadZTeilTypAlt, ref CADDatenTempSym, GruppenNummern, GruppenNamen, ref AnzahlCadDaten, FileNr, true, ref TooManyGroups);
						aktTyp = 0;
						TextIndex = 0;
						StartIndex = -1;
						EndIndex = -1;
					}

					AnzahlCadDaten = AnzahlCadDaten + 1;
					if(AnzahlCadDaten > CADDatenTempSym.Length - 5) Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
					// X1/Y1 is the start point and X2/Y2 the centre; the end point starts equal to
					// the start, which is what a full circle keeps.
					CADDatenTempSym[AnzahlCadDaten].KreisBogen.Startpunkt = OldCadIntCoord2Punkt(OldCadZTeilTypAlt[t].X1, OldCadZTeilTypAlt[t].Y1);
					CADDatenTempSym[AnzahlCadDaten].KreisBogen.M = OldCadIntCoord2Punkt(OldCadZTeilTypAlt[t].X2, OldCadZTeilTypAlt[t].Y2);
					CADDatenTempSym[AnzahlCadDaten].KreisBogen.Endpunkt = OldCadIntCoord2Punkt(OldCadZTeilTypAlt[t].X1, OldCadZTeilTypAlt[t].Y1);
					CADDatenTempSym[AnzahlCadDaten].KreisBogen.Startwinkel = OldCadZTeilTypAlt[t].Winkel1;
					CADDatenTempSym[AnzahlCadDaten].KreisBogen.Endwinkel = OldCadZTeilTypAlt[t].Winkel2;
					// The radius is the distance from the centre to the start point, so the stored
					// angles do not affect it.
					CADDatenTempSym[AnzahlCadDaten].KreisBogen.Radius = CalcDistancePointsXYZ(CADDatenTempSym[AnzahlCadDaten].KreisBogen.M, CADDatenTempSym[AnzahlCadDaten].KreisBogen.Startpunkt);
					if(Convert.ToChar(OldCadZTeilTypAlt[t].Code) == 'e')
					{
						Count.Kreise = Count.Kreise + 1;
						CADDatenTempSym[AnzahlCadDaten].Typ = 4;
						CADDatenTempSym[AnzahlCadDaten].TreeName = Sprache_nccad.TexteNccad.GetText(1229) + " " + Count.Kreise.ToString();
						// A full circle is stored with a sweep of 0 and its end point equal to its
						// start point.
						CADDatenTempSym[AnzahlCadDaten].KreisBogen.Zentriwinkel = 0.0;
					}
					else
					{
						Count.Boegen = Count.Boegen + 1;
						CADDatenTempSym[AnzahlCadDaten].Typ = 5;
						CADDatenTempSym[AnzahlCadDaten].TreeName = Sprache_nccad.TexteNccad.GetText(1233) + " " + Count.Boegen.ToString();
						// The sweep runs from Startwinkel down to Endwinkel: start 1.0 and end 0.5
						// give 0.5, while start 0.5 and end 1.0 give 2π - 0.5, about 5.78.
						if(CADDatenTempSym[AnzahlCadDaten].KreisBogen.Startwinkel > CADDatenTempSym[AnzahlCadDaten].KreisBogen.Endwinkel)
						{
							CADDatenTempSym[AnzahlCadDaten].KreisBogen.Zentriwinkel = CADDatenTempSym[AnzahlCadDaten].KreisBogen.Startwinkel - CADDatenTempSym[AnzahlCadDaten].KreisBogen.Endwinkel;
						}
						else
						{
							CADDatenTempSym[AnzahlCadDaten].KreisBogen.Zentriwinkel = 2 * System.Math.PI - CADDatenTempSym[AnzahlCadDaten].KreisBogen.Endwinkel + CADDatenTempSym[AnzahlCadDaten].KreisBogen.Startwinkel;
						}
						// For arcs, the end point is recomputed from the centre, radius and
						// Endwinkel rather than taken from the record.
						CADDatenTempSym[AnzahlCadDaten].KreisBogen.Endpunkt.X = CADDatenTempSym[AnzahlCadDaten].KreisBogen.M.X + System.Math.Cos(CADDatenTempSym[AnzahlCadDaten].KreisBogen.Endwinkel) * CADDatenTempSym[AnzahlCadDaten].KreisBogen.Radius;
						CADDatenTempSym[AnzahlCadDaten].KreisBogen.Endpunkt.Y = CADDatenTempSym[AnzahlCadDaten].KreisBogen.M.Y + System.Math.Sin(CADDatenTempSym[AnzahlCadDaten].KreisBogen.Endwinkel) * CADDatenTempSym[AnzahlCadDaten].KreisBogen.Radius;
					}
					CreateCommonDataFromOldCadZTeil(OldCadZTeilTypAlt[t], ref CADDatenTempSym[AnzahlCadDaten], GruppenNummern, GruppenNamen, FileNr, ref TooManyGroups);
					CADDatenTempSym[AnzahlCadDaten].Origin.X = CADDatenTempSym[AnzahlCadDaten].KreisBogen.M.X;
					CADDatenTempSym[AnzahlCadDaten].Origin.Y = CADDatenTempSym[AnzahlCadDaten].KreisBogen.M.Y;
					CADDatenTempSym[AnzahlCadDaten].Origin.Z = CADDatenTempSym[AnzahlCadDaten].KreisBogen.M.Z;
					CADDatenTempSym[AnzahlCadDaten].IstSymbol = true;
					if(TooManyGroups)
					{
						AnzahlCadDaten--;
						// Steps back the counter that matches the record's code, because this
						// branch serves both kinds.
						if(Convert.ToChar(OldCadZTeilTypAlt[t].Code) == 'e') Count.Kreise = Count.Kreise - 1;
						else if(Convert.ToChar(OldCadZTeilTypAlt[t].Code) == 'd') Count.Boegen = Count.Boegen - 1;
						TooManyGroups = false;
					}
				}
				else if((Convert.ToChar(OldCadZTeilTypAlt[t].Code) == 'l') || (Convert.ToChar(OldCadZTeilTypAlt[t].Code) == 'm'))
				{
					if(aktTyp != 0)
					{
						CreateNewPolygonFromOld(StartIndex, EndIndex, aktTyp, ref Count, OldCadZTeilTypAlt, ref CADDatenTempSym, GruppenNummern, GruppenNamen, ref AnzahlCadDaten, FileNr, true, ref TooManyGroups);
						aktTyp = 0;
						TextIndex = 0;
						StartIndex = -1;
						EndIndex = -1;
					}

					AnzahlCadDaten = AnzahlCadDaten + 1;
					if(AnzahlCadDaten > CADDatenTempSym.Length - 5) Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
					Count.Langloecher = Count.Langloecher + 1;
					CADDatenTempSym[AnzahlCadDaten].Typ = 17;
					CADDatenTempSym[AnzahlCadDaten].TreeName = Sprache_nccad.TexteNccad.GetText(1249) + " " + Count.Langloecher.ToString();
					// The slot is built from the record's rectangle; 'm' differs from 'l' only by
					// the mirror flag set below.
					CalcRectanglePointsFromLangloch(ref CADDatenTempSym[AnzahlCadDaten].Rechteck, OldCadZTeilTypAlt[t]);
					CADDatenTempSym[AnzahlCadDaten].Langloch = TrigonometrieGeometrie.LanglochBerechnen(CADDatenTempSym[AnzahlCadDaten].Rechteck);
					if(Convert.ToChar(OldCadZTeilTypAlt[t].Code) == 'm') CADDatenTempSym[AnzahlCadDaten].Langloch.SpiegelFlag = 1;
					CADDatenTempSym[AnzahlCadDaten].Origin = CADDatenTempSym[AnzahlCadDaten].Rechteck.P1;
					CreateCommonDataFromOldCadZTeil(OldCadZTeilTypAlt[t], ref CADDatenTempSym[AnzahlCadDaten], GruppenNummern, GruppenNamen, FileNr, ref TooManyGroups);
					CADDatenTempSym[AnzahlCadDaten].IstSymbol = true;
					if(TooManyGroups)
					{
						AnzahlCadDaten--;
						Count.Langloecher = Count.Langloecher - 1;
						TooManyGroups = false;
					}
				}
				else if(Convert.ToChar(OldCadZTeilTypAlt[t].Code) == 'g')
				{
					if(aktTyp != 0)
					{
						CreateNewPolygonFromOld(StartIndex, EndIndex, aktTyp, ref Count, OldCadZTeilTypAlt, ref CADDatenTempSym, GruppenNummern, GruppenNamen, ref AnzahlCadDaten, FileNr, true, ref TooManyGroups);
						aktTyp = 0;
						TextIndex = 0;
						StartIndex = -1;
						EndIndex = -1;
					}

					AnzahlCadDaten = AnzahlCadDaten + 1;
					if(AnzahlCadDaten > CADDatenTempSym.Length - 5) Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
					// The centre comes from the second coordinate pair and P from the first.
					CADDatenTempSym[AnzahlCadDaten].Ellipse.M = OldCadIntCoord2Punkt(OldCadZTeilTypAlt[t].X2, OldCadZTeilTypAlt[t].Y2);
					CADDatenTempSym[AnzahlCadDaten].Ellipse.P = OldCadIntCoord2Punkt(OldCadZTeilTypAlt[t].X1, OldCadZTeilTypAlt[t].Y1);
					Count.Ellipse = Count.Ellipse + 1;
					CADDatenTempSym[AnzahlCadDaten].Typ = 18;
					CADDatenTempSym[AnzahlCadDaten].TreeName = Sprache_nccad.TexteNccad.GetText(1313) + " " + Count.Ellipse.ToString();
					CreateCommonDataFromOldCadZTeil(OldCadZTeilTypAlt[t], ref CADDatenTempSym[AnzahlCadDaten], GruppenNummern, GruppenNamen, FileNr, ref TooManyGroups);
					CADDatenTempSym[AnzahlCadDaten].Origin.X = CADDatenTempSym[AnzahlCadDaten].Ellipse.M.X;
					CADDatenTempSym[AnzahlCadDaten].Origin.Y = CADDatenTempSym[AnzahlCadDaten].Ellipse.M.Y;
					CADDatenTempSym[AnzahlCadDaten].Origin.Z = CADDatenTempSym[AnzahlCadDaten].Ellipse.M.Z;
					CADDatenTempSym[AnzahlCadDaten].IstSymbol = true;
					if(TooManyGroups)
					{
						AnzahlCadDaten--;
						Count.Ellipse = Count.Ellipse - 1;
						TooManyGroups = false;
					}
				}
				else 
				{
					// Any other code only closes an open run; the record itself yields no entry.
					if(aktTyp != 0)
					{
						CreateNewPolygonFromOld(StartIndex, EndIndex, aktTyp, ref Count, OldCadZTeilTypAlt, ref CADDatenTempSym, GruppenNummern, GruppenNamen, ref AnzahlCadDaten, FileNr, true, ref TooManyGroups);
						aktTyp = 0;
						TextIndex = 0;
						StartIndex = -1;
						EndIndex = -1;
					}
				}
				t++;
			}

			if(aktTyp != 0)  // es wurde fälschlicher weise nicht gepoly abgespeichert
			{
				// Writes a run that is still open when the records run out.
				CreateNewPolygonFromOld(StartIndex, EndIndex, aktTyp, ref Count, OldCadZTeilTypAlt, ref CADDatenTempSym, GruppenNummern, GruppenNamen, ref AnzahlCadDaten, FileNr, true, ref TooManyGroups);
				aktTyp = 0;
				TextIndex = 0;
				StartIndex = -1;
				EndIndex = -1;
			}

			// Starts at 1 because slot 0 is never filled. When several entries share a used group,
			// each overwrites the colour, so the group ends with the colour of its last entry.
			for(t = 1; t <= AnzahlCadDaten; t++)
			{
				if(UsedGroup[CADDatenTempSym[t].Technologie.Group]) DAT.A.CAD_Groups[FileNr][CADDatenTempSym[t].Technologie.Group, DAT.A.File_Data[FileNr].ActivePlane].Color = GetWinRGBColor(CADDatenTempSym[t].Color);
			}

			// Keeps slot 0 plus the AnzahlCadDaten written entries and drops the spare growth
			// slots.
			System.Array.Resize(ref CADDatenTempSym, AnzahlCadDaten +1);
		}

		/// <summary>
		/// Reads one record field by field through BinaryReader, which uses little-endian order:
		/// six bytes, an Int16, four Int32 coordinates, two floats, an Int16, two bytes, seven
		/// Int16 values and 14 padding bytes, 64 bytes in all.
		/// </summary>
		static void ReadOldObjektTyp_KleinerV5(BinaryReader r, ref OldNccadObjektTypAlt ZTeil)
		{
			//Strukturanpassung
			byte [] fill = new byte[14];
			ZTeil.Code = r.ReadByte();
			ZTeil.Layer = r.ReadByte();
			// Layer 0 and layers above 10 become 9, and layer 10 becomes 1 only for code 20, so
			// other layer-10 records stay on 10 and every layer ends in the range 1 to 10.
			if(ZTeil.Layer < 1 ) ZTeil.Layer = 9;
			else if((ZTeil.Layer == 10) && (ZTeil.Code == 20)) ZTeil.Layer = 1;
			else if(ZTeil.Layer > 10) ZTeil.Layer = 9;
			// Layer n sets bit n - 1; bits are only ORed in here, so the mask collects layers
			// across every record read.
			UsedLayers |= (1 << (ZTeil.Layer - 1));
			ZTeil.Farbe = r.ReadByte();
			ZTeil.SFlag = r.ReadByte();
			ZTeil.WFlag= r.ReadByte();
			ZTeil.ZeichenSatz = r.ReadByte();
			ZTeil.TextIndex = r.ReadInt16();
			ZTeil.X1 = r.ReadInt32();
			ZTeil.Y1 = r.ReadInt32();
			ZTeil.X2 = r.ReadInt32();
			ZTeil.Y2 = r.ReadInt32();
			ZTeil.Winkel1 = r.ReadSingle();
			ZTeil.Winkel2 = r.ReadSingle();
			ZTeil.SymbolIndex = r.ReadInt16();
			ZTeil.LineSize = r.ReadByte();
			ZTeil.Spacing = r.ReadByte();
			ZTeil.Schnitt = r.ReadInt16();
			ZTeil.DreiDIndex = r.ReadInt16();
			ZTeil.DreiDDarst = r.ReadInt16();
			ZTeil.Z1_lo = r.ReadInt16();
			ZTeil.Z1_hi = r.ReadInt16();
			ZTeil.Z2_lo = r.ReadInt16();
			ZTeil.Z2_hi = r.ReadInt16();
			// Skips the padding so that the next call starts exactly on the next record.
			fill = r.ReadBytes(14);
			fill = null;
		}

		/// <summary>
		/// Writes records SIndex to EIndex as one new entry after AnzahlCadDaten, advances that
		/// index and the matching counter in Count, and passes the group-limit flag back through
		/// ref.
		/// </summary>
		static void CreateNewPolygonFromOld(int SIndex, int EIndex, short PolyType, ref STRUDAT.Strukturen.ZEICHNUNGSTEILE_COUNT Count, OldNccadObjektTypAlt[] ZTeil, ref STRUDAT.Strukturen.CAD_DATEN[] CadData, int[] GNumbers, string[] GNames, ref int AnzahlCadDaten, int FileNr, bool IstSymbol, ref bool AnzahlGruppenErreicht)
		{
			char CPolyType = Convert.ToChar(PolyType);
			STRUDAT.Strukturen.PUNKT temp;
			int PolyCount;
			int Index;
			int TempCount = 0;

			// A run of one record becomes a straight line and is counted as a line, not as a
			// polygon.
			if(EIndex == SIndex)
			{
				AnzahlCadDaten = AnzahlCadDaten + 1;
				if(AnzahlCadDaten > CadData.Length - 5) Array.Resize(ref CadData, CadData.Length + 200);
				Count.Geraden = Count.Geraden + 1;
				TempCount = Count.Geraden;
				CreateNewGeradeFromOld(ZTeil[SIndex], ref CadData[AnzahlCadDaten],  TempCount, GNumbers, GNames, FileNr, ref AnzahlGruppenErreicht);
				CadData[AnzahlCadDaten].Origin.X = CadData[AnzahlCadDaten].Gerade.P1.X;
				CadData[AnzahlCadDaten].Origin.Y = CadData[AnzahlCadDaten].Gerade.P1.Y;
				CadData[AnzahlCadDaten].Origin.Z = CadData[AnzahlCadDaten].Gerade.P1.Z;
			}
			else 
			{
				AnzahlCadDaten = AnzahlCadDaten + 1;
				if(AnzahlCadDaten > CadData.Length - 5) Array.Resize(ref CadData, CadData.Length + 200);
				// Only the 'f' type receives a type number, a name and a polygon count here.
				if(CPolyType == 'f')
				{
					Count.Polygone = Count.Polygone + 1;
					TempCount = Count.Polygone;
					CadData[AnzahlCadDaten].Typ = 6;
					CadData[AnzahlCadDaten].TreeName = Sprache_nccad.TexteNccad.GetText(1237) + " " + TempCount.ToString();
				}
				// Starts with one point per segment plus the closing end point: SIndex 3 and
				// EIndex 5 give LastIndex 3 and 4 point slots.
				CadData[AnzahlCadDaten].Polygon.LastIndex = EIndex - SIndex + 1;
				CadData[AnzahlCadDaten].Polygon.Points.P = new STRUDAT.Strukturen.PUNKT[CadData[AnzahlCadDaten].Polygon.LastIndex + 1];
				Index=0;
				for(PolyCount=SIndex; PolyCount <= EIndex; PolyCount++)
				{
					if((ZTeil[PolyCount].X1 != ZTeil[PolyCount].X2) || (ZTeil[PolyCount].Y1 != ZTeil[PolyCount].Y2)) // use only non zero length segments
					{
						temp = OldCadIntCoord2Punkt(ZTeil[PolyCount].X1, ZTeil[PolyCount].Y1);
						CadData[AnzahlCadDaten].Polygon.Points[Index] = temp;
						Index++;
					}
				}
				// The closing point is the end of the run's last record, and it is added even when
				// that record has zero length.
				temp = OldCadIntCoord2Punkt(ZTeil[EIndex].X2, ZTeil[EIndex].Y2);
				CadData[AnzahlCadDaten].Polygon.Points[Index] = temp;
				// Trims the point list when zero-length segments were skipped: if record 4 of
				// records 3 to 5 has zero length, Index ends at 2, so three points are kept and
				// LastIndex becomes 2.
				if(Index < EIndex - SIndex + 1) 
				{
					PolyCount = CadData[AnzahlCadDaten].Polygon.Points.P.GetUpperBound(0);
					Array.Resize(ref CadData[AnzahlCadDaten].Polygon.Points.P, Index + 1); 
					PolyCount = CadData[AnzahlCadDaten].Polygon.Points.P.GetUpperBound(0);
					CadData[AnzahlCadDaten].Polygon.LastIndex = Index;
				}
				// The entry's origin is its first kept point.
				CadData[AnzahlCadDaten].Origin.X = CadData[AnzahlCadDaten].Polygon.Points[0].X;
				CadData[AnzahlCadDaten].Origin.Y = CadData[AnzahlCadDaten].Polygon.Points[0].Y;
				CadData[AnzahlCadDaten].Origin.Z = CadData[AnzahlCadDaten].Polygon.Points[0].Z;
				if(IstSymbol) CadData[AnzahlCadDaten].IstSymbol = true;
				// Group, colour and the other shared data come from the first record of the run.
				CreateCommonDataFromOldCadZTeil(ZTeil[SIndex], ref CadData[AnzahlCadDaten],  GNumbers, GNames, FileNr, ref AnzahlGruppenErreicht);
			}
		}
		#endregion

	}
}
