/*
 * Writes the machining program for one rectangle to a StreamWriter: an outer contour
 * (BearbeitungsTyp 1) or an inner pocket cleared in rectangular rings that grow from the centre
 * line out to the wall (BearbeitungsTyp 2), with an optional finishing pass. Corner points are
 * worked out in an unrotated frame around Re.Mittelpunkt and turned into machine points by
 * GeradeGedreht. Each move is then written through the CamUtil helpers and the CAM members for
 * tool change, relays, DIN queries, minimum-quantity dosing and Z rapids. Every variant nests the
 * same loops: one pass per U-axis position (Tech.GesamtAnzahlU), a depth loop that steps down by
 * Tech.Zustellung to the final depth, and the path for one depth. PunktE carries the last written
 * point into each SchreibenInDatei call. Errors set ErrorCode and return at once, so the closing
 * relay, DIN and zero-point lines are then not written.
 */
using STRUDAT.Strukturen;
using System;
using System.IO;
using System.Linq;

namespace CM_M
{
    public partial class CAM
   {
      /// <summary>
      /// ErrorCode is assigned only on the error paths and is otherwise left as the caller passed
      /// it. The method writes to Re.Laenge, Re.Breite, Tech.GesamtAnzahlU and Tech.Tiefe, so
      /// whether callers see those changes depends on whether RECHTECK and TECHNOLOGIE are value or
      /// reference types.
      /// </summary>
      public static void Rechteck_Aufmass_unrevised(RECHTECK Re, TECHNOLOGIE Tech, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
      {
         // Both the XY feed and the Z feed must be positive. Otherwise the method returns before
         // anything has been written to the stream.
         if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0)
         {
            ErrorCode = (int)DAT.ERROR.VorschubNull;
            return;
         }
         double Startposition = 0, Tiefenversatz, Zeilenabstand, Schrittweite,
                Zustellung, Tiefe = 0, y_Kante1, x_Kante1, y_Kante2, x_Kante2, fx = 0, fy = 0, b;
         double WinkelDeg = 0, Laenge, Breite, Rueckzug, Betr2, StartX, StartY, x_Innen2, y_Innen1, y_Innen2;
         int Anzahl, AnzKreispunkte = 0, bnke = 2;
         double Betr = 0, BetrLetzt = 0, TiefeLetzt = 0;
         bool Bogenanfahren = false, BogenAnfahren = false, Helix = false;
         double EinsUeberlappungInk = 0;
         PUNKT PunktA = default(PUNKT), PunktAnfahren = default(PUNKT), PunktE = default(PUNKT), PunktMitte,
               PunktBogenStart = default(PUNKT), PunktBogenEnde = default(PUNKT), PunktBogenMitte = default(PUNKT);
         // Closed contour for BearbeitungsTyp 1: the start point, four corners and the start point
         // again. The loops always walk all six entries.
         PUNKT[] Kontur = new PUNKT[6];
         // Punkte der Rechteck 
         b = DAT.A.AktSichAbstand + Tech.Startwert;
         // Approach height just above the work. Plunges and helices start here, and it also marks
         // the first depth pass in the helix logic (TiefeLetzt == Zeilenabstand).
         Zeilenabstand = (Tech.SichAbstand / 10.0) + Tech.Startwert;
         PunktMitte = Re.Mittelpunkt;
         // Tool radius. It is the offset for radius compensation, arc approach points, pocket
         // boundaries and the helix overlap.
         Schrittweite = Tech.Werkzeugdurchmesser / 2;
         Helix = Tech.HelixEintauchen;
         // bnke is only passed on to the arc and helix writers: 2 without axis swap, 0 with it.
         if (Tech.Achsentausch == false)
         {
            bnke = 2;

         }
         else
         {

            bnke = 0;

         }

         Anzahl = Tech.GesamtAnzahlU;
         // A count of zero still gives one pass, because the U loops are do-while and count Anzahl
         // down to zero. Tech.GesamtAnzahlU is raised as well, so the U-axis test inside the loops
         // sees exactly one position.
         if (Anzahl == 0)
         {
            Anzahl++;
            Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
         }

         /************************************************************************/
         /*                Rechteck Aussenbearbeitung     Abwärtsfräsen          */
         /************************************************************************/
         if (Tech.BearbeitungsTyp == 1)
         {




            // Bahnkorrektur 4 shrinks the rectangle by the tool diameter in both directions, so
            // the contour points below are already the tool-centre path.
            if (Tech.Bahnkorrektur == 4)
            {

               if (Tech.Werkzeugdurchmesser <= 0)
               {
                  ErrorCode = (int)DAT.ERROR.Bahnkorrektur_WZDurchmesser_invalid;
                  return;
               }
               // Example: Laenge 50, Breite 30, diameter 10 gives a 40 × 20 path.
               Re.Laenge -= 2 * Schrittweite;
               Re.Breite -= 2 * Schrittweite;
               BogenAnfahren = Tech.AnAbfahren;
               if (BogenAnfahren)
               {
                  // The arc approach lies on the longer side, so only the shorter side and the
                  // tool diameter decide whether it still fits. If it does not, the plain corner
                  // start is used and helix plunging is also turned off.
                  if (Re.Laenge > Re.Breite)
                  {
                     if ((Re.Breite < Schrittweite) || (Re.Laenge < Tech.Werkzeugdurchmesser)) { BogenAnfahren = false; Helix = false; }
                     if (Helix)
                     {
                        // Helix overlap is a percentage of the radius. Example: radius 5 and
                        // UeberlappFakEintauchen 40 give 2. The helix additionally needs the short
                        // side to be at least radius plus this overlap.
                        EinsUeberlappungInk = Schrittweite * Tech.UeberlappFakEintauchen / 100;
                        if (Re.Breite < Schrittweite + EinsUeberlappungInk) { Helix = false; }
                     }
                  }
                  else
                  {
                     if ((Re.Laenge < Schrittweite) || (Re.Breite < Tech.Werkzeugdurchmesser)) { BogenAnfahren = false; Helix = false; }
                     if (Helix)
                     {
                        EinsUeberlappungInk = Schrittweite * Tech.UeberlappFakEintauchen / 100;
                        if (Re.Laenge < Schrittweite + EinsUeberlappungInk) { Helix = false; }
                     }
                  }
               }
               else
               {
                  Helix = false;
               }

            }
            else if (Tech.Bahnkorrektur == 5)
            {
               // The same diameter check as for correction 4, because the rectangle is widened by
               // the radius.
               if (Tech.Werkzeugdurchmesser <= 0)
               {
                  ErrorCode = (int)DAT.ERROR.Bahnkorrektur_WZDurchmesser_invalid;
                  return;
               }
               // Bahnkorrektur 5 grows the rectangle by the diameter. The arc approach then always
               // fits, so no size check follows.
               Re.Laenge += 2 * Schrittweite;
               Re.Breite += 2 * Schrittweite;

               BogenAnfahren = Tech.AnAbfahren;
               if (BogenAnfahren)
               {
                  if (Helix)
                  {
                     EinsUeberlappungInk = Schrittweite * Tech.UeberlappFakEintauchen / 100;
                  }
               }
               else { Helix = false; }
            }
            else
            {
               // Without radius compensation BogenAnfahren keeps its initial false, so the plain
               // corner contour is used.
               Helix = false;
            }
            // For the outer contour the rotation is taken from Re.Winkel1 unconverted, while the
            // pocket branch converts Winkel1 to degrees and back.
            Tiefenversatz = Re.Winkel1;
            // Unrotated edges of the (possibly compensated) rectangle: x_Kante1/y_Kante1 is the
            // lower-left corner, x_Kante2/y_Kante2 the upper-right.
            x_Kante1 = PunktMitte.X - Re.Laenge / 2;
            y_Kante1 = PunktMitte.Y - Re.Breite / 2;
            x_Kante2 = x_Kante1 + Re.Laenge;
            y_Kante2 = y_Kante1 + Re.Breite;

            if (BogenAnfahren)
            {
               // Here Bogenanfahren only records which edge carries the approach. True means the
               // middle of the lower long edge (y_Kante1); false means the middle of the left edge
               // (x_Kante1). Kontur[0] is that midpoint.
               if (Re.Laenge > Re.Breite) // 2. Anfahren Quer
               {
                  Bogenanfahren = true;
                  // The two directions visit the same four corners in opposite order. Both start
                  // and end at the edge midpoint.
                  if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                  {
                     Kontur[0] = GeradeGedreht((x_Kante1 + x_Kante2) / 2, y_Kante1, Tiefenversatz, PunktMitte);
                     Kontur[1] = GeradeGedreht(x_Kante1, y_Kante1, Tiefenversatz, PunktMitte);
                     Kontur[2] = GeradeGedreht(x_Kante1, y_Kante2, Tiefenversatz, PunktMitte);
                     Kontur[3] = GeradeGedreht(x_Kante2, y_Kante2, Tiefenversatz, PunktMitte);
                     Kontur[4] = GeradeGedreht(x_Kante2, y_Kante1, Tiefenversatz, PunktMitte);
                     Kontur[5] = Kontur[0];
                  }
                  else
                  {
                     Kontur[0] = GeradeGedreht((x_Kante1 + x_Kante2) / 2, y_Kante1, Tiefenversatz, PunktMitte);
                     Kontur[1] = GeradeGedreht(x_Kante2, y_Kante1, Tiefenversatz, PunktMitte);
                     Kontur[2] = GeradeGedreht(x_Kante2, y_Kante2, Tiefenversatz, PunktMitte);
                     Kontur[3] = GeradeGedreht(x_Kante1, y_Kante2, Tiefenversatz, PunktMitte);
                     Kontur[4] = GeradeGedreht(x_Kante1, y_Kante1, Tiefenversatz, PunktMitte);
                     Kontur[5] = Kontur[0];
                  }
               }

               else                                     // 1. Anfahren Quer
               {
                  Bogenanfahren = false;
                  if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                  {
                     Kontur[0] = GeradeGedreht(x_Kante1, (y_Kante1 + y_Kante2) / 2, Tiefenversatz, PunktMitte);
                     Kontur[1] = GeradeGedreht(x_Kante1, y_Kante2, Tiefenversatz, PunktMitte);
                     Kontur[2] = GeradeGedreht(x_Kante2, y_Kante2, Tiefenversatz, PunktMitte);
                     Kontur[3] = GeradeGedreht(x_Kante2, y_Kante1, Tiefenversatz, PunktMitte);
                     Kontur[4] = GeradeGedreht(x_Kante1, y_Kante1, Tiefenversatz, PunktMitte);
                     Kontur[5] = Kontur[0];
                  }
                  else
                  {
                     Kontur[0] = GeradeGedreht(x_Kante1, (y_Kante1 + y_Kante2) / 2, Tiefenversatz, PunktMitte);
                     Kontur[1] = GeradeGedreht(x_Kante1, y_Kante1, Tiefenversatz, PunktMitte);
                     Kontur[2] = GeradeGedreht(x_Kante2, y_Kante1, Tiefenversatz, PunktMitte);
                     Kontur[3] = GeradeGedreht(x_Kante2, y_Kante2, Tiefenversatz, PunktMitte);
                     Kontur[4] = GeradeGedreht(x_Kante1, y_Kante2, Tiefenversatz, PunktMitte);
                     Kontur[5] = Kontur[0];
                  }
               }

               // Arc start and end lie one radius on either side of the midpoint Kontur[0] along
               // its edge. With correction 4 they are moved one radius into the rectangle; with
               // correction 5 they are moved one radius out of it. The machining direction only
               // swaps which one is start and which is end.
               if (Tech.Bahnkorrektur == 4)
               {
                  if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                  {

                     if (Bogenanfahren)
                     {
                        PunktBogenStart = GeradeGedreht((x_Kante1 + x_Kante2) / 2 + Schrittweite, y_Kante1 + Schrittweite, Tiefenversatz, PunktMitte);
                        PunktBogenEnde = GeradeGedreht((x_Kante1 + x_Kante2) / 2 - Schrittweite, y_Kante1 + Schrittweite, Tiefenversatz, PunktMitte);
                     }
                     else
                     {
                        PunktBogenStart = GeradeGedreht(x_Kante1 + Schrittweite, (y_Kante1 + y_Kante2) / 2 - Schrittweite, Tiefenversatz, PunktMitte);
                        PunktBogenEnde = GeradeGedreht(x_Kante1 + Schrittweite, (y_Kante1 + y_Kante2) / 2 + Schrittweite, Tiefenversatz, PunktMitte);
                     }
                     // Bogenanfahren is overwritten here and from now on holds the arc sense
                     // handed to the helix writer. Together with AnzKreispunkte it is false/2 for
                     // correction 4 with Rechts_Gleich and for correction 5 without it, and true/3
                     // in the other two cases.
                     AnzKreispunkte = 2;
                     Bogenanfahren = false;

                  }
                  else
                  {

                     if (Bogenanfahren)
                     {
                        PunktBogenEnde = GeradeGedreht((x_Kante1 + x_Kante2) / 2 + Schrittweite, y_Kante1 + Schrittweite, Tiefenversatz, PunktMitte);
                        PunktBogenStart = GeradeGedreht((x_Kante1 + x_Kante2) / 2 - Schrittweite, y_Kante1 + Schrittweite, Tiefenversatz, PunktMitte);
                     }
                     else
                     {
                        PunktBogenEnde = GeradeGedreht(x_Kante1 + Schrittweite, (y_Kante1 + y_Kante2) / 2 - Schrittweite, Tiefenversatz, PunktMitte);
                        PunktBogenStart = GeradeGedreht(x_Kante1 + Schrittweite, (y_Kante1 + y_Kante2) / 2 + Schrittweite, Tiefenversatz, PunktMitte);
                     }
                     AnzKreispunkte = 3;
                     Bogenanfahren = true;

                  }
               }
               else
               {
                  if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                  {

                     if (Bogenanfahren)
                     {
                        PunktBogenStart = GeradeGedreht((x_Kante1 + x_Kante2) / 2 + Schrittweite, y_Kante1 - Schrittweite, Tiefenversatz, PunktMitte);
                        PunktBogenEnde = GeradeGedreht((x_Kante1 + x_Kante2) / 2 - Schrittweite, y_Kante1 - Schrittweite, Tiefenversatz, PunktMitte);
                     }
                     else
                     {
                        PunktBogenStart = GeradeGedreht(x_Kante1 - Schrittweite, (y_Kante1 + y_Kante2) / 2 - Schrittweite, Tiefenversatz, PunktMitte);
                        PunktBogenEnde = GeradeGedreht(x_Kante1 - Schrittweite, (y_Kante1 + y_Kante2) / 2 + Schrittweite, Tiefenversatz, PunktMitte);
                     }
                     AnzKreispunkte = 3;
                     Bogenanfahren = true;
                  }
                  else
                  {
                     if (Bogenanfahren)
                     {
                        PunktBogenEnde = GeradeGedreht((x_Kante1 + x_Kante2) / 2 + Schrittweite, y_Kante1 - Schrittweite, Tiefenversatz, PunktMitte);
                        PunktBogenStart = GeradeGedreht((x_Kante1 + x_Kante2) / 2 - Schrittweite, y_Kante1 - Schrittweite, Tiefenversatz, PunktMitte);
                     }
                     else
                     {
                        PunktBogenEnde = GeradeGedreht(x_Kante1 - Schrittweite, (y_Kante1 + y_Kante2) / 2 - Schrittweite, Tiefenversatz, PunktMitte);
                        PunktBogenStart = GeradeGedreht(x_Kante1 - Schrittweite, (y_Kante1 + y_Kante2) / 2 + Schrittweite, Tiefenversatz, PunktMitte);
                     }
                     AnzKreispunkte = 2;
                     Bogenanfahren = false;
                  }
               }

               // Arc centre: midway between start and end. Example: midpoint (mx, y1) and radius r
               // give start (mx+r, y1+r), end (mx−r, y1+r) and centre (mx, y1+r). The centre is
               // thus one radius from the start, the end and Kontur[0].
               PunktBogenMitte.X = (PunktBogenStart.X + PunktBogenEnde.X) / 2;
               PunktBogenMitte.Y = (PunktBogenStart.Y + PunktBogenEnde.Y) / 2;
               // Offset from the arc start to the centre, used for the lead-in arc that ends at
               // Kontur[0].
               fx = PunktBogenMitte.X - PunktBogenStart.X;
               fy = PunktBogenMitte.Y - PunktBogenStart.Y;
               // Offset from Kontur[0] to the same centre, used for the lead-out arc to
               // PunktBogenEnde. Betr and BetrLetzt serve only this purpose in this branch.
               Betr = PunktBogenMitte.X - Kontur[0].X;
               BetrLetzt = PunktBogenMitte.Y - Kontur[0].Y;
            }

            else if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
            {
               // Without an arc approach the contour starts at the lower-left corner. Kontur[1]
               // repeats it so the six-entry loop stays the same and its first move has zero
               // length.
               Kontur[0] = GeradeGedreht((x_Kante1), (y_Kante1), Tiefenversatz, PunktMitte);
               Kontur[1] = Kontur[0];
               Kontur[2] = GeradeGedreht((x_Kante1), y_Kante2, Tiefenversatz, PunktMitte);
               Kontur[3] = GeradeGedreht(x_Kante2, y_Kante2, Tiefenversatz, PunktMitte);
               Kontur[4] = GeradeGedreht(x_Kante2, y_Kante1, Tiefenversatz, PunktMitte);
               Kontur[5] = Kontur[0];
            }
            else
            {
               Kontur[0] = GeradeGedreht(x_Kante1, y_Kante1, Tiefenversatz, PunktMitte);
               Kontur[1] = Kontur[0];
               Kontur[2] = GeradeGedreht(x_Kante2, y_Kante1, Tiefenversatz, PunktMitte);
               Kontur[3] = GeradeGedreht(x_Kante2, y_Kante2, Tiefenversatz, PunktMitte);
               Kontur[4] = GeradeGedreht(x_Kante1, y_Kante2, Tiefenversatz, PunktMitte);
               Kontur[5] = Kontur[0];
            }


            // schreibe in Datei
            WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
            SpindelChangeStart(Tech, true, writer);
            RelaisStatusAendern(Tech.RelaisVor, writer);
            DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
            MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
            ZEilgang(b, ZAusspannposition, true, Tech.Achsentausch, writer);
            ZNullpunktVersch(ref b, Tech.ZNullpunktVersch, writer);
            // The first point becomes both target and previous point, so the first move written
            // from here has zero length.
            if (BogenAnfahren) { PunktA = PunktBogenStart; } else { PunktA = Kontur[0]; }
            PunktE = PunktA;
            CamUtil.StartpunktInDatei(PunktA.X, PunktA.Y, Tech.Achsentausch, writer);
            StopHandbedFraesen_Teilapparat_Nullpunkt(PunktA.X, PunktA.Y, b, Tech, writer);
            do
            {
               // In Betriebsmode 3 the U axis is turned to StartwinkelU plus the accumulated
               // offset. With a single position this happens only when the layer number differs
               // from the last one.
               if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
               {
                  if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                     UAchseInWinkelstellung(Tech.StartwinkelU + Startposition, Tech.VorschubZ, writer);
               }
               Anzahl--;
               MindermengendosierungAktivieren(writer);
               ZEilgang(Zeilenabstand, ZAusspannposition, false, Tech.Achsentausch, writer);
               // Each U position restarts the depth stepping from the top surface.
               Tiefe = Tech.Startwert;
               TiefeLetzt = Zeilenabstand;
               // Depth loop: it runs until Tiefe is within DAT.A.LimitCAM of the final depth
               // Startwert − Tiefe.
               do
               {
                  // Steps one Zustellung down, clamped to the final depth. Example: Startwert 0,
                  // Tiefe 5, Zustellung 2 gives −2, −4, −5, so the last step is shorter.
                  Tiefe = Math.Max((Tech.Startwert) - Tech.Tiefe, Tiefe - Tech.Zustellung);



                  // Plain variant: plunge at the current point, then trace all six contour points.
                  if (BogenAnfahren == false)
                  {
                     CamUtil.SchreibeInDateiZZustellung(Tiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                     for (int y = 0; y < Kontur.Length; y++)
                     {
                        PunktA = Kontur[y];
                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                        PunktE = PunktA;
                     }

                  }
                  else // BogenAnfahren == true
                  {

                     // Arc variant, once per depth: move to the arc start (fourth argument false,
                     // unlike the contour moves), then go up to Zeilenabstand before plunging.
                     PunktA = PunktBogenStart;
                     CamUtil.SchreibenInDatei(PunktA, PunktE, writer, false, Tech, false);
                     ZEilgang(Zeilenabstand, ZAusspannposition, false, Tech.Achsentausch, writer); // nach dem Bohren wegfahren   nicht schön
                     PunktE = PunktA;

                     if (Helix == false)
                     {
                        CamUtil.SchreibeInDateiZZustellung(Tiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                     }
                     else // Helix == true
                     {
                        // From the second depth on, TiefeLetzt holds the previous level. The tool
                        // first feeds straight down to it, so the helix only covers the new step
                        // from TiefeLetzt to Tiefe. On the first pass the helix starts at
                        // Zeilenabstand.
                        if (TiefeLetzt != Zeilenabstand) { CamUtil.SchreibeInDateiZZustellung(TiefeLetzt, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false); }

                        CamUtil.SchreibeInDateiZZustellungHelixAnAb(PunktBogenMitte.X, PunktBogenMitte.Y, PunktBogenStart.X, PunktBogenStart.Y, TiefeLetzt, Tiefe, writer,
                                                                  Tech.VorschubZ, Tech.Vorschub,
                                                                  Tech.Tiefenregelung, Tech.Achsentausch, false,
                                                                  Helix, Bogenanfahren, bnke, (Schrittweite * Tech.UeberlappFakEintauchen / 100));

                        TiefeLetzt = Tiefe;
                     }

                     // 90/180/270 Grad-Bogen
                     CamUtil.SchreibeInDateiKreisBogen(writer, AnzKreispunkte, Kontur[0].X, Kontur[0].Y, fx, fy, bnke, Tech.Vorschub, false);



                     for (int y = 0; y < Kontur.Length; y++)
                     {
                        PunktA = Kontur[y];
                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                        PunktE = PunktA;
                     }
                     // Lead-out arc from the closing contour point Kontur[5] (= Kontur[0]) to
                     // PunktBogenEnde, with the centre offset Betr/BetrLetzt.
                     CamUtil.SchreibeInDateiKreisBogen(writer, AnzKreispunkte, PunktBogenEnde.X, PunktBogenEnde.Y, Betr, BetrLetzt, bnke, Tech.Vorschub, false);



                     // The next depth pass starts its move to PunktBogenStart from the arc end,
                     // after the retract to b written below.
                     PunktE = PunktBogenEnde;
                     ZEilgang(b, ZAusspannposition, false, Tech.Achsentausch, writer); // vor dem Wiedereintauchen freifahren nicht schön
                  }


               } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - Tiefe) > DAT.A.LimitCAM);

               // Closes one U position: depth control off, dosing off, rapid to b, then advance
               // the U angle by WinkelVersatzU for the next position.
               CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
               MindermengendosierungDeaktivieren(writer);
               ZEilgang(b, ZAusspannposition, false, Tech.Achsentausch, writer);
               Startposition += Tech.WinkelVersatzU;

            } while (Anzahl > 0);
         }

         /************************************************************************/
         /*                Rechteck Innenbearbeitung      Abwärtsfräsen         */
         /************************************************************************/

         else if (Tech.BearbeitungsTyp == 2) // Rechteck Innenbearbeitung Schruppen
         {
            // The pocket path is built from radius offsets, so a diameter of zero or less stops
            // both the roughing and the finishing variant.
            if (Tech.Werkzeugdurchmesser <= 0)
            {
               ErrorCode = (int)DAT.ERROR.Bahnkorrektur_WZDurchmesser_invalid;
               return;
            }
            WinkelDeg = Re.Winkel1 * 180 / Math.PI;
            if (!Tech.mitSchlichtgang)
            {
               // The pocket is always cleared along its longer side. If Laenge is not greater than
               // Breite, the sides are swapped and the frame is turned by 90 degrees, so local x
               // runs along the longer side.
               if (Re.Laenge <= Re.Breite)
               {
                  Tiefenversatz = MAGL.TrigonometrieGeometrie.AddWinkelDeg(WinkelDeg, 90);
                  Laenge = Re.Breite;
                  Breite = Re.Laenge;
               }
               else
               {
                  Tiefenversatz = WinkelDeg;
                  Laenge = Re.Laenge;
                  Breite = Re.Breite;
               }
               Tiefenversatz = Tiefenversatz / 180 * Math.PI;
               // schreibe in Datei
               WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
               SpindelChangeStart(Tech, true, writer);
               RelaisStatusAendern(Tech.RelaisVor, writer);
               DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
               DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
               MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
               ZEilgang(b, ZAusspannposition, true, Tech.Achsentausch, writer);
               ZNullpunktVersch(ref b, Tech.ZNullpunktVersch, writer);
               // The short side must hold at least one tool diameter, otherwise the Nutbreite
               // error is returned.
               Betr = Breite;
               if (Betr < 2 * Schrittweite)
               {  // Abbruch: "Laengprofiltasche: Nutbreite zu klein"
                  ErrorCode = (int)DAT.ERROR.Nutbreite;
                  return;
               }
               Betr /= 2;

               // Retract height above the top surface: SichAbstand/10, but at least MinRueckZug.
               Rueckzug = Math.Max(Tech.SichAbstand / 10.0, MinRueckZug) + Tech.Startwert;
               // Stepover between rings. Below a radius of 1.5 it is max(2·(r − 0.3), r): r = 1
               // gives 1.4 and r = 0.5 gives 0.5. From 1.5 on it is 1.6·r, so r = 3 gives 4.8.
               if (Schrittweite < 1.5) //Fraeser-Nennradius in Millimeter
               {
                  Betr2 = (double)Math.Max((2 * (Schrittweite - 0.3)), Schrittweite);
               }
               else
               {
                  Betr2 = (double)(8 * (Schrittweite / 5));
               }

               // Pocket walls are moved in by the radius, so x_Kante and y_Kante bound the tool
               // centre.
               x_Kante1 = PunktMitte.X - Laenge / 2;
               x_Kante2 = x_Kante1 + Laenge;
               y_Kante1 = PunktMitte.Y - Breite / 2;
               y_Kante2 = y_Kante1 + Breite;
               x_Kante1 += Schrittweite;
               x_Kante2 -= Schrittweite;
               y_Kante1 += Schrittweite;
               y_Kante2 -= Schrittweite;
               // Betr is now half the width of the tool-centre area. Example: Breite 20, r 3 gives
               // 10 − 3 = 7, a y span of 14, StartY on the centre line and StartX 7 in from
               // x_Kante1.
               Betr -= Schrittweite;
               StartX = x_Kante1 + Betr;
               StartY = y_Kante1 + Betr;
               // Helix plunging is dropped when its overlap offset is larger than the half-width
               // Betr.
               if (Helix == true)
               {
                  EinsUeberlappungInk = Schrittweite * Tech.UeberlappFakEintauchen / 100;
                  if (EinsUeberlappungInk > Betr) { Helix = false; }
               }
               // Plunge point on the centre line of the pocket. Its rotated position is written as
               // the start point.
               PunktA = GeradeGedreht(StartX, StartY, Tiefenversatz, PunktMitte);
               CamUtil.StartpunktInDatei(PunktA.X, PunktA.Y, Tech.Achsentausch, writer);
               // Helix entry point: the rotated start point shifted in machine X by the overlap.
               // It stays equal to the start point when no overlap was computed.
               PunktAnfahren = PunktA;
               PunktAnfahren.X += EinsUeberlappungInk;
               TiefeLetzt = Zeilenabstand;
               StopHandbedFraesen_Teilapparat_Nullpunkt(PunktA.X, PunktA.Y, b, Tech, writer);
               PunktE = PunktA;
               do
               {
                  // Each U position restarts depth stepping at the surface and marks the helix as
                  // first pass.
                  Tiefe = Tech.Startwert;
                  TiefeLetzt = Zeilenabstand;
                  if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                  {
                     if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                        UAchseInWinkelstellung(Tech.StartwinkelU + Startposition, Tech.VorschubZ, writer);
                  }
                  Anzahl--;
                  MindermengendosierungAktivieren(writer);
                  ZEilgang(Rueckzug, ZAusspannposition, false, Tech.Achsentausch, writer);
                  // Depth loop for the roughing pocket. It ends when Tiefe is within
                  // DAT.A.LimitCAM of Startwert − Tiefe.
                  do
                  {
                     // fy is the inset of the current ring from the tool-centre boundary. It
                     // starts at Betr, the centre line, and shrinks toward 0, the full wall.
                     fy = Betr;
                     Tiefe = Math.Max((Tech.Startwert) - Tech.Tiefe, Tiefe - Tech.Zustellung);
                     // Helix: go to the entry point, spiral down from TiefeLetzt to Tiefe, then
                     // return to the start point. Otherwise the tool plunges straight at the
                     // current point.
                     if (Helix == true)
                     {
                        CamUtil.SchreibenInDatei(PunktAnfahren, PunktE, writer, true, Tech, false);
                        PunktE = PunktAnfahren;
                        CamUtil.SchreibeInDateiZZustellungHelix(PunktA.X, PunktA.Y, PunktAnfahren.X, PunktAnfahren.Y, TiefeLetzt, Tiefe, writer, Tech.VorschubZ, Tech.Vorschub,
                                                                                 Tech.Tiefenregelung, Tech.Achsentausch, false, Helix);
                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                        PunktE = PunktA;
                        TiefeLetzt = Tiefe;
                     }
                     else
                     {
                        CamUtil.SchreibeInDateiZZustellung(Tiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung,
                                                                       Tech.Achsentausch, false);
                     }

                     // One ring per iteration, from inside out. With Betr 7 and Betr2 4.8, fy goes
                     // 7 → 2.2 → 0, giving two rings, the last one on the boundary.
                     do
                     {   //Innenbearbeitung Rechteck

                        // Here Zustellung is a Y coordinate, not a depth. It is taken before fy
                        // shrinks, so it is the level of the previous ring's upper edge
                        // (Rechts_Gleich) or lower edge (otherwise); on the first ring it is the
                        // centre line.
                        if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                        { Zustellung = y_Kante2 - fy; }
                        else { Zustellung = y_Kante1 + fy; }
                        // Clamping at zero makes the last ring exactly the tool-centre boundary
                        // and ends the loop.
                        fy = Math.Max(0, fy - Betr2);

                        // Ring corners: fx and x_Innen2 are the left and right sides, y_Innen1 and
                        // y_Innen2 the bottom and top.
                        fx = x_Kante1 + fy;
                        x_Innen2 = x_Kante2 - fy;
                        y_Innen1 = y_Kante1 + fy;
                        y_Innen2 = y_Kante2 - fy;

                        // Step out along X at the previous ring's level onto the new right side.
                        // The three moves that follow go around the ring. Its remaining edge is
                        // cut by the step-out of the next iteration, or by the closing moves after
                        // the loop.
                        PunktA = GeradeGedreht(x_Innen2, Zustellung, Tiefenversatz, PunktMitte);
                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                        PunktE = PunktA;

                        if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                        {
                           PunktA = GeradeGedreht(x_Innen2, y_Innen1, Tiefenversatz, PunktMitte);
                        }
                        else
                        {
                           PunktA = GeradeGedreht(x_Innen2, y_Innen2, Tiefenversatz, Re.Mittelpunkt);
                        }

                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                        PunktE = PunktA;

                        if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                        {
                           PunktA = GeradeGedreht(fx, y_Innen1, Tiefenversatz, PunktMitte);
                        }
                        else
                        {
                           PunktA = GeradeGedreht(fx, y_Innen2, Tiefenversatz, PunktMitte);
                        }

                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                        PunktE = PunktA;

                        if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                        {
                           PunktA = GeradeGedreht(fx, y_Innen2, Tiefenversatz, PunktMitte);
                        }
                        else
                        {
                           PunktA = GeradeGedreht(fx, y_Innen1, Tiefenversatz, PunktMitte);
                        }

                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                        PunktE = PunktA;

                     } while (fy > 0);

                     // Closes the outermost ring along its last edge, then runs back along the
                     // right side to the level where that ring was entered.
                     if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                     {
                        PunktA = GeradeGedreht(x_Innen2, y_Innen2, Tiefenversatz, PunktMitte);
                     }
                     else
                     {
                        PunktA = GeradeGedreht(x_Innen2, y_Innen1, Tiefenversatz, PunktMitte);
                     }

                     CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                     PunktE = PunktA;
                     PunktA = GeradeGedreht(x_Innen2, Zustellung, Tiefenversatz, PunktMitte);
                     CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                     PunktE = PunktA;
                     // Between depth levels the tool returns to the centre start point for the
                     // next plunge. After the final level it stays at the wall and only retracts.
                     if (Math.Abs((Tech.Startwert - Tech.Tiefe) - Tiefe) > DAT.A.LimitCAM)
                     {

                        PunktA = GeradeGedreht(StartX, StartY, Tiefenversatz, PunktMitte);
                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                        PunktE = PunktA;
                     }
                  } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - Tiefe) > DAT.A.LimitCAM);
                  CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                  MindermengendosierungDeaktivieren(writer);
                  ZEilgang(b, ZAusspannposition, false, Tech.Achsentausch, writer);
                  Startposition += Tech.WinkelVersatzU;

               } while (Anzahl > 0);
            }   // end if schlichten == false

