/*
 * Builds one continuous tool path from loose CAD parts by chaining them end to end, starting from
 * part k of TempCAD_Daten. The starting part is written into TempBahnListPos. Repeated passes over
 * the indices in Zugehoerige_Teile then attach each unprocessed, visible part of type 2, 5, 6, 14
 * or 15 whose first or last point matches the chain's current end (appended to TempBahnListPos) or
 * its current start (collected in TempBahnListNeg). Attached parts have their Bearbeitet flag set
 * in the shared TempCAD_Daten, which stops a part from being used twice and persists after the
 * call. Finally the start-side list is reversed and joined with the end-side list into
 * TempBahnList, whose length equals AnzahlTeile.
 */
using System;


namespace nccad
{
    public partial class CAM
    {
        /// <summary>
        /// Takes the index of the starting part and returns nothing. The result is left in
        /// TempBahnList and AnzahlTeile, and the two halves stay in TempBahnListPos and
        /// TempBahnListNeg with their counters. A second call overwrites all of these static
        /// buffers, so anything needed from an earlier call must be read before calling again.
        /// </summary>
        private static void Bahn_ermitteln(int k)
        {
            // XA/YA track the chain's current open start and XE/YE its current open end. Each
            // candidate part is compared against these two points, and each attachment moves one
            // of them to the far end of the attached part.
            double XA = 0;
            double YA = 0;
            double XE = 0;
            double YE = 0;
            // XM/YM only carry an arc centre into the entry being written; they take no part in
            // the matching.
            double XM = 0;
            double YM = 0;
            // Set whenever a part is attached during a pass; the do-while below repeats passes
            // until a whole pass attaches nothing.
            bool AngehaengtGefunden = false;
            // Scratch copy of a polygon's or sample array's last index, used by the loops that
            // walk points backwards.
            int LastIndex;

            // Receives the sampled spline points; its starting length of 2 is replaced by
            // Array.Resize before each use.
            STRUDAT.Strukturen.PUNKTDouble[] D = new STRUDAT.Strukturen.PUNKTDouble[2];
            Array.Clear(TempBahnListNeg, 0, TempBahnListNeg.Length); // alte schmutzige Einträge sauber machen
            Array.Clear(TempBahnListPos, 0, TempBahnListPos.Length);
            Array.Clear(TempBahnList, 0, TempBahnList.Length);
            // These counters are reset together with the cleared arrays, so each call starts
            // empty. Each counter is the next free slot of its array.
            AnzahlTeilePos = 0;
            AnzahlTeileNeg = 0;
            AnzahlTeile = 0;

            // After the reset the counters are 0, so these checks only grow an array of length 0.
            // That guarantees slot 0 exists for the single line and arc writes in the first block,
            // which do no capacity check of their own.
            if (!(TempBahnListNeg.Length > AnzahlTeileNeg))
            {
                Array.Resize(ref TempBahnListNeg, AnzahlTeileNeg + 50);
            }

            if (!(TempBahnListPos.Length > AnzahlTeilePos))
            {
                Array.Resize(ref TempBahnListPos, AnzahlTeilePos + 50);
            }

            //Erstes Element auf die Plus-reihe schreiben
            if (!TempCAD_Daten[k].Bearbeitet && !TempCAD_Daten[k].nichtImBaumAnzeigen)
            {
                // The starting part is written only if it is still unprocessed and visible.
                // Otherwise nothing is written and all four end coordinates stay 0, so the loop
                // below chains from the point (0,0). A type other than 2, 6, 5, 14 or 15 also
                // writes nothing, and the part is left unmarked.
                if (TempCAD_Daten[k].Typ == 2)
                {
                    // A line runs from P1 to P2 in its stored direction, so P1 becomes the chain
                    // start and P2 the chain end.
                    XA = TempCAD_Daten[k].Gerade.P1.X;
                    YA = TempCAD_Daten[k].Gerade.P1.Y;
                    XE = TempCAD_Daten[k].Gerade.P2.X;
                    YE = TempCAD_Daten[k].Gerade.P2.Y;
                    TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = XA;
                    TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = YA;
                    TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = XE;
                    TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = YE;
                    TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = 2;
                    AnzahlTeilePos += 1;
                    // Marking the part as processed keeps it from being matched again if its index
                    // also appears in Zugehoerige_Teile.
                    TempCAD_Daten[k].Bearbeitet = true;
                }
                else if (TempCAD_Daten[k].Typ == 6)
                {
                    // LastIndex is the index of the last point. A polygon with LastIndex 3 has
                    // points 0..3 and yields the three segments 0-1, 1-2 and 2-3. The capacity
                    // check sits inside the loop because one polygon can add many entries.
                    for (int i = 0; i < TempCAD_Daten[k].Polygon.LastIndex; i++) //Alle punkte im Polygon abarbeiten
                    {
                        XA = TempCAD_Daten[k].Polygon.Points.P[i].X;
                        YA = TempCAD_Daten[k].Polygon.Points.P[i].Y;
                        XE = TempCAD_Daten[k].Polygon.Points.P[i + 1].X;
                        YE = TempCAD_Daten[k].Polygon.Points.P[i + 1].Y;
                        if (!(TempBahnListPos.Length > AnzahlTeilePos))
                        {
                            Array.Resize(ref TempBahnListPos, AnzahlTeilePos + 50);
                        }

                        TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = XA;
                        TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = YA;
                        TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = XE;
                        TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = YE;
                        TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = 6;
                        AnzahlTeilePos += 1;
                    }

                    // The chain start is reset to the first polygon point. The chain end already
                    // holds P[LastIndex], the end of the last segment written in the loop.
                    XA = TempCAD_Daten[k].Polygon.Points.P[0].X;
                    YA = TempCAD_Daten[k].Polygon.Points.P[0].Y;
                    TempCAD_Daten[k].Bearbeitet = true;
                }
                else if (TempCAD_Daten[k].Typ == 5)
                {
                    // An arc is taken from Startpunkt to Endpunkt, and its centre M is stored with
                    // the entry.
                    XA = TempCAD_Daten[k].KreisBogen.Startpunkt.X;
                    YA = TempCAD_Daten[k].KreisBogen.Startpunkt.Y;
                    XE = TempCAD_Daten[k].KreisBogen.Endpunkt.X;
                    YE = TempCAD_Daten[k].KreisBogen.Endpunkt.Y;
                    XM = TempCAD_Daten[k].KreisBogen.M.X;
                    YM = TempCAD_Daten[k].KreisBogen.M.Y;
                    TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = XA;
                    TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = YA;
                    TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = XE;
                    TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = YE;
                    TempBahnListPos[AnzahlTeilePos].TeilBahn.XM = XM;
                    TempBahnListPos[AnzahlTeilePos].TeilBahn.YM = YM;
                    TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = 5;
                    TempBahnListPos[AnzahlTeilePos].I = TempCAD_Daten[k].KreisBogen.M.X - TempCAD_Daten[k].KreisBogen.Startpunkt.X;
                    TempBahnListPos[AnzahlTeilePos].J = TempCAD_Daten[k].KreisBogen.M.Y - TempCAD_Daten[k].KreisBogen.Startpunkt.Y;
                    // Befehl 2 marks an arc walked from Startpunkt to Endpunkt. The branches below
                    // that walk an arc from Endpunkt to Startpunkt store 3 instead.
                    TempBahnListPos[AnzahlTeilePos].Befehl = 2;
                    AnzahlTeilePos += 1;
                    TempCAD_Daten[k].Bearbeitet = true;
                }
                else if (TempCAD_Daten[k].Typ == 14 || TempCAD_Daten[k].Typ == 15)

                    //SPLINE
                    {
                        int Genauigkeit;
                        // CalcCurvePoints returns a point count for the spline's polygon. A result
                        // of -1 or 0 is treated as unusable: nothing is written and the part stays
                        // unprocessed.
                        Genauigkeit = MAGL.TrigonometrieGeometrie.CalcCurvePoints(TempCAD_Daten[k].Polygon);

                        if (Genauigkeit != -1 && Genauigkeit != 0)
                        {
                            // The count is doubled for finer sampling, so 20 becomes 40, and D is
                            // sized to that before being filled.
                            Genauigkeit = Genauigkeit * 2; // zwischenpunkte verdoppeln

                            //Hier werden die Spline Punkte berechnet

                            Array.Resize(ref D, Genauigkeit); //feldgrenze festlegen 

                            // Type 14 fills D by interpolation and type 15 by approximation. Both
                            // take Genauigkeit by ref and may change it.
                            if (TempCAD_Daten[k].Typ == 14)
                                MAGL.TrigonometrieGeometrie.CCalcInterpolation(TempCAD_Daten[k].Polygon, D, ref Genauigkeit);//dann wird das feld gefüllt
                            else
                                MAGL.TrigonometrieGeometrie.CCalcApproximation(TempCAD_Daten[k].Polygon, D, ref Genauigkeit);//dann wird das feld gefüllt

                            // After filling, Genauigkeit is used as the last valid index. If it
                            // comes back as n, D is resized to n+1 points and the loop below
                            // writes n segments.
                            Array.Resize(ref D, Genauigkeit + 1); //auf realen wert bringen

                            // Spline samples are stored as straight segments of type 6, like
                            // polygon segments, so no entry in the lists carries a spline type.
                            for (int i = 0; i < D.Length - 1; i++) //Alle punkte im Polygon abarbeiten
                            {
                                XA = D[i].X;
                                YA = D[i].Y;
                                XE = D[i + 1].X;
                                YE = D[i + 1].Y;
                                if (!(TempBahnListPos.Length > AnzahlTeilePos))
                                {
                                    Array.Resize(ref TempBahnListPos, AnzahlTeilePos + 50);
                                }

                                TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = XA;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = YA;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = XE;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = YE;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = 6;

                                AnzahlTeilePos += 1;
                            }

                            // As with polygons, the chain start becomes the first sample, while
                            // the chain end already holds the last sample from the loop.
                            XA = D[0].X;
                            YA = D[0].Y;
                            TempCAD_Daten[k].Bearbeitet = true;
                        }
                    }

            }

            // Growth loop: each pass walks all listed parts once and attaches each one that
            // touches the chain's current end or start. The ends move immediately, so a part
            // attached in a pass can serve as the joint for parts later in the same pass, while
            // parts earlier in the list must wait for the next pass. That is why passes repeat
            // until none adds anything.
            do
            {
                AngehaengtGefunden = false;
                // The bound is inclusive, so Zugehoerige_Teile_Count is treated as the last valid
                // index, not as the number of entries.
                for (int i = 0; i <= Zugehoerige_Teile_Count; i++)
                {
                    int j;
                    j = Zugehoerige_Teile[i];

                    // Processed parts, including the starting part once written, and hidden parts
                    // are skipped.
                    if (!TempCAD_Daten[j].Bearbeitet && !TempCAD_Daten[j].nichtImBaumAnzeigen)
                    {
                        //anzahl teile erhöhen - und nötigenfalls neu dimensionieren
                        if (!(TempBahnListNeg.Length > AnzahlTeileNeg))
                        {
                            // Both arrays grow by 50 slots when full, so the single-entry line and
                            // arc writes below always find a free slot. The multi-entry branches
                            // check again inside their loops.
                            Array.Resize(ref TempBahnListNeg, AnzahlTeileNeg + 50);
                        }

                        if (!(TempBahnListPos.Length > AnzahlTeilePos))
                        {
                            Array.Resize(ref TempBahnListPos, AnzahlTeilePos + 50);
                        }

                        // For every type the chain end is tried before the chain start, and each
                        // end is compared with the part's first point before its last. Each test
                        // passes DAT.A.Limit to Ungefaehr_gleich. The first match wins, so a part
                        // touching both chain ends is appended at the end.
                        if (TempCAD_Daten[j].Typ == 2) //LINIE
                        {
                            if (MAGL.Algebra.Ungefaehr_gleich(XE, YE, TempCAD_Daten[j].Gerade.P1.X, TempCAD_Daten[j].Gerade.P1.Y, DAT.A.Limit))
                            {
                                // Joined at P1: the line is appended as stored, and P2 becomes the
                                // new chain end.
                                XE = TempCAD_Daten[j].Gerade.P2.X;
                                YE = TempCAD_Daten[j].Gerade.P2.Y;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = TempCAD_Daten[j].Gerade.P1.X;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = TempCAD_Daten[j].Gerade.P1.Y;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = XE;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = YE;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = 2;
                                AnzahlTeilePos += 1;
                                TempCAD_Daten[j].Bearbeitet = true;
                                AngehaengtGefunden = true;
                            }
                            else if (MAGL.Algebra.Ungefaehr_gleich(XE, YE, TempCAD_Daten[j].Gerade.P2.X, TempCAD_Daten[j].Gerade.P2.Y, DAT.A.Limit))
                            {

                                // Joined at P2: the line is walked backwards. The entry runs from
                                // P2 to P1, and P1 becomes the new chain end.
                                XE = TempCAD_Daten[j].Gerade.P1.X;
                                YE = TempCAD_Daten[j].Gerade.P1.Y;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = TempCAD_Daten[j].Gerade.P2.X;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = TempCAD_Daten[j].Gerade.P2.Y;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = XE;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = YE;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = 2;
                                AnzahlTeilePos += 1;
                                TempCAD_Daten[j].Bearbeitet = true;
                                AngehaengtGefunden = true;
                            }
                            else if (MAGL.Algebra.Ungefaehr_gleich(XA, YA, TempCAD_Daten[j].Gerade.P1.X, TempCAD_Daten[j].Gerade.P1.Y, DAT.A.Limit))
                            {
                                // Joined to the chain start at P1: the far end P2 becomes the new
                                // start, and the entry runs from P2 to P1, pointing toward the old
                                // start. Start-side entries collect in TempBahnListNeg from the
                                // inside outward and are reversed when merged at the end.
                                XA = TempCAD_Daten[j].Gerade.P2.X;
                                YA = TempCAD_Daten[j].Gerade.P2.Y;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = XA;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = YA;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = TempCAD_Daten[j].Gerade.P1.X;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = TempCAD_Daten[j].Gerade.P1.Y;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = 2;
                                AnzahlTeileNeg += 1;
                                TempCAD_Daten[j].Bearbeitet = true;
                                AngehaengtGefunden = true;

                            }
                            else if (MAGL.Algebra.Ungefaehr_gleich(XA, YA, TempCAD_Daten[j].Gerade.P2.X, TempCAD_Daten[j].Gerade.P2.Y, DAT.A.Limit))
                            {

                                // Mirror case, joined at P2: P1 becomes the new start and the
                                // entry runs from P1 to P2.
                                XA = TempCAD_Daten[j].Gerade.P1.X;
                                YA = TempCAD_Daten[j].Gerade.P1.Y;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = XA;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = YA;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = TempCAD_Daten[j].Gerade.P2.X;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = TempCAD_Daten[j].Gerade.P2.Y;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = 2;
                                AnzahlTeileNeg += 1;
                                TempCAD_Daten[j].Bearbeitet = true;
                                AngehaengtGefunden = true;


                            }


                        }

                        else if (TempCAD_Daten[j].Typ == 6) //POLYGON
                        {
                            // Polygons are matched only by their first point, Points[0], and their
                            // last point, Points[LastIndex]; interior points never form a joint.
                            if (MAGL.Algebra.Ungefaehr_gleich(XE, YE, TempCAD_Daten[j].Polygon.Points[0].X, TempCAD_Daten[j].Polygon.Points[0].Y, DAT.A.Limit))
                            {
                                // Joined at the first point: the chain end jumps to the last
                                // point, and all segments are appended in stored order.
                                XE = TempCAD_Daten[j].Polygon.Points.P[TempCAD_Daten[j].Polygon.LastIndex].X;
                                YE = TempCAD_Daten[j].Polygon.Points.P[TempCAD_Daten[j].Polygon.LastIndex].Y;
                                for (int p = 0; p < TempCAD_Daten[j].Polygon.LastIndex; p++) //Alle punkte im Polygon abarbeiten
                                {
                                    if (!(TempBahnListPos.Length > AnzahlTeilePos))
                                    {
                                        Array.Resize(ref TempBahnListPos, AnzahlTeilePos + 50);
                                    }

                                    TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = TempCAD_Daten[j].Polygon.Points[p].X;
                                    TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = TempCAD_Daten[j].Polygon.Points[p].Y;
                                    TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = TempCAD_Daten[j].Polygon.Points[p + 1].X;
                                    TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = TempCAD_Daten[j].Polygon.Points[p + 1].Y;
                                    TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = 6;
                                    AnzahlTeilePos += 1;
                                }

                                TempCAD_Daten[j].Bearbeitet = true;
                                AngehaengtGefunden = true;
                            }
                            else if (MAGL.Algebra.Ungefaehr_gleich(XE, YE, TempCAD_Daten[j].Polygon.Points[TempCAD_Daten[j].Polygon.LastIndex].X, TempCAD_Daten[j].Polygon.Points[TempCAD_Daten[j].Polygon.LastIndex].Y, DAT.A.Limit))
                            {
                                // Joined at the last point: the chain end becomes the first point,
                                // and the segments are appended walking backwards.
                                XE = TempCAD_Daten[j].Polygon.Points.P[0].X;
                                YE = TempCAD_Daten[j].Polygon.Points.P[0].Y;
                                LastIndex = TempCAD_Daten[j].Polygon.LastIndex; //indexvariable spart langsames ansprechen des objekts
                                // p runs from LastIndex down to 1 and writes p to p-1. LastIndex 2
                                // gives 2-1 then 1-0, which continues from the joint at point 2.
                                for (int p = LastIndex; p > 0; p += -1) //Alle punkte im Polygon abarbeiten
                                {
                                    if (!(TempBahnListPos.Length > AnzahlTeilePos))
                                    {
                                        Array.Resize(ref TempBahnListPos, AnzahlTeilePos + 50);
                                    }

                                    TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = TempCAD_Daten[j].Polygon.Points[p].X;
                                    TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = TempCAD_Daten[j].Polygon.Points[p].Y;
                                    TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = TempCAD_Daten[j].Polygon.Points[p - 1].X;
                                    TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = TempCAD_Daten[j].Polygon.Points[p - 1].Y;
                                    TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = 6;
                                    AnzahlTeilePos += 1;
                                }

                                TempCAD_Daten[j].Bearbeitet = true;
                                AngehaengtGefunden = true;
                            }
                            else if (MAGL.Algebra.Ungefaehr_gleich(XA, YA, TempCAD_Daten[j].Polygon.Points[0].X, TempCAD_Daten[j].Polygon.Points[0].Y, DAT.A.Limit))
                            {
                                // Joined to the chain start at the first point: the last point
                                // becomes the new start. Segments are added from the joint outward
                                // and each is reversed, so Points[1] to Points[0] comes first and
                                // Points[LastIndex] to Points[LastIndex-1] comes last. The final
                                // reversal of TempBahnListNeg turns this into travel order from
                                // the new start.
                                XA = TempCAD_Daten[j].Polygon.Points.P[TempCAD_Daten[j].Polygon.LastIndex].X;
                                YA = TempCAD_Daten[j].Polygon.Points.P[TempCAD_Daten[j].Polygon.LastIndex].Y;
                                for (int p = 0; p < TempCAD_Daten[j].Polygon.LastIndex; p++) //Alle punkte im Polygon abarbeiten
                                {
                                    if (!(TempBahnListNeg.Length > AnzahlTeileNeg))
                                    {
                                        Array.Resize(ref TempBahnListNeg, AnzahlTeileNeg + 50);
                                    }

                                    // XE takes the lower index and XA the higher one, so each
                                    // segment points toward the joint.
                                    TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = TempCAD_Daten[j].Polygon.Points[p].X;
                                    TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = TempCAD_Daten[j].Polygon.Points[p].Y;
                                    TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = TempCAD_Daten[j].Polygon.Points[p + 1].X;
                                    TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = TempCAD_Daten[j].Polygon.Points[p + 1].Y;
                                    TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = 6;
                                    AnzahlTeileNeg += 1;
                                }

                                TempCAD_Daten[j].Bearbeitet = true;
                                AngehaengtGefunden = true;


                            }
                            else if (MAGL.Algebra.Ungefaehr_gleich(XA, YA, TempCAD_Daten[j].Polygon.Points[TempCAD_Daten[j].Polygon.LastIndex].X, TempCAD_Daten[j].Polygon.Points[TempCAD_Daten[j].Polygon.LastIndex].Y, DAT.A.Limit))
                            {
                                // Joined to the chain start at the last point: the first point
                                // becomes the new start. p walks down from LastIndex, so the
                                // segment next to the joint is added first.
                                XA = TempCAD_Daten[j].Polygon.Points[0].X;
                                YA = TempCAD_Daten[j].Polygon.Points[0].Y;
                                LastIndex = TempCAD_Daten[j].Polygon.LastIndex; //indexvariable spart langsames ansprechen des objekts
                                for (int p = LastIndex; p > 0; p += -1) //Alle punkte im Polygon abarbeiten
                                {
                                    if (!(TempBahnListNeg.Length > AnzahlTeileNeg))
                                    {
                                        Array.Resize(ref TempBahnListNeg, AnzahlTeileNeg + 50);
                                    }

                                    // The entry runs from p-1 to p, toward the joint. LastIndex 2
                                    // adds 1-2 then 0-1, which the reversed merge reads as 0-1,
                                    // 1-2.
                                    TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = TempCAD_Daten[j].Polygon.Points[p - 1].X;
                                    TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = TempCAD_Daten[j].Polygon.Points[p - 1].Y;
                                    TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = TempCAD_Daten[j].Polygon.Points[p].X;
                                    TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = TempCAD_Daten[j].Polygon.Points[p].Y;
                                    TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = 6;
                                    AnzahlTeileNeg += 1;


                                }

                                TempCAD_Daten[j].Bearbeitet = true;
                                AngehaengtGefunden = true;

                            }

                        }


                        else if (TempCAD_Daten[j].Typ == 5) //Kreisbogen
                        {
                            // Arc joined at its Startpunkt: it is walked forward, so Endpunkt
                            // becomes the chain end.
                            if (MAGL.Algebra.Ungefaehr_gleich(XE, YE, TempCAD_Daten[j].KreisBogen.Startpunkt.X, TempCAD_Daten[j].KreisBogen.Startpunkt.Y, DAT.A.Limit))
                            {
                                XE = TempCAD_Daten[j].KreisBogen.Endpunkt.X;
                                YE = TempCAD_Daten[j].KreisBogen.Endpunkt.Y;
                                XM = TempCAD_Daten[j].KreisBogen.M.X;
                                YM = TempCAD_Daten[j].KreisBogen.M.Y;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = TempCAD_Daten[j].KreisBogen.Startpunkt.X;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = TempCAD_Daten[j].KreisBogen.Startpunkt.Y;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = XE;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = YE;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.XM = XM;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.YM = YM;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = 5;
                                // The centre offset is measured from the entry's own start point,
                                // Startpunkt.
                                TempBahnListPos[AnzahlTeilePos].I = TempCAD_Daten[j].KreisBogen.M.X - TempCAD_Daten[j].KreisBogen.Startpunkt.X;
                                TempBahnListPos[AnzahlTeilePos].J = TempCAD_Daten[j].KreisBogen.M.Y - TempCAD_Daten[j].KreisBogen.Startpunkt.Y;
                                TempBahnListPos[AnzahlTeilePos].Befehl = 2;
                                AnzahlTeilePos += 1;
                                TempCAD_Daten[j].Bearbeitet = true;
                                AngehaengtGefunden = true;

                            }
                            else if (MAGL.Algebra.Ungefaehr_gleich(XE, YE, TempCAD_Daten[j].KreisBogen.Endpunkt.X, TempCAD_Daten[j].KreisBogen.Endpunkt.Y, DAT.A.Limit))
                            {

                                // Arc joined at its Endpunkt: it is walked from Endpunkt to
                                // Startpunkt, and Startpunkt becomes the chain end.
                                XE = TempCAD_Daten[j].KreisBogen.Startpunkt.X;
                                YE = TempCAD_Daten[j].KreisBogen.Startpunkt.Y;
                                XM = TempCAD_Daten[j].KreisBogen.M.X;
                                YM = TempCAD_Daten[j].KreisBogen.M.Y;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = TempCAD_Daten[j].KreisBogen.Endpunkt.X;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = TempCAD_Daten[j].KreisBogen.Endpunkt.Y;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = XE;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = YE;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.XM = XM;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.YM = YM;
                                TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = 5;
                                TempBahnListPos[AnzahlTeilePos].I = TempCAD_Daten[j].KreisBogen.M.X - TempCAD_Daten[j].KreisBogen.Endpunkt.X;
                                TempBahnListPos[AnzahlTeilePos].J = TempCAD_Daten[j].KreisBogen.M.Y - TempCAD_Daten[j].KreisBogen.Endpunkt.Y;
                                // The reversed walk stores Befehl 3.
                                TempBahnListPos[AnzahlTeilePos].Befehl = 3;
                                AnzahlTeilePos += 1;
                                TempCAD_Daten[j].Bearbeitet = true;
                                AngehaengtGefunden = true;
                            }
                            else if (MAGL.Algebra.Ungefaehr_gleich(XA, YA, TempCAD_Daten[j].KreisBogen.Startpunkt.X, TempCAD_Daten[j].KreisBogen.Startpunkt.Y, DAT.A.Limit))
                            {
                                // Arc joined to the chain start at its Startpunkt: Endpunkt
                                // becomes the new start and the entry runs from Endpunkt to
                                // Startpunkt, hence the offsets from Endpunkt and Befehl 3.
                                XA = TempCAD_Daten[j].KreisBogen.Endpunkt.X;
                                YA = TempCAD_Daten[j].KreisBogen.Endpunkt.Y;
                                XM = TempCAD_Daten[j].KreisBogen.M.X;
                                YM = TempCAD_Daten[j].KreisBogen.M.Y;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = XA;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = YA;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = TempCAD_Daten[j].KreisBogen.Startpunkt.X;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = TempCAD_Daten[j].KreisBogen.Startpunkt.Y;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XM = XM;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YM = YM;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = 5;
                                TempBahnListNeg[AnzahlTeileNeg].I = TempCAD_Daten[j].KreisBogen.M.X - TempCAD_Daten[j].KreisBogen.Endpunkt.X;
                                TempBahnListNeg[AnzahlTeileNeg].J = TempCAD_Daten[j].KreisBogen.M.Y - TempCAD_Daten[j].KreisBogen.Endpunkt.Y;
                                TempBahnListNeg[AnzahlTeileNeg].Befehl = 3;
                                AnzahlTeileNeg += 1;
                                TempCAD_Daten[j].Bearbeitet = true;
                                AngehaengtGefunden = true;
                            }
                            else if (MAGL.Algebra.Ungefaehr_gleich(XA, YA, TempCAD_Daten[j].KreisBogen.Endpunkt.X, TempCAD_Daten[j].KreisBogen.Endpunkt.Y, DAT.A.Limit))
                            {
                                // Arc joined to the chain start at its Endpunkt: Startpunkt
                                // becomes the new start and the entry runs forward, hence the
                                // offsets from Startpunkt and Befehl 2.
                                XA = TempCAD_Daten[j].KreisBogen.Startpunkt.X;
                                YA = TempCAD_Daten[j].KreisBogen.Startpunkt.Y;
                                XM = TempCAD_Daten[j].KreisBogen.M.X;
                                YM = TempCAD_Daten[j].KreisBogen.M.Y;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = XA;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = YA;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = TempCAD_Daten[j].KreisBogen.Endpunkt.X;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = TempCAD_Daten[j].KreisBogen.Endpunkt.Y;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XM = XM;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YM = YM;
                                TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = 5;
                                TempBahnListNeg[AnzahlTeileNeg].I = TempCAD_Daten[j].KreisBogen.M.X - TempCAD_Daten[j].KreisBogen.Startpunkt.X;
                                TempBahnListNeg[AnzahlTeileNeg].J = TempCAD_Daten[j].KreisBogen.M.Y - TempCAD_Daten[j].KreisBogen.Startpunkt.Y;
                                TempBahnListNeg[AnzahlTeileNeg].Befehl = 2;
                                AnzahlTeileNeg += 1;
                                TempCAD_Daten[j].Bearbeitet = true;
                                AngehaengtGefunden = true;
                            }
                        }
                        else if (TempCAD_Daten[j].Typ == 14 || TempCAD_Daten[j].Typ == 15) //SPLINE
                        {
                            int Genauigkeit;
                            // The spline is sampled anew on each pass in which it is still
                            // unprocessed, including passes where it then matches nothing.
                            Genauigkeit = MAGL.TrigonometrieGeometrie.CalcCurvePoints(TempCAD_Daten[j].Polygon);

                            // With a count of -1 or 0 the part is skipped in this pass and stays
                            // unprocessed.
                            if (Genauigkeit != -1 && Genauigkeit != 0)
                            {
                                Genauigkeit = Genauigkeit * 2; // zwischenpunkte verdoppeln                                

                                //Hier werden die Spline Punkte berechnet

                                Array.Resize(ref D, Genauigkeit); //feldgrenze festlegen 

                                if (TempCAD_Daten[j].Typ == 14)
                                    MAGL.TrigonometrieGeometrie.CCalcInterpolation(TempCAD_Daten[j].Polygon, D, ref Genauigkeit); //dann wird das feld gefüllt
                                else
                                    MAGL.TrigonometrieGeometrie.CCalcApproximation(TempCAD_Daten[j].Polygon, D, ref Genauigkeit); //dann wird das feld gefüllt

                                // Same sizing rule as for the starting spline: D ends with
                                // Genauigkeit+1 points.
                                Array.Resize(ref D, Genauigkeit + 1); //auf realen wert bringen

                                // Only the first sample D[0] and the last sample D[Length-1] are
                                // tested as joints, in the same end-then-start order as for the
                                // other types.
                                if (MAGL.Algebra.Ungefaehr_gleich(XE, YE, D[0].X, D[0].Y, DAT.A.Limit)) // richtiger start
                                {
                                    // Joined at D[0]: the last sample becomes the chain end, and
                                    // samples are appended in order.
                                    XE = D[D.Length - 1].X;
                                    YE = D[D.Length - 1].Y;
                                    for (int p = 0; p < D.Length - 1; p++) //Alle punkte im Polygon abarbeiten
                                    {
                                        if (!(TempBahnListPos.Length > AnzahlTeilePos))
                                        {
                                            Array.Resize(ref TempBahnListPos, AnzahlTeilePos + 50);
                                        }

                                        //Die bahn soll im endeffekt von 0 zu 1 sein also die nullte stelle mit den punkten 0 bis n-1 belegen. 
                                        TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = D[p].X;
                                        TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = D[p].Y;
                                        TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = D[p + 1].X;
                                        TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = D[p + 1].Y;
                                        TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = 6;
                                        AnzahlTeilePos += 1;
                                    }

                                    TempCAD_Daten[j].Bearbeitet = true;
                                    AngehaengtGefunden = true;
                                }
                                else if (MAGL.Algebra.Ungefaehr_gleich(XE, YE, D[D.Length - 1].X, D[D.Length - 1].Y, DAT.A.Limit)) // falscher start
                                {
                                    // Joined at the last sample: D[0] becomes the chain end, and p
                                    // walks down, writing D[p] to D[p-1].
                                    XE = D[0].X;
                                    YE = D[0].Y;
                                    for (int p = D.Length - 1; p > 0; p += -1) //Alle punkte im Polygon abarbeiten
                                    {
                                        if (!(TempBahnListPos.Length > AnzahlTeilePos))
                                        {
                                            Array.Resize(ref TempBahnListPos, AnzahlTeilePos + 50);
                                        }

                                        TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = D[p].X;
                                        TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = D[p].Y;
                                        TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = D[p - 1].X;
                                        TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = D[p - 1].Y;
                                        TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = 6;
                                        AnzahlTeilePos += 1;
                                    }

                                    TempCAD_Daten[j].Bearbeitet = true;
                                    AngehaengtGefunden = true;

                                }
                                else if (MAGL.Algebra.Ungefaehr_gleich(XA, YA, D[0].X, D[0].Y, DAT.A.Limit)) // richtig verkehrt
                                {
                                    // Joined to the chain start at D[0]: the last sample becomes
                                    // the new start. Segments are reversed and added from the
                                    // joint outward, as for polygons.
                                    XA = D[D.Length - 1].X;
                                    YA = D[D.Length - 1].Y;
                                    for (int p = 0; p < D.Length - 1; p++) //Alle punkte im Polygon abarbeiten
                                    {
                                        if (!(TempBahnListNeg.Length > AnzahlTeileNeg))
                                        {
                                            Array.Resize(ref TempBahnListNeg, AnzahlTeileNeg + 50);
                                        }

                                        TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = D[p].X;
                                        TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = D[p].Y;
                                        TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = D[p + 1].X;
                                        TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = D[p + 1].Y;
                                        TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = 6;
                                        AnzahlTeileNeg += 1;
                                    }

                                    TempCAD_Daten[j].Bearbeitet = true;
                                    AngehaengtGefunden = true;


                                }
                                else if (MAGL.Algebra.Ungefaehr_gleich(XA, YA, D[D.Length - 1].X, D[D.Length - 1].Y, DAT.A.Limit)) //falsch falsch
                                {
                                    // Joined to the chain start at the last sample: D[0] becomes
                                    // the new start, and the segments added from the joint outward
                                    // run from D[p-1] to D[p].
                                    XA = D[0].X;
                                    YA = D[0].Y;
                                    LastIndex = D.Length - 1;
                                    for (int p = LastIndex; p > 0; p += -1) //Alle punkte im Polygon abarbeiten
                                    {
                                        if (!(TempBahnListNeg.Length > AnzahlTeileNeg))
                                        {
                                            Array.Resize(ref TempBahnListNeg, AnzahlTeileNeg + 50);
                                        }

                                        TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = D[p - 1].X;
                                        TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = D[p - 1].Y;
                                        TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = D[p].X;
                                        TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = D[p].Y;
                                        TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = 6;
                                        AnzahlTeileNeg += 1;
                                    }

                                    TempCAD_Daten[j].Bearbeitet = true;
                                    AngehaengtGefunden = true;

                                }
                            }

                        }
                    }

                }


            } while (AngehaengtGefunden);


            //NULLEN Entfernen

            if (!(AnzahlTeileNeg < 1))
            {
                // Trims both arrays to their used length. An array whose counter stayed 0 keeps
                // its cleared slots, but the counters alone bound the copy loops below.
                Array.Resize(ref TempBahnListNeg, AnzahlTeileNeg);
            }

            if (!(AnzahlTeilePos < 1))
            {
                Array.Resize(ref TempBahnListPos, AnzahlTeilePos);
            }

            // The start side goes first and is read backwards: the entry added last to
            // TempBahnListNeg lies farthest from the starting part and so begins the path.
            // Example: a starting line (0,0)-(10,0), a line (10,0)-(10,5) appended to Pos and a
            // line (-5,0)-(0,0) added to Neg give the order (-5,0)-(0,0), (0,0)-(10,0),
            // (10,0)-(10,5).
            for (int p = AnzahlTeileNeg - 1; p >= 0; p += -1)
            {
                if (!(TempBahnList.Length > AnzahlTeile))
                {
                    Array.Resize(ref TempBahnList, AnzahlTeile + 50);
                }


                // Entries are copied by value; fields are written straight into cleared array
                // slots, so the entries are value types.
                TempBahnList[AnzahlTeile] = TempBahnListNeg[p];
                AnzahlTeile += 1;
            }

            // The end side follows in the order it was built; when the starting part was written,
            // it sits at TempBahnListPos[0].
            for (int p = 0; p < AnzahlTeilePos; p++)
            {
                if (!(TempBahnList.Length > AnzahlTeile))
                {
                    Array.Resize(ref TempBahnList, AnzahlTeile + 50);
                }

                TempBahnList[AnzahlTeile] = TempBahnListPos[p];
                AnzahlTeile += 1;
            }

            // The final trim makes TempBahnList.Length equal AnzahlTeile. If nothing was written
            // at all, the array becomes empty.
            Array.Resize(ref TempBahnList, AnzahlTeile);
        }
    }
}
