/*
 * Builds a lathe contour from a list of path elements, adds roughing passes and link moves, and
 * writes the result as G-code lines to a StreamWriter. It does this in two ways: one variant swaps
 * the X and Y axes, and the other keeps the axes but mirrors Y. Both methods run the same steps in
 * order. They check feeds and infeed, copy the elements multiplied by A.Masstab into a FILLTYP
 * array, split each arc that crosses its centre X, and may correct the tool radius through
 * Drehen.KonturKorrektur. Drehen then builds the roughing passes, and the methods append link
 * moves, the saved finishing contour and retract moves before undoing the axis transform. Last
 * they emit tool change, spindle, relay, DIN query and dosing lines, followed by one block per
 * move. Throughout, z is the highest used index of the working array tKontur, and a copy named
 * Kontur keeps the finishing contour while the roughing step rewrites tKontur.
 */
using DAT;
using KOSY_UTILS;
using MAGL;
using STRUDAT;
using STRUDAT.Strukturen;
using System;
using System.IO;
using System.Windows.Forms;

namespace CM_M
{
    /// <summary>Modul für CAM Generierung von WZM Teile</summary>
    public partial class CAM
    {
        /// <summary>
        /// Drehkontur korrigeren außen
        /// </summary>
        /// <param name="Tech">Technologiedaten</param>
        /// <param name="TempBahnList">Von einzelnen Modulen generierte Bahn</param>
        /// <param name="SicherAbstand"></param>
        /// <param name="WerkstueckAb">Werkstückabmessung</param>
        /// <param name="BahnkorrekturFlag"></param>
        /// <param name="writer">Filewrite</param>
        /// <param name="ErrorCode">Fehlercode</param>
        public static void DrehKonturKorrigierenPlan(TECHNOLOGIE Tech, BahnTyp[] TempBahnList, Double SicherAbstand,
        WERKSTUECKABMESSUNGEN WerkstueckAb, Boolean BahnkorrekturFlag, StreamWriter writer, ref Int32 ErrorCode)
        {
            // xMin/yMin end up as the start of the first element with distinct end points, and
            // xMax/yMax as the end of the last one. They are reused later for link points, so they
            // do not describe a bounding box.
            Double RueckZug, xMin = 0, yMin = 0, xMax = 0, yMax = 0, x2, y2, xA, yA, xE, yE;
            Boolean Anfang = true;
            // z is the next write index into tKontur. Slot 0 stays an empty Typ -1 entry, so
            // contour elements begin at index 1, while dim counts the elements copied into
            // KonturOrg.
            Int32 z = 1, dim, i, Maximum = 0, indxx, fix = 0;
            Double Drad, AbzugLaengs, xStart, yStart, xsk, ysk;
            // All three arrays start with two slots and are resized once the input length is
            // known. Only entries up to z or dim are meaningful.
            FILLTYP[] Kontur = new FILLTYP[2], tKontur = new FILLTYP[2], KonturOrg = new FILLTYP[2];
            PUNKT pAlt = new PUNKT(), pNeu = new PUNKT();

            // A zero or negative feed in either direction, or a zero or negative infeed, returns
            // at once with ErrorCode set. Nothing is written, not even the closing relay and DIN
            // lines at the end.
            if ((Tech.Vorschub <= 0) || (Tech.VorschubZ <= 0))
            {
                ErrorCode = (Int32)DAT.ERROR.VorschubNull;
                return;
            }
            else if (Tech.Zustellung <= 0)
            {
                ErrorCode = (Int32)DAT.ERROR.ZustellungNull;
                return;
            }
            // AbzugLaengs is the safety distance beyond the outer radius: SicherAbstand 30 and Da
            // 50 give 30 - 25 = 5. RueckZug is a tenth of that, 0.5, unless MinRueckZug is larger.
            AbzugLaengs = SicherAbstand - WerkstueckAb.Da / 2; 
            RueckZug = Math.Max(AbzugLaengs / 10, MinRueckZug);

            // An empty list skips path building and all move output. Only the closing dosing,
            // relay and DIN lines after this block are written.
            if (TempBahnList.GetLength(0) > 0)
            {
                // Each input element takes at most four slots (two arc halves, each followed by a
                // Typ -1 gap), so five per element plus slot 0 cannot overflow in the split loop.
                Array.Resize(ref tKontur, TempBahnList.GetLength(0) * 5 + 1);
                Array.Resize(ref KonturOrg, TempBahnList.GetLength(0) + 1);
                z = 1;
                dim = -1;
                xA = TempBahnList[0].TeilBahn.XA;
                yA = TempBahnList[0].TeilBahn.YA;
                tKontur[0].Typ = -1;
                // The first start point is multiplied by A.Masstab and then swapped. This leaves
                // xE/yE as the running end point, in the swapped frame, that the first straight
                // starts from.
                xA = xA * A.Masstab;
                yA = yA * A.Masstab;
                xE = xA;
                yE = yA;
                MAGL.Allgemein.Swap(ref xE, ref yE); 
                Anfang = true;
                // Builds KonturOrg as a chained contour in the swapped frame, where every input X
                // goes into Y and every input Y into X. Straights start at the previous end, while
                // arcs keep their own start point.
                for (i = 0; i < TempBahnList.GetLength(0); i++)
                {
                    dim++;
                    if (TempBahnList[i].TeilBahn.Typ == (Int32)MODUL.KREIS)
                    {
                        // Swapping the axes reverses the turning sense of an arc, so the Befehl
                        // value is replaced by MODUL.KREIS minus itself. The loop before output
                        // applies the same mapping again, and KREIS - (KREIS - t) = t restores it.
                        KonturOrg[dim].Typ = TempBahnList[i].Befehl;
                        KonturOrg[dim].YA = TempBahnList[i].TeilBahn.XA * A.Masstab;
                        KonturOrg[dim].YM = TempBahnList[i].TeilBahn.XM * A.Masstab;
                        KonturOrg[dim].YE = TempBahnList[i].TeilBahn.XE * A.Masstab;
                        KonturOrg[dim].XA = TempBahnList[i].TeilBahn.YA * A.Masstab;
                        KonturOrg[dim].XM = TempBahnList[i].TeilBahn.YM * A.Masstab;
                        KonturOrg[dim].XE = TempBahnList[i].TeilBahn.YE * A.Masstab;
                        KonturOrg[dim].Typ = (Int32)MODUL.KREIS - KonturOrg[dim].Typ;
                        xE = KonturOrg[dim].XE;
                        yE = KonturOrg[dim].YE;
                    }
                    else
                    {
                        // Every element that is not an arc becomes a straight to its swapped end
                        // point, whatever its input type.
                        KonturOrg[dim].Typ = (Int32)MODUL.STRECKE;
                        KonturOrg[dim].XE = TempBahnList[i].TeilBahn.YE * A.Masstab;
                        KonturOrg[dim].YE = TempBahnList[i].TeilBahn.XE * A.Masstab;
                        KonturOrg[dim].XA = xE;
                        KonturOrg[dim].YA = yE;
                        xE = KonturOrg[dim].XE;
                        yE = KonturOrg[dim].YE;
                    } //end else
                } //end for
                // Copies KonturOrg into tKontur with a Typ -1 gap after each element whose start
                // and end differ. An element whose start equals its end is marked Typ -1 in place,
                // without advancing z, so the next element overwrites that slot.
                for (i = 0; i <= dim; i++)
                {
                    tKontur[z].Typ = KonturOrg[i].Typ;

                    // Types greater than MODUL.STRECKE take the arc path. Every non-arc was given
                    // exactly STRECKE above, so it goes to the straight branch.
                    if (KonturOrg[i].Typ > (Int32)MODUL.STRECKE)
                    {
                        tKontur[z] = KonturOrg[i];
                        if ((tKontur[z].XA != tKontur[z].XE) || (tKontur[z].YA != tKontur[z].YE))
                        {
                            // The first non-degenerate element fixes xMin/yMin as its start. Every
                            // later one overwrites xMax/yMax with its end.
                            if (Anfang)
                            {
                                xMin = tKontur[z].XA;
                                yMin = tKontur[z].YA;
                                Anfang = false;
                            }
                            xMax = tKontur[z].XE;
                            yMax = tKontur[z].YE;
                            x2 = tKontur[z].XA - tKontur[z].XM;
                            y2 = tKontur[z].YA - tKontur[z].YM;
                            // Drad is the radius, taken as the distance from the arc start to its
                            // centre.
                            Drad = TrigonometrieGeometrie.Pythagora(x2, y2);
                            // An arc whose X runs from below its centre X to above it is split at
                            // the centre X, where the circle reaches its Y extreme YM ± Drad. For
                            // example, with centre (10, 0), radius 4 and start (6, 0), the first
                            // half ends at (10, ±4), and the second half starts there and keeps
                            // the original end.
                            if ((tKontur[z].XA < tKontur[z].XM) && (tKontur[z].XE > tKontur[z].XM))
                            {
                                tKontur[z].XE = KonturOrg[i].XM;
                                // The copy for the second half is taken after XE has moved to the
                                // centre X but before YE changes, so the second half keeps the
                                // original YE as its end. Its start fields are reset below.
                                tKontur[z + 2] = tKontur[z];
                                // For KREISPOS with rising X the split point lies at YM + Drad,
                                // and for the other sense at YM - Drad. The falling-X branch below
                                // uses the opposite signs.
                                if (KonturOrg[i].Typ == (Int32)MODUL.KREISPOS)
                                    tKontur[z].YE = tKontur[z].YM + Drad;
                                else
                                    tKontur[z].YE = tKontur[z].YM - Drad;
                                // After the split, z holds the first half, z+1 a Typ -1 gap, z+2
                                // the second half and z+3 a gap. z+4 is a Typ -1 slot that becomes
                                // the next write position.
                                z++;
                                tKontur[z].Typ = -1;
                                z++;
                                tKontur[z].XA = KonturOrg[i].XM;
                                tKontur[z].XM = KonturOrg[i].XM;
                                tKontur[z].XE = KonturOrg[i].XE;
                                if (KonturOrg[i].Typ == (Int32)MODUL.KREISPOS)
                                    tKontur[z].YA = tKontur[z].YM + Drad;
                                else
                                    tKontur[z].YA = tKontur[z].YM - Drad;
                                z++;
                                tKontur[z].Typ = -1;
                                z++;
                                tKontur[z].Typ = -1;
                            }
                            else if ((tKontur[z].XA > tKontur[z].XM) && (tKontur[z].XE < tKontur[z].XM))
                            {
                                tKontur[z].XE = KonturOrg[i].XM;
                                tKontur[z + 2] = tKontur[z];
                                if (KonturOrg[i].Typ == (Int32)MODUL.KREISPOS)
                                    tKontur[z].YE = tKontur[z].YM - Drad;
                                else
                                    tKontur[z].YE = tKontur[z].YM + Drad;
                                z++;
                                tKontur[z].Typ = -1;
                                z++;
                                tKontur[z].XA = KonturOrg[i].XM;
                                tKontur[z].XM = KonturOrg[i].XM;
                                tKontur[z].XE = KonturOrg[i].XE;
                                if (KonturOrg[i].Typ == (Int32)MODUL.KREISPOS)
                                    tKontur[z].YA = tKontur[z].YM - Drad;
                                else
                                    tKontur[z].YA = tKontur[z].YM + Drad;
                                z++;
                                tKontur[z].Typ = -1;
                                z++;
                                tKontur[z].Typ = -1;
                            } //end else if
                            else
                            {
                                // An arc that does not cross its centre X stays whole and only
                                // gets the trailing gap.
                                z++;
                                tKontur[z].Typ = -1;
                                z++;
                                tKontur[z].Typ = -1;
                            } //end else
                        } //end if
                        else
                        {
                            // A zero-length arc is blanked in place, and z is not advanced.
                            tKontur[z].Typ = -1;
                        } //end else
                    } //end if
                    else
                    {
                        tKontur[z] = KonturOrg[i];
                        if ((tKontur[z].XA != tKontur[z].XE) || (tKontur[z].YA != tKontur[z].YE))
                        {
                            if (Anfang)
                            {
                                xMin = tKontur[z].XA;
                                yMin = tKontur[z].YA;
                                Anfang = false;
                            }
                            xMax = tKontur[z].XE;
                            yMax = tKontur[z].YE;
                            // A straight with distinct ends keeps its slot and gets one Typ -1
                            // gap, like an unsplit arc.
                            z++;
                            tKontur[z].Typ = -1;
                            z++;
                            tKontur[z].Typ = -1;
                        } //end if
                        else
                        {
                            tKontur[z].Typ = -1;
                        } //end else
                    } //end else
                } //end for
                // fix is 1 when the first start X is not beyond the last end X, and 0 otherwise.
                // Drehen.KonturKorrektur receives it together with both points and the tool
                // radius.
                if (xMin <= xMax)
                    fix = 1;
                else
                    fix = 0;
                
                    if (BahnkorrekturFlag)
                    {
                        // The correction works on tKontur in place up to index z, with half of
                        // Werkzeugdurchmesser as radius.
                        Drehen.KonturKorrektur(ref tKontur, z, fix, xMin, yMin, xMax, yMax, Tech.Werkzeugdurchmesser / 2.0);
                    }
                // Both calls may change z through ref. indxx therefore records the length of the
                // finishing contour after they run, and it bounds the part of Kontur appended
                // later.
                Drehen.KillZTyp(ref tKontur, ref z);
                Drehen.KillHorVerLines(ref tKontur, ref z);
                indxx = z;
                // yStart is read from slot 0 and read again after SchlichtBahn2, because that call
                // rewrites tKontur. The retract is added only once, after both reads.
                yStart = tKontur[0].YA;
                // Kontur keeps a copy of slots 0..z, because the roughing step below rewrites both
                // tKontur and z.
                Array.Resize(ref Kontur, tKontur.GetLength(0));
                for (i = 0; i <= z; i++)
                {
                    Kontur[i] = tKontur[i];
                } //end for
                // A positive finishing allowance lets SchlichtBahn2 alter tKontur before roughing.
                // Kontur was copied earlier, so it still holds the contour without that allowance.
                if (Tech.SchlichtHoeheRadZustellung > 0)
                { 
                    Drehen.SchlichtBahn2(ref tKontur, z, Tech.SchlichtHoeheRadZustellung);
                    yStart = tKontur[0].YA;
                } //end if
                yStart = yStart + RueckZug; 
                // Roughing runs only while ErrorCode is still 0. Anfang goes in by ref, and its
                // value afterwards decides on the finishing pass below.
                if (ErrorCode == 0)
                {
                    Drehen.SchruppenDrehenAussen(ref tKontur, ref z, AbzugLaengs , RueckZug, 0, Tech.Zustellung, false, ref Anfang, true,ErrorCode);
                }
                // A finishing pass is appended when the roughing call left Anfang false. It is
                // also appended when Anfang is true and SchlichtHoeheRadZustellung is not exactly
                // 0, and is left out only when Anfang is true and that allowance is 0.
                if (Anfang)
                {
                    if (Tech.SchlichtHoeheRadZustellung == 0)
                        Anfang = false;
                    else
                        Anfang = true;
                } //end if
                else
                    Anfang = true;
                if (ErrorCode == 0)
                { 
                    // xMin/yMin are reused as the end point of the last roughing element, where
                    // the link moves begin.
                    xMin = tKontur[z].XE; 
                    yMin = tKontur[z].YE; 
                    if (Anfang)
                    {
                        // z jumps four slots past the roughing end to place Kontur[0] there. If
                        // that jump passes the upper bound, the array grows by 100 slots, which
                        // covers the step of four.
                        Maximum = tKontur.GetUpperBound(0);
                        z = z + 4;
                        if (z > Maximum)
                        {
                            Maximum = Maximum + 100;
                            Array.Resize(ref tKontur, Maximum + 1);
                        }
                        tKontur[z] = Kontur[0];
                        // xMax/yMax become the start of the saved contour, where the link moves
                        // end.
                        xMax = tKontur[z].XA;
                        yMax = tKontur[z].YA;
                        // These three link moves go from the roughing end: retract along Z to
                        // yStart, move radially to the contour start, then feed in with type 1 (a
                        // straight) to the contour start.
                        z = z - 3;
                        tKontur[z].Typ = (Int32)MODUL.DREHEN;
                        tKontur[z].XA = xMin;
                        tKontur[z].YA = yMin;
                        tKontur[z].XE = xMin;
                        tKontur[z].YE = yStart;
                        z++;
                        tKontur[z].Typ = (Int32)MODUL.ANFAHREN;
                        tKontur[z].XA = xMin;
                        tKontur[z].YA = yStart;
                        tKontur[z].XE = xMax;
                        tKontur[z].YE = yStart;
                        z++;
                        tKontur[z].Typ = 1;
                        tKontur[z].XA = xMax;
                        tKontur[z].YA = yStart;
                        tKontur[z].XE = xMax;
                        tKontur[z].YE = yMax;
                        z++;
                        // Appends Kontur[1..indxx] after Kontur[0]. Capacity is checked on every
                        // step, since z grows by one at a time.
                        for (i = 1; i <= indxx; i++)
                        {
                            z++;
                            if (z > Maximum)
                            {
                                Maximum = Maximum + 100;
                                Array.Resize(ref tKontur, Maximum + 1);
                            }
                            tKontur[z] = Kontur[i];
                        } //end for
                        // From the end of the finishing contour, one more ANFAHREN element keeps X
                        // at that end point. Its Y target is set after this block.
                        xMax = tKontur[z].XE;
                        yMax = tKontur[z].YE;
                        z++;
                        if (z > Maximum)
                        {
                            Maximum = Maximum + 100;
                            Array.Resize(ref tKontur, Maximum + 1);
                        }
                        tKontur[z].Typ = (Int32)MODUL.ANFAHREN;
                        tKontur[z].XA = xMax;
                        tKontur[z].YA = yMax;
                        tKontur[z].XE = xMax;
                    } //end if
                    // The Y target is the larger of the roughing end Y and AbzugLaengs. When no
                    // finishing pass was appended, z still indexes the last roughing element, and
                    // this line sets that element's end Y.
                    tKontur[z].YE = Math.Max(yMin, SicherAbstand - WerkstueckAb.Da / 2);
                } //end if
                yMax = tKontur[z].YE;
                // Closing pair of moves: first to Y = AbzugLaengs at unchanged X, then to X = Da/2
                // + AbzugLaengs at that Y. With Da 50 and AbzugLaengs 5 the last point is (30, 5)
                // before the swap back.
                Maximum = tKontur.GetUpperBound(0);
                z++;
                if (z > Maximum)
                {
                    Maximum = Maximum + 100;
                    Array.Resize(ref tKontur, Maximum + 1);
                }
                tKontur[z].Typ = (Int32)MODUL.DREHEN;
                tKontur[z].XA = xMax;
                tKontur[z].YA = yMax;
                tKontur[z].YE = AbzugLaengs;
                tKontur[z].XE = xMax;
                z++;
                if (z > Maximum)
                {
                    Maximum = Maximum + 100;
                    Array.Resize(ref tKontur, Maximum + 1);
                }
                tKontur[z].Typ = (Int32)MODUL.ANFAHREN;
                tKontur[z].XA = xMax;
                tKontur[z].YA = AbzugLaengs;
                tKontur[z].XE = WerkstueckAb.Da / 2 + AbzugLaengs;
                tKontur[z].YE = AbzugLaengs;
                // Swaps every used slot back to the input axes. Arc types go through MODUL.KREIS -
                // Typ again, which undoes the mapping made while reading.
                for (i = 0; i <= z; i++)
                {
                    MAGL.Allgemein.Swap(ref tKontur[i].XA, ref tKontur[i].YA);
                    MAGL.Allgemein.Swap(ref tKontur[i].XM, ref tKontur[i].YM);
                    MAGL.Allgemein.Swap(ref tKontur[i].XE, ref tKontur[i].YE);
                    if ((tKontur[i].Typ == (Int32)MODUL.KREISPOS) || (tKontur[i].Typ == (Int32)MODUL.KREISNEG))
                        tKontur[i].Typ = (Int32)MODUL.KREIS - tKontur[i].Typ;
                } //end for

                //-----------------------Schreiben in Datei-------------------------------

                // WZ- Wechsel und Spindel ein Parameter
                  WZWechselGenerieren(Tech.Werkzeugnummer,Tech, writer);
                  // Set-up lines go out before any move in this order: tool change, spindle start,
                  // the relay and DIN queries for before machining, then the dosing parameters.
                  SpindelChangeStart(Tech,true,writer);

                  RelaisStatusAendern(Tech.RelaisVor, writer);
                  DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                  DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

                  // Dosierung einschalten
                  MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

                  // X is written as a diameter, twice the radius, so the first rapid goes to Da +
                  // 2·AbzugLaengs, for example 50 + 10 = 60. Z is then the start X of slot 0 plus
                  // AbzugLaengs.
                  pNeu.X = WerkstueckAb.Da + AbzugLaengs*2;
                  writer.WriteLine("G00 X" + StringUtils.DoubleInString(pNeu.X));
                  pAlt = pNeu;
                  pNeu.Z = tKontur[0].XA + AbzugLaengs; 
                  writer.WriteLine("G00 Z" + StringUtils.DoubleInString(pNeu.Z));
                  pAlt = pNeu;
                  // StopHandbedDrehen gets the approach point just written. After it, the tool
                  // rapids to the diameter of slot 0's start and then to Z 0.
                  StopHandbedDrehen(pNeu.X, pNeu.Z, Tech, writer);
                  pNeu.X=  tKontur[0].YA * 2;      
                  writer.WriteLine("G00 X" + StringUtils.DoubleInString(pNeu.X));
                  pAlt = pNeu;
                  pNeu.Z = 0;
                  writer.WriteLine("G00 Z" + StringUtils.DoubleInString(pNeu.Z));
                  pAlt = pNeu;
                  // Emits each slot by its type, while Typ -1 gaps and any type not listed produce
                  // no output. An arc or straight at index 0 first gets positioning moves to its
                  // start and switches dosing on.
                  for (i = 0; i <= z; i++)
                  {
                      switch (tKontur[i].Typ)
                      {
                          case (Int32)MODUL.KREISPOS://Kreis-Pos
                          case (Int32)MODUL.KREISNEG://Kreis-Neg
                              if (i == 0)
                              {
                                  xStart = tKontur[i].XA;
                                  yStart = tKontur[i].YA;
                                  pNeu.X = tKontur[i].YA * 2;
                                  CamUtil.SchreibenInDatei(pNeu, pAlt, writer, true, Tech,true);
                                  pAlt = pNeu;
                                  pNeu.Z = tKontur[i].XA;
                                  CamUtil.SchreibenInDatei(pNeu, pAlt, writer, true, Tech,true);
                                  pAlt = pNeu;

                                  MindermengendosierungAktivieren(writer);

                              } //end if
                              // xsk/ysk are the centre offset from the arc start. They are passed
                              // as ysk, xsk because the written X word comes from the internal Y.
                              xsk = tKontur[i].XM - tKontur[i].XA;
                              ysk = tKontur[i].YM - tKontur[i].YA; 
                              // An arc whose end already matches the current position within
                              // A.Limit is not written. pAlt is updated first, since
                              // SchreibeInDateiKreisBogen takes the end coordinates directly.
                              if (!Algebra.Ungefaehr_gleich(pAlt.X, pAlt.Z, tKontur[i].YE * 2, tKontur[i].XE, A.Limit))
                              {
                                  pNeu.X = tKontur[i].YE*2;
                                  pNeu.Z = tKontur[i].XE;
                                  pAlt = pNeu;
                                  indxx = 1;//XY-Ebene
                                  CamUtil.SchreibeInDateiKreisBogen(writer, tKontur[i].Typ, tKontur[i].YE * 2, tKontur[i].XE, ysk, xsk, indxx, Tech.Vorschub, true);
                              } //end if
                              break;
                          case (Int32)MODUL.STRECKE://Strecke
                              if (i == 0)
                              {
                                  xStart = tKontur[i].XA;
                                  yStart = tKontur[i].YA;
                                  pNeu.X = tKontur[i].YA * 2;
                                  CamUtil.SchreibenInDatei(pNeu, pAlt, writer, true, Tech,true);
                                  pAlt = pNeu;
                                  pNeu.Z = tKontur[i].XA;
                                  CamUtil.SchreibenInDatei(pNeu, pAlt, writer, true, Tech,true); 
                                  pAlt = pNeu;

                                  MindermengendosierungAktivieren(writer);
                              } //end if
                  	          // A straight writes both words as a diameter from YE and a Z from
                  	          // XE, passing true like arcs do.
                  	          pNeu.X = tKontur[i].YE * 2;
                              pNeu.Z = tKontur[i].XE;
                      	      CamUtil.SchreibenInDatei(pNeu, pAlt, writer, true, Tech,true);
                              pAlt = pNeu;
                              break;
                          case (Int32)MODUL.ANFAHREN://Anfahren
                              if (i == 0)
                              {
                                  xStart = tKontur[i].XA;
                                  yStart = tKontur[i].YA;
                              } //end if
                              // ANFAHREN writes only a new X word (the diameter of YE), and DREHEN
                              // below only a new Z word. Both pass false where straights pass
                              // true, and pNeu keeps its other coordinate.
                              pNeu.X = tKontur[i].YE * 2;
                              CamUtil.SchreibenInDatei(pNeu, pAlt, writer, false, Tech,true);
                              pAlt = pNeu;
                              break;
                          case (Int32)MODUL.DREHEN://Drehen
                              if (i == 0)
                              {
                                  xStart = tKontur[i].XA;
                                  yStart = tKontur[i].YA;
                              } //end if
                              pNeu.Z = tKontur[i].XE;
                              CamUtil.SchreibenInDatei(pNeu, pAlt, writer, false, Tech,true);
                              pAlt = pNeu;
                              break;
                      } //end switch
                  } //end for
            } //end if
            // These closing lines run for an empty list too, but not after the early returns for
            // zero feed or infeed.
            MindermengendosierungDeaktivieren(writer);
                    // Schneidfluessigkeit mitteslungsabhäng. ausschalten
            RelaisStatusAendern(Tech.RelaisNach, writer);
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);  
               
           
        }

