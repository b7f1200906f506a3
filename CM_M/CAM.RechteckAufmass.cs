/*
 * Writes the CNC program text for one rectangle operation to a StreamWriter. BearbeitungsTyp 1
 * cuts a contour along the rectangle edge, either inside it, outside it or on the drawn outline.
 * BearbeitungsTyp 2 clears a rectangular blind pocket in growing rings, with an optional roughing
 * pass that leaves an allowance, followed by a finishing pass. Corner points are computed in an
 * unrotated frame around Re.Mittelpunkt and turned by the rectangle angle with GeradeGedreht
 * before writing. Each cut is repeated GesamtAnzahlU times, and Z is lowered by Zustellung per
 * pass until Startwert - Tiefe is reached. Errors set ErrorCode and return before the closing
 * relay, DIN and zero-point output.
 */
using MAGL;
using STRUDAT.Strukturen;
using System;
using System.IO;
using static CM_M.CamUtil;

namespace CM_M
{
    public partial class CAM
    {

        /// <summary>
        /// Only writes to ErrorCode when it returns early on bad input, so the caller must set the
        /// value it treats as success. Re and Tech are changed inside the method: Re.Laenge/Breite
        /// for path correction, and Tech.GesamtAnzahlU when it is zero. ZAusspannposition is passed
        /// unchanged to every ZEilgang call.
        /// </summary>
        public static void Rechteck_Aufmass(RECHTECK Re, TECHNOLOGIE Tech, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            //wenn kein Vorschub => ERROR
            if ((Tech.Vorschub <= 0) || (Tech.VorschubZ <= 0))
            {
                // Set when either the XY feed or the Z feed is zero or negative. The check runs
                // before anything is written, so no output at all is produced for this operation.
                ErrorCode = 352;
                return;
            }
            // Current Z target of the pass being written. It starts at Tech.Startwert and is
            // lowered by Tech.Zustellung per pass, never below Startwert - Tiefe.
            double dbAktZ;
            // Type 1 only: the depth reached by the previous pass. The helix approach restarts
            // from this depth, and it equals dbHAbstand while no helix has run yet in the current
            // repetition.
            double dbSetzHoeheTemp;
            double dbSetzHoehenBetrag;
            double dbSetzHoehenBetrag_Umrechn;
            double dbImmerZustellungVorhandenTemporaer;
            double db_Winkel_TMP = 0;
            double db_WinkelRad;
            double db_Laenge;
            double db_Breite;
            double db_HilfsVariable;
            double db_Winkel;
            double db_x_dr;
            double db_y_dr;
            double db_x_gr;
            double db_y_gr;
            double db_x_li;
            double db_x_re;
            double db_y_un;
            double db_y_ob;
            double db_Radius;
            double db_SchruppenRadialTempDWZ;
            // Type 2 ring distance: how far the current ring still lies inside the outermost
            // tool-centre rectangle. It counts down from db_HilfsVariable to 0.
            double dbRest;
            double db_y_Anfahrt = new double();
            // In type 1 with arcs, these four hold arc-centre offsets. The first pair is measured
            // from the entry-arc start (tST_Punkt1) and the second from P[0]. In type 2, the first
            // pair is reused as the unrotated pocket start point.
            double db_x_Winkelpunkt_Lauf = 0;
            double db_y_Winkelpunkt_Lauf = 0;
            double db_x_Winkelpunkt_Lauf_2 = 0;
            double db_y_Winkelpunkt_Lauf_2 = 0;
            int targetCnt;
            // Arc code handed to SchreibeInDateiKreisBogen. It is set together with
            // bool_Rotations_Richtung, as 2/false or 3/true, to match the turning sense of the
            // entry and exit arcs.
            int i_BearbInCNC = 0;
            int BogenAnAb;
            bool bool_Rotations_Richtung = false;
            bool bool_AnAbfahren = false;
            bool bool_LaengeGroesser = false;
            // Accumulated U-axis offset. It grows by Tech.WinkelVersatzU after each repetition, so
            // repetition n turns to StartwinkelU + n * WinkelVersatzU.
            double dbRotations_WinkelDelta = 0;
            double dbHAbstand;
            // Radial distance between the helix start and its centre: tool radius times
            // UeberlappFakEintauchen percent. It stays 0 when helix plunging is off or not
            // checked.
            double db_Inkrement_Helix = 0;
            PUNKT tST_Mittelpunkt;
            tST_Mittelpunkt = new PUNKT();
            PUNKT Winkelpunkt_Lauf;
            Winkelpunkt_Lauf = new PUNKT();
            PUNKT Winkelpunkt_HelixEintauchen;
            Winkelpunkt_HelixEintauchen = new PUNKT();
            // Type 1: start and end points of the entry and exit arcs, with tST_Punkt3 as the arc
            // centre. tST_Punkt4 tracks the last written position. Type 2 reuses tST_Punkt1 as its
            // last-position tracker.
            PUNKT tST_Punkt1;
            tST_Punkt1 = new PUNKT();
            PUNKT tST_Punkt2;
            tST_Punkt2 = new PUNKT();
            PUNKT tST_Punkt3;
            tST_Punkt3 = new PUNKT();
            PUNKT tST_Punkt4;
            tST_Punkt4 = new PUNKT();
            // Type 1 contour as six points: start, four corners, and the end, which equals the
            // start so the rectangle closes.
            PUNKT[] P = new PUNKT[6];


            // Full retract height above the workpiece start. ZNullpunktVersch may adjust it by
            // reference, and every end-of-pass and end-of-repetition retract uses it.
            dbImmerZustellungVorhandenTemporaer = DAT.A.AktSichAbstand + Tech.Startwert;
            // Approach height the tool rapids to before feeding into material, for example
            // SichAbstand 20 and Startwert 0 give 2. It is also the helix start height in type 2.
            dbHAbstand = Tech.SichAbstand / 10d + Tech.Startwert;
            tST_Mittelpunkt = Re.Mittelpunkt;
            db_Radius = Tech.Werkzeugdurchmesser / 2d;
            // Local copy of the helix option. The size checks below may clear it, so
            // Tech.HelixEintauchen itself is never changed.
            bool bool_Eintauchen = Tech.HelixEintauchen;

            // BogenAnAb is passed to every arc and helix writer; it is 2 without axis swap and 0
            // with Achsentausch.
            if (Tech.Achsentausch == false)
            {
                BogenAnAb = 2;
            }
            else
            {
                BogenAnAb = 0;
            }

            // A repetition count of 0 is raised to 1 so the do-while loops run exactly once.
            // Tech.GesamtAnzahlU is raised too, so the U-axis test inside the loop sees 1 rather
            // than 0.
            targetCnt = Tech.GesamtAnzahlU;
            if (targetCnt == 0)
            {
                targetCnt = targetCnt + 1;
                Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
            }

            // Contour cut. The tool-centre rectangle is derived from the path-correction mode,
            // then one closed loop is written per depth pass.
            if (Tech.BearbeitungsTyp == 1)
            {
                // Mode 4 keeps the tool inside the outline: each side shrinks by one tool diameter
                // so the cutter edge touches the drawn rectangle.
                if ((Tech.Bahnkorrektur == 4))
                {
                    // The diameter check runs only in modes 4 and 5, because only they use the
                    // radius to shift the path.
                    if (Tech.Werkzeugdurchmesser <= 0)
                    {
                        ErrorCode = 165;
                        return;
                    }
                    // Example: a 100 x 40 rectangle with a 10 mm tool gives a 90 x 30 centre path.
                    Re.Laenge = Re.Laenge - 2 * db_Radius;
                    Re.Breite = Re.Breite - 2 * db_Radius;

                    bool_AnAbfahren = Tech.AnAbfahren;
                    if (bool_AnAbfahren == true)
                    {
                        // The limits depend on which side is longer, because the entry arc is
                        // placed on the longer side and needs room across the shorter one.
                        if (Re.Laenge > Re.Breite)
                        {
                            // im Rechteck wird geschlichtet und angefahren im Quadrat geht angefahren aber nicht das schlichten
                            if (Re.Breite < db_Radius || Re.Laenge < Tech.Werkzeugdurchmesser)//Limit
                            {
                                bool_AnAbfahren = false;
                                bool_Eintauchen = false;
                            }

                            if (bool_Eintauchen)
                            {
                                // Example: radius 5 and overlap 50 give an increment of 2.5, so
                                // the helix needs a short side of at least 7.5.
                                db_Inkrement_Helix = db_Radius * Tech.UeberlappFakEintauchen / 100d;
                                if (Re.Breite < db_Radius + db_Inkrement_Helix)
                                {
                                    bool_Eintauchen = false; //Warm abfrage ob eitnauchen noch ht höglich ist
                                }
                            }
                        }
                        else
                        {
                            // Mirror of the branch above, for a rectangle whose Laenge does not
                            // exceed its Breite, squares included.
                            if (Re.Laenge < db_Radius || Re.Breite < Tech.Werkzeugdurchmesser)
                            {
                                bool_AnAbfahren = false;
                                bool_Eintauchen = false;
                            }

                            if (bool_Eintauchen)
                            {
                                db_Inkrement_Helix = db_Radius * Tech.UeberlappFakEintauchen / 100d;
                                if (Re.Laenge < db_Radius + db_Inkrement_Helix)
                                {
                                    bool_Eintauchen = false; //Warm abfrage ob eitnauchen noch ht höglich ist
                                }
                            }

                        }

                    }
                    else
                    {   //wenn schon kein bogen dann ist eintauachen egal
                        // Without entry arcs there is no spot for the helix, so plunging falls
                        // back to a straight Z feed.
                        bool_Eintauchen = false;
                    }


                }
                else if ((Tech.Bahnkorrektur == 5))
                {
                    if (Tech.Werkzeugdurchmesser <= 0)
                    {
                        ErrorCode = 165;
                        return;
                    }
                    // Mode 5 keeps the tool outside the outline: each side grows by one tool
                    // diameter, so 100 x 40 with a 10 mm tool becomes 110 x 50. Growing cannot run
                    // out of room, so there is no size limit here.
                    Re.Laenge = Re.Laenge + 2 * db_Radius;
                    Re.Breite = Re.Breite + 2 * db_Radius;

                    bool_AnAbfahren = Tech.AnAbfahren;
                    if (bool_AnAbfahren == false)
                    {
                        //wenn schon kein bogen dann ist eintauachen egal
                        bool_Eintauchen = false;
                    }


                }
                else
                {
                    // Any other correction value runs the tool centre on the drawn outline.
                    // bool_AnAbfahren stays false from its initialisation, so no arcs and no helix
                    // are used.
                    bool_Eintauchen = false;
                }
                // The stored angle is passed to GeradeGedreht as it is. The type 2 branch treats
                // Re.Winkel1 as radians when it converts it with 180/π.
                db_Winkel_TMP = Re.Winkel1;

                // db_x_gr/db_y_gr is the lower-left corner and db_x_dr/db_y_dr the upper-right
                // corner of the centre path, before rotation.
                db_x_gr = tST_Mittelpunkt.X - Re.Laenge / 2;
                db_y_gr = tST_Mittelpunkt.Y - Re.Breite / 2;

                db_x_dr = db_x_gr + Re.Laenge;
                db_y_dr = db_y_gr + Re.Breite;

                // With arcs, the path starts and ends at the middle of the longer side, so the arc
                // lands on a straight edge and not on a corner.
                if (bool_AnAbfahren)
                {
                    if (Re.Laenge > Re.Breite)
                    {
                        bool_LaengeGroesser = true;
                        if ((Tech.Bearbeitungsrichtung == 0))
                        {
                            // Direction 0 runs clockwise in the unrotated frame: bottom middle,
                            // lower-left, upper-left, upper-right, lower-right, then back to the
                            // bottom middle.
                            P[0] = GeradeGedreht((db_x_gr + db_x_dr) / 2, db_y_gr, db_Winkel_TMP, tST_Mittelpunkt); //Anfahrpunkt
                            P[1] = GeradeGedreht(db_x_gr, db_y_gr, db_Winkel_TMP, tST_Mittelpunkt);
                            P[2] = GeradeGedreht(db_x_gr, db_y_dr, db_Winkel_TMP, tST_Mittelpunkt);
                            P[3] = GeradeGedreht(db_x_dr, db_y_dr, db_Winkel_TMP, tST_Mittelpunkt);
                            P[4] = GeradeGedreht(db_x_dr, db_y_gr, db_Winkel_TMP, tST_Mittelpunkt);
                            P[5] = P[0]; //Abfahrpunkt=Anfahrpunkt
                        }
                        else
                        {
                            // Any other direction value runs the same loop counterclockwise, going
                            // from the bottom middle to the lower-right corner first.
                            P[0] = GeradeGedreht((db_x_gr + db_x_dr) / 2, db_y_gr, db_Winkel_TMP, tST_Mittelpunkt); //Anfahrpunkt
                            P[1] = GeradeGedreht(db_x_dr, db_y_gr, db_Winkel_TMP, tST_Mittelpunkt);
                            P[2] = GeradeGedreht(db_x_dr, db_y_dr, db_Winkel_TMP, tST_Mittelpunkt);
                            P[3] = GeradeGedreht(db_x_gr, db_y_dr, db_Winkel_TMP, tST_Mittelpunkt);
                            P[4] = GeradeGedreht(db_x_gr, db_y_gr, db_Winkel_TMP, tST_Mittelpunkt);
                            P[5] = P[0]; //Abfahrpunkt=Anfahrpunkt
                        }
                    }
                    else
                    {
                        bool_LaengeGroesser = false;
                        if ((Tech.Bearbeitungsrichtung == 0))
                        {
                            // When Laenge does not exceed Breite, the start is the middle of the
                            // left edge. It is still clockwise for direction 0: up to the
                            // upper-left corner, then right along the top.
                            P[0] = GeradeGedreht(db_x_gr, (db_y_gr + db_y_dr) / 2, db_Winkel_TMP, tST_Mittelpunkt);
                            P[1] = GeradeGedreht(db_x_gr, db_y_dr, db_Winkel_TMP, tST_Mittelpunkt);
                            P[2] = GeradeGedreht(db_x_dr, db_y_dr, db_Winkel_TMP, tST_Mittelpunkt);
                            P[3] = GeradeGedreht(db_x_dr, db_y_gr, db_Winkel_TMP, tST_Mittelpunkt);
                            P[4] = GeradeGedreht(db_x_gr, db_y_gr, db_Winkel_TMP, tST_Mittelpunkt);
                            P[5] = P[0]; //Abfahrpunkt=Anfahrpunkt
                        }
                        else
                        {
                            P[0] = GeradeGedreht(db_x_gr, (db_y_gr + db_y_dr) / 2, db_Winkel_TMP, tST_Mittelpunkt);
                            P[1] = GeradeGedreht(db_x_gr, db_y_gr, db_Winkel_TMP, tST_Mittelpunkt);
                            P[2] = GeradeGedreht(db_x_dr, db_y_gr, db_Winkel_TMP, tST_Mittelpunkt);
                            P[3] = GeradeGedreht(db_x_dr, db_y_dr, db_Winkel_TMP, tST_Mittelpunkt);
                            P[4] = GeradeGedreht(db_x_gr, db_y_dr, db_Winkel_TMP, tST_Mittelpunkt);
                            P[5] = P[0]; //Abfahrpunkt=Anfahrpunkt
                        }
                    }
                    // The arc end points lie one radius on either side of P[0], shifted one radius
                    // into the rectangle for mode 4 and out of it for mode 5. This gives quarter
                    // circles that meet the contour tangentially.
                    if ((Tech.Bahnkorrektur == 4))
                    {
                        if ((Tech.Bearbeitungsrichtung == 0))
                        {
                            if (bool_LaengeGroesser)
                            {
                                // Example: a 90 x 30 path centred on the origin with r = 5 gives
                                // Punkt1 = (5,-10), Punkt2 = (-5,-10), centre (0,-10) and P[0] =
                                // (0,-15). Going from Punkt1 to P[0] turns clockwise.
                                tST_Punkt1 = GeradeGedreht((db_x_gr + db_x_dr) / 2 + db_Radius, db_y_gr + db_Radius, db_Winkel_TMP, tST_Mittelpunkt); //Anfahrpunkt
                                tST_Punkt2 = GeradeGedreht((db_x_gr + db_x_dr) / 2 - db_Radius, db_y_gr + db_Radius, db_Winkel_TMP, tST_Mittelpunkt); //Anfahrpunkt
                            }
                            else
                            {
                                tST_Punkt1 = GeradeGedreht(db_x_gr + db_Radius, (db_y_gr + db_y_dr) / 2 - db_Radius, db_Winkel_TMP, tST_Mittelpunkt);
                                tST_Punkt2 = GeradeGedreht(db_x_gr + db_Radius, (db_y_gr + db_y_dr) / 2 + db_Radius, db_Winkel_TMP, tST_Mittelpunkt);
                            }
                            // The inside entry with a clockwise contour turns clockwise, giving
                            // the pair 2/false. The arc direction must match the contour direction
                            // or the arc would not join the edge tangentially.
                            i_BearbInCNC = 2;
                            bool_Rotations_Richtung = false;
                        }
                        else
                        {
                            if (bool_LaengeGroesser)
                            {
                                tST_Punkt1 = GeradeGedreht((db_x_gr + db_x_dr) / 2 - db_Radius, db_y_gr + db_Radius, db_Winkel_TMP, tST_Mittelpunkt); //Anfahrpunkt
                                tST_Punkt2 = GeradeGedreht((db_x_gr + db_x_dr) / 2 + db_Radius, db_y_gr + db_Radius, db_Winkel_TMP, tST_Mittelpunkt); //Anfahrpunkt
                            }
                            else
                            {
                                tST_Punkt1 = GeradeGedreht(db_x_gr + db_Radius, (db_y_gr + db_y_dr) / 2 + db_Radius, db_Winkel_TMP, tST_Mittelpunkt);
                                tST_Punkt2 = GeradeGedreht(db_x_gr + db_Radius, (db_y_gr + db_y_dr) / 2 - db_Radius, db_Winkel_TMP, tST_Mittelpunkt);
                            }
                            // Counterclockwise contour inside the rectangle: the arc end points
                            // swap sides, so the arcs turn counterclockwise and the pair is
                            // 3/true.
                            i_BearbInCNC = 3;
                            bool_Rotations_Richtung = true;
                        }
                    }
                    else
                    {
                        // Outside correction: the arc centre lies one radius outside the edge. For
                        // a clockwise contour, the arc from east of the centre to P[0] above it
                        // turns counterclockwise, so 3/true.
                        if ((Tech.Bearbeitungsrichtung == 0))
                        {
                            if (bool_LaengeGroesser)
                            {
                                tST_Punkt1 = GeradeGedreht((db_x_gr + db_x_dr) / 2 + db_Radius, db_y_gr - db_Radius, db_Winkel_TMP, tST_Mittelpunkt); //Anfahrpunkt
                                tST_Punkt2 = GeradeGedreht((db_x_gr + db_x_dr) / 2 - db_Radius, db_y_gr - db_Radius, db_Winkel_TMP, tST_Mittelpunkt); //Anfahrpunkt
                            }
                            else
                            {
                                tST_Punkt1 = GeradeGedreht(db_x_gr - db_Radius, (db_y_gr + db_y_dr) / 2 - db_Radius, db_Winkel_TMP, tST_Mittelpunkt);
                                tST_Punkt2 = GeradeGedreht(db_x_gr - db_Radius, (db_y_gr + db_y_dr) / 2 + db_Radius, db_Winkel_TMP, tST_Mittelpunkt);
                            }
                            i_BearbInCNC = 3;
                            bool_Rotations_Richtung = true;
                        }
                        else
                        {
                            if (bool_LaengeGroesser)
                            {
                                tST_Punkt1 = GeradeGedreht((db_x_gr + db_x_dr) / 2 - db_Radius, db_y_gr - db_Radius, db_Winkel_TMP, tST_Mittelpunkt); //Anfahrpunkt
                                tST_Punkt2 = GeradeGedreht((db_x_gr + db_x_dr) / 2 + db_Radius, db_y_gr - db_Radius, db_Winkel_TMP, tST_Mittelpunkt); //Anfahrpunkt
                            }
                            else
                            {
                                tST_Punkt1 = GeradeGedreht(db_x_gr - db_Radius, (db_y_gr + db_y_dr) / 2 + db_Radius, db_Winkel_TMP, tST_Mittelpunkt);
                                tST_Punkt2 = GeradeGedreht(db_x_gr - db_Radius, (db_y_gr + db_y_dr) / 2 - db_Radius, db_Winkel_TMP, tST_Mittelpunkt);
                            }
                            i_BearbInCNC = 2;
                            bool_Rotations_Richtung = false;
                        }
                    }
                    // The arc centre is the midpoint of the two rotated arc ends. Rotation keeps
                    // midpoints, so this equals the rotated unrotated centre.
                    tST_Punkt3.X = (tST_Punkt1.X + tST_Punkt2.X) / 2;
                    tST_Punkt3.Y = (tST_Punkt1.Y + tST_Punkt2.Y) / 2;
                    // Offset from the entry-arc start to its centre, for the entry arc written
                    // later. In the example above it is (-5, 0).
                    db_x_Winkelpunkt_Lauf = tST_Punkt3.X - tST_Punkt1.X;
                    db_y_Winkelpunkt_Lauf = tST_Punkt3.Y - tST_Punkt1.Y;
                    // Offset from P[0] to the centre, used for the exit arc that leaves P[5] (=
                    // P[0]) towards Punkt2. In the example it is (0, 5).
                    db_x_Winkelpunkt_Lauf_2 = tST_Punkt3.X - P[0].X;
                    db_y_Winkelpunkt_Lauf_2 = tST_Punkt3.Y - P[0].Y;
                }
                else
                {
                    // Without arcs the loop starts at the lower-left corner. P[1] repeats P[0] so
                    // both cases can share the same six-point write loop.
                    if ((Tech.Bearbeitungsrichtung == 0))
                    {
                        P[0] = GeradeGedreht(db_x_gr, db_y_gr, db_Winkel_TMP, tST_Mittelpunkt);
                        P[1] = P[0]; //Anfahrpunkt=Startpunkt
                        P[2] = GeradeGedreht(db_x_gr, db_y_dr, db_Winkel_TMP, tST_Mittelpunkt);
                        P[3] = GeradeGedreht(db_x_dr, db_y_dr, db_Winkel_TMP, tST_Mittelpunkt);
                        P[4] = GeradeGedreht(db_x_dr, db_y_gr, db_Winkel_TMP, tST_Mittelpunkt);
                        P[5] = P[0]; //Abfahrpunkt=Anfangspunkt
                    }
                    else
                    {
                        P[0] = GeradeGedreht(db_x_gr, db_y_gr, db_Winkel_TMP, tST_Mittelpunkt);
                        P[1] = P[0]; //Anfahrpunkt=Startpunkt
                        P[2] = GeradeGedreht(db_x_dr, db_y_gr, db_Winkel_TMP, tST_Mittelpunkt);
                        P[3] = GeradeGedreht(db_x_dr, db_y_dr, db_Winkel_TMP, tST_Mittelpunkt);
                        P[4] = GeradeGedreht(db_x_gr, db_y_dr, db_Winkel_TMP, tST_Mittelpunkt);
                        P[5] = P[0]; //Abfahrpunkt=Anfangspunkt
                    }
                }

                // Machine preamble, written once before all repetitions: tool change, spindle
                // start, relay and DIN queries, path dosing off, dosing settings, and a rapid to
                // retract height.
                WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
                SpindelChangeStart(Tech, true, writer);
                RelaisStatusAendern(Tech.RelaisVor, writer);
                DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
                // The third argument is true only in this first rapid of the operation. Later
                // retracts pass false.
                ZEilgang(dbImmerZustellungVorhandenTemporaer, ZAusspannposition, true, Tech.Achsentausch, writer);

                // Runs after the first rapid and before any XY move.
                // dbImmerZustellungVorhandenTemporaer is passed by reference, so retracts from
                // here on use the value it leaves.
                ZNullpunktVersch(ref dbImmerZustellungVorhandenTemporaer, Tech.ZNullpunktVersch, writer);

                // The first XY position is the entry-arc start when arcs are used, otherwise the
                // first corner.
                if (bool_AnAbfahren)
                {
                    Winkelpunkt_Lauf = tST_Punkt1;
                }
                else
                {
                    Winkelpunkt_Lauf = P[0];
                }

                // tST_Punkt4 always holds the last written XY point. SchreibenInDatei receives it
                // as the previous point, so it must be updated after every write.
                tST_Punkt4 = Winkelpunkt_Lauf;
                StartpunktInDatei(Winkelpunkt_Lauf.X, Winkelpunkt_Lauf.Y, Tech.Achsentausch, writer);
                StopHandbedFraesen_Teilapparat_Nullpunkt(Winkelpunkt_Lauf.X, Winkelpunkt_Lauf.Y, dbImmerZustellungVorhandenTemporaer, Tech, writer);


                // One run of this loop cuts the full depth once. It repeats until targetCnt, the
                // requested repetition count, reaches zero.
                do
                {
                    // The U axis turns only in operating mode 3. With a single repetition it turns
                    // only when the plane number differs from the last one, which avoids a
                    // needless move on the same plane.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                    {
                        //bei 3 richtiger U Winkel
                        if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                        {
                            UAchseInWinkelstellung(Tech.StartwinkelU + dbRotations_WinkelDelta, Tech.VorschubZ, writer);
                        }
                    }


                    // Counted down at the top, so with GesamtAnzahlU = 3 the body runs for
                    // targetCnt 2, 1 and 0.
                    targetCnt--;
                    MindermengendosierungAktivieren(writer);

                    SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    // Drops from retract height to the approach height before the first plunge of
                    // this repetition.
                    ZEilgang(dbHAbstand, ZAusspannposition, false, Tech.Achsentausch, writer);

                    // Depth restarts at Startwert for each repetition. dbSetzHoeheTemp =
                    // dbHAbstand marks that no helix has run yet.
                    dbAktZ = Tech.Startwert;
                    dbSetzHoeheTemp = dbHAbstand;

                    do
                    {
                        // Example: Startwert 0, Tiefe 10 and Zustellung 4 give -4, -8, then -10.
                        // Max clamps the last pass to the final depth, so the final value is hit
                        // exactly.
                        dbAktZ = System.Math.Max(Tech.Startwert - Tech.Tiefe, dbAktZ - Tech.Zustellung);

                        if ((bool_AnAbfahren == false))
                        {
                            // Straight plunge at the current position, then path dosing on, then
                            // the closed loop of six points at this depth.
                            SchreibeInDateiZZustellung(dbAktZ, writer, Tech.VorschubZ, Tech.Vorschub, (Tech.Tiefenregelung), Tech.Achsentausch, false);
                            SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                            // P[0] and P[1] are equal here, so the first two writes target the
                            // same point.
                            for (int i = 0; i < P.Length; i++)
                            {
                                Winkelpunkt_Lauf = P[i];
                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt4, writer, true, Tech, false);
                                tST_Punkt4 = Winkelpunkt_Lauf;
                            }
                        }
                        else
                        {
                            // With arcs, each pass first moves to the entry-arc start and goes up
                            // to approach height. The tool has retracted at the end of the
                            // previous pass, so it re-enters each time.
                            Winkelpunkt_Lauf = tST_Punkt1;
                            SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt4, writer, false, Tech, false);
                            SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            ZEilgang(dbHAbstand, ZAusspannposition, false, Tech.Achsentausch, writer);
                            tST_Punkt4 = Winkelpunkt_Lauf;

                            if (bool_Eintauchen == false)
                            {
                                SchreibeInDateiZZustellung(dbAktZ, writer, Tech.VorschubZ, Tech.Vorschub, (Tech.Tiefenregelung), Tech.Achsentausch, false);
                                SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                            }
                            else
                            {
                                // From the second pass on, the tool first feeds straight down to
                                // the previous depth. Only the new layer is cut by the helix, and
                                // the already cut band is not spiralled again.
                                if (dbSetzHoeheTemp != dbHAbstand)
                                {
                                    //aber vorderen Bereich nicht wieder anfahren
                                    SchreibeInDateiZZustellung(dbSetzHoeheTemp, writer, Tech.VorschubZ, Tech.Vorschub, (Tech.Tiefenregelung), Tech.Achsentausch, false);
                                }
                                // Helix around Punkt3, starting at Punkt1, from dbSetzHoeheTemp
                                // down to dbAktZ. The last argument is the helix radius, the same
                                // value as db_Inkrement_Helix.
                                SchreibeInDateiZZustellungHelixAnAb(tST_Punkt3.X, tST_Punkt3.Y, tST_Punkt1.X, tST_Punkt1.Y, dbSetzHoeheTemp, dbAktZ, writer, Tech.VorschubZ, Tech.Vorschub, (Tech.Tiefenregelung), Tech.Achsentausch, false, bool_Eintauchen, bool_Rotations_Richtung, BogenAnAb, db_Radius * Tech.UeberlappFakEintauchen / 100d);
                                // Remembered so the next pass can skip straight down to this depth
                                // before its helix.
                                dbSetzHoeheTemp = dbAktZ;
                            }

                            // Entry arc from Punkt1 to P[0] at cutting depth, using the centre
                            // offset stored earlier.
                            SchreibeInDateiKreisBogen(writer, i_BearbInCNC, P[0].X, P[0].Y, db_x_Winkelpunkt_Lauf, db_y_Winkelpunkt_Lauf, BogenAnAb, Tech.Vorschub, false);

                            for (int i = 0; i < P.Length; i++)
                            {
                                Winkelpunkt_Lauf = P[i];
                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt4, writer, true, Tech, false);
                                tST_Punkt4 = Winkelpunkt_Lauf;
                            }
                            // Exit arc from P[5] (= P[0]) to Punkt2, so the cutter leaves the edge
                            // tangentially instead of stopping on it.
                            SchreibeInDateiKreisBogen(writer, i_BearbInCNC, tST_Punkt2.X, tST_Punkt2.Y, db_x_Winkelpunkt_Lauf_2, db_y_Winkelpunkt_Lauf_2, BogenAnAb, Tech.Vorschub, false);
                            tST_Punkt4 = tST_Punkt2;

                            SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            // Full retract after every depth pass in arc mode. The next pass
                            // starts from Punkt1 again.
                            ZEilgang(dbImmerZustellungVorhandenTemporaer, ZAusspannposition, false, Tech.Achsentausch, writer);



                        }

                    } while (!(System.Math.Abs((Tech.Startwert - Tech.Tiefe) - dbAktZ) <= DAT.A.LimitCAM));//solange Tiefe nicht vollständig erreicht haben



