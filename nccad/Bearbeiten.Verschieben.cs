/*
 * Moves one drawing object of the current file by dx and dy, changing the stored record in place
 * inside DAT.A.CAD_Daten[DAT.A.FileNr]. The object's Typ code picks which coordinate fields get
 * the offset. Fields derived from them, such as rectangle corners, line angle and midpoint or the
 * Langloch data, are then computed again through TrigonometrieGeometrie, and Origin is set to a
 * chosen reference point. The offset applies only to X and Y; no Z coordinate is shifted. A Typ
 * that no branch names leaves the record unchanged, and the single-point types also write their
 * new position into frmMaster.ZeichBezugX/Y.
 */
namespace nccad {
    using MAGL;

    internal partial class Bearbeiten {
        /// <summary>
        /// Objektnummer indexes the record in the current file's list, and dx and dy are added, not
        /// assigned. A call with 0, 0 therefore leaves positions where they are, but branches that
        /// rebuild derived fields or reset Origin still do so. Nothing is returned; callers see the
        /// result only through the shared data.
        /// </summary>
        public static void CAD_Objekt_Verschieben(int Objektnummer, double dx, double dy) {
            // Scratch point for the polygon and point-list loops: each vertex is rebuilt in it
            // from the old values plus the offset and then written back into its slot in Points.
            STRUDAT.Strukturen.PUNKT zwPunkt = new STRUDAT.Strukturen.PUNKT();

            // Typ 3 and 51 take the same path as Typ 9 and 17 further down: only the anchor P1 is
            // shifted and the rest of the rectangle is derived from it. Example: P1 (10, 20) with
            // dx 5 and dy -3 becomes (15, 17).
            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 3 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 51) {
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X += dx;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y += dy;
                // Z is assigned to itself here and in the matching lines below, so the move stays
                // in the XY plane.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
                // Corners are recomputed only after P1 has moved; run earlier, the helper would
                // work from the old anchor. The whole Rechteck is replaced by the value the helper
                // returns.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck);
                // Flag_BP 5 puts Origin on the rectangle's Mittelpunkt, any other value on P1;
                // both are read from the Rechteck that GetEckKoordinaten returned.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Flag_BP  == 5) {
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
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 2) {
                // Typ 2: both ends of the line get the same offset, so the difference P2 minus P1
                // is the same after the move as before.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.X += dx;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Y += dy;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Z;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.X += dx;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Y += dy;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Z;
                // The angle is rebuilt from the difference P2 minus P1, which the shift does not
                // change. The DrehWink result is scaled by 180/π, so a value of π/2 is stored as
                // 90.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.GradWinkel = (TrigonometrieGeometrie.DrehWink(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.X - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Y - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Y) * 180.0) / System.Math.PI;
                // Midpoint is the average of the two ends: P1 (2, 4) and P2 (8, 10) give M (5, 7).
                // Only M.X and M.Y are written; M.Z keeps whatever it held and is still copied
                // into Origin.Z below.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.M.X = (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.X + DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.X) / 2.0;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.M.Y = (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Y + DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Y) / 2.0;
                // Flag_BP 3 anchors Origin on the new midpoint, any other value on P1; this code
                // differs from the 5 tested in the rectangle branches and the 1 tested for Typ
                // 103/104.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.Flag_BP  == 3) {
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
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 4) {
                // Typ 4 shifts only the centre M and the Startpunkt.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X += dx;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y += dy;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.X += dx;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y += dy;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z;
                // Endpunkt is not offset on its own: it is assigned the shifted Startpunkt, so
                // after the move both hold the same point whatever Endpunkt held before.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt;
                // Origin follows the moved centre for this type.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z;
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 5) {
                // Typ 5 moves start, end and centre by the same offset, so the distances between
                // these three points stay as they were.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.X += dx;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y += dy;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.X += dx;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Y += dy;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Z;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X += dx;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y += dy;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z;
                // Origin is placed on the centre M after all three points have moved.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z;
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 10 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 11) {
                // Typ 10 and 11 move the same three points as Typ 5 but anchor Origin on the
                // Startpunkt instead of the centre.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.X += dx;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y += dy;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.X += dx;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Y += dy;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Z;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X += dx;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y += dy;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z;
                // Origin takes the already shifted Startpunkt, so it moves by exactly dx and dy
                // like the other points.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.X;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z;
            }
            else {
                // The remaining types are tested inside this else; a Typ that none of the inner
                // tests matches falls through with no change and no error. index is shared by the
                // two vertex loops below.
                int index;
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 6) {
                    // The loop runs from 0 through LastIndex inclusive, so a LastIndex of 3 moves
                    // four vertices; slots after LastIndex are not touched.
                    for (index = 0; index <= DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex; index++) {
                        // X and Y get the offset while Z is copied from the old vertex, then the
                        // rebuilt point replaces the entry.
                        zwPunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[index].X + dx;
                        zwPunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[index].Y + dy;
                        zwPunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[index].Z;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[index] = zwPunkt;
                    }
                    // Origin goes to the first vertex, read after the loop so it already carries
                    // the shift.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[0].X;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[0].Y;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[0].Z;
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 12 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 25 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 28 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 200) {
                    // Typ 12, 25, 28 and 200 hold one position in Punkt. This branch does not set
                    // Origin at all.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.X += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.Y += dy;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.Z;
                    // The moved position is written to the static frmMaster.ZeichBezugX/Y instead;
                    // this is the only branch that changes state outside the record, and only X
                    // and Y are passed on.
                    frmMaster.ZeichBezugX = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.X;
                    frmMaster.ZeichBezugY = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.Y;
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 13) {
                    // Typ 13 repeats the polygon loop on PunkteListe, with the same inclusive
                    // LastIndex bound and the same reuse of zwPunkt.
                    for (index = 0; index <= DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.LastIndex; index++) {
                        zwPunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[index].X + dx;
                        zwPunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[index].Y + dy;
                        zwPunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[index].Z;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[index] = zwPunkt;
                    }
                    // Origin again goes to the first, already shifted point of the list.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[0].X;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[0].Y;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[0].Z;
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 7) {
                    // Typ 7 shifts only P1 and calls no corner helper; Origin then follows P1.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y += dy;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 8) {
                    // Typ 8 matches Typ 33 below: after P1 is shifted, the rectangle is rebuilt by
                    // GetEckKoordinatenText, which also receives GravurText.MirrorFlag cast to int
                    // as its second argument.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y += dy;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck = TrigonometrieGeometrie.GetEckKoordinatenText(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck, (int)DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].GravurText.MirrorFlag);
                    // Origin is read from P1 of the returned Rechteck; this branch has no Flag_BP
                    // choice.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 9) {
                    // Typ 9 follows the same steps as Typ 3 and 51: shift P1, rebuild the corners,
                    // then pick Origin by Flag_BP 5.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y += dy;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck);
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Flag_BP  == 5) {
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
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 19) {
                    // Typ 19 moves both points x1/y1 and x2/y2 of Bemassung; only their X and Y
                    // fields are changed.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1 += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1 += dy;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x2 += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y2 += dy;
                    // The Bemassung branches set only Origin.X and Origin.Y; Origin.Z keeps its
                    // earlier value.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1;
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 20 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 22) {
                    // Typ 20 and 22 get exactly the Typ 19 treatment.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1 += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1 += dy;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x2 += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y2 += dy;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1;
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 21) {
                    // Typ 21 carries a third point x3/y3, which gets the same offset so all three
                    // keep their positions relative to each other.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1 += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1 += dy;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x2 += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y2 += dy;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x3 += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y3 += dy;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1;
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 23) {
                    // Typ 23 shifts x1/y1 alone and anchors Origin there.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1 += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1 += dy;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1;
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 17) {
                    // Typ 17 runs the Typ 9 steps and then one more.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y += dy;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck);
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Flag_BP  == 5) {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Mittelpunkt.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Mittelpunkt.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Mittelpunkt.Z;
                    }
                    else {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
                    }
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Langloch = TrigonometrieGeometrie.LanglochBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck);
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 104 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 103) {
                    // Typ 103 and 104 get dx and dy added to P1 and P2.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.X += dx;
                    // Unlike Typ 2, no Z line stands here, so P1.Z and P2.Z are left alone; M.Z is
                    // not written either, and Origin.Z below comes from P1.Z or P2.Z.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Y += dy;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.X += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Y += dy;
                    // The angle and midpoint are computed again from the shifted values. Both
                    // ends get the same dx/dy, so the angle is the same as before.
                    // Flag_BP 1 puts Origin on P2, and any other value puts it on P1.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.GradWinkel = (TrigonometrieGeometrie.DrehWink(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.X - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Y - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Y) * 180.0) / System.Math.PI;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.M.X = (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.X + DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.X) / 2.0;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.M.Y = (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Y + DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Y) / 2.0;
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.Flag_BP  == 1) {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Z;
                    }
                    else {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Z;
                    }
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 18) {
                    // Typ 18 shifts the centre M and the second point P together, so the vector
                    // from M to P is unchanged. Example: M (0, 0) and P (4, 1) with dx 2 and dy 2
                    // become M (2, 2) and P (6, 3); the difference is still (4, 1).
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.X += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Y += dy;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Z;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P.X += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P.Y += dy;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P.Z;
                    // Origin is placed on the moved centre.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.X;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Y;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Z;
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 30) {
                    // Typ 30 is handled like Typ 7: P1 is shifted with no corner rebuild and
                    // Origin follows it.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y += dy;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 33) {
                    // Typ 33 matches Typ 8: shift P1, rebuild the corners with
                    // GetEckKoordinatenText and the MirrorFlag, then put Origin on P1.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X += dx;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y += dy;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck = TrigonometrieGeometrie.GetEckKoordinatenText(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck, (int)DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].GravurText.MirrorFlag);
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z;
                }
            }
        }
    }
}
