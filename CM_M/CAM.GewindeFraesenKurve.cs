/*
 * Generates the machine program text for two milling operations and writes it to a StreamWriter:
 * helical thread milling around a circle centre, and milling along a polyline curve. Both methods
 * write the same frame. Before cutting they emit a tool change, spindle direction, relays, DIN
 * queries, minimum-quantity lubrication, a rapid move to the clamping position and a Z zero
 * offset. After cutting they emit the closing relays and DIN queries and undo the zero offset.
 * Between the two, a do-while loop runs once per U-axis position, using Tech.GesamtAnzahlU, which
 * both methods raise from 0 to 1. Errors come back through ErrorCode; early exits write nothing.
 */
namespace CM_M
{
    using global::MAGL;
    using global::STRUDAT.Strukturen;
    using global::KOSY_UTILS;
    using global::DllImport;
    using System;
    using System.IO;

    public partial class CAM
    {
        /// <summary>
        /// Mills a thread whose centre, diameter (radius times 2), core diameter and pitch come
        /// from ZTeil. Tool data comes from Tech. When ZTeil.Gewinde.Typ is 1, the tool starts at
        /// the centre and the helix radius grows from the core radius towards the outer radius. For
        /// any other Typ, the tool starts outside the outer diameter and the radius shrinks towards
        /// the core. Either path can be preceded by stepped chamfer rings when typFase is not 0.
        /// ErrorCode is set to 77 for a zero tool diameter and to 78 when the tool radius does not
        /// fit inside the core radius. It is reset to 0 once the start point is written.
        /// </summary>
        public static void GewindeFraesen(TECHNOLOGIE Tech, CAD_DATEN ZTeil, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            // Berechnete Eingabeparameter zur Bearbeitung
            double XZ, YZ, diam, kerndurch, fuehrung;
            // schlichtH is the radial step between helix passes, zust is the axial step of the
            // chamfer, and Werkzeugausladung takes Tech.Tiefe and is passed on as the helix
            // length.
            double sichAbstand, schlichtH, WzD, zust, Werkzeugausladung;
            double WzDFase, gewindeTyp;
            int Anzahl;
            int j;
            double XPos, YPos, XStart;
            bool frei;
            // ArrPos is the next target and letzteArrPos the previous position; every move below
            // fills ArrPos, passes both to CamUtil.SchreibenInDatei and then assigns ArrPos to
            // letzteArrPos.
            PUNKT ArrPos = new PUNKT();
            PUNKT letzteArrPos = new PUNKT();
            // dWinkel is reused as the runout angle of the outer thread; dWinkelVers accumulates
            // the U-axis angle added per repetition.
            double dWinkel = 0;
            double dWinkelVers = 0;
            // Counts the U positions still to machine; the main loop decrements it and stops at 0.
            int aktUIndex = 0;
            double dZStart = 0;

            XZ = ZTeil.KreisBogen.M.X;
            YZ = ZTeil.KreisBogen.M.Y;
            diam = ZTeil.KreisBogen.Radius * 2;
            kerndurch = ZTeil.Gewinde.Kerndurchmesser;
            fuehrung = ZTeil.Gewinde.Steigung;

            // Anfahrtsabstand holen
            sichAbstand = Tech.SichAbstand;
            schlichtH = Tech.SchlichtHoeheRadZustellung;
            // WzD and WzDFase hold half of the configured diameters, so all offsets below add tool
            // radii to part radii.
            WzD = Tech.Werkzeugdurchmesser / 2;
            zust = Tech.Zustellung;
            Werkzeugausladung = Tech.Tiefe;
            WzDFase = Tech.DurchmWerkzeugFase / 2;
            gewindeTyp = ZTeil.Gewinde.Typ;
            double fasenVorschub = 0;
            frei = false;

            short typFase;
            double dXAbstandAussen;
            double dZTiefenAbstandAussen = 0;
            double dXFaseStart = 0;
            bool bDrUhrZ;
            double dZBahnAussen = 0;
            double dZBahnLetzterSchnitt;
            double dHelixLaenge;
            int j1;

            // Without a usable axial or radial step (at or below MinRueckZug) no chamfer is cut.
            // Otherwise Tech.WinkelFase 0, 1 and 2 select typFase 1, 3 and 2; any other value also
            // disables the chamfer.
            if (zust <= MinRueckZug || schlichtH <= MinRueckZug)
            {
                typFase = 0;
            }
            else
            {
                switch (Tech.WinkelFase)
                {
                    case 0:
                        typFase = 1;
                        break;
                    case 1:
                        typFase = 3;
                        break;
                    case 2:
                        typFase = 2;
                        break;
                    default:
                        typFase = 0;
                        break;
                }
            }

            // Anzahl is fixed at 1, so exactly one extra helix pass is made at the final radius
            // after the radial infeed loop.
            Anzahl = 1;
            frei = false;
            bDrUhrZ = false;

            // Returns before anything is written, so a zero tool diameter leaves the writer
            // untouched.
            if (WzD == 0)
            {
                ErrorCode = 77;
                return;
            }

            // A count of 0 is treated as one U position, and Tech.GesamtAnzahlU itself is raised
            // to 1, so the caller's Tech object changes and the test at the loop start sees 1.
            aktUIndex = Tech.GesamtAnzahlU;
            if (aktUIndex == 0)
            {
                aktUIndex++;
                Tech.GesamtAnzahlU++;
            }

            // Werkzeugwechsel generieren
            WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

            // Spindeldrehung berücksichtigen: rechts/links
            SpindelChangeStart(Tech, true, writer);

            // Relais vor der Bearbeitung schalten
            RelaisStatusAendern(Tech.RelaisVor, writer);

            // DIN-Befehl hier einfügen (vor der Bearbeitung - Öffner)
            DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
            // DIN-Befehl hier einfügen (vor der Bearbeitung - Schließer)
            DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

            // Mengendosierung aktivieren / deaktivieren
            MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

            //-----------------    Eilgang in die Ausspannposition

            ZEilgang(sichAbstand, ZAusspannposition, true, Tech.Achsentausch, writer);

            //------------------   Nullpunktversatz setzen

            ZNullpunktVersch(ref sichAbstand, Tech.ZNullpunktVersch, writer);

            // One iteration per U position: rotate, approach, optional chamfer, helix passes,
            // retract, then add the angle step and switch lubrication off.
            do
            {
                //------------------   Winkeloffset setzen

                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                {
                    // Only in Betriebsmode 3 is the U axis turned: for several positions, or for a
                    // single one when the plane number differs from the last one. Example:
                    // StartwinkelU 0 and WinkelVersatzU 90 with 4 positions give 0, 90, 180 and
                    // 270 degrees.
                    if ((Tech.GesamtAnzahlU == 1) && ((Tech.LastEbeneNr != Tech.EbeneNr))
                        || Tech.GesamtAnzahlU > 1)
                    {
                        UAchseInWinkelstellung(Tech.StartwinkelU + dWinkelVers, Tech.VorschubZ, writer);
                    }
                }
                // Decremented before the body, so with GesamtAnzahlU = 3 the body runs three times
                // and ends when aktUIndex reaches 0.
                aktUIndex--;
                //------------------  Punkt der Innensenkung bzw. des Kerndurchmessers

                if (gewindeTyp == 1)
                {
                    // Core radius must exceed the tool radius; e.g. core diameter 8 with tool
                    // diameter 8 gives 4 <= 4 and error 78.
                    if ((kerndurch / 2) <= WzD)
                    {
                        ErrorCode = 78;
                        return;
                    }
                    // For Typ 1 the tool enters at the circle centre.
                    ArrPos.X = XZ;
                    ArrPos.Y = YZ;
                }
                else
                {
                    // Otherwise it starts outside the circle with its edge on the outer diameter:
                    // diameter 20 and tool radius 4 give X = XZ + 14.
                    ArrPos.X = XZ + diam / 2 + WzD;
                    ArrPos.Y = YZ;
                }
                letzteArrPos = ArrPos;

                //------------------ Bearbeitungbeginn

                CamUtil.StartpunktInDatei(ArrPos.X, ArrPos.Y, Tech.Achsentausch, writer);

                //------------------ Stop beim Handbedienen
                StopHandbedFraesen_Teilapparat_Nullpunkt(ArrPos.X, ArrPos.Y, sichAbstand, Tech, writer);

                // Cleared only after the start point is written; later calls receive ErrorCode by
                // ref and may set it again.
                ErrorCode = 0;

                //------------------ Zustellung
                ArrPos.X = letzteArrPos.X;
                ArrPos.Y = letzteArrPos.Y;
                // First Z move of the pass goes to the approach height sichAbstand.
                ArrPos.Z = sichAbstand;
                CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                // dZStart, computed next, is the Z where chamfer and helix passes begin:
                // max(sichAbstand/10, MinRueckZug) + Startwert, e.g. sichAbstand 5, Startwert 0
                // and a smaller MinRueckZug give 0.5.
                letzteArrPos = ArrPos;

                //------------------ Startpunkt im Loch
                dZStart = Math.Max(sichAbstand / 10, MinRueckZug) + Tech.Startwert;

                // aktuelle Bearbeitungsrichtung holen:
                if (Tech.Bearbeitungsrichtung == 6)
                {
                    // Direction 6 clears frei and 7 sets it; any other value keeps frei from the
                    // previous pass, initially false. frei is passed to the helix routine and, for
                    // the outer thread, sets the sign of the runout angle.
                    frei = false;
                }
                else
                {
                    if (Tech.Bearbeitungsrichtung == 7)
                    {
                        frei = true;
                    }
                }

                if (gewindeTyp == 1)
                {

                    if ((kerndurch / 2) < WzD)
                    {
                        ErrorCode = 78;
                        return;
                    }

                    // Kegelsenkung auf den Kerndurchmesser (halber Winkel):
                    if (typFase != 0)
                    {
                        // Inner chamfer: the tool-centre radius starts at 1.1 times the outer
                        // radius minus the chamfer tool radius and shrinks to the core radius
                        // minus that radius. Despite their names, both variables are radii here.
                        // Example: diameter 20, core 17, WzDFase 3 gives 8 down to 5.5.
                        dXAbstandAussen = diam * 1.1;
                        dXAbstandAussen = dXAbstandAussen / 2 - WzDFase;
                        dZTiefenAbstandAussen = kerndurch / 2 - WzDFase;

                        if (typFase == 2)
                        {
                            fasenVorschub = zust * 1.732051;
                            // dZBahnAussen is the full chamfer depth, derived from the radial
                            // width (zero if the start is inside the limit). The depth is the
                            // width divided by 1.732051 for typFase 2, the width itself for 1, and
                            // the width times 1.732051 for 3. The radial step per pass is zust
                            // scaled the matching way, so every pass keeps one slope.
                            dZBahnAussen = (Math.Max(dZTiefenAbstandAussen, dXAbstandAussen) - dZTiefenAbstandAussen) / 1.732051;
                        }
                        else
                        {
                            if (typFase == 1)
                            {
                                fasenVorschub = zust;
                                dZBahnAussen = Math.Max(dZTiefenAbstandAussen, dXAbstandAussen) - dZTiefenAbstandAussen;
                            }
                            else
                            {
                                if (typFase == 3)
                                {
                                    fasenVorschub = zust * 1.732051 / 3;
                                    dZBahnAussen = (Math.Max(dZTiefenAbstandAussen, dXAbstandAussen) - dZTiefenAbstandAussen) * 1.732051;
                                }
                            }
                        }

                        // The chamfer depth counter starts at 0 and only decreases, down to
                        // -dZBahnAussen.
                        dZBahnLetzterSchnitt = 0;

                        // Moves to the inner limit radius on +X at the current height, then down
                        // to dZStart above the first depth.
                        ArrPos.X = XZ + dZTiefenAbstandAussen;
                        ArrPos.Y = letzteArrPos.Y;
                        ArrPos.Z = letzteArrPos.Z;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;

                        ArrPos.X = letzteArrPos.X;
                        ArrPos.Y = letzteArrPos.Y;
                        ArrPos.Z = dZBahnLetzterSchnitt + dZStart;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;

                        // Each step shrinks the radius by fasenVorschub and lowers the depth by
                        // zust, each clamped at its limit, then plunges and cuts a ring. Example
                        // with typFase 1, zust 1 and radii 8 to 5.5: rings at radius 7 depth -1,
                        // radius 6 depth -2, then radius 5.5 depth -2.5.
                        do
                        {
                            //------------------ zu fräsender Durchmesser beim Stillstand

                            dXAbstandAussen = Math.Max(dZTiefenAbstandAussen, dXAbstandAussen - fasenVorschub);

                            //------------------ Tiefe bei Stillstand

                            dZBahnLetzterSchnitt = Math.Max(-dZBahnAussen, dZBahnLetzterSchnitt - zust);

                            //------------------ Eintauchen in die aktuelle Tiefe

                            ArrPos.X = letzteArrPos.X;
                            ArrPos.Y = letzteArrPos.Y;
                            ArrPos.Z = dZBahnLetzterSchnitt;
                            // The plunge is the only move in this loop written with the fourth
                            // argument true.
                            CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, true, Tech, false);
                            letzteArrPos = ArrPos;

                            //------------------  zu fräsenden Kreis mit dem aktuellen Durchmesser

                            if (WzDFase == 0)
                            {
                                // With no chamfer tool radius, fasenVorschub is passed in the
                                // argument position where the other call passes WzDFase.
                                KreisRingFraesen(XZ, YZ, dZTiefenAbstandAussen, dXAbstandAussen, fasenVorschub, false, false, Tech, writer, ref ErrorCode);
                            }
                            else
                            {
                                KreisRingFraesen(XZ, YZ, dZTiefenAbstandAussen, dXAbstandAussen, WzDFase, false, false, Tech, writer, ref ErrorCode);
                            }

                            // Before the next ring the tool lifts by dZStart and returns to the
                            // inner limit radius; after the last ring it stays and retracts below.
                            if (dXAbstandAussen > dZTiefenAbstandAussen)
                            {
                                ArrPos.X = letzteArrPos.X;
                                ArrPos.Y = letzteArrPos.Y;
                                ArrPos.Z = dZBahnLetzterSchnitt + dZStart;
                                CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                                letzteArrPos = ArrPos;

                                ArrPos.X = XZ + dZTiefenAbstandAussen;
                                ArrPos.Y = letzteArrPos.Y;
                                ArrPos.Z = letzteArrPos.Z;
                                CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                                letzteArrPos = ArrPos;
                            }

                        } while (dXAbstandAussen > dZTiefenAbstandAussen);
                        // After the last chamfer ring the tool goes back up to sichAbstand.
                        ArrPos.X = letzteArrPos.X;
                        ArrPos.Y = letzteArrPos.Y;
                        ArrPos.Z = sichAbstand;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;
                    }

                    //------------------ zu fräsender Durchmesser

                    dZTiefenAbstandAussen = diam / 2 - WzD;
                    // The helix radius starts at core radius minus tool radius and ends at outer
                    // radius minus tool radius: with diameter 20, core 17 and tool radius 4, from
                    // 4.5 to 6.
                    dXAbstandAussen = kerndurch / 2 - WzD;

                    //------------------ Helixbahnen mit radialer Zustellung + Anzahl Nachschnitte

                    do
                    {
                        // Each pass adds schlichtH, clamped at the final radius; with schlichtH 0
                        // or less the first pass is already at the final radius. Example: 4.5 with
                        // step 0.6 gives passes at 5.1, 5.7 and 6.
                        dXAbstandAussen = schlichtH > 0 ? Math.Min(dZTiefenAbstandAussen, dXAbstandAussen + schlichtH) : dZTiefenAbstandAussen;

                        // Each pass returns to the centre at the current height, drops to dZStart
                        // and moves out along +X to the pass radius before the helix starts there.
                        ArrPos.X = XZ;
                        ArrPos.Y = YZ;
                        ArrPos.Z = letzteArrPos.Z;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;

                        ArrPos.X = letzteArrPos.X;
                        ArrPos.Y = letzteArrPos.Y;
                        ArrPos.Z = dZStart;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;

                        ArrPos.X = XZ + dXAbstandAussen;
                        ArrPos.Y = letzteArrPos.Y;
                        ArrPos.Z = letzteArrPos.Z;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;

                        // The helix routine receives the start point, the circle centre, the start
                        // height negated, the length from Tech.Tiefe, the pitch and the direction,
                        // and updates letzteArrPos by ref for the moves that follow.
                        GewindeHelixFraesen(XZ + dXAbstandAussen, YZ, XZ, YZ, -dZStart, Werkzeugausladung, fuehrung, frei,
                            Tech, writer, ref letzteArrPos, ref ErrorCode);

                    } while (dXAbstandAussen < dZTiefenAbstandAussen);



                    // Finishing passes repeat the same approach and helix at the final radius,
                    // once per count in Anzahl.
                    for (j = 1; j <= Anzahl; j = j + 1)
                    {
                        ArrPos.X = XZ;
                        ArrPos.Y = YZ;
                        ArrPos.Z = letzteArrPos.Z;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;

                        ArrPos.X = letzteArrPos.X;
                        ArrPos.Y = letzteArrPos.Y;
                        ArrPos.Z = dZStart;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;

                        ArrPos.X = XZ + dXAbstandAussen;
                        ArrPos.Y = letzteArrPos.Y;
                        ArrPos.Z = letzteArrPos.Z;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;

                        GewindeHelixFraesen(XZ + dXAbstandAussen, YZ, XZ, YZ, -dZStart, Werkzeugausladung, fuehrung, frei,
                            Tech, writer, ref letzteArrPos, ref ErrorCode);
                    }

                    // Zurück in die Lochmitte
                    ArrPos.X = XZ;
                    // Returns to the centre at the end height so the common retract below lifts
                    // straight out of the hole.
                    ArrPos.Y = YZ;
                    ArrPos.Z = letzteArrPos.Z;
                    CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                    letzteArrPos = ArrPos;

                }
                else
                {

                    //------------------ Kegelsenkung auf den Kerndurchmesser (halber Winkel):

                    if (typFase != 0)
                    {
                        // Outer chamfer: the radius starts at 0.9 times the core radius plus the
                        // chamfer tool radius and grows to the outer radius plus that radius.
                        // dXFaseStart keeps the start as the fixed inner edge of every ring.
                        // Example: core 17, diameter 20, WzDFase 3 gives 10.65 up to 13.
                        dXAbstandAussen = kerndurch * 0.9;
                        dXAbstandAussen = dXAbstandAussen / 2 + WzDFase;
                        dXFaseStart = dXAbstandAussen;
                        dZTiefenAbstandAussen = diam / 2 + WzDFase;

                        if (typFase == 2)
                        {
                            fasenVorschub = zust * 1.732051;
                            // Same depth rules as the inner chamfer, measured from the start
                            // radius instead: for typFase 1 in the example, 13 - 10.65 = 2.35.
                            dZBahnAussen = (Math.Max(dZTiefenAbstandAussen, dXAbstandAussen) - dXAbstandAussen) / 1.732051;
                        }
                        else
                        {
                            if (typFase == 1)
                            {
                                fasenVorschub = zust;
                                dZBahnAussen = Math.Max(dZTiefenAbstandAussen, dXAbstandAussen) - dXAbstandAussen;
                            }
                            else
                            {
                                if (typFase == 3)
                                {
                                    fasenVorschub = zust * 1.732051 / 3;
                                    dZBahnAussen = (Math.Max(dZTiefenAbstandAussen, dXAbstandAussen) - dXAbstandAussen) * 1.732051;
                                }
                            }
                        }

                        dZBahnLetzterSchnitt = 0;

                        // The chamfer starts on +X at the outer limit radius, outside the part, at
                        // the current height.
                        ArrPos.X = XZ + dZTiefenAbstandAussen;
                        ArrPos.Y = letzteArrPos.Y;
                        ArrPos.Z = letzteArrPos.Z;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;

                        ArrPos.X = letzteArrPos.X;
                        ArrPos.Y = letzteArrPos.Y;
                        ArrPos.Z = dZBahnLetzterSchnitt + dZStart;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;

                        // Mirror of the inner chamfer: the radius grows by fasenVorschub up to the
                        // outer limit while the depth drops by zust.
                        do
                        {
                            //------------------ zu fräsender Durchmesser beim Stillstand

                            dXAbstandAussen = Math.Min(dZTiefenAbstandAussen, dXAbstandAussen + fasenVorschub);

                            //------------------ Tiefe bei Stillstand

                            dZBahnLetzterSchnitt = Math.Max(-dZBahnAussen, dZBahnLetzterSchnitt - zust);

                            //------------------ Eintauchen in die aktuelle Tiefe

                            ArrPos.X = letzteArrPos.X;
                            ArrPos.Y = letzteArrPos.Y;
                            ArrPos.Z = dZBahnLetzterSchnitt;
                            CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, true, Tech, false);
                            letzteArrPos = ArrPos;

                            //------------------  zu fräsenden Kreis mit dem aktuellen Durchmesser

                            if (WzDFase == 0)
                            {
                                // Rings run from the fixed start radius to the current one; the
                                // argument after the two false flags is true here and false for
                                // the inner chamfer.
                                KreisRingFraesen(XZ, YZ, dXFaseStart, dXAbstandAussen, fasenVorschub, false, true, Tech, writer, ref ErrorCode);
                            }
                            else
                            {
                                KreisRingFraesen(XZ, YZ, dXFaseStart, dXAbstandAussen, WzDFase, false, true, Tech, writer, ref ErrorCode);
                            }

                            // While the outer limit is not reached, lift by dZStart and go back
                            // outside to the limit radius before the next plunge.
                            if (dXAbstandAussen < dZTiefenAbstandAussen)
                            {
                                ArrPos.X = letzteArrPos.X;
                                ArrPos.Y = letzteArrPos.Y;
                                ArrPos.Z = dZBahnLetzterSchnitt + dZStart;
                                CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                                letzteArrPos = ArrPos;

                                ArrPos.X = XZ + dZTiefenAbstandAussen;
                                ArrPos.Y = letzteArrPos.Y;
                                ArrPos.Z = letzteArrPos.Z;
                                CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                                letzteArrPos = ArrPos;
                            }

                        } while (dXAbstandAussen < dZTiefenAbstandAussen);
                        // After the last ring the tool lifts to sichAbstand.
                        ArrPos.X = letzteArrPos.X;
                        ArrPos.Y = letzteArrPos.Y;
                        ArrPos.Z = sichAbstand;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;
                    }

                    //------------------ zu fräsender Durchmesser

                    dZTiefenAbstandAussen = kerndurch / 2 + WzD;
                    // XStart is the approach point on +X with the tool edge on the outer diameter.
                    // The helix radius shrinks from diameter/2 + tool radius to core/2 + tool
                    // radius: with 20, 17 and 4, from 14 to 12.5.
                    XStart = XZ + diam / 2 + WzD;
                    dXAbstandAussen = diam / 2 + WzD;

                    //------------------ Auslaufwinkel aus dem Bruchteil der letzten Gewindeumdrehung

                    dHelixLaenge = Werkzeugausladung + dZStart;
                    // The helix length divided by the pitch gives the number of turns, and only
                    // the part kept by DecPartS sets the runout. Example: Tiefe 10 and dZStart 0.5
                    // with pitch 1.5 give 7 turns and no runout. With pitch 2 they give 5.25, i.e.
                    // 0.25, 90 degrees, -90 when frei is false, so the runout point is at XZ, YZ
                    // minus the radius.
                    dWinkel = dHelixLaenge / fuehrung;
                    dWinkel = DecPartS(dWinkel);

                    // With a whole number of turns the helix ends on the +X axis, so the runout
                    // point is XStart itself and no separate runout move is written.
                    if (dWinkel == 0)
                    {
                        XPos = XStart;
                        YPos = YZ;
                        bDrUhrZ = false;
                    }
                    else
                    {
                        dWinkel = dWinkel * 360;
                        if (!frei)
                        {
                            dWinkel = -dWinkel;
                        }
                        dWinkel = MAGL.TrigonometrieGeometrie.AddWinkelGrad(0, dWinkel);
                        // Degrees are converted to radians for Math.Cos and Math.Sin; the runout
                        // point lies on the circle of the starting radius, not of the current
                        // pass.
                        dWinkel = dWinkel / 180 * Math.PI;
                        XPos = XZ + Math.Cos(dWinkel) * dXAbstandAussen;
                        YPos = YZ + Math.Sin(dWinkel) * dXAbstandAussen;
                        // When set, every pass ends at the runout point and lifts out there, and
                        // the common retract after the loops is skipped.
                        bDrUhrZ = true;
                    }

                    //------------------ Helixbahnen mit radialer Zustellung + Anzahl Nachschnitte

                    do
                    {
                        // Each pass removes schlichtH, clamped at the final radius: from 14 with
                        // step 0.6 the passes run at 13.4, 12.8 and 12.5.
                        dXAbstandAussen = schlichtH > 0 ? Math.Max(dZTiefenAbstandAussen, dXAbstandAussen - schlichtH) : dZTiefenAbstandAussen;

                        // Every pass restarts from XStart outside the part, drops to dZStart and
                        // moves in along +X to the pass radius.
                        ArrPos.X = XStart;
                        ArrPos.Y = YZ;
                        ArrPos.Z = letzteArrPos.Z;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;

                        ArrPos.X = letzteArrPos.X;
                        ArrPos.Y = letzteArrPos.Y;
                        ArrPos.Z = dZStart;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;

                        ArrPos.X = XZ + dXAbstandAussen;
                        ArrPos.Y = letzteArrPos.Y;
                        ArrPos.Z = letzteArrPos.Z;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;

                        GewindeHelixFraesen(XZ + dXAbstandAussen, YZ, XZ, YZ, -dZStart, Werkzeugausladung, fuehrung, frei,
                            Tech, writer, ref letzteArrPos, ref ErrorCode);
                        // Runout happens inside the loop, so with a runout each pass leaves the
                        // thread and lifts to sichAbstand before the next approach.
                        if (bDrUhrZ)
                        {

                            //------------------ Auslaufpunkt anfahren und zurückziehen

                            ArrPos.X = XPos;
                            ArrPos.Y = YPos;
                            ArrPos.Z = letzteArrPos.Z;
                            CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                            letzteArrPos = ArrPos;

                            ArrPos.X = letzteArrPos.X;
                            ArrPos.Y = letzteArrPos.Y;
                            ArrPos.Z = sichAbstand;
                            CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                            letzteArrPos = ArrPos;
                        }

                    } while (dXAbstandAussen > dZTiefenAbstandAussen);

                    // Nachschnitte

                    for (j1 = 1; j1 <= Anzahl; j1 = j1 + 1)
                    {
                        // Finishing passes repeat the approach and helix at the final radius, with
                        // the same runout handling.
                        ArrPos.X = XStart;
                        ArrPos.Y = YZ;
                        ArrPos.Z = letzteArrPos.Z;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;

                        ArrPos.X = letzteArrPos.X;
                        ArrPos.Y = letzteArrPos.Y;
                        ArrPos.Z = dZStart;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;

                        ArrPos.X = XZ + dXAbstandAussen;
                        ArrPos.Y = letzteArrPos.Y;
                        ArrPos.Z = letzteArrPos.Z;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;

                        GewindeHelixFraesen(XZ + dXAbstandAussen, YZ, XZ, YZ, -dZStart, Werkzeugausladung, fuehrung, frei,
                            Tech, writer, ref letzteArrPos, ref ErrorCode);

                        if (bDrUhrZ)
                        {

                            //------------------ Auslaufpunkt anfahren und zurückziehen

                            ArrPos.X = XPos;
                            ArrPos.Y = YPos;
                            ArrPos.Z = letzteArrPos.Z;
                            CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                            letzteArrPos = ArrPos;

                            ArrPos.X = letzteArrPos.X;
                            ArrPos.Y = letzteArrPos.Y;
                            ArrPos.Z = sichAbstand;
                            CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                            letzteArrPos = ArrPos;
                        }
                    }
                    // Without runout, the tool moves back out to XStart at the current height
                    // before the common retract.
                    if (!bDrUhrZ)
                    {
                        ArrPos.X = XStart;
                        ArrPos.Y = YZ;
                        ArrPos.Z = letzteArrPos.Z;
                        CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                        letzteArrPos = ArrPos;
                    }
                }

