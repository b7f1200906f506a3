/*
 * Writes machine program lines to a StreamWriter for a circle feature. It handles two
 * BearbeitungsTyp values. Type 1 runs the tool once around the circle per depth level, optionally
 * offset by the tool radius inside or outside, with arc lead-in and lead-out. Type 2 clears the
 * disc in concentric rings starting at the centre. Both types share the same frame: setup lines,
 * an outer loop over U passes (GBearb), an inner loop that lowers Z by Zustellung until Startwert
 * − Tiefe, a retract to ZUs after each pass, and closing relay, DIN and Z-zero-shift lines. Every
 * error return happens before any line is written, and shared state in DAT.A (UAchseInRot,
 * LimitCAM, File_Data) is read and partly changed along the way.
 */
using STRUDAT;
using STRUDAT.Strukturen;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
namespace CM_M
{
    public partial class CAM
    {

        /// <summary>
        /// ErrorCode is only assigned on failure (352, 165, 78, 130) and never cleared here, so a
        /// caller that reuses the variable must reset it to see whether this call failed.
        /// </summary>
        public static void Kreis(KREISUNDBOGEN Kreis, TECHNOLOGIE Tech, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            // When both flags are set, the circle returned by KreisBogenBerechnen replaces the
            // parameter for all geometry below.
            if (DAT.A.MitMassstab && DAT.A.SimulationRun) { Kreis = MAGL.TrigonometrieGeometrie.KreisBogenBerechnen(Kreis); }

            // Bit 0x100 hands the whole feature to Kreis_Aufmass and returns, so none of the lines
            // below are written, not even the closing relay and Z-zero-shift lines at the end of
            // this method.
            if ((DAT.A.CustSet.FeatureFlag & 0x100) == 0x100)
            {
                Kreis_Aufmass(Kreis, Tech, writer, ZAusspannposition, ref ErrorCode);
                return;
            }

            // R is the radius of the tool-centre path, RR the tool radius, ZUs the retract height
            // and ZUe the approach height. KreisZust is the current depth and Winkel the
            // accumulated U offset.
            double ZUs, ZUe, R, RR, DHebelL, DHebelN, StepOver, RadiusAkt, DrehDInPkt = 0, KreisZust = 0;
            double Winkel = 0, ZAbsolut = 0, DPunkOff = 0, DPunkNach = 0, StempelID = 0;
            int DirClock, DU, GBearb, ANzahl, RZuRiOfs = 0;
            bool NegOk = false;
            bool TauOk = false;
            bool RetDirOF = false;
            double ux = 0d, uy = 0d;
            PUNKT Pr6, Pr8, zm1, CRueckZug, Pr7;
            Pr6 = default(PUNKT);
            Pr8 = default(PUNKT);
            zm1 = default(PUNKT);
            CRueckZug = default(PUNKT);
            Pr7 = default(PUNKT);

            // A zero or negative feed, or a missing depth step with a positive depth, would produce
            // motion lines the machine cannot run, so the method stops before any line is written.
            if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0 || (Tech.Zustellung <= 0 && Tech.Tiefe > 0))
            {
                ErrorCode = 352;
                return;
            }

            KREISUNDBOGEN TKreis;
            TKreis = Kreis;
            R = TKreis.Radius;
            if (Tech.HelixEintauchen) { NegOk = true; }
            // Both heights are measured from Startwert; SichAbstand is scaled by 1/10, so
            // Startwert 0 and SichAbstand 20 give ZUe = 2, while ZUs uses the global
            // AktSichAbstand unscaled.
            ZUs = DAT.A.AktSichAbstand + Tech.Startwert;
            ZUe = Tech.SichAbstand / 10.0 + Tech.Startwert;
            RR = Tech.Werkzeugdurchmesser / 2.0;
            // DirClock (2 or 3) is the direction code passed to every full-circle write.
            if (Tech.Bearbeitungsrichtung == 0) { DirClock = 2; }
            else { DirClock = 3; }
            // DU is passed to every arc and helix write; it is 2 normally and 0 when Achsentausch
            // is set.
            if (!Tech.Achsentausch) { DU = 2; }
            else { DU = 0; }
            GBearb = Tech.GesamtAnzahlU;
            // A pass count of 0 is run as one pass. Tech.GesamtAnzahlU is raised as well so the
            // later U-axis checks (== 1, > 1) see the same count as GBearb.
            if (GBearb == 0)
            {
                GBearb += 1;
                Tech.GesamtAnzahlU += 1;
            }