            else  //Schlichten==true
            {
               // temporaer alte werte abspeichern       
               RECHTECK ReSchlichten = Re;
               // Re and TECHNOLOGIE values are kept here for the finishing pass and for resetting
               // each U pass.
               TECHNOLOGIE TechSchlichten = Tech;

               // With DAT.A.EwigUpdate a marker comment line is written before roughing.
               if (DAT.A.EwigUpdate == true) writer.WriteLine(";Beginn Schruppen Rechteck, Sackloch");//Zwangskanal printe ich aus

               // schreibe in Datei
               WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
               SpindelChangeStart(Tech, true, writer);
               RelaisStatusAendern(Tech.RelaisVor, writer);
               DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
               DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
               MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
               ZEilgang(b, ZAusspannposition, true, Tech.Achsentausch, writer);
               ZNullpunktVersch(ref b, Tech.ZNullpunktVersch, writer);
               //moegliche Schlichtenaufmaßreduzierung falls Schlichten auch Schlichtenaufmaß
               Re.Laenge -= 2 * Tech.SchlichtenAufmass;
               Re.Breite -= 2 * Tech.SchlichtenAufmass;

               //Schruppen
               if (Re.Laenge <= Re.Breite)
               {
                  Tiefenversatz = MAGL.TrigonometrieGeometrie.AddWinkelDeg(WinkelDeg, 90);
                  Laenge = Re.Breite;
                  Breite = Re.Laenge;
               }
               else
               {
                  Tiefenversatz = WinkelDeg;
                  Laenge = Re.Laenge;
                  Breite = Re.Breite;
               }
               Tiefenversatz = Tiefenversatz / 180 * Math.PI;

               Betr = Breite;
               if (Betr < 2 * Schrittweite)
               {  // Abbruch: "Laengprofiltasche: Nutbreite zu klein"
                  ErrorCode = (int)DAT.ERROR.Nutbreite;
                  return;
               }
               Betr /= 2;

               Rueckzug = Math.Max(Tech.SichAbstand / 10.0, MinRueckZug) + Tech.Startwert;
               if (Schrittweite < 1.5) //Fraeser-Nennradius in Millimeter
               {
                  Betr2 = (double)Math.Max((2 * (Schrittweite - 0.3)), Schrittweite);
               }
               else
               {
                  Betr2 = (double)(8 * (Schrittweite / 5));
               }

               x_Kante1 = PunktMitte.X - Laenge / 2;
               x_Kante2 = x_Kante1 + Laenge;
               y_Kante1 = PunktMitte.Y - Breite / 2;
               y_Kante2 = y_Kante1 + Breite;
               x_Kante1 += Schrittweite;
               x_Kante2 -= Schrittweite;
               y_Kante1 += Schrittweite;
               y_Kante2 -= Schrittweite;
               Betr -= Schrittweite;
               StartX = x_Kante1 + Betr;
               StartY = y_Kante1 + Betr;
               if (Helix == true)
               {
                  EinsUeberlappungInk = Schrittweite * Tech.UeberlappFakEintauchen / 100;
                  if (EinsUeberlappungInk > Betr) { Helix = false; }
               }
               PunktA = GeradeGedreht(StartX, StartY, Tiefenversatz, PunktMitte);
               CamUtil.StartpunktInDatei(PunktA.X, PunktA.Y, Tech.Achsentausch, writer);
               PunktAnfahren = PunktA;
               PunktAnfahren.X += EinsUeberlappungInk;
               TiefeLetzt = Zeilenabstand;
               StopHandbedFraesen_Teilapparat_Nullpunkt(PunktA.X, PunktA.Y, b, Tech, writer);
               PunktE = PunktA;
               // Snapshot of the roughing geometry. The finishing part below recomputes x_Kante,
               // Betr, StartX/StartY, Tiefenversatz and the start points from the full rectangle,
               // so each U pass restores these values at its start.
               double SchruppX1 = x_Kante1, SchruppX2 = x_Kante2, SchruppY1 = y_Kante1, SchruppY2 = y_Kante2, SchruppBetr = Betr, SchruppStartX = StartX, SchruppStartY = StartY, SchruppVersatz = Tiefenversatz;
               PUNKT SchruppPunktA = PunktA, SchruppAnfahren = PunktAnfahren;

               do
               {
                  // Re and Tech go back to the saved values at every U pass. Tech.Tiefe is then
                  // reduced by the allowance so that roughing stops short of the floor. Example:
                  // Tiefe 10, allowance 0.5 means roughing ends at Startwert − 9.5.
                  Re = ReSchlichten;
                  Tech = TechSchlichten;
                  Tech.Tiefe -= Tech.SchlichtenAufmass;
                  Tiefe = Tech.Startwert;
                  TiefeLetzt = Zeilenabstand;
                  x_Kante1 = SchruppX1; x_Kante2 = SchruppX2; y_Kante1 = SchruppY1; y_Kante2 = SchruppY2;
                  Betr = SchruppBetr; StartX = SchruppStartX; StartY = SchruppStartY; Tiefenversatz = SchruppVersatz;
                  PunktA = SchruppPunktA; PunktAnfahren = SchruppAnfahren;
                  if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                  {
                     if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                        UAchseInWinkelstellung(Tech.StartwinkelU + Startposition, Tech.VorschubZ, writer);
                  }
                  Anzahl--;
                  MindermengendosierungAktivieren(writer);
                  ZEilgang(Rueckzug, ZAusspannposition, false, Tech.Achsentausch, writer);  // Abstand zum Schlichtgang aufsetzen
                  // Roughing depth loop. It follows the plain pocket branch but uses the reduced
                  // depth and the snapshotted geometry.
                  do
                  {
                     fy = Betr;
                     Tiefe = Math.Max((Tech.Startwert) - Tech.Tiefe, Tiefe - Tech.Zustellung);
                     if (Helix == true)
                     {
                        CamUtil.SchreibenInDatei(PunktAnfahren, PunktE, writer, true, Tech, false);
                        PunktE = PunktAnfahren;
                        CamUtil.SchreibeInDateiZZustellungHelix(PunktA.X, PunktA.Y, PunktAnfahren.X, PunktAnfahren.Y, TiefeLetzt, Tiefe, writer, Tech.VorschubZ, Tech.Vorschub,
                                                                                 Tech.Tiefenregelung, Tech.Achsentausch, false, Helix);
                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                        PunktE = PunktA;
                        TiefeLetzt = Tiefe;
                     }
                     else
                     {
                        CamUtil.SchreibeInDateiZZustellung(Tiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung,
                                                                       Tech.Achsentausch, false);
                     }

                     do
                     {   //Innenbearbeitung Rechteck

                        if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                        { Zustellung = y_Kante2 - fy; }
                        else { Zustellung = y_Kante1 + fy; }
                        fy = Math.Max(0, fy - Betr2);

                        fx = x_Kante1 + fy;
                        x_Innen2 = x_Kante2 - fy;
                        y_Innen1 = y_Kante1 + fy;
                        y_Innen2 = y_Kante2 - fy;

                        PunktA = GeradeGedreht(x_Innen2, Zustellung, Tiefenversatz, PunktMitte);
                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                        PunktE = PunktA;

                        if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                        {
                           PunktA = GeradeGedreht(x_Innen2, y_Innen1, Tiefenversatz, PunktMitte);
                        }
                        else
                        {
                           PunktA = GeradeGedreht(x_Innen2, y_Innen2, Tiefenversatz, Re.Mittelpunkt);
                        }

                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                        PunktE = PunktA;

                        if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                        {
                           PunktA = GeradeGedreht(fx, y_Innen1, Tiefenversatz, PunktMitte);
                        }
                        else
                        {
                           PunktA = GeradeGedreht(fx, y_Innen2, Tiefenversatz, PunktMitte);
                        }

                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                        PunktE = PunktA;

                        if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                        {
                           PunktA = GeradeGedreht(fx, y_Innen2, Tiefenversatz, PunktMitte);
                        }
                        else
                        {
                           PunktA = GeradeGedreht(fx, y_Innen1, Tiefenversatz, PunktMitte);
                        }

                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                        PunktE = PunktA;

                     } while (fy > 0);

                     if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                     {
                        PunktA = GeradeGedreht(x_Innen2, y_Innen2, Tiefenversatz, PunktMitte);
                     }
                     else
                     {
                        PunktA = GeradeGedreht(x_Innen2, y_Innen1, Tiefenversatz, PunktMitte);
                     }

                     CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                     PunktE = PunktA;
                     PunktA = GeradeGedreht(x_Innen2, Zustellung, Tiefenversatz, PunktMitte);
                     CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                     PunktE = PunktA;

                     // Unlike the plain pocket branch, the tool returns to the start point after
                     // every level, including the last, so finishing begins at the centre.
                     PunktA = GeradeGedreht(StartX, StartY, Tiefenversatz, PunktMitte);
                     CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false);
                     PunktE = PunktA;


                  } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - Tiefe) > DAT.A.LimitCAM);
                  // With DAT.A.EwigUpdate a marker comment line is written between roughing and
                  // finishing.
                  if (DAT.A.EwigUpdate == true) writer.WriteLine(";Beginn Schlichten Rechteck, Sackloch");//Zwangskanal printe ich aus