                // Lifts to sichAbstand unless the outer thread already did so at its runout point.
                if (!bDrUhrZ)
                {
                    //------------------ Rückzug
                    ArrPos.X = letzteArrPos.X;
                    ArrPos.Y = letzteArrPos.Y;
                    ArrPos.Z = sichAbstand;
                    CamUtil.SchreibenInDatei(ArrPos, letzteArrPos, writer, false, Tech, false);
                    letzteArrPos = ArrPos;
                }

                // aktuellen Bearbeitungswinkel aufsummieren

                dWinkelVers += Tech.WinkelVersatzU;

                // Mindermengendosierung einzureichen (Init-Step hier deaktivieren - OFF)
                MindermengendosierungDeaktivieren(writer);


            } while (aktUIndex > 0);

            // Relais nach der Bearbeitung schalten
            RelaisStatusAendern(Tech.RelaisNach, writer);
            // DIN-Befehl hier einfügen (nach der Bearbeitung - Öffner)
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            // DIN-Befehl hier einfügen (nach der Bearbeitung - Schließer)
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);

            // Fuer mpos und apos: Da es sich bei beiden Anweisungen um einen inkrementellen Nullpunktversatz 
            // handelt muss dieser nach der Bearbeitung wieder rückgängig gemacht werden:
            ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
        }

        /// <summary>
        /// Mills along a curve. MAGL turns the polygon into points, by interpolation when Typ is 14
        /// and by approximation otherwise. If Bahnkorrektur is not 1, a native routine offsets the
        /// contour by the tool diameter and Bahn_abfahren follows the resulting path elements. With
        /// Bahnkorrektur 1 the points are written as straight moves. Both branches repeat depth
        /// passes from Startwert down to Startwert - Tiefe in steps of Zustellung, once per U
        /// position.
        /// </summary>
        public static void KurveInterpolationApproximation(POLYLINE polygon, TECHNOLOGIE Tech, StreamWriter writer, double ZAusspannposition, ref int ErrorCode, int Typ)
        {
            // newSichAbstand is the rapid approach height; sichAbstand is the lower height, one
            // tenth of Tech.SichAbstand plus Startwert, reached by rapid before each Z infeed.
            double volleTiefe, sichAbstand, newSichAbstand;
            int i = 0;
            string define;
            string temp;
            int result;
            int Anzahl;
            int resAnzahl;
            double dWinkelVers = 0;

            // Start capacities only: the contour list grows by 50 as needed, and vBahn is passed
            // by ref to ErzeugeTempBahnList.
            tagAR_Elem[] vRes = new tagAR_Elem[200];
            BahnTyp[] vBahn = new BahnTyp[200];
            PUNKT startPos = new PUNKT();
            PUNKT letzteArrPos = new PUNKT();

            // Starts with two entries and is resized once the point count is known.
            PUNKTDouble[] Punkt = new PUNKTDouble[2];
            int size = 0;

            // 36 bytes per contour element: a 4-byte int type plus four 8-byte doubles, the same
            // layout decoded after the native call.
            byte[] pBuffer = new byte[36 * 4];
            // Error buffer handed to BZCODEB and then to the native evaluation call.
            byte[] pErrst = new byte[16];

            // Both feeds must be positive; otherwise ErrorCode 352 is set before anything is
            // written.
            if ((Tech.Vorschub <= 0) || (Tech.VorschubZ <= 0))
            {
                ErrorCode = 352;
                return;
            }

            // Same U-count rule as thread milling: 0 becomes one position and Tech.GesamtAnzahlU
            // is raised to 1.
            Anzahl = Tech.GesamtAnzahlU;
            if (Anzahl == 0)
            {
                Anzahl++;
                Tech.GesamtAnzahlU++;
            }

            // Anfahrtsabstand holen
            newSichAbstand = DAT.A.AktSichAbstand + Tech.Startwert;
            // Example: SichAbstand 5 and Startwert 0 give 0.5.
            sichAbstand = Tech.SichAbstand / 10 + Tech.Startwert;

            // Returns the number of curve points; only for a count other than -1 or 0 is the point
            // array filled.
            i = MAGL.TrigonometrieGeometrie.CalcCurvePoints(polygon);

            if ((i != -1) && (i != 0))
            {
                // The buffer gets twice the reported count before the call, and i is passed by ref
                // so the routine can report how far it wrote.
                i = i * 2;
                Array.Resize(ref Punkt, i);

                // Typ 14 selects interpolation through the points; any other Typ uses
                // approximation.
                if (Typ == 14)
                {
                    MAGL.TrigonometrieGeometrie.CCalcInterpolation(polygon, Punkt, ref i);
                }
                else
                {
                    MAGL.TrigonometrieGeometrie.CCalcApproximation(polygon, Punkt, ref i);
                }

                // The interpolation or approximation routine returns the index of the last point
                // it wrote, so the array is sized to i + 1 points.
                Array.Resize(ref Punkt, i + 1);
            }

            // if -1, the polygon in already a normal polyline

            if (Tech.Bahnkorrektur != 1) // Fräsradiuskompensation aktiv!
            {
                // Compensation needs a positive tool diameter; otherwise ErrorCode 165 is set
                // before anything is written.
                if (Tech.Werkzeugdurchmesser <= 0)
                {
                    ErrorCode = 165;
                    return;
                }

                // Runs Length + 1 times to append a closing element. The first point becomes type
                // 0 with X2 = 0 and Y2 = 1, inner points type 1, and the extra element type 4 with
                // zeros. Example: 3 points give types 0, 1, 1, 4 and size 4.
                for (i = 0; i <= Punkt.Length; i++)
                {
                    if (i == 0)
                    {
                        if (vRes.Length <= size)
                        {
                            Array.Resize(ref vRes, size + 50);
                        }
                        vRes[size].Typ = 0;
                        vRes[size].X1 = Punkt[i].X;
                        vRes[size].Y1 = Punkt[i].Y;
                        vRes[size].X2 = 0;
                        vRes[size].Y2 = 1;
                        size++;
                    }
                    else
                    {
                        if (i == Punkt.Length)
                        {
                            if (vRes.Length <= size)
                            {
                                Array.Resize(ref vRes, size + 50);
                            }
                            vRes[size].Typ = 4;
                            vRes[size].X1 = 0;
                            vRes[size].Y1 = 0;
                            vRes[size].X2 = 0;
                            vRes[size].Y2 = 0;
                            size++;
                        }
                        else
                        {
                            if (vRes.Length <= size)
                            {
                                Array.Resize(ref vRes, size + 50);
                            }
                            vRes[size].Typ = 1;
                            vRes[size].X1 = Punkt[i].X;
                            vRes[size].Y1 = Punkt[i].Y;
                            vRes[size].X2 = 0;
                            vRes[size].Y2 = 0;
                            size++;
                        }
                    }
                }


                // Trims the list to the filled size and sizes the byte buffer to 36 bytes per
                // element before GetKoorBahnByte serialises it.
                Array.Resize(ref vRes, size);
                Array.Resize(ref pBuffer, 36 * size);

                GetKoorBahnByte(vRes, pBuffer);

                // The parameter string passes the trimmed tool diameter. WZLAGE is RTS for
                // Bahnkorrektur 2 and LKS for 3, and omitted for other values, followed by BA, EV
                // and the start contour index 1.
                define = "TECH_TYP,TCD;";
                temp = KOSY_UTILS.StringUtils.DoubleInString(Tech.Werkzeugdurchmesser);
                temp = temp.Trim();
                define = define + "WDRM," + temp + ";";
                if (Tech.Bahnkorrektur == 2)
                {
                    define = define + "WZLAGE,RTS;";
                }
                else
                {
                    if (Tech.Bahnkorrektur == 3)
                    {
                        define = define + "WZLAGE,LKS;";
                    }
                }

                define = define + "BA,0;";
                define = define + "EV,0;";
                define = define + "START_KONTURINDEX=1;";   // ANFANGSKONTURINDEX - PROGR.ZAHL

                DLL_Import.BZCODEB(pErrst);
                // ausr gets the element count, the serialised contour, the parameter string and
                // the error buffer; only a result of 0 continues to machining.
                result = DLL_Import.ausr(size, pBuffer, define, pErrst);

                if (result == 0)
                {
                    // If fewer than one result element is reported, vRes keeps the uncompensated
                    // input contour and that is what gets machined.
                    resAnzahl = DLL_Import.getresanz();
                    if (resAnzahl >= 1)
                    {
                        // Buffer and list are resized to the result count before getreskont fills
                        // the buffer.
                        Array.Resize(ref pBuffer, 36 * resAnzahl);

                        Array.Resize(ref vRes, resAnzahl);

                        result = DLL_Import.getreskont(pBuffer);
                        int i1 = 0;

                        for (int j = 0; j < resAnzahl; j++)
                        {
                            // Decodes each 36-byte record in order; i1 advances by 4 then 4 times
                            // 8, so record 2 starts at byte 36.
                            vRes[j].Typ = BitConverter.ToInt32(pBuffer, i1); i1 += 4;
                            vRes[j].X1 = BitConverter.ToDouble(pBuffer, i1); i1 += 8;
                            vRes[j].Y1 = BitConverter.ToDouble(pBuffer, i1); i1 += 8;
                            vRes[j].X2 = BitConverter.ToDouble(pBuffer, i1); i1 += 8;
                            vRes[j].Y2 = BitConverter.ToDouble(pBuffer, i1); i1 += 8;
                        }

                    }

                    // Builds the path list from the elements; the first path element's start point
                    // becomes the approach point.
                    ErzeugeTempBahnList(vRes, ref vBahn);

                    startPos.X = vBahn[0].TeilBahn.XA;
                    startPos.Y = vBahn[0].TeilBahn.YA;

                    // Anfahrtsabstand holen
                    newSichAbstand = Tech.SichAbstand + Tech.Startwert;
                    // newSichAbstand has just been reset from Tech.SichAbstand, so only the
                    // uncompensated branch keeps the DAT.A.AktSichAbstand value from the start.
                    sichAbstand = Tech.SichAbstand / 10 + Tech.Startwert;

                    //------------------ Werkzeugwechsel generieren

                    WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

                    // Spindeldrehung berücksichtigen: rechts/links
                    SpindelChangeStart(Tech, true, writer);

                    //------------------ Relais vor der Bearbeitung schalten

                    RelaisStatusAendern(Tech.RelaisVor, writer);

                    //------------------ DIN-Befehl hier einfügen (vor der Bearbeitung - Öffner)

                    DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);

                    //------------------ DIN-Befehl hier einfügen (vor der Bearbeitung - Schließer)

                    DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

                    //------------------ Mengendosierung aktivieren / deaktivieren

                    MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

                    //------------------ Werkzeughub einrichten

                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                    //-----------------    Eilgang in die Ausspannposition

                    ZEilgang(newSichAbstand, ZAusspannposition, true, Tech.Achsentausch, writer);

                    //------------------   Nullpunktversatz setzen

                    ZNullpunktVersch(ref newSichAbstand, Tech.ZNullpunktVersch, writer);

                    // One iteration per U position, each running all depth passes.
                    do
                    {
                        // Depth restarts at Startwert for every U position, so the first-pass test
                        // below fires again after each rotation.
                        volleTiefe = Tech.Startwert;

                        //------------------   Winkeloffset setzen

                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                        {
                            if ((Tech.GesamtAnzahlU == 1) && ((Tech.LastEbeneNr != Tech.EbeneNr))
                                || Tech.GesamtAnzahlU > 1)
                            {
                                // Same U-axis rule as thread milling: Betriebsmode 3 and either
                                // several positions or a changed plane.
                                UAchseInWinkelstellung(Tech.StartwinkelU + dWinkelVers, Tech.VorschubZ, writer);
                            }
                        }

                        // Decremented before the passes, so the loop runs GesamtAnzahlU times.
                        Anzahl--;
                        do
                        {
                            // Steps down by Zustellung, clamped at the final depth: Startwert 0,
                            // Tiefe 5 and Zustellung 2 give -2, -4, -5. The loop ends once the
                            // distance to -5 is at most DAT.A.LimitCAM.
                            volleTiefe = Math.Max(Tech.Startwert - Tech.Tiefe, volleTiefe - Tech.Zustellung);

                            //------------------   1. Zeile
                            if (volleTiefe == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                            {
                                // Only on the first depth of a U position: write the start point,
                                // the manual-operation stop and lubrication on. Later depths move
                                // from the path end back to startPos.
                                CamUtil.StartpunktInDatei(startPos.X, startPos.Y, Tech.Achsentausch, writer);

                                //------------------ Stop beim Handbedienen
                                StopHandbedFraesen_Teilapparat_Nullpunkt(startPos.X, startPos.Y, newSichAbstand, Tech, writer);

                                MindermengendosierungAktivieren(writer);
                            }
                            else
                            {
                                CamUtil.SchreibenInDatei(startPos, letzteArrPos, writer, false, Tech, false);
                            }

                            // Written with false before the rapid and infeed and with true just
                            // before the path, then false again after it.
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                            //------------------- Anfahrtsabstand Z-Eilgang
                            ZEilgang(sichAbstand, ZAusspannposition, false, Tech.Achsentausch, writer);

                            // Z infeed to the current depth with both feeds and the depth-control
                            // setting; depth control is switched off again after the path.
                            CamUtil.SchreibeInDateiZZustellung(volleTiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);

                            // Werkzeugspindel starten
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

                            // Follows the path list at the current depth, given both approach
                            // heights, and leaves the end position in letzteArrPos for the next
                            // pass's return move.
                            Bahn_abfahren(vBahn, ref letzteArrPos, writer, newSichAbstand, volleTiefe, sichAbstand, Tech);

                            CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);

                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                            // Each depth pass ends with a rapid back up to newSichAbstand.
                            ZEilgang(newSichAbstand, ZAusspannposition, false, Tech.Achsentausch, writer);

                        } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - volleTiefe) > DAT.A.LimitCAM);

                        // aktuellen Bearbeitungswinkel aufsummieren
                        dWinkelVers += Tech.WinkelVersatzU;

                        // Mindermengendosierung einzureichen (Init-Step hier deaktivieren - OFF)
                        MindermengendosierungDeaktivieren(writer);

                    } while (Anzahl > 0);

                    // Relais nach der Bearbeitung schalten
                    RelaisStatusAendern(Tech.RelaisNach, writer);
                    // DIN-Befehl hier einfügen (nach der Bearbeitung - Öffner)
                    DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
                    // DIN-Befehl hier einfügen (nach der Bearbeitung - Schließer)
                    DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);

                    // Fuer mpos und apos: Da es sich bei beiden Anweisungen um einen inkrementellen Nullpunktversatz 
                    // handelt muss dieser nach der Bearbeitung wieder rückgängig gemacht werden.
                    ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);

                }
                else
                {
                    // A nonzero result from ausr leaves the writer untouched and reports 150.
                    ErrorCode = 150;
                }
            }
            else
            {
                //------------------ Werkzeugwechsel generieren

                WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

                // Spindeldrehung berücksichtigen: rechts/links
                SpindelChangeStart(Tech, true, writer);

                //------------------ Relais vor der Bearbeitung schalten

                RelaisStatusAendern(Tech.RelaisVor, writer);

                //------------------ DIN-Befehl hier einfügen (vor der Bearbeitung - Öffner)

                DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);

                //------------------ DIN-Befehl hier einfügen (vor der Bearbeitung - Schließer)

                DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

                //------------------ Mengendosierung aktivieren / deaktivieren

                MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

                //------------------ Werkzeughub einrichten

                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                //-----------------    Eilgang in die Ausspannposition

                ZEilgang(newSichAbstand, ZAusspannposition, true, Tech.Achsentausch, writer);

                //------------------   Nullpunktversatz setzen

                ZNullpunktVersch(ref newSichAbstand, Tech.ZNullpunktVersch, writer);

                // Uncompensated branch: same U and depth loops, but the point array is written
                // directly instead of path elements.
                do
                {
                    // Depth restarts at Startwert for each U position.
                    volleTiefe = Tech.Startwert;


                    //------------------   Winkeloffset setzen

                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                    {
                        if ((Tech.GesamtAnzahlU == 1) && ((Tech.LastEbeneNr != Tech.EbeneNr))
                            || Tech.GesamtAnzahlU > 1)
                        {
                            UAchseInWinkelstellung(Tech.StartwinkelU + dWinkelVers, Tech.VorschubZ, writer);
                        }
                    }

                    // Decremented before the passes, so the loop runs GesamtAnzahlU times.
                    Anzahl--;
                    do
                    {
                        // Same depth stepping and end test as the compensated branch.
                        volleTiefe = Math.Max(Tech.Startwert - Tech.Tiefe, volleTiefe - Tech.Zustellung);

                        //------------------   1. Zeile
                        if (volleTiefe == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                        {
                            // First depth of a U position starts at the first curve point with the
                            // manual-operation stop and lubrication on.
                            CamUtil.StartpunktInDatei(Punkt[0].X, Punkt[0].Y, Tech.Achsentausch, writer);
                            //------------------ Stop beim Handbedienen
                            StopHandbedFraesen_Teilapparat_Nullpunkt(Punkt[0].X, Punkt[0].Y, newSichAbstand, Tech, writer);

                            MindermengendosierungAktivieren(writer);
                        }
                        else
                        {
                            // Later depths move back to the first point, passing the last point as
                            // the previous position, since the preceding pass ended there.
                            CamUtil.SchreibenInDatei(Punkt[0], Punkt[Punkt.Length - 1], writer, false, Tech, false);
                        }

                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                        //------------------- Anfahrtsabstand Z-Eilgang
                        ZEilgang(sichAbstand, ZAusspannposition, false, Tech.Achsentausch, writer);

                        CamUtil.SchreibeInDateiZZustellung(volleTiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);

                        // Werkzeugspindel starten
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

                        // Writes one move per consecutive pair, Punkt.Length - 1 moves, each with
                        // the fourth argument true.
                        for (i = 0; i < Punkt.Length - 1; i++)
                            CamUtil.SchreibenInDatei(Punkt[i + 1], Punkt[i], writer, true, Tech, false);

                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);

                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        // Rapid back to the approach height after every depth pass.
                        ZEilgang(newSichAbstand, ZAusspannposition, false, Tech.Achsentausch, writer);

                    } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - volleTiefe) > DAT.A.LimitCAM);

                    // Adds the U angle step once per U position, after all of its depth passes.
                    dWinkelVers += Tech.WinkelVersatzU;

                    // Mindermengendosierung einzureichen (Init-Step hier deaktivieren - OFF)
                    MindermengendosierungDeaktivieren(writer);

                } while (Anzahl > 0);

                // Relais nach der Bearbeitung schalten
                RelaisStatusAendern(Tech.RelaisNach, writer);
                // DIN-Befehl hier einfügen (nach der Bearbeitung - Öffner)
                DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
                // DIN-Befehl hier einfügen (nach der Bearbeitung - Schließer)
                DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);

                // Fuer mpos und apos: Da es sich bei beiden Anweisungen um einen inkrementellen Nullpunktversatz 
                // handelt muss dieser nach der Bearbeitung wieder rückgängig gemacht werden.
                ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
            }
        }
    }
}
