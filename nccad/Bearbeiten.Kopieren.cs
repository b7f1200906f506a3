/*
 * Makes shifted copies of the marked CAD objects of the active file in the shared
 * frmMaster.CAD_Daten_Temp buffer. A first pass walks the 1-based marked-object list and handles
 * each object by its type code. It adds dx to X and dy to Y of the object's geometry, rebuilds
 * derived values where needed, recomputes the Origin reference point, and notes which buffer slots
 * came from symbol members. A second pass rewrites the member lists of copied symbol objects (type
 * 31) so they hold buffer slot positions instead of the stored object indices. Z coordinates are
 * never offset.
 */
using System;
using STRUDAT.Strukturen;
using DAT;
using MAGL;
using XPExplorerBar;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace nccad
{
	internal static partial class Bearbeiten
	{
		
		/// <summary>
		/// Copy i of the marked list goes to buffer slot i, so slot numbers run
		/// 1..Marked_Objects_Count. Slot 0 is not written.
		/// </summary>
		public static void CAD_Objekt_Kopieren(double dx, double dy, frmMaster MyForm)
		{
			GERADE Gerade = default(GERADE);
			RECHTECK Rechteck = default(RECHTECK);
			KREISUNDBOGEN Kreis = default(KREISUNDBOGEN);
			KREISUNDBOGEN Kreisbogen = default(KREISUNDBOGEN);
			PUNKT Punkt = default(PUNKT);
			POLYLINE Polyline = default(POLYLINE);
			PUNKT tm_punkt = default(PUNKT);
			POLYLINE PunktListe = default(POLYLINE);
			BEMASSUNG Bemassung = default(BEMASSUNG);
			ELLIPSE Ellipse = default(ELLIPSE);
			
			int i = 0;
			int j = 0;
			// SymbolTemp starts with 20 entries but is resized to each symbol's member count
			// before it is used. tempNewSym is resized to one entry per marked object plus the
			// unused slot 0.
			int[] SymbolTemp = new int[20];
			int[] tempNewSym = new int[8];
			
			Array.Resize(ref tempNewSym, frmMaster.Marked_Objects_Count + 1);
			int icount = 1;
			//Every Objects in Marked_Object mit Offset kopieren
			while (!(icount > frmMaster.Marked_Objects_Count))
			{
				// j starts at 0 and is raised once per pass, before any check, so it always equals
				// icount. A skipped or unknown entry therefore leaves its buffer slot as it was,
				// and the numbering of the later slots does not shift.
				j += 1;
				// Only indices from 1 to the file's CAD_Daten_Count are copied. A zero, negative
				// or too-large marked index is skipped.
				if (A.Marked_Objects[icount] > 0 && A.Marked_Objects[icount] <= A.File_Data[A.FileNr].CAD_Daten_Count)
				{
					i = A.Marked_Objects[icount];
					// The stored object index i is kept at its new slot j. Example: if marked
					// entries 1 and 2 are members 7 and 9, then tempNewSym holds 7 at position 1
					// and 9 at position 2. The second pass uses these positions to translate
					// member indices.
					if (A.CAD_Daten[A.FileNr][i].IstSymbol)
					{
						//im Array Merken
						tempNewSym[j] = i;
					}
					// Each case first copies the whole stored entry into the slot and then
					// overwrites only the shifted geometry and Origin. Type code, attributes and
					// every other field are taken from the original. A type code with no case here
					// leaves the slot unwritten.
					switch (A.CAD_Daten[A.FileNr][i].Typ)
					{
						
						case 3:
						case 51: 
							// Rechteck/Kreis
							// Kopieren mit Offset
							Rechteck = A.CAD_Daten[A.FileNr][i].Rechteck;
							Rechteck.P1.X += dx;
							Rechteck.P1.Y += dy;
							Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(Rechteck);
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							// Because the slot was just filled from the original, this reads the
							// original's Flag_BP. With a value of 5, Origin is the rectangle's
							// Mittelpunkt as recomputed by GetEckKoordinaten. Otherwise Origin is
							// the shifted P1.
							if (frmMaster.CAD_Daten_Temp[j].Rechteck.Flag_BP == 5)
							{
								frmMaster.CAD_Daten_Temp[j].Origin.X = Rechteck.Mittelpunkt.X;
								frmMaster.CAD_Daten_Temp[j].Origin.Y = Rechteck.Mittelpunkt.Y;
								frmMaster.CAD_Daten_Temp[j].Origin.Z = Rechteck.Mittelpunkt.Z;
							}
							else
							{
								frmMaster.CAD_Daten_Temp[j].Origin.X = Rechteck.P1.X;
								frmMaster.CAD_Daten_Temp[j].Origin.Y = Rechteck.P1.Y;
								frmMaster.CAD_Daten_Temp[j].Origin.Z = Rechteck.P1.Z;
							}
							frmMaster.CAD_Daten_Temp[j].Rechteck = Rechteck;
							break;
						case 2: 
							// Linie
							// Kopieren mit Offset
							Gerade = A.CAD_Daten[A.FileNr][i].Gerade;
							Gerade.P1.X += dx;
							Gerade.P1.Y += dy;
							Gerade.P2.X += dx;
							Gerade.P2.Y += dy;
							// Multiplying by 180/π converts DrehWink's radian result to degrees.
							// Example with dx = dy = 5: P1 (0,0) and P2 (10,0) become (5,5) and
							// (15,5), and M becomes (10,5).
							Gerade.GradWinkel = TrigonometrieGeometrie.DrehWink((Gerade.P2.X - Gerade.P1.X), (Gerade.P2.Y - Gerade.P1.Y)) * 180 / Math.PI;
							Gerade.M.X = (Gerade.P2.X + Gerade.P1.X) / 2;
							Gerade.M.Y = (Gerade.P2.Y + Gerade.P1.Y) / 2;
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							// A Flag_BP of 3 puts the line's Origin on the recomputed midpoint.
							// Any other value puts it on the shifted P1.
							if (Gerade.Flag_BP == 3)
							{
								
								frmMaster.CAD_Daten_Temp[j].Origin.X = Gerade.M.X;
								frmMaster.CAD_Daten_Temp[j].Origin.Y = Gerade.M.Y;
								frmMaster.CAD_Daten_Temp[j].Origin.Z = Gerade.M.Z;
							}
							else
							{
								frmMaster.CAD_Daten_Temp[j].Origin.X = Gerade.P1.X;
								frmMaster.CAD_Daten_Temp[j].Origin.Y = Gerade.P1.Y;
								frmMaster.CAD_Daten_Temp[j].Origin.Z = Gerade.P1.Z;
								
							}
							frmMaster.CAD_Daten_Temp[j].Gerade = Gerade;
							break;
						case 4: 
						case 49: 
							// Voller Kreis / Voller Kreis ohne Füllung
							// Kopieren mit Offset
							Kreis = A.CAD_Daten[A.FileNr][i].KreisBogen;
							Kreis.M.X += dx;
							Kreis.M.Y += dy;
							Kreis.Startpunkt.X += dx;
							Kreis.Startpunkt.Y += dy;
							// For a full circle, Endpunkt is set equal to the shifted Startpunkt
							// rather than shifted on its own. This way the circle always starts
							// and ends at the same point.
							Kreis.Endpunkt.X = Kreis.Startpunkt.X;
							Kreis.Endpunkt.Y = Kreis.Startpunkt.Y;
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							frmMaster.CAD_Daten_Temp[j].Origin.X = Kreis.M.X;
							frmMaster.CAD_Daten_Temp[j].Origin.Y = Kreis.M.Y;
							frmMaster.CAD_Daten_Temp[j].Origin.Z = Kreis.M.Z;
							frmMaster.CAD_Daten_Temp[j].KreisBogen = Kreis;
							break;
						case 5: 
							// Kreisbogen
							// Kopieren mit Offset
							Kreisbogen = A.CAD_Daten[A.FileNr][i].KreisBogen;
							Kreisbogen.Startpunkt.X += dx;
							Kreisbogen.Startpunkt.Y += dy;
							Kreisbogen.Endpunkt.X += dx;
							Kreisbogen.Endpunkt.Y += dy;
							Kreisbogen.M.X += dx;
							Kreisbogen.M.Y += dy;
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							frmMaster.CAD_Daten_Temp[j].Origin.X = Kreisbogen.M.X;
							frmMaster.CAD_Daten_Temp[j].Origin.Y = Kreisbogen.M.Y;
							frmMaster.CAD_Daten_Temp[j].Origin.Z = Kreisbogen.M.Z;
							frmMaster.CAD_Daten_Temp[j].KreisBogen = Kreisbogen;
							break;
						case 6: 
						case 14: 
						case 15: 
						case 52: 
							// Polygon / Gestückelter Polygon / Polygon mit Mikrozac
							// Kopieren mit Offset
							Polyline = A.CAD_Daten[A.FileNr][i].Polygon;
							// A new point array of LastIndex + 1 entries is given to the copy.
							// Each point is then read from the stored object, shifted in X and Y,
							// and written at the same position.
							Polyline.Points.P = new PUNKT[A.CAD_Daten[A.FileNr][i].Polygon.LastIndex + 1];
							int k = 0;
							while (!(k > Polyline.LastIndex))
							{
								Punkt.X = A.CAD_Daten[A.FileNr][i].Polygon.Points[k].X + dx;
								Punkt.Y = A.CAD_Daten[A.FileNr][i].Polygon.Points[k].Y + dy;
								Punkt.Z = A.CAD_Daten[A.FileNr][i].Polygon.Points[k].Z;
								Polyline.Points[k] = Punkt;
								k += 1;
							}
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							// Origin of a polygon is its first point after shifting. This assumes
							// LastIndex is at least 0.
							frmMaster.CAD_Daten_Temp[j].Origin.X = Polyline.Points[0].X;
							frmMaster.CAD_Daten_Temp[j].Origin.Y = Polyline.Points[0].Y;
							frmMaster.CAD_Daten_Temp[j].Origin.Z = Polyline.Points[0].Z;
							frmMaster.CAD_Daten_Temp[j].Polygon = Polyline;
							break;
						case 12: 
							// Punkt
							// Kopieren mit Offset
							tm_punkt = A.CAD_Daten[A.FileNr][i].Punkt;
							tm_punkt.X += dx;
							tm_punkt.Y += dy;
							// Points (type 12) and parameter names (type 200) only get their Punkt
							// shifted. Origin stays as copied from the original.
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							frmMaster.CAD_Daten_Temp[j].Punkt = tm_punkt;
							break;
						case 13: 
							// Punkteliste
							// Kopieren mit Offset
							PunktListe = A.CAD_Daten[A.FileNr][i].PunkteListe;
							PunktListe.Points.P = new PUNKT[A.CAD_Daten[A.FileNr][i].PunkteListe.LastIndex + 1];
							k = 0;
							while (!(k > PunktListe.LastIndex))
							{
								Punkt.X = A.CAD_Daten[A.FileNr][i].PunkteListe.Points[k].X + dx;
								Punkt.Y = A.CAD_Daten[A.FileNr][i].PunkteListe.Points[k].Y + dy;
								Punkt.Z = A.CAD_Daten[A.FileNr][i].PunkteListe.Points[k].Z;
								PunktListe.Points[k] = Punkt;
								k += 1;
							}
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							frmMaster.CAD_Daten_Temp[j].Origin.X = PunktListe.Points[0].X;
							frmMaster.CAD_Daten_Temp[j].Origin.Y = PunktListe.Points[0].Y;
							frmMaster.CAD_Daten_Temp[j].Origin.Z = PunktListe.Points[0].Z;
							frmMaster.CAD_Daten_Temp[j].PunkteListe = PunktListe;
							break;
						case 7: 
							// Offene Streckenliste
							Rechteck = A.CAD_Daten[A.FileNr][i].Rechteck;
							// Only P1 is shifted here and no corner coordinates are recomputed.
							// The same holds for type 30. The other rectangle fields keep their
							// stored values.
							Rechteck.P1.X += dx;
							Rechteck.P1.Y += dy;
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							frmMaster.CAD_Daten_Temp[j].Origin.X = Rechteck.P1.X;
							frmMaster.CAD_Daten_Temp[j].Origin.Y = Rechteck.P1.Y;
							frmMaster.CAD_Daten_Temp[j].Origin.Z = Rechteck.P1.Z;
							frmMaster.CAD_Daten_Temp[j].Rechteck = Rechteck;
							break;
						case 8: 
							// TEXT
							Rechteck = A.CAD_Daten[A.FileNr][i].Rechteck;
							Rechteck.P1.X += dx;
							Rechteck.P1.Y += dy;
							// Text corners are rebuilt with GetEckKoordinatenText, which takes the
							// text's MirrorFlag converted to an integer. Origin is then the
							// resulting P1.
							Rechteck = TrigonometrieGeometrie.GetEckKoordinatenText(Rechteck, Convert.ToInt32(A.CAD_Daten[A.FileNr][i].GravurText.MirrorFlag));
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							frmMaster.CAD_Daten_Temp[j].Origin.X = Rechteck.P1.X;
							frmMaster.CAD_Daten_Temp[j].Origin.Y = Rechteck.P1.Y;
							frmMaster.CAD_Daten_Temp[j].Origin.Z = Rechteck.P1.Z;
							frmMaster.CAD_Daten_Temp[j].Rechteck = Rechteck;
							break;
						case 9: 
							// Text auf Kreis 
							// Kopieren mit Offset
							Rechteck = A.CAD_Daten[A.FileNr][i].Rechteck;
							Rechteck.P1.X += dx;
							Rechteck.P1.Y += dy;
							Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(Rechteck);
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							if (frmMaster.CAD_Daten_Temp[j].Rechteck.Flag_BP == 5)
							{
								frmMaster.CAD_Daten_Temp[j].Origin.X = Rechteck.Mittelpunkt.X;
								frmMaster.CAD_Daten_Temp[j].Origin.Y = Rechteck.Mittelpunkt.Y;
								frmMaster.CAD_Daten_Temp[j].Origin.Z = Rechteck.Mittelpunkt.Z;
							}
							else
							{
								frmMaster.CAD_Daten_Temp[j].Origin.X = Rechteck.P1.X;
								frmMaster.CAD_Daten_Temp[j].Origin.Y = Rechteck.P1.Y;
								frmMaster.CAD_Daten_Temp[j].Origin.Z = Rechteck.P1.Z;
							}
							frmMaster.CAD_Daten_Temp[j].Rechteck = Rechteck;
							break;
						case 10: 
						case 11: 
							// Kreis, Badge ( nur mit Gravurroutine )
							// Kopieren mit Offset
							Kreisbogen = A.CAD_Daten[A.FileNr][i].KreisBogen;
							Kreisbogen.Startpunkt.X += dx;
							Kreisbogen.Startpunkt.Y += dy;
							Kreisbogen.Endpunkt.X += dx;
							Kreisbogen.Endpunkt.Y += dy;
							Kreisbogen.M.X += dx;
							Kreisbogen.M.Y += dy;
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							// Unlike the arc of type 5, these types take their Origin from the
							// shifted Startpunkt, not from the centre M.
							frmMaster.CAD_Daten_Temp[j].Origin.X = Kreisbogen.Startpunkt.X;
							frmMaster.CAD_Daten_Temp[j].Origin.Y = Kreisbogen.Startpunkt.Y;
							frmMaster.CAD_Daten_Temp[j].Origin.Z = Kreisbogen.Startpunkt.Z;
							frmMaster.CAD_Daten_Temp[j].KreisBogen = Kreisbogen;
							break;
						case 19: 
							// Bemassung offene Pfeile
							Bemassung = A.CAD_Daten[A.FileNr][i].Bemassung;
							Bemassung.x1 = A.CAD_Daten[A.FileNr][i].Bemassung.x1 + dx;
							Bemassung.y1 = A.CAD_Daten[A.FileNr][i].Bemassung.y1 + dy;
							Bemassung.x2 = A.CAD_Daten[A.FileNr][i].Bemassung.x2 + dx;
							Bemassung.y2 = A.CAD_Daten[A.FileNr][i].Bemassung.y2 + dy;
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							// Dimension entries take Origin from x1 and y1 only. Origin.Z is left
							// as copied.
							frmMaster.CAD_Daten_Temp[j].Origin.X = Bemassung.x1;
							frmMaster.CAD_Daten_Temp[j].Origin.Y = Bemassung.y1;
							frmMaster.CAD_Daten_Temp[j].Bemassung = Bemassung;
							break;
						case 20: 
						case 22: 
							// Bemassung Pfeilspitze innen
							Bemassung = A.CAD_Daten[A.FileNr][i].Bemassung;
							Bemassung.x1 = A.CAD_Daten[A.FileNr][i].Bemassung.x1 + dx;
							Bemassung.y1 = A.CAD_Daten[A.FileNr][i].Bemassung.y1 + dy;
							Bemassung.x2 = A.CAD_Daten[A.FileNr][i].Bemassung.x2 + dx;
							Bemassung.y2 = A.CAD_Daten[A.FileNr][i].Bemassung.y2 + dy;
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							frmMaster.CAD_Daten_Temp[j].Origin.X = Bemassung.x1;
							frmMaster.CAD_Daten_Temp[j].Origin.Y = Bemassung.y1;
							frmMaster.CAD_Daten_Temp[j].Bemassung = Bemassung;
							break;
						case 21: 
							// Bemassung Winkel
							Bemassung = A.CAD_Daten[A.FileNr][i].Bemassung;
							Bemassung.x1 = A.CAD_Daten[A.FileNr][i].Bemassung.x1 + dx;
							Bemassung.y1 = A.CAD_Daten[A.FileNr][i].Bemassung.y1 + dy;
							Bemassung.x2 = A.CAD_Daten[A.FileNr][i].Bemassung.x2 + dx;
							Bemassung.y2 = A.CAD_Daten[A.FileNr][i].Bemassung.y2 + dy;
							Bemassung.x3 = A.CAD_Daten[A.FileNr][i].Bemassung.x3 + dx;
							Bemassung.y3 = A.CAD_Daten[A.FileNr][i].Bemassung.y3 + dy;
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							frmMaster.CAD_Daten_Temp[j].Origin.X = Bemassung.x1;
							frmMaster.CAD_Daten_Temp[j].Origin.Y = Bemassung.y1;
							frmMaster.CAD_Daten_Temp[j].Bemassung = Bemassung;
							break;
						case 23: 
							// Winkelbemassung
							Bemassung = A.CAD_Daten[A.FileNr][i].Bemassung;
							// Only the first point of this dimension type is shifted. Any other
							// coordinates keep their stored values.
							Bemassung.x1 = A.CAD_Daten[A.FileNr][i].Bemassung.x1 + dx;
							Bemassung.y1 = A.CAD_Daten[A.FileNr][i].Bemassung.y1 + dy;
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							frmMaster.CAD_Daten_Temp[j].Origin.X = Bemassung.x1;
							frmMaster.CAD_Daten_Temp[j].Origin.Y = Bemassung.y1;
							frmMaster.CAD_Daten_Temp[j].Bemassung = Bemassung;
							break;
						case 17: 
							// Langloch
							// Kopieren mit Offset
							Rechteck = A.CAD_Daten[A.FileNr][i].Rechteck;
							Rechteck.P1.X += dx;
							Rechteck.P1.Y += dy;
							Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(Rechteck);
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							if (frmMaster.CAD_Daten_Temp[j].Rechteck.Flag_BP == 5)
							{
								frmMaster.CAD_Daten_Temp[j].Origin.X = Rechteck.Mittelpunkt.X;
								frmMaster.CAD_Daten_Temp[j].Origin.Y = Rechteck.Mittelpunkt.Y;
								frmMaster.CAD_Daten_Temp[j].Origin.Z = Rechteck.Mittelpunkt.Z;
							}
							else
							{
								frmMaster.CAD_Daten_Temp[j].Origin.X = Rechteck.P1.X;
								frmMaster.CAD_Daten_Temp[j].Origin.Y = Rechteck.P1.Y;
								frmMaster.CAD_Daten_Temp[j].Origin.Z = Rechteck.P1.Z;
							}
							frmMaster.CAD_Daten_Temp[j].Rechteck = Rechteck;
							// The slot's Langloch data is recomputed from the shifted rectangle
							// just written. This must come after the Rechteck assignment, or it
							// would be built from the unshifted rectangle.
							frmMaster.CAD_Daten_Temp[j].Langloch = TrigonometrieGeometrie.LanglochBerechnen(frmMaster.CAD_Daten_Temp[j].Rechteck);
							break;
						case 104:
						case 103: 
							// TEXT auf Linie
							// Kopieren mit Offset
							Gerade = A.CAD_Daten[A.FileNr][i].Gerade;
							// Both ends of text on a line are shifted, and the midpoint is rebuilt
							// from them.
							Gerade.P1.X += dx;
							Gerade.P1.Y += dy;
							Gerade.P2.X += dx;
							Gerade.P2.Y += dy;
							Gerade.GradWinkel = TrigonometrieGeometrie.DrehWink((Gerade.P2.X - Gerade.P1.X), (Gerade.P2.Y - Gerade.P1.Y)) * 180 / Math.PI;
							Gerade.M.X = (Gerade.P2.X + Gerade.P1.X) / 2;
							Gerade.M.Y = (Gerade.P2.Y + Gerade.P1.Y) / 2;
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							// For text on a line, a Flag_BP of 1 anchors Origin at the shifted P2.
							// Any other value anchors it at P1.
							if (Gerade.Flag_BP == 1)
							{
								frmMaster.CAD_Daten_Temp[j].Origin.X = Gerade.P2.X;
								frmMaster.CAD_Daten_Temp[j].Origin.Y = Gerade.P2.Y;
								frmMaster.CAD_Daten_Temp[j].Origin.Z = Gerade.P2.Z;
							}
							else
							{
								frmMaster.CAD_Daten_Temp[j].Origin.X = Gerade.P1.X;
								frmMaster.CAD_Daten_Temp[j].Origin.Y = Gerade.P1.Y;
								frmMaster.CAD_Daten_Temp[j].Origin.Z = Gerade.P1.Z;
							}
							frmMaster.CAD_Daten_Temp[j].Gerade = Gerade;
							break;
						case 31: 
							// Symbol
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							break;
						case 18: 
							// Ellipse
							// Kopieren mit Offset
							Ellipse = A.CAD_Daten[A.FileNr][i].Ellipse;
							// An ellipse shifts both its centre M and its point P by the same
							// offset. Origin is the shifted centre.
							Ellipse.M.X += dx;
							Ellipse.M.Y += dy;
							Ellipse.P.X += dx;
							Ellipse.P.Y += dy;
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							frmMaster.CAD_Daten_Temp[j].Origin.X = Ellipse.M.X;
							frmMaster.CAD_Daten_Temp[j].Origin.Y = Ellipse.M.Y;
							frmMaster.CAD_Daten_Temp[j].Origin.Z = Ellipse.M.Z;
							frmMaster.CAD_Daten_Temp[j].Ellipse = Ellipse;
							break;
						case 30: 
							// Sicherheitsabstand
							// Kopieren mit Offset
							Rechteck = A.CAD_Daten[A.FileNr][i].Rechteck;
							Rechteck.P1.X += dx;
							Rechteck.P1.Y += dy;
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							frmMaster.CAD_Daten_Temp[j].Origin.X = Rechteck.P1.X;
							frmMaster.CAD_Daten_Temp[j].Origin.Y = Rechteck.P1.Y;
							frmMaster.CAD_Daten_Temp[j].Origin.Z = Rechteck.P1.Z;
							frmMaster.CAD_Daten_Temp[j].Rechteck = Rechteck;
							break;
						case 33: 
							// TEXT Bohrerbereich
							Rechteck = A.CAD_Daten[A.FileNr][i].Rechteck;
							Rechteck.P1.X += dx;
							Rechteck.P1.Y += dy;
							Rechteck = TrigonometrieGeometrie.GetEckKoordinatenText(Rechteck, Convert.ToInt32(A.CAD_Daten[A.FileNr][i].GravurText.MirrorFlag));
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							frmMaster.CAD_Daten_Temp[j].Origin.X = Rechteck.P1.X;
							frmMaster.CAD_Daten_Temp[j].Origin.Y = Rechteck.P1.Y;
							frmMaster.CAD_Daten_Temp[j].Origin.Z = Rechteck.P1.Z;
							frmMaster.CAD_Daten_Temp[j].Rechteck = Rechteck;
							break;
						case 200: 
							// PARAMETERNAME
							// Kopieren mit Offset
							tm_punkt = A.CAD_Daten[A.FileNr][i].Punkt;
							tm_punkt.X += dx;
							tm_punkt.Y += dy;
							frmMaster.CAD_Daten_Temp[j] = A.CAD_Daten[A.FileNr][i];
							frmMaster.CAD_Daten_Temp[j].Punkt = tm_punkt;
							break;
					}
				}
				icount += 1;
			}
			
			// oldObj am ArrayPlatz alt(im SymbolArray)
			// tempNewSym(oldObj) am ArrayPlatz neu(im SymbolArray)
			icount = 1;
			// This pass runs only after every marked object has been copied. That way tempNewSym
			// is complete before any symbol's member list is translated.
			while (!(icount > frmMaster.Marked_Objects_Count))
			{
				if (frmMaster.CAD_Daten_Temp[icount].Typ == 31)
				{
					// The symbol's current member indices are saved in SymbolTemp before its
					// SymbolArray storage is replaced with a fresh array of the same length.
					Array.Resize(ref SymbolTemp, frmMaster.CAD_Daten_Temp[icount].Symbol.LastIndex + 1);
					int iProd = 0;
					while (!(iProd > frmMaster.CAD_Daten_Temp[icount].Symbol.LastIndex))
					{
						SymbolTemp[iProd] = frmMaster.CAD_Daten_Temp[icount].Symbol.SymbolArray[iProd];
						iProd += 1;
					}
					frmMaster.CAD_Daten_Temp[icount].Symbol.SymbolArray.S = new int[frmMaster.CAD_Daten_Temp[icount].Symbol.LastIndex + 1];
					int SAIndex = 0;
					while (!(SAIndex > SymbolTemp.GetUpperBound(0)))
					{
						iProd = 1;
						// Buffer positions 1 up to the last marked entry are searched for the
						// member's stored index, and the first match wins. Example: with 7 at
						// position 1 and 9 at position 2, members {7, 9} become {1, 2}.
						while (!(iProd >= tempNewSym.Length))
						{
							if (SymbolTemp[SAIndex] == tempNewSym[iProd])
							{
								// The member entry now holds the buffer slot number of its copy. A
								// member whose index matches no position is not written in this
								// loop.
								frmMaster.CAD_Daten_Temp[icount].Symbol.SymbolArray[SAIndex] = iProd;
								break;
							}
							iProd += 1;
						}
						SAIndex += 1;
					}
				}
				icount += 1;
			}
		}
	}
}