                  // Finishing uses the full rectangle and the full depth.
                  Re = ReSchlichten;
                  Tech = TechSchlichten;

                  // vom Schruppen wiederholen:
                  if (Re.Laenge <= Re.Breite)
                  {
                     Tiefenversatz = MAGL.TrigonometrieGeometrie.AddWinkelDeg(WinkelDeg, 90);
                     Laenge = Re.Breite;
                     Breite = Re.Laenge;
                  }
                  else
                  {
                     Tiefenversatz = WinkelDeg;
                     Laenge = Re.Laenge;
                     Breite = Re.Breite;
                  }
                  Tiefenversatz = Tiefenversatz / 180 * Math.PI;

                  Betr = Breite;
                  if (Betr < 2 * Schrittweite)
                  {  // Abbruch: "Laengprofiltasche: Nutbreite zu klein"
                     ErrorCode = (int)DAT.ERROR.Nutbreite;
                     return;
                  }
                  // Spindle call for the finishing pass, with the second argument false, unlike
                  // the header call.
                  SpindelChangeStart(Tech, false, writer);
                  Betr /= 2;

                  Rueckzug = Math.Max(Tech.SichAbstand / 10.0, MinRueckZug) + Tech.Startwert;
                  if (Schrittweite < 1.5) //Fraeser-Nennradius in Millimeter
                  {
                     Betr2 = (double)Math.Max((2 * (Schrittweite - 0.3)), Schrittweite);
                  }
                  else
                  {
                     Betr2 = (double)(8 * (Schrittweite / 5));
                  }

