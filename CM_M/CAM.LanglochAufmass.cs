/*
 * Generates the machine program for a slot made of two 180° end arcs joined by straight sides,
 * either as contour milling (BearbeitungsTyp 1) or as stepped clearing between the end-arc centres
 * (BearbeitungsTyp 2). The clearing can be split into roughing with SchlichtenAufmass and then
 * finishing. Points are worked out in the rectangle's own axes around its centre, passed through
 * GeradeGedreht and written to the StreamWriter through CamUtil and the CAM helpers. Each variant
 * nests a depth-step loop inside an outer loop that runs once per U-axis pass. Most validation
 * failures set ErrorCode and return early; other paths end with the same relay, DIN and zero-point
 * lines.
 */
using System;
using System.Windows.Forms;
using System.IO;

using STRUDAT.Strukturen;

namespace CM_M
{
    public partial class CAM
    {

        /// <summary>
        /// Re is a rectangle with centre, size and two angles; langloch supplies the arc points
        /// SP1, EP1, SP2, EP2 and SpiegelFlag; Tech carries tool, feed, depth and option values.
        /// ZAusspannposition is handed on to every ZEilgang call. ErrorCode is written only on
        /// failure: 352 for a non-positive feed, 165 for a non-positive tool diameter, 130 when the
        /// slot is too short or too narrow for the tool, and 77 for a zero tool radius. Otherwise
        /// the caller's value is kept.
        /// </summary>
        public static void Langloch_Aufmass(RECHTECK Re, LANGLOCH langloch, TECHNOLOGIE Tech, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            // Both feeds are checked before anything is written, so a zero feed produces no output
            // at all, only ErrorCode 352.
            if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0)
            {
                ErrorCode = 352;
                return;
            }

            // i_x/i_y and j_x/j_y first hold the lower-left and upper-right corners of the
            // compensated rectangle in its unrotated frame. In the path without approach arcs, all
            // four pairs are later reloaded with SP1, EP1, SP2 and EP2.
            double Hoehe_absenk = 0, Radius_schlitz, SicherheitsAbstand, Werkzeugradius, X_Weg, Y_Weg, i_x, i_y, j_x, j_y, k_x, k_y, l_x, l_y;
            // Arc direction code for the approach and retract quarter arcs. For Bahnkorrektur 4 it
            // equals ArcCorrTypLL; for 5 it is the opposite code.
            int ArcCorrTyp = 0;
            int achstauschtyp = 2;
            double deltaU = 0;
            // Remaining number of U-axis passes; each outer do-while decrements it once and stops
            // once it is no longer positive, so at least one pass always runs.
            int zaehler = 0;


            // ZusAb is handed to the helix writer, CuttercompEin selects the path with approach
            // and retract arcs, and HelixEintauchen selects a helical instead of a straight
            // plunge.
            bool ZusAb = false, CuttercompEin = false, HelixEintauchen = false;
            double HelixRadius = 0;
            double tmp = 0;

            // Centre offsets for arc moves, each measured from the point where the tool stands
            // when the arc begins to the arc centre.
            double XAbstand, YAbstand, X1Abstand, Y1Abstand, XBogenMitte, YBogenMitte, X1BogenMitte, Y1BogenMitte;

            PUNKT MITTE = new PUNKT();
            KREISUNDBOGEN Bogen1 = new KREISUNDBOGEN();
            KREISUNDBOGEN Bogen2 = new KREISUNDBOGEN();


            PUNKT P1 = new PUNKT();
            PUNKT P2 = new PUNKT();
            PUNKT PAnfang = new PUNKT();
            PUNKT PEnde = new PUNKT();
            // Eight contour points for the approach variant: indices 0 and 7 are the middle of the
            // lower long side, and 1 to 6 are the start, centre and end of both end arcs in travel
            // order.
            PUNKT[] ARRAY = new PUNKT[8];

            // Re, langloch and Tech are reassigned from these variables at the start of each
            // roughing and each finishing pass, before sizes and depth are changed. The finishing
            // geometry is read from them again.
            RECHTECK Re_schlichten = Re;
            LANGLOCH langloch_schlichten = langloch;
            TECHNOLOGIE Tech_schlichten = Tech;

            // A GesamtAnzahlU of zero still yields one pass: zaehler becomes 1 and GesamtAnzahlU
            // is raised to 1. Example: GesamtAnzahlU 3 gives three outer passes, with deltaU at 0,
            // then WinkelVersatzU, then twice WinkelVersatzU.
            zaehler = Tech.GesamtAnzahlU;
            if (zaehler == 0)
            {
                zaehler++;
                Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
            }
            // Retract height: the global DAT.A.AktSichAbstand above the start level Startwert.
            // ZNullpunktVersch receives it by ref, so every later retract uses the value as it
            // leaves that call.
            SicherheitsAbstand = DAT.A.AktSichAbstand + Tech.Startwert;


            // Height of the rapid approach before feeding into material: a tenth of
            // Tech.SichAbstand above Startwert, so SichAbstand 20 and Startwert 0 give 2. The
            // pocket variants recompute it with MinRueckZug as a lower bound.
            Radius_schlitz = Tech.SichAbstand / 10 + Tech.Startwert;
            MITTE = Re.Mittelpunkt;
            // Half the tool diameter; used for contour compensation and to offset the approach and
            // retract points.
            Werkzeugradius = (Tech.Werkzeugdurchmesser / 2);

            //falls Bearbeitungsrichtung entgegen Uhrzeigersinn ist muss mit G03 und im Uhrzeigersinn mit G02 gearbeitet werden
            int ArcCorrTypLL;
            // ArcCorrTypLL drives every arc along the slot contour in both BearbeitungsTyp
            // variants. It also decides which end of each arc the centre offset is measured from.
            if (Tech.Bearbeitungsrichtung == 0)
            {
                ArcCorrTypLL = 2;         // im Uhrzeigersinn 
            }
            else
            {
                ArcCorrTypLL = 3;         //entgegen Uhrzeigersinn
            }

