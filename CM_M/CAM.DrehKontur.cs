/*
 * Builds an NC turning program for an outer contour. The path list is scaled into a fill list,
 * arcs that cross their centre's X are split into two halves, and the list is optionally
 * tool-radius corrected and cleaned. Roughing passes and one finishing pass are then appended, and
 * the result is written as G-code through the shared writer. After validation every stage checks
 * that ErrorCode is zero, so a caller must pass it in as zero for anything to be produced. The
 * fill list's X/Y become machine Z and X (as diameter) on a lathe, or machine X and Z on a mill,
 * as chosen by Drehbank.
 */
using System;
using System.IO;
using System.Windows.Forms;
using KOSY_UTILS;
using MAGL;
using STRUDAT.Strukturen;


namespace CM_M
{
	public partial class CAM
	{
        // ---------------------------------------------------------------
        static public void DrehKonturKorrigieren
        (
                TECHNOLOGIE Tech, BahnTyp[] TempBahnList, double SicherAbstand, WERKSTUECKABMESSUNGEN WerkstueckAb
               , bool BahnkorrekturFlag, bool Drehbank, StreamWriter writer, ref int ErrorCode)
        {
            // j is the next free slot in fillList. Slot 0 is kept as a -1 placeholder, so contour
            // elements start at index 1.
            int i, j = 1, s, t;
            int n;
            double rueckZug;
            // bx/py end up as the start of the first element with nonzero length, and xalt/zneu as
            // the end of the last such element. All four are later reused as endpoints for the
            // finishing approach.
            double xalt = 0.0, bx = 0.0, py = 0.0;
            double xneu, zneu = 0.0;
            // pyFlag stays true until the first element with nonzero length has set bx and py.
            bool pyFlag = true;

            // Index of the slot where the finishing pass begins; the output loop re-issues the
            // spindle speed when it reaches this slot.
            int SchlichtAnfang = 0;
            // The feed check runs first, so 352 is reported even if the infeed is also invalid.
            // Either failure returns before anything is written.
            if ((Tech.Vorschub <= 0.0) || (Tech.VorschubZ <= 0.0))
            {
                ErrorCode = 352;
                return;
            };
            if (Tech.Zustellung <= 0.0)
            {
                ErrorCode = 129;
                return;
            };

            Double ABS_Z;
            FILLTYP[] fillListTemp = new FILLTYP[2];
            FILLTYP[] fillList = new FILLTYP[2];
            PUNKT PLt = new PUNKT();
            PUNKT PL = new PUNKT();

            // ABS_Z is the clearance above the stock surface. For example, SicherAbstand 25 and Da
            // 40 give 25 - 20 = 5, so Da/2 + ABS_Z used later equals SicherAbstand again.
            ABS_Z = SicherAbstand - (WerkstueckAb.Da) / 2.0;
            // The retract is a tenth of that clearance but never below MinRueckZug; with ABS_Z 5
            // it is 0.5 unless MinRueckZug is larger.
            rueckZug = Math.Max(ABS_Z / 10.0, MinRueckZug);

            // Everything after this point, including all G-code output, sits inside this block. An
            // empty path list therefore writes nothing and leaves ErrorCode unchanged.
            if (TempBahnList.GetLength(0) > 0)
            {
                // Each input element can take up to five slots (a split arc fills j to j+4), plus
                // slot 0, so N elements need at most 5N+1 slots; for example, 3 elements give 16.
                Array.Resize(ref fillList, TempBahnList.GetLength(0) * 5 + 1);
                fillList[0].Typ = -1;
                // The running previous end (xhilf, yhilf) starts at the first element's scaled
                // start point. Line elements take their start from this previous end, not from
                // their own XA/YA.
                double xa = TempBahnList[0].TeilBahn.XA;
                double ya = TempBahnList[0].TeilBahn.YA;
                xa = xa * DAT.A.Masstab;
                ya = ya * DAT.A.Masstab;
                double xhilf = xa;
                double yhilf = ya;
                //{ TEile zerlegen in Gerade + Bogen }
                for (i = 0; i < TempBahnList.GetLength(0); i++)
                {
                    // Input types 2 and 6 both become fill type 1. Each kept element is followed
                    // by one -1 slot, and j then points at a free slot that is pre-marked -1 in
                    // case the loop ends there.
                    if ((TempBahnList[i].TeilBahn.Typ == 2) || (TempBahnList[i].TeilBahn.Typ == 6))
                    {// G01 oder LI
                        fillList[j].Typ = 1;
                        fillList[j].XE = TempBahnList[i].TeilBahn.XE * DAT.A.Masstab;
                        fillList[j].YE = TempBahnList[i].TeilBahn.YE * DAT.A.Masstab;
                        fillList[j].XA = xhilf;
                        fillList[j].YA = yhilf;
                        xhilf = fillList[j].XE;
                        yhilf = fillList[j].YE;
                        // A zero-length line is marked -1 and j is not advanced, so the next
                        // element overwrites that slot.
                        if ((fillList[j].XA != fillList[j].XE) || (fillList[j].YA != fillList[j].YE))
                        {
                            if (pyFlag)
                            {
                                bx = fillList[j].XA;
                                py = fillList[j].YA;
                                pyFlag = false;
                            };
                            // Every kept element overwrites xalt/zneu, so after the loop they hold
                            // the end of the last kept element.
                            xalt = fillList[j].XE;
                            zneu = fillList[j].YE;
                            j++;
                            fillList[j].Typ = -1;
                            j++;
                            fillList[j].Typ = -1;
                        }
                        else
                        {
                            fillList[j].Typ = -1;
                        };
                    }
                    else if (TempBahnList[i].TeilBahn.Typ == 5)
                    {
                        // For arcs the direction (2 or 3) comes from Befehl, and the coordinates
                        // are scaled by Masstab like lines.
                        fillList[j].Typ = TempBahnList[i].Befehl;
                        fillList[j].YA = TempBahnList[i].TeilBahn.YA * DAT.A.Masstab;
                        fillList[j].YM = TempBahnList[i].TeilBahn.YM * DAT.A.Masstab;
                        fillList[j].YE = TempBahnList[i].TeilBahn.YE * DAT.A.Masstab;
                        fillList[j].XA = TempBahnList[i].TeilBahn.XA * DAT.A.Masstab;
                        fillList[j].XM = TempBahnList[i].TeilBahn.XM * DAT.A.Masstab;
                        fillList[j].XE = TempBahnList[i].TeilBahn.XE * DAT.A.Masstab;
                        // An arc whose start equals its end is dropped the same way as a
                        // zero-length line.
                        if ((fillList[j].XA != fillList[j].XE) ||
                             (fillList[j].YA != fillList[j].YE))
                        {//Bogen
                            if (pyFlag)
                            {
                                bx = fillList[j].XA;
                                py = fillList[j].YA;
                                pyFlag = false;
                            };
                            xalt = fillList[j].XE;
                            zneu = fillList[j].YE;

                            Double DifferenzX, DifferenzY, Radius;
                            DifferenzX = fillList[j].XA - fillList[j].XM;
                            DifferenzY = fillList[j].YA - fillList[j].YM;
                            // Radius is the distance from the arc start to its centre; it gives
                            // the Y of the split point below.
                            Radius = TrigonometrieGeometrie.Pythagora(DifferenzX, DifferenzY);

                            xhilf = fillList[j].XE;
                            yhilf = fillList[j].YE;
                            // An arc whose X runs from left of the centre to right of it reaches
                            // its extreme Y at X = XM, so it is split there into two halves.
                            // Example: start (0,10), centre (10,10), end (20,10) with Befehl 2
                            // gives radius 10 and the halves (0,10) to (10,20) and (10,20) to
                            // (20,10).
                            if ((fillList[j].XA < fillList[j].XM) && (fillList[j].XE > fillList[j].XM))
                            {


                                fillList[j].XA = TempBahnList[i].TeilBahn.XA * DAT.A.Masstab;
                                fillList[j].XM = TempBahnList[i].TeilBahn.XM * DAT.A.Masstab;
                                fillList[j].XE = TempBahnList[i].TeilBahn.XM * DAT.A.Masstab;
                                // Slot j+2 is filled from the first half after its end X is set to
                                // XM but before its end Y changes. The second half therefore
                                // inherits the type, the centre and the original end Y.
                                fillList[j + 2] = fillList[j];
                                // Befehl 2 places the split point at YM + Radius; any other value
                                // places it at YM - Radius.
                                if (TempBahnList[i].Befehl == 2)//G02 +Z / LIX)
                                {
                                    fillList[j].YE = fillList[j].YM + Radius;
                                }
                                else//G03 -Z)
                                {
                                    fillList[j].YE = fillList[j].YM - Radius;
                                };
                                // Resulting layout: j holds the first half, j+1 is -1, j+2 holds
                                // the second half, j+3 is -1, and j+4 becomes the next free slot.
                                j++;
                                fillList[j].Typ = -1;
                                j++;
                                fillList[j].XA = TempBahnList[i].TeilBahn.XM * DAT.A.Masstab;
                                fillList[j].XM = TempBahnList[i].TeilBahn.XM * DAT.A.Masstab;
                                fillList[j].XE = TempBahnList[i].TeilBahn.XE * DAT.A.Masstab;
                                if (TempBahnList[i].Befehl == 2) //G02 +Z / LIX)
                                {
                                    fillList[j].YA = fillList[j].YM + Radius;
                                }
                                else//G03 (-Z)
                                {
                                    fillList[j].YA = fillList[j].YM - Radius;
                                };
                                // The previous end seen by a following line is the original arc
                                // end, carried in the second half.
                                xhilf = fillList[j].XE;
                                yhilf = fillList[j].YE;
                                j++;
                                fillList[j].Typ = -1;
                                j++;
                                fillList[j].Typ = -1;
                            }
                            else if ((fillList[j].XA > fillList[j].XM) && (fillList[j].XE < fillList[j].XM))
                            {
                                fillList[j].XA = TempBahnList[i].TeilBahn.XA * DAT.A.Masstab;
                                fillList[j].XM = TempBahnList[i].TeilBahn.XM * DAT.A.Masstab;
                                fillList[j].XE = TempBahnList[i].TeilBahn.XM * DAT.A.Masstab;
                                fillList[j + 2] = fillList[j];
                                if (TempBahnList[i].Befehl == 2)//G02 +Z / LIX)
                                {
                                    fillList[j].YE = fillList[j].YM - Radius;
                                }
                                else//G03 ( -Z)
                                {
                                    fillList[j].YE = fillList[j].YM + Radius;
                                };
                                j++;
                                fillList[j].Typ = -1;
                                j++;
                                fillList[j].XA = TempBahnList[i].TeilBahn.XM * DAT.A.Masstab;
                                fillList[j].XM = TempBahnList[i].TeilBahn.XM * DAT.A.Masstab;
                                fillList[j].XE = TempBahnList[i].TeilBahn.XE * DAT.A.Masstab;
                                if (TempBahnList[i].Befehl == 2)//G02 +Z / LIX)
                                {
                                    fillList[j].YA = fillList[j].YM - Radius;
                                }
                                else//G03 (-Z)
                                {
                                    fillList[j].YA = fillList[j].YM + Radius;
                                };
                                xhilf = fillList[j].XE;
                                yhilf = fillList[j].YE;
                                j++;
                                fillList[j].Typ = -1;
                                j++;
                                fillList[j].Typ = -1;
                            }
                            else
                            {
                                // Arcs that do not cross XM are kept whole, in the same
                                // element-plus-gap layout as lines.
                                j++;
                                fillList[j].Typ = -1;
                                j++;
                                fillList[j].Typ = -1;
                            };
                        }
                        else
                        {
                            fillList[j].Typ = -1;
                        };

                    };
                };
                // t is 1 when the first start X is not greater than the last end X (for example bx
                // 0, xalt 50), otherwise 0. It is passed to KonturKorrektur together with those
                // points.
                if (bx <= xalt)
                {
                    t = 1;
                }
                else
                {
                    t = 0;
                };

                // KonturKorrektur gets half the tool diameter as its offset. j is passed by value
                // here, so the element count seen below is not changed by this call.
                if (BahnkorrekturFlag)
                {
                    Drehen.KonturKorrektur
                    (
                        ref fillList, j, t, bx, py, xalt, zneu,
                        Tech.Werkzeugdurchmesser / 2.0
                     );
                };
                // KillZTyp and KillHorVerLines take j by reference, and all later code uses the
                // element count they leave.
                Drehen.KillZTyp(ref fillList, ref j);

                Drehen.KillHorVerLines(ref fillList, ref j);





            // n keeps the contour's slot count before roughing and finishing entries are appended;
            // the finishing pass replays slots 1 to n.
            n = j;
            // BezugsX is read from slot 0 after cleanup; the finishing approach later ends at this
            // value plus rueckZug.
            double BezugsX = fillList[0].YA;



            // fillListTemp snapshots slots 0 to j before SchlichtBahn2 and roughing work on
            // fillList. This lets the finishing pass replay the contour as it stood at this point.
            Array.Resize(ref fillListTemp, fillList.GetLength(0));
            for (i = 0; i <= j; i++)
            {
                fillListTemp[i] = fillList[i];
            };

            //{-------------- Schlichten Radienoption ------}

            if (Tech.SchlichtHoeheRadZustellung > 0.0)
            {
                //{Schlichten Spitze Radius Zust}
                Drehen.SchlichtBahn2(ref fillList, j, Tech.SchlichtHoeheRadZustellung);
                // With the radius option active, BezugsX is re-read from slot 0 after
                // SchlichtBahn2.
                BezugsX = fillList[0].YA;
            }

            //{ -------------- Schruppen --------------- }
            BezugsX += rueckZug;
            // ErrorCode is passed to SchruppenDrehenAussen as a converted value, not by reference,
            // so the roughing call cannot change what this and later checks see. j comes back by
            // reference as the last roughing slot.
            if (ErrorCode == 0)
            {
                Drehen.SchruppenDrehenAussen
                (
                    ref fillList, ref j, ABS_Z, rueckZug, (WerkstueckAb.Da) / 2.0,
                    Tech.Zustellung, false, ref pyFlag, true, Convert.ToInt32(ErrorCode)
                );
            };
            // pyFlag is forced to true whatever roughing left in it, so the finishing block below
            // always runs when ErrorCode is 0.
            pyFlag = true;

            //{Schlichten}
            if (ErrorCode == 0)
            {
                //{ Wenn erforderlich, Weg von Schlichtarbeitsgang anfahren }

                bx = fillList[j].XE;
                // bx/py now hold the end of the last roughing element, where the finishing
                // approach starts.
                py = fillList[j].YE;

                if (pyFlag)//{ schlichten Z-Werte von vorher merken }
                {
                    // Zanzahl is the highest valid index; the list grows by 100 slots each time j
                    // passes it.
                    int Zanzahl = fillList.GetUpperBound(0);
                    // j jumps four slots ahead to store the snapshot's slot 0 and read its start
                    // as the finishing start point. It then steps back three, so the three
                    // approach moves fill the slots in between while the stored copy stays after
                    // them.
                    j += 4;
                    if (j > Zanzahl)
                    {
                        Zanzahl += 100;  //{..Zusätzlichen Speicherplatz im Array fillL reservieren}
                        Array.Resize(ref fillList, Zanzahl + 1);
                    };
                    fillList[j] = fillListTemp[0];
                    xalt = fillList[j].XA;
                    zneu = fillList[j].YA;
                    j -= 3;

                    // First approach move (type 5) runs along X from the roughing end to the
                    // finishing start X, at the roughing end's Y.
                    fillList[j].Typ = 5;
                    fillList[j].XA = bx;
                    fillList[j].YA = py;
                    fillList[j].XE = xalt;
                    fillList[j].YE = py;

                    j += 1;
                    // Second move (type 4) runs along Y up to BezugsX. This slot is
                    // SchlichtAnfang, where the finishing spindle speed is emitted.
                    fillList[j].Typ = 4;
                    fillList[j].XA = xalt;
                    fillList[j].YA = py;
                    fillList[j].XE = xalt;
                    fillList[j].YE = BezugsX;

                    SchlichtAnfang = j;

                    j += 1;
                    // Third move is a feed move from BezugsX to the finishing start Y.
                    fillList[j].Typ = 1; //{G01}
                    fillList[j].XA = xalt;
                    fillList[j].YA = BezugsX;
                    fillList[j].XE = xalt;
                    fillList[j].YE = zneu;

                    j += 1;
                    // Snapshot slots 1 to n are appended after the stored slot-0 copy, growing the
                    // list as needed.
                    for (i = 1; i <= n; i++)
                    {
                        j += 1;
                        if (j > Zanzahl)
                        {
                            Zanzahl += 100;  //{..Zusätzlichen Speicherplatz im Array fillL reservieren}
                            Array.Resize(ref fillList, Zanzahl + 1);
                        };
                        fillList[j] = fillListTemp[i];
                    };
                    xalt = fillList[j].XE;
                    zneu = fillList[j].YE;
                    j += 1;
                    if (j > Zanzahl)
                    {
                        Zanzahl += 100;  //{..Zusätzlichen Speicherplatz im Array fillL reservieren}
                        Array.Resize(ref fillList, Zanzahl + 1);
                    };
                    fillList[j].Typ = 4;
                    fillList[j].XA = xalt;
                    fillList[j].YA = zneu;
                    fillList[j].XE = xalt;
                };
                // The closing rapid ends at the larger of the roughing-end Y and Da/2 + ABS_Z,
                // which equals SicherAbstand. For example, SicherAbstand 25 and py 22 give 25.
                fillList[j].YE = Math.Max(py, (WerkstueckAb.Da) / 2.0 + ABS_Z);
            };
            // A nonzero ErrorCode stops here, before the tool change, so nothing has been written
            // yet.
            if (ErrorCode != 0) return;
            WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

            // On a lathe the approach X is a diameter, Da + 2*ABS_Z; with Da 40 and ABS_Z 5 that
            // is 50. With DevFlagAnfahrDrehkontur, Z is approached first with ABS_Z added;
            // otherwise X goes first and Z moves straight to the contour's first X.
            if (Drehbank)
            {

                if (DAT.A.DevFlagAnfahrDrehkontur)
                {
                    PL.Z = fillList[0].XA + ABS_Z;
                    writer.WriteLine("G00 Z" + KOSY_UTILS.StringUtils.DoubleInString(PL.Z));
                    PLt = PL;
                    PL.X = (WerkstueckAb.Da) + ABS_Z * 2.0;
                    writer.WriteLine("G00 X" + KOSY_UTILS.StringUtils.DoubleInString(PL.X));
                    // "QCode_Drehen_Stop_Handbed"
                    StopHandbedDrehen(PL.X, PL.Z, Tech, writer);
                    PLt = PL;
                }
                else
                {
                    PL.X = (WerkstueckAb.Da) + ABS_Z * 2.0;
                    writer.WriteLine("G00 X" + KOSY_UTILS.StringUtils.DoubleInString(PL.X));
                    PLt = PL;
                    PL.Z = fillList[0].XA;
                    writer.WriteLine("G00 Z" + KOSY_UTILS.StringUtils.DoubleInString(PL.Z));
                    StopHandbedDrehen(PL.X, PL.Z, Tech, writer);
                    PLt = PL;
                }
            }
            else
            {
                // On a mill the contour's Y becomes machine Z, so Z is raised to Da/2 + ABS_Z
                // first, then X moves to the first contour X without diameter doubling.
                PL.Z = ((WerkstueckAb.Da) / 2.0) + ABS_Z;
                writer.WriteLine("G00 Z" + KOSY_UTILS.StringUtils.DoubleInString(PL.Z));
                PLt = PL;
                PL.X = fillList[0].XA;
                writer.WriteLine("G00 X" + KOSY_UTILS.StringUtils.DoubleInString(PL.X));


                writer.WriteLine("G00 Y" + KOSY_UTILS.StringUtils.DoubleInString(PL.Y));
                //  Id6660_code="Unterprogramm-Aufruf-Begin: StopHandbedFraesen_Teilapparat_Nullpunkt" 
                StopHandbedFraesen_Teilapparat_Nullpunkt(PL.X, PL.Z, ABS_Z, Tech, writer);
                //  Id6660_code="Unterprogramm-Aufruf-Ende: StopHandbedFraesen_Teilapparat_Nullpunkt" 
                PLt = PL;
            };
            // In mode 3 the spindle starts at roughing speed: M03 when DrehrichtungU is 0, M04
            // otherwise.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) //Standard-Gesteuert
            {
                if (Tech.DrehrichtungU == 0)
                {
                    writer.WriteLine("M03 S" + Convert.ToInt32(Tech.DrehzahlU_Schruppen));
                }
                else
                {
                    writer.WriteLine("M04 S" + Convert.ToInt32(Tech.DrehzahlU_Schruppen));
                };
            };

            // Spindle start, relays, DIN queries and dosing setup are written after the approach
            // and before the first path move.
            SpindelChangeStart(Tech, true, writer);
            RelaisStatusAendern(Tech.RelaisVor, writer); //Relaiswerte vor dem Drehen einstellen.

            DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

            MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

            //{ -------------- Schruppen und Schlichten--------------- }

            for (i = 0; i <= j; i++)
            {
                // Each slot from 0 to j is emitted according to its type; -1 slots and any
                // unlisted type write nothing.
                if (i == SchlichtAnfang)
                {
                    // At the finishing start, mode 3 re-issues the spindle command: finishing
                    // speed from NCCADVERSION 2 on, roughing speed below that.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) //Standard-Gesteuert
                    {
                        if (DAT.A.NCCADVERSION >= 2)
                        {
                            if (Tech.DrehrichtungU == 0)
                            {
                                writer.WriteLine("M03 S" + Convert.ToInt32(Tech.DrehzahlU_Schlichten));
                            }
                            else
                            {
                                writer.WriteLine("M04 S" + Convert.ToInt32(Tech.DrehzahlU_Schlichten));
                            };
                        }
                        else
                        {
                            if (Tech.DrehrichtungU == 0)
                            {
                                writer.WriteLine("M03 S" + Convert.ToInt32(Tech.DrehzahlU_Schruppen));
                            }
                            else
                            {
                                writer.WriteLine("M04 S" + Convert.ToInt32(Tech.DrehzahlU_Schruppen));
                            };
                        };
                    };
                };
                switch (fillList[i].Typ)
                {
                    case 2:   //G02
                    case 3:   //G03
                        // If the first slot is an arc, dosing is activated and the tool moves to
                        // the arc start, radial axis first, as feed moves.
                        if (i == 0)
                        {
                            xa = fillList[i].XA;
                            ya = fillList[i].YA;
                            MindermengendosierungAktivieren(writer);
                            if (Drehbank)
                            {
                                PL.X = fillList[i].YA * 2.0;
                                CamUtil.SchreibenInDatei(PL, PLt, writer, true, Tech, true);
                                PLt = PL;
                                PL.Z = fillList[i].XA;
                                CamUtil.SchreibenInDatei(PL, PLt, writer, true, Tech, true);
                                PLt = PL;
                            }
                            else
                            {
                                PL.Z = fillList[i].YA;
                                CamUtil.SchreibenInDatei(PL, PLt, writer, true, Tech, false);
                                PLt = PL;
                                PL.X = fillList[i].XA;
                                CamUtil.SchreibenInDatei(PL, PLt, writer, true, Tech, false);
                                PLt = PL;
                            };
                        };
                        if (Drehbank)
                        {
                            // xneu/zneu are the centre offsets from the arc start. On a lathe they
                            // are passed in swapped order together with the doubled end Y and the
                            // end X, matching the lathe axis mapping.
                            xneu = fillList[i].XM - fillList[i].XA;
                            zneu = fillList[i].YM - fillList[i].YA;
                            // An arc whose end matches the last written position within
                            // DAT.A.Limit is skipped, and PLt is left unchanged.
                            if (!MAGL.Algebra.Ungefaehr_gleich(PLt.X, PLt.Z, fillList[i].YE * 2.0, fillList[i].XE, DAT.A.Limit))
                            {
                                PL.X = fillList[i].YE * 2.0;
                                PL.Z = fillList[i].XE;
                                PLt = PL;
                                s = 1;
                                CamUtil.SchreibeInDateiKreisBogen(writer, fillList[i].Typ, fillList[i].YE * 2.0, fillList[i].XE, zneu, xneu, s, Tech.Vorschub, true);
                            };
                        }
                        else
                        {
                            xneu = fillList[i].XM - fillList[i].XA;
                            zneu = fillList[i].YM - fillList[i].YA;
                            if (!MAGL.Algebra.Ungefaehr_gleich(PLt.X, PLt.Z, fillList[i].YE, fillList[i].XE, DAT.A.Limit))
                            {
                                PL.Z = fillList[i].YE;
                                PL.X = fillList[i].XE;
                                PLt = PL;
                                s = 1;
                                CamUtil.SchreibeInDateiKreisBogen(writer, fillList[i].Typ, fillList[i].XE, fillList[i].YE, xneu, zneu, s, Tech.Vorschub, false);
                            };
                        };
                        break;
                    case 1:   //G01
                        if (i == 0)
                        {
                            xa = fillList[i].XA;
                            ya = fillList[i].YA;
                            MindermengendosierungAktivieren(writer);
                        };
                        // Feed moves set both axes and pass true as the fourth argument; the rapid
                        // cases below pass false.
                        if (Drehbank)
                        {
                            PL.X = fillList[i].YE * 2.0;
                            PL.Z = fillList[i].XE;
                            CamUtil.SchreibenInDatei(PL, PLt, writer, true, Tech, true);
                            PLt = PL;
                        }
                        else
                        {
                            PL.Z = fillList[i].YE;
                            PL.X = fillList[i].XE;
                            CamUtil.SchreibenInDatei(PL, PLt, writer, true, Tech, false);
                            PLt = PL;
                        };
                        break;
                    case 4:   //G00
                        if (i == 0)
                        {
                            xa = fillList[i].XA;
                            ya = fillList[i].YA;
                            MindermengendosierungAktivieren(writer);
                        };
                        // Type 4 moves only the radial axis (lathe X as doubled Y, mill Z as Y)
                        // and keeps PL's other coordinates.
                        if (Drehbank)
                        {
                            PL.X = fillList[i].YE * 2.0;
                            CamUtil.SchreibenInDatei(PL, PLt, writer, false, Tech, true);
                            PLt = PL;
                        }
                        else
                        {
                            PL.Z = fillList[i].YE;
                            CamUtil.SchreibenInDatei(PL, PLt, writer, false, Tech, false);
                            PLt = PL
                                ;
                        };
                        break;
                    case 5:
                        if (i == 0)
                        {
                            // Unlike the other types, a type 5 first slot does not activate
                            // dosing.
                            xa = fillList[i].XA;
                            ya = fillList[i].YA;
                        };
                        // Type 5 moves only the axial axis (lathe Z or mill X), taken from the end
                        // X.
                        if (Drehbank)
                        {
                            PL.Z = fillList[i].XE;
                            CamUtil.SchreibenInDatei(PL, PLt, writer, false, Tech, true);
                            PLt = PL;
                        }
                        else
                        {
                            PL.X = fillList[i].XE;
                            CamUtil.SchreibenInDatei(PL, PLt, writer, false, Tech, false);
                            PLt = PL;
                        };
                        break;
                };

            };
            };

            // In mode 3, M02 is written before dosing is switched off, so the closing relay and
            // DIN output follow it.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) //Standard-Gesteuert
            {
                writer.WriteLine("M02");
            };

            MindermengendosierungDeaktivieren(writer);

            RelaisStatusAendern(Tech.RelaisNach, writer);

            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
        }
	}
}
