/*
 * Writes NC program text into a StreamWriter for milling a thread around a circle, with an
 * optional chamfer whose radial and depth steps are equal. GewindeFraesen_45Grad first writes the
 * header: tool change, spindle, relays, DIN queries and dosing state. Then, for each level, it
 * turns the U axis, cuts the chamfer as rings through KreisRingFraesen, runs helix passes of
 * changing radius through GewindeHelixFraesen, and retracts. DecPartS supplies the leftover
 * fraction of a turn. The dosing helpers cache times, relay bits and a flag in DAT.A so that only
 * changes are written. BAEmakro_BAEstop copies a macro file.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace CM_M
{
    public partial class CAM
    {
        //Hole die Datei mit dem Makro "BAEstop", lese sie ein und schreibe sie in den Writer
        public static void BAEmakro_BAEstop(System.IO.StreamWriter writer)
        {
            // Reads the BAEstop.ncm macro and copies its lines into the writer. All lines are read
            // before any are written, so a read error or an empty file shows a message box and
            // writes nothing.
            System.IO.StreamReader sr;
            string AktZeile;
            string DatenZeile;
            System.Collections.ArrayList pMakroCode = new System.Collections.ArrayList();
            int ii;

            // The full path is rebuilt from the basic macro folder on every call and stored in the
            // shared DAT.A.Pfade before the file is opened.
            DAT.A.Pfade.pfnMAKROS_BAE_STOP = System.IO.Path.Combine(DAT.A.Pfade.pMAKROS_BASIC,"BAEstop.ncm");

            try
            {
                sr = new System.IO.StreamReader(DAT.A.Pfade.pfnMAKROS_BAE_STOP);
                DatenZeile = "";
                // DatenZeile starts as "" only so that the loop is entered. ReadLine returns null
                // at end of file, which ends the loop without adding an entry.
                while (DatenZeile != null)
                {
                    DatenZeile = sr.ReadLine();
                    if (DatenZeile != null)
                    {
                        pMakroCode.Add(DatenZeile);
                    }
                }
                sr.Close();
            }
            catch (IOException A)
            {
                MessageBox.Show("Fehler beim Lesen des BAEstop-Makros!\n" + A.Message);
                return;
            }
            catch (Exception A)
            {
                MessageBox.Show("Fehler beim Lesen des BAEstop-Makros!\n" + A.Message);
                return;
            }

            // A file that exists but has no lines is reported as an error as well.
            if (pMakroCode.Count <= 0)
            {
                MessageBox.Show("Fehler beim Lesen des BAEstop-Makros!\nDie Datei enthält keine Daten!");
                return;
            }

            // Each line is normalised before output. Tabs become spaces and both ends are trimmed,
            // so an indented ";" line is still recognised and blank or whitespace-only lines are
            // dropped. Example: "\t; note" becomes "; note" and is skipped, while " X10 " is
            // written as "X10".
            for (ii = 0; ii < pMakroCode.Count; ii++)
            {
                AktZeile = ((string)pMakroCode[ii]);
                AktZeile = AktZeile.Replace(System.Convert.ToChar(9), ' ');   // replace tab with space
                AktZeile = AktZeile.Trim();               //leere Zeichen abschneiden
                if (!AktZeile.StartsWith(";") && AktZeile.Length > 0)
                {
                    writer.WriteLine(AktZeile);
                }
            }
        }
        /// <summary>
        /// Returns false only when both circle offsets are zero after being turned into a string
        /// and parsed back through KOSY_UTILS.StringUtils, so the test is made on the converted
        /// values rather than the raw doubles. KreisRingFraesen uses it to skip a circle whose
        /// centre offset is zero.
        /// </summary>
        private static bool PruefeIJ(double I, double J)

        {
            KOSY_UTILS.StringUtils oStrUtils = new KOSY_UTILS.StringUtils();

            double DecI = 0, DecJ = 0;


            DecI = oStrUtils.StringToDouble(KOSY_UTILS.StringUtils.DoubleInString(I));
            DecJ = oStrUtils.StringToDouble(KOSY_UTILS.StringUtils.DoubleInString(J));

            if ((DecI == 0) && (DecJ == 0))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Brings the minimum-quantity dosing on the control in line with the requested times and
        /// relay pattern, writing only what differs from the values cached in DAT.A. A second call
        /// with the same arguments writes nothing.
        /// </summary>
        public static void MindermengendosierungStatusAendern(int RelaisMuster, int DosierZeit, int DWarteZeit, System.IO.StreamWriter writer)
        {

            int i;
            string strBefehl = "";

            // A zero dosing time together with a zero wait time clears the flag and the cached
            // times. M80 is not sent, so the control keeps its last values; the next non-zero
            // times write M80 again and set the flag.
            if ((DosierZeit == 0) && (DWarteZeit == 0))
            {
                DAT.A.MMDosierungFlag = false;
                DAT.A.DosierZeit = 0;
                DAT.A.WarteZeit = 0;
            }
            else
            {
                // M80 is written only when either time differs from the cache. Unchanged non-zero
                // times leave MMDosierungFlag as it was.
                if ((DAT.A.DosierZeit != DosierZeit) || (DAT.A.WarteZeit != DWarteZeit))
                {
                    strBefehl = "M80 E" + DosierZeit.ToString() + " A" + DWarteZeit.ToString();
                    DAT.A.DosierZeit = DosierZeit;
                    DAT.A.WarteZeit = DWarteZeit;
                    writer.WriteLine(strBefehl);
                    DAT.A.MMDosierungFlag = true;
                }
            }

            // Compares the eight low bits of the pattern with the cached DosierRelais and writes
            // one command per changed bit: M82 switches output i+1 on and M81 switches it off.
            // Example: cached 5 (bits 0 and 2) and new 6 (bits 1 and 2) give "M81 O1" then "M82
            // O2". Output 3 is unchanged and not written. Bits above 7 never produce a command.
            for (i = 0; i <= 7; i++)
            {
                int j = (int)Math.Pow(2, i);
                if ((RelaisMuster & j) != (DAT.A.DosierRelais & j))
                {
                    if ((RelaisMuster & j) == j)
                    {
                        strBefehl = "M82 O" + Convert.ToString(i + 1);
                    }
                    else
                    {
                        strBefehl = "M81 O" + Convert.ToString(i + 1);
                    }
                    writer.WriteLine(strBefehl);
                }
            }
            // The whole pattern is cached, including any bits above 7, so later calls compare
            // against it.
            DAT.A.DosierRelais = RelaisMuster;
        }
        /// <summary>
        /// Writes M83 only while MMDosierungFlag is set. MindermengendosierungStatusAendern sets
        /// the flag when it writes M80 and clears it when both times are zero.
        /// </summary>
        public static void MindermengendosierungAktivieren(System.IO.StreamWriter writer)
        {
            if (DAT.A.MMDosierungFlag)
            {
                writer.WriteLine("M83");
            }
        }
        /// <summary>
        /// Uses the same condition as MindermengendosierungAktivieren. GewindeFraesen_45Grad calls
        /// it at the end of every level.
        /// </summary>
        public static void MindermengendosierungDeaktivieren(System.IO.StreamWriter writer)
        {
            if (DAT.A.MMDosierungFlag)
            {
                writer.WriteLine("M84");
            }
        }

        #region BAE_CAM_Gewindefrasen_45
        /// <summary>
        /// Cuts a thread at one circle of ZTeil. ErrorCode 77 means a zero tool radius, or a zero
        /// chamfer radius while the chamfer is enabled. ErrorCode 78 means that, in the GewindeArt
        /// 1 case, the tool radius reaches the core radius. Both return at once; the 78 case
        /// returns after the header lines are already written. The cut is repeated for
        /// Tech.GesamtAnzahlU levels, at least one.
        /// </summary>
        public static void GewindeFraesen_45Grad(STRUDAT.Strukturen.TECHNOLOGIE Tech, STRUDAT.Strukturen.CAD_DATEN ZTeil, System.IO.StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            double X0, Y0, D0, KernD, Step, Tiefe, SichAbst, SichH, ToolD, Vor, FaseD, Zs, GewindeArt;
            int Durchlaeufe;    // Anzahl der Umrundungen mit den Fräser
            bool Dreh;  // der Bearbeitungsdrahtsinn (ClockWise/CounterClockWise)

            short RueckzugArt;      // Art des Rückzuges

            STRUDAT.Strukturen.PUNKT P;
            P = new STRUDAT.Strukturen.PUNKT();
            STRUDAT.Strukturen.PUNKT AktP;
            AktP = new STRUDAT.Strukturen.PUNKT();

            double AktWinkel = 0;
            int AnzahlU; // Anzahl der Umdrehungen
            double Aktz;

            // D0 is the nominal diameter taken from the circle radius. ToolD and FaseD hold half
            // of the given diameters, so the radius arithmetic below adds them directly to D0/2
            // and KernD/2.
            X0 = ZTeil.KreisBogen.M.X;
            Y0 = ZTeil.KreisBogen.M.Y;
            D0 = ZTeil.KreisBogen.Radius * 2;
            KernD = ZTeil.Gewinde.Kerndurchmesser;
            Step = ZTeil.Gewinde.Steigung;
            Tiefe = Tech.Tiefe;
            SichAbst = Tech.SichAbstand;
            SichH = Tech.SchlichtHoeheRadZustellung;
            ToolD = Tech.Werkzeugdurchmesser / 2;
            Vor = Tech.Zustellung;
            FaseD = Tech.DurchmWerkzeugFase / 2;
            GewindeArt = ZTeil.Gewinde.Typ; // (0=Innengewinde;1=Ausengewinde)

            // The chamfer loops run only when both the infeed Vor and the finish step SichH exceed
            // MinRueckZug. Otherwise RueckzugArt 0 skips them and only the thread is cut.
            if ((Vor > MinRueckZug) && (SichH > MinRueckZug))
            {
                RueckzugArt = 1;    // Rückzug ist an
            }
            else
            {
                RueckzugArt = 0;    // Rückzug ist aus
            }


            // Durchlaeufe sets how many extra passes at the final radius follow the stepped
            // passes. Dreh false makes KreisRingFraesen take its Zs 2 branch.
            Durchlaeufe = 1;
            Dreh = false;

            double X = 0, r = 0, r1 = 0, X10 = 0, Y10 = 0, r10 = 0, Q = 0, Z = 0, Rc = 0, X1 = 0, Y1 = 0;
            int cc;
            bool Mode = true;
            bool GegenWiederHoch;

            double rc = 0.0;

            GegenWiederHoch = false;

            // These two checks run before anything is written, so an error here leaves the output
            // untouched.
            if (ToolD == 0)  // Werkzeugdurchmesser überprüfen
            {
                ErrorCode = 77;
                return;
            }

            if ((RueckzugArt != 0) && (FaseD == 0))  // Werkzeugfasendrurchmesser überprüfen
            {
                ErrorCode = 77;
                return;
            }



            // A GesamtAnzahlU of 0 is treated as one level. Tech.GesamtAnzahlU is raised as well,
            // so the U-axis test below sees the single-level case.
            AnzahlU = Tech.GesamtAnzahlU;
            if (AnzahlU == 0) // wenn Anzahl der Umdrehungen nicht eingestellt ist, dann wird es abgearbeitet
            {
                AnzahlU++;
                Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
            }

     
            //Werkzeugwechsel
            WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
            SpindelChangeStart(Tech, true, writer);
            //Relaisstatus
            RelaisStatusAendern(Tech.RelaisVor, writer);
            //evtl. vorgesehenes Abfragemakro
            DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

            //Mindermengendosierung
            MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
            ///////////////////////////////////////////////////
            //Achsentausch
            ///////////////////////////////////////////////////
            //Startpunkt anfahren im Eilgang
            ZEilgang(SichAbst, ZAusspannposition, true, Tech.Achsentausch, writer); // fährt zum absoluten Punkt im Eilgang
            // SichAbst is passed by ref, so ZNullpunktVersch can change it. Every later retraction
            // to SichAbst then uses the resulting value, and ZNullpunktZuruecksetzen at the end
            // undoes the shift.
            ZNullpunktVersch(ref SichAbst, Tech.ZNullpunktVersch, writer);
            do  // Schleife für alle Ebenen Loop
            {
                ///////////////////////////////////////////////////
                //X Fahrt
                ///////////////////////////////////////////////////
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) // wenn im minimal mode nicht U achse anfahren, da sie eh nicht bearbeitet
                {
                    // In Betriebsmode 3 the U axis is turned to StartwinkelU plus the accumulated
                    // offset. With several levels this happens on every level; with a single level
                    // it happens only when Tech.EbeneNr differs from Tech.LastEbeneNr.
                    if (((Tech.GesamtAnzahlU == 1) && (Tech.LastEbeneNr != Tech.EbeneNr)) // wenn eine Umdrehung und
                        || (Tech.GesamtAnzahlU > 1))                      // dann fahr Position immer anfahren, bei mehr Umdrehungen
                    {
                        UAchseInWinkelstellung((Tech.StartwinkelU) + AktWinkel, Tech.VorschubZ, writer);
                    }
                }
                // AnzahlU is counted down here and tested at the end of the loop, so the body runs
                // exactly the starting AnzahlU times.
                AnzahlU--;

                //Startpunkt ist immer am Außendurchmesser
                if (GewindeArt == 1) //Innengewinde
                {
                    // The tool must fit inside the core radius, and equal radii already count as
                    // too large. Example: core 8.5 and tool radius 4.25 give 78.
                    if (KernD / 2 <= ToolD)  // Werkzeugdurchmesser ist größer als der Bohrdurchmesser
                    {
                        ErrorCode = 78;
                        return;
                    }
                    // For GewindeArt 1 the start point is the circle centre. Otherwise it lies on
                    // the +X side, outside the circle by the tool radius. Example: centre X 0, D0
                    // 10 and tool radius 3 give X 8.
                    P.X = X0;
                    P.Y = Y0;
                }
                else // Außengewinde
                {
                    P.X = X0 + D0 / 2 + ToolD;
                    P.Y = Y0;
                }
                AktP = P;
                // Startpunkt
                CamUtil.StartpunktInDatei(P.X, P.Y, Tech.Achsentausch, writer);
                //Stop der Handbedienung für Teilapparat für die Wiederaufnahme an der Startposition schreiben
                StopHandbedFraesen_Teilapparat_Nullpunkt(P.X, P.Y, SichAbst, Tech, writer);
                ErrorCode = 0;
                //
                P.X = AktP.X;
                P.Y = AktP.Y;
                P.Z = SichAbst; // Rückzug nach Abfahrt
                CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                AktP = P;

                // Aktz is the approach height used for every plunge and as the start of each
                // helix. Example: SichAbst 5 gives max(0.5, MinRueckZug) plus Tech.Startwert.
                Aktz = Math.Max((SichAbst / 10), MinRueckZug) + Tech.Startwert;

                // Bearbeitungsrichtung 6 gives Mode false and 7 gives Mode true. Any other value
                // keeps the current Mode, which starts true and is not reset between levels. Mode
                // sets the helix direction and the sign of the partial-turn angle.
                if (Tech.Bearbeitungsrichtung == 6) // im Uhrzeigersinn ===> Links-Gewinde
                {
                    Mode = false;
                }
                else if (Tech.Bearbeitungsrichtung == 7)
                {
                    Mode = true;
                }

                ////////////////////////////////////
                // Gewindefräsen
                ////////////////////////////////////
                if (GewindeArt == 1)//Innengewinde
                {
                    if (KernD / 2 < ToolD)  // Werkzeugdurchmesser ist größer als der Bohrdurchmesser
                    {
                        ErrorCode = 78;
                        return;
                    }

                    // Chamfer for the GewindeArt 1 case. Each ring runs from r10 out to X10, and
                    // X10 shrinks by Vor per step while the depth grows by Vor, which gives a 45°
                    // wall. Example: D0 10, core 8.5 and FaseD 2 give X10 3.5, r10 2.25 and r1
                    // 1.25. With Vor 0.5 the steps are (3.0, -0.5), (2.5, -1.0) and (2.25, -1.25).
                    if (RueckzugArt != 0)  // wenn Rückzug angegeben ist, dann macht man zuerst den Plan Senker
                    {  // Planmacher
                        // mit Rückzug        
                        Rc = D0 + D0 / 10;  // 10% mehr als der Nenndurchmesser
                        X10 = Rc / 2 - FaseD;                // 2 ist zu kompensieren, da der Radius schon im X steckt
                        r10 = (KernD / 2 - FaseD);

                        if (RueckzugArt == 2)         // wenn spezieller Rückzug, dann Faktor auf Vor ist 1.732051 (30°)
                        {
                            Zs = Vor * 1.732051;
                            r1 = (Math.Max(r10, X10) - r10) / 1.732051;
                        }
                        else
                        {
                            Zs = Vor;
                            // r1 is the full chamfer depth. It equals the radial width from r10 to
                            // the starting X10, or 0 if X10 already lies inside r10.
                            r1 = (Math.Max(r10, X10) - r10);
                        }
                        //Verhindern das die tiefe Zu tief aufgrund der Rundung fährt
                        P.X = X0 + r10;
                        P.Y = AktP.Y;
                        P.Z = AktP.Z;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;
                        Z = 0;

                        P.X = AktP.X;
                        P.Y = AktP.Y;
                        P.Z = Z + Aktz;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;

                        // The loop ends only when X10 equals r10 exactly; Math.Max clamps the last
                        // step onto r10, and Z is clamped at -r1 the same way. Between steps the
                        // tool lifts to Z + Aktz and moves back to the inner radius before the
                        // next descent.
                        do  // Plan des Bohrloches machen
                        {
                            X10 = Math.Max(r10, X10 - Zs);

                            Z -= Vor;
                            Z = Math.Max(-r1, Z);

                            P.X = AktP.X;
                            P.Y = AktP.Y;
                            P.Z = Z;
                            CamUtil.SchreibenInDatei(P, AktP, writer, true, Tech, false);
                            AktP = P;

                            // KreisRingFraesen keeps its own current point, so AktP here is not
                            // moved by the ring.
                            KreisRingFraesen(X0, Y0, r10, X10, FaseD, Dreh, false, Tech, writer, ref ErrorCode);
                            if (X10 > r10)
                            {
                                P.X = AktP.X;
                                P.Y = AktP.Y;
                                P.Z = Z + Aktz;
                                CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                                AktP = P;

                                P.X = X0 + r10;
                                P.Y = AktP.Y;
                                P.Z = AktP.Z;
                                CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                                AktP = P;
                            }

                        }
                        while (X10 != r10);

                        P.X = AktP.X;  // bis zur Sich Höhe raus
                        P.Y = AktP.Y;
                        P.Z = SichAbst;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;
                    }

                    // Thread for GewindeArt 1. X10 is the helix radius at full thread depth and
                    // r10 starts at the core radius; both are measured to the tool centre.
                    X10 = (D0 / 2 - ToolD);
                    r10 = (KernD / 2 - ToolD);

                    // Each pass goes to the centre, down to height Aktz, out to the pass radius,
                    // then runs the helix from Aktz down to -Tiefe with pitch Step.
                    do  // bohrung machen
                    {
                        // Each pass widens the helix radius by the finish step until it reaches
                        // the full depth radius, nominal radius minus tool radius. Example: core
                        // 8.5, nominal 10, tool 3 gives 1.25, then 2 with SichH 0.75. Without a finish
                        // step (SichH 0) the first pass runs at the full depth radius.
                        r10 = SichH > 0 ? Math.Min(X10, r10 + SichH) : X10;

                        P.X = X0;
                        P.Y = Y0;
                        P.Z = AktP.Z;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;
                        P.X = AktP.X;
                        P.Y = AktP.Y;
                        P.Z = Aktz;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;
                        P.X = X0 + r10;
                        P.Y = AktP.Y;
                        P.Z = AktP.Z;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;
                        GewindeHelixFraesen(X0 + r10, Y0, X0, Y0, -Aktz, Tiefe, Step, Mode, Tech, writer, ref AktP, ref ErrorCode);

                    }
                    while (r10 != X10);

                    // Durchlaeufe more passes repeat the final radius X10, which r10 equals after
                    // the loop.
                    for (cc = 1; cc <= Durchlaeufe; cc++)
                    {
                        P.X = X0;
                        P.Y = Y0;
                        P.Z = AktP.Z;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;
                        P.X = AktP.X;
                        P.Y = AktP.Y;
                        P.Z = Aktz;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;
                        P.X = X0 + r10;
                        P.Y = AktP.Y;
                        P.Z = AktP.Z;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;
                        GewindeHelixFraesen(X0 + r10, Y0, X0, Y0, -Aktz, Tiefe, Step, Mode, Tech, writer, ref AktP, ref ErrorCode);
                    }
                    // The tool returns to the centre at the helix end depth, so the common retract
                    // below lifts straight up inside the bore.
                    P.X = X0;
                    P.Y = Y0;
                    P.Z = AktP.Z;
                    CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                    AktP = P;
                }
                else // Außengewinde
                {
                    // Chamfer for the other case, mirroring the one above. The ring's inner edge
                    // is fixed at rc, 10% inside the core radius plus the chamfer radius. Its
                    // outer edge X10 grows by Vor per step towards r10 while Z drops by Vor.
                    // Example: D0 10, core 8.5 and FaseD 2 give rc 5.825, r10 7 and r1 1.175. With
                    // Vor 0.5 the steps are (6.325, -0.5), (6.825, -1.0) and (7, -1.175).
                    if (RueckzugArt != 0) // wenn Rückzug angegeben ist, dann macht man zuerst den Plan Senker
                    {  // Planmacher
                        // mit Rückzug        
                        Rc = (KernD) - (KernD * 0.1);  // 10% weniger als der Kerndurchmessser
                        X10 = Rc / 2 + FaseD;                // 2 ist zu kompensieren, da der Radius schon im X steckt
                        rc = X10;
                        r10 = D0 / 2 + FaseD;

                        if (RueckzugArt == 2)         // wenn spezieller Rückzug, dann Faktor auf Vor ist 1.732051 (30°)
                        {
                            Zs = Vor * 1.732051;
                            r1 = (Math.Max(r10, X10) - r10) / 1.732051;
                        }
                        else
                        {
                            Zs = Vor;
                            r1 = Math.Max(r10, X10) - X10;
                        }
                        Z = 0;
                        //Verhindern das die tiefe Zu tief aufgrund der Rundung fährt

                        P.X = X0 + r10;
                        P.Y = AktP.Y;
                        P.Z = AktP.Z;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;
                        P.X = AktP.X;
                        P.Y = AktP.Y;
                        P.Z = Z + Aktz;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;

                        // The loop ends when X10 reaches r10 exactly, because Math.Min clamps the
                        // last step. Between steps the tool lifts to Z + Aktz and returns to
                        // radius r10.
                        do  // Plan des Bohrloches machen
                        {
                            X10 = Math.Min(r10, X10 + Zs);
                            Z -= Vor;
                            Z = Math.Max(-r1, Z);
                            P.X = AktP.X;
                            P.Y = AktP.Y;
                            P.Z = Z;
                            CamUtil.SchreibenInDatei(P, AktP, writer, true, Tech, false);
                            AktP = P;
                            KreisRingFraesen(X0, Y0, rc, X10, FaseD, Dreh, true, Tech, writer, ref ErrorCode);
                            if (X10 < r10)
                            {
                                P.X = AktP.X;
                                P.Y = AktP.Y;
                                P.Z = Z + Aktz;
                                CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                                AktP = P;
                                P.X = X0 + r10;
                                P.Y = AktP.Y;
                                P.Z = AktP.Z;
                                CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                                AktP = P;
                            }
                        }

                        while (X10 != r10);

                        P.X = AktP.X;
                        P.Y = AktP.Y;
                        P.Z = SichAbst;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;
                    }

                    // Outer thread. Passes start at the nominal radius plus the tool radius and
                    // end at r, the core radius plus the tool radius. X is the start position
                    // outside the circle.
                    r = KernD / 2 + ToolD;  // Gewinde fräser
                    X = X0 + (D0 / 2 + ToolD);
                    r10 = D0 / 2 + ToolD;

                    // Q is the total helix drop from Aktz to -Tiefe, and only its fraction of a
                    // pitch decides where the helix ends. Example: Tiefe 12, Aktz 0.5 and Step 1.5
                    // give 12.5/1.5, whose fraction 0.333… means an end angle of 120°, or −120°
                    // when Mode is false.
                    Q = Tiefe + Aktz;
                    Zs = Q / Step; // tatsächliche Stiegungszahl
                    Zs = DecPartS(Zs); // Wird nur ein Teilstück benötigt ?

                    // With a whole number of turns the helix ends on the +X axis where it began.
                    // The tool can then leave radially along Y0 at depth, and GegenWiederHoch
                    // stays false.
                    if (Zs == 0)
                    {
                        X1 = X;
                        Y1 = Y0;
                        GegenWiederHoch = false;
                        Y10 = Y0;
                    }
                    else
                    {
                        // Otherwise (X1, Y1) is the point at the helix end angle on the start
                        // radius D0/2 + ToolD, outside the material. After each helix the tool
                        // moves there at depth and then rises to SichAbst.
                        GegenWiederHoch = true;
                        if (Mode)
                        {
                            Zs = 360 * Zs;
                        }
                        else
                        {
                            Zs = -360 * Zs;
                        }
                        Zs = MAGL.TrigonometrieGeometrie.AddWinkelGrad(0, Zs);
                        Zs = Zs / 180 * Math.PI;
                        X1 = X0 + Math.Cos(Zs) * r10;
                        Y1 = Y0 + Math.Sin(Zs) * r10;
                        Y10 = Y1;
                    }

                    // Each pass approaches from X outside the circle, goes down to Aktz, steps in
                    // to the pass radius and runs the helix. The loop ends when r10 equals r
                    // exactly, which the Math.Max clamp guarantees.
                    do // Gewinde Bohr Schleife
                    {
                        // Outer passes shrink from the nominal radius plus tool radius down to the
                        // core radius plus tool radius, stopping exactly at r (at once without a finish step).
                        r10 = SichH > 0 ? Math.Max(r, r10 - SichH) : r;

                        P.X = X;
                        P.Y = Y0;
                        P.Z = AktP.Z;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;
                        P.X = AktP.X;
                        P.Y = AktP.Y;
                        P.Z = Aktz;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;
                        P.X = X0 + r10;
                        P.Y = AktP.Y;
                        P.Z = AktP.Z;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;
                        GewindeHelixFraesen(X0 + r10, Y0, X0, Y0, -Aktz, Tiefe, Step, Mode, Tech, writer, ref AktP, ref ErrorCode);
                        // After a partial last turn the helix ends away from Y0, so the tool
                        // leaves through (X1, Y10) and lifts to SichAbst. The next pass then makes
                        // its move to (X, Y0) at that height.
                        if (GegenWiederHoch)
                        {
                            P.X = X1;
                            P.Y = Y10;
                            P.Z = AktP.Z;
                            CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                            AktP = P;
                            P.X = AktP.X;
                            P.Y = AktP.Y;
                            P.Z = SichAbst;
                            CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                            AktP = P;
                        }
                    }
                    while (r10 != r);
                    // The extra passes repeat the final radius r and use the same exit as above.
                    for (cc = 1; cc <= Durchlaeufe; cc++)
                    {
                        P.X = X;
                        P.Y = Y0;
                        P.Z = AktP.Z;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;
                        P.X = AktP.X;
                        P.Y = AktP.Y;
                        P.Z = Aktz;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;
                        P.X = X0 + r10;
                        P.Y = AktP.Y;
                        P.Z = AktP.Z;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;
                        GewindeHelixFraesen(X0 + r10, Y0, X0, Y0, -Aktz, Tiefe, Step, Mode, Tech, writer, ref AktP, ref ErrorCode);
                        if (GegenWiederHoch)
                        {
                            P.X = X1;
                            P.Y = Y10;
                            P.Z = AktP.Z;
                            CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                            AktP = P;
                            P.X = AktP.X;
                            P.Y = AktP.Y;
                            P.Z = SichAbst;
                            CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                            AktP = P;
                        }
                    }
                    // With whole turns the tool is still at depth at the helix end, so it first
                    // moves out to X on the Y0 line before the retract below.
                    if (GegenWiederHoch == false)
                    {
                        P.X = X;
                        P.Y = Y0;
                        P.Z = AktP.Z;
                        CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                        AktP = P;
                    }
                }
                // GegenWiederHoch is set only in the outer-thread branch, so the GewindeArt 1 case
                // always retracts here. The outer case retracts here only when it ended at depth;
                // otherwise each pass has already risen to SichAbst.
                if (GegenWiederHoch == false)
                {
                    P.X = AktP.X; // Rückzug am Ende
                    P.Y = AktP.Y;
                    P.Z = SichAbst;
                    CamUtil.SchreibenInDatei(P, AktP, writer, false, Tech, false);
                    AktP = P;
                }
                // The offset accumulates, so level n is cut at StartwinkelU plus (n-1) times
                // WinkelVersatzU. Example: start 0 and offset 90 give 0, 90 and 180.
                AktWinkel = AktWinkel + Tech.WinkelVersatzU;
                //Mindermengendosierung
                MindermengendosierungDeaktivieren(writer);
            }
            while (!(AnzahlU <= 0)); // End of Do Schleife für alle Ebenen Loop


            //evtl. vorgesehenes Abfragemakro
            //Relaisstatus
            RelaisStatusAendern(Tech.RelaisNach, writer);
            // The closing block mirrors the header: relays, DIN queries, then the Z zero shift is
            // undone. None of it is written when the method returned earlier with an error code.
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
            ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);  //ggf. Null-punktverschiebung rueckgaengig machen
        }

        //  Arbeitsgang: Kreisring zwischen Start- und Endradius fräsen
        //' Input X0, Y0 - Mittelpunkt
        //'       StartRadius - Startradius
        //'       EndRadius - Endradius
        //'       WerkZeugRadius - Radius des Werkzeuges
        //'       Dreh - Drehrichtung 2=CMR, 3=CMRU
        //'       AussenNachInnen - Von aussen nach innen bearbeiten (NOT verwendet)
        //'       Tech - technologische Angaben
        //'       Writer - treamWrite zum schreiben in File
        //'Output ErrorCode - der rückgegebene ErrorCode (Null = OK)



        private static void KreisRingFraesen(double X0, double Y0, double StartRadius, double EndRadius, double WerkZeugRadius, bool Dreh, bool AussenNachInnen, STRUDAT.Strukturen.TECHNOLOGIE Tech, System.IO.StreamWriter writer, ref int ErrorCode)
        {
            // Mills a flat ring around (X0, Y0) as full circles of growing radius, from
            // StartRadius to EndRadius in steps of Diameter. Each circle is started by a move out
            // along +X and cut with offsets I = -radius and J = 0. Both values of AussenNachInnen
            // take the same path, and moves are written from a local AktP.
            double Diameter;
            double Rc, Rc10;
            double Q, I, J;
            int Zs;
            int ff;
            int ii;
            bool notMode;
            double XX, YY;

            STRUDAT.Strukturen.PUNKT P;
            P = new STRUDAT.Strukturen.PUNKT();
            STRUDAT.Strukturen.PUNKT AktP;
            AktP = new STRUDAT.Strukturen.PUNKT();

            int Overlap = 1;

            ErrorCode = 0;
            notMode = true;

            //2 * Werkzeugdurchmesser - 2xOverlap
            Diameter = Math.Max((2 * ((WerkZeugRadius) - (30 * Overlap))), WerkZeugRadius); // Overlap in mm

            // Rc starts one step inside StartRadius, so the first pass of the loop lands exactly
            // on StartRadius.
            if (AussenNachInnen)
            {
                Rc10 = EndRadius;
                Rc = StartRadius - Diameter;
            }
            else
            {
                Rc10 = EndRadius;
                Rc = (StartRadius - Diameter);
            }

            XX = X0;
            YY = Y0;
            Zs = 0;
            ii = 1;
            ff = 2;
            MAGL.Allgemein.Swap(ref Zs, ref ii);

            Q = 0;

            // Math.Min clamps Rc onto EndRadius, so the loop ends on exact equality. Example:
            // start 2.25, end 3.0 and step 2 give circles at 2.25 and 3.0. A start beyond the end
            // gives one circle at EndRadius.
            do  // Plan des Bohrloches machen
            {
                if (AussenNachInnen)
                {
                    Rc = Math.Min(Rc10, Rc + Diameter);
                }
                else
                {
                    Rc = Math.Min(Rc10, Rc + Diameter);
                }

                P.X = XX + Rc;
                // Q stays 0, so every circle starts on the +X side of the centre at the same Y.
                P.Y = YY + Q;
                P.Z = AktP.Z;
                CamUtil.SchreibenInDatei(P, AktP, writer, true, Tech, false);
                AktP = P;

                // Dreh true writes the circle with Zs 3 and false with Zs 2, with ff 2 in both
                // cases. PruefeIJ suppresses the circle when Rc, and so I, is zero.
                if (Dreh) // CMS
                {
                    Zs = 3;
                    I = XX - P.X;
                    J = YY - P.Y;
                    notMode = PruefeIJ(I, J);
                    if (notMode)
                    {
                        CamUtil.SchreibeInDateiKreis(writer, Zs, I, J, ff, Tech.Vorschub, false);
                        AktP = P;
                    }
                }
                else // CMR
                {
                    Zs = 2;
                    I = XX - P.X;
                    J = YY - P.Y;
                    notMode = PruefeIJ(I, J);
                    if (notMode)
                    {
                        CamUtil.SchreibeInDateiKreis(writer, Zs, I, J, ff, Tech.Vorschub, false);
                        AktP = P;
                    }
                }
            }
            while (!(Rc == Rc10));

        }

        #endregion //BAE_CAM_Gewindefrasen_45

        #region GewindeHelixFraesen

        /// <summary>
        /// Writes a helix around (XC, YC) starting at (XS, YS) as polyline points, written Z moving
        /// by GS per full turn from -ZS to -ZE. Full turns use the circle polyline from
        /// CalcCircleToPolyLine. A leftover fraction of a turn uses an arc polyline to the computed
        /// end point. PLast carries the current point in and out, so the caller's next move starts
        /// at the helix end.
        /// </summary>
        private static void GewindeHelixFraesen(double XS, double YS, double XC, double YC, double ZS, double ZE, double GS, bool HelixDir, STRUDAT.Strukturen.TECHNOLOGIE Tech, System.IO.StreamWriter writer, ref STRUDAT.Strukturen.PUNKT PLast, ref int ErrorCode)
        {
            double dx_teil, DeltaWinkel;
            int AnzahlLoops, cc, ii, Steps;
            double Delta, ZE1, ZD1, ze10, ye10;
            bool dir, down, notMode;
            STRUDAT.Strukturen.PUNKT[] TPoints = new STRUDAT.Strukturen.PUNKT[30];
            STRUDAT.Strukturen.PUNKT P;
            P = new STRUDAT.Strukturen.PUNKT();

            if (ZE >= ZS)
            {
                down = false;
            }
            else
            {
                down = true;
            }

            // Example with the caller's values ZS -0.5, ZE 12 and GS 1.5: ZD1 12.5 gives 8 full
            // turns and a fraction 0.333…, so DeltaWinkel is 120°, or −120° when HelixDir is
            // false.
            ZD1 = Math.Abs(ZE - ZS);
            dx_teil = ZD1 / GS;
            AnzahlLoops = (int)Math.Truncate(dx_teil);
            dx_teil = DecPartS(dx_teil);

            if (HelixDir)
            {
                dir = true;
                DeltaWinkel = 360 * dx_teil;
            }
            else
            {
                dir = false;
                DeltaWinkel = -360 * dx_teil;
            }

            // A zero fraction means the helix ends where it started and no partial arc is written.
            // Otherwise the end point lies on the start radius, DeltaWinkel further round from the
            // start angle; DrehWinkGrad's result is divided by 100 before being added.
            if (dx_teil == 0)
            {
                notMode = false;
                ze10 = XS;
                ye10 = YS;
            }
            else
            {
                notMode = true;
                DeltaWinkel = MAGL.TrigonometrieGeometrie.AddWinkelGrad((MAGL.TrigonometrieGeometrie.DrehWinkGrad((XS - XC), (YS - YC)) / 100), DeltaWinkel);
                DeltaWinkel = DeltaWinkel / 180 * Math.PI;
                dx_teil = MAGL.TrigonometrieGeometrie.Pythagora((XS - XC), (YS - YC));
                ze10 = XC + Math.Cos(DeltaWinkel) * dx_teil;
                ye10 = YC + Math.Sin(DeltaWinkel) * dx_teil;
            }
            // TPoints is passed by ref, so its length after the call sets Steps. dx_teil is reused
            // as the Z change per polyline point, one pitch GS per full circle.
            MAGL.TrigonometrieGeometrie.CalcCircleToPolyLine(XS, YS, XC, YC, dir, ref TPoints);

            Steps = TPoints.Length - 1;
            dx_teil = GS / Steps;

            // When ZE is not below ZS, the written Z falls from -ZS. Points 1 to Steps-1 of each
            // turn drop by dx_teil each, then the turn closes at (XS, YS) at exactly -(ZS +
            // turns·GS). Delta is reset to that value so that rounding does not build up. In the
            // example above the 8 turns end at -11.5 and the partial arc reaches -12.
            if (!down)
            {
                Delta = 0;
                ZD1 = 0;
                for (cc = 1; cc <= AnzahlLoops; cc++)
                {
                    for (ii = 1; ii <= Steps - 1; ii++)
                    {
                        Delta = Delta + dx_teil;
                        ZE1 = -ZS - Delta;
                        P.X = TPoints[ii].X;
                        P.Y = TPoints[ii].Y;
                        P.Z = ZE1;
                        CamUtil.SchreibenInDatei(P, PLast, writer, true, Tech, false);
                        PLast = P;
                    }
                    ZD1 = ZD1 + GS;
                    Delta = ZD1;
                    P.X = XS;
                    P.Y = YS;
                    P.Z = -(ZS + ZD1);
                    CamUtil.SchreibenInDatei(P, PLast, writer, true, Tech, false);
                    PLast = P;
                }
                // The partial arc keeps the full-circle Z step per point and is clamped by
                // Math.Max, so it never goes below -ZE. Its final point is written at exactly -ZE.
                if (notMode)
                {
                    MAGL.TrigonometrieGeometrie.CalcArcToPolyLine(XS, YS, XC, YC, ze10, ye10, dir, ref TPoints);
                    Steps = TPoints.Length - 1;
                    for (ii = 1; ii <= Steps - 1; ii++)
                    {
                        Delta = Delta + dx_teil;
                        ZE1 = -ZS - Delta;
                        ZE1 = Math.Max(ZE1, -ZE);
                        P.X = TPoints[ii].X;
                        P.Y = TPoints[ii].Y;
                        P.Z = ZE1;
                        CamUtil.SchreibenInDatei(P, PLast, writer, true, Tech, false);
                        PLast = P;
                    }
                    P.X = ze10;
                    P.Y = ye10;
                    P.Z = -ZE;
                    CamUtil.SchreibenInDatei(P, PLast, writer, true, Tech, false);
                    PLast = P;
                }
            }
            else
            {
                // When ZE is below ZS, the same pattern runs with the sign reversed. The written Z
                // rises from -ZS by GS per turn, and the partial arc is clamped so that it never
                // passes -ZE.
                Delta = 0;
                ZD1 = 0;
                for (cc = 1; cc <= AnzahlLoops; cc++)
                {
                    for (ii = 1; ii <= Steps - 1; ii++)
                    {
                        Delta = Delta + dx_teil;
                        ZE1 = ZS - Delta;
                        P.X = TPoints[ii].X;
                        P.Y = TPoints[ii].Y;
                        P.Z = -ZE1;
                        CamUtil.SchreibenInDatei(P, PLast, writer, true, Tech, false);
                        PLast = P;
                    }
                    ZD1 = ZD1 + GS;
                    Delta = ZD1;
                    P.X = XS;
                    P.Y = YS;
                    P.Z = -(ZS - ZD1);
                    CamUtil.SchreibenInDatei(P, PLast, writer, true, Tech, false);
                    PLast = P;
                }
                if (notMode)
                {
                    MAGL.TrigonometrieGeometrie.CalcArcToPolyLine(XS, YS, XC, YC, ze10, ye10, dir, ref TPoints);
                    Steps = TPoints.Length - 1;
                    for (ii = 1; ii <= Steps - 1; ii++)
                    {
                        Delta = Delta + dx_teil;
                        ZE1 = ZS - Delta;
                        ZE1 = Math.Max(ZE1, ZE);
                        P.X = TPoints[ii].X;
                        P.Y = TPoints[ii].Y;
                        P.Z = -ZE1;
                        CamUtil.SchreibenInDatei(P, PLast, writer, true, Tech, false);
                        PLast = P;
                    }
                    P.X = ze10;
                    P.Y = ye10;
                    P.Z = -ZE;
                    CamUtil.SchreibenInDatei(P, PLast, writer, true, Tech, false);
                    PLast = P;
                }
            }
        }

        /// <summary>
        /// Returns the fractional part of Value with its sign, or 0 for zero or for a value whose
        /// invariant text has no point. Example: -2.75 gives -0.75, and 3 gives 0.
        /// </summary>
        private static double DecPartS(double Value)
        {
            int SignS;
            string SValue;
            double Result;
            int PunktPos;
            SignS = System.Math.Sign(Value);

            if (SignS == 0)
            {
                Result = 0;
            }
            else
            {
                // Abs plus ToString in the invariant culture, so the fractional part is found at the
                // point whatever the user's number format. Example: 2.75 prints as "2.75" and gives 0.75.
                SValue = System.Math.Abs(Value).ToString(System.Globalization.CultureInfo.InvariantCulture).Trim();
                PunktPos = KOSY_UTILS.StringUtils.InStr(1, SValue, ".");

                if (PunktPos == -1)
                {
                    Result = 0;
                }
                else
                {
                    Result = SignS * Convert.ToDouble(KOSY_UTILS.StringUtils.Mid(SValue, PunktPos), System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            return Result;
        }
        #endregion //GewindeHelixFraesen
    }
}
