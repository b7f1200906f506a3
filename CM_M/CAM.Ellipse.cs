/*
 * Generates NC program text on a StreamWriter for ellipse contours, elliptical pockets, open
 * segment paths and internal threads. Ellipse and Bahn_offen_mitD3DPolygon share the same steps:
 * check the feeds, write a setup block (tool change, spindle, relays, DIN input checks, dosing,
 * rapid to retract height), repeat the cut once per U-axis pass, then write the closing relay, DIN
 * and Z-offset lines. Ellipse hands each pass to EllipseFraesen (contour) or EllipseTasche
 * (pocket). Both step down in depth and trace rings through NurEllipseFraesen in 5-degree chords.
 * Bahn_abfahren_d3dPolygon writes the segments and lifts between contours,
 * GewindeDrehenInnen_revised writes one thread cycle, and MachTiefeKopie copies objects by
 * serializing them.
 */
using System;
using System.Windows.Forms;
using STRUDAT.Strukturen;
using MAGL;
using System.IO;
using STRUDAT;
using KOSY_UTILS;
using System.Linq;


namespace CM_M
{
    public partial class CAM
    {
        #region Ellipse
        /// <summary>
        /// Writes the block for one ellipse. A non-positive feed or a degenerate size sets
        /// ErrorCode and returns before the closing lines are written. BearbeitungsTyp 1 cuts the
        /// outline and 2 clears a pocket; any other value writes only the closing relay, DIN and
        /// Z-offset lines.
        /// </summary>
        public static void Ellipse(ELLIPSE ellipse, TECHNOLOGIE Tech, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            double SichAb, Abst, Breite, Hoehe, MX, MY;
            double StartwinkelU = 0;
            int Anzahl = 0;
            double mst = 0;
            int MachMinMengen = 1;
            PUNKT PE = new PUNKT();

            int Bearbeitungsrichtung = 1;

            if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0)
            {
                ErrorCode = (int)DAT.ERROR.VorschubNull;
                return;
            }

            // SichAb is the retract height used between passes: the current safety distance added
            // to Startwert, the depth from which Z stepping starts.
            SichAb = DAT.A.AktSichAbstand + Tech.Startwert;
            Abst = Tech.SichAbstand / 10;

         
            double RWZ = Tech.Werkzeugdurchmesser / 2;
            // A repeat count of 0 runs as one pass. Tech.GesamtAnzahlU itself is raised to 1, so
            // the caller's record keeps the change, and the U-axis test in the loop sees a single
            // pass.
            Anzahl = Tech.GesamtAnzahlU;
            if (Anzahl == 0)
            {
                Anzahl++;
                Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
            }


            // mst scales drawing coordinates to machine units; MachMinMengen is 1 here, so mst
            // equals DAT.A.Masstab.
            mst = DAT.A.Masstab * MachMinMengen;