            if (Tech.BearbeitungsTyp == 1)//Nut + DX / + DY
            {
                // Mode 4 moves the path inward by the tool radius. A radius smaller than RR fails
                // with 78; a radius exactly equal to RR leaves R = 0, which takes the plunge-only
                // branch further down.
                if (Tech.Bahnkorrektur == 4)
                {
                    if (Tech.Werkzeugdurchmesser <= 0) { ErrorCode = 165; return; }
                    R = TKreis.Radius - RR;
                    if (TKreis.Radius < RR) { ErrorCode = 78; return; }
                    TKreis.Endpunkt.X = System.Math.Cos(TKreis.Endwinkel) * R + TKreis.M.X;
                    TKreis.Endpunkt.Y = System.Math.Sin(TKreis.Endwinkel) * R + TKreis.M.Y;
                    // Lead arcs are built only when R > RR, since their centre lies RR further
                    // inward than the path.
                    if (Tech.AnAbfahren && (R > RR))
                    {
                        TauOk = true;
                        if (DirClock == 2)
                        {
                            // Before rotation the points are (M.X+R−RR, M.Y±RR); with M=(0,0),
                            // radius 10 and RR 3, R is 7, giving (4,3) and (4,−3). Their midpoint
                            // (4,0) lies exactly RR from both points and from the path point
                            // (7,0), so the lead arcs have radius RR. Which point is Pr6 (lead-in)
                            // depends on DirClock.
                            Pr6 = MAGL.TrigonometrieGeometrie.DrehePunkt(TKreis.Endwinkel, TKreis.M.X + (R - RR), TKreis.M.Y + RR, 0, TKreis.M);
                            Pr8 = MAGL.TrigonometrieGeometrie.DrehePunkt(TKreis.Endwinkel, TKreis.M.X + (R - RR), TKreis.M.Y - RR, 0, TKreis.M);
                        }
                        else
                        {
                            Pr8 = MAGL.TrigonometrieGeometrie.DrehePunkt(TKreis.Endwinkel, TKreis.M.X + (R - RR), TKreis.M.Y + RR, 0, TKreis.M);
                            Pr6 = MAGL.TrigonometrieGeometrie.DrehePunkt(TKreis.Endwinkel, TKreis.M.X + (R - RR), TKreis.M.Y - RR, 0, TKreis.M);
                        }
                        // Inside the circle the lead arcs turn the same way as the main circle.
                        RZuRiOfs = DirClock;
                        CRueckZug.X = (Pr6.X + Pr8.X) / 2;
                        CRueckZug.Y = (Pr6.Y + Pr8.Y) / 2;
                        DPunkOff = CRueckZug.X - Pr6.X;
                        DPunkNach = CRueckZug.Y - Pr6.Y;
                        ux = CRueckZug.X - TKreis.Endpunkt.X;
                        uy = CRueckZug.Y - TKreis.Endpunkt.Y;
                    }
                }
                else if (Tech.Bahnkorrektur == 5)
                {
                    if (Tech.Werkzeugdurchmesser <= 0) { ErrorCode = 165; return; }
                    // Mode 5 moves the path outward by RR. R can't fall below RR here, so no
                    // radius check or R > RR condition is needed for the lead arcs.
                    R = TKreis.Radius + RR;
                    TKreis.Endpunkt.X = System.Math.Cos(TKreis.Endwinkel) * R + TKreis.M.X;
                    TKreis.Endpunkt.Y = System.Math.Sin(TKreis.Endwinkel) * R + TKreis.M.Y;
                    if (Tech.AnAbfahren)
                    {
                        TauOk = true;
                        if (DirClock == 2)
                        {
                            // Here the points lie at R+RR, so the lead-arc centre sits RR outside
                            // the path.
                            Pr6 = MAGL.TrigonometrieGeometrie.DrehePunkt(TKreis.Endwinkel, TKreis.M.X + (R + RR), TKreis.M.Y + RR, 0, TKreis.M);
                            Pr8 = MAGL.TrigonometrieGeometrie.DrehePunkt(TKreis.Endwinkel, TKreis.M.X + (R + RR), TKreis.M.Y - RR, 0, TKreis.M);
                            // Outside the circle the lead arcs turn against DirClock, so RZuRiOfs
                            // takes the other code.
                            RZuRiOfs = 3;
                        }
                        else
                        {
                            Pr8 = MAGL.TrigonometrieGeometrie.DrehePunkt(TKreis.Endwinkel, TKreis.M.X + (R + RR), TKreis.M.Y + RR, 0, TKreis.M);
                            Pr6 = MAGL.TrigonometrieGeometrie.DrehePunkt(TKreis.Endwinkel, TKreis.M.X + (R + RR), TKreis.M.Y - RR, 0, TKreis.M);
                            RZuRiOfs = 2;
                        }
                        CRueckZug.X = (Pr6.X + Pr8.X) / 2;
                        CRueckZug.Y = (Pr6.Y + Pr8.Y) / 2;
                        DPunkOff = CRueckZug.X - Pr6.X;
                        DPunkNach = CRueckZug.Y - Pr6.Y;
                        ux = CRueckZug.X - TKreis.Endpunkt.X;
                        uy = CRueckZug.Y - TKreis.Endpunkt.Y;
                    }
                }

                // With helix plunging, ZAbsolut starts at ZUe. RetDirOF is derived from RZuRiOfs,
                // which stays 0 when no lead arcs were built, so in that case RetDirOF is true.
                if (NegOk)
                {
                    ZAbsolut = ZUe;
                    if (RZuRiOfs == 2)
                    {
                        RetDirOF = false;// 'Bei Helix an Fast würde Tool einen winig einschneiden wegen Richtung
                    }
                    else
                    {
                        RetDirOF = true;
                    }
                }

                // DHebelL/DHebelN is the vector from the start point to the centre, used as the
                // full circle's centre offset; e.g. M=(0,0) and start (7,0) give (−7,0).
                TKreis.Startpunkt = TKreis.Endpunkt;
                DHebelL = TKreis.M.X - TKreis.Startpunkt.X;
                DHebelN = TKreis.M.Y - TKreis.Startpunkt.Y;

                // This setup sequence is written once per feature, before the first U pass.
                WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
                SpindelChangeStart(Tech, true, writer);
                RelaisStatusAendern(Tech.RelaisVor, writer);
                DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                ZEilgang(ZUs, ZAusspannposition, true, Tech.Achsentausch, writer);
                // ZNullpunktVersch takes ZUs by ref, and every later retract uses whatever value
                // it leaves.
                ZNullpunktVersch(ref ZUs, Tech.ZNullpunktVersch, writer);

                // Without lead arcs the tool is positioned on the circle itself, otherwise on the
                // lead-in point Pr6. Pr7 and zm1 hold the current and previous point for
                // SchreibenInDatei.
                if (TauOk == false)
                {
                    CamUtil.StartpunktInDatei(TKreis.Startpunkt.X, TKreis.Startpunkt.Y, Tech.Achsentausch, writer);
                    StopHandbedFraesen_Teilapparat_Nullpunkt(TKreis.Startpunkt.X, TKreis.Startpunkt.Y, ZUs, Tech, writer);
                    Pr7 = TKreis.Startpunkt;
                    zm1 = TKreis.Startpunkt;
                }
                else
                {
                    CamUtil.StartpunktInDatei(Pr6.X, Pr6.Y, Tech.Achsentausch, writer);
                    StopHandbedFraesen_Teilapparat_Nullpunkt(Pr6.X, Pr6.Y, ZUs, Tech, writer);
                    Pr7 = Pr6;
                    zm1 = Pr6;
                }
                // R > 0 cuts the circle; otherwise the tool only plunges at the start point.
                if (R > 0)
                {
                    do
                    {
                        KreisZust = Tech.Startwert;
                        // In Betriebsmode 3 the U axis is turned before each pass when there are
                        // several passes, and for a single pass only when the layer changed since
                        // the last feature.
                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                        {
                            if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                            {
                                UAchseInWinkelstellung(Tech.StartwinkelU + Winkel, Tech.VorschubZ, writer);
                            }
                        }

                        // GBearb is decremented at the start of each pass, so the loop runs
                        // exactly GBearb times.
                        GBearb--;
                        MindermengendosierungAktivieren(writer);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        ZEilgang(ZUe, ZAusspannposition, false, Tech.Achsentausch, writer);
                        // Resetting ZAbsolut means the first helix of every U pass starts from the
                        // approach height.
                        ZAbsolut = ZUe;
                        do
                        {
                            // The depth steps down by Zustellung and is clamped at the final
                            // depth. Startwert 0, Tiefe 5 and Zustellung 2 give −2, −4, −5, and
                            // the loop ends once the depth is within LimitCAM of −5. With Tiefe 0,
                            // one level at Startwert is cut.
                            KreisZust = System.Math.Max(Tech.Startwert - Tech.Tiefe, KreisZust - Tech.Zustellung);
                            if (TauOk == false)
                            {
                                CamUtil.SchreibeInDateiZZustellung(KreisZust, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                // The same centre offset is used at every depth, because the start
                                // point does not move.
                                CamUtil.SchreibeInDateiKreis(writer, DirClock, DHebelL, DHebelN, DU, Tech.Vorschub, false);//  'Start und Endepunkt gleich
                            }
                            else
                            {
                                // With lead arcs, each level first moves from the previous
                                // lead-out end (zm1) back to Pr6 and drops to ZUe, because the
                                // previous level ended at ZUs.
                                Pr7 = Pr6;
                                CamUtil.SchreibenInDatei(Pr7, zm1, writer, false, Tech, false);
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                                ZEilgang(ZUe, ZAusspannposition, false, Tech.Achsentausch, writer);
                                zm1 = Pr7;
                                if (NegOk == false)
                                {
                                    CamUtil.SchreibeInDateiZZustellung(KreisZust, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                                }
                                else
                                {
                                    // From the second level on, the tool feeds straight down to
                                    // the previous depth first, so the helix only covers the new
                                    // step; on the first level ZAbsolut still equals ZUe.
                                    if (ZAbsolut != ZUe)
                                    {
                                        CamUtil.SchreibeInDateiZZustellung(ZAbsolut, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                                    }
                                    // The helix runs around CRueckZug starting at Pr6, from
                                    // ZAbsolut down to KreisZust. Its last argument scales RR by
                                    // UeberlappFakEintauchen percent, e.g. RR 3 at 50 gives 1.5.
                                    CamUtil.SchreibeInDateiZZustellungHelixAnAb(CRueckZug.X, CRueckZug.Y, Pr6.X, Pr6.Y, ZAbsolut, KreisZust, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false, NegOk, RetDirOF, DU, RR * Tech.UeberlappFakEintauchen / 100);
                                    ZAbsolut = KreisZust;
                                }
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                // Lead-in arc to the path point, full circle, then lead-out arc to
                                // Pr8; all three share the direction and centre rules set up
                                // above.
                                CamUtil.SchreibeInDateiKreisBogen(writer, RZuRiOfs, TKreis.Endpunkt.X, TKreis.Endpunkt.Y, DPunkOff, DPunkNach, DU, Tech.Vorschub, false);
                                CamUtil.SchreibeInDateiKreis(writer, DirClock, DHebelL, DHebelN, DU, Tech.Vorschub, false);
                                CamUtil.SchreibeInDateiKreisBogen(writer, RZuRiOfs, Pr8.X, Pr8.Y, ux, uy, DU, Tech.Vorschub, false);//#124333
                                zm1 = Pr8;
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                                // Every level ends at ZUs, so the lead-in and lead-out are
                                // repeated at each depth.
                                ZEilgang(ZUs, ZAusspannposition, false, Tech.Achsentausch, writer);
                            }
                        } while (System.Math.Abs((Tech.Startwert - Tech.Tiefe) - KreisZust) > DAT.A.LimitCAM);

                        // After the last level, depth control is switched off, the tool retracts,
                        // and Winkel advances by WinkelVersatzU for the next U pass.
                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        ZEilgang(ZUs, ZAusspannposition, false, Tech.Achsentausch, writer);
                        Winkel = Winkel + Tech.WinkelVersatzU;
                        MindermengendosierungDeaktivieren(writer);
                    } while (GBearb > 0);
                }
                else
                {
                    // With no radius to cut, each level is only a plunge at the current position.
                    do
                    {
                        KreisZust = Tech.Startwert;
                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                        {
                            if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                            {
                                // UAchseInRot is shared state; the G76 U0 line is written once and
                                // the flag cleared, so later passes and features skip it until
                                // something sets it again.
                                if (DAT.A.UAchseInRot == true)
                                {
                                    writer.WriteLine("G76 U0");
                                    DAT.A.UAchseInRot = false;
                                }
                                // The U target is absolute, StartwinkelU plus the accumulated
                                // Winkel, fed at VorschubZ.
                                writer.WriteLine("G01 U" + KOSY_UTILS.StringUtils.DoubleInString(Tech.StartwinkelU + Winkel) + " F" + KOSY_UTILS.StringUtils.DoubleInString(Tech.VorschubZ));
                            }
                        }

                        GBearb--;
                        MindermengendosierungAktivieren(writer);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        ZEilgang(ZUe, ZAusspannposition, false, Tech.Achsentausch, writer);
                        do
                        {
                            KreisZust = System.Math.Max(Tech.Startwert - Tech.Tiefe, KreisZust - Tech.Zustellung);
                            // Helix mode moves out to M.X + StempelID, spirals around M down to
                            // KreisZust, then moves back to M.X.
                            if (NegOk == true)
                            {
                                // 'helix oder SR gibt in diesem Falle nur Z-Achsenspiegelung
                                Pr7.X = TKreis.M.X + StempelID;
                                CamUtil.SchreibenInDatei(Pr7, zm1, writer, true, Tech, false);
                                zm1 = Pr7;
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                                CamUtil.SchreibeInDateiZZustellungHelix(TKreis.M.X, TKreis.M.Y, TKreis.M.X + StempelID, TKreis.M.Y, Pr7.Z, KreisZust, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false, NegOk);
                                Pr7.X = TKreis.M.X;
                                CamUtil.SchreibenInDatei(Pr7, zm1, writer, true, Tech, false);
                                zm1 = Pr7;
                            }
                            else
                            {

                                CamUtil.SchreibeInDateiZZustellung(KreisZust, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                            }
                            // Recording the reached depth in Pr7.Z lets the next helix start from
                            // it.
                            Pr7.Z = KreisZust;
                            zm1 = Pr7;
                        } while (System.Math.Abs((Tech.Startwert - Tech.Tiefe) - KreisZust) > DAT.A.LimitCAM);

                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        ZEilgang(ZUs, ZAusspannposition, false, Tech.Achsentausch, writer);
                        Winkel = Winkel + Tech.WinkelVersatzU;
                        MindermengendosierungDeaktivieren(writer);
                    } while (GBearb > 0);
                }
            }
            else if (Tech.BearbeitungsTyp == 2)//Kreisfraesen
            {
                PUNKT TPunkt;

                // A tool larger than the circle fails with 130, so R below is never negative.
                if (Tech.Werkzeugdurchmesser <= 0) { ErrorCode = 165; return; }
                if (TKreis.Radius < RR) { ErrorCode = 130; return; }
                System.Math.Max(Tech.SichAbstand / 10, MinRueckZug);

                // StepOver is never smaller than RR: RR 5 gives max(9.4, 5) = 9.4, and RR 0.5
                // gives max(0.4, 0.5) = 0.5.
                StepOver = System.Math.Max(2 * (RR - 0.3), RR);

                // R is the outermost ring radius for the tool centre.
                R = TKreis.Radius - RR;
                RadiusAkt = R;
                if (NegOk)
                {
                    // StempelID is the helix radius. Helix plunging is dropped when it would not
                    // fit within R.
                    StempelID = RR * Tech.UeberlappFakEintauchen / 100;
                    if (StempelID > R) { NegOk = false; }
                }

                WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
                SpindelChangeStart(Tech, true, writer);
                RelaisStatusAendern(Tech.RelaisVor, writer);
                DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                ZEilgang(ZUs, ZAusspannposition, true, Tech.Achsentausch, writer);
                ZNullpunktVersch(ref ZUs, Tech.ZNullpunktVersch, writer);
                // Cutting starts at the centre. Pr6 and Pr8 hold the current and previous point,
                // and Pr6.Z carries the current height.
                CamUtil.StartpunktInDatei(TKreis.M.X, TKreis.M.Y, Tech.Achsentausch, writer);
                Pr6.X = TKreis.M.X;
                Pr6.Y = TKreis.M.Y;
                Pr8 = Pr6;
                StopHandbedFraesen_Teilapparat_Nullpunkt(TKreis.M.X, TKreis.M.Y, ZUs, Tech, writer);

                Pr6.Z = ZUe;
                Pr8 = Pr6;
                // ANzahl is the number of whole steps in R. If the remainder exceeds 0.1, the
                // start is moved one step back so the first ring takes the remainder. Radius 20
                // and RR 5 give R 15, StepOver 9.4, ANzahl 1 and remainder 5.6, so DrehDInPkt is
                // −3.8 and the rings are 5.6 and 15. R 18.8 gives remainder 0 and rings 9.4 and
                // 18.8.
                ANzahl = (int)(R / StepOver);
                DrehDInPkt = 0;
                if (ANzahl > 0)
                {
                    DrehDInPkt = RadiusAkt - ANzahl * StepOver;
                    if (DrehDInPkt > 0)
                    {
                        if (DrehDInPkt > 0.1) { DrehDInPkt = DrehDInPkt - StepOver; }

                    }
                    else
                    {
                        DrehDInPkt = 0;
                    }
                }
                RadiusAkt = DrehDInPkt;
                // R is 0 here only when the circle radius equals RR exactly; then the tool only
                // plunges at the centre.
                if (R > 0)
                {
                    do
                    {
                        KreisZust = Tech.Startwert;

                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                        {
                            if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                            {
                                if (DAT.A.UAchseInRot == true)
                                {
                                    writer.WriteLine("G76 U0");
                                    DAT.A.UAchseInRot = false;
                                }
                                writer.WriteLine("G01 U" + KOSY_UTILS.StringUtils.DoubleInString(Tech.StartwinkelU + Winkel) + " F" + KOSY_UTILS.StringUtils.DoubleInString(Tech.VorschubZ));
                            }
                        }



                        GBearb--;
                        MindermengendosierungAktivieren(writer);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        ZEilgang(ZUe, ZAusspannposition, false, Tech.Achsentausch, writer);
                        // Z is reset to ZUe each pass so the first helix starts from the approach
                        // height.
                        Pr6.Z = ZUe; Pr8 = Pr6;
                        do
                        {
                            KreisZust = System.Math.Max(Tech.Startwert - Tech.Tiefe, KreisZust - Tech.Zustellung);
                            if (NegOk == true)	// 'helix oder SR gibt in diesem Falle nur Z-Achsenspiegelung
                            {
                                Pr6.X = TKreis.M.X + StempelID;
                                CamUtil.SchreibenInDatei(Pr6, Pr8, writer, true, Tech, false);
                                Pr8 = Pr6;

                                CamUtil.SchreibeInDateiZZustellungHelix(TKreis.M.X, TKreis.M.Y, TKreis.M.X + StempelID, TKreis.M.Y, Pr6.Z, KreisZust, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false, NegOk);

                                Pr6.X = TKreis.M.X;
                                CamUtil.SchreibenInDatei(Pr6, Pr8, writer, true, Tech, false);
                                Pr8 = Pr6;
                            }
                            else
                            {
                                CamUtil.SchreibeInDateiZZustellung(KreisZust, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                            }
                            Pr6.Z = KreisZust;
                            Pr8 = Pr6;
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                            // Each level restarts the ring sequence from DrehDInPkt.
                            RadiusAkt = DrehDInPkt;
                            do
                            {
                                // Each ring grows by StepOver and is clamped to R; the loop stops
                                // once the outer ring R has been cut.
                                RadiusAkt = System.Math.Min(R, RadiusAkt + StepOver);
                                TPunkt.X = TKreis.M.X + RadiusAkt;
                                TPunkt.Y = TKreis.M.Y;
                                // With the ring point on the +X side of M, the centre offset is
                                // (−RadiusAkt, 0).
                                DHebelL = TKreis.M.X - TPunkt.X;
                                DHebelN = TKreis.M.Y - TPunkt.Y;
                                // TauOk is reused here: the feed move to the ring point is always
                                // written, but the full circle only when PruefeIJ accepts the
                                // offsets.
                                TauOk = PruefeIJ(DHebelL, DHebelN);
                                Pr6.X = TPunkt.X;
                                CamUtil.SchreibenInDatei(Pr6, Pr8, writer, true, Tech, false);
                                Pr8 = Pr6;
                                if (TauOk)
                                {
                                    Pr6.X = TPunkt.X;
                                    Pr6.Y = TPunkt.Y;
                                    CamUtil.SchreibeInDateiKreis(writer, DirClock, DHebelL, DHebelN, DU, Tech.Vorschub, false);
                                    Pr8 = Pr6;
                                }
                            } while ((R - RadiusAkt) > 0);

                            // The tool returns to the centre only when another level follows;
                            // after the final level it stays on the outer ring and retracts from
                            // there.
                            if (System.Math.Abs((Tech.Startwert - Tech.Tiefe) - KreisZust) > DAT.A.LimitCAM)
                            {
                                Pr6.X = TKreis.M.X;
                                CamUtil.SchreibenInDatei(Pr6, Pr8, writer, true, Tech, false);
                                Pr8 = Pr6;
                            }
                        } while (System.Math.Abs((Tech.Startwert - Tech.Tiefe) - KreisZust) > DAT.A.LimitCAM);
                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        ZEilgang(ZUs, ZAusspannposition, false, Tech.Achsentausch, writer);

                        Winkel = Winkel + Tech.WinkelVersatzU;
                        MindermengendosierungDeaktivieren(writer);
                    } while (GBearb > 0);
                }
                else //#124335
                {
                    // Same level loop as above but without rings; each level is a plunge at the
                    // centre.
                    do
                    {
                        KreisZust = Tech.Startwert;

                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                        {
                            if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                            {
                                if (DAT.A.UAchseInRot == true)
                                {
                                    writer.WriteLine("G76 U0");
                                    DAT.A.UAchseInRot = false;
                                }
                                writer.WriteLine("G01 U" + KOSY_UTILS.StringUtils.DoubleInString(Tech.StartwinkelU + Winkel) + " F" + KOSY_UTILS.StringUtils.DoubleInString(Tech.VorschubZ));
                            }
                        }
                        GBearb--;
                        MindermengendosierungAktivieren(writer);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        ZEilgang(ZUe, ZAusspannposition, false, Tech.Achsentausch, writer);
                        Pr6.Z = ZUe; Pr8 = Pr6;
                        do
                        {
                            KreisZust = System.Math.Max(Tech.Startwert - Tech.Tiefe, KreisZust - Tech.Zustellung);
                            if (NegOk == true)
                            {
                                // 'helix oder SR gibt in diesem Falle nur Z-Achsenspiegelung
                                Pr6.X = TKreis.M.X + StempelID;
                                CamUtil.SchreibenInDatei(Pr6, Pr8, writer, true, Tech, false);
                                Pr8 = Pr6;
                                CamUtil.SchreibeInDateiZZustellungHelix(TKreis.M.X, TKreis.M.Y, TKreis.M.X + StempelID, TKreis.M.Y, Pr6.Z, KreisZust, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false, NegOk);
                                Pr6.X = TKreis.M.X;
                                CamUtil.SchreibenInDatei(Pr6, Pr8, writer, true, Tech, false);
                                Pr8 = Pr6;
                            }
                            else
                            {
                                CamUtil.SchreibeInDateiZZustellung(KreisZust, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                            }
                            Pr6.Z = KreisZust;
                            Pr8 = Pr6;
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                        } while (System.Math.Abs((Tech.Startwert - Tech.Tiefe) - KreisZust) > DAT.A.LimitCAM);
                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                        ZEilgang(ZUs, ZAusspannposition, false, Tech.Achsentausch, writer);
                        Winkel = Winkel + Tech.WinkelVersatzU;
                        MindermengendosierungDeaktivieren(writer);
                    } while (GBearb > 0);
                }
            }

            // These closing lines are also written when BearbeitungsTyp is neither 1 nor 2. They
            // are skipped after any early error return and on the Kreis_Aufmass path.
            RelaisStatusAendern(Tech.RelaisNach, writer);
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
            ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);

        }

    }
}