        /// <summary>
        /// Drehkontur korrigieren, nur für innere Kontur
        /// </summary>
        /// <param name="Tech">Technologiedaten</param>
        /// <param name="TempBahnList">Von einzelnen Modulen generierte Bahn</param>
        /// <param name="SicherAbstand"></param>
        /// <param name="WerkstueckAb">Werkstückabmessung</param>
        /// <param name="BahnkorrekturFlag"></param>
        /// <param name="writer">Filewrite</param>
        /// <param name="ErrorCode">Fehlercode</param>
        public static void DrehKonturKorrigierenInnen(TECHNOLOGIE Tech, BahnTyp[] TempBahnList, Double SicherAbstand,
    WERKSTUECKABMESSUNGEN WerkstueckAb, Boolean BahnkorrekturFlag, StreamWriter writer, ref Int32 ErrorCode)
        {
            // Same locals as the swapped variant, minus KonturOrg, because the input goes straight
            // into tKontur. xM/yM hold the running end point that the next straight starts from,
            // not an arc centre.
            Double RueckZug, xMin = 0, yMin = 0, xMax = 0, yMax = 0, xA, yA; 
            Boolean Anfang = true;
            //------------------------------------------------
            Int32 z = 1, i, Maximum = 0, indxx, fix = 0;
            Double Drad, AbzugLaengs, xStart, yStart, xs, ys, xM, yM, xsk, ysk;
            FILLTYP[] Kontur = new FILLTYP[2], tKontur = new FILLTYP[2];
            PUNKT pAlt = new PUNKT(), pNeu = new PUNKT();

            // Same guard as the swapped variant: zero or negative feeds or infeed return before
            // any output.
            if ((Tech.Vorschub <= 0) || (Tech.VorschubZ <= 0))
            {
                ErrorCode = (Int32)DAT.ERROR.VorschubNull;
                return;
            }
            else if (Tech.Zustellung <= 0)
            {
                ErrorCode = (Int32)DAT.ERROR.ZustellungNull;
                return;
            }

            // Same retract values as the other variant. Here AbzugLaengs also becomes the X of the
            // closing moves.
            AbzugLaengs = SicherAbstand-WerkstueckAb.Da/2; 
            RueckZug = Math.Max(AbzugLaengs / 10, MinRueckZug);

            if (TempBahnList.GetLength(0) > 0)
            {
                // The axes are not swapped in this variant. Coordinates are only multiplied by
                // A.Masstab, and Y is mirrored in a later loop.
                Array.Resize(ref tKontur, TempBahnList.GetLength(0) * 5 + 1);
                z = 1;
                xA = TempBahnList[0].TeilBahn.XA * A.Masstab;
                yA = TempBahnList[0].TeilBahn.YA * A.Masstab;
                tKontur[0].Typ = -1;
                xM = xA;
                yM = yA;
                Anfang = true;
                for (i = 0; i < TempBahnList.GetLength(0); i++)
                {
                    // TeilBahn.Typ 2 and 6 are read as straights, and MODUL.KREIS as arcs. Any
                    // other type writes nothing and leaves the running end point unchanged.
                    if ((TempBahnList[i].TeilBahn.Typ == 2) || (TempBahnList[i].TeilBahn.Typ == 6))
                    {
                        tKontur[z].Typ = (Int32)MODUL.STRECKE;
                        tKontur[z].XE = TempBahnList[i].TeilBahn.XE * A.Masstab;
                        tKontur[z].YE = TempBahnList[i].TeilBahn.YE * A.Masstab;
                        tKontur[z].XA = xM;
                        tKontur[z].YA = yM;
                        xM = tKontur[z].XE;
                        yM = tKontur[z].YE;
                        // A zero-length straight is blanked in place without advancing z. The
                        // running end point has already moved to its end, which equals its start.
                        if ((tKontur[z].XA != tKontur[z].XE) || (tKontur[z].YA != tKontur[z].YE))
                        {
                            if (Anfang)
                            {
                                xMin = tKontur[z].XA;
                                yMin = tKontur[z].YA;
                                Anfang = false;
                            }
                            xMax = tKontur[z].XE;
                            yMax = tKontur[z].YE;
                            z++;
                            tKontur[z].Typ = -1;
                            z++;
                            tKontur[z].Typ = -1;
                        } //end if
                        else
                        {
                            tKontur[z].Typ = -1;
                        }//end else
                    } //end if
                    else if (TempBahnList[i].TeilBahn.Typ == (Int32)MODUL.KREIS)
                    {
                        // Arcs take Befehl as their type unchanged and keep their own start point
                        // rather than the running end.
                        tKontur[z].Typ = TempBahnList[i].Befehl;
                        tKontur[z].YA = TempBahnList[i].TeilBahn.YA * A.Masstab;
                        tKontur[z].YM = TempBahnList[i].TeilBahn.YM * A.Masstab;
                        tKontur[z].YE = TempBahnList[i].TeilBahn.YE * A.Masstab;
                        tKontur[z].XA = TempBahnList[i].TeilBahn.XA * A.Masstab;
                        tKontur[z].XM = TempBahnList[i].TeilBahn.XM * A.Masstab;
                        tKontur[z].XE = TempBahnList[i].TeilBahn.XE * A.Masstab;
                        if ((tKontur[z].XA != tKontur[z].XE) || (tKontur[z].YA != tKontur[z].YE))
                        {
                            if (Anfang)
                            {
                                xMin = tKontur[z].XA;
                                yMin = tKontur[z].YA;
                                Anfang = false;
                            }
                            xMax = tKontur[z].XE;
                            yMax = tKontur[z].YE;
                            xs = tKontur[z].XA - tKontur[z].XM;
                            ys = tKontur[z].YA - tKontur[z].YM;
                            // Drad is the distance from the arc start to its centre.
                            Drad = TrigonometrieGeometrie.Pythagora(xs, ys);

                            // The running end becomes the arc end. A split overwrites it with the
                            // second half's end, which is the original end again.
                            xM = tKontur[z].XE;
                            yM = tKontur[z].YE;
                            // An arc whose X rises across its centre X is split there, at the Y
                            // extreme YM ± Drad. The layout matches the swapped variant: half,
                            // gap, half, gap, then a free slot.
                            if ((tKontur[z].XA < tKontur[z].XM) && (tKontur[z].XE > tKontur[z].XM))
                            {
                                // The split arc halves take X values from the input scaled by
                                // A.Masstab, consistent with the other scaled values.
                                tKontur[z].XA = TempBahnList[i].TeilBahn.XA * A.Masstab;
                                tKontur[z].XM = TempBahnList[i].TeilBahn.XM * A.Masstab;
                                tKontur[z].XE = TempBahnList[i].TeilBahn.XM * A.Masstab;
                                // Copied after XE moves to the centre X and before YE changes, so
                                // the second half keeps the original YE.
                                tKontur[z + 2] = tKontur[z];
                                if (TempBahnList[i].Befehl == (Int32)MODUL.KREISPOS)
                                    tKontur[z].YE = tKontur[z].YM + Drad;
                                else
                                    tKontur[z].YE = tKontur[z].YM - Drad;
                                z++;
                                tKontur[z].Typ = -1;
                                z++;
                                tKontur[z].XA = TempBahnList[i].TeilBahn.XM * A.Masstab;
                                tKontur[z].XM = TempBahnList[i].TeilBahn.XM * A.Masstab;
                                tKontur[z].XE = TempBahnList[i].TeilBahn.XE * A.Masstab;
                                if (TempBahnList[i].Befehl == (Int32)MODUL.KREISPOS)
                                    tKontur[z].YA = tKontur[z].YM + Drad;
                                else
                                    tKontur[z].YA = tKontur[z].YM - Drad;

                                xM = tKontur[z].XE;
                                yM = tKontur[z].YE;

                                z++;
                                tKontur[z].Typ = -1;
                                z++;
                                tKontur[z].Typ = -1;
                            } //end if
                            else if ((tKontur[z].XA > tKontur[z].XM) && (tKontur[z].XE < tKontur[z].XM))
                            {
                                tKontur[z].XA = TempBahnList[i].TeilBahn.XA * A.Masstab;
                                tKontur[z].XM = TempBahnList[i].TeilBahn.XM * A.Masstab;
                                tKontur[z].XE = TempBahnList[i].TeilBahn.XM * A.Masstab;
                                tKontur[z + 2] = tKontur[z];
                                if (TempBahnList[i].Befehl == (Int32)MODUL.KREISPOS)
                                    tKontur[z].YE = tKontur[z].YM - Drad;
                                else
                                    tKontur[z].YE = tKontur[z].YM + Drad;
                                z++;
                                tKontur[z].Typ = -1;
                                z++;
                                tKontur[z].XA = TempBahnList[i].TeilBahn.XM * A.Masstab;
                                tKontur[z].XM = TempBahnList[i].TeilBahn.XM * A.Masstab;
                                tKontur[z].XE = TempBahnList[i].TeilBahn.XE * A.Masstab;
                                if (TempBahnList[i].Befehl == (Int32)MODUL.KREISPOS)
                                    tKontur[z].YA = tKontur[z].YM - Drad;
                                else
                                    tKontur[z].YA = tKontur[z].YM + Drad;

                                xM = tKontur[z].XE;
                                yM = tKontur[z].YE;

                                z++;
                                tKontur[z].Typ = -1;
                                z++;
                                tKontur[z].Typ = -1;
                            } //end elseif
                            else
                            {
                                // Arcs that do not cross their centre X keep one slot plus a gap.
                                z++;
                                tKontur[z].Typ = -1;
                                z++;
                                tKontur[z].Typ = -1;
                            } //end else
                        } //end if
                        else
                        {
                            tKontur[z].Typ = -1;
                        }//end else
                    } //end else if
                } //end for
                // fix is 1 when the first start X is not beyond the last end X, and 0 otherwise.
                if (xMin <= xMax)
                    fix = 1;
                else
                    fix = 0;
                // Mirrors the contour in Y by negating every Y of arcs and straights. Mirroring
                // reverses the turning sense, so arc types go through MODUL.KREIS - Typ, and Typ
                // -1 slots are left alone.
                for (i = 0; i <= z; i++)
                {
                    if (tKontur[i].Typ > (Int32)MODUL.STRECKE)
                    {
                        tKontur[i].Typ = (Int32)MODUL.KREIS - tKontur[i].Typ;
                        tKontur[i].YA = -tKontur[i].YA;
                        tKontur[i].YM = -tKontur[i].YM;
                        tKontur[i].YE = -tKontur[i].YE;
                    } //end if
                    else if (tKontur[i].Typ == (Int32)MODUL.STRECKE)
                    {
                        tKontur[i].YA = -tKontur[i].YA;
                        tKontur[i].YE = -tKontur[i].YE;
                    } //end else if
                } //end for
                if (BahnkorrekturFlag)
                {
                    // The correction receives the xMin/yMin/xMax/yMax recorded while reading,
                    // together with half of Werkzeugdurchmesser as radius.
                    Drehen.KonturKorrektur(ref tKontur, z, fix, xMin, yMin, xMax, yMax, Tech.Werkzeugdurchmesser / 2.0);

                } //end if

              // Both calls may change z, so indxx stores the finishing contour length after them.
              Drehen.KillZTyp(ref tKontur, ref z);
              Drehen.KillHorVerLines(ref tKontur, ref z);
              indxx = z;
              
              yStart = tKontur[0].YA;
              // Kontur keeps the finishing contour, because SchlichtBahn2 and the roughing call
              // rewrite tKontur.
              Array.Resize(ref Kontur, tKontur.GetLength(0));
              for (i = 0; i <= z; i++)
              {
                 Kontur[i] = tKontur[i];
              } //end for
              if (Tech.SchlichtHoeheRadZustellung > 0)
              {
                  Drehen.SchlichtBahn2(ref tKontur, z, Tech.SchlichtHoeheRadZustellung);
                  yStart = tKontur[0].YA;
              } //end if
              // yStart is the contour start Y after any finishing allowance, plus RueckZug.
              yStart = yStart + RueckZug; 
              if (ErrorCode == 0)
              {
                  // Roughing gets RueckZug where the swapped variant passes AbzugLaengs, and
                  // -(Di/2 - RueckZug) in place of 0. With Di 40 and RueckZug 1 that is -19, the
                  // mirrored bore radius less the retract.
                  Drehen.SchruppenDrehenAussen(ref tKontur, ref z, RueckZug, RueckZug, - (WerkstueckAb.Di / 2 - RueckZug), Tech.Zustellung, false, ref Anfang, true,ErrorCode);
              }

              // Same decision as in the swapped variant: finishing is left out only when Anfang is
              // true and SchlichtHoeheRadZustellung is exactly 0.
              if (Anfang)
              {
                  if (Tech.SchlichtHoeheRadZustellung == 0)
                      Anfang = false;
                  else
                      Anfang = true;
              } //end if
              else
                  Anfang = true;
              if (ErrorCode == 0)
              { 
                  // The link moves start from the end of the last roughing element.
                  xMin = tKontur[z].XE;
                  yMin = tKontur[z].YE;
                  if (Anfang)
                  {
                      Maximum = tKontur.GetUpperBound(0);
                      // Kontur[0] goes four slots past the roughing end, growing the array by 100
                      // if needed. Three link moves then fill the gap.
                      z = z + 4;
                      if (z > Maximum)
                      {
                          Maximum = Maximum + 100;
                          Array.Resize(ref tKontur, Maximum + 1);
                      } //end if
                      tKontur[z] = Kontur[0];
                      xMax = tKontur[z].XA;
                      yMax = tKontur[z].YA;
                      z = z - 3;
                      // The link moves run first along X at the roughing end Y, then in Y to
                      // yStart, then in Y to the contour start.
                      tKontur[z].Typ = (Int32)MODUL.DREHEN;
                      tKontur[z].XA = xMin;
                      tKontur[z].YA = yMin;
                      tKontur[z].XE = xMax;
                      tKontur[z].YE = yMin;
                      z++;
                      tKontur[z].Typ = (Int32)MODUL.ANFAHREN;
                      tKontur[z].XA = xMax;
                      tKontur[z].YA = yMin;
                      tKontur[z].XE = xMax;
                      tKontur[z].YE = yStart;
                      z++;
                      tKontur[z].Typ = 1;
                      tKontur[z].XA = xMax;
                      tKontur[z].YA = yStart;
                      tKontur[z].XE = xMax;
                      tKontur[z].YE = yMax;
                      z++;
                      // Appends Kontur[1..indxx] after Kontur[0], checking capacity on every step.
                      for (i = 1; i <= indxx; i++)
                      {
                          z++;
                          if (z > Maximum)
                          {
                              Maximum = Maximum + 100;
                              Array.Resize(ref tKontur, Maximum + 1);
                          } //end if
                          tKontur[z] = Kontur[i];
                      } //end for
                      xMax = tKontur[z].XE;
                      yMax = tKontur[z].YE;
                      z++;
                      if (z > Maximum)
                      {
                          Maximum = Maximum + 100;
                          Array.Resize(ref tKontur, Maximum + 1);
                      } //end if
                      // After the finishing contour, one ANFAHREN element keeps X at its end. Its
                      // Y target is set after this block.
                      tKontur[z].Typ = (Int32)MODUL.ANFAHREN;
                      tKontur[z].XA = xMax;
                      tKontur[z].YA = yMax;
                      tKontur[z].XE = xMax;
                  } //end if
                  // The Y target is the larger of the roughing end Y and -(Di/2 - RueckZug) in the
                  // mirrored frame. Without finishing, z indexes the last roughing element, and
                  // that element's end Y is set.
                  tKontur[z].YE = Math.Max(yMin, - (WerkstueckAb.Di / 2 - RueckZug));
              } //end if
              yMax = tKontur[z].YE;
              Maximum = tKontur.GetUpperBound(0);

              z++;
              if (z > Maximum)
              {
                  Maximum = Maximum + 100;
                  Array.Resize(ref tKontur, Maximum + 1);
              } //end if
              // Closing moves: first along X to AbzugLaengs at constant Y, then in Y to -(Da/2 +
              // AbzugLaengs). The unmirror loop turns that into Da/2 + AbzugLaengs, for example 30
              // for Da 50 and AbzugLaengs 5.
              tKontur[z].Typ = (Int32)MODUL.DREHEN;
              tKontur[z].XA = xMax;
              tKontur[z].YA = yMax;
              tKontur[z].XE = AbzugLaengs;
              tKontur[z].YE = yMax;
              z++;
              if (z > Maximum)
              {
                  Maximum = Maximum + 100;
                  Array.Resize(ref tKontur, Maximum + 1);
              } //end if
              tKontur[z].Typ = (Int32)MODUL.ANFAHREN;
              tKontur[z].XA = AbzugLaengs;
              tKontur[z].YA = yMax;
              tKontur[z].XE = AbzugLaengs;
              tKontur[z].YE = -(WerkstueckAb.Da / 2 + AbzugLaengs);
              // Undoes the mirror: arcs flip their type back and have every Y negated. All other
              // slots, Typ -1 gaps included, get YA/YE negated, and the gaps still produce no
              // output.
              for (i = 0; i <= z; i++)
              {
                  if ((tKontur[i].Typ == (Int32)MODUL.KREISPOS) || (tKontur[i].Typ == (Int32)MODUL.KREISNEG))
                  {
                      tKontur[i].Typ = (Int32)MODUL.KREIS - tKontur[i].Typ;
                      tKontur[i].YA = -tKontur[i].YA;
                      tKontur[i].YM = -tKontur[i].YM;
                      tKontur[i].YE = -tKontur[i].YE;
                  } //end if
                  else
                  {
                      tKontur[i].YA = -tKontur[i].YA;
                      tKontur[i].YE = -tKontur[i].YE;
                  } //end else
              }// end for

              //---------------------------------------------------------------
              
              WZWechselGenerieren(Tech.Werkzeugnummer,Tech, writer);
              // Set-up lines in the same order as the swapped variant: tool change, spindle, the
              // relay and DIN queries for before machining, then dosing parameters.
              SpindelChangeStart(Tech,true,writer);
              RelaisStatusAendern(Tech.RelaisVor, writer);
              DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
              DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
              MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
              //---------------------------
                pNeu.X = WerkstueckAb.Da + AbzugLaengs * 2;
                // The first rapid goes to diameter Da + 2·AbzugLaengs, then to Z AbzugLaengs and
                // the stop call. Next comes diameter (Di/2 - RueckZug)·2, for example (20 - 1)·2 =
                // 38 for Di 40, and then the Z of slot 0's start.
                writer.WriteLine("G00 X" + StringUtils.DoubleInString(pNeu.X));
                pAlt = pNeu;
                pNeu.Z = AbzugLaengs;
                writer.WriteLine("G00 Z" + StringUtils.DoubleInString(pNeu.Z)); 
                pAlt = pNeu;
                StopHandbedDrehen(pNeu.X, pNeu.Z, Tech, writer);

                pNeu.X = (WerkstueckAb.Di / 2 - RueckZug) * 2;
                writer.WriteLine("G00 X" + StringUtils.DoubleInString(pNeu.X));
                pAlt = pNeu;
                pNeu.Z = tKontur[0].XA;
                writer.WriteLine("G00 Z" + StringUtils.DoubleInString(pNeu.Z));
                pAlt = pNeu;
                // Same output by type as the swapped variant, with one difference. A straight at
                // index 0 only switches dosing on and writes no positioning moves, so the
                // preceding rapids form the approach.
                for (i = 0; i <= z; i++)
                {
                    switch (tKontur[i].Typ)
                    {
                        case (Int32)MODUL.KREISPOS://Kreis-Pos
                        case (Int32)MODUL.KREISNEG://Kreis-Neg
                            if (i == 0)
                            {
                                xStart = tKontur[i].XA;
                                yStart = tKontur[i].YA;
                                pNeu.X = tKontur[i].YA * 2; 
                                CamUtil.SchreibenInDatei(pNeu, pAlt, writer, true, Tech,true);
                                pAlt = pNeu;
                                pNeu.Z = tKontur[i].XA;
                                CamUtil.SchreibenInDatei(pNeu, pAlt, writer, true, Tech,true);
                                pAlt = pNeu;

                                MindermengendosierungAktivieren(writer);

                            } //end if
                            xsk = tKontur[i].XM - tKontur[i].XA;
                            ysk = tKontur[i].YM - tKontur[i].YA; 
                            // An arc ending within A.Limit of the current position is not written.
                            // Its centre offset is passed as ysk, xsk, because the X word comes
                            // from Y.
                            if (!Algebra.Ungefaehr_gleich(pAlt.X, pAlt.Z, tKontur[i].YE * 2, tKontur[i].XE, A.Limit))
                            {
                                pNeu.X = tKontur[i].YE*2;
                                pNeu.Z = tKontur[i].XE;
                                pAlt = pNeu;
                                indxx = 1;//XY-Ebene
                                CamUtil.SchreibeInDateiKreisBogen(writer, tKontur[i].Typ, tKontur[i].YE * 2, tKontur[i].XE, ysk, xsk, indxx, Tech.Vorschub, true);
                            } //end if
                            break;
                        case (Int32)MODUL.STRECKE://Strecke
                            if (i == 0)
                            {
                                xStart = tKontur[i].XA;
                                yStart = tKontur[i].YA;
                                MindermengendosierungAktivieren( writer);

                            } //end if
                            pNeu.X = tKontur[i].YE * 2;
                            pNeu.Z = tKontur[i].XE;
                            CamUtil.SchreibenInDatei(pNeu, pAlt, writer, true, Tech,true);
                            pAlt = pNeu;
                            break;
                        case (Int32)MODUL.ANFAHREN://Anfahren
                            if (i == 0)
                            {
                                xStart = tKontur[i].XA;
                                yStart = tKontur[i].YA;
                            } //end if
                            // ANFAHREN changes only the X word and DREHEN only the Z word, both
                            // passing false.
                            pNeu.X = tKontur[i].YE * 2;
                            CamUtil.SchreibenInDatei(pNeu, pAlt, writer, false, Tech,true);
                            pAlt = pNeu;
                            break;
                        case (Int32)MODUL.DREHEN://Drehen
                            if (i == 0)
                            {
                                xStart = tKontur[i].XA;
                                yStart = tKontur[i].YA;
                            } //end if
                            pNeu.Z = tKontur[i].XE;
                            CamUtil.SchreibenInDatei(pNeu, pAlt, writer, false, Tech,true);
                            pAlt = pNeu;
                            break;
                    } //end switch
                } //end for
            } //end if

            // Dosing off, the relay state after machining and the DIN queries close the output.
            // They also run for an empty list, but not after the early returns.
            MindermengendosierungDeaktivieren(writer);
            // Schneidfluessigkeit mitteslungsabhäng. ausschalten
            RelaisStatusAendern(Tech.RelaisNach, writer);
            
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);  
               
        }
     
    }
}