            if (Tech.BearbeitungsTyp == 1)
            {
                // P is a point on the ellipse relative to centre M, so twice its offsets give the
                // full width and height; M=(10,20), P=(40,35), mst 1 give Breite 60 and Hoehe 30.
                Breite = System.Math.Abs(ellipse.P.X - ellipse.M.X) * mst * 2;
                Hoehe = System.Math.Abs(ellipse.P.Y - ellipse.M.Y) * mst * 2;
                if (Breite == 0 && Hoehe == 0)
                {
                    ErrorCode = (int)DAT.ERROR.Durchmesser0;
                    return;
                }
                MX = (ellipse.M.X) * mst;
                MY = (ellipse.M.Y) * mst;
                // Bahnkorrektur 4 shrinks both axes by the tool diameter so the cutter edge runs
                // inside the drawn ellipse, and 5 grows them so it runs outside. With RWZ 3 the 60
                // x 30 example becomes 54 x 24 or 66 x 36; other values cut on the drawn line.
                if (Tech.Bahnkorrektur == 4 || Tech.Bahnkorrektur == 5)
                {
                    // An inner offset needs the smaller axis to be at least one tool diameter,
                    // otherwise the reduced axis would drop below zero.
                    if (System.Math.Min(Breite, Hoehe) < 2 * RWZ && Tech.Bahnkorrektur == 4)
                    {
                        ErrorCode = (int)DAT.ERROR.Durchmesser0;
                        return;
                    }
                    if (Tech.Bahnkorrektur == 4)
                    {
                        Breite = Breite - 2 * RWZ;
                        Hoehe = Hoehe - 2 * RWZ;
                    }
                    else
                    {
                        Breite = Breite + 2 * RWZ;
                        Hoehe = Hoehe + 2 * RWZ;
                    }
                }
                // Bearbeitungsrichtung 0 becomes Dreh -1, which makes NurEllipseFraesen step its
                // angles downward; any other value becomes 0, which steps them upward.
                if (Tech.Bearbeitungsrichtung == 0)
                {
                    Bearbeitungsrichtung = -1;
                }
                else
                {
                    Bearbeitungsrichtung = 0;
                }
                // Setup order shared with the pocket branch and Bahn_offen_mitD3DPolygon: tool
                // change, spindle start, relays, DIN input checks for open then closed, dosing
                // state, dosing off, then a rapid to SichAb.
                WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
                SpindelChangeStart(Tech, true, writer);
                RelaisStatusAendern(Tech.RelaisVor, writer);
                DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                ZEilgang(SichAb, ZAusspannposition, true, Tech.Achsentausch, writer);
                // SichAb is passed by ref, so every later ZEilgang retract uses the value this
                // zero-point shift leaves in it.
                ZNullpunktVersch(ref SichAb, Tech.ZNullpunktVersch, writer);
                do
                {
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                    {
                        // In Betriebsmode 3 the U axis turns before a pass when there are several
                        // passes, or for one pass when the level number differs from the last one.
                        // StartwinkelU adds WinkelVersatzU per pass: start 10 and offset 90 over
                        // three passes give 10, 100 and 190.
                        if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                        {
                            UAchseInWinkelstellung(Tech.StartwinkelU + StartwinkelU, Tech.VorschubZ, writer);
                        }
                    }

                    Anzahl--;
                    MindermengendosierungAktivieren(writer);
                    // Writes the start point, every depth level and every ring of this pass; depth
                    // control and path dosing are then switched off before the rapid back to
                    // SichAb.
                    EllipseFraesen(MX, MY, Breite, Hoehe, 0, Bearbeitungsrichtung, Tech, ZAusspannposition, writer, ErrorCode);
                    CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    ZEilgang(SichAb, ZAusspannposition, false, Tech.Achsentausch, writer);
                    StartwinkelU = StartwinkelU + Tech.WinkelVersatzU;
                    MindermengendosierungDeaktivieren(writer);
                } while (Anzahl > 0);
            }
            else if (Tech.BearbeitungsTyp == 2)
            {
                if (Tech.Bearbeitungsrichtung == 0)
                {
                    Bearbeitungsrichtung = -1;
                }
                else
                {
                    Bearbeitungsrichtung = 0;
                }
                // Same axis computation as the contour branch but without a Bahnkorrektur offset,
                // because EllipseTasche subtracts the tool radius itself.
                Breite = System.Math.Abs(ellipse.P.X - ellipse.M.X) * mst * 2;
                Hoehe = System.Math.Abs(ellipse.P.Y - ellipse.M.Y) * mst * 2;
                MX = (ellipse.M.X) * mst;
                MY = (ellipse.M.Y) * mst;
                double MinMass = System.Math.Min(Breite, Hoehe);
                // A smaller axis under one tool diameter sets Nutbreite and a zero tool radius
                // sets Nuttiefe; neither case returns here.
                if (MinMass < 2 * RWZ)
                {
                    ErrorCode = (int)DAT.ERROR.Nutbreite;
                }
                else
                    if (RWZ == 0)
                {
                    ErrorCode = (int)DAT.ERROR.Nuttiefe;
                }
                else
                    MinMass = MinMass / 2 - RWZ;

                
                double OX, OY;
                // OX/OY match the far end X2/Y2 of the centre slot that EllipseTasche builds.
                // Breite 60 and Hoehe 30 give OX = MX + 15, equal to MitteX + (a - b) there. Equal
                // axes take the else branch with offset 0.
                if (Breite > Hoehe)
                {
                    OX = MX + ((Breite - Hoehe) / 2);
                    OY = MY;
                }
                else
                {
                    OX = MX;
                    OY = MY + ((Hoehe - Breite) / 2);
                }
                WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
                SpindelChangeStart(Tech, true, writer);
                RelaisStatusAendern(Tech.RelaisVor, writer);
                DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                ZEilgang(SichAb, ZAusspannposition, true, Tech.Achsentausch, writer);
                ZNullpunktVersch(ref SichAb, Tech.ZNullpunktVersch, writer);
                do
                {
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                    {
                        if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                        {
                            UAchseInWinkelstellung(Tech.StartwinkelU + StartwinkelU, Tech.VorschubZ, writer);
                        }
                    }

                    Anzahl--;
                    MindermengendosierungAktivieren(writer);

                    // PE records the written start point and goes to EllipseTasche as its previous
                    // point, from which its first move is written.
                    CamUtil.StartpunktInDatei(OX, OY, Tech.Achsentausch, writer);
                    PE.X = OX;
                    PE.Y = OY;
                    EllipseTasche(MX, MY, Breite, Hoehe, 0, Bearbeitungsrichtung, Tech, ZAusspannposition, ref PE, writer, ErrorCode);
                    CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    ZEilgang(SichAb, ZAusspannposition, false, Tech.Achsentausch, writer);
                    StartwinkelU = StartwinkelU + Tech.WinkelVersatzU;
                    MindermengendosierungDeaktivieren(writer);
                } while (Anzahl > 0);
            }
            // Closing sequence reached after either branch or an unmatched BearbeitungsTyp; the
            // early error returns above skip it.
            RelaisStatusAendern(Tech.RelaisNach, writer);
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
            ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
        }

      
        /// <summary>
        /// Contours one axis-parallel ellipse. It writes the angle-0 point (MitteX + RX, MitteY)
        /// and rapids to the retract height. Then, for each depth level, it feeds straight down and
        /// traces a full ring with NurEllipseFraesen, which starts at angle 0 and so begins where
        /// the plunge ended.
        /// </summary>
        private static void EllipseFraesen(double MitteX, double MitteY, double Breite, double Hoehe, int GradWinkel, int Dreh, TECHNOLOGIE Tech, double ZAusspannposition, StreamWriter writer, int ErrorCode)
        {
            int sw = 1;
            double Z = 0;
            bool SE = false;

            double tiefe = Tech.Tiefe;
            double SichAb = Tech.SichAbstand;
            double Zust = Tech.Zustellung;
            double Start = Tech.Startwert;
            // Callers here pass GradWinkel 0, so winkel is 0.
            double winkel = GradWinkel / 180 * System.Math.PI;

            PUNKT pm = new PUNKT();
            PUNKT P1 = new PUNKT();
            PUNKT PLast = new PUNKT();
            pm.X = MitteX;
            pm.Y = MitteY;
            if (Breite == 0 || Hoehe == 0)
            {
                ErrorCode = (int)DAT.ERROR.Durchmesser0;
            }

            double RX = Breite / 2;
            double RY = Hoehe / 2;

            // Retract height is the larger of a tenth of the safety distance and MinRueckZug,
            // above Start. SichAbstand 20 and Start 0 give 2 whenever MinRueckZug is at most 2.
            double Rueckzug = System.Math.Max(SichAb / 10, MinRueckZug * sw) + Start;
            double X1, Y1;
            X1 = MitteX + RX;
            Y1 = MitteY;

            P1 = GeradeGedreht(X1, Y1, winkel, pm);
            P1.Z = PLast.Z;

            // The written start is the same angle-0 point at which every ring traced with SW 0
            // begins.
            CamUtil.StartpunktInDatei(P1.X, P1.Y, Tech.Achsentausch, writer);
            PLast = P1;

            P1.X = PLast.X;
            P1.Y = PLast.Y;
            P1.Z = Rueckzug;

            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
            ZEilgang(Rueckzug, ZAusspannposition, false, Tech.Achsentausch, writer);
            PLast = P1;
            // Z starts at 0, not at Start, and the step is Zustellung because SE is false.
            Z = 0;
            double zattr;
            if (SE)
                zattr = tiefe;
            else
                zattr = Zust;

            do
            {
                // Each level drops by one step but never below Start - tiefe. Start 0, tiefe 5 and
                // Zustellung 2 give levels -2, -4 and -5, and the loop ends after -5.
                Z = System.Math.Max(Start - tiefe, Z - zattr);
                P1.X = PLast.X;
                P1.Y = PLast.Y;
                P1.Z = Z;
                // Feed straight down to the new level at the current XY; the ring keeps this Z
                // because NurEllipseFraesen carries P1.Z into each point.
                CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false);
                PLast = P1;

                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                // Loops until Z equals Startwert - Tiefe, so the last level is the clamped
                // final depth.
                NurEllipseFraesen(MitteX, MitteY, RX, RY, Dreh, 0, winkel, pm, ref P1, ref PLast, writer, Tech, ErrorCode);
            } while ((Z > Tech.Startwert - tiefe));
        }

       

        /// <summary>
        /// Writes one closed ring with half-axes RX and RY as straight moves at 5-degree spacing
        /// from angle SW, keeping the Z of the incoming P1. i runs from 0 to 72, so 73 points cover
        /// 360 degrees and the last repeats the first. Centre (0,0), RX 10, RY 5, SW 0 and Dreh -1
        /// give (10,0), then (9.962,-0.436).
        /// </summary>
        private static void NurEllipseFraesen(double MX, double MY, double RX, double RY, int Dreh, int SW, double Winkel, PUNKT BezugsPunkt, ref PUNKT P1, ref PUNKT PLast, StreamWriter writer, TECHNOLOGIE Tech, int ErrorCode)
        {
            double Winkelschritt, x1totalshift, y1totalshift;
            int StartWinkel, i;
            double x1, y1;
            int AnzahlPkt;
            double z_original=0;
            StartWinkel = SW;
            x1totalshift = RX;
            y1totalshift = RY;
            AnzahlPkt = 360 / 5;

            if (Dreh == -1)
            {
                for (i = 0; i <= (AnzahlPkt); i++)
                {
                    Winkelschritt = MAGL.TrigonometrieGeometrie.GradToRad(StartWinkel);
                    x1 = MX + System.Math.Cos(Winkelschritt) * x1totalshift;
                    y1 = MY + System.Math.Sin(Winkelschritt) * y1totalshift;
                    // Z is saved before GeradeGedreht builds the new point and put back after, so
                    // the depth the caller set stays on every point.
                    z_original=P1.Z;
                    P1 = GeradeGedreht(x1, y1, Winkel, BezugsPunkt);
                    P1.Z = z_original;
                    CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false);
                    PLast = P1;
                    StartWinkel = StartWinkel - 5;
                }
            }
            else
            {
                for (i = 0; i <= (AnzahlPkt); i++)
                {
                    Winkelschritt = MAGL.TrigonometrieGeometrie.GradToRad(StartWinkel);
                    x1 = MX + System.Math.Cos(Winkelschritt) * x1totalshift;
                    y1 = MY + System.Math.Sin(Winkelschritt) * y1totalshift;
                    z_original = P1.Z;
                    P1 = GeradeGedreht(x1, y1, Winkel, BezugsPunkt);
                    P1.Z = z_original;
                    CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false);
                    PLast = P1;
                    StartWinkel = StartWinkel + 5;
                }
            }
        }

        #endregion Ellipse

        #region EllipseTasche
        /// <summary>
        /// Clears an elliptical pocket. The half-axes are reduced by the tool radius to the limits
        /// of the tool centre. For each depth level it goes to one end of a centre slot, feeds to
        /// the other end, traces growing rings from the slot outward to the reduced outline, then
        /// returns to the slot's first end.
        /// </summary>
        private static void EllipseTasche(double MitteX, double MitteY, double Breite, double Hoehe, int GradWinkel, int Dreh, TECHNOLOGIE Tech, double ZAusspannposition, ref PUNKT PLast, StreamWriter writer, int ErrorCode)
        {
            double a, b, X1, Y1, X2, Y2;
            int sw = 1;
            double Z = 0;
            bool SE = false;
            double tiefe = Tech.Tiefe;
            double SichAb = Tech.SichAbstand;
            double Zust = Tech.Zustellung;
            double Start = Tech.Startwert;

            double RWZ = Tech.Werkzeugdurchmesser / 2;
            // Step between rings is twice the tool radius less 0.6, but never below the radius:
            // RWZ 3 gives 5.4 and RWZ 0.5 gives 0.5.
            double Nutzfraesradius = System.Math.Max(2 * (RWZ - 0.3 * sw), RWZ);

            double winkel = GradWinkel / 180 * System.Math.PI;
            PUNKT pm = new PUNKT();
            PUNKT P1 = new PUNKT();
            pm.X = MitteX;
            pm.Y = MitteY;
            if (Breite == 0 || Hoehe == 0)
            {
                ErrorCode = (int)DAT.ERROR.Durchmesser0;
                return;
            }
            a = Breite / 2;
            b = Hoehe / 2;
            double RX = System.Math.Min(a, b);
            // The smaller half-axis must exceed the tool radius, otherwise it returns before
            // writing anything.
            if (RX <= RWZ)
            {
                ErrorCode = (int)DAT.ERROR.Durchmesser0;
                return;
            }
            a = a-RWZ;
            b = b-RWZ;
            RX = System.Math.Min(a, b);
            double Rueckzug = System.Math.Max(SichAb / 10, MinRueckZug * sw) + Start;
            double NutzmX;
            double NutzmY;
            int StartWinkel;
            // The slot lies along the longer reduced axis with half-length a - b (or b - a); equal
            // axes give a zero-length slot at the centre. StartWinkel 0 or 90 starts every ring on
            // the same side as X2/Y2.
            if (a > b)
            {
                StartWinkel = 0;
                NutzmX = a - b;
                NutzmY = 0;
                X1 = MitteX - NutzmX;
                Y1 = MitteY;
                X2 = MitteX + NutzmX;
                Y2 = MitteY;
            }
            else
            {
                StartWinkel = 90;
                NutzmX = 0;
                NutzmY = b - a;
                X1 = MitteX;
                Y1 = MitteY - NutzmY;
                X2 = MitteX;
                Y2 = MitteY + NutzmY;
            }
            bool MitHelixEintauchen;
            if (SE)
                MitHelixEintauchen = false;
            else
                MitHelixEintauchen = Tech.HelixEintauchen;
            // Helix entry needs HelixEintauchen in Tech and a helix radius from GetHelixRadius no
            // larger than the smaller reduced half-axis.
            double helixradius = GetHelixRadius(RWZ, Tech.UeberlappFakEintauchen);
            if (RX - helixradius < 0)
                MitHelixEintauchen = false;
            double z_original;
            double HelixMX = 0;
            double HelixMY = 0;
            double tempX = 0;
            double tempY = 0;
            double z = 0;
            if (MitHelixEintauchen)
            {
                z_original = P1.Z;
                P1 = GeradeGedreht(X1, Y1, winkel, pm);
                P1.Z = z_original;
                CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false);
                PLast = P1;

                // HelixMX and HelixMY stay 0, so the helix start point is helixradius along X from
                // them; the tool is then raised to Rueckzug and fed to z 0.
                tempX = HelixMX + helixradius;
                tempY = HelixMY;
                z = 0;

                P1.X = tempX;
                P1.Y = tempY;
                P1.Z = PLast.Z;
                CamUtil.SchreibenInDatei(P1, PLast, writer, false, Tech, false);
                PLast = P1;

                P1.X = PLast.X;
                P1.Y = PLast.Y;
                P1.Z = Rueckzug;
                CamUtil.SchreibenInDatei(P1, PLast, writer, false, Tech, false);
                PLast = P1;

                P1.X = PLast.X;
                P1.Y = PLast.Y;
                P1.Z = z;
                CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false);
                PLast = P1;
            }
            else
            {
                // Without helix: move to X1/Y1 at the current Z and rise to Rueckzug; each level
                // then feeds straight down from there.
                z_original = P1.Z;
                P1 = GeradeGedreht(X1, Y1, winkel, pm);
                P1.Z = z_original;
           
                CamUtil.SchreibenInDatei(P1, PLast, writer, false, Tech, false);
                PLast = P1;

                P1.X = PLast.X;
                P1.Y = PLast.Y;
                P1.Z = Rueckzug;
                CamUtil.SchreibenInDatei(P1, PLast, writer, false, Tech, false);
                PLast = P1;
            }

            Z = 0;
            double zattr;
            if (SE)
                zattr = tiefe;
            else
                zattr = Zust;

            // Levels repeat while Z is more than DAT.A.LimitCAM above Start - tiefe; once the
            // clamp reaches that depth the difference is 0 and the loop ends.
            do
            {
                // Same depth stepping as EllipseFraesen: from 0 down by Zustellung, clamped at
                // Start - tiefe.
                Z = System.Math.Max(Start - tiefe, Z - zattr);
                if (MitHelixEintauchen)
                {
                    P1.X = HelixMX;
                    P1.Y = HelixMY;
                    P1.Z = PLast.Z;
                    CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false);
                    PLast = P1;
                    z = Z;
                }
                else
                {
                    P1.X = PLast.X;
                    P1.Y = PLast.Y;
                    P1.Z = Z;
                    CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false);
                    PLast = P1;
                }
                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

                z_original = P1.Z;
                // Feed along the slot to its far end at the current depth before the rings start.
                P1 = GeradeGedreht(X2, Y2, winkel, pm);
                P1.Z = z_original;
                CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false);
                PLast = P1;

                // Both half-axes grow by the same step, clamped at a and b, until x reaches a.
                // Breite 60, Hoehe 30 and RWZ 3 give a 27, b 12, slot 15 and step 5.4. The rings
                // are (20.4, 5.4), (25.8, 10.8) and (27, 12), the last being the outline.
                double x = NutzmX;
                double y = NutzmY;

                do
                {
                    x = System.Math.Min(x + Nutzfraesradius, a);
                    y = System.Math.Min(y + Nutzfraesradius, b);
                    NurEllipseFraesen(MitteX, MitteY, x, y, Dreh, StartWinkel, winkel, pm, ref P1, ref PLast, writer, Tech, ErrorCode);

                } while (x != a);

                // Back to the slot start, or the helix start point, at the current depth, so the
                // next level begins where this one began.
                if (!SE)
                {
                    if (MitHelixEintauchen)
                    {
                        P1.X = tempX;
                        P1.Y = tempY;
                        P1.Z = PLast.Z;
                        CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false);
                        PLast = P1;
                    }
                    else
                    {
                        z_original = P1.Z;
                        P1 = GeradeGedreht(X1, Y1, winkel, pm);
                        P1.Z = z_original;
                        CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false);
                        PLast = P1;
                    }
                }

        
          
            } while ((Z - (Tech.Startwert - tiefe) > DAT.A.LimitCAM));
          
        }
        #endregion EllipseTasche

        #region Bahn_offen_mitD3DPolygon
        /// <summary>
        /// Cuts an open path list. After the shared setup, each U-axis pass goes to the first
        /// segment's start, drops to Abstand when that start is lower, and feeds to its Z. It then
        /// hands the list to Bahn_abfahren_d3dPolygon. TempBahnList must hold at least one element,
        /// as element 0 is read directly.
        /// </summary>
        public static void Bahn_offen_mitD3DPolygon(TECHNOLOGIE Tech, BahnTyp[] TempBahnList, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            double Tiefe, Abstand, SichAb;
            double StartwinkelU = 0;
            int Anzahl = 0;
            PUNKT PE = new PUNKT();
            PUNKT PE_Temp = new PUNKT();

            if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0)
            {
                ErrorCode = (int)DAT.ERROR.VorschubNull;
                return;
            }

            Anzahl = Tech.GesamtAnzahlU;
            if (Anzahl == 0)
            {
                Anzahl++;
                Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
            }

            SichAb = DAT.A.AktSichAbstand + Tech.Startwert;
            // Abstand is the approach height, a tenth of the safety distance above Startwert:
            // SichAbstand 20 and Startwert 0 give 2.
            Abstand = Tech.SichAbstand / 10 + Tech.Startwert;

            PE.X = TempBahnList[0].TeilBahn.XA;
            PE.Y = TempBahnList[0].TeilBahn.YA;
            PE.Z = TempBahnList[0].TeilBahn.ZA;

            WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
            SpindelChangeStart(Tech, true, writer);
            RelaisStatusAendern(Tech.RelaisVor, writer);
            DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
            MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
            ZEilgang(SichAb, ZAusspannposition, true, Tech.Achsentausch, writer);
            ZNullpunktVersch(ref SichAb, Tech.ZNullpunktVersch, writer);
            do
            {
                Tiefe = Tech.Startwert;

                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                {
                    if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                    {
                        UAchseInWinkelstellung(Tech.StartwinkelU + StartwinkelU, Tech.VorschubZ, writer);
                    }
                }

                Anzahl--;
                // The first segment's start Z is the infeed depth, and Bahn_abfahren_d3dPolygon
                // reuses it for every later contour in the list.
                Tiefe = TempBahnList[0].TeilBahn.ZA;
                CamUtil.StartpunktInDatei(TempBahnList[0].TeilBahn.XA, TempBahnList[0].TeilBahn.YA, Tech.Achsentausch, writer);
                StopHandbedFraesen_Teilapparat_Nullpunkt(TempBahnList[0].TeilBahn.XA, TempBahnList[0].TeilBahn.YA, SichAb, Tech, writer);
                MindermengendosierungAktivieren(writer);
                // If the start lies below Abstand, a rapid down to Abstand comes first, then the Z
                // feed to Tiefe.
                if (TempBahnList[0].TeilBahn.ZA < Abstand)
                    ZEilgang(Abstand, ZAusspannposition, false, Tech.Achsentausch, writer);
                CamUtil.SchreibeInDateiZZustellung(Tiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

                Bahn_abfahren_d3dPolygon(TempBahnList, ref PE_Temp, writer, SichAb, Tiefe, Abstand, Tech);
                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                ZEilgang(SichAb, ZAusspannposition, false, Tech.Achsentausch, writer);
                StartwinkelU = StartwinkelU + Tech.WinkelVersatzU;
                MindermengendosierungDeaktivieren(writer);
            }
            while (Anzahl > 0);
            RelaisStatusAendern(Tech.RelaisNach, writer);
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
            ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
        }
        #endregion Bahn_offen_mitD3DPolygon

        #region Bahn_abfahren_d3dPolygon
        /// <summary>
        /// Writes the segments in order: a straight feed from XA/YA/ZA to XE/YE/ZE, an arc for type
        /// 5, and nothing for TaschenRohteilHelix. PE is updated to each written end point. Between
        /// contours it lifts to SichAbs and re-enters at the next start.
        /// </summary>
        private static void Bahn_abfahren_d3dPolygon(BahnTyp[] TempBahnList, ref PUNKT PE, StreamWriter writer, double SichAbs, double Tiefe, double Abstand, TECHNOLOGIE Tech)
        {
            PUNKT PA = new PUNKT();
            bool Warten = false;
            int Bogenrichtung = 2; //G02-Uhrzeigersinn
            double AbstandZm = 5;

            // Arc direction 2 is used normally and 0 when Achsentausch is set; it goes to
            // SchreibeInDateiKreisBogen with the segment's Befehl, end point and I/J.
            if (!Tech.Achsentausch)
                Bogenrichtung = 2;
            else
                Bogenrichtung = 0;
            for (int i = 0; i < TempBahnList.Length; i++)
            {
                // Set at the previous element's contour change. A non-feed move goes from that
                // element's end to this one's start, then a rapid to Abstand, the Z feed to Tiefe,
                // and dosing on again.
                if (Warten == true)
                {
                    Warten = false;
                    PA.X = TempBahnList[i - 1].TeilBahn.XE;
                    PA.Y = TempBahnList[i - 1].TeilBahn.YE;
                    PA.Z = TempBahnList[i - 1].TeilBahn.ZE;
                    PE.X = TempBahnList[i].TeilBahn.XA;
                    PE.Y = TempBahnList[i].TeilBahn.YA;
                    PE.Z = TempBahnList[i].TeilBahn.ZA;
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    CamUtil.SchreibenInDatei(PE, PA, writer, false, Tech, false);
                    CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                    ZEilgang(Abstand, AbstandZm, false, Tech.Achsentausch, writer);
                    CamUtil.SchreibeInDateiZZustellung(Tiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                }

                if (TempBahnList[i].TeilBahn.Typ == TYP.TaschenRohteilHelix)
                {
                }
                else
                    if (TempBahnList[i].TeilBahn.Typ != 5)
                    {
                        PA.X = TempBahnList[i].TeilBahn.XA;
                        PA.Y = TempBahnList[i].TeilBahn.YA;
                        PA.Z = TempBahnList[i].TeilBahn.ZA;
                        PE.X = TempBahnList[i].TeilBahn.XE;
                        PE.Y = TempBahnList[i].TeilBahn.YE;
                        PE.Z = TempBahnList[i].TeilBahn.ZE;
                        CamUtil.SchreibenInDatei(PE, PA, writer, true, Tech, false);
                    }
                    else
                    {
                        CamUtil.SchreibeInDateiKreisBogen(writer, TempBahnList[i].Befehl, TempBahnList[i].TeilBahn.XE, TempBahnList[i].TeilBahn.YE, TempBahnList[i].I, TempBahnList[i].J, Bogenrichtung, Tech.Vorschub, false);
                        PE.X = TempBahnList[i].TeilBahn.XE;
                        PE.Y = TempBahnList[i].TeilBahn.YE;
                        PE.Z = TempBahnList[i].TeilBahn.ZE;
                    }
                //ist es das Ende des Segmentes?
                //wenn ja lege eine Pause ein und fahre in den Überflug (Anfang des neuen Segmentes)
                if (i != 0 && i < TempBahnList.Length - 1 && TempBahnList[i + 1].TeilBahn.KonNr != TempBahnList[i].TeilBahn.KonNr)
                {
                    // With KonNr 1,1,2,2 the lift happens after element 1 and the re-entry before
                    // element 2; the check is skipped for the first and last element.
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                    ZEilgang(SichAbs, AbstandZm, false, Tech.Achsentausch, writer);
                        Warten = true;
                }
            }
        }

        #endregion Bahn_abfahren_d3dPolygon

        #region tiefcopy
        /// <summary>
        /// Deep copy by a binary serialization round trip, so the object graph must be
        /// serializable. Position is reset to 0 so Deserialize reads from the start. On any
        /// exception the message is shown and null is returned.
        /// </summary>
        public static object MachTiefeKopie(object original)
        {
            object temp = null;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    formatter.Serialize(ms, original);
                    ms.Position = 0;
                    temp = formatter.Deserialize(ms);
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }

            return temp;
        }

        #endregion

        /// <summary>
        /// Writes one M15 line for each clear bit among the low eight bits of DinMuster, numbering
        /// inputs 1 to 8; set bits and higher bits write nothing. offen picks suffix .1, otherwise
        /// .0. DinMuster 5 with offen true writes I2.1, I4.1, I5.1, I6.1, I7.1 and I8.1; 0 writes
        /// all eight.
        /// </summary>
        public static void DinAbfrageGenerieren(int DinMuster,
            bool offen, StreamWriter writer)
        {
            string DinString;
            int Muster;

            for (int i = 0; i <= 7; i++)
            {
                bool schreiben = false;
                Muster = (int)Math.Pow(2, i);
                DinString = "M15 I" + Convert.ToString(i + 1);
                if (offen)
                {
                    if ((DinMuster & Muster) == 0)
                    {
                        DinString += ".1";
                        schreiben = true;
                    }
                }
                else
                {
                    if ((DinMuster & Muster) == 0)
                    {
                        DinString += ".0";
                        schreiben = true;
                    }
                }
                if (schreiben)
                    writer.WriteLine(DinString);
            }
        }

       
        /// <summary>
        /// Writes one internal thread cycle between the ends of ZTeil.Gerade: each point's X is a Z
        /// position and its Y a radius, doubled for the X words. Bearbeitungsrichtung 2 runs from
        /// P1 to P2 and 3 the reverse; any other value writes no cut, only the approach and
        /// retract.
        /// </summary>
        public static void GewindeDrehenInnen_revised(TECHNOLOGIE Tech, CAD_DATEN ZTeil,
                                             double SichAbDrehen, StreamWriter writer, ref int ErrorCode)
        {
            PUNKT PE = new PUNKT();
            PUNKT PA = new PUNKT();

            int Bogenrichtung = 2; //G02-Uhrzeigersinn

            if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0)
            {
                ErrorCode = (int)DAT.ERROR.VorschubNull;
                return;
            }

            if (Tech.Zustellung <= 0)
            {
                ErrorCode = (int)DAT.ERROR.ZustellungNull;
                return;
            }

            WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
            SpindelChangeStart(Tech, true, writer);
            RelaisStatusAendern(Tech.RelaisVor, writer);
            DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
            MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

            // Approach and retract both go first to SichAbstandZ in Z, then to SichAbDrehen * 2 in
            // X.
            writer.WriteLine("G00 Z" + KOSY_UTILS.StringUtils.DoubleInString(Tech.SichAbstandZ));
            PE.Z = Tech.SichAbstandZ;
            PE.X = SichAbDrehen * 2;
            PE.Y = 0;
            writer.WriteLine("G00 X" + KOSY_UTILS.StringUtils.DoubleInString(SichAbDrehen * 2));
            PA = PE;
            StopHandbedDrehen(SichAbDrehen * 2, Tech.SichAbstandZ, Tech, writer);


            if (Tech.Bearbeitungsrichtung == 2)
            {
                // Direction 2 rapids in X to (P1.Y - Tiefe) * 2, so P1.Y 10 and Tiefe 1.5 give 17,
                // then feeds in Z to P1.X + SichAbstand.
                PE.X = (ZTeil.Gerade.P1.Y - ZTeil.Gewinde.Tiefe) * 2;
                CamUtil.SchreibenInDatei(PE, PA, writer, false, Tech, true);
                PA = PE;
                PE.Z = ZTeil.Gerade.P1.X+Tech.SichAbstand;
                CamUtil.SchreibenInDatei(PE, PA, writer, true, Tech, true);
                PA = PE;
                MindermengendosierungAktivieren(writer);
                // The G31 line assigns its end X and Z into PE while building the string: F is
                // Steigung, D the negated Tiefe, N Zustellung, O the arc code 2, S SichAbstand and
                // V Versatz.
                writer.WriteLine("G31 X" + KOSY_UTILS.StringUtils.DoubleInString((PE.X = (ZTeil.Gerade.P2.Y - ZTeil.Gewinde.Tiefe) * 2)) + " Z" + KOSY_UTILS.StringUtils.DoubleInString((PE.Z = ZTeil.Gerade.P2.X)) + " F" +
                KOSY_UTILS.StringUtils.DoubleInString(ZTeil.Gewinde.Steigung) + " D" + KOSY_UTILS.StringUtils.DoubleInString(-1 * ZTeil.Gewinde.Tiefe) + " N" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Zustellung) + " O" + KOSY_UTILS.StringUtils.DoubleInString(Bogenrichtung) + " S" + KOSY_UTILS.StringUtils.DoubleInString(Tech.SichAbstand) + " V" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Versatz));                
            }else
            if (Tech.Bearbeitungsrichtung == 3)
            {
                // Direction 3 starts at the P2 end, with both approach moves as rapids, and the
                // cycle ends at P1.X + SichAbstand.
                PE.X =(ZTeil.Gerade.P2.Y - ZTeil.Gewinde.Tiefe) * 2;
                CamUtil.SchreibenInDatei(PE, PA, writer, false, Tech, true);
                PA = PE;
                PE.Z=ZTeil.Gerade.P2.X;
                CamUtil.SchreibenInDatei(PE, PA, writer, false, Tech, true);
                PA = PE;
                MindermengendosierungAktivieren(writer);
                writer.WriteLine("G31 X" + KOSY_UTILS.StringUtils.DoubleInString((PE.X = (ZTeil.Gerade.P1.Y - ZTeil.Gewinde.Tiefe) * 2)) + " Z" + KOSY_UTILS.StringUtils.DoubleInString((PE.Z = ZTeil.Gerade.P1.X+Tech.SichAbstand)) + " F" +
                KOSY_UTILS.StringUtils.DoubleInString(ZTeil.Gewinde.Steigung) + " D" + KOSY_UTILS.StringUtils.DoubleInString(-1 * ZTeil.Gewinde.Tiefe) + " N" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Zustellung) + " O" + KOSY_UTILS.StringUtils.DoubleInString(Bogenrichtung) + " S" + KOSY_UTILS.StringUtils.DoubleInString(Tech.SichAbstand) + " V" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Versatz));                
            }
            // Dosing off and the retract run for every direction, including values that wrote no
            // cycle.
            MindermengendosierungDeaktivieren(writer);
            writer.WriteLine("G00 Z" + KOSY_UTILS.StringUtils.DoubleInString(Tech.SichAbstandZ));
            PE.Z = Tech.SichAbstandZ;
            PE.X = SichAbDrehen * 2;
            PE.Y = 0;
            writer.WriteLine("G00 X" + KOSY_UTILS.StringUtils.DoubleInString(SichAbDrehen * 2));
            PA = PE;
            
            RelaisStatusAendern(Tech.RelaisNach, writer);
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
        }
    }
}