            // Axis selector handed unchanged to every SchreibeInDateiKreisBogen and LLFraes call:
            // 2 without Achsentausch, 0 with it.
            if (Tech.Achsentausch == false) { achstauschtyp = 2; } else { achstauschtyp = 0; }
            //-----
            if (Tech.BearbeitungsTyp == 1)  //Typ Langloch 
            {

                // Bahnkorrektur 4 shrinks the rectangle by the tool diameter so the tool centre
                // runs inside the programmed contour; 5 enlarges it instead. Any other value
                // leaves Re and langloch as given and mills their arc points directly, without
                // approach arcs.
                if (Tech.Bahnkorrektur == 4)
                {

                    // Only the compensated variants use the radius, so a zero diameter passes
                    // unchecked for other Bahnkorrektur values.
                    if (Tech.Werkzeugdurchmesser <= 0)
                    {
                        ErrorCode = 165;
                        return;
                    }


                    // Example: Laenge 100, Breite 20 and diameter 10 become 90 by 10, so the end
                    // radius for the tool centre drops from 10 to 5.
                    Re.Laenge = Re.Laenge - 2 * Werkzeugradius;
                    Re.Breite = Re.Breite - 2 * Werkzeugradius;
                    // Corners around MITTE before rotation; with MITTE (0,0) and the example
                    // sizes, i is (-45,-5) and j is (45,5).
                    i_x = MITTE.X - Re.Laenge / 2;
                    i_y = MITTE.Y - Re.Breite / 2;
                    j_x = i_x + Re.Laenge;
                    j_y = i_y + Re.Breite;

                    CuttercompEin = Tech.AnAbfahren;         // cutterComp muss am Anfang erfolgen
                    // Approach arcs are planned only when AnAbfahren is set, and the size checks
                    // that follow may still turn them off for small slots.
                    if (CuttercompEin)
                    {
                        HelixEintauchen = Tech.HelixEintauchen;
                        if (HelixEintauchen)
                        {
                            // The helix radius is a percentage of the tool radius: radius 5 with
                            // UeberlappFakEintauchen 50 gives 2.5.
                            HelixRadius = Werkzeugradius * Tech.UeberlappFakEintauchen / 100;
                        }
                        else
                        {
                            HelixRadius = 0d;
                        }
                        // Too little room turns off both the approach and the helix, and the code
                        // falls back to the plain contour path. Compensated length 90 and width 10
                        // with radius 5 pass; a width of 5 would not, because 5 <= 5.
                        if (Re.Laenge <= Tech.Werkzeugdurchmesser || Re.Breite <= Werkzeugradius)
                        {
                            CuttercompEin = false;
                            HelixEintauchen = false;
                        }
                        else
                        {
                            // The helix also needs the compensated width to exceed the tool radius
                            // plus the helix radius. Width 10 > 5 + 2.5 keeps it; width 7 would
                            // drop back to a straight plunge.
                            if (HelixEintauchen && Re.Breite <= (Werkzeugradius + HelixRadius)) HelixEintauchen = false;
                        }
                    }

                    // Without approach arcs, the compensated rectangle is turned back into slot
                    // points: one corner is set as Re.P1, and the corners and arc points are
                    // rebuilt from it.
                    if (!CuttercompEin)
                    {
                        // The corner used as P1 depends on Winkel1 minus Winkel2. If it is about
                        // +90° or -270° (tolerance MinRueckZug), the lower-right corner (j_x, i_y)
                        // is taken; otherwise the upper-right corner.
                        if ((MAGL.Algebra.Ungefaehr_gleich(Re.Winkel1 - Re.Winkel2, Math.PI / 2, MinRueckZug))
                            || (MAGL.Algebra.Ungefaehr_gleich(Re.Winkel1 - Re.Winkel2, -1.5 * Math.PI, MinRueckZug)))
                            Re.P1 = GeradeGedreht(j_x, i_y, Re.Winkel1, MITTE);
                        else
                            Re.P1 = GeradeGedreht(j_x, j_y, Re.Winkel1, MITTE);

                        // The slot points milled later come only from the returned langloch, so
                        // skipping either call would mill the langloch passed in rather than the
                        // compensated one.
                        Re = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(Re);
                        langloch = MAGL.TrigonometrieGeometrie.LanglochBerechnen(Re);
                    }
                    else
                    {
                        // k_x and l_x are the x values of the two arc centres, half the width in
                        // from each end, and k_y is the middle line. In the example: k_x -40, l_x
                        // 40, k_y 0.
                        k_x = i_x + Re.Breite / 2;
                        l_x = j_x - Re.Breite / 2;
                        k_y = (i_y + j_y) / 2;

                        // Direction 0 runs from the middle of the lower side towards the k end,
                        // around it, along the upper side and around the l end. The other
                        // direction visits the same points in reverse order.
                        if (Tech.Bearbeitungsrichtung == 0)
                        {
                            // PAnfang and PEnde lie one tool radius inside the lower side, one
                            // radius to either side of its middle. In the example they are (5,0)
                            // and (-5,0) before rotation. Both are one radius from the midpoint
                            // between them, as ARRAY[0] is, so approach and retract become quarter
                            // arcs.
                            PAnfang = GeradeGedreht((i_x + j_x) / 2 + Werkzeugradius, i_y + Werkzeugradius, Re.Winkel1, MITTE);
                            PEnde = GeradeGedreht((i_x + j_x) / 2 - Werkzeugradius, i_y + Werkzeugradius, Re.Winkel1, MITTE);

                            // In the example, ARRAY holds (0,-5), (-40,-5), (-40,0), (-40,5),
                            // (40,5), (40,0), (40,-5) in the rectangle's own axes.
                            ARRAY[0] = GeradeGedreht((i_x + j_x) / 2, i_y, Re.Winkel1, MITTE);
                            ARRAY[1] = GeradeGedreht(k_x, i_y, Re.Winkel1, MITTE);
                            ARRAY[2] = GeradeGedreht(k_x, k_y, Re.Winkel1, MITTE);
                            ARRAY[3] = GeradeGedreht(k_x, j_y, Re.Winkel1, MITTE);
                            ARRAY[4] = GeradeGedreht(l_x, j_y, Re.Winkel1, MITTE);
                            ARRAY[5] = GeradeGedreht(l_x, k_y, Re.Winkel1, MITTE);
                            ARRAY[6] = GeradeGedreht(l_x, i_y, Re.Winkel1, MITTE);
                            // The last entry repeats the first, so the closing straight ends where
                            // the approach arc joined the contour.
                            ARRAY[7] = ARRAY[0];
                        }
                        else
                        {
                            // The reverse order swaps PAnfang and PEnde and walks the l end first,
                            // so the tool still enters and leaves tangentially at the middle of
                            // the lower side.
                            PEnde = GeradeGedreht((i_x + j_x) / 2 + Werkzeugradius, i_y + Werkzeugradius, Re.Winkel1, MITTE);
                            PAnfang = GeradeGedreht((i_x + j_x) / 2 - Werkzeugradius, i_y + Werkzeugradius, Re.Winkel1, MITTE);

                            ARRAY[0] = GeradeGedreht((i_x + j_x) / 2, i_y, Re.Winkel1, MITTE);
                            ARRAY[1] = GeradeGedreht(l_x, i_y, Re.Winkel1, MITTE);
                            ARRAY[2] = GeradeGedreht(l_x, k_y, Re.Winkel1, MITTE);
                            ARRAY[3] = GeradeGedreht(l_x, j_y, Re.Winkel1, MITTE);
                            ARRAY[4] = GeradeGedreht(k_x, j_y, Re.Winkel1, MITTE);
                            ARRAY[5] = GeradeGedreht(k_x, k_y, Re.Winkel1, MITTE);
                            ARRAY[6] = GeradeGedreht(k_x, i_y, Re.Winkel1, MITTE);
                            ARRAY[7] = ARRAY[0];
                        }
                        // Inside the contour, the approach and retract arcs turn the same way as
                        // the contour arcs.
                        ArcCorrTyp = ArcCorrTypLL;
                    }
                }
                else if (Tech.Bahnkorrektur == 5)
                {
                    // Same diameter check as for the inside compensation.
                    if (Tech.Werkzeugdurchmesser <= 0)
                    {
                        ErrorCode = 165;
                        return;
                    }


                    // Enlarged by the diameter: 100 by 20 with diameter 10 becomes 110 by 30,
                    // giving i (-55,-15) and j (55,15) around MITTE (0,0).
                    Re.Laenge = Re.Laenge + 2 * Werkzeugradius;
                    Re.Breite = Re.Breite + 2 * Werkzeugradius;
                    i_x = MITTE.X - Re.Laenge / 2;
                    i_y = MITTE.Y - Re.Breite / 2;
                    j_x = i_x + Re.Laenge;
                    j_y = i_y + Re.Breite;

                    CuttercompEin = Tech.AnAbfahren;         // falls cutterComp am Anfang erfolgen soll
                    // No size check follows in this branch; only AnAbfahren and HelixEintauchen
                    // decide whether approach arcs and a helix are used.
                    if (CuttercompEin)
                    {
                        HelixEintauchen = Tech.HelixEintauchen;
                        if (HelixEintauchen)
                        {
                            HelixRadius = Werkzeugradius * Tech.UeberlappFakEintauchen / 100;
                        }
                        else
                        {
                            HelixRadius = 0d;
                        }
                    }

                    if (!CuttercompEin)
                    {
                        // Same P1 corner choice as in the inside case, now applied to the enlarged
                        // rectangle.
                        if ((MAGL.Algebra.Ungefaehr_gleich(Re.Winkel1 - Re.Winkel2, Math.PI / 2, MinRueckZug))
                            || (MAGL.Algebra.Ungefaehr_gleich(Re.Winkel1 - Re.Winkel2, -1.5 * Math.PI, MinRueckZug)))
                            Re.P1 = GeradeGedreht(j_x, i_y, Re.Winkel1, MITTE);
                        else
                            Re.P1 = GeradeGedreht(j_x, j_y, Re.Winkel1, MITTE);

                        Re = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(Re);
                        langloch = MAGL.TrigonometrieGeometrie.LanglochBerechnen(Re);

                    }
                    else
                    {
                        k_x = i_x + Re.Breite / 2;
                        l_x = j_x - Re.Breite / 2;
                        k_y = (i_y + j_y) / 2;

                        if (Tech.Bearbeitungsrichtung == 0)
                        {
                            // Outside the contour, the approach points lie one radius below the
                            // lower side, at y = i_y - Werkzeugradius; in the example -15 - 5 =
                            // -20.
                            PAnfang = GeradeGedreht((i_x + j_x) / 2 + Werkzeugradius, i_y - Werkzeugradius, Re.Winkel1, MITTE);
                            PEnde = GeradeGedreht((i_x + j_x) / 2 - Werkzeugradius, i_y - Werkzeugradius, Re.Winkel1, MITTE);

                            ARRAY[0] = GeradeGedreht((i_x + j_x) / 2, i_y, Re.Winkel1, MITTE);
                            ARRAY[1] = GeradeGedreht(k_x, i_y, Re.Winkel1, MITTE);
                            ARRAY[2] = GeradeGedreht(k_x, k_y, Re.Winkel1, MITTE);
                            ARRAY[3] = GeradeGedreht(k_x, j_y, Re.Winkel1, MITTE);
                            ARRAY[4] = GeradeGedreht(l_x, j_y, Re.Winkel1, MITTE);
                            ARRAY[5] = GeradeGedreht(l_x, k_y, Re.Winkel1, MITTE);
                            ARRAY[6] = GeradeGedreht(l_x, i_y, Re.Winkel1, MITTE);
                            ARRAY[7] = ARRAY[0];

                            // Here the approach arc bends opposite to the contour: code 3 when the
                            // contour arcs use 2, and code 2 in the other direction.
                            ArcCorrTyp = 3;
                        }
                        else
                        {
                            PEnde = GeradeGedreht((i_x + j_x) / 2 + Werkzeugradius, i_y - Werkzeugradius, Re.Winkel1, MITTE);
                            PAnfang = GeradeGedreht((i_x + j_x) / 2 - Werkzeugradius, i_y - Werkzeugradius, Re.Winkel1, MITTE);

                            ARRAY[0] = GeradeGedreht((i_x + j_x) / 2, i_y, Re.Winkel1, MITTE);
                            ARRAY[1] = GeradeGedreht(l_x, i_y, Re.Winkel1, MITTE);
                            ARRAY[2] = GeradeGedreht(l_x, k_y, Re.Winkel1, MITTE);
                            ARRAY[3] = GeradeGedreht(l_x, j_y, Re.Winkel1, MITTE);
                            ARRAY[4] = GeradeGedreht(k_x, j_y, Re.Winkel1, MITTE);
                            ARRAY[5] = GeradeGedreht(k_x, k_y, Re.Winkel1, MITTE);
                            ARRAY[6] = GeradeGedreht(k_x, i_y, Re.Winkel1, MITTE);
                            ARRAY[7] = ARRAY[0];

                            ArcCorrTyp = 2;
                        }
                    }

                }

                // Plain contour path: the tool stays at depth between layers and repeats the
                // closed slot outline once per depth step.
                if (CuttercompEin == false)
                {
                    tmp = Re.Winkel1;
                    // The four slot points from langloch overwrite the corner values: i = SP1, j =
                    // EP1, k = SP2, l = EP2.
                    i_x = langloch.SP1.X;
                    i_y = langloch.SP1.Y;
                    j_x = langloch.EP1.X;
                    j_y = langloch.EP1.Y;
                    k_x = langloch.SP2.X;
                    k_y = langloch.SP2.Y;
                    l_x = langloch.EP2.X;
                    l_y = langloch.EP2.Y;

                    // Each end arc is described by its start, its end and a 180° central angle;
                    // BogenAusP1P2Winkel fills in its centre M, which is read just below.
                    Bogen1.Startpunkt.X = langloch.SP1.X;
                    Bogen1.Startpunkt.Y = langloch.SP1.Y;
                    Bogen1.Endpunkt.X = langloch.EP1.X;
                    Bogen1.Endpunkt.Y = langloch.EP1.Y;
                    Bogen1.Zentriwinkel = 180;

                    Bogen2.Startpunkt.X = langloch.SP2.X;
                    Bogen2.Startpunkt.Y = langloch.SP2.Y;
                    Bogen2.Endpunkt.X = langloch.EP2.X;
                    Bogen2.Endpunkt.Y = langloch.EP2.Y;
                    Bogen2.Zentriwinkel = 180;

                    Bogen1 = MAGL.TrigonometrieGeometrie.BogenAusP1P2Winkel(Bogen1);
                    Bogen2 = MAGL.TrigonometrieGeometrie.BogenAusP1P2Winkel(Bogen2);

                    // Direction 2 travels each arc from its start point and the other direction
                    // from its end point. The offset to M is therefore taken from whichever point
                    // the tool stands on when the arc begins.
                    if (ArcCorrTypLL == 2)
                    {
                        XAbstand = (Bogen1.M.X - Bogen1.Startpunkt.X);
                        YAbstand = (Bogen1.M.Y - Bogen1.Startpunkt.Y);
                        X1Abstand = (Bogen2.M.X - Bogen2.Startpunkt.X);
                        Y1Abstand = (Bogen2.M.Y - Bogen2.Startpunkt.Y);
                    }
                    else
                    {
                        XAbstand = (Bogen1.M.X - Bogen1.Endpunkt.X);
                        YAbstand = (Bogen1.M.Y - Bogen1.Endpunkt.Y);
                        X1Abstand = (Bogen2.M.X - Bogen2.Endpunkt.X);
                        Y1Abstand = (Bogen2.M.Y - Bogen2.Endpunkt.Y);
                    }


                    // The preamble calls WZWechselGenerieren, SpindelChangeStart,
                    // RelaisStatusAendern, DinAbfrageGenerieren (open, then closed) and
                    // MindermengendosierungStatusAendern. Every variant uses this same order
                    // before any motion.
                    WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
                    SpindelChangeStart(Tech, true, writer);
                    RelaisStatusAendern(Tech.RelaisVor, writer);
                    DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                    DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                    MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    // ZEilgang to SicherheitsAbstand comes before ZNullpunktVersch, which may
                    // change SicherheitsAbstand through its ref parameter.
                    ZEilgang(SicherheitsAbstand, ZAusspannposition, true, Tech.Achsentausch, writer);
                    ZNullpunktVersch(ref SicherheitsAbstand, Tech.ZNullpunktVersch, writer);

                    // The cut starts at SP1. P2 tracks the last written position for
                    // SchreibenInDatei and has to be updated after each move.
                    P1.X = i_x;
                    P1.Y = i_y;
                    P2 = P1;

                    CamUtil.StartpunktInDatei(P1.X, P1.Y, Tech.Achsentausch, writer);
                    StopHandbedFraesen_Teilapparat_Nullpunkt(P1.X, P1.Y, SicherheitsAbstand, Tech, writer);

                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                    // The rapid down to Radius_schlitz happens only once here; between layers the
                    // tool stays down.
                    ZEilgang(Radius_schlitz, ZAusspannposition, false, Tech.Achsentausch, writer);

                    // One iteration per U-axis pass; after each pass, deltaU shifts the U start
                    // angle by WinkelVersatzU.
                    do
                    {
                        // U positioning is written only for Betriebsmode 3 of the current file,
                        // and then only when there are several passes or EbeneNr differs from
                        // LastEbeneNr.
                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                        {
                            if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)  // Umrechnung der Grad in uAchspos.
                            {
                                UAchseInWinkelstellung(Tech.StartwinkelU + deltaU, Tech.VorschubZ, writer);
                            }
                        }
                        // Decremented before milling, so the loop condition counts the passes
                        // still to come.
                        zaehler--;
                        MindermengendosierungAktivieren(writer);
                        // Each U pass restarts the depth stepping from Startwert.
                        Hoehe_absenk = Tech.Startwert;
                        do
                        {
                            // Depth steps of Zustellung are clamped at the floor: Startwert 0,
                            // Tiefe 10 and Zustellung 4 give -4, -8, -10. The inner loop stops
                            // once the level is within DAT.A.LimitCAM of Startwert - Tiefe.
                            Hoehe_absenk = Math.Max(Tech.Startwert - Tech.Tiefe, Hoehe_absenk - Tech.Zustellung);

                            // Feed straight down at the current point, then switch path dosing on
                            // for the cut.
                            CamUtil.SchreibeInDateiZZustellung(Hoehe_absenk, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

                            if (Tech.Bearbeitungsrichtung == 0)
                            {  // im Uhrzeigersinn
                                // Clockwise: arc from SP1 to EP1, straight to SP2, arc to EP2,
                                // straight back to SP1. The layer ends where it began, so the next
                                // plunge is at the same point.
                                CamUtil.SchreibeInDateiKreisBogen(writer, ArcCorrTypLL, j_x, j_y, XAbstand, YAbstand, achstauschtyp, Tech.Vorschub, false);
                                //schreiben der Koordinaten des ersten Bogen
                                P1.X = j_x;
                                P1.Y = j_y;
                                P2 = P1;
                                P1.X = k_x;
                                P1.Y = k_y;
                                CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                P2 = P1;
                                CamUtil.SchreibeInDateiKreisBogen(writer, ArcCorrTypLL, l_x, l_y, X1Abstand, Y1Abstand, achstauschtyp, Tech.Vorschub, false);
                                //schreiben der Koordinaten des zweiten Bogen
                                P1.X = l_x;
                                P1.Y = l_y;
                                P2 = P1;
                                P1.X = i_x;
                                P1.Y = i_y;
                                CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                P2 = P1;
                            }
                            else
                            {       //gegen Uhrzeigersinn
                                //schreiben der Koordinaten des ersten Bogen
                                P1.X = l_x;
                                P1.Y = l_y;
                                // Counterclockwise walks the same outline backwards: straight to
                                // EP2, arc to SP2, straight to EP1, arc back to SP1.
                                CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                P2 = P1;

                                CamUtil.SchreibeInDateiKreisBogen(writer, ArcCorrTypLL, k_x, k_y, X1Abstand, Y1Abstand, achstauschtyp, Tech.Vorschub, false);

                                //schreiben der Koordinaten des zweiten Bogen
                                P1.X = k_x;
                                P1.Y = k_y;
                                P2 = P1;
                                P1.X = j_x;
                                P1.Y = j_y;
                                CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                P2 = P1;

                                CamUtil.SchreibeInDateiKreisBogen(writer, ArcCorrTypLL, i_x, i_y, XAbstand, YAbstand, achstauschtyp, Tech.Vorschub, false);

                                P1.X = i_x;
                                P1.Y = i_y;
                                P2 = P1;
                            }

                        } while (Hoehe_absenk - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);

                        // After the last layer: depth control off, path dosing off and a retract,
                        // then the U angle is advanced and dosing is deactivated.
                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                        ZEilgang(SicherheitsAbstand, ZAusspannposition, false, Tech.Achsentausch, writer);
                        deltaU += Tech.WinkelVersatzU;
                        MindermengendosierungDeaktivieren(writer);
                    } while (zaehler > 0);

                }
                else
                {
                    // Arc centre offsets from each arc's start: ARRAY[2] minus ARRAY[1] for the
                    // first end and ARRAY[5] minus ARRAY[4] for the second. With the unrotated
                    // inside example these are (0,5) and (0,-5).
                    X1Abstand = ARRAY[2].X - ARRAY[1].X;
                    Y1Abstand = ARRAY[2].Y - ARRAY[1].Y;

                    X_Weg = ARRAY[5].X - ARRAY[4].X;
                    Y_Weg = ARRAY[5].Y - ARRAY[4].Y;

                    // ZusAb is true whenever the approach arc code is 3.
                    if (ArcCorrTyp == 2) ZusAb = false; else ZusAb = true;

                    // From here on, MITTE is reused as the centre of the approach and retract
                    // arcs, midway between PAnfang and PEnde; in the example this is (0,0).
                    MITTE.X = (PAnfang.X + PEnde.X) / 2;
                    MITTE.Y = (PAnfang.Y + PEnde.Y) / 2;

                    // Offset from PAnfang to that centre: (5,0) to (0,0) gives (-5,0), a quarter
                    // arc of one tool radius onto ARRAY[0].
                    XBogenMitte = MITTE.X - PAnfang.X;
                    YBogenMitte = MITTE.Y - PAnfang.Y;

                    // Offset for the retract arc, measured from ARRAY[0] where the contour closes:
                    // (0,-5) to (0,0) gives (0,5).
                    X1BogenMitte = MITTE.X - ARRAY[0].X;
                    Y1BogenMitte = MITTE.Y - ARRAY[0].Y;


                    // Same preamble as the plain contour path.
                    WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
                    SpindelChangeStart(Tech, true, writer);
                    RelaisStatusAendern(Tech.RelaisVor, writer);
                    DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                    DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                    MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    ZEilgang(SicherheitsAbstand, ZAusspannposition, true, Tech.Achsentausch, writer);
                    ZNullpunktVersch(ref SicherheitsAbstand, Tech.ZNullpunktVersch, writer);
                    // This path starts at PAnfang rather than at a contour point.
                    P1 = PAnfang;
                    P2 = P1;

                    CamUtil.StartpunktInDatei(P1.X, P1.Y, Tech.Achsentausch, writer);
                    StopHandbedFraesen_Teilapparat_Nullpunkt(P1.X, P1.Y, SicherheitsAbstand, Tech, writer);
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                    ZEilgang(Radius_schlitz, ZAusspannposition, false, Tech.Achsentausch, writer);
                    // Same U-pass loop as the plain contour path.
                    do
                    {
                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                        {
                            if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)  // Umrechnung der Grad in uAchspos.
                            {
                                UAchseInWinkelstellung(Tech.StartwinkelU + deltaU, Tech.VorschubZ, writer);
                            }
                        }
                        zaehler--;
                        MindermengendosierungAktivieren(writer);
                        Hoehe_absenk = Tech.Startwert;
                        // LocalAbsenk remembers the level reached by the previous helix; starting
                        // it at Radius_schlitz marks the first layer.
                        double LocalAbsenk = Radius_schlitz;
                        do
                        {
                            // Same clamped depth stepping as the plain contour path.
                            Hoehe_absenk = Math.Max(Tech.Startwert - Tech.Tiefe, Hoehe_absenk - Tech.Zustellung);

                            // Each layer starts with a move back to PAnfang and a rapid to
                            // Radius_schlitz, because the previous layer ended at PEnde at
                            // SicherheitsAbstand.
                            P1 = PAnfang;
                            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            ZEilgang(Radius_schlitz, ZAusspannposition, false, Tech.Achsentausch, writer);
                            P2 = P1;
                            // Without a helix, the tool feeds straight down at PAnfang.
                            if (!HelixEintauchen)
                            {
                                CamUtil.SchreibeInDateiZZustellung(Hoehe_absenk, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                            }
                            else
                            {
                                // From the second layer on, the tool first feeds to the previous
                                // level and helixes only the new step. With Radius_schlitz 2 and
                                // steps -4 and -8, the helices run from 2 to -4 and from -4 to -8,
                                // around MITTE with the same radius as HelixRadius.
                                if (LocalAbsenk != Radius_schlitz)
                                    CamUtil.SchreibeInDateiZZustellung(LocalAbsenk, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                                CamUtil.SchreibeInDateiZZustellungHelixAnAb(MITTE.X, MITTE.Y,
                                            PAnfang.X, PAnfang.Y, LocalAbsenk, Hoehe_absenk, writer, Tech.VorschubZ, Tech.Vorschub,
                                            Tech.Tiefenregelung, Tech.Achsentausch, false, HelixEintauchen, ZusAb, achstauschtyp, Werkzeugradius * Tech.UeberlappFakEintauchen / 100);
                                LocalAbsenk = Hoehe_absenk;
                            }

                            // With dosing on, one layer is written: the approach arc onto the
                            // contour middle, three straights and two contour arcs, then the
                            // retract arc to PEnde.
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                            CamUtil.SchreibeInDateiKreisBogen(writer, ArcCorrTyp, ARRAY[0].X, ARRAY[0].Y, XBogenMitte, YBogenMitte, achstauschtyp, Tech.Vorschub, false);
                            P2 = ARRAY[0];
                            P1 = ARRAY[1];
                            CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                            P2 = P1;
                            // The contour arcs use ArcCorrTypLL with offsets from their own start
                            // points, independent of the approach arc code.
                            CamUtil.SchreibeInDateiKreisBogen(writer, ArcCorrTypLL, ARRAY[3].X, ARRAY[3].Y, X1Abstand, Y1Abstand, achstauschtyp, Tech.Vorschub, false);
                            P2 = ARRAY[3];
                            P1 = ARRAY[4];
                            CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                            P2 = P1;
                            CamUtil.SchreibeInDateiKreisBogen(writer, ArcCorrTypLL, ARRAY[6].X, ARRAY[6].Y, X_Weg, Y_Weg, achstauschtyp, Tech.Vorschub, false);
                            P2 = ARRAY[6];
                            P1 = ARRAY[7];
                            CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                            P2 = P1;
                            // The retract arc leaves the contour for PEnde and mirrors the
                            // approach arc.
                            CamUtil.SchreibeInDateiKreisBogen(writer, ArcCorrTyp, PEnde.X, PEnde.Y, X1BogenMitte, Y1BogenMitte, achstauschtyp, Tech.Vorschub, false);
                            P2 = PEnde;

                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            // Dosing goes off and the tool retracts after every layer, so the next
                            // layer re-enters through the approach arc.
                            ZEilgang(SicherheitsAbstand, ZAusspannposition, false, Tech.Achsentausch, writer);
                        } while (Hoehe_absenk - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);

                        // Closing steps of each U pass, as in the plain contour path.
                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        ZEilgang(SicherheitsAbstand, ZAusspannposition, false, Tech.Achsentausch, writer);
                        deltaU += Tech.WinkelVersatzU;
                        MindermengendosierungDeaktivieren(writer);
                    } while (zaehler > 0);

                }


            }

            else if (Tech.BearbeitungsTyp == 2) //Typ Rastertasche schruppen
            {
                // Pocket clearing also needs a positive diameter before any output.
                if (Tech.Werkzeugdurchmesser <= 0)
                {
                    ErrorCode = 165;
                    return;
                }


                // Xa/Ya is the unit direction of the slot axis, d_Wert the width the tool centre
                // can sweep across, Zwischenwert the lateral step and Langes_gerade the distance
                // between the arc centres.
                double Xa, Ya, alpha, Zwischenwert, d_Wert, X_MitteBog1, Y_MitteBog1, Langes_gerade_Shiftx, Zusatz_winkel;
                double Langes_gerade, Y_MitteDestbogen, X_MitteDestbogen;
                int schritte;
                double Langes_gerade_shiftX_Anfang = 0;
                double Langes_gerade_shiftY_Anfang = 0;
                double Langes_gerade_shiftY_Ende = 0;
                double Langes_gerade_shiftX_Ende = 0;
                double Akt_xShift, kurzes_gerade_Restshift;
                // increm stays 1 here, so multiplying by it leaves values unchanged.
                int increm = 1;
                double LocalHelixRadius;
                // isGege_Gleich and ShiftWegenLL keep these initial values in this method, so
                // Zustellung is left as given and the sweep start is derived from d_Wert alone.
                bool isGege_Gleich = false;
                double ShiftWegenLL = 0;



                // Freifahren vor den Parameterwerten
                WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
                // The preamble is written once, before any pass loop of the pocket variant.
                SpindelChangeStart(Tech, true, writer);
                RelaisStatusAendern(Tech.RelaisVor, writer);
                DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                ZEilgang(SicherheitsAbstand, ZAusspannposition, true, Tech.Achsentausch, writer);
                ZNullpunktVersch(ref SicherheitsAbstand, Tech.ZNullpunktVersch, writer);

                // Without Schlichtgang, the pocket is cleared once to full size and depth; the
                // other branch roughs with SchlichtenAufmass left over and then finishes.
                if (!Tech.mitSchlichtgang)
                {
                    // End arcs are built from the given langloch points with Z 0, and their
                    // centres are read back from M.
                    Bogen1.Startpunkt.X = langloch.SP1.X;
                    Bogen1.Startpunkt.Y = langloch.SP1.Y;
                    Bogen1.Startpunkt.Z = 0;
                    Bogen1.Endpunkt.X = langloch.EP1.X;
                    Bogen1.Endpunkt.Y = langloch.EP1.Y;
                    Bogen1.Endpunkt.Z = 0;
                    Bogen1.Zentriwinkel = 180;

                    Bogen2.Startpunkt.X = langloch.SP2.X;
                    Bogen2.Startpunkt.Y = langloch.SP2.Y;
                    Bogen2.Startpunkt.Z = 0;
                    Bogen2.Endpunkt.X = langloch.EP2.X;
                    Bogen2.Endpunkt.Y = langloch.EP2.Y;
                    Bogen2.Endpunkt.Z = 0;
                    Bogen2.Zentriwinkel = 180;

                    Bogen1 = MAGL.TrigonometrieGeometrie.BogenAusP1P2Winkel(Bogen1);
                    Bogen2 = MAGL.TrigonometrieGeometrie.BogenAusP1P2Winkel(Bogen2);

                    // The centre of the first end arc is where every sweep starts.
                    X_MitteBog1 = Bogen1.M.X;
                    Y_MitteBog1 = Bogen1.M.Y;

                    // Xa and Ya point along the slot axis at angle Winkel1; the second centre is
                    // placed along this direction from the first.
                    alpha = Re.Winkel1;
                    Xa = Math.Cos(alpha);
                    Ya = Math.Sin(alpha);
                    // d_Wert starts as the full width (Breite/2*2 equals Breite) and is rejected
                    // if it exceeds the length. A slot 20 wide and 100 long passes; a width of 120
                    // would not.
                    d_Wert = Re.Breite / 2 * 2;        //  radius des bogen am Ende der Bearbeitung

                    if (d_Wert > Re.Laenge)
                    {
                        ErrorCode = 130;
                        return;
                    }

                    // Subtracting the tool diameter leaves the lateral travel of the tool centre:
                    // width 20 with diameter 10 gives 10. A slot exactly as wide as the tool gives
                    // 0 and is handled by the zig-zag below.
                    d_Wert = d_Wert - 2 * (Tech.Werkzeugdurchmesser / 2);        //  d_Wert =  radius des bogen am Ende der Bearbeitung korrigiert um Werkzeugradius

                    // In this branch the failure codes are only set, not returned. The milling
                    // loop is skipped, but the closing relay, DIN and zero-point lines are still
                    // written.
                    if ((Re.Laenge - 2 * (Tech.Werkzeugdurchmesser / 2)) <= 0 || d_Wert < 0)
                    {

                        ErrorCode = 130;
                    }
                    else if (Tech.Werkzeugdurchmesser / 2 == 0)
                    {
                        ErrorCode = 77;
                    }
                    else
                    {
                        // Positioning for the manual stop and indexing helper, written once before
                        // the U passes.
                        StopHandbedFraesen_Teilapparat_Nullpunkt(P1.X, P1.Y, SicherheitsAbstand, Tech, writer);

                        // One iteration per U-axis pass, with the same U positioning rule as in
                        // contour milling.
                        do
                        {
                            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                            {
                                if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)  // Umrechnung der Grad in uAchspos.
                                {
                                    UAchseInWinkelstellung(Tech.StartwinkelU + deltaU, Tech.VorschubZ, writer);
                                }
                            }
                            // Counted down before milling, as in contour milling.
                            zaehler--;
                            Hoehe_absenk = Tech.Startwert;
                            // Recomputed with MinRueckZug as a lower bound: SichAbstand 5 gives
                            // 0.5 unless MinRueckZug is larger.
                            Radius_schlitz = Math.Max(Tech.SichAbstand / 10, MinRueckZug) + Tech.Startwert;
                            // The lateral step is twice the larger of 2*(r-30) and r. Radius 5
                            // gives max(-50, 5) * 2 = 10, the tool diameter. Only radii above 60
                            // switch to the first term; radius 70 gives 160.
                            Zwischenwert = Math.Max(2 * (Tech.Werkzeugdurchmesser / 2 - 30 * increm), Tech.Werkzeugdurchmesser / 2) * 2;
                            // Distance between the end-arc centres: 100 - 20 = 80, which places
                            // X/Y_MitteDestbogen 80 along (Xa, Ya) from the first centre.
                            Langes_gerade = Re.Laenge - Re.Breite;
                            X_MitteDestbogen = X_MitteBog1 + Langes_gerade * Xa;
                            Y_MitteDestbogen = Y_MitteBog1 + Langes_gerade * Ya;
                            // The helix is dropped if the sweepable width is less than twice
                            // LocalHelixRadius; this check can only clear the flag.
                            LocalHelixRadius = GetHelixRadius(Tech.Werkzeugdurchmesser / 2, Tech.UeberlappFakEintauchen);
                            if (d_Wert - LocalHelixRadius - LocalHelixRadius < 0) HelixEintauchen = false;
                            if (HelixEintauchen)
                            {
                                Langes_gerade_shiftX_Anfang = X_MitteBog1 + LocalHelixRadius;
                                Langes_gerade_shiftY_Anfang = Y_MitteBog1;
                                Langes_gerade_shiftX_Ende = X_MitteDestbogen + LocalHelixRadius;
                                Langes_gerade_shiftY_Ende = Y_MitteDestbogen;
                            }
                            // langloch muss gespiegelt werden
                            if ((langloch.SpiegelFlag & 0x01) == 0x01)
                            {
                                // With SpiegelFlag bit 0x01, depth counting starts from 0 instead
                                // of Startwert. The tool is positioned by explicit
                                // SchreibenInDatei moves down to -Radius_schlitz instead of
                                // StartpunktInDatei and ZEilgang.
                                Hoehe_absenk = 0;
                                P1.X = P2.X;        // gespiegelt gibt es nur in X-Richtung
                                P1.Z = P2.Z;
                                P1.Y = -Tech.SichAbstand;
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                                CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                                P2 = P1;

                                MindermengendosierungAktivieren(writer);

                                // The helix variant stops at the shifted start point and then
                                // moves back up to the level held in tmp.
                                if (HelixEintauchen)
                                {
                                    tmp = Hoehe_absenk;
                                    P1.X = Langes_gerade_shiftX_Anfang;
                                    P1.Y = Langes_gerade_shiftY_Anfang;
                                    P1.Z = P2.Z;
                                    CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                                    P2 = P1;
                                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                                    P1.X = P2.X;
                                    P1.Y = P2.Y;
                                    P1.Z = -Radius_schlitz;
                                    CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                                    P2 = P1;
                                    P1.X = P2.X;
                                    P1.Y = P2.Y;
                                    P1.Z = tmp;
                                    CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                    P2 = P1;
                                }
                                else
                                {
                                    P1.X = X_MitteBog1;
                                    P1.Y = Y_MitteBog1;
                                    P1.Z = P2.Z;
                                    CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                                    P2 = P1;
                                    P1.X = P2.X;
                                    P1.Y = P2.Y;
                                    P1.Z = -Radius_schlitz;
                                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                                    CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                                    P2 = P1;
                                }
                            }
                            else
                            {
                                // Normal start: StartpunktInDatei at the first centre, or at the
                                // helix-shifted point, then dosing and a rapid to Radius_schlitz.
                                if (HelixEintauchen)
                                {
                                    tmp = Hoehe_absenk;
                                    P1.X = Langes_gerade_shiftX_Anfang;
                                    P1.Y = Langes_gerade_shiftY_Anfang;
                                    P1.Z = P2.Z;
                                    CamUtil.StartpunktInDatei(P1.X, P1.Y, Tech.Achsentausch, writer);
                                    P2 = P1;
                                    MindermengendosierungAktivieren(writer);
                                }
                                else
                                {
                                    P1.X = X_MitteBog1;
                                    P1.Y = Y_MitteBog1;
                                    P1.Z = P2.Z;
                                    CamUtil.StartpunktInDatei(P1.X, P1.Y, Tech.Achsentausch, writer);
                                    P2 = P1;
                                    MindermengendosierungAktivieren(writer);
                                }
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                                ZEilgang(Radius_schlitz, ZAusspannposition, false, Tech.Achsentausch, writer);
                            }

                            // With isGege_Gleich false and increm 1, Zustellung is left unchanged.
                            if (isGege_Gleich)
                            {
                                Tech.Zustellung = Tech.Tiefe;
                            }
                            else { Tech.Zustellung = Tech.Zustellung * increm; }

                            // d_Wert 0 means the slot is exactly tool-wide, so the tool only
                            // travels between the two centres and steps down at each end. With
                            // Startwert 0, Tiefe 12 and Zustellung 4: -4 out, -8 back, -12 out,
                            // then the break ends the layer loop.
                            if (d_Wert == 0)
                            {
                                //fräsen innerhalb der bearbeitung
                                do
                                {
                                    Hoehe_absenk = Math.Max(Tech.Startwert - Tech.Tiefe, Hoehe_absenk - Tech.Zustellung);
                                    P1.X = P2.X;
                                    P1.Y = P2.Y;
                                    P1.Z = Hoehe_absenk;
                                    CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                    P2 = P1;
                                    //	fräsen vom Anfangspunkt zum zweiten Punkt
                                    P1.X = X_MitteDestbogen;
                                    P1.Y = Y_MitteDestbogen;
                                    P1.Z = P2.Z;
                                    CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                    P2 = P1;

                                    // Stops as soon as the outbound cut has run at the floor, so
                                    // no further feed or return move is written.
                                    if (Hoehe_absenk <= Tech.Startwert - Tech.Tiefe)
                                        break;

                                    Hoehe_absenk = Math.Max(Tech.Startwert - Tech.Tiefe, Hoehe_absenk - Tech.Zustellung);

                                    P1.X = P2.X;
                                    P1.Y = P2.Y;
                                    P1.Z = Hoehe_absenk;
                                    CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                    P2 = P1;

                                    // The return cut to the first centre is written only while the
                                    // floor is not yet reached; the loop condition then repeats
                                    // the outbound half.
                                    if (Hoehe_absenk - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM)
                                    {
                                        P1.X = X_MitteBog1;
                                        P1.Y = Y_MitteBog1;
                                        P1.Z = P2.Z;
                                        CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                        P2 = P1;
                                    }

                                } while (Hoehe_absenk - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);

                            }
                            else
                            {
                                // Width-stepping variant for slots wider than the tool.
                                // Zusatz_winkel is the slot angle plus 90°, the direction across
                                // the slot.
                                Langes_gerade_Shiftx = Re.Laenge - Re.Breite;
                                Zusatz_winkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(alpha, Math.PI / 2);
                                // With ShiftWegenLL at 0 the subtracted term is Math.Min(0,
                                // Zwischenwert) = 0, so Akt_xShift equals d_Wert here.
                                Akt_xShift = Math.Max(0, d_Wert - Math.Min(2 * ShiftWegenLL, Zwischenwert));
                                // schritte and kurzes_gerade_Restshift set the first lateral value
                                // so that the last sweep lands exactly on d_Wert. d_Wert 25 with
                                // step 10 gives 2 steps, remainder 5 and sweeps at 15 and 25;
                                // d_Wert 20 gives remainder 0 and sweeps at 10 and 20.
                                schritte = (int)(Akt_xShift / Zwischenwert);
                                kurzes_gerade_Restshift = 0;
                                if (schritte > 0)
                                {
                                    kurzes_gerade_Restshift = Akt_xShift - (schritte * Zwischenwert);

                                    if (kurzes_gerade_Restshift > 0)
                                    {
                                        // A remainder above 10 is pulled back by one step.
                                        // Diameter 16 (step 16) and d_Wert 30 give remainder 14,
                                        // reset to -2, so the sweeps fall at 14 and 30 instead of
                                        // a single sweep at 30.
                                        if (kurzes_gerade_Restshift > 10 * increm)
                                        {
                                            kurzes_gerade_Restshift = kurzes_gerade_Restshift - Zwischenwert;
                                        }
                                    }
                                    else
                                    {
                                        kurzes_gerade_Restshift = 0;
                                    }
                                }
                                do
                                {
                                    // Per layer: step down at the current position (straight,
                                    // unless HelixEintauchen), cut along the axis to the second
                                    // centre, then sweep outward from there.
                                    Hoehe_absenk = Math.Max(Tech.Startwert - Tech.Tiefe, Hoehe_absenk - Tech.Zustellung);
                                    if (!HelixEintauchen)
                                    {
                                        P1.X = P2.X;
                                        P1.Y = P2.Y;
                                        P1.Z = Hoehe_absenk;
                                        CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                        P2 = P1;
                                    }
                                    P1.X = X_MitteDestbogen;
                                    P1.Y = Y_MitteDestbogen;
                                    P1.Z = P2.Z;
                                    CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                    P2 = P1;
                                    // Each sweep series restarts from the remainder value.
                                    Akt_xShift = kurzes_gerade_Restshift;

                                    do
                                    {

                                        // Math.Min returns d_Wert itself once the next step would
                                        // pass it, so the exact != test ends the loop.
                                        // Zwischenwert is at least the tool diameter, hence
                                        // positive after the diameter check, so the loop always
                                        // advances.
                                        Akt_xShift = Math.Min(d_Wert, Akt_xShift + Zwischenwert);
                                        LLFraes(2, ArcCorrTypLL, X_MitteBog1, Y_MitteBog1,
                                        Langes_gerade_Shiftx, Akt_xShift, alpha, Zusatz_winkel, ErrorCode, ref P1, ref P2, writer,
                                        Tech, achstauschtyp);

                                    } while (Akt_xShift != d_Wert);
                                    // isGege_Gleich is false here, so this block always runs. It
                                    // goes back to the second centre and, while |Hoehe_absenk| is
                                    // below Tiefe, mills one more layer swept from the first
                                    // centre.
                                    if (!isGege_Gleich)
                                    {
                                        if (HelixEintauchen)
                                        {
                                            P1.X = Langes_gerade_shiftX_Ende;
                                            P1.Y = Langes_gerade_shiftY_Ende;
                                            P1.Z = P2.Z;
                                            CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                            P2 = P1;
                                        }
                                        else
                                        {
                                            P1.X = X_MitteDestbogen;
                                            P1.Y = Y_MitteDestbogen;
                                            P1.Z = P2.Z;
                                            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                                            P2 = P1;
                                        }
                                        // Compares the absolute level with Tiefe and ignores
                                        // Startwert. With Startwert 0, level -4 and Tiefe 10, 4 <
                                        // 10, so the return half is milled.
                                        if (Math.Abs(Hoehe_absenk) < Tech.Tiefe)
                                        {
                                            // The second half of a layer pair steps down again and
                                            // sweeps with LLFraes mode 1 from the first centre, so
                                            // one outer iteration can remove two depth steps.
                                            Hoehe_absenk = Math.Max(Tech.Startwert - Tech.Tiefe, Hoehe_absenk - Tech.Zustellung);
                                            if (!HelixEintauchen)
                                            {

                                                P1.X = P2.X;
                                                P1.Y = P2.Y;
                                                P1.Z = Hoehe_absenk;
                                                CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                                P2 = P1;
                                            }

                                            P1.X = X_MitteBog1;
                                            P1.Y = Y_MitteBog1;
                                            P1.Z = P2.Z;
                                            CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                            P2 = P1;
                                            Akt_xShift = kurzes_gerade_Restshift;

                                            do
                                            {
                                                Akt_xShift = Math.Min(d_Wert, Akt_xShift + Zwischenwert);
                                                LLFraes(1, ArcCorrTypLL, X_MitteBog1, Y_MitteBog1,
                                                Langes_gerade_Shiftx, Akt_xShift, alpha, Zusatz_winkel, ErrorCode, ref P1, ref P2, writer,
                                                Tech, achstauschtyp);

                                            } while (Akt_xShift != d_Wert);
                                            // Ends back at the first centre, or at its
                                            // helix-shifted point, ready for the next outbound
                                            // half.
                                            if (HelixEintauchen)
                                            {
                                                P1.X = Langes_gerade_shiftX_Anfang;
                                                P1.Y = Langes_gerade_shiftY_Anfang;
                                                P1.Z = P2.Z;
                                                CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                                                P2 = P1;
                                            }
                                            else
                                            {
                                                P1.X = X_MitteBog1;
                                                P1.Y = Y_MitteBog1;
                                                P1.Z = P2.Z;
                                                CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                                                P2 = P1;
                                            }
                                        }

                                    }
                                } while (Hoehe_absenk - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);

                            }
                            // langloch muss gespiegelt werden
                            if ((langloch.SpiegelFlag & 0x02) == 0x02)
                            {
                                // With SpiegelFlag bit 0x02, the tool moves in Z to -SichAbstand
                                // before the usual retract.
                                P1.X = P2.X;        // gespiegelt gibt es nur in X-Richtung
                                P1.Y = P2.Y;
                                P1.Z = -Tech.SichAbstand;
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                                CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                                P2 = P1;
                            }


                            // End of a U pass: depth control off, path dosing off, retract to
                            // SicherheitsAbstand, U angle advanced, dosing deactivated.
                            CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            ZEilgang(SicherheitsAbstand, ZAusspannposition, false, Tech.Achsentausch, writer);
                            deltaU += Tech.WinkelVersatzU;
                            MindermengendosierungDeaktivieren(writer);
                        } while (zaehler > 0);
                    }



                }
                else
                {
                    // With Schlichtgang, every U pass roughs and then finishes before the next U
                    // position.
                    do
                    {

                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                        {
                            if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)  // Umrechnung der Grad in uAchspos.
                            {
                                UAchseInWinkelstellung(Tech.StartwinkelU + deltaU, Tech.VorschubZ, writer);
                            }
                        }
                        zaehler--;
                        // Re, langloch and Tech are reassigned from the entry snapshots at the
                        // start of each pass, before the allowance is subtracted.
                        Re = Re_schlichten;
                        langloch = langloch_schlichten;
                        Tech = Tech_schlichten;

                        SpindelChangeStart(Tech, true, writer);

                        // EwigUpdate adds comment lines to the output that mark the roughing and
                        // finishing sections.
                        if (DAT.A.EwigUpdate)
                        {
                            writer.WriteLine(";Beginn Schruppen Langloch, Sackloch");
                        }

                        // Roughing leaves SchlichtenAufmass on the floor and on every side:
                        // allowance 0.5 turns depth 10 into 9.5 and 100 by 20 into 99 by 19.
                        Tech.Tiefe = Tech.Tiefe - Tech.SchlichtenAufmass;
                        Re.Laenge = Re.Laenge - 2 * Tech.SchlichtenAufmass;
                        Re.Breite = Re.Breite - 2 * Tech.SchlichtenAufmass;
                        // Corners are rebuilt around the original MITTE, and the langloch is
                        // derived from the reduced rectangle using the same P1 corner choice as in
                        // contour milling.
                        i_x = MITTE.X - Re.Laenge / 2;
                        i_y = MITTE.Y - Re.Breite / 2;
                        j_x = i_x + Re.Laenge;
                        j_y = i_y + Re.Breite;

                        if ((MAGL.Algebra.Ungefaehr_gleich((Re.Winkel1 - Re.Winkel2), Math.PI / 2, MinRueckZug))
                            || (MAGL.Algebra.Ungefaehr_gleich(Re.Winkel1 - Re.Winkel2, -1.5 * Math.PI, MinRueckZug)))
                            Re.P1 = GeradeGedreht(j_x, i_y, Re.Winkel1, MITTE);
                        else
                            Re.P1 = GeradeGedreht(j_x, j_y, Re.Winkel1, MITTE);

                        Re = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(Re);
                        langloch = MAGL.TrigonometrieGeometrie.LanglochBerechnen(Re);

                        Bogen1.Startpunkt.X = langloch.SP1.X;
                        Bogen1.Startpunkt.Y = langloch.SP1.Y;
                        Bogen1.Startpunkt.Z = 0;
                        Bogen1.Endpunkt.X = langloch.EP1.X;
                        Bogen1.Endpunkt.Y = langloch.EP1.Y;
                        Bogen1.Endpunkt.Z = 0;
                        Bogen1.Zentriwinkel = 180;

                        Bogen2.Startpunkt.X = langloch.SP2.X;
                        Bogen2.Startpunkt.Y = langloch.SP2.Y;
                        Bogen2.Startpunkt.Z = 0;
                        Bogen2.Endpunkt.X = langloch.EP2.X;
                        Bogen2.Endpunkt.Y = langloch.EP2.Y;
                        Bogen2.Endpunkt.Z = 0;
                        Bogen2.Zentriwinkel = 180;

                        Bogen1 = MAGL.TrigonometrieGeometrie.BogenAusP1P2Winkel(Bogen1);
                        Bogen2 = MAGL.TrigonometrieGeometrie.BogenAusP1P2Winkel(Bogen2);


                        X_MitteBog1 = Bogen1.M.X;
                        Y_MitteBog1 = Bogen1.M.Y;

                        alpha = Re.Winkel1;

                        Xa = Math.Cos(alpha);
                        Ya = Math.Sin(alpha);
                        d_Wert = Re.Breite / 2 * 2;        //  radius des bogen am Ende der Bearbeitung

                        // Unlike the single-pass branch, every failed check here returns at once,
                        // so the output ends without the closing lines.
                        if (d_Wert > Re.Laenge)
                        {

                            ErrorCode = 130;

                            return;
                        }

                        d_Wert = d_Wert - 2 * (Tech.Werkzeugdurchmesser / 2);        //  d_Wert =  radius des bogen am Ende der Bearbeitung korrigiert um Werkzeugradius

                        if ((Re.Laenge - 2 * (Tech.Werkzeugdurchmesser / 2)) <= 0 || d_Wert < 0)
                        {

                            ErrorCode = 130;
                            return;
                        }
                        if (Tech.Werkzeugdurchmesser / 2 == 0)
                        {
                            ErrorCode = 77;
                            return;
                        }



                        // Same positioning helper as the single-pass branch, now called once per U
                        // pass.
                        StopHandbedFraesen_Teilapparat_Nullpunkt(P1.X, P1.Y, SicherheitsAbstand, Tech, writer);

                        // Roughing depth stepping starts from Startwert.
                        Hoehe_absenk = Tech.Startwert;
                        Radius_schlitz = Math.Max(Tech.SichAbstand / 10, MinRueckZug) + Tech.Startwert;
                        Zwischenwert = Math.Max(2 * (Tech.Werkzeugdurchmesser / 2 - 30 * increm), Tech.Werkzeugdurchmesser / 2) * 2;

                        Langes_gerade = Re.Laenge - Re.Breite;
                        X_MitteDestbogen = X_MitteBog1 + Langes_gerade * Xa;
                        Y_MitteDestbogen = Y_MitteBog1 + Langes_gerade * Ya;
                        LocalHelixRadius = GetHelixRadius(Tech.Werkzeugdurchmesser / 2, Tech.UeberlappFakEintauchen);
                        if (d_Wert - LocalHelixRadius - LocalHelixRadius < 0) HelixEintauchen = false;
                        if (HelixEintauchen)
                        {
                            Langes_gerade_shiftX_Anfang = X_MitteBog1 + LocalHelixRadius;
                            Langes_gerade_shiftY_Anfang = Y_MitteBog1;
                            Langes_gerade_shiftX_Ende = X_MitteDestbogen + LocalHelixRadius;
                            Langes_gerade_shiftY_Ende = Y_MitteDestbogen;
                        }

                        // langloch muss gespiegelt werden
                        if ((langloch.SpiegelFlag & 0x01) == 0x01)
                        {
                            Hoehe_absenk = 0;
                            P1.X = P2.X;        // gespiegelt gibt es nur in X-Richtung
                            P1.Z = P2.Z;
                            P1.Y = -Tech.SichAbstand;
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                            P2 = P1;

                            MindermengendosierungAktivieren(writer);

                            if (HelixEintauchen)
                            {
                                tmp = Hoehe_absenk;

                                P1.X = Langes_gerade_shiftX_Anfang;
                                P1.Y = Langes_gerade_shiftY_Anfang;
                                P1.Z = P2.Z;
                                CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                                P2 = P1;
                                P1.X = P2.X;
                                P1.Y = P2.Y;
                                P1.Z = -Radius_schlitz;
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                                CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                                P2 = P1;
                                P1.X = P2.X;
                                P1.Y = P2.Y;
                                P1.Z = tmp;
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                P2 = P1;
                            }
                            else
                            {
                                P1.X = X_MitteBog1;
                                P1.Y = Y_MitteBog1;
                                P1.Z = P2.Z;
                                CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                                P2 = P1;
                                P1.X = P2.X;
                                P1.Y = P2.Y;
                                P1.Z = -Radius_schlitz;
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                                CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                                P2 = P1;
                            }
                        }
                        else
                        {
                            if (HelixEintauchen)
                            {
                                tmp = Hoehe_absenk;

                                P1.X = Langes_gerade_shiftX_Anfang;
                                P1.Y = Langes_gerade_shiftY_Anfang;
                                P1.Z = P2.Z;
                                CamUtil.StartpunktInDatei(P1.X, P1.Y, Tech.Achsentausch, writer);
                                P2 = P1;
                                MindermengendosierungAktivieren(writer);
                            }
                            else
                            {
                                P1.X = X_MitteBog1;
                                P1.Y = Y_MitteBog1;
                                P1.Z = P2.Z;
                                CamUtil.StartpunktInDatei(P1.X, P1.Y, Tech.Achsentausch, writer);
                                P2 = P1;
                                MindermengendosierungAktivieren(writer);
                            }
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            ZEilgang(Radius_schlitz, ZAusspannposition, false, Tech.Achsentausch, writer);
                        }

                        // Zustellung stays as given, as in the single-pass branch.
                        if (isGege_Gleich)
                        {
                            Tech.Zustellung = Tech.Tiefe;
                        }
                        else { Tech.Zustellung = Tech.Zustellung * increm; }

                        // Same zig-zag and width-stepping logic as the single pass, but against
                        // the reduced depth and width.
                        if (d_Wert == 0)
                        {
                            //fräsen innerhalb der bearbeitung
                            do
                            {
                                Hoehe_absenk = Math.Max(Tech.Startwert - Tech.Tiefe, Hoehe_absenk - Tech.Zustellung);
                                P1.X = P2.X;
                                P1.Y = P2.Y;
                                P1.Z = Hoehe_absenk;
                                CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                P2 = P1;
                                //	fräsen vom Anfangspunkt zum zweiten Punkt
                                P1.X = X_MitteDestbogen;
                                P1.Y = Y_MitteDestbogen;
                                P1.Z = P2.Z;
                                CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                P2 = P1;

                                if (Hoehe_absenk <= Tech.Startwert - Tech.Tiefe)

                                    break;

                                Hoehe_absenk = Math.Max(Tech.Startwert - Tech.Tiefe, Hoehe_absenk - Tech.Zustellung);
                                P1.X = P2.X;
                                P1.Y = P2.Y;
                                P1.Z = Hoehe_absenk;
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                P2 = P1;

                                if (Hoehe_absenk - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM)
                                {
                                    P1.X = X_MitteBog1;
                                    P1.Y = Y_MitteBog1;
                                    P1.Z = P2.Z;
                                    CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                    P2 = P1;
                                }

                            } while (Hoehe_absenk - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);

                        }
                        else
                        {
                            Langes_gerade_Shiftx = Re.Laenge - Re.Breite;
                            Zusatz_winkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(alpha, Math.PI / 2);
                            Akt_xShift = Math.Max(0, d_Wert - Math.Min(2 * ShiftWegenLL, Zwischenwert));
                            schritte = (int)(Akt_xShift / Zwischenwert);
                            kurzes_gerade_Restshift = 0;
                            if (schritte > 0)
                            {
                                kurzes_gerade_Restshift = Akt_xShift - (schritte * Zwischenwert);

                                if (kurzes_gerade_Restshift > 0)
                                {
                                    if (kurzes_gerade_Restshift > 10 * increm)
                                    {
                                        kurzes_gerade_Restshift = kurzes_gerade_Restshift - Zwischenwert;
                                    }
                                }
                                else
                                {
                                    kurzes_gerade_Restshift = 0;
                                }
                            }
                            do
                            {
                                Hoehe_absenk = Math.Max(Tech.Startwert - Tech.Tiefe, Hoehe_absenk - Tech.Zustellung);
                                if (!HelixEintauchen)
                                {
                                    P1.X = P2.X;
                                    P1.Y = P2.Y;
                                    P1.Z = Hoehe_absenk;
                                    CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                                    P2 = P1;
                                }
                                P1.X = X_MitteDestbogen;
                                P1.Y = Y_MitteDestbogen;
                                P1.Z = P2.Z;
                                CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                P2 = P1;
                                Akt_xShift = kurzes_gerade_Restshift;

                                do
                                {

                                    Akt_xShift = Math.Min(d_Wert, Akt_xShift + Zwischenwert);
                                    LLFraes(2, ArcCorrTypLL, X_MitteBog1, Y_MitteBog1,
                                    Langes_gerade_Shiftx, Akt_xShift, alpha, Zusatz_winkel, ErrorCode, ref P1, ref P2, writer,
                                    Tech, achstauschtyp);

                                } while (Akt_xShift != d_Wert);

                                // The return half and its extra depth step follow the single-pass
                                // logic, with Tiefe already reduced by the allowance.
                                if (!isGege_Gleich)
                                {
                                    if (HelixEintauchen)
                                    {
                                        P1.X = Langes_gerade_shiftX_Ende;
                                        P1.Y = Langes_gerade_shiftY_Ende;
                                        P1.Z = P2.Z;
                                        CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                        P2 = P1;
                                    }
                                    else
                                    {
                                        P1.X = X_MitteDestbogen;
                                        P1.Y = Y_MitteDestbogen;
                                        P1.Z = P2.Z;
                                        CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                                        P2 = P1;
                                    }

                                    if (Math.Abs(Hoehe_absenk) < Tech.Tiefe)
                                    {
                                        Hoehe_absenk = Math.Max(Tech.Startwert - Tech.Tiefe, Hoehe_absenk - Tech.Zustellung);
                                        if (!HelixEintauchen)
                                        {

                                            P1.X = P2.X;
                                            P1.Y = P2.Y;
                                            P1.Z = Hoehe_absenk;
                                            CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                            P2 = P1;
                                        }

                                        P1.X = X_MitteBog1;
                                        P1.Y = Y_MitteBog1;
                                        P1.Z = P2.Z;
                                        CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false);
                                        P2 = P1;
                                        Akt_xShift = kurzes_gerade_Restshift;

                                        do
                                        {
                                            Akt_xShift = Math.Min(d_Wert, Akt_xShift + Zwischenwert);
                                            LLFraes(1, ArcCorrTypLL, X_MitteBog1, Y_MitteBog1,
                                            Langes_gerade_Shiftx, Akt_xShift, alpha, Zusatz_winkel, ErrorCode, ref P1, ref P2, writer,
                                            Tech, achstauschtyp);

                                        } while (Akt_xShift != d_Wert);
                                        if (HelixEintauchen)
                                        {
                                            P1.X = Langes_gerade_shiftX_Anfang;
                                            P1.Y = Langes_gerade_shiftY_Anfang;
                                            P1.Z = P2.Z;
                                            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                                            P2 = P1;
                                        }
                                        else
                                        {
                                            P1.X = X_MitteBog1;
                                            P1.Y = Y_MitteBog1;
                                            P1.Z = P2.Z;
                                            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                                            P2 = P1;
                                        }
                                    }

                                }
                            } while (Hoehe_absenk - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);

                        }

                        // langloch muss gespiegelt werden
                        if ((langloch.SpiegelFlag & 0x02) == 0x02)
                        {
                            // Same 0x02 Z move as in the single-pass branch.
                            P1.X = P2.X;        // gespiegelt gibt es nur in X-Richtung
                            P1.Y = P2.Y;
                            P1.Z = -Tech.SichAbstand;
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
                            P2 = P1;
                        }

                        // The roughing-end and finishing-start markers are written back to back.
                        if (DAT.A.EwigUpdate)
                        {
                            writer.WriteLine(";Ende Schruppen Langloch, Sackloch");
                        }

                        if (DAT.A.EwigUpdate)
                        {
                            writer.WriteLine(";Beginn Schlichten Langloch, Sackloch");
                        }

                        // Schlichten

                        Re = Re_schlichten;
                        // Finishing reassigns Re, langloch and Tech from the entry snapshots and
                        // then calls SpindelChangeStart with false instead of true.
                        langloch = langloch_schlichten;
                        Tech = Tech_schlichten;
                        SpindelChangeStart(Tech, false, writer);

                        // The finishing arcs come straight from the stored langloch, not from a
                        // rectangle rebuilt around MITTE.
                        Bogen1.Startpunkt.X = langloch.SP1.X;
                        Bogen1.Startpunkt.Y = langloch.SP1.Y;
                        Bogen1.Startpunkt.Z = 0;
                        Bogen1.Endpunkt.X = langloch.EP1.X;
                        Bogen1.Endpunkt.Y = langloch.EP1.Y;
                        Bogen1.Endpunkt.Z = 0;
                        Bogen1.Zentriwinkel = 180;

                        Bogen2.Startpunkt.X = langloch.SP2.X;
                        Bogen2.Startpunkt.Y = langloch.SP2.Y;
                        Bogen2.Startpunkt.Z = 0;
                        Bogen2.Endpunkt.X = langloch.EP2.X;
                        Bogen2.Endpunkt.Y = langloch.EP2.Y;
                        Bogen2.Endpunkt.Z = 0;
                        Bogen2.Zentriwinkel = 180;

                        Bogen1 = MAGL.TrigonometrieGeometrie.BogenAusP1P2Winkel(Bogen1);
                        Bogen2 = MAGL.TrigonometrieGeometrie.BogenAusP1P2Winkel(Bogen2);

                        X_MitteBog1 = Bogen1.M.X;
                        Y_MitteBog1 = Bogen1.M.Y;

                        alpha = Re.Winkel1;

                        Xa = Math.Cos(alpha);
                        Ya = Math.Sin(alpha);
                        // The checks repeat at full width: 20 wide with tool 10 gives a sweepable
                        // 10 again, against 9 in roughing for allowance 0.5.
                        d_Wert = Re.Breite / 2 * 2;        //  radius des bogen am Ende der Bearbeitung

                        if (d_Wert > Re.Laenge)
                        {

                            ErrorCode = 130;

                            return;
                        }

                        d_Wert = d_Wert - 2 * (Tech.Werkzeugdurchmesser / 2);        //  d_Wert =  radius des bogen am Ende der Bearbeitung korrigiert um Werkzeugradius

                        if ((Re.Laenge - 2 * (Tech.Werkzeugdurchmesser / 2)) <= 0 || d_Wert < 0)
                        {

                            ErrorCode = 130;
                            return;
                        }
                        if (Tech.Werkzeugdurchmesser / 2 == 0)
                        {
                            ErrorCode = 77;
                            return;
                        }

                        // Same lift height and lateral step as in roughing, for the same tool.
                        Radius_schlitz = Math.Max(Tech.SichAbstand / 10, MinRueckZug) + Tech.Startwert;
                        Zwischenwert = Math.Max(2 * (Tech.Werkzeugdurchmesser / 2 - 30 * increm), Tech.Werkzeugdurchmesser / 2) * 2;

                        Langes_gerade = Re.Laenge - Re.Breite;
                        X_MitteDestbogen = X_MitteBog1 + Langes_gerade * Xa;
                        Y_MitteDestbogen = Y_MitteBog1 + Langes_gerade * Ya;
                        LocalHelixRadius = GetHelixRadius(Tech.Werkzeugdurchmesser / 2, Tech.UeberlappFakEintauchen);
                        if (d_Wert - LocalHelixRadius - LocalHelixRadius < 0) HelixEintauchen = false;
                        if (HelixEintauchen)
                        {
                            Langes_gerade_shiftX_Anfang = X_MitteBog1 + LocalHelixRadius;
                            Langes_gerade_shiftY_Anfang = Y_MitteBog1;
                            Langes_gerade_shiftX_Ende = X_MitteDestbogen + LocalHelixRadius;
                            Langes_gerade_shiftY_Ende = Y_MitteDestbogen;
                        }
                        // Mirrored start as in roughing, again resetting Hoehe_absenk to 0.
                        if ((langloch.SpiegelFlag & 0x01) == 0x01)
                        {
                            Hoehe_absenk = 0;
                            P1.X = P2.X;        // gespiegelt gibt es nur in X-Richtung
                            P1.Z = P2.Z;
                            P1.Y = -Tech.SichAbstand;
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            // Every motion call in finishing passes an extra trailing true to
                            // SchreibenInDatei, and later to LLFraes; this argument separates
                            // these calls from the roughing ones.
                            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false, true);
                            P2 = P1;

                            MindermengendosierungAktivieren(writer);

                            if (HelixEintauchen)
                            {
                                tmp = Hoehe_absenk;

                                P1.X = Langes_gerade_shiftX_Anfang;
                                P1.Y = Langes_gerade_shiftY_Anfang;
                                P1.Z = P2.Z;
                                CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false, true);
                                P2 = P1;
                                P1.X = P2.X;
                                P1.Y = P2.Y;
                                P1.Z = -Radius_schlitz;
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                                CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false, true);
                                P2 = P1;
                                P1.X = P2.X;
                                P1.Y = P2.Y;
                                P1.Z = tmp;
                                CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false, true);
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                P2 = P1;
                            }
                            else
                            {
                                P1.X = X_MitteBog1;
                                P1.Y = Y_MitteBog1;
                                P1.Z = P2.Z;
                                CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false, true);
                                P2 = P1;
                                P1.X = P2.X;
                                P1.Y = P2.Y;
                                P1.Z = -Radius_schlitz;
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                                CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false, true);
                                P2 = P1;
                            }
                        }
                        else
                        {
                            if (HelixEintauchen)
                            {
                                tmp = Hoehe_absenk;

                                P1.X = Langes_gerade_shiftX_Anfang;
                                P1.Y = Langes_gerade_shiftY_Anfang;
                                P1.Z = P2.Z;
                                CamUtil.StartpunktInDatei(P1.X, P1.Y, Tech.Achsentausch, writer);
                                P2 = P1;
                                MindermengendosierungAktivieren(writer);
                            }
                            else
                            {
                                P1.X = X_MitteBog1;
                                P1.Y = Y_MitteBog1;
                                P1.Z = P2.Z;
                                CamUtil.StartpunktInDatei(P1.X, P1.Y, Tech.Achsentausch, writer);
                                P2 = P1;
                                MindermengendosierungAktivieren(writer);
                            }
                        }

                        // Zustellung stays as given for finishing as well.
                        if (isGege_Gleich)
                        {
                            Tech.Zustellung = Tech.Tiefe;
                        }
                        else { Tech.Zustellung = Tech.Zustellung * increm; }

                        // Hoehe_absenk is not reset before finishing except in the mirror branch,
                        // so stepping continues from the roughing floor. With Startwert 0, Tiefe
                        // 10, allowance 0.5 and Zustellung 4, it stands at -9.5. The first
                        // finishing step, Math.Max(-10, -13.5), reaches -10 at once, so there is a
                        // single layer.
                        if (d_Wert == 0)
                        {
                            //fräsen innerhalb der bearbeitung
                            do
                            {
                                Hoehe_absenk = Math.Max(Tech.Startwert - Tech.Tiefe, Hoehe_absenk - Tech.Zustellung);
                                P1.X = P2.X;
                                P1.Y = P2.Y;
                                P1.Z = Hoehe_absenk;
                                CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false, true);
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                P2 = P1;
                                //	fräsen vom Anfangspunkt zum zweiten Punkt
                                P1.X = X_MitteDestbogen;
                                P1.Y = Y_MitteDestbogen;
                                P1.Z = P2.Z;
                                CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false, true);
                                P2 = P1;

                                if (Hoehe_absenk <= Tech.Startwert - Tech.Tiefe)
                                    break;

                                Hoehe_absenk = Math.Max(Tech.Startwert - Tech.Tiefe, Hoehe_absenk - Tech.Zustellung);
                                P1.X = P2.X;
                                P1.Y = P2.Y;
                                P1.Z = Hoehe_absenk;
                                CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false, true);
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                                P2 = P1;

                                if (Hoehe_absenk - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM)
                                {
                                    P1.X = X_MitteBog1;
                                    P1.Y = Y_MitteBog1;
                                    P1.Z = P2.Z;
                                    CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false, true);
                                    P2 = P1;
                                }

                            } while (Hoehe_absenk - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);

                        }
                        else
                        {
                            // Sweep start values are recomputed for the full width before the
                            // finishing sweeps.
                            Langes_gerade_Shiftx = Re.Laenge - Re.Breite;
                            Zusatz_winkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(alpha, Math.PI / 2);
                            Akt_xShift = Math.Max(0, d_Wert - Math.Min(2 * ShiftWegenLL, Zwischenwert));
                            schritte = (int)(Akt_xShift / Zwischenwert);
                            kurzes_gerade_Restshift = 0;
                            if (schritte > 0)
                            {
                                kurzes_gerade_Restshift = Akt_xShift - (schritte * Zwischenwert);

                                if (kurzes_gerade_Restshift > 0)
                                {
                                    if (kurzes_gerade_Restshift > 10 * increm)
                                    {
                                        kurzes_gerade_Restshift = kurzes_gerade_Restshift - Zwischenwert;
                                    }
                                }
                                else
                                {
                                    kurzes_gerade_Restshift = 0;
                                }
                            }
                            do
                            {
                                Hoehe_absenk = Math.Max(Tech.Startwert - Tech.Tiefe, Hoehe_absenk - Tech.Zustellung);
                                if (!HelixEintauchen)
                                {
                                    P1.X = P2.X;
                                    P1.Y = P2.Y;
                                    P1.Z = Hoehe_absenk;
                                    CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false, true);
                                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                    P2 = P1;
                                }
                                P1.X = X_MitteDestbogen;
                                P1.Y = Y_MitteDestbogen;
                                P1.Z = P2.Z;
                                CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false, true);
                                P2 = P1;
                                Akt_xShift = kurzes_gerade_Restshift;

                                do
                                {

                                    Akt_xShift = Math.Min(d_Wert, Akt_xShift + Zwischenwert);
                                    // Finishing sweeps pass the trailing true to LLFraes as well.
                                    LLFraes(2, ArcCorrTypLL, X_MitteBog1, Y_MitteBog1,
                                    Langes_gerade_Shiftx, Akt_xShift, alpha, Zusatz_winkel, ErrorCode, ref P1, ref P2, writer,
                                    Tech, achstauschtyp,true);

                                } while (Akt_xShift != d_Wert);

                                if (!isGege_Gleich)
                                {
                                    if (HelixEintauchen)
                                    {
                                        P1.X = Langes_gerade_shiftX_Ende;
                                        P1.Y = Langes_gerade_shiftY_Ende;
                                        P1.Z = P2.Z;
                                        CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false, true);
                                        P2 = P1;
                                    }
                                    else
                                    {
                                        P1.X = X_MitteDestbogen;
                                        P1.Y = Y_MitteDestbogen;
                                        P1.Z = P2.Z;
                                        CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false, true);
                                        P2 = P1;
                                    }

                                    // The same absolute-level test as in roughing decides whether
                                    // the return half runs.
                                    if (Math.Abs(Hoehe_absenk) < Tech.Tiefe)
                                    {
                                        Hoehe_absenk = Math.Max(Tech.Startwert - Tech.Tiefe, Hoehe_absenk - Tech.Zustellung);
                                        if (!HelixEintauchen)
                                        {

                                            P1.X = P2.X;
                                            P1.Y = P2.Y;
                                            P1.Z = Hoehe_absenk;
                                            CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false, true);
                                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                            P2 = P1;
                                        }

                                        P1.X = X_MitteBog1;
                                        P1.Y = Y_MitteBog1;
                                        P1.Z = P2.Z;
                                        CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, false, true);
                                        P2 = P1;
                                        Akt_xShift = kurzes_gerade_Restshift;

                                        do
                                        {
                                            Akt_xShift = Math.Min(d_Wert, Akt_xShift + Zwischenwert);
                                            LLFraes(1, ArcCorrTypLL, X_MitteBog1, Y_MitteBog1,
                                            Langes_gerade_Shiftx, Akt_xShift, alpha, Zusatz_winkel, ErrorCode, ref P1, ref P2, writer,
                                            Tech, achstauschtyp, true);

                                        } while (Akt_xShift != d_Wert);
                                        if (HelixEintauchen)
                                        {
                                            P1.X = Langes_gerade_shiftX_Anfang;
                                            P1.Y = Langes_gerade_shiftY_Anfang;
                                            P1.Z = P2.Z;
                                            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false, true);
                                            P2 = P1;
                                        }
                                        else
                                        {
                                            P1.X = X_MitteBog1;
                                            P1.Y = Y_MitteBog1;
                                            P1.Z = P2.Z;
                                            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false, true);
                                            P2 = P1;
                                        }
                                    }

                                }
                            } while (Hoehe_absenk - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);

                        }

                        // langloch muss gespiegelt werden
                        if ((langloch.SpiegelFlag & 0x02) == 0x02)
                        {
                            // Same 0x02 Z move, written with the finishing form of
                            // SchreibenInDatei.
                            P1.X = P2.X;        // gespiegelt gibt es nur in X-Richtung
                            P1.Y = P2.Y;
                            P1.Z = -Tech.SichAbstand;
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false, true);
                            P2 = P1;
                        }

                        // Marks the end of the finishing section when EwigUpdate is set.
                        if (DAT.A.EwigUpdate)
                        {
                            writer.WriteLine(";Ende Schlichten Langloch, Sackloch");
                        }

                        // Ende Schlichten

                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        // Closing steps of the combined pass: path dosing off, retract, U angle
                        // advanced, dosing deactivated.
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        ZEilgang(SicherheitsAbstand, ZAusspannposition, false, Tech.Achsentausch, writer);
                        deltaU += Tech.WinkelVersatzU;
                        // Dosing is switched off once per U pass, after both roughing and
                        // finishing.
                        MindermengendosierungDeaktivieren(writer);
                    } while (zaehler > 0);
                }
            }


            // Closing lines for every branch that did not return early: RelaisNach, then the DIN
            // queries after machining in the same open-then-closed order as the preamble.
            RelaisStatusAendern(Tech.RelaisNach, writer);
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);

            // Paired with the ZNullpunktVersch call in the preamble and given the same
            // Tech.ZNullpunktVersch value.
            ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);

        }
    }




}