                  x_Kante1 = PunktMitte.X - Laenge / 2;
                  x_Kante2 = x_Kante1 + Laenge;
                  y_Kante1 = PunktMitte.Y - Breite / 2;
                  y_Kante2 = y_Kante1 + Breite;
                  x_Kante1 += Schrittweite;
                  x_Kante2 -= Schrittweite;
                  y_Kante1 += Schrittweite;
                  y_Kante2 -= Schrittweite;
                  Betr -= Schrittweite;
                  // StartX works out to centre.X − Laenge/2 + Breite/2 and StartY to the centre
                  // line. Shrinking both sides by the allowance therefore leaves the finishing
                  // start point equal to the roughing start point, and no move between them is
                  // written.
                  StartX = x_Kante1 + Betr;
                  StartY = y_Kante1 + Betr;
                  if (Helix == true)
                  {
                     EinsUeberlappungInk = Schrittweite * Tech.UeberlappFakEintauchen / 100;
                     if (EinsUeberlappungInk > Betr) { Helix = false; }
                  }
                  PunktA = GeradeGedreht(StartX, StartY, Tiefenversatz, PunktMitte);
                  CamUtil.StartpunktInDatei(PunktA.X, PunktA.Y, Tech.Achsentausch, writer);
                  PunktAnfahren = PunktA;
                  PunktAnfahren.X += EinsUeberlappungInk;
                  // TiefeLetzt is reset but Tiefe is not. Finishing depths continue from the
                  // roughing end level. Example: Startwert 0, Tiefe 10, allowance 0.5, Zustellung
                  // 3 gives roughing levels −3, −6, −9, −9.5, and finishing makes one pass at
                  // max(−10, −12.5) = −10.
                  TiefeLetzt = Zeilenabstand;