                    // The depth loop ends once dbAktZ is within DAT.A.LimitCAM of Startwert -
                    // Tiefe. Because of the clamp in the depth step, this happens on the pass that
                    // reaches the final depth.
                    SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    // The closing order for each repetition is path dosing off, depth control off,
                    // lubrication off, then retract.
                    TiefenregelungAusschalten(writer, Tech.Tiefenregelung);


                    MindermengendosierungDeaktivieren(writer);


                    ZEilgang(dbImmerZustellungVorhandenTemporaer, ZAusspannposition, false, Tech.Achsentausch, writer);

                    // Applied after the repetition so that the first repetition uses StartwinkelU
                    // unchanged.
                    dbRotations_WinkelDelta += Tech.WinkelVersatzU;

                } while (targetCnt > 0);

            }
            else if (Tech.BearbeitungsTyp == 2) //Aufmaß Rechteck Sackloch
            {
                // Blind pocket. It needs a positive diameter in every case, because the ring
                // geometry uses the radius for its offsets and stepover.
                if (Tech.Werkzeugdurchmesser <= 0)
                {
                    ErrorCode = 165;
                    return;
                }
                // Converted to degrees for AddWinkelDeg, then back to radians as db_WinkelRad for
                // GeradeGedreht.
                db_Winkel_TMP = Re.Winkel1 * 180 / Math.PI;
                // Roughing only. The whole pocket is cleared at full size and depth.
                if (Tech.mitSchlichtgang == false)
                {
                    // The longer side is made the local X axis: when Laenge is not greater than
                    // Breite, the sides are swapped and 90° is added. The ring pattern then always
                    // starts from a slot along the long axis.
                    if (Re.Laenge <= Re.Breite)
                    {
                        db_Winkel = MAGL.TrigonometrieGeometrie.AddWinkelDeg(db_Winkel_TMP, 90);
                        db_Laenge = Re.Breite;
                        db_Breite = Re.Laenge;
                    }
                    else
                    {
                        db_Winkel = db_Winkel_TMP;
                        db_Laenge = Re.Laenge;
                        db_Breite = Re.Breite;
                    }
                    db_WinkelRad = (db_Winkel / 180) * Math.PI;


                    // Same preamble as the contour cut, including the first rapid and the Z
                    // zero-point shift.
                    WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
                    SpindelChangeStart(Tech, true, writer);
                    RelaisStatusAendern(Tech.RelaisVor, writer);
                    DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                    DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

                    MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

                    SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    ZEilgang(dbImmerZustellungVorhandenTemporaer, ZAusspannposition, true, Tech.Achsentausch, writer);

                    ZNullpunktVersch(ref dbImmerZustellungVorhandenTemporaer, Tech.ZNullpunktVersch, writer);

                    db_HilfsVariable = db_Breite;
                    // Error 78 is set when the pocket is narrower than the tool. This happens
                    // after the preamble has already been written.
                    if (db_HilfsVariable < 2 * db_Radius)
                    {
                        ErrorCode = 78;
                        return;
                    }
                    db_HilfsVariable = db_HilfsVariable / 2;
                    // Rapid height for entering the pocket. It is at least MinRueckZug above
                    // Startwert even when SichAbstand / 10 is smaller.
                    dbSetzHoehenBetrag = System.Math.Max(Tech.SichAbstand / 10, MinRueckZug) + Tech.Startwert;
                    //Umrechnung 8/5=1.6 um zu wissen wiviele schritte die Schruppung braucht
                    if (db_Radius < 1.5)
                    {
                        // Radial step between rings for small tools: radius 1 gives max(1.4, 1) =
                        // 1.4, and radius 0.5 gives max(0.4, 0.5) = 0.5.
                        db_SchruppenRadialTempDWZ = System.Math.Max(2 * (db_Radius - 0.3), db_Radius);
                    }
                    else
                    {
                        // From radius 1.5 upward the step is 1.6 × radius, which is 0.8 of the
                        // diameter. Radius 5 gives 8.
                        db_SchruppenRadialTempDWZ = 8 * (db_Radius / 5);
                    }
                    // Pocket corners in the unrotated frame, each pulled in by one radius. This
                    // gives the rectangle the tool centre may reach without cutting past the
                    // walls.
                    db_x_gr = tST_Mittelpunkt.X - db_Laenge / 2;
                    db_x_dr = db_x_gr + db_Laenge;
                    db_y_gr = tST_Mittelpunkt.Y - db_Breite / 2;
                    db_y_dr = db_y_gr + db_Breite;
                    db_x_gr = db_x_gr + db_Radius;
                    db_x_dr = db_x_dr - db_Radius;
                    db_y_gr = db_y_gr + db_Radius;
                    db_y_dr = db_y_dr - db_Radius;
                    // Half of the inner width. Example: 100 x 40 with r = 5 gives the centre area
                    // x -45..45, y -15..15 and db_HilfsVariable = 15.
                    db_HilfsVariable = db_HilfsVariable - db_Radius;
                    // The start lies on the long centre line, db_HilfsVariable in from the left
                    // end of the centre area. In the example it is (-30, 0), the left end of the
                    // central slot.
                    db_x_Winkelpunkt_Lauf = db_x_gr + db_HilfsVariable;
                    db_y_Winkelpunkt_Lauf = db_y_gr + db_HilfsVariable;
                    // The helix offset must fit inside half the inner width. Otherwise plunging
                    // becomes a straight Z feed.
                    if (bool_Eintauchen)
                    {
                        db_Inkrement_Helix = db_Radius * Tech.UeberlappFakEintauchen / 100d;
                        if (db_Inkrement_Helix > db_HilfsVariable)
                        {
                            bool_Eintauchen = false;
                        }
                    }
                    Winkelpunkt_Lauf = GeradeGedreht(db_x_Winkelpunkt_Lauf, db_y_Winkelpunkt_Lauf, db_WinkelRad, tST_Mittelpunkt);
                    StartpunktInDatei(Winkelpunkt_Lauf.X, Winkelpunkt_Lauf.Y, Tech.Achsentausch, writer);
                    // The helix start point is the rotated start moved by db_Inkrement_Helix along
                    // the machine X axis. The helix circles the start point from there.
                    Winkelpunkt_HelixEintauchen = Winkelpunkt_Lauf;
                    Winkelpunkt_HelixEintauchen.X = Winkelpunkt_HelixEintauchen.X + db_Inkrement_Helix;
                    // The first helix of a repetition starts at approach height. Later ones
                    // continue from the previous depth.
                    dbSetzHoehenBetrag_Umrechn = dbHAbstand;
                    StopHandbedFraesen_Teilapparat_Nullpunkt(Winkelpunkt_Lauf.X, Winkelpunkt_Lauf.Y, dbImmerZustellungVorhandenTemporaer, Tech, writer);

                    // In type 2, tST_Punkt1 is the last written point that is passed to every
                    // SchreibenInDatei call.
                    tST_Punkt1 = Winkelpunkt_Lauf;
                    do
                    {
                        // Depth and helix start are reset at the start of each repetition. The
                        // pocket is cut again from the top after each U-axis step.
                        dbAktZ = Tech.Startwert;
                        dbSetzHoehenBetrag_Umrechn = dbHAbstand;

                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                        {
                            if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                            {
                                UAchseInWinkelstellung(Tech.StartwinkelU + dbRotations_WinkelDelta, Tech.VorschubZ, writer);
                            }
                        }

                        targetCnt--;
                        MindermengendosierungAktivieren(writer);
                        SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        // Rapid to the pocket entry height once per repetition. There is no
                        // retract between depth passes in this mode.
                        ZEilgang(dbSetzHoehenBetrag, ZAusspannposition, false, Tech.Achsentausch, writer);
                        do
                        { //rest= Schrittweite-Radius // Schrittweite solange > Radius
                            // Every depth pass starts again at the central slot and works outward
                            // to the walls.
                            dbRest = db_HilfsVariable;
                            dbAktZ = System.Math.Max(Tech.Startwert - Tech.Tiefe, dbAktZ - Tech.Zustellung);

                            // Helix plunge: move to the offset point, spiral around the start
                            // point from the previous depth to dbAktZ, then return to the start
                            // point.
                            if (bool_Eintauchen)
                            {
                                SchreibenInDatei(Winkelpunkt_HelixEintauchen, tST_Punkt1, writer, true, Tech, false);
                                tST_Punkt1 = Winkelpunkt_HelixEintauchen;
                                SchreibeInDateiZZustellungHelix(Winkelpunkt_Lauf.X, Winkelpunkt_Lauf.Y, Winkelpunkt_HelixEintauchen.X, Winkelpunkt_HelixEintauchen.Y, dbSetzHoehenBetrag_Umrechn, dbAktZ, writer, Tech.VorschubZ, Tech.Vorschub, (Tech.Tiefenregelung), Tech.Achsentausch, false, bool_Eintauchen);
                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false);
                                tST_Punkt1 = Winkelpunkt_Lauf;
                                // Remembered so the next helix starts at the depth just reached
                                // and not at approach height.
                                dbSetzHoehenBetrag_Umrechn = dbAktZ; //wird nur beim Helix gebraucht
                            }
                            else
                            {
                                // Without helix, the tool feeds straight down at the start point.
                                SchreibeInDateiZZustellung(dbAktZ, writer, Tech.VorschubZ, Tech.Vorschub, (Tech.Tiefenregelung), Tech.Achsentausch, false);
                            }
                            SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

                            // Each run writes one ring, moving out by the stepover until dbRest is
                            // 0. Example (r = 5, step 8, dbRest 15): the first ring is x ±38, y ±8
                            // and the second ring is the walls at x ±45, y ±15.
                            do
                            {
                                if (Tech.Bearbeitungsrichtung == 0)
                                {
                                    // The entry Y of each ring is the edge of the previous ring:
                                    // y_dr - dbRest for direction 0, the lower edge y_gr + dbRest
                                    // otherwise. For the first ring this is the centre line.
                                    db_y_Anfahrt = db_y_dr - dbRest;
                                }
                                else
                                {
                                    db_y_Anfahrt = db_y_gr + dbRest;
                                }
                                // Clamped at 0, so the last ring always lies exactly on the
                                // tool-centre limits, even when the stepover does not divide the
                                // distance evenly.
                                dbRest = System.Math.Max(0, dbRest - db_SchruppenRadialTempDWZ);
                                db_x_li = db_x_gr + dbRest;
                                db_x_re = db_x_dr - dbRest;
                                db_y_un = db_y_gr + dbRest;
                                db_y_ob = db_y_dr - dbRest;

                                // Moves along the previous ring edge to the new right side.
                                // Direction 0 then goes down, left along the bottom and up the
                                // left side; direction 1 mirrors this through the top.
                                Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_Anfahrt, db_WinkelRad, tST_Mittelpunkt);
                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false);
                                tST_Punkt1 = Winkelpunkt_Lauf;


                                if (Tech.Bearbeitungsrichtung == 0)
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_un, db_WinkelRad, tST_Mittelpunkt);
                                }
                                else
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_ob, db_WinkelRad, Re.Mittelpunkt);
                                }
                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false);
                                tST_Punkt1 = Winkelpunkt_Lauf;


                                if (Tech.Bearbeitungsrichtung == 0)
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_li, db_y_un, db_WinkelRad, tST_Mittelpunkt);
                                }
                                else
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_li, db_y_ob, db_WinkelRad, tST_Mittelpunkt);
                                }

                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false);
                                tST_Punkt1 = Winkelpunkt_Lauf;

                                if (Tech.Bearbeitungsrichtung == 0)
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_li, db_y_ob, db_WinkelRad, tST_Mittelpunkt);
                                }
                                else
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_li, db_y_un, db_WinkelRad, tST_Mittelpunkt);
                                }
                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false);
                                tST_Punkt1 = Winkelpunkt_Lauf;

                            } while (!(dbRest <= 0));//Ende schruppen

                            // Closes the outermost ring by running back to its right corner on the
                            // entry side.
                            if (Tech.Bearbeitungsrichtung == 0)
                            {
                                Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_ob, db_WinkelRad, tST_Mittelpunkt);
                            }
                            else
                            {
                                Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_un, db_WinkelRad, tST_Mittelpunkt);
                            }

                            SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false);
                            tST_Punkt1 = Winkelpunkt_Lauf;

                            // Goes back down the right wall to the entry height of the last ring.
                            Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_Anfahrt, db_WinkelRad, tST_Mittelpunkt);
                            SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false);
                            tST_Punkt1 = Winkelpunkt_Lauf;
                            // Returns to the start point only when another depth pass follows, so
                            // the next plunge or helix happens in the cleared centre.
                            if (System.Math.Abs((Tech.Startwert - Tech.Tiefe) - dbAktZ) > DAT.A.LimitCAM)
                            {
                                Winkelpunkt_Lauf = GeradeGedreht(db_x_Winkelpunkt_Lauf, db_y_Winkelpunkt_Lauf, db_WinkelRad, tST_Mittelpunkt);
                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false);
                                tST_Punkt1 = Winkelpunkt_Lauf;
                            }
                        } while (!(System.Math.Abs((Tech.Startwert - Tech.Tiefe) - dbAktZ) <= DAT.A.LimitCAM));

                        // Closing order for each repetition: depth control off, path dosing off,
                        // lubrication off, full retract.
                        TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        MindermengendosierungDeaktivieren(writer);
                        ZEilgang(dbImmerZustellungVorhandenTemporaer, ZAusspannposition, false, Tech.Achsentausch, writer);

                        dbRotations_WinkelDelta += Tech.WinkelVersatzU;
                    } while (targetCnt > 0);
                }
                else
                {
                    // Copies of the input are kept so every repetition can restore full size
                    // before cutting the allowance and finishing again.
                    RECHTECK Re_KAufmas = Re;
                    TECHNOLOGIE Tech_KAufma = Tech;

                    // This preamble has no spindle start. The spindle is started inside the loop
                    // before roughing and switched again before finishing.
                    WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
                    RelaisStatusAendern(Tech.RelaisVor, writer);
                    DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                    DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                    MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

                    SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    ZEilgang(dbImmerZustellungVorhandenTemporaer, ZAusspannposition, true, Tech.Achsentausch, writer);

                    ZNullpunktVersch(ref dbImmerZustellungVorhandenTemporaer, Tech.ZNullpunktVersch, writer);

                    do
                    {
                        // The marker lines are written into the program only when DAT.A.EwigUpdate
                        // is set.
                        if (DAT.A.EwigUpdate) writer.WriteLine(";Beginn Schruppen Rechteck, Sackloch");
                        // Restored first, because the previous repetition ended with the full-size
                        // values of the finishing pass.
                        Re = Re_KAufmas;
                        Tech = Tech_KAufma;
                        // Roughing stops short of the floor by the allowance. Example: Tiefe 10
                        // and SchlichtenAufmass 0.5 give a roughing depth of 9.5.
                        Tech.Tiefe = Tech.Tiefe - Tech.SchlichtenAufmass;
                        dbAktZ = Tech.Startwert;

                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                        {
                            if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                            {
                                UAchseInWinkelstellung(Tech.StartwinkelU + dbRotations_WinkelDelta, Tech.VorschubZ, writer);
                            }
                        }

                        targetCnt--;
                        // The allowance is taken off each side, so 100 x 40 with 0.5 becomes 99 x
                        // 39 for roughing.
                        Re.Laenge = Re.Laenge - 2 * Tech.SchlichtenAufmass;
                        Re.Breite = Re.Breite - 2 * Tech.SchlichtenAufmass;
                        if (Re.Laenge <= Re.Breite)
                        {
                            db_Winkel = MAGL.TrigonometrieGeometrie.AddWinkelDeg(db_Winkel_TMP, 90);
                            db_Laenge = Re.Breite;
                            db_Breite = Re.Laenge;
                        }
                        else
                        {
                            db_Winkel = db_Winkel_TMP;
                            db_Laenge = Re.Laenge;
                            db_Breite = Re.Breite;
                        }
                        db_WinkelRad = (db_Winkel / 180) * Math.PI;

                        db_HilfsVariable = db_Breite;
                        // Checked on the reduced roughing width. Finishing checks the full width
                        // again below.
                        if (db_HilfsVariable < 2 * db_Radius)
                        {
                            ErrorCode = 78;
                            return;
                        }
                        db_HilfsVariable = db_HilfsVariable / 2;
                        dbSetzHoehenBetrag = System.Math.Max(Tech.SichAbstand / 10, MinRueckZug) + Tech.Startwert;
                        //Umrechnung 8/5=1.6 um zu wissen wiviele schritte die Schruppung braucht
                        if (db_Radius < 1.5)
                        {
                            db_SchruppenRadialTempDWZ = System.Math.Max(2 * (db_Radius - 0.3), db_Radius);
                        }
                        else
                        {
                            db_SchruppenRadialTempDWZ = 8 * (db_Radius / 5);
                        }
                        db_x_gr = tST_Mittelpunkt.X - db_Laenge / 2;
                        db_x_dr = db_x_gr + db_Laenge;
                        db_y_gr = tST_Mittelpunkt.Y - db_Breite / 2;
                        db_y_dr = db_y_gr + db_Breite;
                        db_x_gr = db_x_gr + db_Radius;
                        db_x_dr = db_x_dr - db_Radius;
                        db_y_gr = db_y_gr + db_Radius;
                        db_y_dr = db_y_dr - db_Radius;
                        db_HilfsVariable = db_HilfsVariable - db_Radius;
                        db_x_Winkelpunkt_Lauf = db_x_gr + db_HilfsVariable;
                        db_y_Winkelpunkt_Lauf = db_y_gr + db_HilfsVariable;
                        // Once a pass has cleared the helix flag, it stays cleared for every later
                        // pass and repetition.
                        if (bool_Eintauchen)
                        {
                            db_Inkrement_Helix = db_Radius * Tech.UeberlappFakEintauchen / 100d;
                            if (db_Inkrement_Helix > db_HilfsVariable)
                            {
                                bool_Eintauchen = false;
                            }
                        }
                        Winkelpunkt_Lauf = GeradeGedreht(db_x_Winkelpunkt_Lauf, db_y_Winkelpunkt_Lauf, db_WinkelRad, tST_Mittelpunkt);
                        StartpunktInDatei(Winkelpunkt_Lauf.X, Winkelpunkt_Lauf.Y, Tech.Achsentausch, writer);
                        Winkelpunkt_HelixEintauchen = Winkelpunkt_Lauf;
                        Winkelpunkt_HelixEintauchen.X = Winkelpunkt_HelixEintauchen.X + db_Inkrement_Helix;
                        dbSetzHoehenBetrag_Umrechn = dbHAbstand;
                        // Written before every roughing pass of every repetition, unlike in the
                        // roughing-only branch where it comes once before the loop.
                        StopHandbedFraesen_Teilapparat_Nullpunkt(Winkelpunkt_Lauf.X, Winkelpunkt_Lauf.Y, dbImmerZustellungVorhandenTemporaer, Tech, writer);

                        tST_Punkt1 = Winkelpunkt_Lauf;

                        // Spindle start with true before roughing. The finishing pass below calls
                        // it with false.
                        SpindelChangeStart(Tech, true, writer);
                        MindermengendosierungAktivieren(writer);
                        SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        ZEilgang(dbSetzHoehenBetrag, ZAusspannposition, false, Tech.Achsentausch, writer);
                        do
                        { //rest= Schrittweite-Radius // Schrittweite solange > Radius
                            dbRest = db_HilfsVariable;
                            // Same depth stepping as the roughing-only branch, but towards the
                            // reduced depth Tiefe - SchlichtenAufmass.
                            dbAktZ = System.Math.Max(Tech.Startwert - Tech.Tiefe, dbAktZ - Tech.Zustellung);

                            if (bool_Eintauchen)
                            {
                                SchreibenInDatei(Winkelpunkt_HelixEintauchen, tST_Punkt1, writer, true, Tech, false);
                                tST_Punkt1 = Winkelpunkt_HelixEintauchen;
                                SchreibeInDateiZZustellungHelix(Winkelpunkt_Lauf.X, Winkelpunkt_Lauf.Y, Winkelpunkt_HelixEintauchen.X, Winkelpunkt_HelixEintauchen.Y, dbSetzHoehenBetrag_Umrechn, dbAktZ, writer, Tech.VorschubZ, Tech.Vorschub, (Tech.Tiefenregelung), Tech.Achsentausch, false, bool_Eintauchen);
                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false);
                                tST_Punkt1 = Winkelpunkt_Lauf;
                                dbSetzHoehenBetrag_Umrechn = dbAktZ; //wird nur beim Helix gebraucht
                            }
                            else
                            {
                                SchreibeInDateiZZustellung(dbAktZ, writer, Tech.VorschubZ, Tech.Vorschub, (Tech.Tiefenregelung), Tech.Achsentausch, false);
                            }
                            SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

                            do
                            {
                                if (Tech.Bearbeitungsrichtung == 0)
                                {
                                    db_y_Anfahrt = db_y_dr - dbRest;
                                }
                                else
                                {
                                    db_y_Anfahrt = db_y_gr + dbRest;
                                }
                                dbRest = System.Math.Max(0, dbRest - db_SchruppenRadialTempDWZ);
                                db_x_li = db_x_gr + dbRest;
                                db_x_re = db_x_dr - dbRest;
                                db_y_un = db_y_gr + dbRest;
                                db_y_ob = db_y_dr - dbRest;

                                Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_Anfahrt, db_WinkelRad, tST_Mittelpunkt);
                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false);
                                tST_Punkt1 = Winkelpunkt_Lauf;


                                if (Tech.Bearbeitungsrichtung == 0)
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_un, db_WinkelRad, tST_Mittelpunkt);
                                }
                                else
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_ob, db_WinkelRad, Re.Mittelpunkt);
                                }
                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false);
                                tST_Punkt1 = Winkelpunkt_Lauf;


                                if (Tech.Bearbeitungsrichtung == 0)
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_li, db_y_un, db_WinkelRad, tST_Mittelpunkt);
                                }
                                else
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_li, db_y_ob, db_WinkelRad, tST_Mittelpunkt);
                                }
                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false);
                                tST_Punkt1 = Winkelpunkt_Lauf;

                                if (Tech.Bearbeitungsrichtung == 0)
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_li, db_y_ob, db_WinkelRad, tST_Mittelpunkt);
                                }
                                else
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_li, db_y_un, db_WinkelRad, tST_Mittelpunkt);
                                }
                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false);
                                tST_Punkt1 = Winkelpunkt_Lauf;

                            } while (!(dbRest <= 0));//Ende schruppen

                            if (Tech.Bearbeitungsrichtung == 0)
                            {
                                Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_ob, db_WinkelRad, tST_Mittelpunkt);
                            }
                            else
                            {
                                Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_un, db_WinkelRad, tST_Mittelpunkt);
                            }

                            SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false);
                            tST_Punkt1 = Winkelpunkt_Lauf;

                            Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_Anfahrt, db_WinkelRad, tST_Mittelpunkt);
                            SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false);
                            tST_Punkt1 = Winkelpunkt_Lauf;

                            // After each roughing depth pass the tool always returns to the start
                            // point, including after the last one. Finishing can then begin from
                            // the centre without a retract.
                            Winkelpunkt_Lauf = GeradeGedreht(db_x_Winkelpunkt_Lauf, db_y_Winkelpunkt_Lauf, db_WinkelRad, tST_Mittelpunkt);
                            SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false);
                            tST_Punkt1 = Winkelpunkt_Lauf;
                        } while (!(System.Math.Abs((Tech.Startwert - Tech.Tiefe) - dbAktZ) <= DAT.A.LimitCAM));

                        if (DAT.A.EwigUpdate) writer.WriteLine(";Ende Schruppen Rechteck, Sackloch");

                        if (DAT.A.EwigUpdate) writer.WriteLine(";Beginn Schlichten Rechteck, Sackloch");
                        // Full pocket size and depth are restored for finishing. The length/width
                        // swap and angle are recomputed from these values.
                        Re = Re_KAufmas;
                        Tech = Tech_KAufma;
                        if (Re.Laenge <= Re.Breite)
                        {
                            db_Winkel = MAGL.TrigonometrieGeometrie.AddWinkelDeg(db_Winkel_TMP, 90);
                            db_Laenge = Re.Breite;
                            db_Breite = Re.Laenge;
                        }
                        else
                        {
                            db_Winkel = db_Winkel_TMP;
                            db_Laenge = Re.Laenge;
                            db_Breite = Re.Breite;
                        }
                        db_WinkelRad = (db_Winkel / 180) * Math.PI;

                        db_HilfsVariable = db_Breite;
                        // A pocket that passed the roughing check can still fail here, after
                        // roughing output has been written.
                        if (db_HilfsVariable < 2 * db_Radius)
                        {
                            ErrorCode = 78;
                            return;
                        }

                        // Called with false here, after roughing has run with true.
                        SpindelChangeStart(Tech, false, writer);

                        db_HilfsVariable = db_HilfsVariable / 2;
                        dbSetzHoehenBetrag = System.Math.Max(Tech.SichAbstand / 10, MinRueckZug) + Tech.Startwert;
                        //Umrechnung 8/5=1.6 um zu wissen wiviele schritte die Schruppung braucht
                        if (db_Radius < 1.5)
                        {
                            db_SchruppenRadialTempDWZ = System.Math.Max(2 * (db_Radius - 0.3), db_Radius);
                        }
                        else
                        {
                            db_SchruppenRadialTempDWZ = 8 * (db_Radius / 5);
                        }
                        db_x_gr = tST_Mittelpunkt.X - db_Laenge / 2;
                        db_x_dr = db_x_gr + db_Laenge;
                        db_y_gr = tST_Mittelpunkt.Y - db_Breite / 2;
                        db_y_dr = db_y_gr + db_Breite;
                        db_x_gr = db_x_gr + db_Radius;
                        db_x_dr = db_x_dr - db_Radius;
                        db_y_gr = db_y_gr + db_Radius;
                        db_y_dr = db_y_dr - db_Radius;
                        db_HilfsVariable = db_HilfsVariable - db_Radius;
                        db_x_Winkelpunkt_Lauf = db_x_gr + db_HilfsVariable;
                        db_y_Winkelpunkt_Lauf = db_y_gr + db_HilfsVariable;
                        if (bool_Eintauchen)
                        {
                            db_Inkrement_Helix = db_Radius * Tech.UeberlappFakEintauchen / 100d;
                            if (db_Inkrement_Helix > db_HilfsVariable)
                            {
                                bool_Eintauchen = false;
                            }
                        }
                        Winkelpunkt_Lauf = GeradeGedreht(db_x_Winkelpunkt_Lauf, db_y_Winkelpunkt_Lauf, db_WinkelRad, tST_Mittelpunkt);
                        StartpunktInDatei(Winkelpunkt_Lauf.X, Winkelpunkt_Lauf.Y, Tech.Achsentausch, writer);
                        Winkelpunkt_HelixEintauchen = Winkelpunkt_Lauf;
                        Winkelpunkt_HelixEintauchen.X = Winkelpunkt_HelixEintauchen.X + db_Inkrement_Helix;
                        // The finishing helix starts again at approach height and not at the
                        // roughing floor.
                        dbSetzHoehenBetrag_Umrechn = dbHAbstand;

                        tST_Punkt1 = Winkelpunkt_Lauf;
                        do
                        { //rest= Schrittweite-Radius // Schrittweite solange > Radius
                            dbRest = db_HilfsVariable;
                            // dbAktZ is not reset and continues from the roughing floor. Example:
                            // roughing ends at -9.5, so with Zustellung 4 the first finishing pass
                            // is max(-10, -13.5) = -10.
                            dbAktZ = System.Math.Max(Tech.Startwert - Tech.Tiefe, dbAktZ - Tech.Zustellung);

                            if (bool_Eintauchen)
                            {
                                // Finishing moves pass an extra true to SchreibenInDatei and use
                                // VorschubSchlichten instead of Vorschub for the helix and the
                                // plunge.
                                SchreibenInDatei(Winkelpunkt_HelixEintauchen, tST_Punkt1, writer, true, Tech, false, true);
                                tST_Punkt1 = Winkelpunkt_HelixEintauchen;
                                SchreibeInDateiZZustellungHelix(Winkelpunkt_Lauf.X, Winkelpunkt_Lauf.Y, Winkelpunkt_HelixEintauchen.X, Winkelpunkt_HelixEintauchen.Y, dbSetzHoehenBetrag_Umrechn, dbAktZ, writer, Tech.VorschubZ, Tech.VorschubSchlichten, (Tech.Tiefenregelung), Tech.Achsentausch, false, bool_Eintauchen);
                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false, true);
                                tST_Punkt1 = Winkelpunkt_Lauf;
                                dbSetzHoehenBetrag_Umrechn = dbAktZ; //wird nur beim Helix gebraucht
                            }
                            else
                            {
                                SchreibeInDateiZZustellung(dbAktZ, writer, Tech.VorschubZ, Tech.VorschubSchlichten, (Tech.Tiefenregelung), Tech.Achsentausch, false);
                            }

                            SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

                            do
                            {
                                if (Tech.Bearbeitungsrichtung == 0)
                                {
                                    db_y_Anfahrt = db_y_dr - dbRest;
                                }
                                else
                                {
                                    db_y_Anfahrt = db_y_gr + dbRest;
                                }
                                // Same ring stepover as roughing. The full pocket area is cleared
                                // again at the finishing depth, out to the full-size walls.
                                dbRest = System.Math.Max(0, dbRest - db_SchruppenRadialTempDWZ);
                                db_x_li = db_x_gr + dbRest;
                                db_x_re = db_x_dr - dbRest;
                                db_y_un = db_y_gr + dbRest;
                                db_y_ob = db_y_dr - dbRest;

                                Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_Anfahrt, db_WinkelRad, tST_Mittelpunkt);
                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false, true);
                                tST_Punkt1 = Winkelpunkt_Lauf;

                                if (Tech.Bearbeitungsrichtung == 0)
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_un, db_WinkelRad, tST_Mittelpunkt);
                                }
                                else
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_ob, db_WinkelRad, Re.Mittelpunkt);
                                }
                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false, true);
                                tST_Punkt1 = Winkelpunkt_Lauf;

                                if (Tech.Bearbeitungsrichtung == 0)
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_li, db_y_un, db_WinkelRad, tST_Mittelpunkt);
                                }
                                else
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_li, db_y_ob, db_WinkelRad, tST_Mittelpunkt);
                                }
                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false, true);
                                tST_Punkt1 = Winkelpunkt_Lauf;

                                if (Tech.Bearbeitungsrichtung == 0)
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_li, db_y_ob, db_WinkelRad, tST_Mittelpunkt);
                                }
                                else
                                {
                                    Winkelpunkt_Lauf = GeradeGedreht(db_x_li, db_y_un, db_WinkelRad, tST_Mittelpunkt);
                                }

                                SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false, true);
                                tST_Punkt1 = Winkelpunkt_Lauf;

                            } while (!(dbRest <= 0));//Ende schruppen

                            if (Tech.Bearbeitungsrichtung == 0)
                            {
                                Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_ob, db_WinkelRad, tST_Mittelpunkt);
                            }
                            else
                            {
                                Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_un, db_WinkelRad, tST_Mittelpunkt);
                            }

                            SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false, true);
                            tST_Punkt1 = Winkelpunkt_Lauf;

                            // Finishing ends each depth pass at the ring entry point without
                            // returning to the start point.
                            Winkelpunkt_Lauf = GeradeGedreht(db_x_re, db_y_Anfahrt, db_WinkelRad, tST_Mittelpunkt);
                            SchreibenInDatei(Winkelpunkt_Lauf, tST_Punkt1, writer, true, Tech, false, true);

                            tST_Punkt1 = Winkelpunkt_Lauf;
                        } while (!(System.Math.Abs((Tech.Startwert - Tech.Tiefe) - dbAktZ) <= DAT.A.LimitCAM));

                        // Only after finishing does this repetition switch off depth control,
                        // dosing and lubrication and retract. Roughing and finishing run without a
                        // retract between them.
                        if (DAT.A.EwigUpdate) writer.WriteLine(";Ende Schlichten Rechteck, Sackloch");//Ende schlichten
                        TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        MindermengendosierungDeaktivieren(writer);
                        dbRotations_WinkelDelta += Tech.WinkelVersatzU;
                        ZEilgang(dbImmerZustellungVorhandenTemporaer, ZAusspannposition, false, Tech.Achsentausch, writer);

                    } while (targetCnt > 0);
                }
            }
            // Closing output for either machining type, also reached when BearbeitungsTyp is
            // neither 1 nor 2. In that case only these lines are written. Early error returns skip
            // them.
            RelaisStatusAendern(Tech.RelaisNach, writer);
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
            // Resets the Z zero-point shift that ZNullpunktVersch applied in the preamble.
            ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
        }
    }
}
