/*
 * Moves one construction point of a stored CAD object from a source point to a target point, then
 * recomputes the data derived from it. The element type picks the branch: the ends of a line, a
 * point on a circle, the start, end or centre of an arc, cylinder or frustum, a corner of an
 * axis-aligned rectangle, a vertex of a polygon or point list, the X of a horizontal or vertical
 * line, the point of an ellipse, or the shift of a zero point. Each branch edits a working value,
 * checks whether the move would collapse the geometry, and writes back only if it does not.
 * Polygon and point-list vertices are edited in the shared buffer frmMaster.Stuetzpunkte_Polygon
 * and copied back afterwards.
 */
using System;
using System.Windows.Forms;

using REC = STRUDAT.Strukturen.RECHTECK;
using KREIS = STRUDAT.Strukturen.KREISUNDBOGEN;
using PKT = STRUDAT.Strukturen.PUNKT;
using CADDAT = STRUDAT.Strukturen.CAD_DATEN;
using ELLIPS = STRUDAT.Strukturen.ELLIPSE;
using GER = STRUDAT.Strukturen.GERADE;
using POLY = STRUDAT.Strukturen.POLYGON;
using LANGLOCH = STRUDAT.Strukturen.LANGLOCH;
using DialogResult = System.Windows.Forms.DialogResult;
using DXFAPI = System.Int32;
using DAT;
using STRUDAT.Strukturen;
using TrigonometrieGeometrie = MAGL.TrigonometrieGeometrie;
using MATH = System.Math;


namespace nccad
{
    internal partial class Bearbeiten
    {
        /// <summary>
        /// Works on DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer], so FileNr must already select the
        /// open file and Objektnummer must be a valid index in it. Arcs, cylinders and frustums
        /// ignore vonPunkt and read frmMaster.MoveFlag instead, so the caller must set that flag
        /// before calling. MyForm is used only for the undo snapshot and its undo button.
        /// </summary>
        public static void CAD_Konstruktionspunkt_verschieben(int Objektnummer, PKT vonPunkt, PKT nachPunkt,
                                                              frmMaster MyForm)
        {
            // Working copies that are edited and stored back into the element. bogenTemp is shared
            // by the circle, arc and cylinder branches.
            GER ger = new GER(), geraeteTemp = new GER();
            REC rec = new REC();
            KREIS bogenTemp = new KREIS();
            ELLIPS ellipse = new ELLIPS();
            // For arcs and cylinders, ay first holds the end angle and is then overwritten with
            // the Y offset of the computed end point.
            double startX, startY, endX, endY, M_X, M_Y, dx, dy, r;
            double ax = 0, ay = 0;
            // Stays true unless a branch finds that the move would make two defining points
            // coincide. It gates every recomputation and write-back.
            bool moveStuezte = true;
            // n is the index of the vertex being moved. If no vertex matches vonPunkt it stays 0,
            // so the first vertex is then the one that is replaced.
            int n = 0, nn = 0;
            bool nachPunktGefunden = false;
            int k, kk;
            bool move_OK;

            // Object 0 never gets an undo snapshot. For every other object the state is saved
            // before any field is changed, so undo restores the pre-move geometry.
            if (Objektnummer != 0)
            {
                // The undo button is enabled only when saving succeeded. A failed save leaves the
                // button as it was, and the move still goes ahead.
                move_OK = MyForm.Undo_Save();
                if (move_OK)
                    MyForm.btnUndo.Enabled = true;
            }

            // Plain line. vonPunkt must equal an endpoint exactly, with X and Y compared as
            // doubles. If it matches neither end, no point changes, but midpoint, length, angle
            // and origin are still recomputed and written back.
            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_GERADE)
            {
                // Only Line
                ger = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade;

                // Shift von Endpunkt 1 auf Endpunkt 2 wird ignoriert, da bei Linien
                // nur der Start- bzw.
                // Endpunkt abgefragt werden und nicht beide Endpunkte
                if (ger.P1.X == vonPunkt.X && ger.P1.Y == vonPunkt.Y)
                {
                    // Only X and Y are taken over. The Z of the endpoint keeps its old value.
                    ger.P1.X = nachPunkt.X;
                    ger.P1.Y = nachPunkt.Y;
                    // Dropping P1 onto P2 would give a zero-length line. The move is then
                    // abandoned and nothing is written back.
                    if (nachPunkt.X == ger.P2.X && nachPunkt.Y == ger.P2.Y) /* move - Punkt - is the same point */
                        moveStuezte = false;
                }
                else if (ger.P2.X == vonPunkt.X && ger.P2.Y == vonPunkt.Y)
                {
                    // Mirror of the P1 case. If vonPunkt equals both ends, only P1 is moved,
                    // because the P1 test runs first.
                    ger.P2.X = nachPunkt.X;
                    ger.P2.Y = nachPunkt.Y;
                    if (nachPunkt.X == ger.P1.X && nachPunkt.Y == ger.P1.Y) /* move-point = moved-point */
                        moveStuezte = false;
                }

                // nur wenn Relative Koordination anders ist als die Neuen Koordination dann relative Koordinationen neu berechnen
                if (moveStuezte)
                {
                    // Example: P1 (0,0), P2 (4,2) gives M (2,1). M.Z is not recomputed and keeps
                    // its stored value.
                    ger.M.X = (ger.P2.X + ger.P1.X) / 2.0;
                    ger.M.Y = (ger.P2.Y + ger.P1.Y) / 2.0;
                    // Euclidean length of the line. For the example above, sqrt(16 + 4) ≈ 4.472.
                    ger.L = MATH.Sqrt((ger.P1.X - ger.P2.X) * (ger.P1.X - ger.P2.X) +
                        (ger.P1.Y - ger.P2.Y) * (ger.P1.Y - ger.P2.Y));

                    // DrehWink takes the direction vector P1→P2, and the factor 180/π turns its
                    // result from radians into degrees.
                    ger.GradWinkel = TrigonometrieGeometrie.DrehWink(ger.P2.X - ger.P1.X, ger.P2.Y - ger.P1.Y) * 180 / MATH.PI;

                    // The flag is read from the stored element rather than from ger. The origin
                    // follows the midpoint for midpoint-based lines and P1 otherwise.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.Flag_BP ==
                        (int)OBJECTsEXTRA.BP_GERADE_MITTELPUNKT)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = ger.M.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = ger.M.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = ger.M.Z;
                    }
                    else
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = ger.P1.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = ger.P1.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = ger.P1.Z;
                    }

