/*
 * Generates the NC text for one circle feature and writes every block to the given StreamWriter.
 * BearbeitungsTyp 1 cuts along the circle as a contour, and BearbeitungsTyp 2 clears it as a
 * pocket in concentric rings from the centre outwards, optionally as roughing followed by
 * finishing. Settings come from the TECHNOLOGIE record, and DAT.A supplies the safety height, the
 * operating mode, the depth tolerance LimitCAM and the U-axis flag. Each branch runs in the same
 * order: preamble calls, rapid to the start height, zero-point shift, positioning, then an outer
 * loop over U-axis passes around an inner loop of depth steps, and finally relay, DIN and
 * zero-point reset calls. Invalid input sets ErrorCode and returns before any output is written.
 */
using System;
using System.IO;

using STRUDAT.Strukturen;

namespace CM_M
{
    public partial class CAM
    {
        /// <summary>
        /// ErrorCode is only assigned on failure, so the caller must initialise it. The codes are
        /// 352 when either feed is not positive, 165 when a mode that offsets by the tool has a
        /// non-positive tool diameter, and 78 when the circle radius is smaller than half the tool
        /// diameter. ZAusspannposition is handed unchanged to every ZEilgang call.
        /// </summary>
        public static void Kreis_Aufmass(KREISUNDBOGEN Kreis, TECHNOLOGIE Tech, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            // dx/dy hold the centre minus the point where a full circle starts, which is the
            // offset given to SchreibeInDateiKreis. ii is the current Z depth, R is the radius
            // actually driven, and zaehler is the start offset for the pocket rings.
            double dx = 0, dy, ii, R, Startz, Durchmesser, Abstand, Zustellung, zaehler;
            // These hold the centre offsets of the rounded entry and exit arcs. They stay 0 unless
            // the lead-in is built.
            double dx1 = 0.0, dy1 = 0.0, dx2 = 0.0, dy2 = 0.0;
            // rest has two roles: first the whole number of radial steps, then the radius of the
            // ring being cut.
            double rest = 0.0;
            // Grows by WinkelVersatzU after every U pass, so pass k is positioned at StartwinkelU
            // + k * WinkelVersatzU. For example, StartwinkelU 0 with offset 90 and four passes
            // gives 0, 90, 180 and 270.
            double ZNVerschiebung = 0;

            // BahnkorrekturR is the direction code for the entry and exit arcs. It stays 0 when no
            // lead-in is built.
            int CW, BahnkorrekturR = 0;
            // Passed to every arc writer: 2 normally and 0 when Achsentausch is set.
            int nie = 2;
            bool nachaussen = false;
            // Counts down the remaining U passes. Each outer do-while loop runs while it is above
            // zero.
            int gesAnzU = 0;
            // Starts as HelixEintauchen and is switched off in the pocket branches when the helix
            // radius aa is larger than R.
            bool mitHelix = false;
            // Set only when the rounded entry/exit points are built, independent of mitHelix.
            bool helixWirkt = false;
            // In the contour branch aa tracks the depth already reached, for the helix start. In
            // the pocket branches it is the helix radius.
            double tempZ = 0, aa = 0;
            // For each SchreibenInDatei move, a is the target and b the previous position. After
            // every move the code sets b = a so the next move starts where the tool is.
            PUNKT a, aEinfach, b, Punkt1, Mittel;
            a = new PUNKT();
            aEinfach = new PUNKT();
            b = new PUNKT();
            Punkt1 = new PUNKT();
            Mittel = new PUNKT();
            // Result of PruefeIJ. When it is false, the step out to the ring is still written but
            // the full circle is skipped.
            bool IsWriteReady = true;

            ii = 0; zaehler = 0;

            // Both feeds are used in every pass, so a missing one stops the method before any
            // block is written.
            if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0)
            {
                ErrorCode = 352;
                return;
            }

            // Kreis1 and Tech1 are read again in the Schlichtgang branch, to build copyK/copyT for
            // roughing and to assign Kreis and Tech back before finishing.
            var Kreis1 = Kreis;
            var Tech1 = Tech;
            R = Kreis.Radius;

            mitHelix = Tech.HelixEintauchen;

            // Startz is the clearance height for the first rapid and every final retract. Abstand
            // is the lower height each depth series starts from, using a tenth of SichAbstand. For
            // example, SichAbstand 20 and Startwert 0 give Abstand 2.
            Startz = DAT.A.AktSichAbstand + Tech.Startwert;
            Abstand = Tech.SichAbstand / 10 + Tech.Startwert;
            // Durchmesser holds half of Werkzeugdurchmesser, the distance between the circle and
            // the tool centre. A 6 mm tool gives 3.
            Durchmesser = Tech.Werkzeugdurchmesser / 2;

            // CW is the direction code handed to SchreibeInDateiKreis: 2 for Bearbeitungsrichtung
            // 0 and 3 for any other value.
            if (Tech.Bearbeitungsrichtung == 0)
            {/* im Uhrzeigersinn */
                CW = 2; /*der Fraeser */
            }
            else CW = 3;

            if (!Tech.Achsentausch)      /* Achsen nicht vertauschen */
                nie = 2;
            else nie = 0;

            // A pass count of 0 is treated as one pass. The count is raised in Tech and Tech1 too,
            // so the U-axis tests on GesamtAnzahlU == 1 see the same value. A negative count is
            // not raised but still yields one pass, because the loops are do-while.
            gesAnzU = Tech.GesamtAnzahlU;
            if (gesAnzU == 0)
            {
                gesAnzU++;
                Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
                Tech1.GesamtAnzahlU = Tech.GesamtAnzahlU;
            }

