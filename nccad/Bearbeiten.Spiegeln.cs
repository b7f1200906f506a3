/*
 * Mirrors each marked CAD object of the current file across a horizontal line (Achsentyp 0, new Y
 * = 2 * AchsenKoord - Y) or a vertical line (Achsentyp 1, new X = 2 * AchsenKoord - X), and writes
 * the results into frmMaster.CAD_Daten_Temp. Each marked object whose index lies inside the file's
 * object count is copied from DAT.A.CAD_Daten into the temp slot of the same number. A branch
 * chosen by its Typ then mirrors its points, remaps its angles, toggles text mirror flags or
 * alignment, and sets the slot's Origin. Objects flagged IstSymbol have their original index
 * recorded per slot. A second pass rewrites each symbol's member list from original object numbers
 * to temp slot numbers. Type 48 images are flipped directly in DAT.A.BitmapArray during the first
 * pass, while all other results stay in the temp array.
 */
using System;

using STRUDAT;
using MAGL;

using STRUDAT.Strukturen;

namespace nccad
{
    partial class Bearbeiten
    {
        /// <summary>
        /// AchsenKoord is the position of the mirror line. Achsentyp 0 mirrors Y values about y =
        /// AchsenKoord, 1 mirrors X values about x = AchsenKoord, and any other value copies the
        /// marked objects without changing their geometry. The method reads DAT.A.Marked_Objects
        /// from index 1 up to frmMaster.Marked_Objects_Count. CAD_Daten_Temp must therefore offer
        /// at least that many slots after index 0. The symbol pass at the end runs in every case.
        /// </summary>
        static public void CAD_Objekt_Spiegeln(double AchsenKoord, int Achsentyp, frmMaster MyForm)
        {
            // generic temporary variables for calculations, define dummies
            GERADE tmpGerade = new GERADE();
            RECHTECK tmpRechteck = new RECHTECK();
            KREISUNDBOGEN tmpKreis1 = new KREISUNDBOGEN();
            KREISUNDBOGEN tmpbogen = new KREISUNDBOGEN();
            // tmpPunkt and tmpPunkt2 are reused for every vertex of every polyline. Each loop sets
            // X, Y and Z before storing the point, so no coordinate from an earlier object is
            // carried into the next one.
            PUNKT tmpPunkt = new PUNKT();
            POLYLINE tmpPolyline = new POLYLINE();
            PUNKT tmpPunkt2 = new PUNKT();
            POLYLINE tmpPunkte = new POLYLINE();
            BEMASSUNG tmpBem = new BEMASSUNG();
            KOSYTEXT tmpText = new KOSYTEXT();
            GRAVURBOGEN tmpgravurbogen = new GRAVURBOGEN();
            ELLIPSE tmpellipse = new ELLIPSE();

            // Index into the current file's CAD_Daten of the marked object being processed in this
            // pass.
            int MyObject = 0;
            // j is raised once at the top of every pass and so equals i throughout. It numbers
            // both the temp slot and the MarkedSW entry, which keeps CAD_Daten_Temp in the same
            // order as Marked_Objects.
            int j = 0;

            // Scratch copy of one symbol's member list, used in the second pass. It is resized to
            // each symbol's member count before it is filled.
            int[] sym = new int[20];
            // Maps temp slot numbers to original object numbers, but only for objects flagged
            // IstSymbol. The second pass searches it to translate symbol member lists into slot
            // numbers.
            int[] MarkedSW = new int[8];

            // Resized to one entry per slot plus index 0, because slots are numbered from 1.
            // Array.Resize keeps the zero contents, so every slot whose object is not a symbol
            // member stays 0.
            Array.Resize(ref MarkedSW, frmMaster.Marked_Objects_Count + 1);

            // Slots run from 1 to Marked_Objects_Count inclusive, matching the 1-based numbering
            // of DAT.A.Marked_Objects.
            for (int i = 1; i <= frmMaster.Marked_Objects_Count; i++)
            {
                j = j + 1;
                // Skips marks of 0, negative marks and marks beyond CAD_Daten_Count of the current
                // file. For such a mark the temp slot of that number is not written, and the later
                // symbol pass reads whatever it already held.
                if (DAT.A.Marked_Objects[i] > 0 && DAT.A.Marked_Objects[i] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)
                {
                    MyObject = DAT.A.Marked_Objects[i];
                    // The whole record is copied into the temp slot first. Every field that no
                    // branch touches therefore comes over as it was. The same holds for objects
                    // whose Typ has no branch, and for all objects when Achsentyp is neither 0 nor
                    // 1.
                    frmMaster.CAD_Daten_Temp[j] = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject];

                    // Symbolobjekte in einem seperaten Array speichern
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].IstSymbol)
                    {
                        // Records the original object number at the object's slot position. This
                        // lets the second pass find which temp slot a symbol member ended up in.
                        MarkedSW[j] = MyObject;
                    }

                    // Achsentyp 0: every branch below changes Y values with y' = 2 * AchsenKoord -
                    // y. For example, with AchsenKoord = 3, y = 5 becomes 1. A point on the line y
                    // = AchsenKoord stays where it is.
                    if (Achsentyp == 0)
                    {
                        //y achse (x = 0)
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 3 || DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 51 || DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 48)
                        {
                            ////y-Achse - Rechteck
                            tmpRechteck = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Rechteck;
                            // Rectangle types 3, 51 and 48 share this branch. The anchor P1 moves
                            // first, and the angles follow.
                            tmpRechteck.P1.Y = 2d * AchsenKoord - tmpRechteck.P1.Y;
                            // A mirror across a horizontal line turns a direction θ into -θ. Here
                            // that is done by adding the negated angle to PI2 through
                            // AddWinkelRad. Example: θ = π/6 (30°) becomes the direction of 11π/6
                            // (330°).
                            tmpRechteck.Winkel1 = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.PI2, -tmpRechteck.Winkel1);
                            tmpRechteck.Winkel2 = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.PI2, -tmpRechteck.Winkel2);

                            // The origin below is taken from the rectangle this call returns. The
                            // call must therefore run after P1 and both angles are mirrored, and
                            // before the origin is chosen.
                            tmpRechteck = TrigonometrieGeometrie.GetEckKoordinaten(tmpRechteck);

                            // Flag_BP is read from the temp slot, which still holds the copied
                            // source rectangle; mirroring does not change the flag. A value of 5
                            // puts Origin at the rectangle's centre, and any other value puts it
                            // at P1.
                            if (frmMaster.CAD_Daten_Temp[j].Rechteck.Flag_BP == 5)
                            {
                                frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.Mittelpunkt.X;
                                frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.Mittelpunkt.Y;
                                frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.Mittelpunkt.Z;
                            }
                            else
                            {
                                frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.P1.X;
                                frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.P1.Y;
                                frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.P1.Z;
                            }

                            // The mirrored rectangle replaces the copied one only after Origin has
                            // been taken from it.
                            frmMaster.CAD_Daten_Temp[j].Rechteck = tmpRechteck;


