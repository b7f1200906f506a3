/*
 * Generates roughing toolpaths for the outside of a turned contour, and provides helpers that
 * offset, clean and shift contour element lists. SchruppenDrehenAussen tags arc quadrants and
 * measures the contour's Y range with BahnMinMax3. It can cut straight passes through empty stock
 * via LeerSchruppen, then calls BahnErzeugen once per infeed band; BahnErzeugen walks the contour
 * with BahnAbschnittSuchen and BahnSchnittPunktBerechnen and takes clearance heights from
 * HochPunkt3. Every list is a FILLTYP array passed by ref together with its last used index, not a
 * count. KonturKorrektur offsets by tool radius and joins neighbours through CalcSchnittGB,
 * CalcSchnittBB and GetTangente.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DAT;
using MAGL;
using STRUDAT;
using System.Drawing.Drawing2D;

namespace CM_M
{
    /// <summary>
    /// A set of static routines with no fields. Every path list and its index counters travel
    /// through parameters. Array.Resize replaces the array, which is why each list that can grow is
    /// passed by ref and why callers must keep using the variable they passed in.
    /// </summary>
    class Drehen
    {
        /// <summary>
        /// Replaces Bahn with a roughing path for the contour it holds and sets Elemente to the new
        /// last index. Elements written here use Typ 1 for feed lines, Typ 4 for moves at constant
        /// X and Typ 5 for moves at constant Y. Contour arcs keep Typ 2 or 3 unless the final check
        /// turns them into lines or drops them. SinglePass becomes true when the contour is cut in
        /// one follow pass or is flat. When no crossing is found at the second level, the method
        /// returns with Bahn still holding the contour, with QuadrantNr already set.
        /// </summary>
        public static void SchruppenDrehenAussen(ref Strukturen.FILLTYP[] Bahn, ref int Elemente, double SichAb, double Rueckzug, double StartHoehe,
            double Zustellung, bool GegenLauf, ref bool SinglePass, bool IsTurningContour, int ErrorCode)
        {
            /*
               Funktion:  SchruppenDrehenAussenfunction  
               Parameter: 
                          Bahn       - Bahn die Schruppbahn
                          Elemente   - Anzahl der Elemente
                          SichAb     - Sicherheitsabstand f. Eilgangmodus von der Oberfläche
                          Rueckzug   - Rückzug am Ende der Bahn in Z auf Sichab+Rückzug
                          StartHoehe - Da von wo der Schruppdreher in X starten soll.
                          Zustellung - Zustellung in Z-Richtung
                          GegenLauf  - Gegenlauf: 1-Ja 0-Nein
                          SinglePass - 1 wenn Bahn es wegen der Kleinheit der Zustellung nur einmal durchgeführt wird
                          
               Beschreibung: Erzeugt eine Schruppbahn für Aussenkontouren in der Drehbearbeitung
            */

            //Variablen
            int i, j, l;
            // XU and XO are the X of the contour's first start and last end. Ya is the current cut
            // level, and H holds the level above it while the bands are built.
            double XO, XU, XAkt, H, dH, YMin = 0, YMax = 0, Ya;
            // Direction is true when the contour runs towards larger X, for example XU 10 and XO
            // 40. It is only handed on to BahnErzeugen.
            bool Direction;

            // This must run before any BahnErzeugen call, because BahnSchnittPunktBerechnen picks
            // the left or right circle root of an arc from the QuadrantNr set here.
            BahnBogenQuadranten(Bahn, Elemente);
            ErrorCode = 0;
            SinglePass = false;

            // NBahn collects the new path. MaxIndex is its last valid index, and NeuElemente is
            // its last written index, which is -1 while the list is empty. Every append increments
            // NeuElemente and grows the array once NeuElemente passes MaxIndex.
            int MaxIndex = Elemente;
            int NeuElemente = -1;
            Strukturen.FILLTYP[] NBahn;
            NBahn = new Strukturen.FILLTYP[2];
            // The two-slot array is resized to Elemente + 1 slots right away, so its first size
            // does not matter.
            Array.Resize(ref NBahn, MaxIndex + 1);

            XU = Bahn[0].XA;
            XO = Bahn[Elemente].XE;

            if (XU < XO)
                Direction = true; // nach rechts
            else
                Direction = false; //nach links

            // XAkt is where the single follow pass starts its traverse. When LeerSchruppen runs,
            // XAkt moves to the end of the air passes.
            XAkt = XU;

            Strukturen.PUNKT PT1 = default(Strukturen.PUNKT);
            Strukturen.PUNKT PT2 = default(Strukturen.PUNKT);

            //minimales und maximales YWERT
            PT1.X = Bahn[0].XA;
            // PT1 and PT2 are the exact contour start and end, so BahnMinMax3 treats the first and
            // last elements as whole elements.
            PT1.Y = Bahn[0].YA;
            PT2.X = Bahn[Elemente].XE;
            PT2.Y = Bahn[Elemente].YE;
            // Because the whole contour is covered, including arc bulges, YMax is the highest
            // contour Y and YMin the lowest. dH is the stock above the highest point: StartHoehe
            // 10 and YMax 6 give dH 4.
            BahnMinMax3(Bahn, 0, Elemente, PT1, PT2, ref YMax, ref YMin);
            dH = StartHoehe - YMax;
            Ya = StartHoehe;                                      // höhe des 1. schrupps von oben

            // SP is the tool position handed to BahnErzeugen as LetzterPunkt. It starts SichAb
            // above the start height, at the contour start X. KonNr 0 makes the first clearance
            // search begin at the first contour element.
            Strukturen.SCHNITTTYP SP = default(Strukturen.SCHNITTTYP);
            SP.KonNr = 0;
            SP.X = XU;
            SP.Y = StartHoehe + SichAb;

            // Passes through empty stock above the contour are generated only when the whole
            // contour lies below Y 0 or the caller flags a turning contour. Otherwise the bands
            // start directly at StartHoehe.
            if (YMax < 0 || IsTurningContour == true)              // Alle Teile die mit +Y überstehen die 1. zustellungen im leeren Bereich
            {                                                    // ausspanen

                // For a contour that is not flat, air passes are cut only when at least one full
                // infeed fits above YMax. A smaller gap is left to the first band.
                if (YMin < YMax)                 // ein Ziehschliff ist nötig
                {
                    if (dH >= Zustellung)     // eine Zustellung muß ziehfrei möglich sein.  
                    {
                        bool SchruppenEins = true;
                        // Ya is lowered by ref to the last air level, so the contour bands start
                        // right below it.
                        LeerSchruppen(XU, XO, YMax, SichAb, Rueckzug, Zustellung, ref Ya, GegenLauf, ref NBahn,
                                      ref MaxIndex, ref NeuElemente, ref SchruppenEins);
                        // After LeerSchruppen, the last written element is where the tool stands.
                        // For one-way passes this is the lift at the far end of the last pass;
                        // with GegenLauf it is the end of the last cross cut. XAkt and SP both
                        // continue from there.
                        XAkt = NBahn[NeuElemente].XE;
                        SP.X = NBahn[NeuElemente].XE;
                        SP.Y = NBahn[NeuElemente].YE;
                    }
                }
                else
                {
                    // A flat contour, where YMin equals YMax, still has its stock removed. With
                    // enough room LeerSchruppen steps down by Zustellung; otherwise the whole gap
                    // dH is taken as one infeed.
                    if (dH >= Zustellung)     // genug Platz für eine Zustellung
                    {
                        bool SchruppenEins = true;
                        LeerSchruppen(XU, XO, YMax, SichAb, Rueckzug, Zustellung, ref Ya, GegenLauf, ref NBahn,
                                          ref MaxIndex, ref NeuElemente, ref SchruppenEins);
                        XAkt = NBahn[NeuElemente].XE;
                        SP.X = NBahn[NeuElemente].XE;
                        SP.Y = NBahn[NeuElemente].YE;
                       
                    }
                    else                     // nicht genug Platz für eine Zustellung
                    {
                        bool SchruppenEins = true;
                        // With a positive dH as the infeed, the first level is StartHoehe - dH,
                        // which equals YMax. Exactly one pass is therefore cut at the contour
                        // height.
                        LeerSchruppen(XU, XO, YMax, SichAb, Rueckzug, dH, ref Ya, GegenLauf, ref NBahn,
                                          ref MaxIndex, ref NeuElemente, ref SchruppenEins);
                        XAkt = NBahn[NeuElemente].XE;
                        SP.X = NBahn[NeuElemente].XE;
                        SP.Y = NBahn[NeuElemente].YE;
                    }
                }
            }

            // schruppen
            if (YMin < YMax)
            {
                // A band loop is needed only while the next level, Ya - Zustellung, is still above
                // the lowest contour point. Otherwise a single follow pass along the whole contour
                // removes what is left.
                if (Ya - Zustellung > YMin)               // wenn bessere konturversenkung näher an die oberste Zustellung setzen
                {
                    Strukturen.SCHNITTTYP[] SNeu;
                    SNeu = new Strukturen.SCHNITTTYP[2];
                    Array.Resize(ref SNeu, Elemente + 1);
                    // A result of -1 means Schnittpunkte recorded no crossing at the level Ya -
                    // Zustellung. In that case the method returns before anything is written back
                    // to Bahn.
                    l = Schnittpunkte(Bahn, ref SNeu, Elemente, Ya - Zustellung);

                    if (l == -1)
                    {
                        ErrorCode = 154;
                        return;
                    }

                    // SP.Y goes back down by SichAb. With no air pass it becomes StartHoehe again,
                    // and after one-way air passes it becomes the last cut level. BahnErzeugen
                    // starts its first clearance search and traverse from this point.
                    SP.Y = SP.Y - SichAb;

                    // Each turn cuts one band from H down to Ya. The loop runs while Ya is above
                    // YMin and does not clamp Ya, so the last band can reach below the contour.
                    // For example, Ya 10, Zustellung 3 and YMin 2 give the bands 10-7, 7-4 and
                    // 4-1.
                    do
                    {
                        H = Ya;
                        Ya = Ya - Zustellung;

                        BahnErzeugen(Bahn, Elemente, ref NBahn, ref MaxIndex, ref NeuElemente, Direction, SichAb, Rueckzug,
                                    H, Ya, ref SP);
                    } while (Ya > YMin);

                    Array.Clear(SNeu, 0, SNeu.Length);
                }
                else
                {
                    // Single follow pass: traverse at Ya + SichAb to the contour start X, descend
                    // at constant X to Ya + Rueckzug, feed to the contour start, follow every
                    // contour element, then lift at the end.
                    SinglePass = true;

                    // The first element is a traverse at constant Y from XAkt to the contour start
                    // X. The descent and the feed onto the contour follow.
                    NeuElemente = NeuElemente + 1;

                    // Here the buffer grows one slot at a time, while the helpers add 100 slots.
                    // In both cases MaxIndex stays the last valid index.
                    if (NeuElemente > MaxIndex)
                    {
                        MaxIndex = MaxIndex + 1;
                        Array.Resize(ref NBahn, MaxIndex + 1);
                    }

                    NBahn[NeuElemente].Typ = 5;
                    NBahn[NeuElemente].XA = XAkt;
                    NBahn[NeuElemente].YA = Ya + SichAb;
                    NBahn[NeuElemente].XE = Bahn[0].XA;
                    NBahn[NeuElemente].YE = Ya + SichAb;

                    NeuElemente = NeuElemente + 1;

                    if (NeuElemente > MaxIndex)
                    {
                        MaxIndex = MaxIndex + 1;
                        Array.Resize(ref NBahn, MaxIndex + 1);
                    }

                    NBahn[NeuElemente].Typ = 4;
                    NBahn[NeuElemente].XA = Bahn[0].XA;
                    NBahn[NeuElemente].YA = Ya + SichAb;
                    NBahn[NeuElemente].XE = Bahn[0].XA;
                    NBahn[NeuElemente].YE = Ya + Rueckzug;

                    NeuElemente = NeuElemente + 1;

                    if (NeuElemente > MaxIndex)
                    {
                        MaxIndex = MaxIndex + 1;
                        Array.Resize(ref NBahn, MaxIndex + 1);
                    }

                    NBahn[NeuElemente].Typ = 1;
                    NBahn[NeuElemente].XA = Bahn[0].XA;
                    NBahn[NeuElemente].YA = Ya + Rueckzug;
                    NBahn[NeuElemente].XE = Bahn[0].XA;
                    NBahn[NeuElemente].YE = Bahn[0].YA;

                    // Contour elements are copied unchanged, arcs included, so they keep their
                    // centre and QuadrantNr.
                    for (i = 0; i <= Elemente; i++)
                    {
                        NeuElemente = NeuElemente + 1;

                        if (NeuElemente > MaxIndex)
                        {
                            MaxIndex = MaxIndex + 1;
                            Array.Resize(ref NBahn, MaxIndex + 1);
                        }

                        NBahn[NeuElemente] = Bahn[i];
                    }

                    // The closing lift runs at the contour's end X, from its end point up to Ya +
                    // SichAb. The rebuild below raises it further, to YMax + SichAb.
                    NeuElemente = NeuElemente + 1;

                    if (NeuElemente > MaxIndex)
                    {
                        MaxIndex = MaxIndex + 1;
                        Array.Resize(ref NBahn, MaxIndex + 1);
                    }

                    NBahn[NeuElemente].Typ = 4;
                    NBahn[NeuElemente].XA = Bahn[Elemente].XE;
                    NBahn[NeuElemente].YA = Bahn[Elemente].YE;
                    NBahn[NeuElemente].XE = Bahn[Elemente].XE;
                    NBahn[NeuElemente].YE = Ya + SichAb;
                }
            }
            else
                SinglePass = true;
            
            // From here Bahn is rebuilt from NBahn. Elemente counts up from -1 as elements are
            // kept.
            Elemente = -1;

            if (NeuElemente >= 0)
            {
                // The last element, normally the closing lift at constant X, is made to end SichAb
                // above the highest contour point. If NBahn is empty, Bahn is left as it is and
                // Elemente stays -1.
                NBahn[NeuElemente].YE = YMax + SichAb;
                // Filtering can only drop elements, so NeuElemente + 1 slots are always enough.
                // Slots after the final Elemente keep whatever the resize left in them.
                Array.Resize(ref Bahn, NeuElemente + 1);

                for (i = 0; i <= NeuElemente; i++)
                {
                    // Elements whose start and end differ in X are handled here, and those that
                    // differ only in Y are handled below. Elements with identical start and end
                    // fail both tests and are dropped. Both tests compare exactly, without a
                    // tolerance.
                    if ((NBahn[i].XA != NBahn[i].XE))
                    {
                        switch (NBahn[i].Typ)
                        {
                            case 2: // Anfahren an Bogen

                                // For an arc, BogenCheckDrehen decides what happens. A result of 1
                                // turns the arc into a straight line with the same endpoints, 2
                                // keeps it, and 0 matches no case, so the arc is dropped. Typ 2
                                // arcs pass their end point first and Typ 3 arcs their start; this
                                // only changes which point the radius is measured from.
                                j = BogenCheckDrehen(NBahn[i].XE, NBahn[i].YE, NBahn[i].XM, NBahn[i].YM,
                                                      NBahn[i].XA, NBahn[i].YA); // Länge des Eintauchbogens
                                switch (j)
                                {
                                    case 1: // kein bogen vorhanden: Direktwechsel auf den Umschliessungsbogen
                                        Elemente = Elemente + 1;
                                        NBahn[i].Typ = 1;
                                        Bahn[Elemente] = NBahn[i];
                                        break;

                                    case 2: // Bogen vorhanden   
                                        Elemente = Elemente + 1;
                                        Bahn[Elemente] = NBahn[i];
                                        break;
                                }

                                break;

                            // Typ 3 arcs get the same check, with their start passed first.
                            case 3: // Abfahren an Bogen

                                j = BogenCheckDrehen(NBahn[i].XA, NBahn[i].YA, NBahn[i].XM, NBahn[i].YM,
                                                      NBahn[i].XE, NBahn[i].YE); // Länge des Abfahrenbogens
                                switch (j)
                                {
                                    case 1: // kein bogen vorhanden: Direktwechsel auf den Umschliessungsbogen
                                        Elemente = Elemente + 1;
                                        NBahn[i].Typ = 1;
                                        Bahn[Elemente] = NBahn[i];
                                        break;

                                    case 2: // Bogen vorhanden                 
                                        Elemente = Elemente + 1;
                                        Bahn[Elemente] = NBahn[i];
                                        break;
                                }

                                break;

                            // Lines and the Typ 4 and 5 link moves are kept as they are.
                            default:
                                Elemente = Elemente + 1;
                                Bahn[Elemente] = NBahn[i];
                                break;
                        }

                        continue;
                    }

                    // The same arc handling is applied to elements that differ only in Y.
                    if ((NBahn[i].YA != NBahn[i].YE))
                    {
                        switch (NBahn[i].Typ)
                        {
                            case 2:

                                j = BogenCheckDrehen(NBahn[i].XE, NBahn[i].YE, NBahn[i].XM, NBahn[i].YM,
                                                      NBahn[i].XA, NBahn[i].YA);
                                switch (j)
                                {
                                    case 1: // kein bogen vorhanden: Direktwechsel auf den Umschliessungsbogen
                                        Elemente = Elemente + 1;
                                        NBahn[i].Typ = 1;
                                        Bahn[Elemente] = NBahn[i];
                                        break;

                                    case 2: // Bogen vorhanden          
                                        Elemente = Elemente + 1;
                                        Bahn[Elemente] = NBahn[i];
                                        break;
                                }

                                break;

                            case 3:

                                j = BogenCheckDrehen(NBahn[i].XA, NBahn[i].YA, NBahn[i].XM, NBahn[i].YM,
                                                      NBahn[i].XE, NBahn[i].YE);
                                switch (j)
                                {

                                    case 1: // kein bogen vorhanden: Direktwechsel auf den Umschliessungsbogen
                                        Elemente = Elemente + 1;
                                        NBahn[i].Typ = 1;
                                        Bahn[Elemente] = NBahn[i];
                                        break;

                                    case 2: // Bogen vorhanden   
                                        Elemente = Elemente + 1;
                                        Bahn[Elemente] = NBahn[i];
                                        break;
                                }

                                break;

                            default:
                                Elemente = Elemente + 1;
                                Bahn[Elemente] = NBahn[i];
                                break;
                        }
                    }
                }
            }

            Array.Clear(NBahn, 0, NBahn.Length);
        }

        /// <summary>
        /// Classifies the arc from (XS, YS) around (XM, YM) to (XE, YE). It returns 0 for a zero
        /// radius, or for a small case whose endpoints Algebra.Ungefaehr_gleich matches. It returns
        /// 1 for a radius below 0.05, or for endpoints whose X plus Y distance is below 0.09.
        /// Otherwise it returns 2. Example: radius 5 from (0, 5) to (0.04, 4.9998) gives a distance
        /// of 0.0402, so 1 unless the endpoints match; a quarter arc of radius 5 gives 2.
        /// </summary>
        private static int BogenCheckDrehen(double XS, double YS, double XM, double YM, double XE, double YE)  // Teil des 3D Bahnberechnungsverband
        {

            int BogenCheckDrehen;
            double BL;
            double DX, DY;
            DX = XS - XM;
            DY = YS - YM;
            // BL is the radius, measured from the first point to the centre.
            BL = TrigonometrieGeometrie.Pythagora(DX, DY);

            BogenCheckDrehen = 2;

            if (BL == 0)
                BogenCheckDrehen = 0;
            else if (BL < 0.05)
            {
                BogenCheckDrehen = 1;

                if (Algebra.Ungefaehr_gleich(XS, YS, XE, YE, A.Limit) == true)
                    BogenCheckDrehen = 0;
            }
            else if (Math.Abs(XS - XE) + Math.Abs(YS - YE) < 0.09)
            {
                BogenCheckDrehen = 1;

                if (Algebra.Ungefaehr_gleich(XS, YS, XE, YE, A.Limit) == true)
                    BogenCheckDrehen = 0;
            }
            else
                BogenCheckDrehen = 2; // kein Problem

            return BogenCheckDrehen;
        }


        /// <summary>
        /// Collects every point where the horizontal Y = YWert meets the contour into SNeu,
        /// recording the element index in KonNr, the element Typ, X and Y. It returns the last
        /// filled index, or -1 when nothing was found. A crossing that lands on an element's end
        /// point is dropped, so one vertex is not counted as both an end and the next start. SNeu
        /// grows by 100 slots when full.
        /// </summary>
        private static int Schnittpunkte(Strukturen.FILLTYP[] Poly, ref Strukturen.SCHNITTTYP[] SNeu, int Elemente, double YWert)
        {
            double YOffset = 0, PC, Winkel, PB;
            int NIndex;
            int NMax;

            /*
                 Parameter: 
                            Poly       - Liste der Schnittelemente
                            Elemente   - Anzahl der Schnittelemente
                            YWert      - YWert der Ziehbahn
                 Rückgabe: 
                            SNeu       - Liste der Schnittelemente mit der Ziehebene
                 Ergebnis der Funktion: Elemente in der Liste der Schnittpunkte
               */

            NIndex = 0;
            // NMax is the last valid index of SNeu. Writes at NIndex stay in range because the
            // array grows as soon as NIndex passes NMax.
            NMax = SNeu.Length - 1;

            for (int i = 0; i <= Elemente; i++)
            {
                switch (Poly[i].Typ)
                {
                    case 1: // Gerade
                        YOffset = Poly[i].YE - Poly[i].YA;

                        // Falling line. Winlong's direction angle minus three quarter turns has
                        // the tangent dX / -dY, so X = XA + (YA - YWert) * tan. Example: from (0,
                        // 10) to (5, 0) at YWert 4, the tangent is 0.5, so X = 0 + 6 * 0.5 = 3.
                        if (YOffset < 0)
                        {
                            //von oben nach unten
                            if (YWert <= (Poly[i].YA) && YWert >= (Poly[i].YE))
                            {
                                SNeu[NIndex].Typ = 1;
                                SNeu[NIndex].KonNr = i;

                                if (Algebra.Ungefaehr_gleich(Poly[i].XA, Poly[i].XE, A.Limit) == true)
                                    SNeu[NIndex].X = Poly[i].XA;
                                else
                                {                                                        
                                    Winkel = Winlong(Poly[i].XA, Poly[i].YA, Poly[i].XE, Poly[i].YE) - (1.5 * Math.PI);
                                    SNeu[NIndex].X = Poly[i].XA + ((Poly[i].YA - YWert) * Math.Tan(Winkel));     // x-wert
                                }

                                SNeu[NIndex].Y = YWert;

                                // A hit on the element's end point is cancelled by stepping NIndex
                                // back before the increment, so the next crossing overwrites that
                                // slot.
                                if (Algebra.Ungefaehr_gleich(SNeu[NIndex].X, Poly[i].XE, A.Limit) == true &&
                                    Algebra.Ungefaehr_gleich(SNeu[NIndex].Y, Poly[i].YE, A.Limit) == true)
                                    NIndex = NIndex - 1;

                                NIndex++;

                                if (NIndex > NMax)
                                {
                                    NMax = NMax + 100;
                                    Array.Resize(ref SNeu, NMax + 1);
                                }

                            
                            }
                        }
                        else if (YOffset > 0)
                        {
                            //von unten nach oben
                            if (YWert >= (Poly[i].YA) && YWert <= (Poly[i].YE)) // Gerade steigend 
                            {
                                SNeu[NIndex].Typ = 1;
                                SNeu[NIndex].KonNr = i;

                                if (Algebra.Ungefaehr_gleich(Poly[i].XA, Poly[i].XE, A.Limit) == true)
                                    SNeu[NIndex].X = Poly[i].XA;
                                else
                                {
                                    Winkel = Winlong(Poly[i].XA, Poly[i].YA, Poly[i].XE, Poly[i].YE);
                                    SNeu[NIndex].X = Poly[i].XA + ((YWert - Poly[i].YA) / Math.Tan(Winkel));     // x-wert
                                }

                                SNeu[NIndex].Y = YWert;

                                if (Algebra.Ungefaehr_gleich(SNeu[NIndex].X, Poly[i].XE, A.Limit) == true &&
                                    Algebra.Ungefaehr_gleich(SNeu[NIndex].Y, Poly[i].YE, A.Limit) == true)
                                    NIndex = NIndex - 1;

                                NIndex++;

                                if (NIndex > NMax)
                                {
                                    NMax = NMax + 100;
                                    Array.Resize(ref SNeu, NMax + 1);
                                }
                            
                            }

                        }
                        else
                        {
                            // A horizontal line counts only when it lies on the level. Its start X
                            // is recorded, and unlike the sloped cases no end-point check follows.
                            if (Algebra.Ungefaehr_gleich(YWert, Poly[i].YA, A.Limit) == true)
                            {
                                SNeu[NIndex].KonNr = i;
                                SNeu[NIndex].Typ = 1;
                                SNeu[NIndex].Y = YWert;
                                SNeu[NIndex].X = Poly[i].XA;
                                NIndex++;
       


                                if (NIndex > NMax)
                                {
                                    NMax = NMax + 100;
                                    Array.Resize(ref SNeu, NMax + 1);
                                }
                            }
                        }
                        break;

                    // Typ 2 arcs are split by where the centre lies relative to the endpoints.
                    // Each branch solves the circle for X at YWert, with the minus root giving the
                    // left half and the plus root the right half. Example: centre (5, 0), radius 5
                    // and YWert 3 give sqrt(25 - 9) = 4, so X = 1 or 9. The three tests are
                    // separate ifs, so one arc can record a crossing from more than one branch.
                    case 2: // Bogen CCW

                        // Centre right of the end: the left half of the circle applies. A crossing
                        // counts only when YWert lies between YA, at the bottom, and YE.
                        if (Poly[i].XM > Poly[i].XE) // Bogenstück rechter Bereich
                        {
                            if ((Poly[i].YA <= YWert) && (YWert <= Poly[i].YE))
                            {
                                PB = TrigonometrieGeometrie.Pythagora(Poly[i].XM - Poly[i].XA, Poly[i].YM - Poly[i].YA);
                                PC = Poly[i].XM - (Math.Sqrt((PB * PB) - ((YWert - Poly[i].YM) * (YWert - Poly[i].YM))));

                                SNeu[NIndex].Typ = 2;
                                SNeu[NIndex].KonNr = i;
                                SNeu[NIndex].X = PC;
                                SNeu[NIndex].Y = YWert;

                                if (Algebra.Ungefaehr_gleich(SNeu[NIndex].X, Poly[i].XE, A.Limit) == true &&
                                    Algebra.Ungefaehr_gleich(SNeu[NIndex].Y, Poly[i].YE, A.Limit) == true)
                                    NIndex = NIndex - 1;

                                NIndex++;

                                if (NIndex > NMax)
                                {
                                    NMax = NMax + 100;
                                    Array.Resize(ref SNeu, NMax + 1);
                                }
                            }
                        }

                        // Centre left of the start: the right half applies. A crossing counts when
                        // YWert lies between YE and YA, with YA on top.
                        if (Poly[i].XM < Poly[i].XA)
                        {
                            if ((Poly[i].YA >= YWert) && (YWert >= Poly[i].YE))
                            {
                                PB = TrigonometrieGeometrie.Pythagora(Poly[i].XM - Poly[i].XA, Poly[i].YM - Poly[i].YA);

                                PC = Poly[i].XM + (Math.Sqrt((PB * PB) - ((YWert - Poly[i].YM) * (YWert - Poly[i].YM))));
                          
                                
                                SNeu[NIndex].Typ = 2;
                                SNeu[NIndex].KonNr = i;
                                SNeu[NIndex].X = PC;
                                SNeu[NIndex].Y = YWert;

                                if (Algebra.Ungefaehr_gleich(SNeu[NIndex].X, Poly[i].XE, A.Limit) == true &&
                                    Algebra.Ungefaehr_gleich(SNeu[NIndex].Y, Poly[i].YE, A.Limit) == true)
                                    NIndex = NIndex - 1;

                                NIndex++;

                                if (NIndex > NMax)
                                {
                                    NMax = NMax + 100;
                                    Array.Resize(ref SNeu, NMax + 1);
                                }
                            }
                        }

                        // Centre between start and end in X: the arc can meet the level twice. One
                        // crossing lies on the left half, between YA and the circle top YM + PB.
                        // The other lies on the right half, between YE and that top. The strict
                        // comparison excludes the top itself.
                        if ((Poly[i].XA <= Poly[i].XM) && (Poly[i].XM <= Poly[i].XE))
                        {
                            PB = TrigonometrieGeometrie.Pythagora(Poly[i].XM - Poly[i].XA, Poly[i].YM - Poly[i].YA);

                            if ((Poly[i].YA <= YWert) && (YWert < (Poly[i].YM + PB)))
                            {
                                PC = Poly[i].XM - (Math.Sqrt((PB * PB) - ((YWert - Poly[i].YM) * (YWert - Poly[i].YM))));
                                SNeu[NIndex].Typ = 2;
                                SNeu[NIndex].KonNr = i;
                                SNeu[NIndex].X = PC;
                                SNeu[NIndex].Y = YWert;

                                if (Algebra.Ungefaehr_gleich(SNeu[NIndex].X, Poly[i].XE, A.Limit) == true &&
                                    Algebra.Ungefaehr_gleich(SNeu[NIndex].Y, Poly[i].YE, A.Limit) == true)
                                    NIndex = NIndex - 1;

                                NIndex++;

                                if (NIndex > NMax)
                                {
                                    NMax = NMax + 100;
                                    Array.Resize(ref SNeu, NMax + 1);
                                }
                            }


                            if ((Poly[i].YE <= YWert) && (YWert < (Poly[i].YM + PB)))
                            {
                                PC = Poly[i].XM + (Math.Sqrt((PB * PB) - ((YWert - Poly[i].YM) * (YWert - Poly[i].YM))));
                                SNeu[NIndex].Typ = 2;
                                SNeu[NIndex].KonNr = i;
                                SNeu[NIndex].X = PC;
                                SNeu[NIndex].Y = YWert;

                                if (Algebra.Ungefaehr_gleich(SNeu[NIndex].X, Poly[i].XE, A.Limit) == true &&
                                    Algebra.Ungefaehr_gleich(SNeu[NIndex].Y, Poly[i].YE, A.Limit) == true)
                                    NIndex = NIndex - 1;

                                NIndex++;

                                if (NIndex > NMax)
                                {
                                    NMax = NMax + 100;
                                    Array.Resize(ref SNeu, NMax + 1);
                                }
                            }
                        }

                        break;

                    // Typ 3 mirrors Typ 2, using the same half-circle roots with the Y ranges
                    // reversed. For a centre between the endpoints, the two crossings lie between
                    // the endpoint heights and the circle bottom YM - PB.
                    case 3: // Bogen CW

                        if (Poly[i].XM > Poly[i].XE)
                        {
                            if ((Poly[i].YA >= YWert) && (YWert >= Poly[i].YE))
                            {
                                PB = TrigonometrieGeometrie.Pythagora(Poly[i].XM - Poly[i].XA, Poly[i].YM - Poly[i].YA);
                                PC = Poly[i].XM - (Math.Sqrt((PB * PB) - ((Poly[i].YM - YWert) * (Poly[i].YM - YWert))));

                                SNeu[NIndex].Typ = 3;
                                SNeu[NIndex].KonNr = i;
                                SNeu[NIndex].X = PC;
                                SNeu[NIndex].Y = YWert;
                                
                                if (Algebra.Ungefaehr_gleich(SNeu[NIndex].X, Poly[i].XE, A.Limit) == true &&
                                    Algebra.Ungefaehr_gleich(SNeu[NIndex].Y, Poly[i].YE, A.Limit) == true)
                                    NIndex = NIndex - 1;

                                NIndex++;

                                if (NIndex > NMax)
                                {
                                    NMax = NMax + 100;
                                    Array.Resize(ref SNeu, NMax + 1);
                                }
                            }
                        }

                        if (Poly[i].XM < Poly[i].XA)
                        {
                            if ((Poly[i].YA <= YWert) && (YWert <= Poly[i].YE))
                            {
                                PB = TrigonometrieGeometrie.Pythagora(Poly[i].XM - Poly[i].XA, Poly[i].YM - Poly[i].YA);
                                PC = Poly[i].XM + (Math.Sqrt((PB * PB) - ((Poly[i].YM - YWert) * (Poly[i].YM - YWert))));

                                SNeu[NIndex].Typ = 3;
                                SNeu[NIndex].KonNr = i;
                                SNeu[NIndex].X = PC;
                                SNeu[NIndex].Y = YWert;

                                if (Algebra.Ungefaehr_gleich(SNeu[NIndex].X, Poly[i].XE, A.Limit) == true &&
                                    Algebra.Ungefaehr_gleich(SNeu[NIndex].Y, Poly[i].YE, A.Limit) == true)
                                    NIndex = NIndex - 1;

                                NIndex++;

                                if (NIndex > NMax)
                                {
                                    NMax = NMax + 100;
                                    Array.Resize(ref SNeu, NMax + 1);
                                }
                            }
                        }

                        if ((Poly[i].XA <= Poly[i].XM) && (Poly[i].XM <= Poly[i].XE))
                        {
                            PB = TrigonometrieGeometrie.Pythagora(Poly[i].XM - Poly[i].XA, Poly[i].YM - Poly[i].YA);

                            if ((Poly[i].YA >= YWert) && (YWert > (Poly[i].YM - PB)))
                            {
                                PC = Poly[i].XM - (Math.Sqrt((PB * PB) - ((Poly[i].YM - YWert) * (Poly[i].YM - YWert))));

                                SNeu[NIndex].Typ = 3;
                                SNeu[NIndex].KonNr = i;
                                SNeu[NIndex].X = PC;
                                SNeu[NIndex].Y = YWert;

                                if (Algebra.Ungefaehr_gleich(SNeu[NIndex].X, Poly[i].XE, A.Limit) == true &&
                                    Algebra.Ungefaehr_gleich(SNeu[NIndex].Y, Poly[i].YE, A.Limit) == true)
                                    NIndex = NIndex - 1;

                                NIndex++;

                                if (NIndex > NMax)
                                {
                                    NMax = NMax + 100;
                                    Array.Resize(ref SNeu, NMax + 1);
                                }
                            }


                            if ((Poly[i].YE >= YWert) && (YWert > (Poly[i].YM - PB)))
                            {
                                PC = Poly[i].XM + (Math.Sqrt((PB * PB) - ((Poly[i].YM - YWert) * (Poly[i].YM - YWert))));

                                SNeu[NIndex].Typ = 3;
                                SNeu[NIndex].KonNr = i;
                                SNeu[NIndex].X = PC;
                                SNeu[NIndex].Y = YWert;

                                if (Algebra.Ungefaehr_gleich(SNeu[NIndex].X, Poly[i].XE, A.Limit) == true &&
                                    Algebra.Ungefaehr_gleich(SNeu[NIndex].Y, Poly[i].YE, A.Limit) == true)
                                    NIndex = NIndex - 1;

                                NIndex++;

                                if (NIndex > NMax)
                                {
                                    NMax = NMax + 100;
                                    Array.Resize(ref SNeu, NMax + 1);
                                }
                            }
                        }

                        break;
                }
            }

            // NIndex points at the next free slot, so NIndex - 1 is the last filled index. It is
            // -1 when nothing was found.
            int NAnzahl = NIndex - 1;

            return NAnzahl;
        }

        /// <summary>
        /// Returns the direction angle in radians, in [0, 2π), of the vector from (XM, YM) to (PX,
        /// PY), built from atan per quadrant. +X gives 0, +Y gives π/2, -X gives π and -Y gives
        /// 3π/2. A relative vector of (-1, -1) hits the third test and gives atan(1) + π = 5π/4.
        /// Coinciding points match no test and return 0.
        /// </summary>
        private static double Winlong(double XM, double YM, double PX, double PY)
        {
            double Winlong = 0;

            if (((PX - XM) > 0) && ((PY - YM) >= 0))
                Winlong = Math.Atan((PY - YM) / (PX - XM));

            if (((XM - PX) >= 0) && ((PY - YM) > 0))
                Winlong = Math.Atan((XM - PX) / (PY - YM)) + Math.PI / 2;

            if (((XM - PX) > 0) && ((YM - PY) >= 0))
                Winlong = Math.Atan((YM - PY) / (XM - PX)) + Math.PI;

            if (((PX - XM) >= 0) && ((YM - PY) > 0))
                Winlong = Math.Atan((PX - XM) / (YM - PY)) + 1.5 * Math.PI;

            return Winlong;
        }

        /// <summary>
        /// Appends to NeueBahn the cuts for one band between YTop and YBottom, starting from the
        /// tool position LetzterPunkt, which it updates. Contour parts inside the band are copied
        /// and trimmed at the band edges. Parts below YBottom become a straight cut along YBottom.
        /// Parts above YTop are bridged by a lift, a traverse at clearance height and a descent.
        /// The band ends with a zero-length Typ 4 that the next call, or the caller's final YE
        /// assignment, stretches into a lift.
        /// </summary>
        private static void BahnErzeugen(Strukturen.FILLTYP[] Bahn, int Elemente, ref Strukturen.FILLTYP[] NeueBahn, ref int MaxIndex,
                                        ref int NeuIndex, bool OrgLR, double SichAb, double Rueckzug,
                                        double YTop, double YBottom, ref Strukturen.SCHNITTTYP LetzterPunkt)
        {
            // Diese Unterroutine setzt eine Bahn aus Eil- und Vorschubbewegungen zusammen

            // Variablen
            int Ende, I, j, k;
            double YMax=0, YMin, HTemp;
            Strukturen.SCHNITTTYP Schnitt = default(Strukturen.SCHNITTTYP);
            Strukturen.PUNKT P3 = default(Strukturen.PUNKT);
            Strukturen.PUNKT P1 = default(Strukturen.PUNKT);

            // Daten
            P3.X = LetzterPunkt.X;
            P3.Y = LetzterPunkt.Y;

            Ende = 0;
            int I1 = 0;
            int NN = 0;

            // j says where the contour starts: 0 above the band, 1 inside it, 2 below it. k uses
            // the same codes for where the next section found ends.
            if (Bahn[0].YA > YTop)
                j = 0;
            else
            {
                if (Bahn[0].YA < YBottom)
                    j = 2;
                else 
                  j = 1;
            }

            // The first search starts at element 0, since Ende is 0. It leaves in NN the element
            // where the contour changes side for this start case.
            BahnAbschnittSuchen(Bahn, Elemente, YTop, YBottom, Ende, ref NN, j);

            k = 1;

            switch (j)
            {
                // The contour starts above the band, so the tool comes in where element NN drops
                // through YTop.
                case 0:
                    Schnitt.KonNr = NN;
                    BahnSchnittPunktBerechnen(Bahn[NN], YTop, ref Schnitt);
                    P1.X = Schnitt.X;
                    P1.Y = Schnitt.Y;
                    // The clearance height HTemp is the highest contour point between
                    // LetzterPunkt's element and the entry point, at least YTop, plus SichAb.
                    // Example: a highest point of 7, YTop 6 and SichAb 1 give HTemp 8. With
                    // Rueckzug 0.5, the descent stops at 6.5 and a feed line then reaches 6.
                    HochPunkt3(LetzterPunkt.KonNr, NN, YTop, P3, P1, ref YMax, Bahn);
                    HTemp = YMax + SichAb;
                    YMin = Schnitt.Y + Rueckzug;

                    // A preceding zero-length or short Typ 4 lift is raised to HTemp so that it
                    // meets the traverse that follows. NeuIndex -1 means nothing has been written
                    // yet.
                    if (NeuIndex > -1 && NeueBahn[NeuIndex].Typ == 4)               // letztes element, Eilgang
                        NeueBahn[NeuIndex].YE = HTemp;

                    NeuIndex = NeuIndex + 1;

                    if (NeuIndex > MaxIndex)                  // vorletztes element, Eilgang, gleicher Typ
                    {
                        MaxIndex = MaxIndex + 100;
                        Array.Resize(ref NeueBahn, MaxIndex + 1);
                    }

                    NeueBahn[NeuIndex].Typ = 5;
                    NeueBahn[NeuIndex].XA = LetzterPunkt.X;
                    NeueBahn[NeuIndex].YA = HTemp;
                    NeueBahn[NeuIndex].XE = Schnitt.X;
                    NeueBahn[NeuIndex].YE = HTemp;


                    NeuIndex = NeuIndex + 1;

                    // Wiederanstellen
                    if (NeuIndex > MaxIndex)                 // erstes element, Eilgang
                    {
                        MaxIndex = MaxIndex + 100;
                        Array.Resize(ref NeueBahn, MaxIndex + 1);
                    }

                    NeueBahn[NeuIndex].Typ = 4;
                    NeueBahn[NeuIndex].XA = Schnitt.X;
                    NeueBahn[NeuIndex].YA = HTemp;
                    NeueBahn[NeuIndex].XE = Schnitt.X;
                    NeueBahn[NeuIndex].YE = YMin;

                    NeuIndex = NeuIndex + 1;

                    if (NeuIndex > MaxIndex)                   // mittleres element, Vorschub
                    {
                        MaxIndex = MaxIndex + 100;
                        Array.Resize(ref NeueBahn, MaxIndex + 1);
                    }

                    NeueBahn[NeuIndex].Typ = 1;
                    NeueBahn[NeuIndex].XA = Schnitt.X;
                    NeueBahn[NeuIndex].YA = YMin;
                    NeueBahn[NeuIndex].XE = Schnitt.X;
                    NeueBahn[NeuIndex].YE = Schnitt.Y;

                    // The tool now stands on the contour at the band top, and the section that
                    // follows lies inside the band.
                    LetzterPunkt = Schnitt;
                    k = 1;
                    break;

                // The contour starts inside the band. The tool approaches at the contour start X,
                // descends to YTop + Rueckzug and feeds straight onto the contour start.
                case 1:   // Neue Bahn START: Kommt Unten rein 
                    P1.X = Bahn[0].XA;
                    P1.Y = Bahn[0].YA;
                    HochPunkt3(LetzterPunkt.KonNr, 0, YTop, P3, P1, ref YMax, Bahn);
                    HTemp = YMax + SichAb;

                    YMin = YTop + Rueckzug;                   // ziehohe

                    if ((NeuIndex > -1) && (NeueBahn[NeuIndex].Typ == 4))
                        NeueBahn[NeuIndex].YE = HTemp;           // vorzugsweise Eilgang ( letzte Ziehbewegung auf Eilgang stellen.


                    NeuIndex = NeuIndex + 1;

                    // vorausgegangener Schritt: einkommende Bahn endet an der Außenseite
                    // diese muss schnell an die Z-Seite geführt werden
                    if (NeuIndex > MaxIndex)                    // erstes element, Eilgang
                    {
                        MaxIndex = MaxIndex + 100;
                        Array.Resize(ref NeueBahn, MaxIndex + 1);
                    }

                    NeueBahn[NeuIndex].Typ = 5;
                    NeueBahn[NeuIndex].XA = LetzterPunkt.X;
                    NeueBahn[NeuIndex].YA = HTemp;
                    NeueBahn[NeuIndex].XE = Bahn[0].XA;
                    NeueBahn[NeuIndex].YE = HTemp;

                    NeuIndex = NeuIndex + 1;

                    if (NeuIndex > MaxIndex)                  // zweites element, Eilgang
                    {
                        MaxIndex = MaxIndex + 100;
                        Array.Resize(ref NeueBahn, MaxIndex + 1);
                    }

                    NeueBahn[NeuIndex].Typ = 4;
                    NeueBahn[NeuIndex].XA = Bahn[0].XA;
                    NeueBahn[NeuIndex].YA = HTemp;
                    NeueBahn[NeuIndex].XE = Bahn[0].XA;
                    NeueBahn[NeuIndex].YE = YMin;

                    NeuIndex = NeuIndex + 1;

                    if (NeuIndex > MaxIndex)                   // drittes element, Vorschub
                    {
                        MaxIndex = MaxIndex + 100;
                        Array.Resize(ref NeueBahn, MaxIndex + 1);
                    }

                    NeueBahn[NeuIndex].Typ = 1;
                    NeueBahn[NeuIndex].XA = Bahn[0].XA;
                    NeueBahn[NeuIndex].YA = YMin;
                    NeueBahn[NeuIndex].XE = Bahn[0].XA;
                    NeueBahn[NeuIndex].YE = Bahn[0].YA;

                    // This decides where the first in-band section ends. Exiting below YBottom
                    // sets k to 2, exiting above YTop sets k to 0, and reaching the last element
                    // keeps k at 1 with the section ending at the contour end.
                    Schnitt.KonNr = NN;

                    if (Bahn[NN].YE < YBottom)
                    {
                        BahnSchnittPunktBerechnen(Bahn[NN], YBottom, ref Schnitt);
                        k = 2;
                    }
                    else if (Bahn[NN].YE > YTop)
                    {
                        BahnSchnittPunktBerechnen(Bahn[NN], YTop, ref Schnitt);
                        k = 0;
                    }
                    else if (NN == Elemente)
                    {
                        Schnitt.X = Bahn[NN].XE;
                        Schnitt.Y = Bahn[NN].YE;
                    }

                    // Copies elements 0 through NN (I1 is 0), then moves the end of the last copy
                    // to Schnitt so the section stops exactly at the band edge. Only lines and
                    // arcs are trimmed.
                    for (I = I1; I <= NN; I++)
                    {
                        NeuIndex = NeuIndex + 1;

                        if (NeuIndex > MaxIndex)
                        {
                            MaxIndex = MaxIndex + 100;
                            Array.Resize(ref NeueBahn, MaxIndex + 1);
                        }

                        NeueBahn[NeuIndex] = Bahn[I];
                    }

                    switch (Bahn[NN].Typ)
                    {
                        case 1:
                            NeueBahn[NeuIndex].XE = Schnitt.X;
                            NeueBahn[NeuIndex].YE = Schnitt.Y;
                            break;
                        case 2:
                            NeueBahn[NeuIndex].XE = Schnitt.X;
                            NeueBahn[NeuIndex].YE = Schnitt.Y;
                            break;
                        case 3:
                            NeueBahn[NeuIndex].XE = Schnitt.X;
                            NeueBahn[NeuIndex].YE = Schnitt.Y;
                            break;
                    }

                    LetzterPunkt = Schnitt;
                    break;

                // The contour starts below the band. The tool descends at the contour start X to
                // YBottom, then cuts along YBottom to where element NN rises through it.
                case 2:
                    Schnitt.KonNr = NN;
                    BahnSchnittPunktBerechnen(Bahn[NN], YBottom, ref Schnitt);
                    P1.X = Schnitt.X;
                    P1.Y = Schnitt.Y;
          
                    HochPunkt3(LetzterPunkt.KonNr, NN, YTop, P3, P1, ref YMax, Bahn);
                    HTemp = YMax + SichAb;

                    YMin = YTop + Rueckzug;

                    if ((NeuIndex > -1) && (NeueBahn[NeuIndex].Typ == 4))
                        NeueBahn[NeuIndex].YE = HTemp;

                    NeuIndex = NeuIndex + 1;

                    if (NeuIndex > MaxIndex)
                    {
                        MaxIndex = MaxIndex + 100;
                        Array.Resize(ref NeueBahn, MaxIndex + 1);
                    }

                    NeueBahn[NeuIndex].Typ = 5;
                    NeueBahn[NeuIndex].XA = LetzterPunkt.X;
                    NeueBahn[NeuIndex].YA = HTemp;
                    NeueBahn[NeuIndex].XE = Bahn[0].XA;
                    NeueBahn[NeuIndex].YE = HTemp;

                    NeuIndex = NeuIndex + 1;

                    if (NeuIndex > MaxIndex)
                    {
                        MaxIndex = MaxIndex + 100;
                        Array.Resize(ref NeueBahn, MaxIndex + 1);
                    }

                    NeueBahn[NeuIndex].Typ = 4;
                    NeueBahn[NeuIndex].XA = Bahn[0].XA;
                    NeueBahn[NeuIndex].YA = HTemp;
                    NeueBahn[NeuIndex].XE = Bahn[0].XA;
                    NeueBahn[NeuIndex].YE = YMin;

                    NeuIndex = NeuIndex + 1;

                    if (NeuIndex > MaxIndex)
                    {
                        MaxIndex = MaxIndex + 100;
                        Array.Resize(ref NeueBahn, MaxIndex + 1);
                    }

                    NeueBahn[NeuIndex].Typ = 1;
                    NeueBahn[NeuIndex].XA = Bahn[0].XA;
                    NeueBahn[NeuIndex].YA = YMin;
                    NeueBahn[NeuIndex].XE = Bahn[0].XA;
                    NeueBahn[NeuIndex].YE = YBottom;

                    NeuIndex = NeuIndex + 1;

                    if (NeuIndex > MaxIndex)
                    {
                        MaxIndex = MaxIndex + 100;
                        Array.Resize(ref NeueBahn, MaxIndex + 1);
                    }

                    NeueBahn[NeuIndex].Typ = 1;
                    NeueBahn[NeuIndex].XA = Bahn[0].XA;
                    NeueBahn[NeuIndex].YA = YBottom;
                    NeueBahn[NeuIndex].XE = Schnitt.X;
                    NeueBahn[NeuIndex].YE = YBottom;

                    k = 1;
                    LetzterPunkt = Schnitt;
                    break;
            }

            // Each turn first checks whether the previous in-band section finished the band, then
            // classifies the next section by k and appends its moves. The finish check runs only
            // after an in-band section, that is, when j is 1.
            while (true)   //  Routinenanfang/Zwischenstück 
            {                                                            
                // Start auf irgendeine unterbrochete Seite muss in ergebnisbahn mitbearbeitet werden
                if (j == 1)
                {
                    if (k == 1)
                    {                                       // Bahn fertig bearbeitet?
                        // The band is finished once the tool has reached the contour's last end
                        // point.
                        if (Algebra.Ungefaehr_gleich(LetzterPunkt.X, Bahn[Elemente].XE, A.Limit) == true &&
                            Algebra.Ungefaehr_gleich(LetzterPunkt.Y, Bahn[Elemente].YE, A.Limit) == true)
                            break;                                                             
                    }                              
                    else if (BahnFertigBearbeitet(Bahn, Elemente, NN, YTop, YBottom, k) == true)
                    {
                        if (k == 2)
                        { // fertig Bearbeitet unten
                            NeuIndex = NeuIndex + 1;

                            if (NeuIndex > MaxIndex)
                            {
                                MaxIndex = MaxIndex + 100;
                                Array.Resize(ref NeueBahn, MaxIndex + 1);
                            }

                            NeueBahn[NeuIndex].Typ = 1;
                            NeueBahn[NeuIndex].XA = Schnitt.X;
                            NeueBahn[NeuIndex].YA = YBottom;
                            NeueBahn[NeuIndex].XE = Bahn[Elemente].XE;
                            NeueBahn[NeuIndex].YE = YBottom;
                            k = 1;

                            LetzterPunkt.X = NeueBahn[NeuIndex].XE;
                            LetzterPunkt.Y = NeueBahn[NeuIndex].YE;
                        }
                        break;
                    }
                    else if (k == 0)
                    {
                        NeuIndex = NeuIndex + 1;

                        if (NeuIndex > MaxIndex)
                        {
                            MaxIndex = MaxIndex + 100;
                            Array.Resize(ref NeueBahn, MaxIndex + 1);
                        }

                        NeueBahn[NeuIndex].Typ = 4;
                        NeueBahn[NeuIndex].XA = Schnitt.X;
                        NeueBahn[NeuIndex].YA = Schnitt.Y;
                        NeueBahn[NeuIndex].XE = Schnitt.X;
                        NeueBahn[NeuIndex].YE = Schnitt.Y;
                    }
                }

                // The next search starts at the element where the last section stopped, because
                // the rest of that element belongs to the next section.
                Ende = NN;
                j = k;
                k = 1;

                BahnAbschnittSuchen(Bahn, Elemente, YTop, YBottom, Ende, ref NN, j);


                P3.X = LetzterPunkt.X;
                P3.Y = LetzterPunkt.Y;

                switch (j)
                {
                    // Above-band section: the entry is the same as in start case 0, with the
                    // clearance searched from LetzterPunkt's element to NN.
                    case 0:
                        Schnitt.KonNr = NN;
                        BahnSchnittPunktBerechnen(Bahn[NN], YTop, ref Schnitt);
                        P1.X = Schnitt.X;
                        P1.Y = Schnitt.Y;
                        HochPunkt3(LetzterPunkt.KonNr, NN, YTop, P3, P1, ref YMax, Bahn);

                        HTemp = YMax + SichAb;
                        YMin = Schnitt.Y + Rueckzug;

                        if ((NeuIndex > -1) && NeueBahn[NeuIndex].Typ == 4)
                            NeueBahn[NeuIndex].YE = HTemp;

                        NeuIndex = NeuIndex + 1;

                        if (NeuIndex > MaxIndex)
                        {
                            MaxIndex = MaxIndex + 100;
                            Array.Resize(ref NeueBahn, MaxIndex + 1);
                        }

                        NeueBahn[NeuIndex].Typ = 5;
                        NeueBahn[NeuIndex].XA = LetzterPunkt.X;
                        NeueBahn[NeuIndex].YA = HTemp;
                        NeueBahn[NeuIndex].XE = Schnitt.X;
                        NeueBahn[NeuIndex].YE = HTemp;

                        NeuIndex = NeuIndex + 1;

                        if (NeuIndex > MaxIndex)
                        {
                            MaxIndex = MaxIndex + 100;
                            Array.Resize(ref NeueBahn, MaxIndex + 1);
                        }

                        NeueBahn[NeuIndex].Typ = 4;
                        NeueBahn[NeuIndex].XA = Schnitt.X;
                        NeueBahn[NeuIndex].YA = HTemp;
                        NeueBahn[NeuIndex].XE = Schnitt.X;
                        NeueBahn[NeuIndex].YE = YMin;

                        NeuIndex = NeuIndex + 1;

                        if (NeuIndex > MaxIndex)
                        {
                            MaxIndex = MaxIndex + 100;
                            Array.Resize(ref NeueBahn, MaxIndex + 1);
                        }

                        NeueBahn[NeuIndex].Typ = 1;
                        NeueBahn[NeuIndex].XA = Schnitt.X;
                        NeueBahn[NeuIndex].YA = YMin;
                        NeueBahn[NeuIndex].XE = Schnitt.X;
                        NeueBahn[NeuIndex].YE = Schnitt.Y;

                        LetzterPunkt = Schnitt;
                        k = 1;
                        break;

                    // In-band section: Bahn[Ende] is copied with its start moved to LetzterPunkt,
                    // the elements up to NN are copied, and the last copy is trimmed at Schnitt.
                    // When Ende equals NN, one copied element gets both a new start and a new end.
                    case 1:
                        Schnitt.KonNr = NN;
                   
                        if (Bahn[NN].YE < YBottom)
                        {
                            BahnSchnittPunktBerechnen(Bahn[NN], YBottom, ref Schnitt);
                            k = 2;
                        }
                        else if (Bahn[NN].YE > YTop)
                        {
                            BahnSchnittPunktBerechnen(Bahn[NN], YTop, ref Schnitt);
                            k = 0;
                        }
                        else if (NN == Elemente)
                        {
                            Schnitt.X = Bahn[NN].XE;
                            Schnitt.Y = Bahn[NN].YE;
                        }
                        
                        NeuIndex = NeuIndex + 1;

                        if (NeuIndex > MaxIndex)
                        {
                            MaxIndex = MaxIndex + 100;
                            Array.Resize(ref NeueBahn, MaxIndex + 1);
                        }

                        NeueBahn[NeuIndex] = Bahn[Ende];

                        switch (Bahn[Ende].Typ)
                        {
                            case 1:
                                NeueBahn[NeuIndex].XA = LetzterPunkt.X;
                                NeueBahn[NeuIndex].YA = LetzterPunkt.Y;
                                break;

                            case 2:
                                NeueBahn[NeuIndex].XA = LetzterPunkt.X;
                                NeueBahn[NeuIndex].YA = LetzterPunkt.Y;
                                break;

                            case 3:
                                NeueBahn[NeuIndex].XA = LetzterPunkt.X;
                                NeueBahn[NeuIndex].YA = LetzterPunkt.Y;
                                break;
                        }

                        // Elements lying wholly inside the band are copied unchanged.
                        for (I = Ende + 1; I <= NN; I++)
                        {
                            NeuIndex = NeuIndex + 1;

                            if (NeuIndex > MaxIndex)
                            {
                                MaxIndex = MaxIndex + 100;
                                Array.Resize(ref NeueBahn, MaxIndex + 1);
                            }

                            NeueBahn[NeuIndex] = Bahn[I];
                        }

                        switch (Bahn[NN].Typ)
                        {
                            case 1:
                                NeueBahn[NeuIndex].XE = Schnitt.X;
                                NeueBahn[NeuIndex].YE = Schnitt.Y;
                                break;
                            case 2:
                                NeueBahn[NeuIndex].XE = Schnitt.X;
                                NeueBahn[NeuIndex].YE = Schnitt.Y;
                                break;
                            case 3:
                                NeueBahn[NeuIndex].XE = Schnitt.X;
                                NeueBahn[NeuIndex].YE = Schnitt.Y;
                                break;
                        }

                        LetzterPunkt = Schnitt;
                        break;

                    // Below-band section: it is replaced by a straight feed along YBottom, from
                    // LetzterPunkt to where element NN rises back through YBottom.
                    case 2:
                        Schnitt.KonNr = NN;
              
                        BahnSchnittPunktBerechnen(Bahn[NN], YBottom, ref Schnitt);
                        P1.X = Schnitt.X;
                        P1.Y = Schnitt.Y;

                        NeuIndex = NeuIndex + 1;

                        if (NeuIndex > MaxIndex)
                        {
                            MaxIndex = MaxIndex + 100;
                            Array.Resize(ref NeueBahn, MaxIndex + 1);
                        }

                        NeueBahn[NeuIndex].Typ = 1;
                        NeueBahn[NeuIndex].XA = LetzterPunkt.X;
                        NeueBahn[NeuIndex].YA = YBottom;
                        NeueBahn[NeuIndex].XE = Schnitt.X;
                        NeueBahn[NeuIndex].YE = YBottom;

                        k = 1;
                        LetzterPunkt = Schnitt;
                        break;
                }
            }

            // The band ends with a zero-length Typ 4 at the last point. The next BahnErzeugen call
            // raises it to its clearance height; after the last band, the caller raises it to YMax
            // + SichAb.
            NeuIndex = NeuIndex + 1;

            if (NeuIndex > MaxIndex)
            {
                MaxIndex = MaxIndex + 100;
                Array.Resize(ref NeueBahn, MaxIndex + 1);
            }

            NeueBahn[NeuIndex].Typ = 4;
            NeueBahn[NeuIndex].XA = LetzterPunkt.X;
            NeueBahn[NeuIndex].YA = LetzterPunkt.Y;
            NeueBahn[NeuIndex].XE = LetzterPunkt.X;
            NeueBahn[NeuIndex].YE = LetzterPunkt.Y;

        }

        /// <summary>
        /// Returns true when every element end from StartIndex lies at or above YTop (BahnTyp 0),
        /// or at or below YBottom (BahnTyp 2). Only end points are checked. Any other BahnTyp
        /// returns true.
        /// </summary>
        private static bool BahnFertigBearbeitet(Strukturen.FILLTYP[] Bahn, int Elemente, int StartIndex,
                                                 double YTop, double YBottom, int BahnTyp)
        {
            // Diese Unterroutine prüft ob die Bahn zwischen StartIndex und Elemente
            // Größer gleich YBounds sind
            int i;
            bool Fertig = true;

            switch (BahnTyp)
            {
                // One element end below YTop means the contour comes back into the band, so the
                // band is not finished.
                case 0:                  // Oben Über Limit
                    for (i = StartIndex; i <= Elemente; i++)
                    {
                        if (Bahn[i].YE < YTop)
                        {
                            Fertig = false;
                            break;
                        }
                    }
                    break;

                case 2:                  // Unten Über Limit
                    for (i = StartIndex; i <= Elemente; i++)
                    {
                        if (Bahn[i].YE > YBottom)
                        {
                            Fertig = false;
                            break;
                        }
                    }
                    break;
            }

            return Fertig;
        }

        /// <summary>
        /// Finds the highest contour Y between point PS on element IndexA and point PE on element
        /// IndexB, but never below MinZMax. A highest point of 5.2 with MinZMax 6 yields 6.
        /// </summary>
        private static void HochPunkt3(int IndexA, int IndexB, double MinZMax, Strukturen.PUNKT PS, Strukturen.PUNKT PE,
                                       ref double ZMax, Strukturen.FILLTYP[] Bahn)
        {
            double ZMin = 0;

            BahnMinMax3(Bahn, IndexA, IndexB, PS, PE, ref ZMax, ref ZMin);
            //Z-Berechnung
            ZMax = Math.Max(ZMax, MinZMax);
        }

        /// <summary>
        /// Sets SPunkt to where element BahnTeil meets Y = YWert. Endpoints at the level are
        /// returned directly, vertical lines keep their X, sloped lines are interpolated, and arcs
        /// take the circle root on the side given by QuadrantNr. Only SPunkt.X and SPunkt.Y change;
        /// KonNr is left to the caller.
        /// </summary>
        private static void BahnSchnittPunktBerechnen(Strukturen.FILLTYP BahnTeil, double YWert,
                                                      ref Strukturen.SCHNITTTYP SPunkt)
        {
            double DvX, Dv, TD;
            double XtQuad;

            SPunkt.Y = YWert;

            // The endpoint checks come first, so a level that touches an end returns that end's
            // exact X and no root is taken.
            if (Algebra.Ungefaehr_gleich(BahnTeil.YA, YWert, A.Limit) == true)
            {
                SPunkt.X = BahnTeil.XA;
                return;
            }
            else if (Algebra.Ungefaehr_gleich(BahnTeil.YE, YWert, A.Limit) == true)
            {
                SPunkt.X = BahnTeil.XE;
                return;
            }

            switch (BahnTeil.Typ)
            {
                case 1: // Gerade

                    if (Algebra.Ungefaehr_gleich(BahnTeil.XA, BahnTeil.XE, A.Limit) == true)
                    {
                        SPunkt.X = BahnTeil.XA;
                        return;
                    }

                    // Linear interpolation. For the line (2, 10) to (6, 2) at YWert 6, Dv becomes
                    // 4 * -4 / -8 = 2, so X = 4.
                    DvX = BahnTeil.XE - BahnTeil.XA;
                    Dv = BahnTeil.YE - BahnTeil.YA;
                    TD = YWert - BahnTeil.YA;
                    Dv = (DvX * TD) / Dv;
                    SPunkt.X = BahnTeil.XA + Dv;
                    return;

                // The radius squared comes from the start for Typ 2 and from the end for Typ 3.
                // QuadrantNr 1 or 4 takes the root right of the centre, and 2 or 3 the left. Any
                // other value leaves SPunkt.X unchanged. A level farther from YM than the radius
                // makes Math.Sqrt return NaN.
                case 2: // Bogen        
                    DvX = BahnTeil.XA - BahnTeil.XM;
                    Dv = BahnTeil.YA - BahnTeil.YM;
                    XtQuad = (DvX * DvX) + (Dv * Dv);

                    Dv = YWert - BahnTeil.YM;
                    TD = Dv * Dv;
                    DvX = Math.Sqrt(XtQuad - TD);

                    switch (BahnTeil.QuadrantNr)
                    {
                        case 1:
                        case 4:
                            SPunkt.X = BahnTeil.XM + DvX;
                            break;

                        case 2:
                        case 3:
                            SPunkt.X = BahnTeil.XM - DvX;
                            break;
                    }

                    break;

                case 3: // Bogen          
                    DvX = BahnTeil.XE - BahnTeil.XM;
                    Dv = BahnTeil.YE - BahnTeil.YM;
                    XtQuad = (DvX * DvX) + (Dv * Dv);

                    Dv = YWert - BahnTeil.YM;
                    TD = Dv * Dv;
                    DvX = Math.Sqrt(XtQuad - TD);

                    switch (BahnTeil.QuadrantNr)
                    {
                        case 1:
                        case 4:
                            SPunkt.X = BahnTeil.XM + DvX;
                            break;

                        case 2:
                        case 3:
                            SPunkt.X = BahnTeil.XM - DvX;
                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// Sets EIndex to the first element from SIndex whose end point meets the test for BahnTyp.
        /// For 0 the end falls below YTop; for 1 it leaves the band upwards or downwards,
        /// defaulting to Elemente; for 2 it rises above YBottom. Cases 0 and 2 leave EIndex at
        /// SIndex when no element qualifies. Example for case 1: with a band from 4 to 7 and
        /// element ends 6, 5 and 3 from SIndex 0, EIndex is 2.
        /// </summary>
        private static void BahnAbschnittSuchen(Strukturen.FILLTYP[] Bahn, int Elemente,
                                                double YTop, double YBottom, int SIndex, ref int EIndex, int BahnTyp)
        {

            EIndex = SIndex;
            int i;

            switch (BahnTyp)
            {
                case 0: // Top

                    for (i = SIndex; i <= Elemente; i++)
                    {
                        if (Bahn[i].YE < YTop)
                        {
                            EIndex = i;
                            return;
                        }
                    }
                    return;

                case 1: // Top oder Bottom

                    // For case 1, a contour that never leaves the band ends its section at the
                    // last element.
                    EIndex = Elemente;

                    for (i = SIndex; i <= Elemente; i++)
                    {
                        if (Bahn[i].YE > YTop)
                        {
                            EIndex = i;
                            return;
                        }
                        else if (Bahn[i].YE < YBottom)
                        {
                            EIndex = i;
                            return;
                        }
                    }

                    return;

                case 2: // Bottom     

                    for (i = SIndex; i <= Elemente; i++)
                    {
                        if (Bahn[i].YE > YBottom)
                        {
                            EIndex = i;
                            return;
                        }
                    }

                    return;
            }
        }

        /// <summary>
        /// Cuts straight passes between XL and XR through stock with no contour underneath,
        /// starting one Zustellung below IstTiefe. The last cut level is returned in IstTiefe. With
        /// GegenLauf, each pass plunges and cuts across, alternating direction and toggling DirLR.
        /// Otherwise every pass plunges, cuts across, lifts by SichAb, traverses back and descends
        /// to Rueckzug above the cut.
        /// </summary>
        private static void LeerSchruppen(double XL, double XR, double SollTiefe, double SichAb, double Rueckzug,
                                          double Zustellung, ref double IstTiefe, bool GegenLauf,
                                          ref Strukturen.FILLTYP[] NeueBahn, ref int MaxIndex,
                                          ref int NeuIndex, ref bool DirLR)
        {

            // Diese Unterroutine schruppt ins leere

            //Variablen
            double X1, X2, Y1, YAlt;

            // X1 is where each pass plunges and X2 where it ends. YAlt is the level the plunge
            // starts from.
            X1 = XL;
            X2 = XR;
            YAlt = IstTiefe;
            Y1 = IstTiefe - Zustellung;

            // Alternating passes stop before a level below SollTiefe. IstTiefe 10, Zustellung 2
            // and SollTiefe 5 cut at 8 and 6 and return 6.
            if (GegenLauf == true)
            {
                do
                {
                    NeuIndex = NeuIndex + 1;

                    if (NeuIndex > MaxIndex)
                    {
                        MaxIndex = MaxIndex + 100;
                        Array.Resize(ref NeueBahn, MaxIndex + 1);
                    }

                    // The plunge runs at X1 from the previous level to the new one, and the cut
                    // across follows at that level.
                    NeueBahn[NeuIndex].Typ = 1;
                    NeueBahn[NeuIndex].XA = X1;
                    NeueBahn[NeuIndex].YA = YAlt;
                    NeueBahn[NeuIndex].XE = X1;
                    NeueBahn[NeuIndex].YE = Y1;

                    NeuIndex = NeuIndex + 1;

                    if (NeuIndex > MaxIndex)
                    {
                        MaxIndex = MaxIndex + 100;
                        Array.Resize(ref NeueBahn, MaxIndex + 1);
                    }

                    NeueBahn[NeuIndex].Typ = 1;
                    NeueBahn[NeuIndex].XA = X1;
                    NeueBahn[NeuIndex].YA = Y1;
                    NeueBahn[NeuIndex].XE = X2;
                    NeueBahn[NeuIndex].YE = Y1;

                    DirLR = DirLR == false ? true : false;
                    // Swapping makes the next pass start where this one ended, so it cuts the
                    // opposite way.
                    Allgemein.Swap(ref X1, ref X2);
                    YAlt = Y1;
                    Y1 = Y1 - Zustellung;
                } while (Y1 >= SollTiefe);
            }
            else
            {
                // One-way passes clamp the next level to SollTiefe and stop once a pass at
                // SollTiefe itself has been cut. IstTiefe 10, Zustellung 2 and SollTiefe 5 cut at
                // 8, 6 and 5.
                do
                {
                    NeuIndex = NeuIndex + 1;

                    if (NeuIndex > MaxIndex)
                    {
                        MaxIndex = MaxIndex + 100;
                        Array.Resize(ref NeueBahn, MaxIndex + 1);
                    }

                    NeueBahn[NeuIndex].Typ = 1;
                    NeueBahn[NeuIndex].XA = X1;
                    NeueBahn[NeuIndex].YA = YAlt;
                    NeueBahn[NeuIndex].XE = X1;
                    NeueBahn[NeuIndex].YE = Y1;
                  
                    NeuIndex = NeuIndex + 1;

                    if (NeuIndex > MaxIndex)
                    {
                        MaxIndex = MaxIndex + 100;
                        Array.Resize(ref NeueBahn, MaxIndex + 1);
                    }

                    NeueBahn[NeuIndex].Typ = 1;
                    NeueBahn[NeuIndex].XA = X1;
                    NeueBahn[NeuIndex].YA = Y1;
                    NeueBahn[NeuIndex].XE = X2;
                    NeueBahn[NeuIndex].YE = Y1;

                    // FTemp, the new level plus SichAb, is the height of the lift and of the
                    // traverse back.
                    double FTemp = Y1 + SichAb;

                    NeuIndex = NeuIndex + 1;

                    if (NeuIndex > MaxIndex)
                    {
                        MaxIndex = MaxIndex + 100;
                        Array.Resize(ref NeueBahn, MaxIndex + 1);
                    }

                    NeueBahn[NeuIndex].Typ = 4;
                    NeueBahn[NeuIndex].XA = X2;
                    NeueBahn[NeuIndex].YA = Y1;
                    NeueBahn[NeuIndex].XE = X2;
                    NeueBahn[NeuIndex].YE = FTemp;

                    NeuIndex = NeuIndex + 1;

                    if (NeuIndex > MaxIndex)
                    {
                        MaxIndex = MaxIndex + 100;
                        Array.Resize(ref NeueBahn, MaxIndex + 1);
                    }

                    NeueBahn[NeuIndex].Typ = 5;
                    NeueBahn[NeuIndex].XA = X2;
                    NeueBahn[NeuIndex].YA = FTemp;
                    NeueBahn[NeuIndex].XE = X1;
                    NeueBahn[NeuIndex].YE = FTemp;

                    NeuIndex = NeuIndex + 1;

                    if (NeuIndex > MaxIndex)
                    {
                        MaxIndex = MaxIndex + 100;
                        Array.Resize(ref NeueBahn, MaxIndex + 1);
                    }

                    // The descent at X1 ends Rueckzug above the level just cut. The next pass's
                    // plunge element is recorded from that level.
                    NeueBahn[NeuIndex].Typ = 4;
                    NeueBahn[NeuIndex].XA = X1;
                    NeueBahn[NeuIndex].YA = FTemp;
                    NeueBahn[NeuIndex].XE = X1;
                    NeueBahn[NeuIndex].YE = (Y1 + Rueckzug);

                    YAlt = Y1;
                    // The exact comparison in the loop condition works because Math.Max returns
                    // SollTiefe itself once the step would pass it.
                    Y1 = Math.Max(Y1 - Zustellung, SollTiefe);
                } while (YAlt != SollTiefe);

                // Drops the traverse back and the descent of the last pass. The final element is
                // then the lift at XR, SichAb above the last cut, and the caller continues from
                // its end point.
                NeuIndex = NeuIndex - 2;
            }

            IstTiefe = YAlt;
        }

        /// <summary>
        /// Finds the lowest and highest Y along the contour from point PS on element SIndex to
        /// point PE on element EIndex. Both index and point pairs are swapped when SIndex is
        /// larger. Only the part of the first element after PS and the part of the last element
        /// before PE count; middle elements count fully.
        /// </summary>
        private static void BahnMinMax3(Strukturen.FILLTYP[] Bahn, int SIndex, int EIndex,
                                        Strukturen.PUNKT PS, Strukturen.PUNKT PE, ref double YMax, ref double YMin)
        {

            // Maximales YWert der Bahn ermitteln
            int i, SIndex2, EIndex2;
            Strukturen.PUNKT PSx;
            Strukturen.PUNKT PEx;

            // Daten
            if (SIndex > EIndex)
            {
                SIndex2 = EIndex;
                EIndex2 = SIndex;
                PSx = PE;
                PEx = PS;
            }
            else
            {
                SIndex2 = SIndex;
                EIndex2 = EIndex;
                PSx = PS;
                PEx = PE;
            }

            // Large opposite seed values make the first Math.Min and Math.Max always take the real
            // coordinates.
            YMin = 2000000000;
            YMax = -YMin;

            YMin = Math.Min(YMin, PSx.Y);
            YMax = Math.Max(YMax, PSx.Y);

            // When both indices are equal, only the two points PSx and PEx are taken.
            if (EIndex2 != SIndex2)
            {
                // First element: a line contributes its end, and an arc contributes its span from
                // PSx to its end (flag 2).
                switch (Bahn[SIndex2].Typ)
                {
                    case 1:
                        YMin = Math.Min(YMin, Bahn[SIndex2].YE);
                        YMax = Math.Max(YMax, Bahn[SIndex2].YE);
                        break;
                    case 2:
                    case 3:
                        BahnBogenMinMax3(Bahn[SIndex2], PSx, 2, ref YMax, ref YMin);
                        break;

                }
                for (i = SIndex2 + 1; i <= EIndex2 - 1; i++)
                {
                    switch (Bahn[i].Typ)
                    {
                        case 1:
                            YMin = Math.Min(YMin, Bahn[i].YA);
                            YMax = Math.Max(YMax, Bahn[i].YA);
                            YMin = Math.Min(YMin, Bahn[i].YE);
                            YMax = Math.Max(YMax, Bahn[i].YE);
                            break;

                        case 2:
                        case 3:
                            // Middle arcs are taken whole (flag 3).
                            BahnBogenMinMax3(Bahn[i], PSx, 3, ref YMax, ref YMin);
                            break;
                    }
                }
                // Last element: a line contributes its start, and an arc contributes its span from
                // its start to PEx (flag 1).
                switch (Bahn[EIndex2].Typ)
                {
                    case 1:
                        YMin = Math.Min(YMin, Bahn[EIndex2].YA);
                        YMax = Math.Max(YMax, Bahn[EIndex2].YA);
                        break;
                    case 2:
                    case 3:
                        BahnBogenMinMax3(Bahn[EIndex2], PEx, 1, ref YMax, ref YMin);
                        break;
                }
            }

            YMin = Math.Min(YMin, PEx.Y);
            YMax = Math.Max(YMax, PEx.Y);

        }

        /// <summary>
        /// Widens YMin and YMax by an arc span. Flag bit 1 uses the arc's own start, otherwise
        /// point P; bit 2 uses its own end, otherwise P. Besides both ends, it adds the circle top
        /// YM + radius and the bottom YM - radius when the span passes those angles.
        /// </summary>
        private static void BahnBogenMinMax3(Strukturen.FILLTYP BahnBogen, Strukturen.PUNKT P,  int Flag,
                                             ref double YMax, ref double YMin)
        {
            double RS, RE, DvX, DvY, Radius, BL, ET;
            // Für dynamische Fälle MinMax für beide Quadrantenstart- und End-Wert berechnen

            if ((Flag & 1) == 1)
            {
                YMin = Math.Min(YMin, BahnBogen.YA);
                YMax = Math.Max(YMax, BahnBogen.YA);
            }
            else
            {
                YMin = Math.Min(YMin, P.Y);
                YMax = Math.Max(YMax, P.Y);
            }

            if ((Flag & 2) == 2)
            {
                YMin = Math.Min(YMin, BahnBogen.YE);
                YMax = Math.Max(YMax, BahnBogen.YE);
            }
            else
            {
                YMin = Math.Min(YMin, P.Y);
                YMax = Math.Max(YMax, P.Y);
            }


            // The radius always comes from the arc's own start, whatever the flag says.
            Radius = TrigonometrieGeometrie.Pythagora(BahnBogen.XA - BahnBogen.XM, BahnBogen.YA - BahnBogen.YM);

            // For Typ 3, ET comes from the span's start and BL from its end; for Typ 2 it is the
            // other way round. The scan therefore always runs from ET up to BL. DrehWinkGrad
            // values are compared with 90, 180, 270 and 360, so they are used as degrees. RE and
            // RS compare the same two ends through DrehWink.
            if (BahnBogen.Typ == 3)             // CW
            {
                if ((Flag & 1) == 1)
                { // Berechne regulären Winkel Start+Ende
                    DvX = BahnBogen.XA - BahnBogen.XM;
                    DvY = BahnBogen.YA - BahnBogen.YM;
                }
                else
                {
                    DvX = P.X - BahnBogen.XM;
                    DvY = P.Y - BahnBogen.YM;
                }
                RS = TrigonometrieGeometrie.DrehWink(DvX, DvY);
                ET = TrigonometrieGeometrie.DrehWinkGrad(DvX, DvY);

                if ((Flag & 2) == 2)
                {
                    DvX = BahnBogen.XE - BahnBogen.XM;
                    DvY = BahnBogen.YE - BahnBogen.YM;
                }
                else
                {
                    DvX = P.X - BahnBogen.XM;
                    DvY = P.Y - BahnBogen.YM;
                }
                RE = TrigonometrieGeometrie.DrehWink(DvX, DvY);

                BL = TrigonometrieGeometrie.DrehWinkGrad(DvX, DvY);
            }
            else                     // CCW
            {
                if ((Flag & 1) == 1)
                {
                    // Berechne regulären Winkel Start+Ende
                    DvX = BahnBogen.XA - BahnBogen.XM;
                    DvY = BahnBogen.YA - BahnBogen.YM;
                }
                else
                {
                    DvX = P.X - BahnBogen.XM;
                    DvY = P.Y - BahnBogen.YM;
                }
                RE = TrigonometrieGeometrie.DrehWink(DvX, DvY);

                BL = TrigonometrieGeometrie.DrehWinkGrad(DvX, DvY);

                if ((Flag & 2) == 2)
                {
                    DvX = BahnBogen.XE - BahnBogen.XM;
                    DvY = BahnBogen.YE - BahnBogen.YM;
                }
                else
                {
                    DvX = P.X - BahnBogen.XM;
                    DvY = P.Y - BahnBogen.YM;
                }
                RS = TrigonometrieGeometrie.DrehWink(DvX, DvY);

                ET = TrigonometrieGeometrie.DrehWinkGrad(DvX, DvY);
            }


            // When the end angle is smaller, the span wraps past 0, so 360 is added to BL.
            if (RE < RS)
                BL = BL + 360;

            // ET is rounded up to the next quarter-turn mark, and the loop then visits each mark
            // below BL. Example: ET 30 and BL 200 visit 90, which adds YM + radius, and 180, which
            // matters only for X. At 270 the loop ends.
            if (ET <= 90)                // Quadrant 1
                ET = 90;
            else if (ET <= 180)         // Quadrant 2
                ET = 180;
            else if (ET <= 270)        // Quadrant 3
                ET = 270;
            else                            // Quadrant 4
                ET = 360;

            while (ET < BL)            // 1 Teilung
            {

                // Marks 90 and 450 are the circle top, and 270 and 630 the bottom. The marks 180
                // and 360 are extremes in X only and are skipped.
                if (ET == 90 || ET == 90 + 360)     // zweiter Winkel berührt 90 Grad.'
                {
                    DvY = BahnBogen.YM + Radius;
                    YMin = Math.Min(YMin, DvY);
                    YMax = Math.Max(YMax, DvY);
                }
                else if (ET == 270 || ET == 270 + 360) // zweiter Winkel berührt 270 Grad
                {
                    DvY = BahnBogen.YM - Radius;
                    YMin = Math.Min(YMin, DvY);
                    YMax = Math.Max(YMax, DvY);
                }

                ET = ET + 90;
            }
        }

        /// <summary>
        /// Sets QuadrantNr of each arc from where its start lies relative to the centre: 1 upper
        /// right, 2 upper left, 3 lower left, 4 lower right. Lines get 0, and other Typ values are
        /// left alone.
        /// </summary>
        private static void BahnBogenQuadranten(Strukturen.FILLTYP[] Poly, int Elemente)
        {
            // Bahn analysieren
            for (int i = 0; i <= Elemente; i++)
            {
                switch (Poly[i].Typ)
                {
                    case 1:
                        Poly[i].QuadrantNr = 0;
                        break;

                    case 2:

                        int PQ;

                        // A start directly over or under the centre: Typ 2 counts it as 1 above
                        // and 3 below, while Typ 3 uses 2 and 4.
                        if (Algebra.Ungefaehr_gleich(Poly[i].XA, Poly[i].XM, A.Limit) == true)
                        {
                            if (Poly[i].YA > Poly[i].YM)
                                PQ = 1;       // nach oben
                            else
                                PQ = 3;       // nach unten
                        }
                        else if (Poly[i].XA > Poly[i].XM)      // rechter Bereich
                        {
                            // A start level with the centre: Typ 2 gives 4 on the right and 2 on
                            // the left, while Typ 3 gives 1 on the right and 3 on the left. This
                            // comes from the differing > and >= tests.
                            if (Poly[i].YA > Poly[i].YM)
                                PQ = 1;       // nach oben
                            else
                                PQ = 4;       // nach unten
                        }
                        else                                   // linker Bereich
                        {
                            if (Poly[i].YA >= Poly[i].YM)       // nach oben
                                PQ = 2;
                            else
                                PQ = 3;      // nach unten
                        }

                        Poly[i].QuadrantNr = PQ;
                        break;

                    case 3:

                        if (Algebra.Ungefaehr_gleich(Poly[i].XA, Poly[i].XM, A.Limit) == true)
                        {
                            if (Poly[i].YA > Poly[i].YM)
                                PQ = 2;       // nach oben
                            else
                                PQ = 4;       // nach unten
                        }
                        else if (Poly[i].XA > Poly[i].XM)      // rechter Bereich
                        {
                            if (Poly[i].YA >= Poly[i].YM)
                                PQ = 1;       // nach oben
                            else
                                PQ = 4;       // nach unten
                        }
                        else                                 // linker Bereich
                        {
                            if (Poly[i].YA > Poly[i].YM)      // nach oben
                                PQ = 2;
                            else
                                PQ = 3;    // nach unten
                        }
                        Poly[i].QuadrantNr = PQ;
                        break;
                }
            }
        }

        /// <summary>
        /// Merges consecutive horizontal Typ 1 lines at the same Y, or vertical ones at the same X,
        /// into the first line of the run. That line's end moves to the end of the last matching
        /// line. Bahn and Elemente change only when something was merged. The array keeps its
        /// length, and entries after Elemente are left as they were.
        /// </summary>
        public static void KillHorVerLines(ref Strukturen.FILLTYP[] Bahn, ref int Elemente)
        {
            int i, j, BI;
            double YCheck, XCheck, dX = 0, dY = 0;
            bool KWeg;

            Strukturen.FILLTYP[] Temp;
            Temp = new Strukturen.FILLTYP[2];
            // Temp has Elemente + 1 slots. Merging only shrinks the list, so BI never passes
            // Elemente.
            Array.Resize(ref Temp, Elemente + 1);
            BI = -1;

            for (i = 0; i <= Elemente; i++)
            {
                KWeg = false;

                if (Bahn[i].Typ == 1)
                {
                    // The last element has no follower and is copied unchanged.
                    if (i < Elemente)
                    {
                        if (Algebra.Ungefaehr_gleich(Bahn[i].YA, Bahn[i].YE, A.Limit) == true)
                        {
                            BI++;
                            Temp[BI] = Bahn[i];
                            YCheck = Bahn[i].YA;

                            // Scans while the following elements stay horizontal Typ 1 lines; each
                            // one at YCheck moves dX to its end. If any matched, the outer loop
                            // resumes at the first element after the scan. Example: (0, 5)-(2, 5),
                            // (2, 5)-(4, 5) and then an arc become (0, 5)-(4, 5) and the arc.
                            for (j = i + 1; j <= Elemente; j++)
                            {
                                if (Bahn[j].Typ != 1 || Algebra.Ungefaehr_gleich(Bahn[j].YA, Bahn[j].YE, A.Limit) == false)
                                    break;

                                if (Algebra.Ungefaehr_gleich(Bahn[j].YA, YCheck, A.Limit) == true)
                                {
                                    dX = Bahn[j].XE;
                                    KWeg = true;
                                }
                            }

                            if (KWeg == true)
                            {
                                i = j - 1;
                                Temp[BI].XE = dX;
                            }
                        }
                        else if (Algebra.Ungefaehr_gleich(Bahn[i].XA, Bahn[i].XE, A.Limit) == true)
                        {
                            BI++;
                            Temp[BI] = Bahn[i];
                            XCheck = Bahn[i].XA;

                            // This is the vertical counterpart: following lines at XCheck extend
                            // the first line's YE.
                            for (j = i + 1; j <= Elemente; j++)
                            {
                                if (Bahn[j].Typ != 1 || Algebra.Ungefaehr_gleich(Bahn[j].XA, Bahn[j].XE, A.Limit) == false)
                                    break;

                                if (Algebra.Ungefaehr_gleich(Bahn[j].XA, XCheck, A.Limit) == true)
                                {
                                    dY = Bahn[j].YE;
                                    KWeg = true;
                                }
                            }

                            if (KWeg == true)
                            {
                                i = j - 1;
                                Temp[BI].YE = dY;
                            }

                        }
                        else
                        {
                            // Sloped lines are copied unchanged.
                            BI++;
                            Temp[BI] = Bahn[i];
                        }
                    }
                    else
                    {
                        BI++;
                        Temp[BI] = Bahn[i];
                    }
                }
                else
                {
                    BI++;
                    Temp[BI] = Bahn[i];
                }
            }

            // A BI below Elemente means at least one line was absorbed.
            if (BI < Elemente)                      // es wurden noch hor/ver-Elemente in der Bahn gefunden

            {
                for (i = 0; i <= BI; i++)
                    Bahn[i] = Temp[i];

                Elemente = BI;
            }

            Array.Clear(Temp, 0, Temp.GetLength(0));
        }

        /// <summary>
        /// Compacts Bahn to its lines and arcs (Typ 1, 2 and 3), dropping every other Typ, such as
        /// link moves or elements marked -1. Elemente is lowered to match. Order is kept, and the
        /// array keeps its length.
        /// </summary>
        public static void KillZTyp(ref Strukturen.FILLTYP[] Bahn, ref int Elemente)
        {

            // Löschung von z-Elementen (z.B. Uebergang bei Bogen)
            int i, BI;
            Strukturen.FILLTYP[] Temp;
            Temp = new Strukturen.FILLTYP[2];
            Array.Resize(ref Temp, Elemente + 1);

            BI = -1;

            for (i = 0; i <= Elemente; i++)
            {
                switch (Bahn[i].Typ)
                {
                    case 1:
                    case 2:
                    case 3:
                        BI++;
                        Temp[BI] = Bahn[i];
                        break;
                    default:
                        break;
                }
            }

            if (BI < Elemente)
            {
                for (i = 0; i <= BI; i++)
                    Bahn[i] = Temp[i];

                Elemente = BI;
            }

            Array.Clear(Temp, 0, Temp.GetLength(0));
        }

        /// <summary>
        /// Offsets contour elements 1 through TZ - 1 in X by WerkZRadius. It then closes or trims
        /// the joints between element i and element i + 2, using element i + 1 as the bridge.
        /// DrehDir 1 and 2 mirror every sign and comparison. Elements 0 and TZ are not moved.
        /// </summary>
        internal static void KonturKorrektur(ref Strukturen.FILLTYP[] TempList, int TZ, int DrehDir, double SX, double SY,
                                   double EX, double EY, double WerkZRadius)
        {
            //Korrigiert die Punkte ohne WZR, sodass man relativ problemlos um Ecken fahren kann
            //Danach die Lücken zwischen Punkt E(vorheriges Element) und Punkt A(aktuelles Element) 
            //schließen

            // Die Datenpunkte werden nach jeder Änderung belassen, da sie für den nächsten Berechnungsschritt
            // gebraucht werden.

            //DrehDir 1 -> RECHTS, 2 -> Links
            int i;
            bool SchnittPGefunden;
            double SchnittY=0, SchnittX=0;

            Strukturen.GERADE G1 = default(Strukturen.GERADE), G2 = default(Strukturen.GERADE);
            Strukturen.PUNKT PS = default(Strukturen.PUNKT);

            //Mittelpunktsbahn relativ zum Bezugspunkt verschieben
            for (i = 1; i <= TZ - 1; i++)
            {
                // Elements with Typ above 1 move whole (start, centre and end), so an arc keeps
                // its radius. With DrehDir 1, an element whose YA < YE moves by -WerkZRadius and
                // any other by +WerkZRadius; DrehDir 2 reverses the signs. DrehDir 1 moves it only
                // when XA >= XM or XE <= XM, and DrehDir 2 only when XA <= XM or XE >= XM.
                if (TempList[i].Typ > 1)
                {
                    if (DrehDir == 1)
                    {// Linke Seite (UZS)
                        if (TempList[i].Typ == 2)
                        {
                            if (TempList[i].XA >= TempList[i].XM || TempList[i].XE <= TempList[i].XM)
                            {
                                if (TempList[i].YA < TempList[i].YE)
                                {
                                    TempList[i].XA = TempList[i].XA - WerkZRadius;
                                    TempList[i].XM = TempList[i].XM - WerkZRadius;
                                    TempList[i].XE = TempList[i].XE - WerkZRadius;
                                }
                                else
                                {
                                    TempList[i].XA = TempList[i].XA + WerkZRadius;
                                    TempList[i].XM = TempList[i].XM + WerkZRadius;
                                    TempList[i].XE = TempList[i].XE + WerkZRadius;
                                }
                            }
                        }
                        else
                        {
                            if (TempList[i].XA >= TempList[i].XM || TempList[i].XE <= TempList[i].XM)
                            {
                                if (TempList[i].YA < TempList[i].YE)
                                {
                                    TempList[i].XA = TempList[i].XA - WerkZRadius;
                                    TempList[i].XM = TempList[i].XM - WerkZRadius;
                                    TempList[i].XE = TempList[i].XE - WerkZRadius;
                                }
                                else
                                {
                                    TempList[i].XA = TempList[i].XA + WerkZRadius;
                                    TempList[i].XM = TempList[i].XM + WerkZRadius;
                                    TempList[i].XE = TempList[i].XE + WerkZRadius;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (TempList[i].Typ == 2)
                        {
                            if (TempList[i].XA <= TempList[i].XM || TempList[i].XE >= TempList[i].XM)
                            {
                                if (TempList[i].YA < TempList[i].YE)
                                {
                                    TempList[i].XA = TempList[i].XA + WerkZRadius;
                                    TempList[i].XM = TempList[i].XM + WerkZRadius;
                                    TempList[i].XE = TempList[i].XE + WerkZRadius;
                                }
                                else
                                {
                                    TempList[i].XA = TempList[i].XA - WerkZRadius;
                                    TempList[i].XM = TempList[i].XM - WerkZRadius;
                                    TempList[i].XE = TempList[i].XE - WerkZRadius;
                                }
                            }

                        }
                        else
                        {
                            if (TempList[i].XA <= TempList[i].XM || TempList[i].XE >= TempList[i].XM)
                            {
                                if (TempList[i].YA < TempList[i].YE)
                                {
                                    TempList[i].XA = TempList[i].XA + WerkZRadius;
                                    TempList[i].XM = TempList[i].XM + WerkZRadius;
                                    TempList[i].XE = TempList[i].XE + WerkZRadius;
                                }
                                else
                                {
                                    TempList[i].XA = TempList[i].XA - WerkZRadius;
                                    TempList[i].XM = TempList[i].XM - WerkZRadius;
                                    TempList[i].XE = TempList[i].XE - WerkZRadius;
                                }
                            }
                        }
                    }
                }

                else
                //G-Codelinien (Startpunkt)
                {
                    // Lines are first turned to run towards larger X (DrehDir 1) or smaller X
                    // (DrehDir 2), then shifted in X according to their direction in Y. A
                    // horizontal line is stretched at both ends. Example with DrehDir 1 and radius
                    // 0.4: (2, 5)-(6, 5) becomes (1.6, 5)-(6.4, 5), and the rising line (2, 0)-(3,
                    // 4) becomes (1.6, 0)-(2.6, 4).
                    if (TempList[i].Typ == 1)
                    {
                        if (DrehDir == 1)
                        {
                            if (TempList[i].XA > TempList[i].XE)
                            {
                                Allgemein.Swap(ref TempList[i].XA, ref TempList[i].XE);
                                Allgemein.Swap(ref TempList[i].YA, ref TempList[i].YE);
                            }
                        }
                        else
                            if (TempList[i].XE > TempList[i].XA)
                            {
                                Allgemein.Swap(ref TempList[i].XA, ref TempList[i].XE);
                                Allgemein.Swap(ref TempList[i].YA, ref TempList[i].YE);
                            }

                        if (DrehDir == 1)
                        {
                            if (TempList[i].YA < TempList[i].YE)
                            {
                                TempList[i].XA = TempList[i].XA - WerkZRadius;
                                TempList[i].XE = TempList[i].XE - WerkZRadius;
                            }
                            else if (TempList[i].YA > TempList[i].YE)
                            {
                                TempList[i].XA = TempList[i].XA + WerkZRadius;
                                TempList[i].XE = TempList[i].XE + WerkZRadius;
                            }
                            else
                            {
                                TempList[i].XA = TempList[i].XA - WerkZRadius;
                                TempList[i].XE = TempList[i].XE + WerkZRadius;
                            }
                        }
                        else
                        {
                            if (TempList[i].YA < TempList[i].YE)
                            {
                                TempList[i].XA = TempList[i].XA + WerkZRadius;
                                TempList[i].XE = TempList[i].XE + WerkZRadius;
                            }
                            else if (TempList[i].YA > TempList[i].YE)
                            {
                                TempList[i].XA = TempList[i].XA - WerkZRadius;
                                TempList[i].XE = TempList[i].XE - WerkZRadius;
                            }
                            else
                            {
                                TempList[i].XA = TempList[i].XA + WerkZRadius;
                                TempList[i].XE = TempList[i].XE - WerkZRadius;
                            }
                        }
                    }
                }
            }

            //offene Stellen am Ende einer Geraden und Anfang einer neuen Geraden schließen
            // von z.B. Gerade auf Bogen oder Bogen auf Gerade oder Bogen auf Bogen

            SchnittPGefunden = true;

            // Joint closing compares only the X of element i's end with the X of element i + 2's
            // start. A gap makes element i + 1 a straight line across it. An overlap moves both
            // ends to the intersection of elements i and i + 2. After a handled joint, i advances
            // by two in total; a joint that already matches advances by one.
            for (i = 1; i <= TZ - 3; i++)
            {
                if (DrehDir == 1)
                {
                    if (!Algebra.Ungefaehr_gleich(TempList[i].XE, TempList[i + 2].XA, A.Limit))       // temp[i].XE <> TempList(i + 2).XA
                    {
                        // For DrehDir 1, an end left of the next start is a gap. Element i + 1
                        // becomes the bridging line, whatever it held before.
                        if (TempList[i].XE < TempList[i + 2].XA)        // temp[i].XE < TempList(i + 2).XA
                        {
                            TempList[i + 1].XA = TempList[i].XE;
                            TempList[i + 1].XE = TempList[i + 2].XA;
                            TempList[i + 1].YA = TempList[i].YE;
                            TempList[i + 1].YE = TempList[i + 2].YA;
                            TempList[i + 1].Typ = 1;
                            i = i + 1;
                        }
                        else if (TempList[i].XE > TempList[i + 2].XA)   // temp[i].XE > TempList(i + 2).XA
                        {
                            // An end right of the next start is an overlap, and how it is resolved
                            // depends on the pair of types.
                            if (TempList[i].Typ == 1 && TempList[i + 2].Typ == 1)
                            {
                                G1.P1.X = TempList[i].XA;
                                G1.P1.Y = TempList[i].YA;
                                G1.P2.X = TempList[i].XE;
                                G1.P2.Y = TempList[i].YE;

                                G2.P1.X = TempList[i + 2].XA;
                                G2.P1.Y = TempList[i + 2].YA;
                                G2.P2.X = TempList[i + 2].XE;
                                G2.P2.Y = TempList[i + 2].YE;

                                // Two lines meet at their intersection. If
                                // BerechneSchnittpunktGeraden finds none, element i gets Typ -1,
                                // which KillZTyp removes, and element i + 2 starts where element i
                                // started.
                                SchnittPGefunden = TrigonometrieGeometrie.BerechneSchnittpunktGeraden(G1, G2, ref PS);
                                SchnittX = PS.X;
                                SchnittY = PS.Y;

                                if (SchnittPGefunden == true)
                                {
                                    TempList[i].XE = SchnittX;
                                    TempList[i].YE = SchnittY;
                                    TempList[i + 2].XA = SchnittX;
                                    TempList[i + 2].YA = SchnittY;
                                }
                                else
                                {
                                    TempList[i].Typ = -1;
                                    TempList[i + 2].XA = TempList[i].XA;
                                    TempList[i + 2].YA = TempList[i].YA;
                                }

                                i = i + 1;
                            }
                            else if (TempList[i].Typ == 1 && TempList[i + 2].Typ > 1)
                            {
                                // Line then arc: CalcSchnittGB with Flag false prefers the
                                // solution nearest the line's start. Arc then line: the following
                                // line is passed with Flag true, which prefers its end. Two arcs
                                // go to CalcSchnittBB.
                                CalcSchnittGB(TempList[i], TempList[i + 2], ref SchnittX, ref SchnittY, false);
                                TempList[i].XE = SchnittX;
                                TempList[i].YE = SchnittY;
                                TempList[i + 2].XA = SchnittX;
                                TempList[i + 2].YA = SchnittY;
                                i = i + 1;
                            }
                            else if (TempList[i].Typ > 1 && TempList[i + 2].Typ == 1)
                            {
                                CalcSchnittGB(TempList[i + 2], TempList[i], ref SchnittX, ref SchnittY, true);
                                TempList[i].XE = SchnittX;
                                TempList[i].YE = SchnittY;
                                TempList[i + 2].XA = SchnittX;
                                TempList[i + 2].YA = SchnittY;
                                i = i + 1;
                            }
                            else if (TempList[i].Typ > 1 && TempList[i + 2].Typ > 1)
                            {
                                CalcSchnittBB(DrehDir, TempList[i], TempList[i + 2], ref SchnittX, ref SchnittY);
                                TempList[i].XE = SchnittX;
                                TempList[i].YE = SchnittY;
                                TempList[i + 2].XA = SchnittX;
                                TempList[i + 2].YA = SchnittY;
                                i = i + 1;
                            }
                        }
                    }
                }
                else  //Schnittpunkte DrehDir = 2
                {
                    // DrehDir 2 mirrors the test: a gap is an end right of the next start. The
                    // Flag values passed to CalcSchnittGB are swapped.
                    if (!Algebra.Ungefaehr_gleich(TempList[i].XE, TempList[i + 2].XA, A.Limit))       // temp[i].XE <> TempList(i + 2).XA
                    {
                        if (TempList[i].XE > TempList[i + 2].XA)        // temp[i].XE > TempList(i + 2).XA
                        {
                            TempList[i + 1].XA = TempList[i].XE;
                            TempList[i + 1].XE = TempList[i + 2].XA;
                            TempList[i + 1].YA = TempList[i].YE;
                            TempList[i + 1].YE = TempList[i + 2].YA;
                            TempList[i + 1].Typ = 1;
                            i = i + 1;
                        }
                        else if (TempList[i].XE < TempList[i + 2].XA)   // temp[i].XE < TempList(i + 2).XA
                        {
                            if (TempList[i].Typ == 1 && TempList[i + 2].Typ == 1)
                            {
                                G1.P1.X = TempList[i].XA;
                                G1.P1.Y = TempList[i].YA;
                                G1.P2.X = TempList[i].XE;
                                G1.P2.Y = TempList[i].YE;

                                G2.P1.X = TempList[i + 2].XA;
                                G2.P1.Y = TempList[i + 2].YA;
                                G2.P2.X = TempList[i + 2].XE;
                                G2.P2.Y = TempList[i + 2].YE;

                                SchnittPGefunden = TrigonometrieGeometrie.BerechneSchnittpunktGeraden(G1, G2, ref PS);
                                SchnittX = PS.X;
                                SchnittY = PS.Y;


                                if (SchnittPGefunden == true)
                                {
                                    TempList[i].XE = SchnittX;
                                    TempList[i].YE = SchnittY;
                                    TempList[i + 2].XA = SchnittX;
                                    TempList[i + 2].YA = SchnittY;
                                }
                                else
                                {
                                    TempList[i].Typ = -1;
                                    TempList[i + 2].XA = TempList[i].XA;
                                    TempList[i + 2].YA = TempList[i].YA;
                                }

                                i = i + 1;
                            }
                            else if (TempList[i].Typ == 1 && TempList[i + 2].Typ > 1)
                            {
                                CalcSchnittGB(TempList[i], TempList[i + 2], ref SchnittX, ref SchnittY, true);
                                TempList[i].XE = SchnittX;
                                TempList[i].YE = SchnittY;
                                TempList[i + 2].XA = SchnittX;
                                TempList[i + 2].YA = SchnittY;
                                i = i + 1;
                            }
                            else if (TempList[i].Typ > 1 && TempList[i + 2].Typ == 1)
                            {
                                CalcSchnittGB(TempList[i + 2], TempList[i], ref SchnittX, ref SchnittY, false);
                                TempList[i].XE = SchnittX;
                                TempList[i].YE = SchnittY;
                                TempList[i + 2].XA = SchnittX;
                                TempList[i + 2].YA = SchnittY;
                                i = i + 1;
                            }
                            else if (TempList[i].Typ > 1 && TempList[i + 2].Typ > 1)
                            {
                                CalcSchnittBB(DrehDir, TempList[i], TempList[i + 2], ref SchnittX, ref SchnittY);
                                TempList[i].XE = SchnittX;
                                TempList[i].YE = SchnittY;
                                TempList[i + 2].XA = SchnittX;
                                TempList[i + 2].YA = SchnittY;
                                i = i + 1;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Intersects the circles of arcs B1 and B2, with radii taken from their start points, by
        /// the law of cosines. The point is returned as an offset from B1's centre. The offset
        /// angle adds the centre line's slope to PBL3, folded back by π/2 when it passes π/2;
        /// DrehDir and the arc types pick the signs. Example: centres (0, 0) and (8, 0), radii 5,
        /// DrehDir 1, both Typ 2 give a cosine of 0.8, offsets 4 and 3, and the result (4, 3).
        /// </summary>
        private static void CalcSchnittBB(int DrehDir, Strukturen.FILLTYP B1, Strukturen.FILLTYP B2,
                                          ref double XS, ref double YS)
        {
            double DX, DY, BlMitte, BL1, BL2;
            double PBL1, PBL2, PBL3, PWinkel1;
            double XOff, YOff;

            BL1 = Math.Abs(Math.Sqrt((B1.XA - B1.XM) * (B1.XA - B1.XM)
                                      + (B1.YA - B1.YM) * (B1.YA - B1.YM)));

            BL2 = Math.Abs(Math.Sqrt((B2.XA - B2.XM) * (B2.XA - B2.XM)
                                   + (B2.YA - B2.YM) * (B2.YA - B2.YM)));

            DY = Math.Abs(B2.YM - B1.YM);
            DX = Math.Abs(B2.XM - B1.XM);

            BlMitte = Math.Sqrt((DX * DX) + (DY * DY));

            // PWinkel1 = (BL1² + BlMitte² - BL2²) / (2 · BL1 · BlMitte) is the cosine of the angle
            // at B1's centre between the centre line and the intersection.
            PWinkel1 = (-(BL2 * BL2) + (BL1 * BL1) + (BlMitte * BlMitte)) / (2 * BL1 * BlMitte);

            // Snapping values that Algebra.Ungefaehr_gleich matches to ±1 keeps rounding from
            // pushing the cosine outside the domain of Math.Acos, which would return NaN.
            if (Algebra.Ungefaehr_gleich(PWinkel1, 1, A.Limit) == true)
                PWinkel1 = 1;
            else if (Algebra.Ungefaehr_gleich(PWinkel1, -1, A.Limit) == true)
                PWinkel1 = -1;

            PBL3 = Math.Acos(PWinkel1);
            // PBL2 is the sine of the centre line's angle to the X axis. Since it is built from
            // absolute differences, it lies between 0 and 1.
            PBL2 = DY / BlMitte;

            if (DrehDir == 1)
            {
                // For a centre line flatter than 45 degrees (DY < DX), the slope angle from
                // Math.Asin is added. For steeper centre lines, the centres' relative placement
                // chooses Asin or Acos and swaps which offset takes the sine.
                if (DY < DX)
                {
                    PBL1 = Math.Asin(PBL2);
                    PBL3 = PBL3 + PBL1;

                    if (PBL3 > Math.PI / 2)
                        PBL3 = PBL3 - Math.PI / 2;

                    YOff = BL1 * Math.Sin(PBL3);
                    XOff = BL1 * Math.Cos(PBL3);
                }
                else
                {
                    if (B1.YM < B2.YM && B1.XM > B2.XM)
                    {
                        PBL1 = Math.Asin(PBL2);
                        PBL3 = PBL3 + PBL1;

                        if (PBL3 > Math.PI / 2)
                            PBL3 = PBL3 - Math.PI / 2;

                        XOff = BL1 * Math.Sin(PBL3);
                        YOff = BL1 * Math.Cos(PBL3);
                    }
                    else if (B1.YM < B2.YM && B1.XM < B2.XM)
                    {
                        PBL1 = Math.Acos(PBL2);
                        PBL3 = PBL3 + PBL1;

                        if (PBL3 > Math.PI / 2)
                            PBL3 = PBL3 - Math.PI / 2;

                        XOff = BL1 * Math.Sin(PBL3);
                        YOff = BL1 * Math.Cos(PBL3);
                    }
                    else if (B1.YM > B2.YM && B1.XM > B2.XM)
                    {
                        PBL1 = Math.Acos(PBL2);
                        PBL3 = PBL3 + PBL1;

                        if (PBL3 > Math.PI / 2)
                            PBL3 = PBL3 - Math.PI / 2;

                        XOff = BL1 * Math.Sin(PBL3);
                        YOff = BL1 * Math.Cos(PBL3);
                    }
                    else
                    {
                        PBL1 = Math.Asin(PBL2);
                        PBL3 = PBL3 + PBL1;

                        if (PBL3 > Math.PI / 2)
                            PBL3 = PBL3 - Math.PI / 2;
   
                        XOff = BL1 * Math.Sin(PBL3);
                        YOff = BL1 * Math.Cos(PBL3);
                    }
                }

                // Result signs for DrehDir 1: a B1 of Typ 2 adds the offsets to its centre, and a
                // B1 of Typ 3 subtracts them; B2's type does not change the choice. If either type
                // is outside 2 and 3, XS and YS keep their incoming values.
                if (B1.Typ == 2 && B2.Typ == 2)
                {
                    XS = B1.XM + XOff;
                    YS = B1.YM + YOff;
                }
                else if (B1.Typ == 3 && B2.Typ == 3)
                {
                    XS = B1.XM - XOff;
                    YS = B1.YM - YOff;
                }
                else if (B1.Typ == 2 && B2.Typ == 3)
                {
                    XS = B1.XM + XOff;
                    YS = B1.YM + YOff;
                }
                else if (B1.Typ == 3 && B2.Typ == 2)
                {    
                    XS = B1.XM - XOff;
                    YS = B1.YM - YOff;
                }
            }
            else
            {
                // For DrehDir 2, the flat case swaps which offset takes the sine. The steep cases
                // use Acos, except when B1 lies above and right of B2.
                if (DY < DX)        // Rechte Seite Bogen
                {
                    PBL1 = Math.Asin(PBL2);
                    PBL3 = PBL3 + PBL1;

                    if (PBL3 > Math.PI / 2)
                        PBL3 = PBL3 - Math.PI / 2;

                    XOff = BL1 * Math.Cos(PBL3);
                    YOff = BL1 * Math.Sin(PBL3);
                }
                else
                {
                    if (B1.YM > B2.YM && B1.XM > B2.XM)
                    {
                        PBL1 = Math.Asin(PBL2);
                        PBL3 = PBL3 + PBL1;

                        if (PBL3 > Math.PI / 2)
                            PBL3 = PBL3 - Math.PI / 2;

                        XOff = BL1 * Math.Sin(PBL3);
                        YOff = BL1 * Math.Cos(PBL3);
                    }
                    else if (B1.YM > B2.YM && B1.XM < B2.XM)
                    {
                        PBL1 = Math.Acos(PBL2);
                        PBL3 = PBL3 + PBL1;

                        if (PBL3 > Math.PI / 2)
                            PBL3 = PBL3 - Math.PI / 2;

                        XOff = BL1 * Math.Sin(PBL3);
                        YOff = BL1 * Math.Cos(PBL3);
                    }
                    else if (B1.YM < B2.YM && B1.XM > B2.XM)
                    {
                        PBL1 = Math.Acos(PBL2);
                        PBL3 = PBL3 + PBL1;

                        if (PBL3 > Math.PI / 2)
                            PBL3 = PBL3 - Math.PI / 2;

                        XOff = BL1 * Math.Sin(PBL3);
                        YOff = BL1 * Math.Cos(PBL3);
                    }
                    else
                    {
                        PBL1 = Math.Acos(PBL2);
                        PBL3 = PBL3 + PBL1;

                        if (PBL3 > Math.PI / 2)
                            PBL3 = PBL3 - Math.PI / 2;

                        XOff = BL1 * Math.Sin(PBL3);
                        YOff = BL1 * Math.Cos(PBL3);
                    }
                }

                // For DrehDir 2, the Y offset takes the opposite sign: Typ 2 gives (XM + XOff, YM
                // - YOff) and Typ 3 gives (XM - XOff, YM + YOff).
                if (B1.Typ == 2 && B2.Typ == 2)
                {
                    XS = B1.XM + XOff;
                    YS = B1.YM - YOff;
                }
                else if (B1.Typ == 3 && B2.Typ == 3)
                {
                    XS = B1.XM - XOff;
                    YS = B1.YM + YOff;
                }
                else if (B1.Typ == 2 && B2.Typ == 3)
                {
                    XS = B1.XM + XOff;
                    YS = B1.YM - YOff;
                }
                else if (B1.Typ == 3 && B2.Typ == 2)
                {
                    XS = B1.XM - XOff;
                    YS = B1.YM + YOff;
                }
            }
        }

        /// <summary>
        /// Intersects the line Gerade with the circle of arc Bogen and writes the chosen point to
        /// XS and YS. Vertical and horizontal lines are solved directly; other lines go through y =
        /// kx + d. When there are two roots, Flag true prefers the one nearest the line's end and
        /// false the one nearest its start; each breaks a tie by the other end. If the line misses
        /// the circle, GetTangente supplies a point instead.
        /// </summary>
        private static void CalcSchnittGB(Strukturen.FILLTYP Gerade, Strukturen.FILLTYP Bogen, ref double XS, ref double YS, bool Flag)
        {
            double d, n, m, discr;
            double XS1 = 0, YS1 = 0;

            // Lineare Funktion: y = kx+d.
            double k;               // wenn k = DX / DY, dann konstante liniare Funktion: y = k * x + d
            double tempDX;          // Veränderung auf der X-Achse der G1
            double tempDY;          // Veränderung auf der Y-Achse der G1
            double DXM;
            double DYM;

            tempDX = Gerade.XE - Gerade.XA;
            tempDY = Gerade.YE - Gerade.YA;

            double BogenRadius = Math.Abs(Math.Sqrt((Bogen.XA - Bogen.XM) * (Bogen.XA - Bogen.XM)
                                      + (Bogen.YA - Bogen.YM) * (Bogen.YA - Bogen.YM)));

            // Vertical line at X = XA: y = YM ± sqrt(R² - (XM - XA)²), written here as YM ±
            // sqrt(YM² - discr). DYM < discr means the line passes by the circle.
            if (tempDX == 0)                //senkrechte Gerade rechts oder links von der Startgeraden (X = const)
            {
                double tempM;

                XS = Gerade.XA;
                tempM = Math.Pow(Bogen.XM - XS, 2);
                DYM = Math.Pow(Bogen.YM, 2);
                discr = (DYM + tempM - Math.Pow(BogenRadius, 2));

                if (DYM < discr)
                    GetTangente(ref XS, ref YS, Bogen.XM, Bogen.YM, Bogen.XA - Bogen.XM, Bogen.YA - Bogen.YM,
                                Gerade.XE, Gerade.YE, Gerade.XA, Gerade.YA);
                else
                {
                // YS starts as the lower root and is replaced by YS1 only when the upper root is
                // nearer the preferred end, or tied there and nearer the other end.
                YS1 = Bogen.YM + Math.Sqrt(DYM - discr);
                YS = Bogen.YM - Math.Sqrt(DYM - discr);

                if (Flag == true)
                {
                    if (Math.Abs(YS1 - Gerade.YE) < Math.Abs(YS - Gerade.YE))
                        YS = YS1;
                    else if (Algebra.Ungefaehr_gleich(Math.Abs(YS1 - Gerade.YE), Math.Abs(YS - Gerade.YE), A.Limit) == true)
                    {
                        if (Math.Abs(YS1 - Gerade.YA) < Math.Abs(YS - Gerade.YA))
                            YS = YS1;
                    }
                }
                else
                {
                    if (Math.Abs(YS1 - Gerade.YA) < Math.Abs(YS - Gerade.YA))
                        YS = YS1;
                    else if (Algebra.Ungefaehr_gleich(Math.Abs(YS1 - Gerade.YA), Math.Abs(YS - Gerade.YA), A.Limit) == true)
                    {
                        if (Math.Abs(YS1 - Gerade.YE) < Math.Abs(YS - Gerade.YE))
                            YS = YS1;
                    }
                }
                }
            }
            else if (tempDY == 0)           // waagrechte Gerade über oder unter der Startgeraden (Y = const)
            {
                double tempM;

                // Horizontal line: x = XM ± sqrt(R² - (YM - YS)²), using the same discr form with
                // XM².
                YS = Gerade.YA;  //Y

                DXM = Math.Pow(Bogen.XM, 2);
                DYM = Math.Pow((Bogen.YM - YS), 2);
                discr = (DXM + DYM - Math.Pow(BogenRadius, 2));

                if (DXM < discr)
                    GetTangente(ref XS, ref YS, Bogen.XM, Bogen.YM, Bogen.XA - Bogen.XM, Bogen.YA - Bogen.YM,
                                Gerade.XE, Gerade.YE, Gerade.XA, Gerade.YA);
                else
                {
                    XS1 = Bogen.XM + Math.Sqrt(DXM - discr);
                    tempM = Bogen.XM - Math.Sqrt(DXM - discr);

                    // Unlike the vertical case, both roots are assigned explicitly, with tempM
                    // holding the smaller X.
                    if (Flag == true)
                    {
                        if (Math.Abs(XS1 - Gerade.XE) < Math.Abs(tempM - Gerade.XE))
                            XS = XS1;
                        else if (Algebra.Ungefaehr_gleich(Math.Abs(XS1 - Gerade.XE), Math.Abs(tempM - Gerade.XE), A.Limit) == true)
                        {
                            if (Math.Abs(XS1 - Gerade.XA) < Math.Abs(tempM - Gerade.XA))
                                XS = XS1;
                            else
                                XS = tempM;
                        }
                        else
                            XS = tempM;
                    }
                    else
                    {
                        if (Math.Abs(XS1 - Gerade.XA) < Math.Abs(tempM - Gerade.XA))
                            XS = XS1;
                        else if (Algebra.Ungefaehr_gleich(Math.Abs(XS1 - Gerade.XA), Math.Abs(tempM - Gerade.XA), A.Limit) == true)
                        {
                            if (Math.Abs(XS1 - Gerade.XE) < Math.Abs(tempM - Gerade.XE))
                                XS = XS1;
                            else
                                XS = tempM;
                        }
                        else
                            XS = tempM;
                    }
                }
            }
            else
            {
                // For a general line, substituting y = kx + d into the circle gives (1 + k²)x² +
                // 2(k(d - YM) - XM)x + XM² + (d - YM)² - R² = 0. So m = -b / 2a, discr = c / a and
                // x = m ± sqrt(m² - discr). Example: y = x from (0, 0) to (10, 10), with centre
                // (5, 0) and radius 5, gives m 2.5, discr 0 and roots 5 and 0. Flag false picks 0,
                // giving the point (0, 0).
                k = tempDY / tempDX;            //k = DeltaY / DeltaX
                d = Gerade.YA - Gerade.XA * k;

                double kab;

                kab = k * k + 1;
                m = -((k * (d - Bogen.YM) - Bogen.XM) / kab);
                n = Math.Pow(m, 2);

                discr = ((Math.Pow(d, 2) + Math.Pow(Bogen.XM, 2) - Math.Pow(BogenRadius, 2) + Bogen.YM * (Bogen.YM - 2 * d)) / kab);

                if (n < discr)
                    GetTangente(ref XS, ref YS, Bogen.XM, Bogen.YM, Bogen.XA - Bogen.XM, Bogen.YA - Bogen.YM,
                                Gerade.XE, Gerade.YE, Gerade.XA, Gerade.YA);
                else
                {
                    XS1 = m + Math.Sqrt(n - discr);
                    double XS2 = m - Math.Sqrt(n - discr);     // Kommen zwei X-Werte dann den nehmen der näher am Startpunkt drann ist.

                    if (Flag == true)
                    {
                        if (Math.Abs(XS1 - Gerade.XE) < Math.Abs(XS2 - Gerade.XE))
                            XS = XS1;
                        else if (Algebra.Ungefaehr_gleich(Math.Abs(XS1 - Gerade.XE), Math.Abs(XS2 - Gerade.XE), A.Limit) == true)
                        {
                            if (Math.Abs(XS1 - Gerade.XA) < Math.Abs(XS2 - Gerade.XA))
                                XS = XS1;
                            else
                                XS = XS2;
                        }
                        else
                            XS = XS2;
                    }
                    else
                    {
                        if (Math.Abs(XS1 - Gerade.XA) < Math.Abs(XS2 - Gerade.XA))
                            XS = XS1;
                        else if (Algebra.Ungefaehr_gleich(Math.Abs(XS1 - Gerade.XA), Math.Abs(XS2 - Gerade.XA), A.Limit) == true)
                        {
                            if (Math.Abs(XS1 - Gerade.XE) < Math.Abs(XS2 - Gerade.XE))
                                XS = XS1;
                            else
                                XS = XS2;
                        }
                        else
                            XS = XS2;

                    }

                    // y = k * x + d          // Schnittpunkt y Berechnung
                    YS = k * XS + d;
                }
            }
        }

        /// <summary>
        /// Writes to XN and YN one of two points on the circle of radius RB around (XM, YM). Both
        /// are built from the direction Winkel towards (XE, YE) and from Winkel2, which DrehWink
        /// gives for the tangent length and the radius. The candidate whose X plus Y distance to
        /// (XA, YA) is smaller wins. CalcSchnittGB passes the line's end as (XA, YA) and its start
        /// as (XE, YE).
        /// </summary>
        private static void GetTangente(ref double XN, ref double YN, double XM, double YM, double DX, double DY,
                                        double XA, double YA, double XE, double YE)
        {
            double Winkel;
            //RB = Radius vom Bogen
            double RB, BL = 0, Dv, Winkel2, KW1, KW2;
            double D1, D2;
            // RB is the radius, taken from the offset (DX, DY) of the arc start to the centre.
            RB = TrigonometrieGeometrie.Pythagora(DX, DY);

            BL = XE - XM;
            Dv = YE - YM;

            Winkel = TrigonometrieGeometrie.DrehWink(BL, Dv);


            Dv = TrigonometrieGeometrie.Pythagora(BL, Dv);

            // BL is the tangent length from (XE, YE) to the circle, by Pythagoras on the distance
            // Dv and the radius RB. A point inside the circle makes the root NaN.
            BL = Math.Sqrt((Dv * Dv) - (RB * RB));
            Winkel2 = TrigonometrieGeometrie.DrehWink(BL, TrigonometrieGeometrie.Pythagora(DX, DY));
 
            // KW1 offsets Winkel + Winkel2 by three quarter turns, and KW2 offsets Winkel -
            // Winkel2 by one quarter turn, both through AddWinkelRad. D1, D2 and D3, D4 are the
            // circle points at those angles.
            KW1 = TrigonometrieGeometrie.AddWinkelRad(Winkel + Winkel2, 1.5 * Math.PI);
            KW2 = TrigonometrieGeometrie.AddWinkelRad(Winkel - Winkel2, Math.PI / 2);

            D1 = XM + Math.Cos(KW1) * RB;
            D2 = YM + Math.Sin(KW1) * RB;

            double D3 = XM + Math.Cos(KW2) * RB;
            double D4 = YM + Math.Sin(KW2) * RB;

            // The candidates are compared by X plus Y distance to (XA, YA). A tie selects the
            // second point.
            BL = Math.Abs(D1 - XA) + Math.Abs(D2 - YA);
            Dv = Math.Abs(D3 - XA) + Math.Abs(D4 - YA);

            if (BL < Dv)
            {
                XN = D1;
                YN = D2;
            }
            else
            {
                XN = D3;
                YN = D4;
            }
        }

        /// <summary>
        /// Shifts elements 0 through LI by ZOffset in Y (start, centre and end) and leaves X alone,
        /// so YA 3 with ZOffset 0.5 becomes 3.5. Because the centres move too, arcs keep their
        /// radius.
        /// </summary>
        internal static void SchlichtBahn2(ref Strukturen.FILLTYP[] TListe, int LI, double ZOffset)
        {
            for (int i = 0; i <= LI; i++)
            {
                TListe[i].YA = TListe[i].YA + ZOffset;
                TListe[i].YM = TListe[i].YM + ZOffset;
                TListe[i].YE = TListe[i].YE + ZOffset;
            }
        }
    }
}