            // Contour mode: the tool follows the circle itself. Bahnkorrektur 4 shifts the path
            // inward, 5 shifts it outward, and any other value keeps it on the circle with R =
            // Radius.
            if (Tech.BearbeitungsTyp == 1)
            {
                // Inner correction: R = Radius - Durchmesser, so radius 10 with a 4 mm tool gives
                // R = 8.
                if (Tech.Bahnkorrektur == 4)
                {
                    if (Tech.Werkzeugdurchmesser <= 0)
                    {
                        ErrorCode = 165;
                        return;
                    }

                    /* Kreis kleiner machen */
                    R = Kreis.Radius - Durchmesser;
                    // Checked with the unshifted radius, so a negative R never reaches the output.
                    // Radius equal to Durchmesser gives R = 0, which takes the plunge-only branch
                    // below.
                    if (Kreis.Radius < (Durchmesser))
                    {
                        ErrorCode = 78;
                        return;
                    }

                    // The end point is recomputed on the shifted radius at Endwinkel. It later
                    // becomes both the start and the end of the full circle.
                    Kreis.Endpunkt.X = Math.Cos(Kreis.Endwinkel) * R + Kreis.M.X;
                    Kreis.Endpunkt.Y = Math.Sin(Kreis.Endwinkel) * R + Kreis.M.Y;
                    // The rounded lead-in is built only when R > Durchmesser, so its points, a
                    // further Durchmesser inward, are still on the positive side of M before
                    // DrehePunkt. With R = 8 and Durchmesser 2, the inputs are M.X + 6 and M.Y ±
                    // 2. Otherwise the tool is positioned directly on the circle.
                    if (Tech.AnAbfahren && R > Durchmesser) /* Einfahrt runden  */
                    {
                        helixWirkt = true;
                        // The entry point aEinfach and the exit point Punkt1 swap sides with CW,
                        // so the side the tool enters from follows the circle direction.
                        if (CW == 2)
                        {
                            aEinfach = MAGL.TrigonometrieGeometrie.DrehePunkt(Kreis.Endwinkel, Kreis.M.X + (R - Durchmesser), Kreis.M.Y + Durchmesser, 0, Kreis.M);
                            Punkt1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Kreis.Endwinkel, Kreis.M.X + (R - Durchmesser), Kreis.M.Y - Durchmesser, 0, Kreis.M);
                        }
                        else
                        {
                            Punkt1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Kreis.Endwinkel, Kreis.M.X + (R - Durchmesser), Kreis.M.Y + Durchmesser, 0, Kreis.M);
                            aEinfach = MAGL.TrigonometrieGeometrie.DrehePunkt(Kreis.Endwinkel, Kreis.M.X + (R - Durchmesser), Kreis.M.Y - Durchmesser, 0, Kreis.M);
                        }

                        // For the inner correction, the entry and exit arcs use the same direction
                        // code as the circle.
                        BahnkorrekturR = CW;
                        // Mittel, the midpoint of aEinfach and Punkt1, is the centre of both lead
                        // arcs. dx1/dy1 is Mittel relative to aEinfach, where the entry arc
                        // starts, and dx2/dy2 is Mittel relative to Endpunkt, where the exit arc
                        // starts.
                        Mittel.X = (aEinfach.X + Punkt1.X) / 2;
                        Mittel.Y = (aEinfach.Y + Punkt1.Y) / 2;

                        dx1 = Mittel.X - aEinfach.X;
                        dy1 = Mittel.Y - aEinfach.Y;

                        dx2 = Mittel.X - Kreis.Endpunkt.X;
                        dy2 = Mittel.Y - Kreis.Endpunkt.Y;
                    }
                }
                else if (Tech.Bahnkorrektur == 5)
                {
                    if (Tech.Werkzeugdurchmesser <= 0)
                    {
                        ErrorCode = 165;
                        return;
                    }

                    /* Kreis groesser machen */
                    R = Kreis.Radius + Durchmesser;
                    Kreis.Endpunkt.X = Math.Cos(Kreis.Endwinkel) * R + Kreis.M.X;
                    Kreis.Endpunkt.Y = Math.Sin(Kreis.Endwinkel) * R + Kreis.M.Y;

                    // Here the lead points lie a further Durchmesser outward at M.X + R +
                    // Durchmesser. The lead arcs get the opposite code to the circle: 3 for CW 2,
                    // and 2 otherwise.
                    if (Tech.AnAbfahren) /* Ausfahrt runden */
                    {
                        helixWirkt = true;
                        if (CW == 2)
                        {
                            aEinfach = MAGL.TrigonometrieGeometrie.DrehePunkt(Kreis.Endwinkel, Kreis.M.X + (R + Durchmesser), Kreis.M.Y + Durchmesser, 0, Kreis.M);
                            Punkt1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Kreis.Endwinkel, Kreis.M.X + (R + Durchmesser), Kreis.M.Y - Durchmesser, 0, Kreis.M);
                            BahnkorrekturR = 3;
                        }
                        else
                        {
                            Punkt1 = MAGL.TrigonometrieGeometrie.DrehePunkt(Kreis.Endwinkel, Kreis.M.X + (R + Durchmesser), Kreis.M.Y + Durchmesser, 0, Kreis.M);
                            aEinfach = MAGL.TrigonometrieGeometrie.DrehePunkt(Kreis.Endwinkel, Kreis.M.X + (R + Durchmesser), Kreis.M.Y - Durchmesser, 0, Kreis.M);
                            BahnkorrekturR = 2;
                        }

                        Mittel.X = (aEinfach.X + Punkt1.X) / 2;
                        Mittel.Y = (aEinfach.Y + Punkt1.Y) / 2;

                        dx1 = Mittel.X - aEinfach.X;
                        dy1 = Mittel.Y - aEinfach.Y;

                        dx2 = Mittel.X - Kreis.Endpunkt.X;
                        dy2 = Mittel.Y - Kreis.Endpunkt.Y;
                    }
                }

                // nachaussen goes to the helix writer and is false only when the lead arcs use
                // code 2. Without a built lead-in BahnkorrekturR is 0, which gives true.
                if (mitHelix)
                {
                    tempZ = Abstand;
                    if (BahnkorrekturR == 2)
                    {
                        nachaussen = false;
                    }
                    else
                    {
                        nachaussen = true;
                    }
                }
                // The circle is closed: it starts and ends at Endpunkt. dx/dy, the centre relative
                // to that point, are the offsets for every full circle written below.
                Kreis.Startpunkt = Kreis.Endpunkt;
                dx = Kreis.M.X - Kreis.Startpunkt.X;    /* Mittelpunkt fuer Interpolation */
                dy = Kreis.M.Y - Kreis.Startpunkt.Y;

                // Preamble calls run in this order before the first rapid, all on the same writer.
                WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

                SpindelChangeStart(Tech, true, writer);
                RelaisStatusAendern(Tech.RelaisVor, writer);
                DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

                // The first rapid uses Startz before ZNullpunktVersch, which receives Startz by
                // reference and may change it. Every later retract uses the value it leaves.
                ZEilgang(Startz, ZAusspannposition, true, Tech.Achsentausch, writer);

                ZNullpunktVersch(ref Startz, Tech.ZNullpunktVersch, writer);
                // Without a lead-in, the tool is positioned over the circle start. With one, it is
                // positioned over aEinfach, the start of the entry arc.
                if (helixWirkt == false)
                {
                    CamUtil.StartpunktInDatei(Kreis.Startpunkt.X, Kreis.Startpunkt.Y, Tech.Achsentausch, writer);
                    StopHandbedFraesen_Teilapparat_Nullpunkt(Kreis.Startpunkt.X, Kreis.Startpunkt.Y, Startz, Tech, writer);

                    a = Kreis.Startpunkt;
                    b = Kreis.Startpunkt;
                }
                else
                {
                    CamUtil.StartpunktInDatei(aEinfach.X, aEinfach.Y, Tech.Achsentausch, writer);
                    StopHandbedFraesen_Teilapparat_Nullpunkt(aEinfach.X, aEinfach.Y, Startz, Tech, writer);
                    a = aEinfach;
                    b = aEinfach;
                }
                // R <= 0 (for example, inner correction with Radius equal to Durchmesser) skips
                // the circle and writes only depth steps on the spot.
                if (R > 0)
                {
                    do
                    {
                        // Every U pass begins again at Startwert.
                        ii = Tech.Startwert;
                        // In Betriebsmode 3 the U axis is turned to this pass's angle. This
                        // happens on every pass when several are requested, or on a single pass
                        // only when EbeneNr differs from LastEbeneNr.
                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                        {
                            if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                            {
                                UAchseInWinkelstellung(Tech.StartwinkelU + ZNVerschiebung, Tech.VorschubZ, writer);
                            }
                        }
                        // Decremented before the depth loop, so the while test at the end stops
                        // after the last pass.
                        gesAnzU--;
                        MindermengendosierungAktivieren(writer);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        ZEilgang(Abstand, ZAusspannposition, false, Tech.Achsentausch, writer);      /* Rueckzugebene		*/
                        aa = Abstand;

                        do
                        {
                            // Steps down by Tech.Zustellung but never below Startwert - Tiefe.
                            // With Startwert 0, Tiefe 5 and Zustellung 2, the depths are -2, -4
                            // and -5, and the loop ends once ii is within LimitCAM of -5.
                            // Tech.Zustellung is the depth step and is unrelated to the local
                            // radial Zustellung of the pocket.
                            ii = Math.Max(Tech.Startwert - Tech.Tiefe, ii - Tech.Zustellung);

                            // Without a lead-in, no retract is written between depths: plunge at
                            // the start point to the new depth, then one full circle.
                            if (helixWirkt == false)/* Einfahren am Kreis*/
                            {
                                CamUtil.SchreibeInDateiZZustellung(ii, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                CamUtil.SchreibeInDateiKreis(writer, CW, dx, dy, nie, Tech.Vorschub, false);  /* Kreis fahren  */
                            }
                            else/* Einfahren runden */
                            {
                                // With a lead-in, each depth is a separate entry. The tool moves
                                // back to aEinfach, drops to Abstand, plunges, cuts the entry arc
                                // to Endpunkt, the full circle and the exit arc to Punkt1, then
                                // retracts to Startz.
                                a = aEinfach;
                                CamUtil.SchreibenInDatei(a, b, writer, false, Tech, false);
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                                ZEilgang(Abstand, ZAusspannposition, false, Tech.Achsentausch, writer);      /* Rueckzugebene		*/
                                b = a;
                                /* Hier kommt das Einfahren rund */
                                if (!mitHelix)
                                {
                                    CamUtil.SchreibeInDateiZZustellung(ii, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                }
                                else
                                {
                                    // On the first depth aa still equals Abstand, so the helix
                                    // starts there. On later depths the tool is first fed down to
                                    // aa, the depth reached before, so the helix covers only the
                                    // new step from aa to ii.
                                    if (aa != Abstand)
                                    {
                                        CamUtil.SchreibeInDateiZZustellung(aa, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                    }
                                    // The last argument is the helix radius, given as a percentage
                                    // of Durchmesser. UeberlappFakEintauchen 50 with Durchmesser 2
                                    // gives 1.
                                    CamUtil.SchreibeInDateiZZustellungHelixAnAb(Mittel.X, Mittel.Y, aEinfach.X, aEinfach.Y, aa, ii, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false, mitHelix, nachaussen, nie, Durchmesser * Tech.UeberlappFakEintauchen / 100);
                                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

                                    // Keeps the depth just reached as the start of the next helix.
                                    aa = ii; /* nachführen */
                                }
                                CamUtil.SchreibeInDateiKreisBogen(writer, BahnkorrekturR, Kreis.Endpunkt.X, Kreis.Endpunkt.Y, dx1, dy1, nie, Tech.Vorschub, false);


                                CamUtil.SchreibeInDateiKreis(writer, CW, dx, dy, nie, Tech.Vorschub, false);
                                CamUtil.SchreibeInDateiKreisBogen(writer, BahnkorrekturR, Punkt1.X, Punkt1.Y, dx2, dy2, nie, Tech.Vorschub, false);
                                b = Punkt1;                                  /* Kreis fahren  */

                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                                ZEilgang(Startz, ZAusspannposition, false, Tech.Achsentausch, writer);      /* Rueckzugebene		*/
                            }
                        } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - ii) > DAT.A.LimitCAM);

                        // After the last depth, depth control is switched off and the tool
                        // retracts to Startz before the next U pass.
                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        ZEilgang(Startz, ZAusspannposition, false, Tech.Achsentausch, writer);      /* Rueckzugebene		*/

                        ZNVerschiebung = ZNVerschiebung + Tech.WinkelVersatzU;
                        MindermengendosierungDeaktivieren(writer);
                    }
                    while (gesAnzU > 0);
                }
                else /* Fraeser in Mitte */
                {
                    // Plunge-only variant: no circle is cut, and only the depth steps are written
                    // at the current position.
                    do
                    {
                        ii = Tech.Startwert;
                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                        {
                            if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                            {
                                // G76 U0 is written only while UAchseInRot is set, and the flag is
                                // cleared at once, so later passes skip it. The U axis is then fed
                                // to the pass angle at VorschubZ.
                                if (DAT.A.UAchseInRot)
                                {
                                    writer.WriteLine("G76 U0");
                                    DAT.A.UAchseInRot = false;
                                }
                                writer.WriteLine("G01 U" + KOSY_UTILS.StringUtils.DoubleInString(Tech.StartwinkelU + ZNVerschiebung) + " F" + KOSY_UTILS.StringUtils.DoubleInString(Tech.VorschubZ));
                            }
                        }

                        gesAnzU--;
                        MindermengendosierungAktivieren(writer);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        ZEilgang(Abstand, ZAusspannposition, false, Tech.Achsentausch, writer);      /* Rueckzugebene		*/

                        do
                        {
                            ii = Math.Max(Tech.Startwert - Tech.Tiefe, ii - Tech.Zustellung);
                            // The helix plunge is framed by a move to M.X + aa and a move back to
                            // M.X. The helix writer starts at height a.Z and ends at ii.
                            if (mitHelix)
                            {
                                a.X = Kreis.M.X + aa;
                                CamUtil.SchreibenInDatei(a, b, writer, true, Tech, false);
                                b = a;
                                CamUtil.SchreibeInDateiZZustellungHelix(Kreis.M.X, Kreis.M.Y, Kreis.M.X + aa, Kreis.M.Y, a.Z, ii, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false, mitHelix);
                                a.X = Kreis.M.X;
                                CamUtil.SchreibenInDatei(a, b, writer, true, Tech, false);
                                b = a;
                            }
                            else
                            {
                                CamUtil.SchreibeInDateiZZustellung(ii, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                            }
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                            // a.Z follows the reached depth, so the next move and the next helix
                            // start from it.
                            a.Z = ii;
                            b = a;

                        } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - ii) > DAT.A.LimitCAM);

                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                        ZEilgang(Startz, ZAusspannposition, false, Tech.Achsentausch, writer);      /* Rueckzugebene		*/
                        ZNVerschiebung += Tech.WinkelVersatzU;
                        MindermengendosierungDeaktivieren(writer);
                    }
                    while (gesAnzU > 0);
                }
            }
            else if (Tech.BearbeitungsTyp == 2)
            {
                if (Tech.Werkzeugdurchmesser <= 0)
                {
                    ErrorCode = 165;
                    return;
                }

                if (Kreis.Radius < Durchmesser)
                {
                    ErrorCode = 78;
                    return;
                }

                // Without Schlichtgang the pocket is cut to full size with the normal feed.
                if (!Tech.mitSchlichtgang)
                {
                    // The local Zustellung is the radial step between rings: twice the tool radius
                    // less 0.6, but at least the tool radius. Durchmesser 2 gives 3.4, and
                    // Durchmesser 0.5 gives 0.5 rather than 0.4.
                    Zustellung = Math.Max(2.0 * (Durchmesser - 0.3), Durchmesser);
                    R = Kreis.Radius - Durchmesser;
                    rest = R;
                    // aa is the helix radius here. If it exceeds the outer ring radius R, the
                    // helix is dropped and plain plunges are used.
                    if (mitHelix)
                    {
                        aa = Durchmesser * Tech.UeberlappFakEintauchen / 100;
                        if (aa > R)
                        {
                            mitHelix = false;
                        }
                    }
                    WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

                    SpindelChangeStart(Tech, true, writer);
                    RelaisStatusAendern(Tech.RelaisVor, writer);
                    DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                    DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                    MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    ZEilgang(Startz, ZAusspannposition, true, Tech.Achsentausch, writer);

                    ZNullpunktVersch(ref Startz, Tech.ZNullpunktVersch, writer);

                    // The pocket starts over the centre M and then drops to Abstand.
                    CamUtil.StartpunktInDatei(Kreis.M.X, Kreis.M.Y, Tech.Achsentausch, writer);
                    a.X = Kreis.M.X;
                    a.Y = Kreis.M.Y;
                    b = a;
                    StopHandbedFraesen_Teilapparat_Nullpunkt(Kreis.M.X, Kreis.M.Y, Startz, Tech, writer);
                    a.Z = Abstand;
                    b = a;

                    // rest is the whole number of radial steps in R, and zaehler the remainder. A
                    // remainder above 0.1 becomes a smaller first ring by subtracting one step,
                    // while a remainder of up to 0.1 is added to the first full ring. For R 8 and
                    // step 3.4 the remainder is 1.2, zaehler is -2.2, and the rings are 1.2, 4.6
                    // and 8. For R 6.85 the rings are 3.45 and 6.85. If R is smaller than one
                    // step, the single ring is R.
                    rest = (double)(int)(R / Zustellung);
                    zaehler = 0;

                    if (rest > 0)
                    {
                        zaehler = R - rest * Zustellung;

                        if (zaehler > 0)
                        {
                            if (zaehler > 0.1)
                                zaehler -= Zustellung;
                        }
                        else
                        {
                            zaehler = 0;
                        }
                    }
                    rest = zaehler;

                    // R is 0 when Radius equals Durchmesser, and then only plunges at the centre
                    // are written.
                    if (R > 0)
                    {
                        do
                        {
                            ii = Tech.Startwert;
                            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                            {
                                if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                                {
                                    if (DAT.A.UAchseInRot)
                                    {
                                        writer.WriteLine("G76 U0");
                                        DAT.A.UAchseInRot = false;
                                    }
                                    writer.WriteLine("G01 U" + KOSY_UTILS.StringUtils.DoubleInString(Tech.StartwinkelU + ZNVerschiebung) + " F" + KOSY_UTILS.StringUtils.DoubleInString(Tech.VorschubZ));
                                }
                            }
                            gesAnzU--;
                            MindermengendosierungAktivieren(writer);
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            ZEilgang(Abstand, ZAusspannposition, false, Tech.Achsentausch, writer);      /* Rueckzugebene		*/
                            a.Z = Abstand; b = a;

                            do
                            {
                                ii = Math.Max(Tech.Startwert - Tech.Tiefe, ii - Tech.Zustellung);
                                if (mitHelix)
                                {
                                    a.X = Kreis.M.X + aa;
                                    CamUtil.SchreibenInDatei(a, b, writer, true, Tech, false);
                                    b = a;
                                    CamUtil.SchreibeInDateiZZustellungHelix(Kreis.M.X, Kreis.M.Y, Kreis.M.X + aa, Kreis.M.Y, a.Z, ii, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false, mitHelix);
                                    a.X = Kreis.M.X;
                                    CamUtil.SchreibenInDatei(a, b, writer, true, Tech, false);
                                    b = a;
                                }
                                else
                                {
                                    CamUtil.SchreibeInDateiZZustellung(ii, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                                }
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

                                a.Z = ii;
                                b = a;
                                // Rings restart from zaehler at every depth. Math.Min caps the
                                // last ring at exactly R, which ends the loop.
                                rest = zaehler;
                                do
                                {
                                    rest = Math.Min(R, rest + Zustellung);

                                    // Each ring starts on the positive X side of M. dx = -rest and
                                    // dy = 0 are then the centre offset from that point.
                                    Punkt1.X = Kreis.M.X + rest;  /* Umfahrungspunkt bestimmen         */
                                    Punkt1.Y = Kreis.M.Y;

                                    dx = Kreis.M.X - Punkt1.X;    /* Mittelpunkt fuer Interpolation */
                                    dy = Kreis.M.Y - Punkt1.Y;

                                    // The step out to the ring start is always written, but the
                                    // full circle only when PruefeIJ accepts the offsets.
                                    IsWriteReady = PruefeIJ(dx, dy);

                                    a.X = Punkt1.X;
                                    CamUtil.SchreibenInDatei(a, b, writer, true, Tech, false);
                                    b = a;

                                    /* -- Mittelpunkt-Koordinaten schreiben  */
                                    /* -- KK muss aktiv sein */
                                    if (IsWriteReady)
                                    {
                                        a.X = Punkt1.X;
                                        a.Y = Punkt1.Y;
                                        CamUtil.SchreibeInDateiKreis(writer, CW, dx, dy, nie, Tech.Vorschub, false);  /* Kreis schneiden  */
                                        b = a;
                                    }
                                } while ((R - rest) > 0);

                                // Between depths the tool returns to the centre so the next plunge
                                // and first ring start there. After the final depth it stays on
                                // the outer ring for the retract.
                                if (Math.Abs((Tech.Startwert - Tech.Tiefe) - ii) > DAT.A.LimitCAM)
                                {
                                    a.X = Kreis.M.X;
                                    CamUtil.SchreibenInDatei(a, b, writer, true, Tech, false);
                                    b = a;
                                }
                            } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - ii) > DAT.A.LimitCAM);

                            // After all depths of this U pass, depth control is switched off and
                            // the tool retracts to Startz.
                            CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            ZEilgang(Startz, ZAusspannposition, false, Tech.Achsentausch, writer);      /* Rueckzugebene		*/

                            ZNVerschiebung += Tech.WinkelVersatzU;
                            MindermengendosierungDeaktivieren(writer);
                        }
                        while (gesAnzU > 0);
                    }
                    else /* Fraeser in Mitte */
                    {

                        // Centre-only pocket: with R equal to 0, only plunges at M are written for
                        // each depth and U pass.
                        do
                        {
                            ii = Tech.Startwert;
                            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                            {
                                if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                                {
                                    if (DAT.A.UAchseInRot)
                                    {
                                        writer.WriteLine("G76 U0");
                                        DAT.A.UAchseInRot = false;
                                    }
                                    writer.WriteLine("G01 U" + KOSY_UTILS.StringUtils.DoubleInString(Tech.StartwinkelU + ZNVerschiebung) + " F" + KOSY_UTILS.StringUtils.DoubleInString(Tech.VorschubZ));
                                }
                            }
                            gesAnzU--;
                            MindermengendosierungAktivieren(writer);
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            ZEilgang(Abstand, ZAusspannposition, false, Tech.Achsentausch, writer);      /* Rueckzugebene		*/
                            a.Z = Abstand; b = a;

                            do
                            {
                                ii = Math.Max(Tech.Startwert - Tech.Tiefe, ii - Tech.Zustellung);
                                if (mitHelix)
                                {
                                    a.X = Kreis.M.X + aa;
                                    CamUtil.SchreibenInDatei(a, b, writer, true, Tech, false);
                                    b = a;
                                    CamUtil.SchreibeInDateiZZustellungHelix(Kreis.M.X, Kreis.M.Y, Kreis.M.X + aa, Kreis.M.Y, a.Z, ii, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false, mitHelix);
                                    a.X = Kreis.M.X;
                                    CamUtil.SchreibenInDatei(a, b, writer, true, Tech, false);
                                    b = a;
                                }
                                else
                                {
                                    CamUtil.SchreibeInDateiZZustellung(ii, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                                }
                                a.Z = ii;
                                b = a;
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                            } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - ii) > DAT.A.LimitCAM);

                            CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            ZEilgang(Startz, ZAusspannposition, false, Tech.Achsentausch, writer);      /* Rueckzugebene		*/


                            ZNVerschiebung += Tech.WinkelVersatzU;
                            MindermengendosierungDeaktivieren(writer);
                        }
                        while (gesAnzU > 0);
                    }
                }
                else /* Schlichtgang */
                {
                    Zustellung = Math.Max(2.0 * (Durchmesser - 0.3), Durchmesser);

                    // SpindelChangeStart is not part of this preamble. It is called inside the
                    // pass loop, before roughing and again before finishing, or once before the
                    // centre-only loop.
                    WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

                    RelaisStatusAendern(Tech.RelaisVor, writer);
                    DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                    DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                    MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    ZEilgang(Startz, ZAusspannposition, true, Tech.Achsentausch, writer);

                    ZNullpunktVersch(ref Startz, Tech.ZNullpunktVersch, writer);

                    CamUtil.StartpunktInDatei(Kreis.M.X, Kreis.M.Y, Tech.Achsentausch, writer);
                    a.X = Kreis.M.X;
                    a.Y = Kreis.M.Y;
                    b = a;
                    StopHandbedFraesen_Teilapparat_Nullpunkt(Kreis.M.X, Kreis.M.Y, Startz, Tech, writer);
                    a.Z = Abstand;
                    b = a;
                    // The roughing radius is reduced by the allowance: radius 10, Durchmesser 2
                    // and allowance 0.2 give R = 7.8. This R decides which branch is taken, and
                    // the pass loop recomputes it and the ring offsets for every pass.
                    R = Kreis.Radius - Durchmesser - Tech.SchlichtenAufmass;
                    Tech.Tiefe = Tech.Tiefe - Tech.SchlichtenAufmass;
                    rest = R;
                    if (mitHelix)
                    {
                        aa = Durchmesser * Tech.UeberlappFakEintauchen / 100;
                        if (aa > R)
                        {
                            mitHelix = false;
                        }
                    }
                    rest = (double)(int)(R / Zustellung);
                    zaehler = 0;

                    if (rest > 0)
                    {
                        zaehler = R - rest * Zustellung;

                        if (zaehler > 0)
                        {
                            if (zaehler > 0.1)
                                zaehler -= Zustellung;
                        }
                        else
                        {
                            zaehler = 0;
                        }
                    }
                    rest = zaehler;

                    if (R > 0)
                    {
                        do
                        {
                            // copyK and copyT supply the roughing settings from Kreis1 and Tech1.
                            // The radius and the copyT depth are reduced by the allowance here
                            // again.
                            var copyK = Kreis1;
                            var copyT = Tech1;

                            SpindelChangeStart(copyT, true, writer);
                            R = copyK.Radius - Durchmesser - Tech.SchlichtenAufmass;
                            copyT.Tiefe = copyT.Tiefe - copyT.SchlichtenAufmass;
                            rest = R;
                            if (mitHelix)
                            {
                                aa = Durchmesser * Tech.UeberlappFakEintauchen / 100;
                                if (aa > R)
                                {
                                    mitHelix = false;
                                }
                            }

                            // Same ring-offset rule as in the plain pocket, applied to the reduced
                            // roughing radius.
                            rest = (double)(int)(R / Zustellung);
                            zaehler = 0;

                            if (rest > 0)
                            {
                                zaehler = R - rest * Zustellung;

                                if (zaehler > 0)
                                {
                                    if (zaehler > 0.1)
                                        zaehler -= Zustellung;
                                }
                                else
                                {
                                    zaehler = 0;
                                }
                            }
                            rest = zaehler;

                            ii = copyT.Startwert;
                            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                            {
                                if ((copyT.GesamtAnzahlU == 1 && copyT.LastEbeneNr != copyT.EbeneNr) || copyT.GesamtAnzahlU > 1)
                                {
                                    if (DAT.A.UAchseInRot)
                                    {
                                        writer.WriteLine("G76 U0");
                                        DAT.A.UAchseInRot = false;
                                    }
                                    writer.WriteLine("G01 U" + KOSY_UTILS.StringUtils.DoubleInString(copyT.StartwinkelU + ZNVerschiebung) + " F" + KOSY_UTILS.StringUtils.DoubleInString(copyT.VorschubZ));
                                }
                            }
                            gesAnzU--;
                            MindermengendosierungAktivieren(writer);
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, copyT.Bearbeitungseinheit);
                            ZEilgang(Abstand, ZAusspannposition, false, copyT.Achsentausch, writer);      /* Rueckzugebene		*/
                            a.Z = Abstand; b = a;

                            do
                            {
                                // With EwigUpdate set, this marker line is written at every depth
                                // step, not only once per pass.
                                if (DAT.A.EwigUpdate)
                                {
                                    writer.WriteLine(";Beginn Schruppen, Kreis Sackloch");
                                }
                                ii = Math.Max(copyT.Startwert - copyT.Tiefe, ii - copyT.Zustellung);
                                if (mitHelix)
                                {
                                    a.X = copyK.M.X + aa;
                                    CamUtil.SchreibenInDatei(a, b, writer, true, copyT, false);
                                    b = a;
                                    CamUtil.SchreibeInDateiZZustellungHelix(copyK.M.X, copyK.M.Y, copyK.M.X + aa, copyK.M.Y, a.Z, ii, writer, copyT.VorschubZ, copyT.Vorschub, copyT.Tiefenregelung, copyT.Achsentausch, false, mitHelix);
                                    a.X = copyK.M.X;
                                    CamUtil.SchreibenInDatei(a, b, writer, true, copyT, false);
                                    b = a;
                                }
                                else
                                {
                                    CamUtil.SchreibeInDateiZZustellung(ii, writer, copyT.VorschubZ, copyT.Vorschub, copyT.Tiefenregelung, copyT.Achsentausch, false);
                                }
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, copyT.Bearbeitungseinheit);

                                a.Z = ii;
                                b = a;
                                rest = zaehler;
                                do
                                {
                                    rest = Math.Min(R, rest + Zustellung);

                                    Punkt1.X = copyK.M.X + rest;  /* Umfahrungspunkt bestimmen         */
                                    Punkt1.Y = copyK.M.Y;

                                    dx = copyK.M.X - Punkt1.X;    /* Mittelpunkt fuer Interpolation */
                                    dy = copyK.M.Y - Punkt1.Y;

                                    IsWriteReady = PruefeIJ(dx, dy);

                                    a.X = Punkt1.X;
                                    CamUtil.SchreibenInDatei(a, b, writer, true, copyT, false);
                                    b = a;

                                    /* -- Mittelpunkt-Koordinaten schreiben  */
                                    /* -- KK muss aktiv sein */
                                    if (IsWriteReady)
                                    {
                                        a.X = Punkt1.X;
                                        a.Y = Punkt1.Y;
                                        CamUtil.SchreibeInDateiKreis(writer, CW, dx, dy, nie, copyT.Vorschub, false);  /* Kreis schneiden  */
                                        b = a;
                                    }
                                } while ((R - rest) > 0);
                                // Unlike the plain pocket, roughing returns to the centre after
                                // every depth, including the last, so finishing starts over M.
                                a.X = copyK.M.X;
                                CamUtil.SchreibenInDatei(a, b, writer, true, copyT, false);
                                b = a;
                            } while (Math.Abs((copyT.Startwert - copyT.Tiefe) - ii) > DAT.A.LimitCAM);
                            if (DAT.A.EwigUpdate)
                            {
                                writer.WriteLine(";Ende Schruppen, Kreis Sackloch");
                            }

                            if (DAT.A.EwigUpdate)
                            {
                                writer.WriteLine(";Beginn Schlichten Kreis, Sackloch");
                            }
                            // Finishing takes Kreis and Tech from Kreis1 and Tech1 and cuts the
                            // full radius Radius - Durchmesser. The ring offsets are recomputed
                            // for that radius.
                            Kreis = Kreis1;
                            Tech = Tech1;
                            R = Kreis.Radius;
                            R = Kreis.Radius - Durchmesser;
                            rest = R;
                            if (mitHelix)
                            {
                                aa = Durchmesser * Tech.UeberlappFakEintauchen / 100;
                                if (aa > R)
                                {
                                    mitHelix = false;
                                }
                            }

                            rest = (double)(int)(R / Zustellung);
                            zaehler = 0;

                            if (rest > 0)
                            {
                                zaehler = R - rest * Zustellung;

                                if (zaehler > 0)
                                {
                                    if (zaehler > 0.1)
                                        zaehler -= Zustellung;
                                }
                                else
                                {
                                    zaehler = 0;
                                }
                            }
                            rest = zaehler;

                            // The spindle call before finishing gets false, whereas the one before
                            // roughing gets true.
                            SpindelChangeStart(Tech, false, writer);
                            do
                            {
                                // ii is not reset, so finishing continues from the depth where
                                // roughing stopped and steps toward Startwert - Tech.Tiefe. If
                                // roughing ended at -4.8 and the final depth is -5 with step 2,
                                // one depth max(-5, -6.8) = -5 follows. The do-while always cuts
                                // at least one depth.
                                ii = Math.Max(Tech.Startwert - Tech.Tiefe, ii - Tech.Zustellung);
                                if (mitHelix)
                                {
                                    a.X = Kreis.M.X + aa;
                                    // The extra true argument and VorschubSchlichten mark these as
                                    // finishing moves, unlike the roughing moves above.
                                    CamUtil.SchreibenInDatei(a, b, writer, true, Tech, false, true);
                                    b = a;
                                    CamUtil.SchreibeInDateiZZustellungHelix(Kreis.M.X, Kreis.M.Y, Kreis.M.X + aa, Kreis.M.Y, a.Z, ii, writer, Tech.VorschubZ, Tech.VorschubSchlichten, Tech.Tiefenregelung, Tech.Achsentausch, false, mitHelix);
                                    a.X = Kreis.M.X;
                                    CamUtil.SchreibenInDatei(a, b, writer, true, Tech, false, true);
                                    b = a;
                                }
                                else
                                {
                                    CamUtil.SchreibeInDateiZZustellung(ii, writer, Tech.VorschubZ, Tech.VorschubSchlichten, Tech.Tiefenregelung, Tech.Achsentausch, false);
                                }
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                a.Z = ii;
                                b = a;
                                rest = zaehler;
                                do
                                {
                                    rest = Math.Min(R, rest + Zustellung);

                                    Punkt1.X = Kreis.M.X + rest;  /* Umfahrungspunkt bestimmen         */
                                    Punkt1.Y = Kreis.M.Y;

                                    dx = Kreis.M.X - Punkt1.X;    /* Mittelpunkt fuer Interpolation */
                                    dy = Kreis.M.Y - Punkt1.Y;

                                    IsWriteReady = PruefeIJ(dx, dy);

                                    a.X = Punkt1.X;
                                    CamUtil.SchreibenInDatei(a, b, writer, true, Tech, false, true);
                                    b = a;

                                    /* -- Mittelpunkt-Koordinaten schreiben  */
                                    /* -- KK muss aktiv sein */
                                    if (IsWriteReady)
                                    {
                                        a.X = Punkt1.X;
                                        a.Y = Punkt1.Y;
                                        CamUtil.SchreibeInDateiKreis(writer, CW, dx, dy, nie, Tech.VorschubSchlichten, false);  /* Kreis schneiden  */
                                        b = a;
                                    }
                                } while ((R - rest) > 0);

                                // Between finishing depths the tool goes back to the centre. After
                                // the last depth it stays on the outer ring before the retract
                                // below.
                                if (Math.Abs((Tech.Startwert - Tech.Tiefe) - ii) > DAT.A.LimitCAM)
                                {
                                    a.X = Kreis.M.X;
                                    CamUtil.SchreibenInDatei(a, b, writer, true, Tech, false, true);
                                    b = a;
                                }
                            } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - ii) > DAT.A.LimitCAM);
                            if (DAT.A.EwigUpdate)
                            {
                                writer.WriteLine(";Ende Schlichten Kreis, Sackloch");
                            }

                            CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            ZEilgang(Startz, ZAusspannposition, false, Tech.Achsentausch, writer);      /* Rueckzugebene		*/

                            ZNVerschiebung += Tech.WinkelVersatzU;
                            MindermengendosierungDeaktivieren(writer);
                        }
                        while (gesAnzU > 0);
                    }
                    else /* Fraeser in Mitte */
                    {
                        // Centre-only finishing: Tiefe is taken from Tech1, the spindle is started
                        // once before the pass loop, and only plunges with VorschubSchlichten are
                        // written.
                        Tech.Tiefe = Tech1.Tiefe;
                        SpindelChangeStart(Tech, true, writer);
                        do
                        {
                            ii = Tech.Startwert;
                            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                            {
                                if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                                {
                                    if (DAT.A.UAchseInRot)
                                    {
                                        writer.WriteLine("G76 U0");
                                        DAT.A.UAchseInRot = false;
                                    }
                                    writer.WriteLine("G01 U" + KOSY_UTILS.StringUtils.DoubleInString(Tech.StartwinkelU + ZNVerschiebung) + " F" + KOSY_UTILS.StringUtils.DoubleInString(Tech.VorschubZ));
                                }
                            }
                            gesAnzU--;
                            MindermengendosierungAktivieren(writer);
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            ZEilgang(Abstand, ZAusspannposition, false, Tech.Achsentausch, writer);      /* Rueckzugebene		*/
                            a.Z = Abstand; b = a;

                            do
                            {
                                ii = Math.Max(Tech.Startwert - Tech.Tiefe, ii - Tech.Zustellung);
                                if (mitHelix)
                                {
                                    a.X = Kreis.M.X + aa;
                                    CamUtil.SchreibenInDatei(a, b, writer, true, Tech, false);
                                    b = a;
                                    CamUtil.SchreibeInDateiZZustellungHelix(Kreis.M.X, Kreis.M.Y, Kreis.M.X + aa, Kreis.M.Y, a.Z, ii, writer, Tech.VorschubZ, Tech.VorschubSchlichten, Tech.Tiefenregelung, Tech.Achsentausch, false, mitHelix);
                                    a.X = Kreis.M.X;
                                    CamUtil.SchreibenInDatei(a, b, writer, true, Tech, false, true);
                                    b = a;
                                }
                                else
                                {
                                    CamUtil.SchreibeInDateiZZustellung(ii, writer, Tech.VorschubZ, Tech.VorschubSchlichten, Tech.Tiefenregelung, Tech.Achsentausch, false);
                                }
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                a.Z = ii;
                                b = a;
                            } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - ii) > DAT.A.LimitCAM);
                            CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            ZEilgang(Startz, ZAusspannposition, false, Tech.Achsentausch, writer);      /* Rueckzugebene		*/

                            ZNVerschiebung += Tech.WinkelVersatzU;
                            MindermengendosierungDeaktivieren(writer);
                        }
                        while (gesAnzU > 0);
                    }
                }
            }

            /* -- RELAIS AKTIV/PASSIV */
            RelaisStatusAendern(Tech.RelaisNach, writer);

            /* -- DIN */
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            // These closing relay and DIN calls run for every BearbeitungsTyp, including values
            // other than 1 and 2, where they are the only output. Error returns skip them.
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);

            // The reset gets the same ZNullpunktVersch value that each branch used when it shifted
            // the zero point after the first rapid.
            ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
        }
    }
}
