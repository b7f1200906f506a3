/*
 * Rotates one stored CAD object by an angle about a pivot point and writes the rotated result into
 * a temporary slot of frmMaster.CAD_Daten_Temp. The entry is taken from DAT.A.CAD_Daten for the
 * current DAT.A.FileNr, and a switch on its Typ then picks which geometry fields to move. Points
 * go through MAGL.TrigonometrieGeometrie.DrehePunkt, stored angles go through AddWinkelRad, and
 * rectangle-based shapes are rebuilt through helper calls. Most cases then set the slot's Origin
 * to the shape's reference point after rotation. For symbol entries the object number is also
 * noted in HelpIndex at the same index Nr.
 */
using DAT;
using MAGL;
using nccad;
using STRUDAT;
using STRUDAT.Enumeratoren;
using System;
using System.Windows.Forms;

namespace nccad
{
    partial class Bearbeiten
    {
        /// <summary>
        /// Nr selects both the slot in frmMaster.CAD_Daten_Temp and the entry in HelpIndex, so both
        /// arrays need an element at Nr. Objektnummer must index the current file's object list.
        /// Winkel is passed unchanged to every DrehePunkt and AddWinkelRad call, and Drehpunkt is
        /// the single pivot for all points of the object.
        /// </summary>
        public static void CAD_Objekt_drehen(int Objektnummer, double Winkel, STRUDAT.Strukturen.PUNKT Drehpunkt, frmMaster MyForm, int Nr, ref int[] HelpIndex)
        {
            // P0 and P1 are scratch points reused for rotated results across cases. Polyline and
            // PunkteListe hold the point lists rebuilt in the multi-point cases.
            STRUDAT.Strukturen.PUNKT P0 = new STRUDAT.Strukturen.PUNKT();
            STRUDAT.Strukturen.PUNKT P1 = new STRUDAT.Strukturen.PUNKT();
            STRUDAT.Strukturen.POLYLINE Polyline = new STRUDAT.Strukturen.POLYLINE();
            STRUDAT.Strukturen.POLYLINE PunkteListe = new STRUDAT.Strukturen.POLYLINE();

            // Seeding the slot with the stored entry means every field a case does not touch
            // carries over, such as sizes, text, flags and Radius. The cases then overwrite only
            // the rotated fields. A Typ that matches no case leaves the slot exactly as seeded.
            frmMaster.CAD_Daten_Temp[Nr] = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer];