                    // Storing ger back is what makes the new endpoints, midpoint, length and angle
                    // part of the element.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade = ger;
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_KREIS)
            {
                // Full circle: the dragged point becomes a point on the circumference, so vonPunkt
                // is not used. The centre stays fixed and only the radius changes.
                bogenTemp = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen;

                // Start and end are set to the same point, which keeps the circle closed.
                bogenTemp.Startpunkt = nachPunkt;
                bogenTemp.Endpunkt = nachPunkt;

                // A target on the centre would give radius 0, so the move is abandoned.
                if (nachPunkt.X == bogenTemp.M.X && nachPunkt.Y == bogenTemp.M.Y)
                    moveStuezte = false;

                // nur wenn Relative Koordination anders ist als die Neuen Koordination dann relative Koordinationen neu berechnen
                if (moveStuezte)
                {
                    // The new radius is the distance from the centre to the target. Example: M
                    // (0,0), nachPunkt (3,4) gives radius 5.
                    bogenTemp.Radius = TrigonometrieGeometrie.Pythagora(bogenTemp.Startpunkt.X - bogenTemp.M.X,
                        bogenTemp.Startpunkt.Y - bogenTemp.M.Y);
                    // The circle's origin is always its centre, which this move does not change.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = bogenTemp.M.X;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = bogenTemp.M.Y;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = bogenTemp.M.Z;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen = bogenTemp;
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_BOGEN)
            {
                /* check if a end/start angle changes */
                bogenTemp = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen;
                // Arc branch. The current end point is rebuilt from the centre, the start radius
                // and Endwinkel, which is passed to Cos and Sin and so is in radians.
                startX = bogenTemp.Startpunkt.X; startY = bogenTemp.Startpunkt.Y;
                M_X = bogenTemp.M.X; M_Y = bogenTemp.M.Y;
                ay = bogenTemp.Endwinkel;

                dx = startX - M_X;
                dy = startY - M_Y;
                r = TrigonometrieGeometrie.Pythagora(dx, dy);
                // Example: M (0,0), start (5,0), Endwinkel π/2 gives r = 5, ax ≈ 0 and ay = 5, so
                // the end point is about (0,5). Cos(π/2) is not exactly 0 in double arithmetic.
                ax = r * MATH.Cos(ay);
                ay = r * MATH.Sin(ay);

                endX = M_X + ax;
                endY = M_Y + ay;

                // MoveFlag picks the handle: 1 is the start, 2 the end, 3 the centre. Any other
                // value moves nothing, but the coincidence tests and recomputation still run. The
                // computed endX/endY are written into Endpunkt only for flag 2. Otherwise they
                // serve only the tests below.
                if (frmMaster.MoveFlag == 1)
                {
                    startX = nachPunkt.X;
                    startY = nachPunkt.Y;
                    bogenTemp.Startpunkt.X = startX;
                    bogenTemp.Startpunkt.Y = startY;
                }
                else if (frmMaster.MoveFlag == 2)
                {
                    // Only X and Y of the end point are replaced. Its Z is left alone.
                    endX = nachPunkt.X;
                    endY = nachPunkt.Y;
                    bogenTemp.Endpunkt.X = endX;
                    bogenTemp.Endpunkt.Y = endY;
                }
                else if (frmMaster.MoveFlag == 3)
                {
                    // Moving the centre keeps the start and end coordinates. KreisBogenBerechnen
                    // then derives the arc from them.
                    M_X = nachPunkt.X;
                    M_Y = nachPunkt.Y;
                    bogenTemp.M.X = M_X;
                    bogenTemp.M.Y = M_Y;
                }

                // vergleiche alte koordinaten mit neuen, um die Veränderung festzustellen
                if (startX == endX && startY == endY)
                    moveStuezte = false;
                else if (M_X == startX && M_Y == startY)
                    moveStuezte = false;
                else if (M_X == endX && M_Y == endY)
                    moveStuezte = false;
                else
                    bogenTemp = TrigonometrieGeometrie.KreisBogenBerechnen(bogenTemp);

                // nur wenn Relative Koordination anders ist als die Neuen Koordination dann relative Koordinationen neu berechnen
                if (moveStuezte)
                {
                    // Reached only when start, end and centre are pairwise distinct in X/Y. In
                    // that case KreisBogenBerechnen has already rebuilt bogenTemp. If any two
                    // coincide, the stored arc stays as it was.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = bogenTemp.M.X;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = bogenTemp.M.Y;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = bogenTemp.M.Z;
                    // The arc's origin is its centre, which may have moved under MoveFlag 3.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen = bogenTemp;
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_ZYLINDER ||
                     DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_KEGELSTUMPF)
            {
                /* check if a end/start angle changes */
                bogenTemp = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen;
                // Same handle logic as the arc branch. Only the origin differs, see below.
                startX = bogenTemp.Startpunkt.X; startY = bogenTemp.Startpunkt.Y;
                M_X = bogenTemp.M.X; M_Y = bogenTemp.M.Y;
                ay = bogenTemp.Endwinkel;

                dx = startX - M_X;
                dy = startY - M_Y;
                r = TrigonometrieGeometrie.Pythagora(dx, dy);
                ax = r * MATH.Cos(ay);
                ay = r * MATH.Sin(ay);

                endX = M_X + ax;
                endY = M_Y + ay;

                // MoveFlag 1, 2 or 3 again picks start, end or centre.
                if (frmMaster.MoveFlag == 1)
                {
                    startX = nachPunkt.X;
                    startY = nachPunkt.Y;
                    bogenTemp.Startpunkt.X = startX;
                    bogenTemp.Startpunkt.Y = startY;
                }
                else if (frmMaster.MoveFlag == 2)
                {
                    // The end point is dragged directly. Its former position, rebuilt from
                    // Endwinkel, is discarded.
                    endX = nachPunkt.X;
                    endY = nachPunkt.Y;
                    bogenTemp.Endpunkt.X = endX;
                    bogenTemp.Endpunkt.Y = endY;

                }
                else if (frmMaster.MoveFlag == 3)
                {
                    M_X = nachPunkt.X;
                    M_Y = nachPunkt.Y;
                    bogenTemp.M.X = M_X;
                    bogenTemp.M.Y = M_Y;
                }

                // vergleiche alte koordinaten mit neuen, um die Veränderung festzustellen
                if (startX == endX && startY == endY)
                    moveStuezte = false;
                else if (M_X == startX && M_Y == startY)
                    moveStuezte = false;
                else if (M_X == endX && M_Y == endY)
                    moveStuezte = false;
                else
                    bogenTemp = TrigonometrieGeometrie.KreisBogenBerechnen(bogenTemp);

                // nur wenn Relative Koordination anders ist als die Neuen Koordination dann relative Koordinationen neu berechnen
                if (moveStuezte)
                {
                    // Unlike arcs, cylinders and frustums take the origin's X/Y from the start
                    // point, while Z still comes from the centre.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = bogenTemp.Startpunkt.X;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = bogenTemp.Startpunkt.Y;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = bogenTemp.M.Z;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen = bogenTemp;
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_NUT ||
                     DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_ZENTRUMSBOHRER ||
                     DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_BORDIER ||
                     DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_FRAESUNG ||
                     DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_RAEUMEN)
            {
                // Rechtwinklig
                rec = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck;
                // Only rectangles with Winkel1 exactly 0, π/2, π or 3π/2 are edited. Any other
                // angle leaves the element unchanged and writes nothing back.
                if (rec.Winkel1 == 0.0 || rec.Winkel1 == MATH.PI ||
                    rec.Winkel1 == MATH.PI * 3.0 / 2.0 || rec.Winkel1 == MATH.PI / 2.0)
                {
                    // Dragging a corner also moves the corners that share its X or Y. X is shared
                    // by P1/P4 and P2/P3, Y by P1/P3 and P2/P4. Example: P1 (0,0), P2 (10,5), P3
                    // (10,0), P4 (0,5), with P1 moved to (2,1), gives P4 (2,5) and P3 (10,1).
                    if (rec.P1.X == vonPunkt.X && rec.P1.Y == vonPunkt.Y)
                    {
                        rec.P1.X = nachPunkt.X;
                        rec.P1.Y = nachPunkt.Y;
                        rec.P4.X = nachPunkt.X;
                        rec.P3.Y = nachPunkt.Y;

                        // The target is compared with the corners after the edit. A hit means the
                        // rectangle has lost its width or height, so nothing is written back.
                        if (nachPunkt.X == rec.P2.X && nachPunkt.Y == rec.P2.Y ||
                            nachPunkt.X == rec.P3.X && nachPunkt.Y == rec.P3.Y ||
                            nachPunkt.X == rec.P4.X && nachPunkt.Y == rec.P4.Y) /* if the point1 to intend to P2 or P3 or P4 */
                            moveStuezte = false;
                    }
                    else if (rec.P2.X == vonPunkt.X && rec.P2.Y == vonPunkt.Y)
                    {
                        // P2 pulls P3 along in X and P4 along in Y.
                        rec.P2.X = nachPunkt.X;
                        rec.P2.Y = nachPunkt.Y;
                        rec.P3.X = nachPunkt.X;
                        rec.P4.Y = nachPunkt.Y;

                        if (nachPunkt.X == rec.P1.X && nachPunkt.Y == rec.P1.Y ||
                            nachPunkt.X == rec.P3.X && nachPunkt.Y == rec.P3.Y ||
                            nachPunkt.X == rec.P4.X && nachPunkt.Y == rec.P4.Y) /* if the point2 to intend to P1 or P3 or P4 */
                            moveStuezte = false;
                    }
                    else if (rec.P3.X == vonPunkt.X && rec.P3.Y == vonPunkt.Y)
                    {
                        // P3 pulls P2 along in X and P1 along in Y.
                        rec.P3.X = nachPunkt.X;
                        rec.P3.Y = nachPunkt.Y;
                        rec.P2.X = nachPunkt.X;
                        rec.P1.Y = nachPunkt.Y;

                        if (nachPunkt.X == rec.P2.X && nachPunkt.Y == rec.P2.Y ||
                            nachPunkt.X == rec.P1.X && nachPunkt.Y == rec.P1.Y ||
                            nachPunkt.X == rec.P4.X && nachPunkt.Y == rec.P4.Y) /* if the point3 to intend to P2 or P1 or P4 */
                            moveStuezte = false;
                    }
                    else if (rec.P4.X == vonPunkt.X && rec.P4.Y == vonPunkt.Y)
                    {
                        // P4 pulls P1 along in X and P2 along in Y. If vonPunkt matches none of
                        // the four corners, the unchanged rectangle is still recomputed and
                        // stored.
                        rec.P4.X = nachPunkt.X;
                        rec.P4.Y = nachPunkt.Y;
                        rec.P1.X = nachPunkt.X;
                        rec.P2.Y = nachPunkt.Y;

                        if (nachPunkt.X == rec.P2.X && nachPunkt.Y == rec.P2.Y ||
                            nachPunkt.X == rec.P3.X && nachPunkt.Y == rec.P3.Y ||
                            nachPunkt.X == rec.P1.X && nachPunkt.Y == rec.P1.Y) /* if the point4 to intend to P2 or P3 or P1 */
                            moveStuezte = false;
                    }

                    // nur wenn Relative Koordination anders ist als die Neuen Koordination dann relative Koordinationen neu berechnen
                    if (moveStuezte)
                    {
                        // RechteckBerechnen rebuilds the derived values from the edited corners.
                        // Mittelpunkt, used below, is one of them.
                        rec = TrigonometrieGeometrie.RechteckBerechnen(rec);
                        // Midpoint-based rectangles take their origin from the recomputed centre.
                        // All others take it from P1.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Flag_BP ==
                            (int)OBJECTsEXTRA.BP_MITTELPUNKT)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = rec.Mittelpunkt.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = rec.Mittelpunkt.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = rec.Mittelpunkt.Z;
                        }
                        else
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = rec.P1.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = rec.P1.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = rec.P1.Z;
                        }


                        // Stores the rectangle first, because the slot-specific step below reads
                        // and rewrites the stored copy rather than rec.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck = rec;
                        // Slots (CAD_NUT) also keep a separate Langloch description, which has to
                        // be regenerated from the new rectangle.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_NUT)
                        {
                            // Langlochkoordinaten neu berechnen
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1 == 0.0 ||
                                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1 == MATH.PI ||
                                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1 ==
                                MATH.PI * 3.0 / 2.0 ||
                                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1 == MATH.PI / 2.0)
                            {
                                // Flag_BP is taken from this element.
                                // Recalculating the rectangle may reset the flag, so the value
                                // read here is written back afterwards.
                                int n_FlagBP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Flag_BP;

                                // The stored rectangle is recomputed again in place. Flag_BP is
                                // restored on the next statement so the origin choice made above
                                // still matches it.
                                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck =
                                    TrigonometrieGeometrie.RechteckBerechnen(
                                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck);

                                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Flag_BP =
                                    n_FlagBP;

                                // The rectangle is passed by ref, so LanglochErstellen can also
                                // change the stored rectangle while it builds the slot outline.
                                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Langloch =
                                    TrigonometrieGeometrie.LanglochErstellen(ref DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck);

                                // The regenerated slot always starts with SpiegelFlag 0, whatever
                                // it held before.
                                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Langloch.SpiegelFlag = 0;
                            }
                        }
                    }
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_POLYGON ||
                     DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_BOHRPLAN ||
                     DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_SPLINE ||
                     DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ ==
                     (int)Konstruktionselement.CAD_SKIZZENPOLYGON)
            {
                // Stuetzpunkte_Polygon is a static buffer on frmMaster and is reused here as the
                // working vertex list. Its old contents are cleared before it is resized to this
                // polygon's vertex count (LastIndex + 1).
                Array.Clear(frmMaster.Stuetzpunkte_Polygon, 0, frmMaster.Stuetzpunkte_Polygon.Length);
                // Punkte auslesen
                frmMaster.AnzahlStuetzpunkte = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex + 1;
                // Array.Resize keeps existing elements up to the new length. The copy loop below
                // overwrites every slot in any case.
                Array.Resize(ref frmMaster.Stuetzpunkte_Polygon, frmMaster.AnzahlStuetzpunkte);
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ != (int)Konstruktionselement.CAD_SKIZZENPOLYGON)
                {
                    // Auf diese Weise kommen nur die richtigen Punkte ins Array
                    // machmal hatte es auch die Z-Werte bei der Maus-Positon
                    // ausgegeben
                    vonPunkt.Z = 0.0;
                    // With both Z values forced to 0, a non-sketch vertex matches only if its
                    // stored Z is also 0, because the searches below compare X, Y and Z.
                    nachPunkt.Z = 0.0;
                }

                // Clears a display flag on frmMaster before the vertex list is rewritten.
                frmMaster.AktuelleGeradeAnzeigen = false;

                // Copies the vertices into the buffer, indices 0 to LastIndex.
                for (k = 0; k <= DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex; k++)
                    frmMaster.Stuetzpunkte_Polygon[k] = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[k];

                // Finds the first vertex equal to vonPunkt. The break means that with duplicates
                // only the earliest index is used as n.
                for (k = 0; k < frmMaster.AnzahlStuetzpunkte; k++)
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ !=
                        (int)Konstruktionselement.CAD_SKIZZENPOLYGON)
                    {
                        if (frmMaster.Stuetzpunkte_Polygon[k].X == vonPunkt.X && frmMaster.Stuetzpunkte_Polygon[k].Y == vonPunkt.Y &&
                            frmMaster.Stuetzpunkte_Polygon[k].Z == vonPunkt.Z)
                        {
                            n = k;
                            break;
                        }
                    }
                    else
                    {
                        // Sketch polygons match on X/Y only and take the Z of the stored vertex,
                        // so the later duplicate tests compare full 3D points.
                        if (frmMaster.Stuetzpunkte_Polygon[k].X == vonPunkt.X && frmMaster.Stuetzpunkte_Polygon[k].Y == vonPunkt.Y)
                        {
                            n = k;
                            vonPunkt.Z = frmMaster.Stuetzpunkte_Polygon[k].Z;
                            break;
                        }
                    }
                }

                // Now find, if the point is already exist
                for (k = 0; k < frmMaster.AnzahlStuetzpunkte; k++)
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ !=
                        (int)Konstruktionselement.CAD_SKIZZENPOLYGON)
                    {
                        // Second search: does the target already exist as a vertex? For non-sketch
                        // types this needs an exact X, Y and Z match.
                        if (frmMaster.Stuetzpunkte_Polygon[k].X == nachPunkt.X && frmMaster.Stuetzpunkte_Polygon[k].Y == nachPunkt.Y &&
                            frmMaster.Stuetzpunkte_Polygon[k].Z == nachPunkt.Z)
                        {
                            nachPunktGefunden = true;
                            nn = k;
                            break;
                        }
                    }
                    else
                    {
                        // For sketch polygons the found vertex's Z is copied into nachPunkt, so
                        // the merge below compares like with like.
                        if (frmMaster.Stuetzpunkte_Polygon[k].X == nachPunkt.X && frmMaster.Stuetzpunkte_Polygon[k].Y == nachPunkt.Y)
                        {
                            nachPunktGefunden = true;
                            nn = k;
                            nachPunkt.Z = frmMaster.Stuetzpunkte_Polygon[k].Z;
                            break;
                        }
                    }
                }

                // Target is a new location: the vertex is replaced in place and the count stays
                // the same.
                if (!nachPunktGefunden)
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ ==
                        (int)Konstruktionselement.CAD_SKIZZENPOLYGON)
                    {
                        // A sketch vertex keeps its own height when moved to a fresh X/Y position.
                        nachPunkt.Z = frmMaster.Stuetzpunkte_Polygon[n].Z;
                    }

                    // Only the first occurrence, index n, is replaced. Other copies of the same
                    // point, such as the closing point of a closed polygon, are not changed here.
                    frmMaster.Stuetzpunkte_Polygon[n] = nachPunkt;
                }
                else
                {
                    /* Koordinaten sind doppelt: Lösche Punkt - asche P1 1 3 6 P1 -> asche P1 1 3 6 */
                    k = 0;
                    // Target coincides with an existing vertex. The list is compacted in place: k
                    // is the next write index and kk the resulting count. Every entry equal to the
                    // moved vertex is either dropped, when it would sit next to the target, or
                    // overwritten with the target.
                    kk = frmMaster.AnzahlStuetzpunkte;
                    for (int j = 0; j < frmMaster.AnzahlStuetzpunkte; j++)
                    {
                        // Compares with the current content of slot n, which earlier iterations
                        // may already have overwritten.
                        if (frmMaster.Stuetzpunkte_Polygon[j].X == frmMaster.Stuetzpunkte_Polygon[n].X && frmMaster.Stuetzpunkte_Polygon[j].Y == frmMaster.Stuetzpunkte_Polygon[n].Y && frmMaster.Stuetzpunkte_Polygon[j].Z == frmMaster.Stuetzpunkte_Polygon[n].Z)
                        {
                            // First vertex: it is dropped if the next vertex is the target, and
                            // replaced otherwise. The separate test on the last vertex keeps a
                            // closed polygon's start equal to its end.
                            if (j == 0)
                            {
                                /* z.B. P1 P2 P1 */
                                if (frmMaster.Stuetzpunkte_Polygon[j + 1].X == nachPunkt.X && frmMaster.Stuetzpunkte_Polygon[j + 1].Y == nachPunkt.Y && frmMaster.Stuetzpunkte_Polygon[j + 1].Z == nachPunkt.Z)
                                    kk--;
                                /* z.B. P1 P1 P2 */
                                else if (frmMaster.Stuetzpunkte_Polygon[frmMaster.AnzahlStuetzpunkte - 1].X == nachPunkt.X && frmMaster.Stuetzpunkte_Polygon[frmMaster.AnzahlStuetzpunkte - 1].Y == nachPunkt.Y && frmMaster.Stuetzpunkte_Polygon[frmMaster.AnzahlStuetzpunkte - 1].Z == nachPunkt.Z)
                                {
                                    // The first vertex becomes the target. When the last vertex is
                                    // the target too, the polygon still starts and ends on the
                                    // same point.
                                    frmMaster.Stuetzpunkte_Polygon[j] = nachPunkt;
                                    k++;
                                    /* Anpassen auf Closed Polygon */
                                }
                                else
                                {
                                    frmMaster.Stuetzpunkte_Polygon[j] = nachPunkt;
                                    k++;
                                }
                            }
                            else if (j < frmMaster.AnzahlStuetzpunkte - 2)
                            {
                                /* z.B. P2 P1 P1 P2 P3 */
                                if (frmMaster.Stuetzpunkte_Polygon[j - 1].X == nachPunkt.X &&
                                    frmMaster.Stuetzpunkte_Polygon[j - 1].Y == nachPunkt.Y &&
                                    frmMaster.Stuetzpunkte_Polygon[j - 1].Z == nachPunkt.Z ||
                                    frmMaster.Stuetzpunkte_Polygon[j + 1].X == nachPunkt.X &&
                                    frmMaster.Stuetzpunkte_Polygon[j + 1].Y == nachPunkt.Y &&
                                    frmMaster.Stuetzpunkte_Polygon[j + 1].Z == nachPunkt.Z)
                                    kk--;
                                else
                                {
                                    // Interior vertex (index up to count − 3) with no neighbour
                                    // equal to the target: it takes the target's coordinates and
                                    // is kept.
                                    frmMaster.Stuetzpunkte_Polygon[j] = nachPunkt;
                                    k++;
                                }
                            }
                            else
                            {
                                // letzter Punkt
                                if (frmMaster.Stuetzpunkte_Polygon[j - 1].X == nachPunkt.X && frmMaster.Stuetzpunkte_Polygon[j - 1].Y == nachPunkt.Y && frmMaster.Stuetzpunkte_Polygon[j - 1].Z == nachPunkt.Z)
                                    kk--;
                                else if (frmMaster.Stuetzpunkte_Polygon[0].X == nachPunkt.X && frmMaster.Stuetzpunkte_Polygon[0].Y == nachPunkt.Y && frmMaster.Stuetzpunkte_Polygon[0].Z == nachPunkt.Z)
                                {
                                    // One of the last two vertices: it is dropped when the
                                    // previous vertex is the target. Otherwise it is replaced,
                                    // whether or not vertex 0 is the target.
                                    frmMaster.Stuetzpunkte_Polygon[j] = nachPunkt;
                                    k++;
                                }
                                else
                                {
                                    frmMaster.Stuetzpunkte_Polygon[j] = nachPunkt;
                                    k++;
                                }
                            }
                        }
                        else
                        {
                            // Vertices that are not moved slide down over dropped slots. Because k
                            // never exceeds j, each copy reads an entry that has not yet been
                            // overwritten.
                            if (j != k)
                                frmMaster.Stuetzpunkte_Polygon[k] = frmMaster.Stuetzpunkte_Polygon[j];
                            k++;
                        }
                    }

                    // Example: (0,0), (5,0), (5,5), (0,5), with (5,5) moved onto (5,0). Here n =
                    // 2, and j = 2 falls in the last-two branch, where its predecessor equals the
                    // target, so kk = 3. The vertex (0,5) slides into slot 2, and the result is
                    // (0,0), (5,0), (0,5).
                    frmMaster.AnzahlStuetzpunkte = kk;
                    Array.Resize(ref frmMaster.Stuetzpunkte_Polygon, frmMaster.AnzahlStuetzpunkte);
                }

                // LastIndex is taken from the buffer's final upper bound, so a merge that shrank
                // the list also shrinks the stored polygon.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex =
                    frmMaster.Stuetzpunkte_Polygon.GetUpperBound(0);
                // Fresh storage of exactly the new size. The old point array is not reused.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points.P =
                    new PKT[DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex + 1];

                // Punkte uebergeben
                for (k = 0; k <= frmMaster.Stuetzpunkte_Polygon.GetUpperBound(0); k++)
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[k] = frmMaster.Stuetzpunkte_Polygon[k];

                // The polygon's origin is its first vertex after the edit.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X =
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[0].X;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y =
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[0].Y;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z =
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[0].Z;

                // Resets the first entry of the static temporary CAD buffer to a default element
                // after a polygon edit.
                frmMaster.CAD_Daten_Temp[0] = new CADDAT();
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_NP)
            {
                // Nullpunkt verschieben
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.X =
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.X + nachPunkt.X - vonPunkt.X;
                // Zero point: moved by the delta between the two points. Example: Punkt (10,10),
                // von (2,3), nach (5,3) gives (13,10). Origin is not touched in this branch.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.Y =
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.Y + nachPunkt.Y - vonPunkt.Y;
                // Z is assigned to itself, so the zero point moves only in X/Y.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.Z =
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.Z;
            }

            // Point lists follow the polygon procedure, with the vertex array in PunkteListe. Z is
            // always forced to 0 and matching always uses X, Y and Z. None of the branches above
            // assigns Typ, so this test sees the same type they did.
            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_PUNKTE_LISTE)
            {
                Array.Clear(frmMaster.Stuetzpunkte_Polygon, 0, frmMaster.Stuetzpunkte_Polygon.Length);
                // Punkte auslesen
                frmMaster.AnzahlStuetzpunkte = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.LastIndex + 1;
                Array.Resize(ref frmMaster.Stuetzpunkte_Polygon, frmMaster.AnzahlStuetzpunkte);

                // Auf diese Weise kommen nur die richtigen Punkte ins Array
                // machmal hatte es auch die Z-Werte bei der Maus-Positon
                // ausgegeben
                vonPunkt.Z = 0.0;
                // As for non-sketch polygons, a stored point with non-zero Z can never match here.
                nachPunkt.Z = 0.0;

                frmMaster.AktuelleGeradeAnzeigen = false;

                for (k = 0; k <= DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.LastIndex; k++)
                    frmMaster.Stuetzpunkte_Polygon[k] = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[k];

                for (k = 0; k < frmMaster.AnzahlStuetzpunkte; k++)
                {
                    // The first point equal to vonPunkt becomes n. If none matches, n stays 0 and
                    // point 0 is replaced.
                    if (frmMaster.Stuetzpunkte_Polygon[k].X == vonPunkt.X && frmMaster.Stuetzpunkte_Polygon[k].Y == vonPunkt.Y && frmMaster.Stuetzpunkte_Polygon[k].Z == vonPunkt.Z)
                    {
                        n = k;
                        break;
                    }
                }

                // Now find, if the point is already exist
                for (k = 0; k < frmMaster.AnzahlStuetzpunkte; k++)
                {
                    // Checks whether the target already exists in the list, which decides between
                    // a plain replacement and the merging pass.
                    if (frmMaster.Stuetzpunkte_Polygon[k].X == nachPunkt.X && frmMaster.Stuetzpunkte_Polygon[k].Y == nachPunkt.Y && frmMaster.Stuetzpunkte_Polygon[k].Z == nachPunkt.Z)
                    {
                        nachPunktGefunden = true;
                        nn = k;
                        break;
                    }
                }

                if (!nachPunktGefunden)
                {
                    // The target is new, so only the point at n is replaced and the count stays
                    // the same.
                    frmMaster.Stuetzpunkte_Polygon[n] = nachPunkt;
                }
                else
                {
                    /* Koordinaten sind doppelt: Lösche Punkt - asche P1 1 3 6 P1 -> asche P1 1 3 6 */
                    k = 0;
                    // Same compaction as for polygons: k is the write index and kk the new count,
                    // and copies of the moved point next to the target are dropped.
                    kk = frmMaster.AnzahlStuetzpunkte;
                    for (int j = 0; j < frmMaster.AnzahlStuetzpunkte; j++)
                    {
                        // Entries equal to the moved point are dropped or replaced by position:
                        // first, interior (up to count − 3) or one of the last two.
                        if (frmMaster.Stuetzpunkte_Polygon[j].X == frmMaster.Stuetzpunkte_Polygon[n].X && frmMaster.Stuetzpunkte_Polygon[j].Y == frmMaster.Stuetzpunkte_Polygon[n].Y && frmMaster.Stuetzpunkte_Polygon[j].Z == frmMaster.Stuetzpunkte_Polygon[n].Z)
                        {
                            if (j == 0)
                            {
                                /* z.B. P1 P2 P1 */
                                if (frmMaster.Stuetzpunkte_Polygon[j + 1].X == nachPunkt.X &&
                                    frmMaster.Stuetzpunkte_Polygon[j + 1].Y == nachPunkt.Y &&
                                    frmMaster.Stuetzpunkte_Polygon[j + 1].Z == nachPunkt.Z)
                                    kk--;
                                /* z.B. P1 P1 P2 */
                                else if (frmMaster.Stuetzpunkte_Polygon[frmMaster.AnzahlStuetzpunkte - 1].X == nachPunkt.X &&
                                    frmMaster.Stuetzpunkte_Polygon[frmMaster.AnzahlStuetzpunkte - 1].Y == nachPunkt.Y &&
                                    frmMaster.Stuetzpunkte_Polygon[frmMaster.AnzahlStuetzpunkte - 1].Z == nachPunkt.Z)
                                {
                                    frmMaster.Stuetzpunkte_Polygon[j] = nachPunkt;
                                    k++;
                                    /* Anpassen auf Closed Polygon */
                                }
                                else
                                {
                                    frmMaster.Stuetzpunkte_Polygon[j] = nachPunkt;
                                    k++;
                                }
                            }
                            else if (j < frmMaster.AnzahlStuetzpunkte - 2)
                            {
                                /* z.B. P2 P1 P1 P2 P3 */
                                if (frmMaster.Stuetzpunkte_Polygon[j - 1].X == nachPunkt.X &&
                                    frmMaster.Stuetzpunkte_Polygon[j - 1].Y == nachPunkt.Y &&
                                    frmMaster.Stuetzpunkte_Polygon[j - 1].Z == nachPunkt.Z ||
                                    frmMaster.Stuetzpunkte_Polygon[j + 1].X == nachPunkt.X &&
                                    frmMaster.Stuetzpunkte_Polygon[j + 1].Y == nachPunkt.Y &&
                                    frmMaster.Stuetzpunkte_Polygon[j + 1].Z == nachPunkt.Z)
                                    kk--;
                                else
                                {
                                    frmMaster.Stuetzpunkte_Polygon[j] = nachPunkt;
                                    k++;
                                }
                            }
                            else
                            {
                                // letzter Punkt
                                if (frmMaster.Stuetzpunkte_Polygon[j - 1].X == nachPunkt.X && frmMaster.Stuetzpunkte_Polygon[j - 1].Y == nachPunkt.Y && frmMaster.Stuetzpunkte_Polygon[j - 1].Z == nachPunkt.Z)
                                    kk--;
                                else if (frmMaster.Stuetzpunkte_Polygon[0].X == nachPunkt.X && frmMaster.Stuetzpunkte_Polygon[0].Y == nachPunkt.Y && frmMaster.Stuetzpunkte_Polygon[0].Z == nachPunkt.Z)
                                {
                                    frmMaster.Stuetzpunkte_Polygon[j] = nachPunkt;
                                    k++;
                                }
                                else
                                {
                                    frmMaster.Stuetzpunkte_Polygon[j] = nachPunkt;
                                    k++;
                                }
                            }
                        }
                        else
                        {
                            // Points that are not moved are shifted down to fill the slots left by
                            // dropped entries.
                            if (j != k)
                                frmMaster.Stuetzpunkte_Polygon[k] = frmMaster.Stuetzpunkte_Polygon[j];
                            k++;
                        }
                    }

                    // The buffer is shrunk to the merged count before it is copied back.
                    frmMaster.AnzahlStuetzpunkte = kk;
                    Array.Resize(ref frmMaster.Stuetzpunkte_Polygon, frmMaster.AnzahlStuetzpunkte);
                }

                // LastIndex and a new point array are sized from the buffer, then filled from it.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.LastIndex =
                    frmMaster.Stuetzpunkte_Polygon.GetUpperBound(0);
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points.P =
                    new PKT[DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.LastIndex + 1];

                // Punkte uebergeben
                for (k = 0; k <= frmMaster.Stuetzpunkte_Polygon.GetUpperBound(0); k++)
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[k] = frmMaster.Stuetzpunkte_Polygon[k];

                // The point list's origin is its first point.
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[0].X;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[0].Y;
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[0].Z;
            }

            // Axis-parallel lines: the dragged endpoint takes the target's X but keeps vonPunkt's
            // Y, so the line can only move along X for both types.
            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_XGERADE ||
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_YGERADE)
            {
                /* only Line without moving another points */
                geraeteTemp = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade;

                // Example: P1 (0,2), P2 (10,2), with (10,2) dragged to (7,4), gives P2 (7,2), L =
                // 7 and M (3.5,2).
                if (geraeteTemp.P1.X == vonPunkt.X && geraeteTemp.P1.Y == vonPunkt.Y)
                {
                    geraeteTemp.P1.X = nachPunkt.X;
                    // Y is taken from vonPunkt, which equals the endpoint's current Y after a
                    // match, so the endpoint's Y does not change.
                    geraeteTemp.P1.Y = vonPunkt.Y;
                    if (nachPunkt.X == geraeteTemp.P2.X && nachPunkt.Y == geraeteTemp.P2.Y) /* move - Punkt - is the same point */
                        moveStuezte = false;
                }
                else if (geraeteTemp.P2.X == vonPunkt.X && geraeteTemp.P2.Y == vonPunkt.Y)
                {
                    // Same for P2. The collapse test below uses nachPunkt.Y, not the Y that was
                    // kept.
                    geraeteTemp.P2.X = nachPunkt.X;
                    geraeteTemp.P2.Y = vonPunkt.Y;
                    if (nachPunkt.X == geraeteTemp.P1.X && nachPunkt.Y == geraeteTemp.P1.Y) /* move-point = moved-point */
                        moveStuezte = false;
                }

                // nur wenn Relative Koordination anders ist als die Neuen Koordination dann relative Koordinationen neu berechnen
                if (moveStuezte)
                {
                    // Midpoint, length and degree angle are recomputed as for plain lines.
                    geraeteTemp.M.X = (geraeteTemp.P2.X + geraeteTemp.P1.X) / 2.0;
                    geraeteTemp.M.Y = (geraeteTemp.P2.Y + geraeteTemp.P1.Y) / 2.0;
                    geraeteTemp.L = MATH.Sqrt((geraeteTemp.P1.X - geraeteTemp.P2.X) * (geraeteTemp.P1.X - geraeteTemp.P2.X) +
                        (geraeteTemp.P1.Y - geraeteTemp.P2.Y) * (geraeteTemp.P1.Y - geraeteTemp.P2.Y));

                    geraeteTemp.GradWinkel = TrigonometrieGeometrie.DrehWink(geraeteTemp.P2.X - geraeteTemp.P1.X,
                        geraeteTemp.P2.Y - geraeteTemp.P1.Y) * 180 / MATH.PI;

                    // The origin choice follows Flag_BP, as for plain lines.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.Flag_BP ==
                        (int)OBJECTsEXTRA.BP_GERADE_MITTELPUNKT)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = geraeteTemp.M.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = geraeteTemp.M.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = geraeteTemp.M.Z;
                    }
                    else
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.X = geraeteTemp.P1.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Y = geraeteTemp.P1.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin.Z = geraeteTemp.P1.Z;
                    }

                    // The endpoints and derived values are stored only when the line did not
                    // collapse.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade = geraeteTemp;
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)Konstruktionselement.CAD_ELLIPSE)
            {
                // Ellipse: the target replaces the stored point P, and vonPunkt is not used.
                ellipse = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse;
                ellipse.P = nachPunkt;

                // A point on the centre is rejected and the ellipse stays unchanged.
                if (nachPunkt.X == ellipse.M.X && nachPunkt.Y == ellipse.M.Y)
                    moveStuezte = false;

                // nur wenn Relative Koordination anders ist als die Neuen Koordination dann relative Koordinationen neu berechnen
                if (moveStuezte)
                {
                    // Only P is copied back into the stored ellipse. Everything else comes from
                    // the stored element itself.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P = ellipse.P;
                    // EllipsePruefen gets the stored element by ref, so any changes it makes land
                    // in the file data directly.
                    EllipsePruefen(ref DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer]);
                }
            }
        }
    }
}
