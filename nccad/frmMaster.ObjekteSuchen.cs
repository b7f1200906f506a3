/*
 * Finds drawing objects of the current file that lie near a crosshair position and marks them as
 * selected. Objekte_suchen walks DAT.A.CAD_Daten for DAT.A.FileNr. It keeps only objects that are
 * visible, unmarked, on the active plane and in a group whose Gesperrt flag is false, then tests
 * each one by its shape. Outlines are cut into straight segments. Each segment is turned into a
 * box by MAGL.Vector.RechteckUmGeradeGenerieren using tolerance d and checked with
 * PunktImRechteck. Point-like objects are instead checked against a square of half-width d around
 * the crosshair. A hit appends the object index to DAT.A.Marked_Objects through the form's
 * Marked_Objects_Count and sets Markiert; some branches then return, while others let the scan go
 * on.
 */
using System;
using System.Windows.Forms;
using STRUDAT;
using MAGL;
using DAT;
using KOSY_MOVE;

namespace nccad
{
    public partial class frmMaster : Form
    {

        /// <summary>
        /// Takes the crosshair X and Y and the tolerance d, in the same coordinates as the stored
        /// geometry. Nothing is returned; the result is held in DAT.A.Marked_Objects,
        /// Marked_Objects_Count and the Markiert flags. Objects marked earlier are skipped, so a
        /// second call at the same spot can mark a further object lying under the crosshair.
        /// </summary>
        private void Objekte_suchen(double POSITION_FADENKREUZ_X, double POSITION_FADENKREUZ_Y, double d)
        {
            // Scratch values declared once and reused for every object and segment. gerade holds
            // the segment under test and Rechteck the box built around it. Bogen and Bogen1 hold
            // the two end arcs of a Langloch.
            STRUDAT.Strukturen.RECHTECK Rechteck = new STRUDAT.Strukturen.RECHTECK();
            STRUDAT.Strukturen.GERADE gerade = new STRUDAT.Strukturen.GERADE();
            STRUDAT.Strukturen.KREISUNDBOGEN Bogen = new STRUDAT.Strukturen.KREISUNDBOGEN();
            STRUDAT.Strukturen.KREISUNDBOGEN Bogen1 = new STRUDAT.Strukturen.KREISUNDBOGEN();
            bool line_overlaps;
            // Number of chords used to approximate a circle or arc. It is a double so that 2π / i
            // and max / i divide in floating point. With 16 chords, a full circle is stepped in
            // π/8 (22.5°) increments.
            double i = 16;

            // Object slots run from 1 to CAD_Daten_Count inclusive, so slot 0 is never visited. An
            // empty file (count 0) skips the loop and marks nothing.
            for (int index = 1; index <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; index++)
            {
                // Objects on any plane other than the file's ActivePlane cannot be picked.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][index].EbeneNr != DAT.A.File_Data[DAT.A.FileNr].ActivePlane)
                    continue;

                // Hidden objects are ignored, as are objects whose group entry has Gesperrt set.
                // That entry is looked up by the object's Technologie.Group together with the
                // active plane.
                if ((DAT.A.CAD_Daten[DAT.A.FileNr][index].Visible == true) && (DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][index].Technologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Gesperrt == false))
                {
                    // Skipping objects that are already marked keeps an index from entering
                    // Marked_Objects twice. It also means every later Markiert test inside a
                    // branch can only be true if the object was marked during this call.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert == false)
                    {

                        // A straight line is tested as a single segment.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Gerade)
                        {
                            // The hit test used by every outline branch: build a box from the
                            // segment and d, then check whether the crosshair point lies inside
                            // it.
                            Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(DAT.A.CAD_Daten[DAT.A.FileNr][index].Gerade, d);
                            line_overlaps = MAGL.Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                            if (line_overlaps == true)
                            {
                                // Recording a hit is a fixed sequence. The count goes up first,
                                // then IncMarked_Objects receives the array by ref along with the
                                // new count, and only then is the index stored at that count.
                                // Because of this order, the write uses whatever array
                                // IncMarked_Objects leaves in place. For example, with a count of
                                // 2 the object index goes into slot 3.
                                Marked_Objects_Count++;
                                IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                // Returning here stops the scan, so no later object is examined in
                                // this call.
                                return;
                            }
                        }

                        // Both rectangle types are tested as four segments forming the closed loop
                        // P1–P3, P3–P2, P2–P4, P4–P1 through the stored corners. The first edge
                        // that hits marks the object and returns.
                        if ((DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Rechteck) || (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Rechtteck90Grad))
                        {
                            // Whole points are assigned to gerade here, so each edge takes its X,
                            // Y and Z from the rectangle itself rather than from an earlier
                            // object.
                            gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P1;
                            gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P3;
                            Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(gerade, d);
                            line_overlaps = MAGL.Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                            if (line_overlaps == true)
                            {
                                Marked_Objects_Count++;
                                IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                return;
                            }
                            gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P3;
                            gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P2;
                            Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(gerade, d);
                            line_overlaps = MAGL.Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                            if (line_overlaps == true)
                            {
                                Marked_Objects_Count++;
                                IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                return;
                            }
                            gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P2;
                            gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P4;
                            Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(gerade, d);
                            line_overlaps = MAGL.Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                            if (line_overlaps == true)
                            {
                                Marked_Objects_Count++;
                                IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                return;
                            }
                            // Closing edge back to P1, which completes the loop.
                            gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P4;
                            gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P1;
                            Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(gerade, d);
                            line_overlaps = MAGL.Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                            if (line_overlaps == true)
                            {
                                Marked_Objects_Count++;
                                IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                return;
                            }
                        }

                        // A circle is replaced by a 16-sided polygon whose vertices lie on the
                        // circle. The crosshair counts as a hit when it falls in the box of any of
                        // these chords.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Kreis)
                        {
                            // Radius is read once and used for every vertex and for the closing
                            // point.
                            double Radius = DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.Radius;
                            // The first chord starts at angle 0, which is the point to the right
                            // of the centre M.
                            gerade.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.M.X + Radius;
                            gerade.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.M.Y;
                            // The first sample is one step along, at 2π/16 ≈ 0.393 rad.
                            double angle = (2 * Math.PI) / i;
                            // The loop builds chords ending at π/8, 2π/8, … up to 15π/8. The
                            // sixteenth chord, back to the start point, is handled after the loop.
                            while (angle < 2 * Math.PI)
                            {
                                gerade.P2.Y = (Math.Sin(angle) * Radius) + DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.M.Y;
                                gerade.P2.X = (Math.Cos(angle) * Radius) + DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.M.X;
                                Rechteck = Vector.RechteckUmGeradeGenerieren(gerade, d);
                                line_overlaps = Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                                if (line_overlaps == true)
                                {
                                    Marked_Objects_Count++;
                                    IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                    DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                    DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                    // break only leaves the chord loop, not the method. The search
                                    // then skips the closing chord and goes on with later objects.
                                    break;
                                }
                                // Each chord begins where the previous one ended, so the chords
                                // form one connected outline.
                                gerade.P1 = gerade.P2;
                                angle = angle + ((2 * Math.PI) / i);
                            }
                            // Closing chord from the last sample back to angle 0. The Markiert
                            // check below keeps a hit already recorded in the loop from being
                            // recorded a second time.
                            gerade.P2.X = DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.M.X + Radius;
                            gerade.P2.Y = DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.M.Y;
                            Rechteck = Vector.RechteckUmGeradeGenerieren(gerade, d);
                            line_overlaps = Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                            if (line_overlaps == true && DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert == false)
                            {
                                Marked_Objects_Count++;
                                IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                return;
                            }
                        }

                        // An arc is walked from Startwinkel towards decreasing angles in 16 equal
                        // steps, with angles in radians as Math.Sin and Math.Cos expect.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Bogen)
                        {
                            // The first chord starts at the stored Startpunkt; every later vertex
                            // is computed from M, Radius and the current angle.
                            gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.Startpunkt;
                            double Radius = DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.Radius;
                            double max;
                            double angle;
                            // max is the sweep from Startwinkel down to Endwinkel. Example:
                            // Startwinkel π/2 and Endwinkel 0 give max = π/2 and a step of π/32.
                            // In the other direction, Startwinkel 0 and Endwinkel π/2 give max =
                            // 2π − π/2 + 0 = 3π/2. The walk then wraps below 0 and ends at −3π/2,
                            // which points the same way as π/2.
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.Startwinkel > DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.Endwinkel)
                            {
                                max = DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.Startwinkel - DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.Endwinkel;
                                angle = max / i;
                            }
                            else
                            {
                                // Equal start and end angles also land in this branch and give max
                                // = 2π, a full turn.
                                max = 2 * Math.PI - DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.Endwinkel + DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.Startwinkel;
                                angle = max / i;
                            }
                            // angle is the sweep covered so far and wi is the absolute angle of
                            // the next vertex. Both start one step in, at Startwinkel − max/16.
                            double wi = DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.Startwinkel - angle;

                            // Covered sweeps of step, 2·step, … 15·step give 15 chords; the
                            // sixteenth, up to the exact Endwinkel point, follows below the loop.
                            while (angle < max)
                            {
                                gerade.P2.Y = (Math.Sin(wi) * Radius) + DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.M.Y;
                                gerade.P2.X = (Math.Cos(wi) * Radius) + DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.M.X;
                                Rechteck = Vector.RechteckUmGeradeGenerieren(gerade, d);
                                line_overlaps = Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                                if (line_overlaps == true)
                                {
                                    Marked_Objects_Count++;
                                    IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                    DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                    DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                    // This branch never returns, so after a hit the scan still
                                    // moves on to later objects.
                                    break;
                                }
                                // Advance one step: the covered sweep grows by max/16 while the
                                // vertex angle shrinks by the same amount.
                                gerade.P1 = gerade.P2;
                                angle = angle + (max / i);
                                wi = wi - (max / i);
                            }
                            // Last chord from the final sample to the end point at Endwinkel.
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert == false)
                            {
                                // The last vertex is computed from Endwinkel rather than taken
                                // from a stored end point. No return follows a hit here either.
                                gerade.P2.Y = (Math.Sin(DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.Endwinkel) * Radius) + DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.M.Y;
                                gerade.P2.X = (Math.Cos(DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.Endwinkel) * Radius) + DAT.A.CAD_Daten[DAT.A.FileNr][index].KreisBogen.M.X;
                                Rechteck = Vector.RechteckUmGeradeGenerieren(gerade, d);
                                line_overlaps = Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                                if (line_overlaps == true)
                                {
                                    Marked_Objects_Count++;
                                    IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                    DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                    DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                }
                            }
                        }

                        // Polygons, the two one-sided dimension types and DrahtModel are tested as
                        // an open chain of segments between consecutive points.
                        if ((DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Polygon) || (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.EinseitigeBemassungLinks) || (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.EinseitigeBemassungRechts) || (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.DrahtModel))
                        {
                            // a stops at LastIndex − 1 so that Points[a + 1] reaches the last used
                            // point. No segment runs from the last point back to the first.
                            // Example: LastIndex 3 gives segments 0–1, 1–2 and 2–3, while
                            // LastIndex 0 gives none and the object cannot be hit.
                            for (int a = 0; a < DAT.A.CAD_Daten[DAT.A.FileNr][index].Polygon.LastIndex; a++)
                            {
                                // Z is copied as well, although only the crosshair's X and Y take
                                // part in the hit test.
                                gerade.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][index].Polygon.Points[a].X;
                                gerade.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][index].Polygon.Points[a].Y;
                                gerade.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][index].Polygon.Points[a].Z;
                                gerade.P2.X = DAT.A.CAD_Daten[DAT.A.FileNr][index].Polygon.Points[a + 1].X;
                                gerade.P2.Y = DAT.A.CAD_Daten[DAT.A.FileNr][index].Polygon.Points[a + 1].Y;
                                gerade.P2.Z = DAT.A.CAD_Daten[DAT.A.FileNr][index].Polygon.Points[a + 1].Z;
                                Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(gerade, d);
                                line_overlaps = MAGL.Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                                if (line_overlaps == true)
                                {
                                    Marked_Objects_Count++;
                                    IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                    DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                    DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                    // The first segment that hits marks the object. There is no
                                    // return, so later objects are still checked.
                                    break;
                                }
                            }
                        }

                        // Single-point object types are hit when their Punkt lies in a square of
                        // half-width d around the crosshair.
                        if ((DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Punkt) || (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.NullPunkt) || (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Nesting) || (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Geometrisches_Element))
                        {
                            // The bounds are inclusive. Example: crosshair (10, 5) with d 0.5
                            // accepts X from 9.5 to 10.5 and Y from 4.5 to 5.5.
                            double xd1 = POSITION_FADENKREUZ_X - d;
                            double xd2 = POSITION_FADENKREUZ_X + d;
                            double yd1 = POSITION_FADENKREUZ_Y - d;
                            double yd2 = POSITION_FADENKREUZ_Y + d;
                            if ((DAT.A.CAD_Daten[DAT.A.FileNr][index].Punkt.X >= xd1 && DAT.A.CAD_Daten[DAT.A.FileNr][index].Punkt.X <= xd2) && (DAT.A.CAD_Daten[DAT.A.FileNr][index].Punkt.Y >= yd1 && DAT.A.CAD_Daten[DAT.A.FileNr][index].Punkt.Y <= yd2))
                            {
                                Marked_Objects_Count++;
                                IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                return;
                            }
                        }

                        // A point list is hit when any of its points falls in the d-square. A hit
                        // ends the point loop only, and the scan continues with later objects.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Punkte)
                        {
                            double xd1 = POSITION_FADENKREUZ_X - d;
                            double xd2 = POSITION_FADENKREUZ_X + d;
                            double yd1 = POSITION_FADENKREUZ_Y - d;
                            double yd2 = POSITION_FADENKREUZ_Y + d;
                            // Unlike the polygon loop, this loop includes LastIndex, because each
                            // point is tested on its own rather than paired with the next.
                            for (int a = 0; a <= DAT.A.CAD_Daten[DAT.A.FileNr][index].PunkteListe.LastIndex; a++)
                            {
                                if ((DAT.A.CAD_Daten[DAT.A.FileNr][index].PunkteListe.Points[a].X >= xd1 && DAT.A.CAD_Daten[DAT.A.FileNr][index].PunkteListe.Points[a].X <= xd2) && (DAT.A.CAD_Daten[DAT.A.FileNr][index].PunkteListe.Points[a].Y >= yd1 && DAT.A.CAD_Daten[DAT.A.FileNr][index].PunkteListe.Points[a].Y <= yd2))
                                {
                                    Marked_Objects_Count++;
                                    IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                    DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                    DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                    break;
                                }
                            }
                        }

                        else if ((DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Text) || (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Text_Feld))
                        {
                            // Text objects are picked only through Rechteck.P1, using the same
                            // inclusive d-square. A crosshair elsewhere on the text area does not
                            // hit.
                            double xd1 = POSITION_FADENKREUZ_X - d;
                            double xd2 = POSITION_FADENKREUZ_X + d;
                            double yd1 = POSITION_FADENKREUZ_Y - d;
                            double yd2 = POSITION_FADENKREUZ_Y + d;
                            if ((DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P1.X >= xd1 && DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P1.X <= xd2) && (DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P1.Y >= yd1 && DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P1.Y <= yd2))
                            {
                                Marked_Objects_Count++;
                                IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                return;
                            }
                        }

                        // Quadrat, Rechteck_Abgerundet and Linear use the same four-edge loop as
                        // the rectangle branch above, and each edge hit returns at once.
                        if ((DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Quadrat) || (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Rechteck_Abgerundet) || (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Linear))
                        {
                            gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P1;
                            gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P3;
                            Rechteck = Vector.RechteckUmGeradeGenerieren(gerade, d);
                            line_overlaps = Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                            if (line_overlaps == true)
                            {
                                Marked_Objects_Count++;
                                IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                return;
                            }
                            gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P3;
                            gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P2;
                            Rechteck = Vector.RechteckUmGeradeGenerieren(gerade, d);
                            line_overlaps = Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                            if (line_overlaps == true)
                            {
                                Marked_Objects_Count++;
                                IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                return;
                            }
                            gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P2;
                            gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P4;
                            Rechteck = Vector.RechteckUmGeradeGenerieren(gerade, d);
                            line_overlaps = Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                            if (line_overlaps == true)
                            {
                                Marked_Objects_Count++;
                                IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                return;
                            }
                            gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P4;
                            gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][index].Rechteck.P1;
                            Rechteck = Vector.RechteckUmGeradeGenerieren(gerade, d);
                            line_overlaps = Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                            if (line_overlaps == true)
                            {
                                Marked_Objects_Count++;
                                IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                return;
                            }

                        }

                        else if ((DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Bemassung_in_X_Richtung) || (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Bemassung_in_Y_Richtung) || (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Bemassung_in_X_und_Y_Richtung) || (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Bemassung_in__Delta_Richtung) || (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Bemassung_in_Polar_Richtung))
                        {
                            // Dimension objects are picked only through their first point, x1 and
                            // y1, using the inclusive d-square.
                            double xd1 = POSITION_FADENKREUZ_X - d;
                            double xd2 = POSITION_FADENKREUZ_X + d;
                            double yd1 = POSITION_FADENKREUZ_Y - d;
                            double yd2 = POSITION_FADENKREUZ_Y + d;
                            if ((DAT.A.CAD_Daten[DAT.A.FileNr][index].Bemassung.x1 >= xd1 && DAT.A.CAD_Daten[DAT.A.FileNr][index].Bemassung.x1 <= xd2) && (DAT.A.CAD_Daten[DAT.A.FileNr][index].Bemassung.y1 >= yd1 && DAT.A.CAD_Daten[DAT.A.FileNr][index].Bemassung.y1 <= yd2))
                            {
                                Marked_Objects_Count++;
                                IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                return;
                            }
                        }

                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Langloch)
                        {
                            // A Langloch is tested as two straight sides, SP1–EP2 and EP1–SP2,
                            // followed by two end arcs, SP1 to EP1 and SP2 to EP2. Only X and Y
                            // are copied from the Langloch points, so Z is set to 0 on every
                            // vertex.
                            gerade.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][index].Langloch.SP1.X;
                            gerade.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][index].Langloch.SP1.Y;
                            gerade.P1.Z = 0;
                            gerade.P2.X = DAT.A.CAD_Daten[DAT.A.FileNr][index].Langloch.EP2.X;
                            gerade.P2.Y = DAT.A.CAD_Daten[DAT.A.FileNr][index].Langloch.EP2.Y;
                            gerade.P2.Z = 0;

                            Rechteck = Vector.RechteckUmGeradeGenerieren(gerade, d);
                            line_overlaps = Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                            if (line_overlaps == true)
                            {
                                Marked_Objects_Count++;
                                IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                return;
                            }
                            // Second straight side, EP1 to SP2; a hit on either straight side
                            // returns.
                            gerade.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][index].Langloch.EP1.X;
                            gerade.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][index].Langloch.EP1.Y;
                            gerade.P1.Z = 0;
                            gerade.P2.X = DAT.A.CAD_Daten[DAT.A.FileNr][index].Langloch.SP2.X;
                            gerade.P2.Y = DAT.A.CAD_Daten[DAT.A.FileNr][index].Langloch.SP2.Y;
                            gerade.P2.Z = 0;
                            Rechteck = Vector.RechteckUmGeradeGenerieren(gerade, d);
                            line_overlaps = Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                            if (line_overlaps == true)
                            {
                                Marked_Objects_Count++;
                                IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                return;
                            }
                            // First end arc from SP1 to EP1 with Zentriwinkel 180. The walk below
                            // reads M, Radius, Startwinkel and Endwinkel from the arc returned by
                            // BogenAusP1P2Winkel.
                            Bogen.Startpunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][index].Langloch.SP1.X;
                            Bogen.Startpunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][index].Langloch.SP1.Y;
                            Bogen.Startpunkt.Z = 0;
                            Bogen.Endpunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][index].Langloch.EP1.X;
                            Bogen.Endpunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][index].Langloch.EP1.Y;
                            Bogen.Endpunkt.Z = 0;
                            Bogen.Zentriwinkel = 180;
                            Bogen = MAGL.TrigonometrieGeometrie.BogenAusP1P2Winkel(Bogen);
                            gerade.P1 = Bogen.Startpunkt;
                            double Radius = Bogen.Radius;
                            double max;
                            double angle;
                            // Same sweep calculation and 16-step walk as the Bogen branch, applied
                            // here to the derived arc.
                            if (Bogen.Startwinkel > Bogen.Endwinkel)
                            {
                                max = Bogen.Startwinkel - Bogen.Endwinkel;
                                angle = max / i;
                            }
                            else
                            {
                                max = 2 * Math.PI - Bogen.Endwinkel + Bogen.Startwinkel;
                                angle = max / i;
                            }
                            // As in the Bogen branch, wi starts one step below Startwinkel and
                            // moves down by max/16 per chord.
                            double wi = Bogen.Startwinkel - angle;
                            while (angle < max)
                            {
                                gerade.P2.Y = (Math.Sin(wi) * Radius) + Bogen.M.Y;
                                gerade.P2.X = (Math.Cos(wi) * Radius) + Bogen.M.X;
                                Rechteck = Vector.RechteckUmGeradeGenerieren(gerade, d);
                                line_overlaps = Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                                if (line_overlaps == true)
                                {
                                    Marked_Objects_Count++;
                                    IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                    DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                    DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                    // break ends this half arc only; the second half arc is then
                                    // skipped because the object is already marked.
                                    break;
                                }
                                gerade.P1 = gerade.P2;
                                angle = angle + (max / i);
                                wi = wi - (max / i);
                            }
                            // Final chord up to the Endwinkel point of the first end arc. It is
                            // tested only when nothing has been hit so far.
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert == false)
                            {
                                gerade.P2.Y = (Math.Sin(Bogen.Endwinkel) * Radius) + Bogen.M.Y;
                                gerade.P2.X = (Math.Cos(Bogen.Endwinkel) * Radius) + Bogen.M.X;
                                Rechteck = Vector.RechteckUmGeradeGenerieren(gerade, d);
                                line_overlaps = Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                                if (line_overlaps == true)
                                {
                                    Marked_Objects_Count++;
                                    IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                    DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                    DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                }
                            }
                            // Second end arc, from SP2 to EP2. Radius, max, angle, wi and
                            // gerade.P1 are all reassigned before use, so no walk state carries
                            // over from the first arc.
                            Bogen1.Startpunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][index].Langloch.SP2.X;
                            Bogen1.Startpunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][index].Langloch.SP2.Y;
                            Bogen1.Startpunkt.Z = 0;
                            Bogen1.Endpunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][index].Langloch.EP2.X;
                            Bogen1.Endpunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][index].Langloch.EP2.Y;
                            Bogen1.Endpunkt.Z = 0;
                            Bogen1.Zentriwinkel = 180;
                            Bogen1 = MAGL.TrigonometrieGeometrie.BogenAusP1P2Winkel(Bogen1);
                            gerade.P1 = Bogen1.Startpunkt;
                            Radius = Bogen1.Radius;
                            if (Bogen1.Startwinkel > Bogen1.Endwinkel)
                            {
                                max = Bogen1.Startwinkel - Bogen1.Endwinkel;
                                angle = max / i;
                            }
                            else
                            {
                                max = 2 * Math.PI - Bogen1.Endwinkel + Bogen1.Startwinkel;
                                angle = max / i;
                            }
                            wi = Bogen1.Startwinkel - angle;
                            // Neither arc walk returns on a hit, so a hit on an end arc lets the
                            // scan continue with later objects.
                            while (angle < max && DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert == false)
                            {
                                gerade.P2.Y = (Math.Sin(wi) * Radius) + Bogen1.M.Y;
                                gerade.P2.X = (Math.Cos(wi) * Radius) + Bogen1.M.X;
                                Rechteck = Vector.RechteckUmGeradeGenerieren(gerade, d);
                                line_overlaps = Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                                if (line_overlaps == true)
                                {
                                    Marked_Objects_Count++;
                                    IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                    DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                    DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                    break;
                                }
                                gerade.P1 = gerade.P2;
                                angle = angle + (max / i);
                                wi = wi - (max / i);
                            }
                            // Closing chord to the Endwinkel point of the second end arc; this is
                            // the last test for this Langloch.
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert == false)
                            {
                                gerade.P2.Y = (Math.Sin(Bogen1.Endwinkel) * Radius) + Bogen1.M.Y;
                                gerade.P2.X = (Math.Cos(Bogen1.Endwinkel) * Radius) + Bogen1.M.X;
                                Rechteck = Vector.RechteckUmGeradeGenerieren(gerade, d);
                                line_overlaps = Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                                if (line_overlaps == true)
                                {
                                    Marked_Objects_Count++;
                                    IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                    DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                    DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                }
                            }
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][index].Typ == STRUDAT.Strukturen.enObjekttype.Ellipse)
                        {
                            // The semi-axes are the distances between centre M and point P along
                            // each axis, so the ellipse is treated as axis-aligned. Example: M (0,
                            // 0) and P (4, 2) give a = 4 and b = 2, a start vertex of (4, 0) and a
                            // 90° vertex of (0, 2).
                            double a = Math.Abs(DAT.A.CAD_Daten[DAT.A.FileNr][index].Ellipse.M.X - DAT.A.CAD_Daten[DAT.A.FileNr][index].Ellipse.P.X);
                            double b = Math.Abs(DAT.A.CAD_Daten[DAT.A.FileNr][index].Ellipse.M.Y - DAT.A.CAD_Daten[DAT.A.FileNr][index].Ellipse.P.Y);
                            gerade.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][index].Ellipse.M.X + a;
                            gerade.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][index].Ellipse.M.Y;
                            // 359 chords at 1° steps, with degrees converted to radians for Sin
                            // and Cos. This is much finer than the 16 chords used for circles. The
                            // 360th chord, back to the start, follows the loop.
                            for (int ie = 1; ie < 360; ie++)
                            {
                                gerade.P2.Y = (Math.Sin((ie * Math.PI) / 180) * b) + DAT.A.CAD_Daten[DAT.A.FileNr][index].Ellipse.M.Y;
                                gerade.P2.X = (Math.Cos((ie * Math.PI) / 180) * a) + DAT.A.CAD_Daten[DAT.A.FileNr][index].Ellipse.M.X;
                                Rechteck = Vector.RechteckUmGeradeGenerieren(gerade, d);
                                line_overlaps = Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                                if (line_overlaps == true)
                                {
                                    Marked_Objects_Count++;
                                    IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                    DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                    DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                    // A hit ends the chord loop only. The Markiert check on the
                                    // closing chord then skips it, and the scan continues with
                                    // later objects.
                                    break;
                                }
                                gerade.P1 = gerade.P2;
                            }
                            // Closing chord back to the start vertex (M.X + a, M.Y); only a hit
                            // here returns from the method.
                            gerade.P2.X = DAT.A.CAD_Daten[DAT.A.FileNr][index].Ellipse.M.X + a;
                            gerade.P2.Y = DAT.A.CAD_Daten[DAT.A.FileNr][index].Ellipse.M.Y;
                            Rechteck = Vector.RechteckUmGeradeGenerieren(gerade, d);
                            line_overlaps = Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                            if (line_overlaps == true && DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert == false)
                            {
                                Marked_Objects_Count++;
                                IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                DAT.A.Marked_Objects[Marked_Objects_Count] = index;
                                DAT.A.CAD_Daten[DAT.A.FileNr][index].Markiert = true;
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns CAD_Daten_Count of the current file by counting from 1 up to that value, or 0
        /// when the count is zero or negative. Plane, visibility and marks are not considered.
        /// Example: a count of 5 returns 5, and a count of −1 returns 0.
        /// </summary>
        private int CAD_Objekte_in_Datei_zaehlen()
        {
            int result = 0;
            // Uses the same 1-based range as the scan in Objekte_suchen, so both methods see the
            // same set of slots.
            for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
            {
                result++;
            }
            return result;
        }
    }
}
