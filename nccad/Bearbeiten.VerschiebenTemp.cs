/*
 * Builds a shifted preview copy of one drawing object. The current file's object list is the
 * source, and a temporary slot array on the master form receives the result. The single method
 * copies the stored object into the chosen slot. It then branches on the numeric type code and
 * rewrites only the coordinates that type uses, adding the X and Y offsets and leaving Z
 * unchanged. It then recomputes values that depend on those coordinates, such as rectangle
 * corners, line angle, midpoint or slot geometry. Finally it sets the slot's Origin to the
 * reference point that type uses. A type code matched by no branch leaves the slot as it was after
 * the initial copy.
 */
using System.Windows.Forms;

using STRUDAT.Strukturen;
using e = STRUDAT.Strukturen.ELEMENT_TYP;


namespace nccad
{
    partial class Bearbeiten
    {
        /// <summary>
        /// Objektnummer indexes the object list of the file selected by DAT.A.FileNr, dx and dy are
        /// the offsets, and Nr picks the slot in frmMaster.CAD_Daten_Temp that receives the result.
        /// Every shifted coordinate is the stored object's value plus the offset, never the slot's
        /// previous value plus the offset. For example, a stored X of 10 with dx 5 gives 15 on each
        /// call with dx 5, so a caller can pass the total offset from the start of a drag each
        /// time.
        /// </summary>
        public static void CAD_Objekt_Verschieben(int Objektnummer, double dx, double dy, int Nr)
        {
            // Scratch point reused by the polygon and point-list loops below; the other branches
            // don't touch it.
            PUNKT Pkt = new PUNKT();
            // Seeds the slot from the stored object so that every field no branch rewrites, such
            // as flags, text data and Z values, is present in the slot before the type-specific
            // shifting starts.
            frmMaster.CAD_Daten_Temp[Nr] = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer];

