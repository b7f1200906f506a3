/*
 * Builds the machining program for one rectangle by writing tool-path lines through the CamUtil
 * and CAM output helpers into the given StreamWriter, and reports problems through ErrorCode
 * instead of exceptions. Rechteck either hands the whole job to Rechteck_Aufmass or picks one of
 * two strategies from Tech.BearbeitungsTyp. Type 1 follows the rectangle outline, optionally
 * offset by the tool radius and entered and left on quarter arcs. Type 2 clears the area with a
 * growing rectangular spiral. Both share a tool and peripheral setup, an outer loop over U-axis
 * angle positions, an inner loop of depth steps, and a closing relay, DIN and Z zero-offset reset;
 * every point is built in an unrotated frame around the rectangle centre and then passed through
 * GeradeGedreht with the rectangle angle.
 */
using System;
using System.IO;
using STRUDAT.Strukturen;
using MAGL;
using DAT;
using System.Windows.Forms;


namespace CM_M
{
	

    public partial class CAM
    {

        /// <summary>
        /// Writes the program for rectangle Re using technology Tech. ErrorCode is left as it is on
        /// success and set to 352, 165 or 78 when the feed, tool diameter or pocket size checks
        /// below fail. ZAusspannposition is passed on to every ZEilgang call. Re.Laenge, Re.Breite
        /// and Tech.GesamtAnzahlU are assigned inside this method before they are used.
        /// </summary>
        public static void Rechteck(RECHTECK Re, TECHNOLOGIE Tech, StreamWriter writer,
            double ZAusspannposition, ref int ErrorCode)
        {

            // The rectangle is replaced by the result of RechteckBerechnen only when scaling and a
            // simulation run are both active, and this happens before any geometry is derived from
            // it.
            if ((DAT.A.MitMassstab) && (DAT.A.SimulationRun))
            {
                Re = MAGL.TrigonometrieGeometrie.RechteckBerechnen(Re);
            }

            // With the allowance bit set, the work goes entirely to Rechteck_Aufmass and none of
            // the code below runs.
            if ((DAT.A.CustSet.FeatureFlag & DAT.CUSTOMER_FATURCODE.Aufmass) == DAT.CUSTOMER_FATURCODE.Aufmass)
            {
                Rechteck_Aufmass(Re, Tech, writer, ZAusspannposition, ref ErrorCode);
                return;
            }
            
            //Fehler Vorschub 0
            if (Tech.Vorschub <= 0f || Tech.VorschubZ <= 0f)
            {
                //'Technologie = fehlerhaft'
                ErrorCode = 352;
                // This check runs before anything is written, so a rejected feed leaves the writer
                // untouched.
                return;
            }

            // ZCurrentpos is the retract height used between passes. ZAnfahrLevel is the approach
            // height just above the start value. ZZustellung is the depth of the current pass, and
            // ZAkkuStartWert is the height a helix starts from.
            double ZCurrentpos, ZAnfahrLevel, ZAkkuStartWert, ZZustellung;

            // In type 1 with lead-in arcs, XMitpunkt/XRechteckBreite and XRechteckLaenge/XWinkel
            // are reused as arc centre offsets. In type 2 they hold pocket geometry, so what they
            // mean depends on the branch.
            double XMitpunkt=0, XRechteckBreite = 0, XRechteckLaenge = 0, XWinkel;
            double XxLinks, XxRechts, YyUnten, YyOben;
            double XEnde, YEnde;
            double U_Pos=0;
            int uAnzahl = 0;

            ZAkkuStartWert = 0;
            ZAnfahrLevel = 0;
            ZZustellung = 0;
            int AchsenTausch = 2;

            // af is the arc direction code (2 or 3) for the lead-in and lead-out arcs, and ag is
            // the flag handed to the helix writer. Below, af 2 is always set together with ag
            // false and af 3 with ag true.
            int af = 0;
            bool ag = false;
            bool HelixAufAb = false;
            bool bErweitern = false;
            bool bHelixEintauchen = false;
            // This is the helix offset, Tech.UeberlappFakEintauchen percent of the tool radius;
            // with radius 5 and factor 50 it is 2.5. It stays 0 unless a helix is planned.
            double UeberErweiterung = 0;

            PUNKT p1 = new PUNKT();
            PUNKT p2 = new PUNKT();
            PUNKT p6 = new PUNKT();
            PUNKT p7 = new PUNKT();
            PUNKT p8 = new PUNKT();
            PUNKT p9 = new PUNKT();
            PUNKT pAnfagSpr = new PUNKT();
            PUNKT PunktArray = new PUNKT();
            // Six contour points hold the start, four corners and the start again, so the last
            // move closes the contour at the entry point.
            PUNKT[] RechteckArray = new PUNKT[6];
            PUNKT RueckZugPkt = new PUNKT();

            // Example: AktSichAbstand 5, SichAbstand 20 and Startwert 0 give a retract height of 5
            // and an approach height of 2, because SichAbstand is divided by 10 here.
            ZCurrentpos = DAT.A.AktSichAbstand + Tech.Startwert;
            ZAnfahrLevel = Tech.SichAbstand / 10D + Tech.Startwert;
            // The rectangle centre serves as the pivot for every GeradeGedreht call.
            RueckZugPkt = Re.Mittelpunkt;
            double WzRadius = Tech.Werkzeugdurchmesser / 2;

            // Helix plunging is copied into a local bool, so the geometry checks below can switch
            // it off without changing Tech.
            bHelixEintauchen = Tech.HelixEintauchen;

            // This is the integer form of the axis swap passed to the arc and helix writers: 2
            // when Tech.Achsentausch is false and 0 when it is true.
            if (Tech.Achsentausch == false)
                AchsenTausch = 2;
            else
                AchsenTausch = 0;

            uAnzahl = Tech.GesamtAnzahlU;
            // A count of zero still gives one pass. Both the local counter and Tech.GesamtAnzahlU
            // become 1, so the U-axis condition inside the loops sees a single position.
            if (uAnzahl == 0)
            {
                uAnzahl = uAnzahl + 1;
                Tech.GesamtAnzahlU += 1;
            }


            // Type 1 follows the rectangle edges. Bahnkorrektur 4 shrinks the rectangle and 5
            // grows it by one tool diameter, so the centre path runs one radius inside or outside
            // the drawn edge. Any other value runs on the drawn edge with no arcs and no helix,
            // since bErweitern then stays false.
            if (Tech.BearbeitungsTyp == 1)
            {
                if (Tech.Bahnkorrektur == 4)
                {
                    // A non-positive diameter is rejected with 165 before any output is written.
                    if (Tech.Werkzeugdurchmesser <= 0)
                    {
                        ErrorCode = 165;
                        return;
                    }

                    // Example: 50 x 30 with diameter 10 becomes 40 x 20, so each edge of the
                    // centre path lies 5 inside the drawn edge.
                    Re.Laenge = Re.Laenge - 2 * WzRadius;
                    Re.Breite = Re.Breite - 2 * WzRadius;

                    bErweitern = Tech.AnAbfahren;
                    // The arcs of one tool radius sit on the middle of the longer side. The
                    // shorter offset side must therefore be at least one radius and the longer
                    // side at least one diameter, otherwise arcs and helix are both dropped. For
                    // 40 x 20 with radius 5: 20 ≥ 5 and 40 ≥ 10, so the arcs stay.
                    if (bErweitern == true)
                    {
                        if (Re.Laenge > Re.Breite)
                        {
                            if ((Re.Breite < WzRadius) || (Re.Laenge < Tech.Werkzeugdurchmesser))
                            {
                                bErweitern = false;
                                bHelixEintauchen = false;
                            }

                            // The helix also needs the shorter side to reach radius plus
                            // UeberErweiterung. With side 20, radius 5 and factor 50 the limit is
                            // 7.5, so the helix stays on.
                            if (bHelixEintauchen == true)
                            {
                                UeberErweiterung = WzRadius * Tech.UeberlappFakEintauchen / 100;
                                if (Re.Breite < (WzRadius + UeberErweiterung))
                                {
                                    bHelixEintauchen = false;
                                }
                            }
                        }
                        else
                        {
                            // These are the same checks with the sides swapped, for an upright or
                            // square rectangle whose arcs sit on the left side.
                            if ((Re.Laenge < WzRadius) || (Re.Breite < Tech.Werkzeugdurchmesser))
                            {
                                bErweitern = false;
                                bHelixEintauchen = false;
                            }

                            if (bHelixEintauchen == true)
                            {
                                UeberErweiterung = WzRadius * Tech.UeberlappFakEintauchen / 100;
                                if (Re.Laenge < (WzRadius + UeberErweiterung))
                                {
                                    bHelixEintauchen = false;
                                }
                            }
                        }

                    }
                    else
                    {
                        // Without lead-in arcs there is no helix plunge either.
                        bHelixEintauchen = false;
                    }

                }
                else if (Tech.Bahnkorrektur == 5)  //Außenkontur
                {
                    if (Tech.Werkzeugdurchmesser <= 0)
                    {
                        ErrorCode = 165;
                        return;
                    }

                    // Outside contour: for example, 50 x 30 with diameter 10 becomes 60 x 40.
                    Re.Laenge = Re.Laenge + 2 * WzRadius;
                    Re.Breite = Re.Breite + 2 * WzRadius;

                    // Unlike the inside case, no size check is made here; only the helix offset is
                    // computed.
                    bErweitern = Tech.AnAbfahren;
                    if (bErweitern == true)
                    {
                        if (bHelixEintauchen == true)
                        {
                            UeberErweiterung = WzRadius * Tech.UeberlappFakEintauchen / 100;
                        }
                    }
                    else
                    {
                        bHelixEintauchen = false;
                    }
                }
                else
                {
                    // On the drawn edge there is no offset, no arcs and no helix.
                    bHelixEintauchen = false;
                }



                // Type 1 passes Re.Winkel1 straight to GeradeGedreht, while type 2 converts it to
                // degrees and back, so the value is in radians.
                XWinkel= Re.Winkel1;

                // These are unrotated bounds around the centre. For example, centre (100, 50) with
                // 40 x 20 gives left 80, right 120, bottom 40 and top 60.
                XxLinks = RueckZugPkt.X - Re.Laenge / 2;
                YyUnten = RueckZugPkt.Y - Re.Breite / 2;

                XxRechts = XxLinks + Re.Laenge;
                YyOben = YyUnten + Re.Breite;

                // With arcs, the contour starts and ends at the middle of the longer side (the
                // bottom edge if Laenge > Breite, the left edge otherwise), so a quarter arc can
                // join it tangentially. Bearbeitungsrichtung 0 and other values walk the corners
                // in opposite orders. Example, direction 0 with the numbers above: (100,40),
                // (80,40), (80,60), (120,60), (120,40), (100,40).
                if (bErweitern == true)
                {
                    if (Re.Laenge > Re.Breite)
                    {
                        HelixAufAb = true;
                        if (Tech.Bearbeitungsrichtung == 0)
                        {
                            RechteckArray[0] = GeradeGedreht((XxLinks + XxRechts) / 2, YyUnten, XWinkel,RueckZugPkt);
                            RechteckArray[1] = GeradeGedreht(XxLinks, YyUnten, XWinkel, RueckZugPkt);
                            RechteckArray[2] = GeradeGedreht(XxLinks, YyOben, XWinkel, RueckZugPkt);
                            RechteckArray[3] = GeradeGedreht(XxRechts, YyOben, XWinkel, RueckZugPkt);
                            RechteckArray[4] = GeradeGedreht(XxRechts, YyUnten, XWinkel, RueckZugPkt);
                            RechteckArray[5] = RechteckArray[0];
                        }
                        else
                        {
                            RechteckArray[0] = GeradeGedreht((XxLinks + XxRechts) / 2, YyUnten, XWinkel, RueckZugPkt);
                            RechteckArray[1] = GeradeGedreht(XxRechts, YyUnten, XWinkel, RueckZugPkt);
                            RechteckArray[2] = GeradeGedreht(XxRechts, YyOben, XWinkel, RueckZugPkt);
                            RechteckArray[3] = GeradeGedreht(XxLinks, YyOben, XWinkel, RueckZugPkt);
                            RechteckArray[4] = GeradeGedreht(XxLinks, YyUnten, XWinkel, RueckZugPkt);
                            RechteckArray[5] = RechteckArray[0];
                        }
                    }
                    else
                    {
                        HelixAufAb = false;
                        if (Tech.Bearbeitungsrichtung == 0)
                        {
                            RechteckArray[0] = GeradeGedreht(XxLinks, (YyUnten + YyOben) / 2, XWinkel, RueckZugPkt);
                            RechteckArray[1] = GeradeGedreht(XxLinks, YyOben, XWinkel, RueckZugPkt);
                            RechteckArray[2] = GeradeGedreht(XxRechts, YyOben, XWinkel, RueckZugPkt);
                            RechteckArray[3] = GeradeGedreht(XxRechts, YyUnten, XWinkel, RueckZugPkt);
                            RechteckArray[4] = GeradeGedreht(XxLinks, YyUnten, XWinkel, RueckZugPkt);
                            RechteckArray[5] = RechteckArray[0];
                        }
                        else
                        {
                            RechteckArray[0] = GeradeGedreht(XxLinks, (YyUnten + YyOben) / 2, XWinkel, RueckZugPkt);
                            RechteckArray[1] = GeradeGedreht(XxLinks, YyUnten, XWinkel, RueckZugPkt);
                            RechteckArray[2] = GeradeGedreht(XxRechts, YyUnten, XWinkel, RueckZugPkt);
                            RechteckArray[3] = GeradeGedreht(XxRechts, YyOben, XWinkel, RueckZugPkt);
                            RechteckArray[4] = GeradeGedreht(XxLinks, YyOben, XWinkel, RueckZugPkt);
                            RechteckArray[5] = RechteckArray[0];
                        }
                    }

                    // p7 is where the tool enters and p8 where it leaves. Both lie one radius to
                    // either side of the contour start and one radius towards the interior for
                    // Bahnkorrektur 4, or away from it for 5, and they swap with the direction.
                    // Example, inside, direction 0, start (100,40), radius 5: p7 (105,45), p8
                    // (95,45).
                    if (Tech.Bahnkorrektur == 4)
                    {
                        if (Tech.Bearbeitungsrichtung == 0)
                        {
                            if (HelixAufAb == true)
                            {
                                p7 = GeradeGedreht((XxLinks + XxRechts) / 2 + WzRadius, YyUnten + WzRadius, XWinkel, RueckZugPkt);
                                p8 = GeradeGedreht((XxLinks + XxRechts) / 2 - WzRadius, YyUnten + WzRadius, XWinkel, RueckZugPkt);
                            }
                            else
                            {
                                p7 = GeradeGedreht(XxLinks + WzRadius, (YyUnten + YyOben) / 2 - WzRadius, XWinkel, RueckZugPkt);
                                p8 = GeradeGedreht(XxLinks + WzRadius, (YyUnten + YyOben) / 2 + WzRadius, XWinkel, RueckZugPkt);
                            }
                            // Inside and outside use opposite af/ag pairs for the same direction,
                            // because the arc lies on the other side of the edge.
                            af = 2;
                            ag = false;
                        }
                        else
                        {
                            if (HelixAufAb == true)
                            {
                                p8 = GeradeGedreht((XxLinks + XxRechts) / 2 + WzRadius, YyUnten + WzRadius, XWinkel, RueckZugPkt);
                                p7 = GeradeGedreht((XxLinks + XxRechts) / 2 - WzRadius, YyUnten + WzRadius, XWinkel, RueckZugPkt);
                            }
                            else
                            {
                                p8 = GeradeGedreht(XxLinks + WzRadius, (YyUnten + YyOben) / 2 - WzRadius, XWinkel, RueckZugPkt);
                                p7 = GeradeGedreht(XxLinks + WzRadius, (YyUnten + YyOben) / 2 + WzRadius, XWinkel, RueckZugPkt);
                            }
                            af = 3;
                            ag = true;
                        }
                    }
                    else
                    {
                        if (Tech.Bearbeitungsrichtung == 0)
                        {
                            if (HelixAufAb == true)
                            {
                                p7 = GeradeGedreht((XxLinks + XxRechts) / 2 + WzRadius, YyUnten - WzRadius, XWinkel, RueckZugPkt);
                                p8 = GeradeGedreht((XxLinks + XxRechts) / 2 - WzRadius, YyUnten - WzRadius, XWinkel, RueckZugPkt);
                            }
                            else
                            {
                                p7 = GeradeGedreht(XxLinks - WzRadius, (YyUnten + YyOben) / 2 - WzRadius, XWinkel, RueckZugPkt);
                                p8 = GeradeGedreht(XxLinks - WzRadius, (YyUnten + YyOben) / 2 + WzRadius, XWinkel, RueckZugPkt);
                            }
                            af = 3;
                            ag = true;
                        }
                        else
                        {
                            if (HelixAufAb == true)
                            {
                                p8 = GeradeGedreht((XxLinks + XxRechts) / 2 + WzRadius, YyUnten - WzRadius, XWinkel, RueckZugPkt);
                                p7 = GeradeGedreht((XxLinks + XxRechts) / 2 - WzRadius, YyUnten - WzRadius, XWinkel, RueckZugPkt);
                            }
                            else
                            {
                                p8 = GeradeGedreht(XxLinks - WzRadius, (YyUnten + YyOben) / 2 - WzRadius, XWinkel, RueckZugPkt);
                                p7 = GeradeGedreht(XxLinks - WzRadius, (YyUnten + YyOben) / 2 + WzRadius, XWinkel, RueckZugPkt);
                            }
                            af = 2;
                            ag = false;
                        }

                    }

                    //Mittelpunkt für Helix
                    p6.X = (p7.X + p8.X) / 2;
                    p6.Y = (p7.Y + p8.Y) / 2;
                    // The arc centre p6 is handed over relative to the arc's start point.
                    // (XMitpunkt, XRechteckBreite) is p6 − p7 for the lead-in, and
                    // (XRechteckLaenge, XWinkel) is p6 − RechteckArray[0] for the lead-out, which
                    // starts where the contour closes. In the example these are (−5, 0) and (0,
                    // 5). XWinkel is overwritten only after the last GeradeGedreht call of type 1.
                    XMitpunkt = p6.X - p7.X;
                    XRechteckBreite = p6.Y - p7.Y;

                    XRechteckLaenge = p6.X - RechteckArray[0].X;
                    XWinkel = p6.Y - RechteckArray[0].Y;
                }
                else
                {
                    // Without arcs the contour starts at the bottom-left corner, and entry 1
                    // repeats entry 0 to fill the six slots.
                    if (Tech.Bearbeitungsrichtung == 0)
                    {
                        RechteckArray[0] = GeradeGedreht(XxLinks, YyUnten, XWinkel, RueckZugPkt);
                        RechteckArray[1] = RechteckArray[0];
                        RechteckArray[2] = GeradeGedreht(XxLinks, YyOben, XWinkel, RueckZugPkt);
                        RechteckArray[3] = GeradeGedreht(XxRechts, YyOben, XWinkel, RueckZugPkt);
                        RechteckArray[4] = GeradeGedreht(XxRechts, YyUnten, XWinkel, RueckZugPkt);
                        RechteckArray[5] = RechteckArray[0];
                    }
                    else
                    {
                        RechteckArray[0] = GeradeGedreht(XxLinks, YyUnten, XWinkel, RueckZugPkt);
                        RechteckArray[1] = RechteckArray[0];
                        RechteckArray[2] = GeradeGedreht(XxRechts, YyUnten, XWinkel, RueckZugPkt);
                        RechteckArray[3] = GeradeGedreht(XxRechts, YyOben, XWinkel, RueckZugPkt);
                        RechteckArray[4] = GeradeGedreht(XxLinks, YyOben, XWinkel, RueckZugPkt);
                        RechteckArray[5] = RechteckArray[0];
                    }

                }

                // Setup order: tool change, spindle, relays and DIN queries, then dosing, then a
                // rapid to the retract height. The Z zero offset call last may change ZCurrentpos
                // through ref.
                CAM.WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
                SpindelChangeStart(Tech, true, writer);
                CAM.RelaisStatusAendern(Tech.RelaisVor, writer);
                CAM.DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                CAM.DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
                ZEilgang(ZCurrentpos, ZAusspannposition, true, Tech.Achsentausch, writer);
                ZNullpunktVersch(ref ZCurrentpos, Tech.ZNullpunktVersch, writer);

                // The first rapid goes to the arc entry p7 when arcs are used, otherwise to the
                // first contour point. pAnfagSpr tracks the last written point and is passed with
                // every later move.
                if (bErweitern == true)
                {
                    PunktArray = p7;
                }
                else
                {
                    PunktArray = RechteckArray[0];
                }

                pAnfagSpr = PunktArray;
                CamUtil.StartpunktInDatei(PunktArray.X, PunktArray.Y, Tech.Achsentausch, writer);
                StopHandbedFraesen_Teilapparat_Nullpunkt(PunktArray.X, PunktArray.Y, ZCurrentpos, Tech, writer);

                // The outer loop runs one pass per U-axis position and always runs at least once.
                // uAnzahl counts down while U_Pos grows by WinkelVersatzU; for example,
                // StartwinkelU 10, WinkelVersatzU 120 and three positions give 10, 130 and 250.
                do //erster Schreibschleife
                {

                    // The U axis is positioned only in the combined turning and milling mode. Even
                    // there, it is positioned only for several positions, or for a single one when
                    // the level number changed.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int)DAT.A.Mode.CADCAM_DrehenUndFraesen)
                    {

                        if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) ||
                            Tech.GesamtAnzahlU > 1)
                        {
                            UAchseInWinkelstellung(Tech.StartwinkelU + U_Pos, Tech.VorschubZ, writer);
                        }
                    }

                    uAnzahl = uAnzahl - 1;
                    CAM.MindermengendosierungAktivieren(writer);
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                    // Each U pass drops to the approach height and restarts the depth sequence at
                    // Startwert.
                    ZEilgang(ZAnfahrLevel, ZAusspannposition, false, Tech.Achsentausch, writer);
                    ZZustellung = Tech.Startwert;

                    //AkkuSTartWert
                    ZAkkuStartWert = ZAnfahrLevel;


                    //Floppy für Z
                    do //zweiter Schreibschleife
                    {

                        // Each pass goes Zustellung deeper but never below Startwert − Tiefe. With
                        // Startwert 0, Tiefe 5 and Zustellung 2 the passes are −2, −4 and −5, and
                        // the loop ends once the depth is within LimitCAM of the final depth.
                        ZZustellung = System.Math.Max(Tech.Startwert - Tech.Tiefe, ZZustellung - Tech.Zustellung);
                        // Without arcs, the tool feeds straight down at the contour start and runs
                        // the closed contour at this depth. It stays down for the next, deeper
                        // pass.
                        if (bErweitern == false)
                        {
                            CamUtil.SchreibeInDateiZZustellung(ZZustellung, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

                            for (int i = 0; i < RechteckArray.Length; i++)
                            {
                                PunktArray = RechteckArray[i];
                                CamUtil.SchreibenInDatei(PunktArray, pAnfagSpr, writer, true, Tech, false);
                                pAnfagSpr = PunktArray;
                            }
                        }
                        else
                        {
                            // With arcs, each depth pass is a separate excursion: move to p7, drop
                            // to the approach height, plunge, arc in, run the contour, arc out to
                            // p8, then rapid back up to ZCurrentpos.
                            PunktArray = p7;
                            CamUtil.SchreibenInDatei(PunktArray, pAnfagSpr, writer, false, Tech, false);
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            ZEilgang(ZAnfahrLevel, ZAusspannposition, false, Tech.Achsentausch, writer);
                            pAnfagSpr = PunktArray;

                            if (bHelixEintauchen == false)
                            {
                                CamUtil.SchreibeInDateiZZustellung(ZZustellung, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                            }
                            else
                            {
                                // The tool is back at the approach height before each pass. From
                                // the second pass on it first feeds down to the previous depth, so
                                // the helix only covers the new step from ZAkkuStartWert to
                                // ZZustellung.
                                if (ZAkkuStartWert != ZAnfahrLevel)
                                {
                                    CamUtil.SchreibeInDateiZZustellung(ZAkkuStartWert, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                                }
                                // The helix is centred on p6 and starts at p7. ag and AchsenTausch
                                // match the arc codes, and the helix offset is recomputed as the
                                // last argument.
                                CamUtil.SchreibeInDateiZZustellungHelixAnAb(p6.X, p6.Y, p7.X, p7.Y, ZAkkuStartWert, ZZustellung, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false, bHelixEintauchen, ag, AchsenTausch, WzRadius * Tech.UeberlappFakEintauchen / 100);
                                ZAkkuStartWert = ZZustellung;
                            }

                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                            // This is the lead-in quarter arc from p7 to the contour start.
                            CamUtil.SchreibeInDateiKreisBogen(writer, af, RechteckArray[0].X, RechteckArray[0].Y, XMitpunkt, XRechteckBreite, AchsenTausch, Tech.Vorschub, false);

                            for (int i = 0; i < RechteckArray.Length; i++)
                            {
                                PunktArray = RechteckArray[i];
                                CamUtil.SchreibenInDatei(PunktArray, pAnfagSpr, writer, true, Tech, false);
                                pAnfagSpr = PunktArray;
                            }

                            // This is the lead-out quarter arc from the closing contour point to
                            // p8; RechteckArray[5] equals RechteckArray[0], so the same offsets
                            // apply.
                            CamUtil.SchreibeInDateiKreisBogen(writer, af, p8.X, p8.Y, XRechteckLaenge, XWinkel, AchsenTausch, Tech.Vorschub, false);
                            pAnfagSpr = p8;
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            ZEilgang(ZCurrentpos, ZAusspannposition, false, Tech.Achsentausch, writer);
                        }

                    } while (System.Math.Abs((Tech.Startwert - Tech.Tiefe) - ZZustellung) > DAT.A.LimitCAM); //zweiter Schreibschleife
                    
                    //Floppy für Z

                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    // After the final depth: path dosing off, depth control off,
                    // Mindermengendosierung off and back to the retract height before the next U
                    // position.
                    CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);

                    CAM.MindermengendosierungDeaktivieren(writer);

                    ZEilgang(ZCurrentpos, ZAusspannposition, false, Tech.Achsentausch, writer);

                    // U_Pos starts at 0, so the first pass uses StartwinkelU unchanged.
                    U_Pos += Tech.WinkelVersatzU;

                } while (uAnzahl > 0);//erster Schreibschleife


            }
            else if (Tech.BearbeitungsTyp == 2) //Tasche
            {
                // Type 2 pocket: unlike type 1, the diameter is checked whatever the value of
                // Bahnkorrektur.
                if (Tech.Werkzeugdurchmesser <= 0)
                {
                    ErrorCode = 165;
                    return;
                }

                double rechtwinkGradAlt;

                // The angle is converted to degrees so that AddWinkelDeg can turn the frame by 90
                // degrees for an upright or square rectangle. It is converted back to radians for
                // GeradeGedreht.
                XWinkel = Re.Winkel1 * 180D / System.Math.PI;

                //switch to longer side
                if (Re.Laenge <= Re.Breite)
                {
                    // After this choice, XRechteckBreite always holds the longer side, laid along
                    // local X, and XRechteckLaenge the shorter side along local Y. For example,
                    // Laenge 40 and Breite 60 give 60 along X after a 90 degree turn.
                    rechtwinkGradAlt = TrigonometrieGeometrie.AddWinkelDeg(XWinkel, 90D);
                    XRechteckBreite = Re.Breite;
                    XRechteckLaenge = Re.Laenge;
                }
                else
                {
                    rechtwinkGradAlt = XWinkel;
                    XRechteckBreite = Re.Laenge;
                    XRechteckLaenge = Re.Breite;
                }

                XWinkel = rechtwinkGradAlt / 180D * System.Math.PI;

                CAM.WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
                SpindelChangeStart(Tech, true, writer);
                CAM.RelaisStatusAendern(Tech.RelaisVor, writer);
                CAM.DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                CAM.DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                CAM.MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                ZEilgang(ZCurrentpos, ZAusspannposition, true, Tech.Achsentausch, writer);

                ZNullpunktVersch(ref ZCurrentpos, Tech.ZNullpunktVersch, writer);
                double XLaengsseite = XRechteckLaenge;
                double dblBearbeitbareLaengsseite;
                // The shorter side must take at least one tool diameter, otherwise error 78 is
                // returned; the setup lines above have already been written at that point.
                if (XLaengsseite < 2 * WzRadius)
                {
                    ErrorCode = 78;
                    return;
                }
                // Half the shorter side, less one radius further down, is the free distance from
                // the centre line to the tool-path edge. For 60 x 40 with diameter 10 it is 20 − 5
                // = 15.
                dblBearbeitbareLaengsseite = XLaengsseite / 2;

                // The pocket rapid height is SichAbstand/10, but at least MinRueckZug, above
                // Startwert.
                double dblRueckVersatz = System.Math.Max((Tech.SichAbstand / 10D), MinRueckZug) + Tech.Startwert;


                double dblAnschnittLauf;
                double dblRestLauf;
                // The step between spiral rings is 1.6 radii for radius 1.5 or more (radius 5
                // gives 8). Smaller tools use the larger of 2·(radius − 0.3) and the radius; for
                // example, radius 1 gives 1.4 and radius 0.5 gives 0.5.
                if (WzRadius < 1.5)
                {
                    dblAnschnittLauf = System.Math.Max(2 * (WzRadius - 0.3), WzRadius);
                }
                else
                {
                    dblAnschnittLauf = 8 * (WzRadius / 5);
                }

                // These are unrotated bounds around the centre. For centre (0,0) and 60 x 40 they
                // are x −30..30 and y −20..20, and −25..25 and −15..15 after the radius correction
                // below.
                XxLinks = RueckZugPkt.X - XRechteckBreite / 2;
                XxRechts = XxLinks + XRechteckBreite;
                YyUnten = RueckZugPkt.Y - XRechteckLaenge / 2;
                YyOben = YyUnten + XRechteckLaenge;

                //Ecke mit WZ-Radius Korrektur
                XxLinks = XxLinks + WzRadius;
                XxRechts = XxRechts - WzRadius;
                YyUnten = YyUnten + WzRadius;
                YyOben = YyOben - WzRadius;
                dblBearbeitbareLaengsseite = dblBearbeitbareLaengsseite - WzRadius;

                //berechnen Startpunkt
                XEnde = XxLinks + dblBearbeitbareLaengsseite;
                YEnde = YyUnten + dblBearbeitbareLaengsseite;

                // The helix only fits if its offset does not exceed the free distance; with radius
                // 5 and factor 50, 2.5 ≤ 15 keeps it.
                if (bHelixEintauchen == true)
                {
                    UeberErweiterung = WzRadius * Tech.UeberlappFakEintauchen / 100;
                    if (UeberErweiterung > dblBearbeitbareLaengsseite)
                    {
                        bHelixEintauchen = false;
                    }

                }

                // p1 is passed to the helix writer in the centre position and p2 in the start
                // position. p2 is p1 shifted by UeberErweiterung along the machine X axis after
                // rotation.
                p1 = GeradeGedreht(XEnde, YEnde, XWinkel, RueckZugPkt);
                CamUtil.StartpunktInDatei(p1.X, p1.Y, Tech.Achsentausch, writer);
                p2 = p1;
                p2.X = p2.X + UeberErweiterung;
                ZAkkuStartWert = ZAnfahrLevel;

                StopHandbedFraesen_Teilapparat_Nullpunkt(p1.X, p1.Y, ZCurrentpos, Tech, writer);

                pAnfagSpr = p1;
                // This is the outer U loop as in type 1, but ZZustellung restarts at Startwert at
                // the top of each pass.
                do
                {

                    ZZustellung = Tech.Startwert;

                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int)DAT.A.Mode.CADCAM_DrehenUndFraesen)
                    {

                        if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) ||
                            Tech.GesamtAnzahlU > 1)
                        {
                            UAchseInWinkelstellung(Tech.StartwinkelU + U_Pos, Tech.VorschubZ, writer);
                        }
                    }