                            // Type 48 also flips its pixel data. Rotate180FlipX amounts to a
                            // vertical flip (the same as RotateNoneFlipY), which matches this Y
                            // mirror. The flip is applied in place to the image in
                            // DAT.A.BitmapArray at the slot's BitmapIndex. It therefore takes
                            // effect at once, outside CAD_Daten_Temp, and a second mirror of the
                            // same object flips the image back.
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 48)
                            {
                                //nur Bitmaps rotieren

                                DAT.A.BitmapArray[DAT.A.FileNr][frmMaster.CAD_Daten_Temp[j].Bitmap.BitmapIndex].RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipX);

                            }
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 2)
                        {
                            ////y-Achse - Gerade
                            tmpGerade = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Gerade;

                            // Both end points are mirrored before the angle and midpoint are
                            // derived from them, so GradWinkel and M follow the new geometry.
                            // Example with AchsenKoord = 5: P1 (0,2) and P2 (4,6) become (0,8) and
                            // (4,4). DrehWink then receives dx 4 and dy -4, and its radian result
                            // is converted to degrees.
                            tmpGerade.P1.Y = 2.0d * AchsenKoord - tmpGerade.P1.Y;
                            tmpGerade.P2.Y = 2.0d * AchsenKoord - tmpGerade.P2.Y;

                            ////winkel neu berechnen
                            tmpGerade.GradWinkel = TrigonometrieGeometrie.DrehWink(tmpGerade.P2.X - tmpGerade.P1.X, tmpGerade.P2.Y - tmpGerade.P1.Y) * 180 / Math.PI;
                            //mittelpunkt neu berechnen
                            tmpGerade.M.X = (tmpGerade.P2.X + tmpGerade.P1.X) / 2.0d;
                            // The midpoint of the example above becomes (2,6); M.Z keeps its
                            // copied value.
                            tmpGerade.M.Y = (tmpGerade.P2.Y + tmpGerade.P1.Y) / 2.0d;
                            // For lines the reference point flag is read from the working copy. A
                            // value of 3 places Origin at the midpoint, and any other value places
                            // it at P1.
                            if (tmpGerade.Flag_BP == 3)
                            {
                                frmMaster.CAD_Daten_Temp[j].Origin.X = tmpGerade.M.X;
                                frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpGerade.M.Y;
                                frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpGerade.M.Z;
                            }
                            else
                            {
                                frmMaster.CAD_Daten_Temp[j].Origin.X = tmpGerade.P1.X;
                                frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpGerade.P1.Y;
                                frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpGerade.P1.Z;
                            }

                            // The line is stored back only after its angle, midpoint and origin
                            // are all consistent with the new end points.
                            frmMaster.CAD_Daten_Temp[j].Gerade = tmpGerade;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 4)
                        {
                            ////y-Achse - KREIS
                            tmpKreis1 = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].KreisBogen;
                            // For a full circle only the centre and the start point move. Example
                            // with AchsenKoord = 5: centre (3,1) and start (6,1) both get Y = 9,
                            // so the start point stays one radius to the right of the centre.
                            tmpKreis1.M.Y = 2.0d * AchsenKoord - tmpKreis1.M.Y;
                            tmpKreis1.Startpunkt.Y = 2.0d * AchsenKoord - tmpKreis1.Startpunkt.Y;
                            // The end point is set equal to the mirrored start point, so the
                            // closed outline begins and ends at the same place.
                            tmpKreis1.Endpunkt.X = tmpKreis1.Startpunkt.X;
                            tmpKreis1.Endpunkt.Y = tmpKreis1.Startpunkt.Y;


                            // A circle's Origin is always its mirrored centre.
                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpKreis1.M.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpKreis1.M.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpKreis1.M.Z;
                            frmMaster.CAD_Daten_Temp[j].KreisBogen = tmpKreis1;
                        }

                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 5)
                        {
                            ////y-Achse - Bogen
                            tmpbogen = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].KreisBogen;
                            // Mirroring reverses the sweep direction, so start and end angles are
                            // exchanged before each is negated. The arc thus still runs from its
                            // start angle to its end angle in its usual sense. Example: a quarter
                            // arc from 0 to π/2 above the centre becomes start π/2, end 0 after
                            // the swap. After negation it runs from -π/2 to 0, the matching
                            // quarter below the centre.
                            Allgemein.Swap(ref tmpbogen.Startwinkel, ref tmpbogen.Endwinkel);

                            // The radius is unchanged by a mirror, so it is read once and reused
                            // to place the new start point.
                            double radius1 = tmpbogen.Radius;
                            tmpbogen.M.Y = 2.0d * AchsenKoord - tmpbogen.M.Y;

                            // Same negation as for rectangles, applied to the already swapped
                            // angles.
                            tmpbogen.Startwinkel = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.PI2, -tmpbogen.Startwinkel);
                            tmpbogen.Endwinkel = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.PI2, -tmpbogen.Endwinkel);

                            // startpunkt berechnen
                            tmpbogen.Startpunkt.X = (Math.Cos(tmpbogen.Startwinkel) * radius1) + tmpbogen.M.X;
                            // The start point must be set from the new centre and start angle
                            // before BogenAusP1MittelpunktWinkel runs, because that call works
                            // from the updated start point, centre and angles.
                            tmpbogen.Startpunkt.Y = (Math.Sin(tmpbogen.Startwinkel) * radius1) + tmpbogen.M.Y;

                            // endpunkt berechnen
                            tmpbogen = TrigonometrieGeometrie.BogenAusP1MittelpunktWinkel(tmpbogen);

                            // An arc's Origin is its centre, not its start point, unlike the
                            // engraving arcs of types 10 and 11.
                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpbogen.M.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpbogen.M.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpbogen.M.Z;

                            frmMaster.CAD_Daten_Temp[j].KreisBogen = tmpbogen;

                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 6 ||
                            DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 14 /* MakePolygon */ ||
                            DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 15 /* DrawPolyTrace */||
                            DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 52)
                        {
                            ////y-Achse - POLYLINE,POLYGON.,POLYTRACE, CAD-POLYLINE
                            tmpPolyline = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Polygon;
                            // The working copy is given a new array of LastIndex + 1 points before
                            // the loop. The mirrored vertices are then written into an array sized
                            // to the point count.
                            tmpPolyline.Points.P = new PUNKT[DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Polygon.LastIndex + 1];

                            // Each vertex is read from the stored record in DAT.A, not from
                            // tmpPolyline. Only Y is mirrored; X and Z are taken over.
                            for (int k = 0; k <= tmpPolyline.LastIndex; k++)
                            {
                                tmpPunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Polygon.Points[k].X;
                                tmpPunkt.Y = 2.0d * AchsenKoord - DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Polygon.Points[k].Y;
                                tmpPunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Polygon.Points[k].Z;
                                tmpPolyline.Points[k] = tmpPunkt;

                            }

                            // Origin follows vertex 0 after mirroring, so this branch relies on
                            // the polyline having at least one point (LastIndex of 0 or more).
                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpPolyline.Points[0].X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpPolyline.Points[0].Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpPolyline.Points[0].Z;
                            frmMaster.CAD_Daten_Temp[j].Polygon = tmpPolyline;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 12 /* MakePoint */)
                        {
                            ////y-Achse - POINT
                            tmpPunkt = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Punkt;
                            // A single point only has its Y value mirrored; the rest of the record
                            // is carried over from the copy.
                            tmpPunkt.Y = 2.0d * AchsenKoord - tmpPunkt.Y;

                            frmMaster.CAD_Daten_Temp[j].Punkt = tmpPunkt;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 13 /* DrawPolyline */)
                        {
                            ////y-Achse - DRAWPOLYLINE
                            tmpPunkte = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].PunkteListe;

                            // Same scheme as the polygon branch, but for the PunkteListe field of
                            // type 13: a new array sized to the point count, filled from the
                            // stored record.
                            tmpPunkte.Points.P = new PUNKT[DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].PunkteListe.LastIndex + 1];

                            for (int k = 0; k <= tmpPunkte.LastIndex; k++)
                            {
                                tmpPunkt2.X = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].PunkteListe.Points[k].X;
                                tmpPunkt2.Y = 2.0d * AchsenKoord - DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].PunkteListe.Points[k].Y;
                                tmpPunkt2.Z = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].PunkteListe.Points[k].Z;
                                // tmpPunkt2 has all three coordinates set in this pass before it
                                // is stored.
                                tmpPunkte.Points[k] = tmpPunkt2;
                            }
                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpPunkte.Points[0].X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpPunkte.Points[0].Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpPunkte.Points[0].Z;
                            frmMaster.CAD_Daten_Temp[j].PunkteListe = tmpPunkte;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 7)
                        {
                            ////y-Achse - GRAVUR_RECHTECK
                            tmpRechteck = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Rechteck;
                            // XOR with 2 flips only the bit of value 2 and leaves bit 1 alone. For
                            // example, 0 becomes 2 and 3 becomes 1, and mirroring twice restores
                            // the original flag.
                            tmpText = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].GravurText;

                            // y achse spiegeln
                            tmpRechteck.P1.Y = 2.0d * AchsenKoord - tmpRechteck.P1.Y;
                            // text spiegel flag invertieren
                            tmpText.MirrorFlag ^= 2; // invertiere bit

                            // Type 7 moves only P1 and toggles the bit. No corner recalculation
                            // follows here, so the remaining rectangle fields are carried over
                            // unchanged and Origin is the new P1.
                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.P1.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.P1.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.P1.Z;
                            frmMaster.CAD_Daten_Temp[j].Rechteck = tmpRechteck;
                            frmMaster.CAD_Daten_Temp[j].GravurText = tmpText;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 8)
                        {
                            ////y-Achse - KREISGRAVUR_LEFT
                            tmpRechteck = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Rechteck;
                            // Type 8 also toggles bit 2. The bit is toggled before
                            // GetEckKoordinatenText, because that call receives the new MirrorFlag
                            // together with the mirrored P1.
                            tmpText = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].GravurText;

                            // y achse spiegeln
                            tmpRechteck.P1.Y = 2.0d * AchsenKoord - tmpRechteck.P1.Y;
                            // text spiegel flag invertieren
                            tmpText.MirrorFlag ^= 2;

                            // neue eckpunkte berechnen
                            tmpRechteck = TrigonometrieGeometrie.GetEckKoordinatenText(tmpRechteck, tmpText.MirrorFlag);

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.P1.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.P1.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.P1.Z;
                            frmMaster.CAD_Daten_Temp[j].Rechteck = tmpRechteck;
                            frmMaster.CAD_Daten_Temp[j].GravurText = tmpText;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 9)
                        {
                            ////y-Achse - GRAVUR_RING
                            tmpRechteck = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Rechteck;
                            // Type 9 combines the rectangle treatment (P1, both angles, corners
                            // from GetEckKoordinaten) with the text mirror bit.
                            tmpText = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].GravurText;

                            // y achse spiegeln
                            tmpRechteck.P1.Y = 2.0d * AchsenKoord - tmpRechteck.P1.Y;
                            // The second angle gets the same negation as the first, so both edge
                            // directions stay consistent.
                            tmpRechteck.Winkel1 = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.PI2, -tmpRechteck.Winkel1);
                            tmpRechteck.Winkel2 = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.PI2, -tmpRechteck.Winkel2);

                            // neue eckpunkte berechnen
                            tmpRechteck = TrigonometrieGeometrie.GetEckKoordinaten(tmpRechteck);

                            // text spiegel flag invertieren
                            tmpText.MirrorFlag ^= 2;

                            // werte zuweisen
                            if (frmMaster.CAD_Daten_Temp[j].Rechteck.Flag_BP == 5)
                            {
                                // As for plain rectangles, Flag_BP 5 in the copied record selects
                                // the centre as Origin.
                                frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.Mittelpunkt.X;
                                frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.Mittelpunkt.Y;
                                frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.Mittelpunkt.Z;
                            }
                            else
                            {
                                frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.P1.X;
                                frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.P1.Y;
                                frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.P1.Z;
                            }

                            frmMaster.CAD_Daten_Temp[j].Rechteck = tmpRechteck;
                            frmMaster.CAD_Daten_Temp[j].GravurText = tmpText;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 10)
                        {
                            ////y-Achse - KREISGRAVUR_MID
                            tmpbogen = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].KreisBogen;
                            // Type 10 gets the same arc mirroring as type 5, with the text record
                            // updated as well.
                            tmpText = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].GravurText;

                            // translations
                            Allgemein.Swap(ref tmpbogen.Startwinkel, ref tmpbogen.Endwinkel);
                            double radius1 = tmpbogen.Radius;
                            // The centre moves before the start point is rebuilt from it.
                            tmpbogen.M.Y = 2.0d * AchsenKoord - tmpbogen.M.Y;
                            tmpbogen.Startwinkel = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.PI2, -tmpbogen.Startwinkel);
                            tmpbogen.Endwinkel = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.PI2, -tmpbogen.Endwinkel);

                            // berechnung der punkte
                            // startpunkt berechnen
                            tmpbogen.Startpunkt.X = (Math.Cos(tmpbogen.Startwinkel) * radius1) + tmpbogen.M.X;
                            tmpbogen.Startpunkt.Y = (Math.Sin(tmpbogen.Startwinkel) * radius1) + tmpbogen.M.Y;

                            // endpunkt berechnen
                            tmpbogen = TrigonometrieGeometrie.BogenAusP1MittelpunktWinkel(tmpbogen);

                            // werte zuweisen
                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpbogen.Startpunkt.X;
                            // For engraving arcs the Origin is the new start point rather than the
                            // centre.
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpbogen.Startpunkt.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpbogen.Startpunkt.Z;

                            // Each arm of the conditional assigns a value and yields it, so the
                            // outer assignment stores the negation. true becomes false and false
                            // becomes true; mirroring reverses the arc, and the text direction is
                            // reversed with it.
                            tmpText.TextDirection = tmpText.TextDirection ? tmpText.TextDirection = false : tmpText.TextDirection = true;

                            // kreis zuweisung
                            frmMaster.CAD_Daten_Temp[j].KreisBogen = tmpbogen;
                            frmMaster.CAD_Daten_Temp[j].GravurText = tmpText;

                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 11)
                        {
                            ////y-Achse - KREISGRAVUR_RIGHT
                            tmpbogen = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].KreisBogen;
                            // Type 11 gets the same arc mirroring, but the text side is handled
                            // through TextAlign instead of a plain toggle.
                            tmpText = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].GravurText;

                            // translations
                            Allgemein.Swap(ref tmpbogen.Startwinkel, ref tmpbogen.Endwinkel);
                            double radius1 = tmpbogen.Radius;
                            tmpbogen.M.Y = 2.0d * AchsenKoord - tmpbogen.M.Y;
                            tmpbogen.Startwinkel = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.PI2, -tmpbogen.Startwinkel);
                            tmpbogen.Endwinkel = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.PI2, -tmpbogen.Endwinkel);

                            // berechnung der punkte
                            // startpunkt berechnen
                            tmpbogen.Startpunkt.X = (Math.Cos(tmpbogen.Startwinkel) * radius1) + tmpbogen.M.X;
                            tmpbogen.Startpunkt.Y = (Math.Sin(tmpbogen.Startwinkel) * radius1) + tmpbogen.M.Y;

                            // endpunkt berechnen
                            tmpbogen = TrigonometrieGeometrie.BogenAusP1MittelpunktWinkel(tmpbogen);

                            // werte zuweisen
                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpbogen.Startpunkt.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpbogen.Startpunkt.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpbogen.Startpunkt.Z;

                            // Works on a local copy of the alignment and writes it back once at
                            // the end of this block.
                            Int16 align = tmpText.TextAlign;
                            // Offset between the two alignment ranges. The Int16 type keeps the
                            // arithmetic below in the field's type after Convert.ToInt16.
                            Int16 basicnumber = Convert.ToInt16(16);

                            // Alignments above 15 move down by 16, and those below 11 move up by
                            // 16. Values 11 to 15 match neither test and keep both their alignment
                            // and their direction. The second test reads TextAlign, which still
                            // equals align at that point.
                            if ((align > 15))
                            {
                                // Example: 18 becomes 2, and the text direction is set to false.
                                align = Convert.ToInt16(align - basicnumber);
                                { tmpText.TextDirection = false; }
                            }
                            else if ((tmpText.TextAlign < 11))
                            {
                                // Example: 3 becomes 19 with direction true. A following mirror
                                // sends 19 back to 3.
                                align = Convert.ToInt16(align + basicnumber);
                                { tmpText.TextDirection = true; }
                            }

                            // The shifted alignment is stored. Values of 11 to 15 are written back
                            // unchanged.
                            tmpText.TextAlign = align;


                            // kreis zuweisung
                            frmMaster.CAD_Daten_Temp[j].KreisBogen = tmpbogen;
                            frmMaster.CAD_Daten_Temp[j].GravurText = tmpText;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 19)
                        {
                            ////y-Achse - BEM_HORIZONTAL
                            tmpBem = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Bemassung;

                            // Horizontal dimension: both measured points get mirrored Y values.
                            // Their X values and the distance between them are unchanged. Example
                            // with AchsenKoord = 0: y1 = 4 becomes -4.
                            tmpBem.y1 = 2.0d * AchsenKoord - tmpBem.y1;
                            tmpBem.y2 = 2.0d * AchsenKoord - tmpBem.y2;

                            // Dimension branches set only Origin X and Y, taken from point 1;
                            // Origin.Z keeps its copied value.
                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpBem.x1;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpBem.y1;
                            frmMaster.CAD_Daten_Temp[j].Bemassung = tmpBem;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 20)
                        {
                            ////y-Achse - BEM_VERTICAL
                            tmpBem = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Bemassung;

                            // The vertical dimension uses the same two-point mirror as the
                            // horizontal one.
                            tmpBem.y1 = 2.0d * AchsenKoord - tmpBem.y1;
                            tmpBem.y2 = 2.0d * AchsenKoord - tmpBem.y2;

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpBem.x1;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpBem.y1;
                            frmMaster.CAD_Daten_Temp[j].Bemassung = tmpBem;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 21)
                        {
                            ////y-Achse - BEM_DURCHMESSER
                            tmpBem = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Bemassung;

                            // The diameter dimension stores a third point, which is mirrored along
                            // with the other two.
                            tmpBem.y1 = 2.0d * AchsenKoord - tmpBem.y1;
                            tmpBem.y2 = 2.0d * AchsenKoord - tmpBem.y2;
                            tmpBem.y3 = 2.0d * AchsenKoord - tmpBem.y3;

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpBem.x1;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpBem.y1;
                            frmMaster.CAD_Daten_Temp[j].Bemassung = tmpBem;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 23)
                        {
                            ////y-Achse - BEM_WINKEL
                            tmpBem = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Bemassung;

                            // Angle dimension: only point 1 and the single Winkel value change.
                            // Winkel gets the same negation used for rectangle angles.
                            tmpBem.y1 = 2.0d * AchsenKoord - tmpBem.y1;
                            // Example: Winkel = π/2 becomes the direction of 3π/2.
                            tmpBem.Winkel = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.PI2, -tmpBem.Winkel);

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpBem.x1;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpBem.y1;
                            frmMaster.CAD_Daten_Temp[j].Bemassung = tmpBem;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 17)
                        {
                            ////y-Achse - LANGLOCH
                            tmpRechteck = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Rechteck;
                            // A slot (Langloch) is stored through a rectangle and mirrored exactly
                            // like one.
                            tmpRechteck.P1.Y = 2.0d * AchsenKoord - tmpRechteck.P1.Y;
                            tmpRechteck.Winkel1 = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.PI2, -tmpRechteck.Winkel1);
                            tmpRechteck.Winkel2 = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.PI2, -tmpRechteck.Winkel2);

                            tmpRechteck = TrigonometrieGeometrie.GetEckKoordinaten(tmpRechteck);

                            if (frmMaster.CAD_Daten_Temp[j].Rechteck.Flag_BP == 5)
                            {
                                frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.Mittelpunkt.X;
                                frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.Mittelpunkt.Y;
                                frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.Mittelpunkt.Z;
                            }
                            else
                            {
                                frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.P1.X;
                                frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.P1.Y;
                                frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.P1.Z;
                            }

                            frmMaster.CAD_Daten_Temp[j].Rechteck = tmpRechteck;

                            // Reads the rectangle just written to the temp slot, so it must come
                            // after that assignment. The slot shape is then rebuilt from the
                            // mirrored rectangle.
                            frmMaster.CAD_Daten_Temp[j].Langloch = TrigonometrieGeometrie.LanglochBerechnen(frmMaster.CAD_Daten_Temp[j].Rechteck);


                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 31)
                        {
                            ////y-Achse - SYMBOL
                            frmMaster.CAD_Daten_Temp[j].Symbol = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Symbol;

                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 49)
                        {
                            ////y-Achse - GRAVURKREIS
                            tmpbogen = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].KreisBogen;

                            // Type 49 moves only its centre, and the start point is then placed
                            // anew.
                            tmpbogen.M.Y = 2.0d * AchsenKoord - tmpbogen.M.Y;

                            // Instead of mirroring the old start point, the start is put at angle
                            // 0, one radius to the right of the new centre. The end point is set
                            // equal to it. Example: centre (2,3) with radius 1 gives start and end
                            // (3,3).
                            tmpbogen.Startpunkt.X = tmpbogen.M.X + tmpbogen.Radius;
                            tmpbogen.Startpunkt.Y = tmpbogen.M.Y;
                            tmpbogen.Endpunkt.X = tmpbogen.Startpunkt.X;
                            tmpbogen.Endpunkt.Y = tmpbogen.Startpunkt.Y;

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpbogen.M.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpbogen.M.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpbogen.M.Z;

                            frmMaster.CAD_Daten_Temp[j].KreisBogen = tmpbogen;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 22)
                        {
                            ////y-Achse - BEM_RADIUS
                            tmpBem = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Bemassung;

                            // Radius dimension: its two angles are swapped first, like the start
                            // and end angles of an arc, and are then mapped to the mirrored
                            // directions.
                            Allgemein.Swap(ref tmpBem.Winkel1, ref tmpBem.Winkel2);

                            // The radius is the distance between points 1 and 2. It is measured
                            // before point 2 moves, since measuring afterwards would mix old and
                            // new coordinates. Example: (13,14) and (10,10) give 5.
                            double radius1 = TrigonometrieGeometrie.Pythagora(tmpBem.x1 - tmpBem.x2, tmpBem.y1 - tmpBem.y2);
                            // Point 2 is mirrored directly, while point 1 is rebuilt around it
                            // below.
                            tmpBem.y2 = 2.0d * AchsenKoord - tmpBem.y2;
                            tmpBem.Winkel1 = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.PI2, -tmpBem.Winkel1);
                            tmpBem.Winkel2 = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.PI2, -tmpBem.Winkel2);

                            // Point 1 is placed on the circle of that radius around the mirrored
                            // point 2, in the direction of the new Winkel1. With the example and
                            // AchsenKoord = 0, point 2 moves to (10,-10) and point 1 lands 5 units
                            // from it.
                            tmpBem.x1 = (Math.Cos(tmpBem.Winkel1) * radius1) + tmpBem.x2;
                            tmpBem.y1 = (Math.Sin(tmpBem.Winkel1) * radius1) + tmpBem.y2;

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpBem.x1;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpBem.y1;
                            // Unlike the other dimension branches, this one also resets Origin.Z
                            // to 0.
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = 0.0d;
                            frmMaster.CAD_Daten_Temp[j].Bemassung = tmpBem;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 18)
                        {
                            ////y-Achse - ELLIPSE
                            tmpellipse = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Ellipse;

                            // Both stored points, M and P, are mirrored with the same formula.
                            // Example with AchsenKoord = 2: M (4,1) becomes (4,3) and P (7,1)
                            // becomes (7,3).
                            tmpellipse.M.Y = 2.0d * AchsenKoord - tmpellipse.M.Y;
                            tmpellipse.P.Y = 2.0d * AchsenKoord - tmpellipse.P.Y;

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpellipse.M.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpellipse.M.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpellipse.M.Z;

                            frmMaster.CAD_Daten_Temp[j].Ellipse = tmpellipse;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 30)
                        {
                            ////y-Achse - GRAVUR_TEXT
                            tmpRechteck = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Rechteck;
                            // Type 30 is handled like type 7: only P1 moves and bit 2 of
                            // MirrorFlag is toggled, with no corner recalculation.
                            tmpText = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].GravurText;

                            // y achse spiegeln
                            tmpRechteck.P1.Y = 2.0d * AchsenKoord - tmpRechteck.P1.Y;
                            // text spiegel flag invertieren
                            tmpText.MirrorFlag ^= 2; // invertiere bit

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.P1.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.P1.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.P1.Z;
                            frmMaster.CAD_Daten_Temp[j].Rechteck = tmpRechteck;
                            frmMaster.CAD_Daten_Temp[j].GravurText = tmpText;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 33)
                        {
                            ////y-Achse - KREIS_GRAVUR_TEXT_LEFT
                            tmpRechteck = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Rechteck;
                            // Type 33 is handled like type 8: the flag is toggled first, and
                            // GetEckKoordinatenText then receives the new value.
                            tmpText = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].GravurText;

                            // y achse spiegeln
                            tmpRechteck.P1.Y = 2.0d * AchsenKoord - tmpRechteck.P1.Y;

                            // text spiegel flag invertieren
                            tmpText.MirrorFlag ^= 2; // invertiere bit

                            // neue eckpunkte berechnen
                            tmpRechteck = TrigonometrieGeometrie.GetEckKoordinatenText(tmpRechteck, tmpText.MirrorFlag);

                            // Origin is the P1 returned by the corner calculation, not the P1 set
                            // before it.
                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.P1.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.P1.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.P1.Z;
                            frmMaster.CAD_Daten_Temp[j].Rechteck = tmpRechteck;
                            frmMaster.CAD_Daten_Temp[j].GravurText = tmpText;
                        }

                    }
                    else if (Achsentyp == 1)
                    {

                        //X_Achse (y = 0)
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 3 || DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 51 || DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 48)
                        {
                            ////X-Achse - Rechteck
                            tmpRechteck = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Rechteck;
                            // Reflection about a vertical line: x' = 2 * AchsenKoord - x, e.g.
                            // with AchsenKoord = 10, x = 4 becomes 16. Type 51 is handled like a
                            // rectangle in both axis directions.
                            tmpRechteck.P1.X = 2.0d * AchsenKoord - tmpRechteck.P1.X;

                            // berechnung unterschiedlich
                            if (tmpRechteck.Winkel1 > Math.PI)
                            {
                                // For angles above π the plain value π - θ would be negative, so
                                // 2π is added. Example: θ = 1.25π gives 3π - 1.25π = 1.75π instead
                                // of -0.25π; θ = 1.5π, straight down, stays 1.5π.
                                tmpRechteck.Winkel1 = 3.0d * Math.PI - tmpRechteck.Winkel1;
                            }
                            else
                            {
                                // This is the left-right mirror of a direction. θ = 0.25π (45°)
                                // becomes 0.75π (135°), θ = 0 becomes π, and θ = π becomes 0, so
                                // angles up to π stay between 0 and π.
                                tmpRechteck.Winkel1 = Math.PI - tmpRechteck.Winkel1;
                            }

                            // berechnung unterschiedlich
                            if (tmpRechteck.Winkel2 > Math.PI)
                            {
                                tmpRechteck.Winkel2 = 3.0d * Math.PI - tmpRechteck.Winkel2;
                            }
                            else
                            {
                                tmpRechteck.Winkel2 = Math.PI - tmpRechteck.Winkel2;
                            }

                            // Corners and centre are taken from this result, after P1 and both
                            // angles have been mirrored.
                            tmpRechteck = TrigonometrieGeometrie.GetEckKoordinaten(tmpRechteck);

                            // Same reference point rule as in the Y branch: Flag_BP 5 selects the
                            // centre, and any other value selects P1.
                            if (frmMaster.CAD_Daten_Temp[j].Rechteck.Flag_BP == 5)
                            {
                                frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.Mittelpunkt.X;
                                frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.Mittelpunkt.Y;
                                frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.Mittelpunkt.Z;
                            }
                            else
                            {
                                frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.P1.X;
                                frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.P1.Y;
                                frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.P1.Z;
                            }

                            frmMaster.CAD_Daten_Temp[j].Rechteck = tmpRechteck;

                            // Type 48 images are flipped horizontally with RotateNoneFlipX,
                            // matching the X mirror. As in the Y branch, the image in
                            // DAT.A.BitmapArray is changed in place.
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 48)
                            {
                                //nur Bitmaps rotieren

                                DAT.A.BitmapArray[DAT.A.FileNr][frmMaster.CAD_Daten_Temp[j].Bitmap.BitmapIndex].RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);

                            }

                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 2)
                        {
                            ////x-Achse - Gerade
                            tmpGerade = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Gerade;

                            // Example with AchsenKoord = 10: P1 (2,0) and P2 (6,3) become (18,0)
                            // and (14,3). DrehWink then receives dx -4 and dy 3, so GradWinkel now
                            // points to the left.
                            tmpGerade.P1.X = 2.0d * AchsenKoord - tmpGerade.P1.X;
                            tmpGerade.P2.X = 2.0d * AchsenKoord - tmpGerade.P2.X;

                            ////winkel neu berechnen
                            tmpGerade.GradWinkel = TrigonometrieGeometrie.DrehWink(tmpGerade.P2.X - tmpGerade.P1.X, tmpGerade.P2.Y - tmpGerade.P1.Y) * 180 / Math.PI;
                            //mittelpunkt neu berechnen
                            tmpGerade.M.X = (tmpGerade.P2.X + tmpGerade.P1.X) / 2.0d;
                            tmpGerade.M.Y = (tmpGerade.P2.Y + tmpGerade.P1.Y) / 2.0d;

                            // Flag_BP 3 puts Origin at the new midpoint, here (16,1.5); any other
                            // value puts it at P1.
                            if (tmpGerade.Flag_BP == 3)
                            {
                                frmMaster.CAD_Daten_Temp[j].Origin.X = tmpGerade.M.X;
                                frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpGerade.M.Y;
                                frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpGerade.M.Z;
                            }
                            else
                            {
                                frmMaster.CAD_Daten_Temp[j].Origin.X = tmpGerade.P1.X;
                                frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpGerade.P1.Y;
                                frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpGerade.P1.Z;
                            }

                            frmMaster.CAD_Daten_Temp[j].Gerade = tmpGerade;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 4)
                        {
                            ////x-Achse - kreis
                            tmpKreis1 = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].KreisBogen;

                            // Centre and start point get mirrored X values. Example with
                            // AchsenKoord = 10: centre (3,1) and start (6,1) become (17,1) and
                            // (14,1).
                            tmpKreis1.M.X = 2.0d * AchsenKoord - tmpKreis1.M.X;
                            tmpKreis1.Startpunkt.X = 2.0d * AchsenKoord - tmpKreis1.Startpunkt.X;
                            // The end point again coincides with the start point, keeping the
                            // circle closed.
                            tmpKreis1.Endpunkt.X = tmpKreis1.Startpunkt.X;
                            tmpKreis1.Endpunkt.Y = tmpKreis1.Startpunkt.Y;

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpKreis1.M.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpKreis1.M.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpKreis1.M.Z;
                            frmMaster.CAD_Daten_Temp[j].KreisBogen = tmpKreis1;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 5)
                        {
                            //x-Achse - Bogen
                            tmpbogen = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].KreisBogen;
                            // Swapped first for the same reason as in the Y branch: the mirror
                            // reverses the sweep. Example: a quarter arc from 0 to π/2 becomes
                            // start π/2, end 0. The mapping π - θ then gives start π/2 and end π,
                            // the upper-left quarter, which is the left-right image of the
                            // upper-right one.
                            Allgemein.Swap(ref tmpbogen.Startwinkel, ref tmpbogen.Endwinkel);

                            double radius1 = tmpbogen.Radius;
                            tmpbogen.M.X = 2.0d * AchsenKoord - tmpbogen.M.X;

                            // berechnung unterschiedlich
                            if (tmpbogen.Startwinkel > Math.PI)
                            {
                                // Start angles above π are mapped with 3π - θ so the result stays
                                // non-negative. For example, 1.5π stays 1.5π.
                                tmpbogen.Startwinkel = 3.0d * Math.PI - tmpbogen.Startwinkel;
                            }
                            else
                            {
                                tmpbogen.Startwinkel = Math.PI - tmpbogen.Startwinkel;
                            }


                            // berechnung unterschiedlich
                            if (tmpbogen.Endwinkel > Math.PI)
                            {
                                // The end angle follows the same two-range rule. For example,
                                // 1.75π becomes 1.25π.
                                tmpbogen.Endwinkel = 3.0d * Math.PI - tmpbogen.Endwinkel;
                            }
                            else
                            {
                                tmpbogen.Endwinkel = Math.PI - tmpbogen.Endwinkel;
                            }

                            // startpunkt berechnen
                            tmpbogen.Startpunkt.X = (Math.Cos(tmpbogen.Startwinkel) * radius1) + tmpbogen.M.X;
                            // The start point is rebuilt on the mirrored centre from the remapped
                            // start angle, before the end point is derived.
                            tmpbogen.Startpunkt.Y = (Math.Sin(tmpbogen.Startwinkel) * radius1) + tmpbogen.M.Y;

                            // endpunkt berechnen
                            tmpbogen = TrigonometrieGeometrie.BogenAusP1MittelpunktWinkel(tmpbogen);

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpbogen.M.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpbogen.M.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpbogen.M.Z;

                            frmMaster.CAD_Daten_Temp[j].KreisBogen = tmpbogen;

                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 6 ||
                            DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 14 ||
                            DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 15 ||
                            DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 52)
                        {
                            ////x-Achse - POLYLINE,POLYGON.,POLYTRACE, CAD-POLYLINE
                            tmpPolyline = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Polygon;
                            // As in the Y branch, a new array of LastIndex + 1 points receives the
                            // mirrored vertices.
                            tmpPolyline.Points.P = new PUNKT[DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Polygon.LastIndex + 1];

                            for (int k = 0; k <= tmpPolyline.LastIndex; k++)
                            {
                                // Only X is mirrored, read from the stored record. Y and Z are
                                // taken over unchanged.
                                tmpPunkt.X = 2.0d * AchsenKoord - DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Polygon.Points[k].X;
                                tmpPunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Polygon.Points[k].Y;
                                tmpPunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Polygon.Points[k].Z;
                                tmpPolyline.Points[k] = tmpPunkt;
                            }

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpPolyline.Points[0].X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpPolyline.Points[0].Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpPolyline.Points[0].Z;
                            frmMaster.CAD_Daten_Temp[j].Polygon = tmpPolyline;

                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 12)
                        {
                            ////x-Achse - POINT
                            tmpPunkt = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Punkt;
                            // A single point only has its X value mirrored.
                            tmpPunkt.X = 2.0d * AchsenKoord - tmpPunkt.X;

                            frmMaster.CAD_Daten_Temp[j].Punkt = tmpPunkt;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 13 /* DrawPolyline */ )
                        {
                            ////x-Achse - DRAWPOLYLINE
                            tmpPunkte = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].PunkteListe;

                            // PunkteListe of type 13 is rebuilt the same way, point by point.
                            tmpPunkte.Points.P = new PUNKT[DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].PunkteListe.LastIndex + 1];

                            for (int k = 0; k <= tmpPunkte.LastIndex; k++)
                            {
                                // X is mirrored and Y and Z are copied for each point of the list.
                                tmpPunkt2.X = 2.0d * AchsenKoord - DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].PunkteListe.Points[k].X;
                                tmpPunkt2.Y = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].PunkteListe.Points[k].Y;
                                tmpPunkt2.Z = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].PunkteListe.Points[k].Z;
                                tmpPunkte.Points[k] = tmpPunkt2;
                            }

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpPunkte.Points[0].X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpPunkte.Points[0].Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpPunkte.Points[0].Z;
                            frmMaster.CAD_Daten_Temp[j].PunkteListe = tmpPunkte;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 7)
                        {
                            ////x-Achse - GRAVUR_RECHTECK
                            tmpRechteck = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Rechteck;
                            // A left-right mirror toggles bit 1 instead of bit 2. For example,
                            // MirrorFlag 2 becomes 3 and 1 becomes 0, so a text mirrored on both
                            // axes carries both bits.
                            tmpText = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].GravurText;

                            // x achse spiegeln
                            tmpRechteck.P1.X = 2.0d * AchsenKoord - tmpRechteck.P1.X;
                            // text spiegel flag invertieren
                            tmpText.MirrorFlag ^= 1;

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.P1.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.P1.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.P1.Z;
                            frmMaster.CAD_Daten_Temp[j].Rechteck = tmpRechteck;
                            frmMaster.CAD_Daten_Temp[j].GravurText = tmpText;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 8)
                        {
                            ////x-Achse - KREISGRAVUR_LEFT
                            tmpRechteck = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Rechteck;
                            // Type 8 toggles bit 1 here, again before GetEckKoordinatenText so
                            // that the corner calculation sees the new flag.
                            tmpText = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].GravurText;

                            // x achse spiegeln
                            tmpRechteck.P1.X = 2.0d * AchsenKoord - tmpRechteck.P1.X;
                            // text spiegel flag invertieren
                            tmpText.MirrorFlag ^= 1;

                            // neue eckpunkte berechnen
                            tmpRechteck = TrigonometrieGeometrie.GetEckKoordinatenText(tmpRechteck, tmpText.MirrorFlag);

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.P1.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.P1.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.P1.Z;
                            frmMaster.CAD_Daten_Temp[j].Rechteck = tmpRechteck;
                            frmMaster.CAD_Daten_Temp[j].GravurText = tmpText;
                        }

                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 9)
                        {
                            ////x-Achse - GRAVUR_RINGE
                            tmpRechteck = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Rechteck;
                            // Type 9 takes the rectangle's angle rule, the two-range π - θ
                            // mapping, and toggles the text's bit 1.
                            tmpText = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].GravurText;

                            // x achse spiegeln
                            tmpRechteck.P1.X = 2.0d * AchsenKoord - tmpRechteck.P1.X;

                            // berechnung unterschiedlich
                            if (tmpRechteck.Winkel1 > Math.PI)
                            {
                                tmpRechteck.Winkel1 = 3.0d * Math.PI - tmpRechteck.Winkel1;
                            }
                            else
                            {
                                tmpRechteck.Winkel1 = Math.PI - tmpRechteck.Winkel1;
                            }

                            // berechnung unterschiedlich
                            if (tmpRechteck.Winkel2 > Math.PI)
                            {
                                tmpRechteck.Winkel2 = 3.0d * Math.PI - tmpRechteck.Winkel2;
                            }
                            else
                            {
                                tmpRechteck.Winkel2 = Math.PI - tmpRechteck.Winkel2;
                            }

                            // text spiegel flag invertieren
                            tmpText.MirrorFlag ^= 1;

                            // neue eckpunkte berechnen
                            tmpRechteck = TrigonometrieGeometrie.GetEckKoordinaten(tmpRechteck);

                            // Origin is chosen after the corners are rebuilt, because the centre
                            // used for Flag_BP 5 comes from GetEckKoordinaten.
                            if (frmMaster.CAD_Daten_Temp[j].Rechteck.Flag_BP == 5)
                            {
                                frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.Mittelpunkt.X;
                                frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.Mittelpunkt.Y;
                                frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.Mittelpunkt.Z;
                            }
                            else
                            {
                                frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.P1.X;
                                frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.P1.Y;
                                frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.P1.Z;
                            }

                            frmMaster.CAD_Daten_Temp[j].Rechteck = tmpRechteck;
                            frmMaster.CAD_Daten_Temp[j].GravurText = tmpText;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 10)
                        {
                            ////x-Achse - KREISGRAVUR_MID
                            tmpbogen = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].KreisBogen;
                            // Type 10 uses the arc's X-mirror steps plus a text direction toggle.
                            tmpText = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].GravurText;

                            // translations
                            Allgemein.Swap(ref tmpbogen.Startwinkel, ref tmpbogen.Endwinkel);
                            // The radius is taken before the centre moves and is used to rebuild
                            // the start point.
                            double radius1 = tmpbogen.Radius;
                            tmpbogen.M.X = 2.0d * AchsenKoord - tmpbogen.M.X;

                            // berechnung unterschiedlich
                            if (tmpbogen.Startwinkel > Math.PI)
                            {
                                // Example: a swapped start angle of 0.25π becomes 0.75π. Above π,
                                // for example 1.25π becomes 1.75π.
                                tmpbogen.Startwinkel = 3.0d * Math.PI - tmpbogen.Startwinkel;
                            }
                            else
                            {
                                tmpbogen.Startwinkel = Math.PI - tmpbogen.Startwinkel;
                            }

                            // berechnung unterschiedlich
                            if (tmpbogen.Endwinkel > Math.PI)
                            {
                                tmpbogen.Endwinkel = 3.0d * Math.PI - tmpbogen.Endwinkel;
                            }
                            else
                            {
                                tmpbogen.Endwinkel = Math.PI - tmpbogen.Endwinkel;
                            }

                            // berechnung der punkte
                            // startpunkt berechnen
                            tmpbogen.Startpunkt.X = (Math.Cos(tmpbogen.Startwinkel) * radius1) + tmpbogen.M.X;
                            tmpbogen.Startpunkt.Y = (Math.Sin(tmpbogen.Startwinkel) * radius1) + tmpbogen.M.Y;

                            // endpunkt berechnen
                            tmpbogen = TrigonometrieGeometrie.BogenAusP1MittelpunktWinkel(tmpbogen);

                            // werte zuweisen
                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpbogen.Startpunkt.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpbogen.Startpunkt.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpbogen.Startpunkt.Z;

                            // The direction is negated exactly as in the Y branch, because a
                            // mirror on either axis reverses the arc's run.
                            tmpText.TextDirection = tmpText.TextDirection ? tmpText.TextDirection = false : tmpText.TextDirection = true;

                            // kreis zuweisung
                            frmMaster.CAD_Daten_Temp[j].KreisBogen = tmpbogen;
                            frmMaster.CAD_Daten_Temp[j].GravurText = tmpText;

                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 11)
                        {
                            ////x-Achse - KREISGRAVUR_RIGHT
                            tmpbogen = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].KreisBogen;
                            // Type 11 uses the arc's X-mirror steps plus the same alignment shift
                            // as in the Y branch.
                            tmpText = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].GravurText;

                            // translations
                            Allgemein.Swap(ref tmpbogen.Startwinkel, ref tmpbogen.Endwinkel);
                            double radius1 = tmpbogen.Radius;
                            tmpbogen.M.X = 2.0d * AchsenKoord - tmpbogen.M.X;


                            // berechnung unterschiedlich
                            if (tmpbogen.Startwinkel > Math.PI)
                            {
                                tmpbogen.Startwinkel = 3.0d * Math.PI - tmpbogen.Startwinkel;
                            }
                            else
                            {
                                tmpbogen.Startwinkel = Math.PI - tmpbogen.Startwinkel;
                            }

                            // berechnung unterschiedlich
                            if (tmpbogen.Endwinkel > Math.PI)
                            {
                                tmpbogen.Endwinkel = 3.0d * Math.PI - tmpbogen.Endwinkel;
                            }
                            else
                            {
                                tmpbogen.Endwinkel = Math.PI - tmpbogen.Endwinkel;
                            }

                            // berechnung der punkte
                            // startpunkt berechnen
                            tmpbogen.Startpunkt.X = (Math.Cos(tmpbogen.Startwinkel) * radius1) + tmpbogen.M.X;
                            tmpbogen.Startpunkt.Y = (Math.Sin(tmpbogen.Startwinkel) * radius1) + tmpbogen.M.Y;


                            // endpunkt berechnen
                            tmpbogen = TrigonometrieGeometrie.BogenAusP1MittelpunktWinkel(tmpbogen);

                            // werte zuweisen
                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpbogen.Startpunkt.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpbogen.Startpunkt.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpbogen.Startpunkt.Z;

                            // Alignment handling does not depend on the axis. The same mapping
                            // between the ranges below 11 and above 15 is applied for both
                            // mirrors.
                            Int16 align = tmpText.TextAlign;
                            Int16 basicnumber = Convert.ToInt16(16);

                            // Example: alignment 20 becomes 4 with direction false, 7 becomes 23
                            // with direction true, and 11 stays 11 with its direction unchanged.
                            if ((align > 15))
                            {
                                align = Convert.ToInt16(align - basicnumber);
                                { tmpText.TextDirection = false; }
                            }
                            else if ((tmpText.TextAlign < 11))
                            {
                                align = Convert.ToInt16(align + basicnumber);
                                {tmpText.TextDirection = true; }
                            }

                            // The result is written back. Two mirrors in a row restore an
                            // alignment outside 11 to 15.
                            tmpText.TextAlign = align;

                            // kreis zuweisung
                            frmMaster.CAD_Daten_Temp[j].KreisBogen = tmpbogen;
                            frmMaster.CAD_Daten_Temp[j].GravurText = tmpText;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 19)
                        {
                            ////x-Achse - BEM_HORIZONTAL
                            tmpBem = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Bemassung;

                            // Example with AchsenKoord = 10: x1 = 2 becomes 18 and x2 = 6 becomes
                            // 14, so the ends swap sides and x1 ends up larger than x2.
                            tmpBem.x1 = 2.0d * AchsenKoord - tmpBem.x1;
                            tmpBem.x2 = 2.0d * AchsenKoord - tmpBem.x2;

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpBem.x1;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpBem.y1;
                            frmMaster.CAD_Daten_Temp[j].Bemassung = tmpBem;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 20)
                        {
                            ////x-Achse - BEM_VERTICAL
                            tmpBem = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Bemassung;

                            // The vertical dimension mirrors both X values in the same way.
                            tmpBem.x1 = 2.0d * AchsenKoord - tmpBem.x1;
                            tmpBem.x2 = 2.0d * AchsenKoord - tmpBem.x2;

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpBem.x1;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpBem.y1;
                            frmMaster.CAD_Daten_Temp[j].Bemassung = tmpBem;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 21)
                        {
                            ////x-Achse - BEM_DURCHMESSER
                            tmpBem = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Bemassung;

                            // All three points of the diameter dimension have their X mirrored,
                            // keeping them in the same relation to each other.
                            tmpBem.x1 = 2.0d * AchsenKoord - tmpBem.x1;
                            tmpBem.x2 = 2.0d * AchsenKoord - tmpBem.x2;
                            tmpBem.x3 = 2.0d * AchsenKoord - tmpBem.x3;

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpBem.x1;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpBem.y1;
                            frmMaster.CAD_Daten_Temp[j].Bemassung = tmpBem;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 23)
                        {
                            ////x-Achse - BEM_WINKEL
                            tmpBem = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Bemassung;

                            // Point 1 moves, and the angle gets the two-range left-right mapping.
                            tmpBem.x1 = 2.0d * AchsenKoord - tmpBem.x1;

                            if (tmpBem.Winkel > Math.PI)
                            {
                                // Example: Winkel = 1.5π stays 1.5π (3π - 1.5π), and 1.2π becomes
                                // 1.8π.
                                tmpBem.Winkel = 3.0d * Math.PI - tmpBem.Winkel;
                            }
                            else
                            {
                                tmpBem.Winkel = Math.PI - tmpBem.Winkel;
                            }

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpBem.x1;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpBem.y1;
                            frmMaster.CAD_Daten_Temp[j].Bemassung = tmpBem;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 17)
                        {
                            ////x-Achse - LANGLOCH
                            tmpRechteck = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Rechteck;
                            // The slot is mirrored as a rectangle, and its shape is rebuilt
                            // afterwards.
                            tmpRechteck.P1.X = 2.0d * AchsenKoord - tmpRechteck.P1.X;

                            // berechnung unterschiedlich
                            if (tmpRechteck.Winkel1 > Math.PI)
                            {
                                tmpRechteck.Winkel1 = 3.0d * Math.PI - tmpRechteck.Winkel1;
                            }
                            else
                            {
                                tmpRechteck.Winkel1 = Math.PI - tmpRechteck.Winkel1;
                            }

                            // berechnung unterschiedlich
                            if (tmpRechteck.Winkel2 > Math.PI)
                            {
                                tmpRechteck.Winkel2 = 3.0d * Math.PI - tmpRechteck.Winkel2;
                            }
                            else
                            {
                                tmpRechteck.Winkel2 = Math.PI - tmpRechteck.Winkel2;
                            }

                            // Corners and centre come from the mirrored P1 and remapped angles.
                            tmpRechteck = TrigonometrieGeometrie.GetEckKoordinaten(tmpRechteck);

                            if (frmMaster.CAD_Daten_Temp[j].Rechteck.Flag_BP == 5)
                            {
                                frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.Mittelpunkt.X;
                                frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.Mittelpunkt.Y;
                                frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.Mittelpunkt.Z;
                            }
                            else
                            {
                                frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.P1.X;
                                frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.P1.Y;
                                frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.P1.Z;
                            }

                            frmMaster.CAD_Daten_Temp[j].Rechteck = tmpRechteck;
                            // As in the Y branch, this depends on the mirrored rectangle already
                            // being stored in the temp slot.
                            frmMaster.CAD_Daten_Temp[j].Langloch = TrigonometrieGeometrie.LanglochBerechnen(frmMaster.CAD_Daten_Temp[j].Rechteck);
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 31)
                        {
                            ////x-Achse - SYMBOL
                            frmMaster.CAD_Daten_Temp[j].Symbol = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Symbol;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 49)
                        {
                            ////x-Achse - GRAVURKREIS
                            tmpbogen = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].KreisBogen;

                            // Only the centre moves. The start point is then reset to angle 0.
                            tmpbogen.M.X = 2.0d * AchsenKoord - tmpbogen.M.X;

                            // Example: a centre mirrored to (8,3) with radius 2 gives start and
                            // end point (10,3).
                            tmpbogen.Startpunkt.X = tmpbogen.M.X + tmpbogen.Radius;
                            tmpbogen.Startpunkt.Y = tmpbogen.M.Y;
                            tmpbogen.Endpunkt.X = tmpbogen.Startpunkt.X;
                            tmpbogen.Endpunkt.Y = tmpbogen.Startpunkt.Y;

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpbogen.M.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpbogen.M.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpbogen.M.Z;

                            frmMaster.CAD_Daten_Temp[j].KreisBogen = tmpbogen;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 22)
                        {
                            ////x-Achse - BEM_RADIUS
                            tmpBem = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Bemassung;

                            // The angles of the radius dimension are swapped before mapping, like
                            // the start and end angles of an arc.
                            Allgemein.Swap(ref tmpBem.Winkel1, ref tmpBem.Winkel2);

                            // The distance from point 1 to point 2 is measured while both points
                            // are still unmirrored.
                            double radius1 = TrigonometrieGeometrie.Pythagora(tmpBem.x1 - tmpBem.x2, tmpBem.y1 - tmpBem.y2);
                            // Point 2 moves first, and point 1 is then derived from it.
                            tmpBem.x2 = 2.0d * AchsenKoord - tmpBem.x2;

                            // berechnung unterschiedlich
                            if (tmpBem.Winkel1 > Math.PI)
                            {
                                tmpBem.Winkel1 = 3.0d * Math.PI - tmpBem.Winkel1;
                            }
                            else
                            {
                                tmpBem.Winkel1 = Math.PI - tmpBem.Winkel1;
                            }

                            // berechnung unterschiedlich
                            if (tmpBem.Winkel2 > Math.PI)
                            {
                                tmpBem.Winkel2 = 3.0d * Math.PI - tmpBem.Winkel2;
                            }
                            else
                            {
                                tmpBem.Winkel2 = Math.PI - tmpBem.Winkel2;
                            }

                            // Point 1 lies one radius from the mirrored point 2, at the new
                            // Winkel1. Example: point 2 at (14,10), radius 5 and Winkel1 = π give
                            // point 1 at (9,10).
                            tmpBem.x1 = (Math.Cos(tmpBem.Winkel1) * radius1) + tmpBem.x2;
                            tmpBem.y1 = (Math.Sin(tmpBem.Winkel1) * radius1) + tmpBem.y2;


                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpBem.x1;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpBem.y1;
                            // Origin.Z is set to 0 here as well.
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = 0.0d;
                            frmMaster.CAD_Daten_Temp[j].Bemassung = tmpBem;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 18)
                        {
                            ////x-Achse - ELLIPSE
                            tmpellipse = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Ellipse;

                            // Both ellipse points get mirrored X values. Example with AchsenKoord
                            // = 0: M (4,1) and P (7,1) become (-4,1) and (-7,1).
                            tmpellipse.M.X = 2.0d * AchsenKoord - tmpellipse.M.X;
                            tmpellipse.P.X = 2.0d * AchsenKoord - tmpellipse.P.X;

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpellipse.M.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpellipse.M.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpellipse.M.Z;

                            frmMaster.CAD_Daten_Temp[j].Ellipse = tmpellipse;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 30)
                        {
                            ////x-Achse - GRAVUR_TEXT
                            tmpRechteck = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Rechteck;
                            // Type 30 toggles bit 1 of MirrorFlag and moves only P1, with no
                            // corner recalculation.
                            tmpText = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].GravurText;

                            // x achse spiegeln
                            tmpRechteck.P1.X = 2.0d * AchsenKoord - tmpRechteck.P1.X;
                            // text spiegel flag invertieren
                            tmpText.MirrorFlag ^= 1;

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.P1.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.P1.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.P1.Z;
                            frmMaster.CAD_Daten_Temp[j].Rechteck = tmpRechteck;
                            frmMaster.CAD_Daten_Temp[j].GravurText = tmpText;
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Typ == 33)
                        {
                            ////x-Achse - KREIS_GRAVUR_TEXT_LEFT
                            tmpRechteck = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].Rechteck;
                            // Type 33 toggles bit 1 before GetEckKoordinatenText, which receives
                            // the updated flag.
                            tmpText = DAT.A.CAD_Daten[DAT.A.FileNr][MyObject].GravurText;

                            // x achse spiegeln
                            tmpRechteck.P1.X = 2.0d * AchsenKoord - tmpRechteck.P1.X;

                            // text spiegel flag invertieren
                            tmpText.MirrorFlag ^= 1;

                            // neue eckpunkte berechnen
                            tmpRechteck = TrigonometrieGeometrie.GetEckKoordinatenText(tmpRechteck, tmpText.MirrorFlag);

                            frmMaster.CAD_Daten_Temp[j].Origin.X = tmpRechteck.P1.X;
                            frmMaster.CAD_Daten_Temp[j].Origin.Y = tmpRechteck.P1.Y;
                            frmMaster.CAD_Daten_Temp[j].Origin.Z = tmpRechteck.P1.Z;
                            frmMaster.CAD_Daten_Temp[j].Rechteck = tmpRechteck;
                            frmMaster.CAD_Daten_Temp[j].GravurText = tmpText;
                        }

                    }
                }
            }

            // symbole korrigieren

            for (int i = 1; i < frmMaster.Marked_Objects_Count+1; i++)
            {
                // In the second pass only temp slots holding a symbol record (Typ 31) are changed.
                // Their SymbolArray entries are compared with the original object numbers stored
                // in MarkedSW and replaced by the matching slot numbers.
                if (frmMaster.CAD_Daten_Temp[i].Typ == 31)
                {
                    // sym is sized to LastIndex + 1 and receives the current member numbers,
                    // because the member array is replaced next and the search still needs the old
                    // values.
                    Array.Resize(ref sym, frmMaster.CAD_Daten_Temp[i].Symbol.LastIndex + 1);
                    // The old member numbers are copied entry by entry through the SymbolArray
                    // indexer.
                    for (int k = 0; k <= frmMaster.CAD_Daten_Temp[i].Symbol.LastIndex; k++)
                    {
                        sym[k] = frmMaster.CAD_Daten_Temp[i].Symbol.SymbolArray[k];
                    }
                    // A new zero-filled array of the same length replaces the member list. Any
                    // member whose number is not found in MarkedSW therefore ends up as 0.
                    frmMaster.CAD_Daten_Temp[i].Symbol.SymbolArray.S = new int[frmMaster.CAD_Daten_Temp[i].Symbol.LastIndex + 1];
                    // sym has exactly LastIndex + 1 entries after the resize, so its upper bound
                    // equals LastIndex.
                    for (int k = 0; k <= sym.GetUpperBound(0); k++)
                    {
                        // The search starts at 1 because index 0 of MarkedSW belongs to no slot.
                        // Slots whose object is not a symbol member hold 0.
                        for (int s = 1; s < MarkedSW.Length; s++)
                        {
                            if (sym[k] == MarkedSW[s])
                            {
                                // Example: marked objects 9, 7 and 12 in slots 1 to 3, with 9 and
                                // 7 flagged IstSymbol, give MarkedSW {0, 9, 7, 0}. A member list
                                // {7, 9} then becomes {2, 1}.
                                frmMaster.CAD_Daten_Temp[i].Symbol.SymbolArray[k] = s;
                                // Stops at the first match. If the same object number was marked
                                // twice, the lower slot number is used.
                                break;
                            }
                        }
                    }
                }
            }

        }
    }
}