            // The three rectangle-like types share one path: shift the base corner P1, let the
            // geometry helper fill in the rest, then pick the origin from Flag_BP.
            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ==(int)e.Rechteck || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.Rechtecktasche  || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.RechteckAchsen)
            {
                // Only P1 gets the offset here; the other corners and the Mittelpunkt are not
                // shifted one by one but derived from P1 in the next steps.
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y + dy;
                // Z is copied unchanged in every branch of this method, so a move only ever
                // changes X and Y.
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;  
                // The helper receives the rectangle with P1 already shifted and its return value
                // replaces the whole rectangle, so this call must come after the P1 update and
                // before the Mittelpunkt is read below.
                frmMaster.CAD_Daten_Temp[Nr].Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(frmMaster.CAD_Daten_Temp[Nr].Rechteck);

                // Flag_BP 5 makes the rectangle's centre, as returned by GetEckKoordinaten, the
                // object's origin; any other value uses the shifted base corner P1.
                if (frmMaster.CAD_Daten_Temp[Nr].Rechteck.Flag_BP == 5)  //Mittelpunkt
                {
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Rechteck.Mittelpunkt.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Rechteck.Mittelpunkt.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Rechteck.Mittelpunkt.Z;
                }
                else
                {
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z;
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.Strecke)
            {
                // The type code is written back explicitly for lines, although the slot already
                // holds it from the initial copy.
                frmMaster.CAD_Daten_Temp[Nr].Typ = (int)e.Strecke;
                // Both end points receive the same offset, so the difference P2 − P1 and thus the
                // line's length and direction stay as they were. For example, P1 (0,0) and P2
                // (4,0) with dx 2 become (2,0) and (6,0).
                frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.X= DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Z;
                frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Z;
                // The angle is recomputed from the end-point difference. Since that difference
                // doesn't change under a shift, the result matches the stored line's direction.
                // The factor 180/π converts DrehWink's radian result into degrees, so π/4 becomes
                // 45.
                frmMaster.CAD_Daten_Temp[Nr].Gerade.GradWinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.X - frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.X, frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.Y - frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.Y) * 180.0 / System.Math.PI;

                // The midpoint is the average of the shifted end points. In the example above it
                // is ((2+6)/2, (0+0)/2) = (4,0). M.Z is not recomputed, so it keeps whatever value
                // the slot already holds.
                frmMaster.CAD_Daten_Temp[Nr].Gerade.M.X = (frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.X + frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.X) / 2.0;
                frmMaster.CAD_Daten_Temp[Nr].Gerade.M.Y = (frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.Y + frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.Y) / 2.0;

                // With Flag_BP 3 the origin is the recomputed midpoint. Every other value falls
                // back to P1, which differs from the helper-line branch further down, where value
                // 1 selects P2.
                if (frmMaster.CAD_Daten_Temp[Nr].Gerade.Flag_BP == 3) // Mittelpunkt
                {
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Gerade.M.X; //Orign auf Mittelpunkt.
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Gerade.M.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Gerade.M.Z;
                }
                else
                {
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.Z;
                }

            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.Kreis)
            {
                // A full circle shifts its centre and its start point by the same offset, so the
                // radius, which is the distance between them, is preserved.
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z;
                // Endpunkt is not shifted on its own but set to the shifted Startpunkt, so for
                // this type the two points always coincide after the move.
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endpunkt = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt;
                // The origin of a circle is always its centre, whatever flags the object carries.
                frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.X;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Y;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Z;
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.Bogen)
            {
                // For an arc the start point, end point and centre all receive the same offset, so
                // the radius and the swept angle are unchanged by the move.
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endpunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endpunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endpunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Z;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z;
                // Unlike the Kreisbogen and Kreisausschnitt branches below, which anchor at the
                // start point, this arc type uses its centre as origin.
                frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.X;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Y;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Z;
            }

            
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.Polygon  || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.Spline || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.KonturWFS || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.KonturALM )
            {
                // Polygons, splines and both contour types share one path, because all of them
                // keep their geometry in the Polygon point list.
                frmMaster.CAD_Daten_Temp[Nr].Polygon = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon;

                // The point storage receives a new array of LastIndex + 1 entries before the loop
                // fills it. The loop therefore writes into that new array rather than into
                // whatever array the assignment above brought along. With LastIndex 3 the array
                // has 4 entries, indices 0 to 3.
                frmMaster.CAD_Daten_Temp[Nr].Polygon.Points.P = new PUNKT[DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex + 1];

                // The loop bound is inclusive, because LastIndex is the index of the last point
                // and not a count.
                for (int i = 0; i <= DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex; i++)
                {

                    // Each pass fills the shared scratch point from the stored point plus the
                    // offset and then stores it at the same index in the slot.
                    Pkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[i].X + dx;
                    Pkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[i].Y + dy;
                    Pkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[i].Z;
                    frmMaster.CAD_Daten_Temp[Nr].Polygon.Points[i] = Pkt;

                }

                // The origin is the first shifted point, so this branch expects the list to hold
                // at least one point.
                frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Polygon.Points[0].X;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Polygon.Points[0].Y;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Polygon.Points[0].Z;
            }
            
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.PunkteListe)
            {
                // Same scheme as the polygon branch, applied to the separate PunkteListe structure
                // with its own LastIndex and Points.
                frmMaster.CAD_Daten_Temp[Nr].PunkteListe = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe;

                // Fresh storage sized from the stored list's LastIndex, so a list with LastIndex 0
                // gets exactly one entry.
                frmMaster.CAD_Daten_Temp[Nr].PunkteListe.Points.P = new PUNKT[DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.LastIndex + 1];

                // The inclusive bound visits indices 0 through LastIndex, matching the array size
                // allocated above.
                for (int i = 0; i <= DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.LastIndex; i++)
                {

                    Pkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[i].X + dx;
                    Pkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[i].Y + dy;
                    Pkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[i].Z;
                    frmMaster.CAD_Daten_Temp[Nr].PunkteListe.Points[i] = Pkt;

                }

                // The first point of the shifted list becomes the origin, so at least one point is
                // needed here as well.
                frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].PunkteListe.Points[0].X;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].PunkteListe.Points[0].Y;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].PunkteListe.Points[0].Z;
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.Punkt       || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.WFSMarker ||
                     DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.ALK_FLSTMarker || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.WFS_FPMarker)
            {
                // All four marker and point types keep a single Punkt, which is shifted directly.
                // This branch assigns no Origin, so Origin keeps the value it had after the
                // initial copy.
                frmMaster.CAD_Daten_Temp[Nr].Punkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].Punkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].Punkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.Z;
            }

            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.Area)
            {
                // An area shifts only its base point P1. It doesn't call the corner helper the way
                // the rectangle branch does, so any other rectangle fields keep their copied
                // values.
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
                // The shifted P1 serves as the area's origin without any flag check.
                frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z;
            }

            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.Text)
            {
                // Text also anchors on Rechteck.P1, shifted by the offset before the text-specific
                // corner helper runs.
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
                // The text corner helper receives the shifted rectangle plus the text's
                // MirrorFlag, cast to int and read from the slot seeded by the initial copy. Its
                // return value replaces the rectangle, so P1 is read below only after this call.
                frmMaster.CAD_Daten_Temp[Nr].Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinatenText(frmMaster.CAD_Daten_Temp[Nr].Rechteck, (int)frmMaster.CAD_Daten_Temp[Nr].GravurText.MirrorFlag);
                // Text always uses P1 as origin, with no Flag_BP choice as in the rectangle
                // branches.
                frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z;

            }

            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.Quadrat)
            {
                // A square follows the rectangle path exactly: shift P1, rebuild the corners, then
                // choose the origin from Flag_BP.
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z; 
                // As in the rectangle branch, the corners and the Mittelpunkt come from this call,
                // so it must follow the P1 update.
                frmMaster.CAD_Daten_Temp[Nr].Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(frmMaster.CAD_Daten_Temp[Nr].Rechteck);

                // Flag_BP 5 again selects the centre returned by the helper; otherwise the shifted
                // P1 is the origin.
                if (frmMaster.CAD_Daten_Temp[Nr].Rechteck.Flag_BP == 5)  //Mittelpunkt
                {
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Rechteck.Mittelpunkt.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Rechteck.Mittelpunkt.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Rechteck.Mittelpunkt.Z;
                }
                else
                {
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z;
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.Kreisbogen)
            {
                // Start point, end point and centre all receive the same offset, so the arc keeps
                // its radius and opening angle.
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endpunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endpunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endpunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Z;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z;
                // This arc type anchors its origin at the shifted start point, not at the centre
                // as the Bogen branch does.
                frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.X;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Y;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Z;
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.Kreisausschnitt)
            {
                // A sector shifts its three defining points together, just as the Kreisbogen
                // branch does.
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endpunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endpunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endpunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Z;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z;
                // The sector's origin is likewise its shifted start point.
                frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.X;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Y;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Z;
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.AbsMasz)
            {
                // Dimension objects store plain x/y pairs without Z, so only X and Y exist to
                // shift. Here both reference points move together, and the measured distance
                // between them is unchanged.
                frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1 + dx;
                frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1 + dy;

                frmMaster.CAD_Daten_Temp[Nr].Bemassung.x2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x2 + dx;
                frmMaster.CAD_Daten_Temp[Nr].Bemassung.y2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y2 + dy;

                // The origin takes the first dimension point. Origin.Z is not assigned in any
                // dimension branch and keeps the value from the initial copy.
                frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1;
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.Winkelmasz || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.WinkelmaszGen)
            {
                // Both angle-dimension variants shift their two points in the same way as an
                // absolute dimension.
                frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1 + dx;
                frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1 + dy;

                frmMaster.CAD_Daten_Temp[Nr].Bemassung.x2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x2 + dx;
                frmMaster.CAD_Daten_Temp[Nr].Bemassung.y2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y2 + dy;

                // The first shifted point becomes the origin, as in the absolute dimension branch.
                frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1;
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.Winkelmasz3P)
            {
                // The three-point angle dimension shifts all three points by the same offset, so
                // the angle they span stays the same.
                frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1 + dx;
                frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1 + dy;

                frmMaster.CAD_Daten_Temp[Nr].Bemassung.x2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x2 + dx;
                frmMaster.CAD_Daten_Temp[Nr].Bemassung.y2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y2 + dy;

                frmMaster.CAD_Daten_Temp[Nr].Bemassung.x3 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x3 + dx;
                frmMaster.CAD_Daten_Temp[Nr].Bemassung.y3 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y3 + dy;

                // The origin is again the first of the points.
                frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1;
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.Radialmasz)
            {
                // A radial dimension has only its first point shifted here. Any x2/y2 or x3/y3
                // values keep what the initial copy put in the slot.
                frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1 + dx;
                frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1 + dy;

                frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1;
            }

            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.Langloch)
            {
                // A slot first follows the rectangle path: shift P1 and rebuild the corners.
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
                // The slot outline is later derived from this rebuilt rectangle, so the call must
                // run before LanglochBerechnen below.
                frmMaster.CAD_Daten_Temp[Nr].Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(frmMaster.CAD_Daten_Temp[Nr].Rechteck);

                // Flag_BP 5 anchors the origin at the centre computed by the helper; otherwise the
                // shifted P1 is used.
                if (frmMaster.CAD_Daten_Temp[Nr].Rechteck.Flag_BP == 5) //Als Mittelpunkt eingegeben
                {
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Rechteck.Mittelpunkt.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Rechteck.Mittelpunkt.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Rechteck.Mittelpunkt.Z;
                }
                else
                {
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z;
                }
   
                // The slot geometry is recomputed from the final rebuilt rectangle and replaces
                // the slot's Langloch data, so the shape follows the moved rectangle.
                frmMaster.CAD_Daten_Temp[Nr].Langloch = MAGL.TrigonometrieGeometrie.LanglochBerechnen(frmMaster.CAD_Daten_Temp[Nr].Rechteck);
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.im_Hilfslinie || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.im_Kreuz)
            {

                // Helper lines and crosses share one branch. The type code is written back
                // explicitly so the slot keeps the matching one of the two.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.im_Hilfslinie)
                {
                    frmMaster.CAD_Daten_Temp[Nr].Typ = (int)e.im_Hilfslinie;
                }
                else
                {
                    frmMaster.CAD_Daten_Temp[Nr].Typ = (int)e.im_Kreuz;
                }
                // Both end points move by the same offset, so the direction and length stay as
                // they were.
                frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Z;
                frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Z;
                // The angle is recomputed in degrees from the unchanged end-point difference,
                // exactly as in the line branch.
                frmMaster.CAD_Daten_Temp[Nr].Gerade.GradWinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.X - frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.X, frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.Y - frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.Y) * 180.0 / System.Math.PI;

    // The midpoint is the average of the shifted end points. It is computed here, but neither
    // origin choice below reads it.
    frmMaster.CAD_Daten_Temp[Nr].Gerade.M.X = (frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.X + frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.X) / 2.0;
                frmMaster.CAD_Daten_Temp[Nr].Gerade.M.Y = (frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.Y + frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.Y) / 2.0;


                // For these types Flag_BP 1 selects P2 as origin; every other value, including 3,
                // uses P1.
                if (frmMaster.CAD_Daten_Temp[Nr].Gerade.Flag_BP == 1)
                {
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.Z;
                }
                else
                {
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.X; 
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.Z;
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.im_KreisHL)
            {
                // A circle helper line follows the Kreis branch: shift the centre and the start
                // point by the same offset, keeping the radius.
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z;

                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z;

                // The end point is set to the shifted start point, so both coincide just as for a
                // full circle.
                frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endpunkt = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt;

                // The circle's centre is the origin.
                frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.X;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Y;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Z;
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.Ellipse)
            {
                // An ellipse is defined by its centre M and the point P; shifting both by the same
                // offset keeps its axes and orientation.
                frmMaster.CAD_Daten_Temp[Nr].Ellipse.M.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].Ellipse.M.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].Ellipse.M.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Z;

                // P receives exactly the same offset as the centre, so its position relative to M
                // is unchanged.
                frmMaster.CAD_Daten_Temp[Nr].Ellipse.P.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].Ellipse.P.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].Ellipse.P.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P.Z;

                // The shifted centre is the ellipse's origin.
                frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Ellipse.M.X;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Ellipse.M.Y;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Ellipse.M.Z;
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.im_foPunkt)
            {
                // This type anchors on Rechteck.P1 with no corner recomputation, the same scheme
                // as the Area branch.
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
                // The shifted P1 is the origin, without any flag check.
                frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z;
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)e.im_Text)
            {
                // This text variant follows the Text branch: shift P1, then rebuild the corners
                // with the mirror flag.
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X + dx;
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y + dy;
                frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
                // The rectangle is rebuilt from the shifted P1 and the MirrorFlag held in the
                // slot, so this call must come before P1 is read for the origin.
                frmMaster.CAD_Daten_Temp[Nr].Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinatenText(frmMaster.CAD_Daten_Temp[Nr].Rechteck, (int)frmMaster.CAD_Daten_Temp[Nr].GravurText.MirrorFlag);
                // The origin is the shifted base point P1, just as for ordinary text.
                frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y;
                frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z;

            }
        }
    }
}