                    uAnzahl = uAnzahl - 1;
                    CAM.MindermengendosierungAktivieren(writer);
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);


                    ZEilgang(dblRueckVersatz, ZAusspannposition, false, Tech.Achsentausch, writer);
                    // The first helix of each U pass starts at ZAnfahrLevel. Later ones start at
                    // the depth just finished, since here the tool stays down between depth steps.
                    ZAkkuStartWert = ZAnfahrLevel;

                    do
                    {

                        // Each depth pass restarts the spiral with the full free distance and ends
                        // back at the start point, so the next plunge or helix again happens at
                        // p1.
                        dblRestLauf = dblBearbeitbareLaengsseite;
                        ZZustellung = System.Math.Max(Tech.Startwert - Tech.Tiefe, ZZustellung - Tech.Zustellung);
                        // The helix path moves to p2, spirals down around p1, then returns to p1,
                        // leaving the tool at the start point.
                        if (bHelixEintauchen == true)
                        {
                            CamUtil.SchreibenInDatei(p2, pAnfagSpr, writer, true, Tech, false);
                            pAnfagSpr = p2;
                            CamUtil.SchreibeInDateiZZustellungHelix(p1.X, p1.Y, p2.X, p2.Y, ZAkkuStartWert, ZZustellung, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false, bHelixEintauchen);
                            CamUtil.SchreibenInDatei(p1, pAnfagSpr, writer, true, Tech, false);
                            pAnfagSpr = p1;
                            ZAkkuStartWert = ZZustellung;
                        }
                        else
                        {
                            CamUtil.SchreibeInDateiZZustellung(ZZustellung, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                        }

                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                        do
                        {

                            // XMitpunkt holds a local Y value here: the row where the ring is
                            // entered, which is revisited when the next ring starts. For direction
                            // 0 in the example, the first row is 15 − 15 = 0, the centre line.
                            if (Tech.Bearbeitungsrichtung == 0)
                            {
                                XMitpunkt = YyOben - dblRestLauf;
                            }
                            else
                            {
                                XMitpunkt = YyUnten + dblRestLauf;
                            }

                            // The remaining distance shrinks by one step and is clamped at 0.
                            // p6/p7 become the left/right and p8/p9 the bottom/top of this ring.
                            // Example: 15 → 7 gives x −18..18, y −8..8; then 7 → 0 gives the full
                            // −25..25, −15..15 and ends the loop.
                            dblRestLauf = System.Math.Max(0, dblRestLauf - dblAnschnittLauf);
                            p6.X = XxLinks + dblRestLauf;
                            p7.X = XxRechts - dblRestLauf;
                            p8.Y = YyUnten + dblRestLauf;
                            p9.Y = YyOben - dblRestLauf;

                            //Kontur außen Ende- An-Abfahren

                            PunktArray = CAM.GeradeGedreht(p7.X, XMitpunkt, XWinkel, RueckZugPkt);
                            // Each ring is walked from the entry row to the right edge, then to
                            // one corner, across, and up the left side. For direction 0 the first
                            // ring is (18,0), (18,−8), (−18,−8), (−18,8); the next ring is entered
                            // at row 8.
                            CamUtil.SchreibenInDatei(PunktArray, pAnfagSpr, writer, true, Tech, false);
                            pAnfagSpr = PunktArray;

                            //GRundfläche weiter
                            if (Tech.Bearbeitungsrichtung == 0)
                            {
                                PunktArray = CAM.GeradeGedreht(p7.X, p8.Y, XWinkel, RueckZugPkt);
                            }
                            else
                            {
                                // Re.Mittelpunkt is the value RueckZugPkt was assigned from at the
                                // start.
                                PunktArray = CAM.GeradeGedreht(p7.X, p9.Y, XWinkel, Re.Mittelpunkt);
                            }

                            CamUtil.SchreibenInDatei(PunktArray, pAnfagSpr, writer, true, Tech, false);
                            pAnfagSpr = PunktArray;

                            if (Tech.Bearbeitungsrichtung == 0)
                            {
                                PunktArray = CAM.GeradeGedreht(p6.X, p8.Y, XWinkel, RueckZugPkt);
                            }
                            else
                            {
                                PunktArray = CAM.GeradeGedreht(p6.X, p9.Y, XWinkel, RueckZugPkt);
                            }

                            CamUtil.SchreibenInDatei(PunktArray, pAnfagSpr, writer, true, Tech, false);
                            pAnfagSpr = PunktArray;

                            if (Tech.Bearbeitungsrichtung == 0)
                            {
                                PunktArray = CAM.GeradeGedreht(p6.X, p9.Y, XWinkel, RueckZugPkt);
                            }
                            else
                            {
                                PunktArray = CAM.GeradeGedreht(p6.X, p8.Y, XWinkel, RueckZugPkt);
                            }

                            CamUtil.SchreibenInDatei(PunktArray, pAnfagSpr, writer, true, Tech, false);
                            pAnfagSpr = PunktArray;

                        } while (dblRestLauf > 0);

                        //außenkontur rest

                        if (Tech.Bearbeitungsrichtung == 0)
                        {
                            // These moves close the outermost ring: the last corner, back along
                            // the right side to the entry row, then straight to the start point.
                            // For direction 0 in the example: (25,15), (25,8), (−10,0).
                            PunktArray = CAM.GeradeGedreht(p7.X, p9.Y, XWinkel, RueckZugPkt);
                        }
                        else
                        {
                            PunktArray = CAM.GeradeGedreht(p7.X, p8.Y, XWinkel, RueckZugPkt);
                        }

                        CamUtil.SchreibenInDatei(PunktArray, pAnfagSpr, writer, true, Tech, false);
                        pAnfagSpr = PunktArray;
                        PunktArray = CAM.GeradeGedreht(p7.X, XMitpunkt, XWinkel, RueckZugPkt);

                        CamUtil.SchreibenInDatei(PunktArray, pAnfagSpr, writer, true, Tech, false);
                        pAnfagSpr = PunktArray;
                        PunktArray = CAM.GeradeGedreht(XEnde, YEnde, XWinkel, RueckZugPkt);
                        CamUtil.SchreibenInDatei(PunktArray, pAnfagSpr, writer, true, Tech, false);
                        pAnfagSpr = PunktArray;

                    } while (System.Math.Abs((Tech.Startwert - Tech.Tiefe) - ZZustellung) > DAT.A.LimitCAM);

                    // After the final depth, the same shutdown as in type 1 runs before the next U
                    // position.
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                    CAM.MindermengendosierungDeaktivieren(writer);

                    ZEilgang(ZCurrentpos, ZAusspannposition, false, Tech.Achsentausch, writer);

                    U_Pos += Tech.WinkelVersatzU;

                } while (uAnzahl > 0);




            }


            // Error returns skip these closing lines. A BearbeitungsTyp other than 1 or 2 writes
            // only these lines and the Z reset below.
            CAM.RelaisStatusAendern(Tech.RelaisNach, writer);
            CAM.DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            CAM.DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);

            // This pairs with the ZNullpunktVersch call written in either branch.
            ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);

        }

    }
}