                  PunktE = PunktA;
                  // Finishing depth loop: the same ring path as roughing, written with the
                  // finishing feed VorschubSchlichten and an extra true argument on every
                  // SchreibenInDatei call.
                  do
                  {
                     fy = Betr;
                     Tiefe = Math.Max((Tech.Startwert) - Tech.Tiefe, Tiefe - Tech.Zustellung);
                     if (Helix == true)
                     {
                        CamUtil.SchreibenInDatei(PunktAnfahren, PunktE, writer, true, Tech, false, true);
                        PunktE = PunktAnfahren;
                        CamUtil.SchreibeInDateiZZustellungHelix(PunktA.X, PunktA.Y, PunktAnfahren.X, PunktAnfahren.Y, TiefeLetzt, Tiefe, writer, Tech.VorschubZ, Tech.VorschubSchlichten,
                                                                                 Tech.Tiefenregelung, Tech.Achsentausch, false, Helix);
                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false, true);
                        PunktE = PunktA;
                        TiefeLetzt = Tiefe;
                     }
                     else
                     {
                        CamUtil.SchreibeInDateiZZustellung(Tiefe, writer, Tech.VorschubZ, Tech.VorschubSchlichten, Tech.Tiefenregelung,
                                                                       Tech.Achsentausch, false);
                     }