            // Only symbol entries update HelpIndex; for any other entry HelpIndex[Nr] keeps the
            // value it had before the call.
            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].IstSymbol)
                HelpIndex[Nr] = Objektnummer;           // wegen Textsyntax-Update bei Symbol

            // Each case reads its source coordinates from the stored entry. The exceptions are the
            // X/Y dimension swaps and the quick-text case, which read from the slot seeded above.
            switch (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ)
            {
                // The rectangle is turned by rotating only its anchor P1 and advancing its angles.
                // The corners are then recomputed from these values rather than rotated one by
                // one.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.RECHTECK_SYMBOL:
                    // The rotated anchor goes into P0 first. Only its X and Y are copied into the
                    // slot below, so Rechteck.P1.Z stays as stored.
                    P0 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
                    // Both edge angles are advanced by the same Winkel, so the rectangle keeps its
                    // shape while its orientation follows the rotation.
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1);
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel2 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel2);

                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X = P0.X;
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y = P0.Y;

                    // GetEckKoordinaten receives the rectangle with the new anchor and angles, so
                    // this call must run after the lines above. Its result replaces the slot's
                    // Rechteck, and the Mittelpunkt read in the Flag_BP branch comes from that
                    // result.
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(frmMaster.CAD_Daten_Temp[Nr].Rechteck);
                    // This is set after the call above so the returned struct cannot replace it.
                    // Winkel1 is in radians here; for example, π/2 gives 90 degrees.
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.GradWinkel = frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel1 * 180 / Math.PI;

                    // Flag_BP picks the reference point: ENUM_BP.M places the Origin on the
                    // rectangle's Mittelpunkt, and any other value places it on the anchor P1.
                    if (frmMaster.CAD_Daten_Temp[Nr].Rechteck.Flag_BP == (int)ENUM_BP.M)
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
                    break;

                // The line's two endpoints are rotated independently. Its direction angle and
                // midpoint are then derived from the rotated endpoints rather than being turned
                // themselves.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.GERADE:
                    // Each endpoint is rotated from its stored coordinates, so the rotated P2 does
                    // not depend on the already rotated P1.
                    frmMaster.CAD_Daten_Temp[Nr].Gerade.P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Gerade.P2 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2.Z, Drehpunkt);
                    // DrehWink takes the endpoint differences P2 − P1, and its result is converted
                    // from radians to degrees by the factor 180/π.
                    frmMaster.CAD_Daten_Temp[Nr].Gerade.GradWinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.X - frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.X, frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.Y - frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.Y) * 180 / Math.PI;
                    // Midpoint example: rotated P1 (0,0) and P2 (4,2) give M (2,1). Only the X and
                    // Y of M are recomputed here.
                    frmMaster.CAD_Daten_Temp[Nr].Gerade.M.X = (frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.X + frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.X) / 2;
                    frmMaster.CAD_Daten_Temp[Nr].Gerade.M.Y = (frmMaster.CAD_Daten_Temp[Nr].Gerade.P2.Y + frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.Y) / 2;

                    // When Flag_BP equals ENUM_BP_GERADE.M, the Origin follows the midpoint just
                    // computed; otherwise it follows the first endpoint.
                    if (frmMaster.CAD_Daten_Temp[Nr].Gerade.Flag_BP == (int)ENUM_BP_GERADE.M)
                    {
                        frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Gerade.M.X;
                        frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Gerade.M.Y;
                        frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Gerade.M.Z;
                    }
                    else
                    {
                        frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.X;
                        frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.Y;
                        frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Gerade.P1.Z;
                    }
                    break;

                // The centre and the start point are rotated. The end point is then set equal to
                // the rotated start point instead of being rotated from its own stored value, so
                // the two coincide.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.BLOCK_SYMBOL:
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endpunkt = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt;
                    // The Origin follows the rotated centre.
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Z;
                    break;

                // The centre, both bounding angles and both end points are turned by the same
                // Winkel, and the Origin is the rotated centre.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.KREISBOGENSYMBOL:
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startwinkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startwinkel);
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endwinkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endwinkel);
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endpunkt = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Z;
                    break;

                // Only the centre moves, so the Origin is left as seeded from the stored entry.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.BOHRUNG_SYMBOL:
                    frmMaster.CAD_Daten_Temp[Nr].Bohrung.M = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bohrung.M.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bohrung.M.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bohrung.M.Z, Drehpunkt);
                    break;

                // These four types share the polygon rotation below.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.MEHRFACH_SYMBOL:
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.POLYQUADSYMBOL:
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.N_POLYQUADSYMBOL:
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.MEHRLAGENSYMBOL:
                    // Polyline starts from the stored Polygon, so fields other than the points,
                    // such as LastIndex, come from it.
                    Polyline = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon;
                    // Polyline gets its own point array of LastIndex + 1 entries; for example,
                    // LastIndex 3 gives 4 points. The loop reads coordinates through the stored
                    // entry's Polygon and writes the rotated ones into this array. The Origin step
                    // below reads Points[0], so the polygon is expected to hold at least one point
                    // (LastIndex ≥ 0).
                    Polyline.Points.P = new STRUDAT.Strukturen.PUNKT[DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex + 1];
                    // The bound is inclusive because LastIndex is the index of the last point, not
                    // the count.
                    for (int P = 0; P <= DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex; P++)
                    {
                        P0.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[P].X;
                        P0.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[P].Y;
                        P0.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[P].Z;
                        P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, P0.X, P0.Y, P0.Z, Drehpunkt);
                        Polyline.Points[P].X = P1.X;
                        Polyline.Points[P].Y = P1.Y;
                        Polyline.Points[P].Z = P1.Z;
                    }
                    // The slot is seeded again from the stored entry before the rotated polyline
                    // is attached. The Origin is then taken from the first rotated point.
                    frmMaster.CAD_Daten_Temp[Nr] = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer];
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = Polyline.Points[0].X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = Polyline.Points[0].Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = Polyline.Points[0].Z;
                    // The rotated polyline is attached last, after the Origin was read from its
                    // first point.
                    frmMaster.CAD_Daten_Temp[Nr].Polygon = Polyline;
                    break;

                // For the single-point types only Punkt is rotated, and the Origin stays as
                // seeded.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.N_PUNKT:
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.PUNKTSYMBOL:
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.GRAVUR_PUNKT:
                    frmMaster.CAD_Daten_Temp[Nr].Punkt = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.Z, Drehpunkt);
                    break;

                // This follows the same scheme as the polygon case, applied to PunkteListe. It
                // builds a fresh array of LastIndex + 1 points and fills it with an inclusive
                // loop. It then re-seeds the slot, takes the Origin from the first rotated point
                // and attaches the list last.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.PUNKTELISTESYMBOL:
                    PunkteListe = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe;
                    PunkteListe.Points.P = new STRUDAT.Strukturen.PUNKT[DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.LastIndex + 1];
                    for (int i = 0; i <= DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.LastIndex; i++)
                    {
                        P0.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[i].X;
                        P0.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[i].Y;
                        P0.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[i].Z;
                        P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, P0.X, P0.Y, P0.Z, Drehpunkt);
                        PunkteListe.Points[i].X = P1.X;
                        PunkteListe.Points[i].Y = P1.Y;
                        PunkteListe.Points[i].Z = P1.Z;
                    }
                    frmMaster.CAD_Daten_Temp[Nr] = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer];

                    // This reads index 0, so the list is expected to hold at least one point.
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = PunkteListe.Points[0].X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = PunkteListe.Points[0].Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = PunkteListe.Points[0].Z;
                    frmMaster.CAD_Daten_Temp[Nr].PunkteListe = PunkteListe;
                    break;

                // The whole P1 is replaced, including the Z that DrehePunkt returns, and only
                // Winkel1 is advanced. No corner recomputation follows, and the Origin is the
                // rotated anchor.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.LANGLOCH_SYMBOL:
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1);
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.GradWinkel = frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel1 * 180 / Math.PI;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z;
                    break;

                // This works like the rectangle case, but the corners come from
                // GetEckKoordinatenText, which also gets the text's MirrorFlag cast to int. Here
                // GradWinkel is set before that call, and the Origin is read from the P1 the call
                // returns.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.RECHTECKSYMBOL:
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1);
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel2 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel2);
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.GradWinkel = frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel1 * 180 / Math.PI;
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinatenText(frmMaster.CAD_Daten_Temp[Nr].Rechteck, (int)frmMaster.CAD_Daten_Temp[Nr].GravurText.MirrorFlag);
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z;
                    break;

                // The rectangle is handled the same way as in RECHTECK_SYMBOL. In addition, the
                // engraving text angle is advanced by Winkel at the end.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.SYMBOLRECHTECK:
                    P0 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1);
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel2 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel2);

                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X = P0.X;
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y = P0.Y;

                    frmMaster.CAD_Daten_Temp[Nr].Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(frmMaster.CAD_Daten_Temp[Nr].Rechteck);
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.GradWinkel = frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel1 * 180 / Math.PI;

                    if (frmMaster.CAD_Daten_Temp[Nr].Rechteck.Flag_BP == (int)ENUM_BP.M)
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

                    // This reads the stored text angle, so the result is the stored angle advanced
                    // by Winkel, independent of the rectangle steps above.
                    frmMaster.CAD_Daten_Temp[Nr].GravurText.Winkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].GravurText.Winkel);
                    break;

                // Unlike KREISBOGENSYMBOL, this case and the next use the rotated start point, not
                // the centre, as the Origin.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.SYMBOLKREISBOGEN:
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startwinkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startwinkel);
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endwinkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endwinkel);
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endpunkt = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Z;
                    break;

                // The rotation is the same as in SYMBOLKREISBOGEN, and the Origin is again the
                // rotated start point.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.SYMBOLKREISSTRICH:
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startwinkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startwinkel);
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endwinkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endwinkel);
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endpunkt = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Z;
                    break;

                // The three dimension points x1/y1, x2/y2 and x3/y3 are rotated one by one.
                // Rechteck.P1.Z serves as their Z, since the dimension holds only X and Y.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.BEMASSUNG_X:
                    P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1 = P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1 = P1.Y;
                    P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x2, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y2, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.x2 = P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.y2 = P1.Y;
                    P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x3, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y3, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.x3 = P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.y3 = P1.Y;
                    // Only X and Y of the Origin are set, so Origin.Z keeps its seeded value.
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1;
                    break;

                // An XY dimension is rewritten as an X dimension before rotating. The old first
                // point moves to point 3, and point 1 takes x2 while keeping y1. Example:
                // (x1,y1)=(0,0) and (x2,y2)=(10,5) give point 1 (10,0), point 2 (10,5) and point 3
                // (0,0), which are then rotated.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.BEMASSUNG_XY:
                    frmMaster.CAD_Daten_Temp[Nr].Typ = (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.BEMASSUNG_X;
                    // These reads use the slot, which still holds the stored values from the
                    // seeding step. They must come before x1 is overwritten two lines below.
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.x3 = frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1;
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.y3 = frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1;
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1 = frmMaster.CAD_Daten_Temp[Nr].Bemassung.x2;
                    // After the swap, the three points are rotated from the slot's values, each
                    // with Rechteck.P1.Z as Z.
                    P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1, frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1, frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1 = P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1 = P1.Y;
                    P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, frmMaster.CAD_Daten_Temp[Nr].Bemassung.x2, frmMaster.CAD_Daten_Temp[Nr].Bemassung.y2, frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.x2 = P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.y2 = P1.Y;
                    P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, frmMaster.CAD_Daten_Temp[Nr].Bemassung.x3, frmMaster.CAD_Daten_Temp[Nr].Bemassung.y3, frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.x3 = P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.y3 = P1.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1;
                    break;

                // The Y dimension also becomes an X dimension, but here point 1 takes y2 and keeps
                // x1. Example: (0,0) and (10,5) give point 1 (0,5), point 2 (10,5) and point 3
                // (0,0) before rotation.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.BEMASSUNG_Y:
                    frmMaster.CAD_Daten_Temp[Nr].Typ = (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.BEMASSUNG_X;
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.x3 = frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1;
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.y3 = frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1;
                    // This must follow the copy into x3/y3, because y1 is overwritten here.
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1 = frmMaster.CAD_Daten_Temp[Nr].Bemassung.y2;
                    P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1, frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1, frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1 = P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1 = P1.Y;
                    P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, frmMaster.CAD_Daten_Temp[Nr].Bemassung.x2, frmMaster.CAD_Daten_Temp[Nr].Bemassung.y2, frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.x2 = P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.y2 = P1.Y;
                    P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, frmMaster.CAD_Daten_Temp[Nr].Bemassung.x3, frmMaster.CAD_Daten_Temp[Nr].Bemassung.y3, frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.x3 = P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.y3 = P1.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1;
                    break;

                // For a polyline dimension only the first point and the direction angle are
                // turned. The values x2, y2, x3 and y3 keep their seeded values.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.BEMASSUNG_LINIENZUG:
                    P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1 = P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1 = P1.Y;
                    // Winkel is read from the stored entry and advanced by the rotation.
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.Winkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.Winkel);
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1;
                    break;

                // The rectangle steps are the same as in RECHTECK_SYMBOL, and the slot's Langloch
                // geometry is then rebuilt from the final rectangle.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.LANGLOCH:
                    P0 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);

                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1);
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel2 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel2);
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X = P0.X;
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y = P0.Y;

                    frmMaster.CAD_Daten_Temp[Nr].Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(frmMaster.CAD_Daten_Temp[Nr].Rechteck);
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.GradWinkel = frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel1 * 180 / Math.PI;
                    if (frmMaster.CAD_Daten_Temp[Nr].Rechteck.Flag_BP == (int)ENUM_BP.M)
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
                    // LanglochBerechnen takes the rectangle after its corners and GradWinkel were
                    // updated, so this line must stay after them.
                    frmMaster.CAD_Daten_Temp[Nr].Langloch = MAGL.TrigonometrieGeometrie.LanglochBerechnen(frmMaster.CAD_Daten_Temp[Nr].Rechteck);
                    break;

                // Only the centre is rotated. The start point is then placed at the centre plus
                // Radius along X, and the end point equals it. Example: a rotated centre (3,4)
                // with Radius 2 gives Startpunkt (5,4).
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.BOHRUNG_KREIS:
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.X = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.X + frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Radius;
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt.Y = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Y;
                    frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Endpunkt = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.Startpunkt;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].KreisBogen.M.Z;
                    break;

                // The Typ assignment keeps the same value. Both points are rotated with Z forced
                // to 0, both Winkel1 and Winkel2 are advanced, and the Origin is set to the
                // rotated first point with Z 0.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.SCHNELLTEXT_XY:
                    frmMaster.CAD_Daten_Temp[Nr].Typ = (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.SCHNELLTEXT_XY;
                    P1.X = frmMaster.CAD_Daten_Temp[Nr].Bemassung.x2;
                    P1.Y = frmMaster.CAD_Daten_Temp[Nr].Bemassung.y2;
                    P1.Z = 0;
                    // The source values come from the slot that was seeded from the stored entry.
                    P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, P1.X, P1.Y, P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.x2 = P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.y2 = P1.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, frmMaster.CAD_Daten_Temp[Nr].Bemassung.Winkel1);
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.Winkel2 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, frmMaster.CAD_Daten_Temp[Nr].Bemassung.Winkel2);

                    P1.X = frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1;
                    P1.Y = frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1;
                    P1.Z = 0;
                    P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, P1.X, P1.Y, P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1 = P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1 = P1.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Bemassung.x1;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Bemassung.y1;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = 0;
                    break;

                // The offset from the centre to the point P is taken from the stored entry before
                // rotation. It is then re-applied to the rotated centre, so P moves with the
                // centre while the offset keeps its stored direction. Example: a rotated centre
                // (0,10) with a stored offset (5,0) puts P at (5,10).
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.ELLIPSE:
                    double dPx = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P.X - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.X;
                    double dPy = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P.Y - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Ellipse.M = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Ellipse.P.X = frmMaster.CAD_Daten_Temp[Nr].Ellipse.M.X + dPx;
                    frmMaster.CAD_Daten_Temp[Nr].Ellipse.P.Y = frmMaster.CAD_Daten_Temp[Nr].Ellipse.M.Y + dPy;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Ellipse.M.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Ellipse.M.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Ellipse.M.Z;
                    break;
                // The whole anchor P1 is replaced by the rotated point, Winkel1 is advanced and
                // GradWinkel is derived from it. No corner recomputation follows, and the Origin
                // is the rotated anchor.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.SCHRAFFUR_SYMBOL:
                    P0 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1 = P0;
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1);
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.GradWinkel = frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel1 * 180 / Math.PI;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z;
                    break;

                // The steps match RECHTECKSYMBOL. The anchor and both angles are turned and
                // GradWinkel is set. The corners are rebuilt by GetEckKoordinatenText with the
                // mirror flag, and the Origin comes from the returned P1.
                case (int)STRUDAT.Enumeratoren.ENUM_CAD_DATEN.GRAVURTEXT_SYMBOL:
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Z, Drehpunkt);
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel1);
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel2 = MAGL.TrigonometrieGeometrie.AddWinkelRad(Winkel, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Winkel2);
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck.GradWinkel = frmMaster.CAD_Daten_Temp[Nr].Rechteck.Winkel1 * 180 / Math.PI;
                    frmMaster.CAD_Daten_Temp[Nr].Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinatenText(frmMaster.CAD_Daten_Temp[Nr].Rechteck, (int)frmMaster.CAD_Daten_Temp[Nr].GravurText.MirrorFlag);
                    frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.X;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Y;
                    frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Rechteck.P1.Z;
                    break;
            }
        }
    }
}
