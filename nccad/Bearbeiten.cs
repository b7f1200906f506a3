/*
 * Turns one drawing object of the currently open file by an angle about a pivot, changing its
 * stored geometry in place inside DAT.A.CAD_Daten[DAT.A.FileNr]. The single method picks a branch
 * from the object's Typ code. For each handled code it passes every stored point through
 * MAGL.TrigonometrieGeometrie.DrehePunkt with the same Winkel and Drehpunkt, adds Winkel to any
 * stored radian angles with AddWinkelRad, and recomputes derived values such as corners, degree
 * angles, midpoints or slot data. It then resets Origin to that object's reference point. Typ
 * codes 19 and 20 are rewritten to 21 on the way, which also adjusts shared counters in
 * frmMaster.Bemassung_Count and renames the entry through the form that is passed in. An object
 * whose Typ matches none of the branches is left unchanged.
 */
using IWshRuntimeLibrary;
using STRUDAT.Strukturen;
using System;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Windows.Forms;
namespace nccad
{
	internal partial class Bearbeiten
	{
		/// <summary>
		/// Winkel is in radians: it is added to stored angles that are later turned into degrees by
		/// multiplying with 180/π. Objektnummer must be a valid index into the current file's
		/// object list. That list is indexed again through DAT.A.FileNr on every access, so FileNr
		/// must not change during the call. Nothing is returned; the result is the changed entry.
		/// MyForm is used only by the Typ 19 and Typ 20 branches.
		/// </summary>
		public static void CAD_Objekt_drehen(int Objektnummer, double Winkel, PUNKT Drehpunkt, frmMaster MyForm)
		{
			// punkt holds the turned P1 for the rectangle-like types until their angles have been
			// updated. punkt2 is reused as scratch space for each single point. xvec and yvec keep
			// the ellipse's offset while its centre moves.
			PUNKT punkt = default(PUNKT);
			PUNKT punkt2 = default(PUNKT);
			double xvec = 0;
			double yvec = 0;
			if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 3L) { 
				// The new P1 goes into punkt before anything is written, so DrehePunkt sees the
				// original corner. Both stored angles get Winkel added before GetEckKoordinaten
				// runs, because that call rebuilds the whole Rechteck, Mittelpunkt included, from
				// P1 and the angles. With the steps in the other order, the corners would be
				// placed with the old orientation.
				punkt = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel2 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel2);
				// Writing X and Y separately, instead of assigning punkt to P1, keeps the previous
				// P1.Z.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X = punkt.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y = punkt.Y;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck);
				// GradWinkel mirrors Winkel1 in degrees; for example, a Winkel1 of π/2 gives 90.
				// It is written after the rebuild, so it reflects the final Winkel1.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.GradWinkel = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1 * 180.0 / Math.PI;
				// A Flag_BP of 5 makes the rectangle's Mittelpunkt the reference point; any other
				// value uses P1. Mittelpunkt is read only after GetEckKoordinaten, so it already
				// reflects the turned geometry.
				if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Flag_BP == 5L) { 
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Mittelpunkt.X;
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Mittelpunkt.Y;
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Mittelpunkt.Z;
				}
				else { 
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X;
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y;
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
				}
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 2L) { 
				// Both endpoints are replaced by the full DrehePunkt result, Z included.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Z, Drehpunkt);
				// The direction angle is recomputed from the new endpoints instead of adding
				// Winkel. It is DrehWink of the difference vector P2 − P1, multiplied by 180/π to
				// give degrees.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.GradWinkel = MAGL.TrigonometrieGeometrie.DrehWink(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.X - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Y - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Y) * 180.0 / Math.PI;
				// The midpoint M is recomputed in X and Y only, so M.Z keeps its previous value.
				// Example: P1 (0,0) and P2 (4,2) give M (2,1).
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.M.X = (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.X + DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.X) / 2.0;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.M.Y = (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Y + DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Y) / 2.0;
				// A Flag_BP of 3 uses the recomputed midpoint as the reference point; any other
				// value uses the new P1.
				if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.Flag_BP == 3L) { 
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.M.X;
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.M.Y;
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.M.Z;
				}
				else { 
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.X;
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Y;
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Z;
				}
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 4L) { 
				// Only the centre M and the Startpunkt are turned. This branch touches no angle
				// and no Endpunkt, and Origin follows the new centre.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z;
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 5L) { 
				// The centre, the start and end points are turned, and both arc angles get Winkel
				// added, so the stored angles and points move by the same amount. Origin follows
				// the centre.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z, Drehpunkt);
				// AddWinkelRad takes Winkel first and the stored angle second, and its result
				// replaces the stored angle. Every angle update in this method uses the same
				// argument order.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startwinkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startwinkel);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endwinkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endwinkel);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z;
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 10L || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 11L) { 
				// Makes the same updates as the Typ 5 branch, but the reference point is the
				// turned Startpunkt instead of the centre.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startwinkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startwinkel);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endwinkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endwinkel);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z;
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 6L) { 
				// The loop runs from 0 up to and including LastIndex, so LastIndex is the index of
				// the last point, not the point count. Each point is replaced in place by its
				// turned copy.
				for (int i = 0; i <= DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex; i++)
				{
					punkt2 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[i].X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[i].Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[i].Z, Drehpunkt);
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[i] = punkt2;
				}
				// Origin is read from the first point after the loop, so it reflects the turned
				// polygon.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[0].X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[0].Y;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[0].Z;
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 12L || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 25L || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 200L) { 
				// A single Punkt is turned. Instead of Origin, the static frmMaster.ZeichBezugX
				// and ZeichBezugY are set to its new X and Y, which changes state shared with
				// other code that reads them.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.Z, Drehpunkt);
				frmMaster.ZeichBezugX = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.X;
				frmMaster.ZeichBezugY = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.Y;
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 13L) { 
				// Uses the same in-place loop as Typ 6, over PunkteListe, with LastIndex inclusive
				// and Origin taken from the first point afterwards.
				for (int j = 0; j <= DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.LastIndex; j++)
				{
					punkt2 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[j].X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[j].Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[j].Z, Drehpunkt);
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[j] = punkt2;
				}
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[0].X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[0].Y;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[0].Z;
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 7L || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 30L) { 
				// P1 is replaced as a whole, Z included, and only Winkel1 is turned. There is no
				// corner rebuild here, and Origin is simply the new P1.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1);
				// GradWinkel follows the updated Winkel1 in degrees; Winkel2 is not changed in
				// this branch.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.GradWinkel = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1 * 180.0 / Math.PI;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 8L || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 33L) { 
				// Both angles and GradWinkel are updated before GetEckKoordinatenText is called.
				// That call receives the whole Rechteck, and its result replaces the stored one.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel2 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel2);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.GradWinkel = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1 * 180.0 / Math.PI;
				// The text's MirrorFlag is cast to int and passed as the second argument, so the
				// rebuilt corners depend on that flag as well as on P1 and the angles.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinatenText(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck, (int)DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].GravurText.MirrorFlag);
				// Origin is the P1 returned by the rebuild, not the value computed before it.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 9L) { 
				// Follows the Typ 3 sequence. The turned P1 is kept in punkt, the angles are
				// updated, X and Y are written back, the corners are rebuilt, and then GradWinkel
				// and Origin are set, with Origin chosen by Flag_BP.
				punkt = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel2 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel2);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X = punkt.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y = punkt.Y;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.GradWinkel = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1 * 180.0 / Math.PI;
				if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Flag_BP == 5L) { 
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Mittelpunkt.X;
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Mittelpunkt.Y;
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Mittelpunkt.Z;
				}
				else { 
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X;
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y;
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
				}
				// Unlike Typ 3, GravurText.Winkel is also turned, so the text angle moves by the
				// same Winkel as the frame angles.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].GravurText.Winkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].GravurText.Winkel);
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 21L) { 
				// The three points are stored as separate x/y fields. Each is passed to DrehePunkt
				// with Rechteck.P1.Z as its Z, and only X and Y are written back. Origin.X and
				// Origin.Y follow the first point, and Origin.Z is left unchanged.
				punkt2 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1 = punkt2.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1 = punkt2.Y;
				punkt2 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x2, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y2, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x2 = punkt2.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y2 = punkt2.Y;
				punkt2 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x3, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y3, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x3 = punkt2.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y3 = punkt2.Y;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1;
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 20L) { 
				// The object becomes Typ 21 before it is turned. The old first point moves to the
				// third slot, and the first point takes x2 while keeping its y1. Example:
				// (x1,y1)=(0,0) and (x2,y2)=(10,4) become (10,0), (10,4) and (0,0).
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ = 21;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x3 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y3 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x2;
				// From here on, the converted object is handled exactly like the Typ 21 branch:
				// all three points are turned with Rechteck.P1.Z as Z.
				punkt2 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1 = punkt2.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1 = punkt2.Y;
				punkt2 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x2, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y2, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x2 = punkt2.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y2 = punkt2.Y;
				punkt2 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x3, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y3, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x3 = punkt2.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y3 = punkt2.Y;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1;
				// num is MasSchr plus one, computed before the increment, so the rename gets the
				// same number that is stored. The checked casts to short throw an
				// OverflowException instead of wrapping if MasSchr is at short.MaxValue or MasVer
				// is at short.MinValue.
				int num = checked(frmMaster.Bemassung_Count.MasSchr + 1);
				frmMaster.Bemassung_Count.MasSchr = checked((short)(frmMaster.Bemassung_Count.MasSchr + 1));
				frmMaster.Bemassung_Count.MasVer = checked((short)(frmMaster.Bemassung_Count.MasVer - 1));
				// The entry is renamed as a Typ 21 using the new counter value; this call is made
				// on MyForm.
				MyForm.ZeichnungsteilNameAendern(21, num, Objektnummer);
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 19L) { 
				// Does the Typ 20 conversion with the roles of x and y swapped. The old first
				// point goes to the third slot, and the first point takes y2 while keeping x1.
				// Example: (0,0) and (10,4) become (0,4), (10,4) and (0,0) before they are turned.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ = 21;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x3 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y3 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y2;
				punkt2 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1 = punkt2.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1 = punkt2.Y;
				punkt2 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x2, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y2, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x2 = punkt2.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y2 = punkt2.Y;
				punkt2 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x3, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y3, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x3 = punkt2.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y3 = punkt2.Y;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1;
				// masSchr is the incremented value, as in the Typ 20 branch. Here MasHor is
				// decremented instead of MasVer, and the checked casts throw if either value
				// leaves the short range.
				int masSchr = frmMaster.Bemassung_Count.MasSchr + 1;
				frmMaster.Bemassung_Count.MasSchr = checked((short)(frmMaster.Bemassung_Count.MasSchr + 1));
				frmMaster.Bemassung_Count.MasHor = checked((short)(frmMaster.Bemassung_Count.MasHor - 1));
				MyForm.ZeichnungsteilNameAendern(21, masSchr, Objektnummer);
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 23L) { 
				// Only the first point is turned, and the stored Winkel gets Winkel added. The
				// second and third points of Bemassung are not touched in this branch.
				punkt2 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1 = punkt2.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1 = punkt2.Y;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.Winkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.Winkel);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1;
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 17L) { 
				// Follows the same sequence as Typ 3.
				punkt = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel2 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel2);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X = punkt.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y = punkt.Y;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.GradWinkel = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1 * 180.0 / Math.PI;
				if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Flag_BP == 5L) { 
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Mittelpunkt.X;
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Mittelpunkt.Y;
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Mittelpunkt.Z;
				}
				else { 
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X;
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y;
					DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
				}
				// The Langloch data is recomputed last, from the finished Rechteck, so it must
				// stay after GetEckKoordinaten to see the turned corners and angles.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Langloch = MAGL.TrigonometrieGeometrie.LanglochBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck);
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 22L) { 
				// The points are copied into punkt2 with Z forced to 0. This branch therefore
				// ignores any stored Z and also sets Origin.Z to 0.
				punkt2.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x2;
				punkt2.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y2;
				punkt2.Z = 0.0;
				punkt2 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, punkt2.X, punkt2.Y, punkt2.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x2 = punkt2.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y2 = punkt2.Y;
				// Each step reads only its own fields, so turning the second point, then the
				// angles, then the first point gives the same result in any order.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.Winkel1);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.Winkel2 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.Winkel2);
				punkt2.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1;
				punkt2.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1;
				punkt2.Z = 0.0;
				punkt2 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, punkt2.X, punkt2.Y, punkt2.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1 = punkt2.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1 = punkt2.Y;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = 0.0;
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 18L) { 
				// The offset of P from the centre M is saved before M moves. P is then placed at
				// the new centre plus that same offset. Example: M (0,0), P (3,0) and a new centre
				// of (5,5) give P (8,5).
				xvec = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P.X - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.X;
				yvec = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P.Y - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Y;
				// Only the centre is passed through DrehePunkt; P is moved by translation alone.
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Z, Drehpunkt);
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.X + xvec;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Y + yvec;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.X;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Y;
				DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Z;
			}
		}
	}
}