                     do
                     {   //Innenbearbeitung Rechteck

                        if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                        { Zustellung = y_Kante2 - fy; }
                        else { Zustellung = y_Kante1 + fy; }
                        fy = Math.Max(0, fy - Betr2);

                        fx = x_Kante1 + fy;
                        x_Innen2 = x_Kante2 - fy;
                        y_Innen1 = y_Kante1 + fy;
                        y_Innen2 = y_Kante2 - fy;

                        PunktA = GeradeGedreht(x_Innen2, Zustellung, Tiefenversatz, PunktMitte);
                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false, true);
                        PunktE = PunktA;

                        if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                        {
                           PunktA = GeradeGedreht(x_Innen2, y_Innen1, Tiefenversatz, PunktMitte);
                        }
                        else
                        {
                           PunktA = GeradeGedreht(x_Innen2, y_Innen2, Tiefenversatz, Re.Mittelpunkt);
                        }

                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false, true);
                        PunktE = PunktA;

                        if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                        {
                           PunktA = GeradeGedreht(fx, y_Innen1, Tiefenversatz, PunktMitte);
                        }
                        else
                        {
                           PunktA = GeradeGedreht(fx, y_Innen2, Tiefenversatz, PunktMitte);
                        }

                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false, true);
                        PunktE = PunktA;

                        if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                        {
                           PunktA = GeradeGedreht(fx, y_Innen2, Tiefenversatz, PunktMitte);
                        }
                        else
                        {
                           PunktA = GeradeGedreht(fx, y_Innen1, Tiefenversatz, PunktMitte);
                        }

                        CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false, true);
                        PunktE = PunktA;

                     } while (fy > 0);

                     if (Tech.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Rechts_Gleich)
                     {
                        PunktA = GeradeGedreht(x_Innen2, y_Innen2, Tiefenversatz, PunktMitte);
                     }
                     else
                     {
                        PunktA = GeradeGedreht(x_Innen2, y_Innen1, Tiefenversatz, PunktMitte);
                     }

                     CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false, true);
                     PunktE = PunktA;
                     PunktA = GeradeGedreht(x_Innen2, Zustellung, Tiefenversatz, PunktMitte);
                     CamUtil.SchreibenInDatei(PunktA, PunktE, writer, true, Tech, false, true);
                     PunktE = PunktA;
                  } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - Tiefe) > DAT.A.LimitCAM);
                  // Closes one U position of rough-plus-finish: depth control off, dosing off,
                  // rapid to b, then the next U angle.
                  CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                  MindermengendosierungDeaktivieren(writer);
                  ZEilgang(b, ZAusspannposition, false, Tech.Achsentausch, writer);
                  Startposition += Tech.WinkelVersatzU;

               } while (Anzahl > 0);
            }   // end else schlichten == true
         }

         /************************************************************************/
         /*                Rechteck Innenbearbeitung      Abwärtsfräsen   ENDE   */
         /************************************************************************/


         RelaisStatusAendern(Tech.RelaisNach, writer);
         // Runs after either branch, and also for any other BearbeitungsTyp, for which nothing
         // else is written. An early error return skips these lines together with the relay switch
         // above them.
         DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
         DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
         // Ends the Z zero-point shift set up in the header of each branch.
         ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
      }
   }
}
