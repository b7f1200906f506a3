/*
 * Generates NC program text into a StreamWriter for three operations: a pocket milled in depth
 * steps with stock allowance, a lathe parting or grooving cut, and a pecked drill along the lathe
 * axis. Each operation opens the same way: tool change, spindle start, relays, DIN checks and
 * lubrication setup. The cutting moves follow, and most paths end with the closing relays and DIN
 * checks. Shared state lives in DAT.A: the current tool number, relay and output words, the cached
 * spindle speed, and a per-file flag by group and level that makes the STOPHandb stop block run
 * once. WZWechselGenerieren and the two stop helpers reset those caches. Problems are reported
 * through ErrorCode, for example 352 for feeds that are not positive and 129 for an infeed that is
 * not positive.
 */
using System;
using System.IO;
using System.Linq;

using System.Runtime;
using System.Windows.Forms;

using STRUDAT;
using STRUDAT.Strukturen;

using KOSY_UTILS;

using MAGL;

namespace CM_M
{
    /// <summary>
    /// CAM-Funktionen
    /// </summary>
    public partial class CAM
    {
        /// <summary>
        /// Has two layouts, chosen by Tech.mitSchlichtgang. Without finishing, the contour is
        /// scaled and the path is computed once, and each U rotation then cuts it in depth steps.
        /// With finishing, every rotation rebuilds the contour from the entry copy twice: once for
        /// a roughing pass stopped Tech.SchlichtenAufmass short of depth, and once for a finishing
        /// pass. ErrorCode is set to 0 at the start. A failing path computation returns at once,
        /// and the closing relay, DIN and Z-zero blocks are then not written.
        /// </summary>
        public static void TascheWinkelKonturparallel_Aufmass(TECHNOLOGIE Tech, BahnTyp[] TempList, StreamWriter writer,
                                                 double ZAusspannposition, ref int ErrorCode)
        {
            double SchabAbstZ; double TauchfZust;
            bool Tschruppen = false;
            double Tiefe; double ZTEmerker; double ULFaktor;
            double Radius;
            PUNKT P0 = new PUNKT();
            PUNKT P_aktuell = new PUNKT();
            double Winkeladdition = 0;
            // Counts the U rotations still to cut. Each rotation decrements it, and the outer
            // do-while stops once it is no longer positive.
            int sicherung;

            TECHNOLOGIE Tech2 = Tech;
            // Copied before any scaling, so TempList2 keeps the contour in unscaled coordinates.
            // The finishing branch rebuilds its working list from this copy for every pass.
            BahnTyp[] TempList2 = (BahnTyp[])MachTiefeKopie(TempList);

            // Example: GesamtAnzahlU 3 counts down 2, 1, 0, giving three rotations. A value of 0
            // is raised to 1 both here and in Tech. The do-while would run once anyway, but the
            // raised Tech.GesamtAnzahlU is what lets the 5-axis check below see a single rotation.
            sicherung = Tech.GesamtAnzahlU;

            if (sicherung == 0)
            { sicherung++; Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1; }

            ErrorCode = 0;

            Radius = Tech.Werkzeugdurchmesser / 2;

            // A BearbeitungsTyp of 6 sets the flag that is passed to the path computation. No
            // other value sets it.
            if (Tech.BearbeitungsTyp == 6)
                Tschruppen = true;
            else
                Tschruppen = false;

            ULFaktor = CalcULFaktor(Radius, Tech.FillULFaktor);
            // TauchfZust is the Z height used for every retract between depth steps and as the
            // height given to the stop block. ZNullpunktVersch receives it by ref and may change
            // it before use.
            TauchfZust = DAT.A.AktSichAbstand + Tech.Startwert;
            // SchabAbstZ is the first-step rapid target and the starting value of the helix
            // memory. Example: Startwert 0 and SichAbstand 20 give 2.
            SchabAbstZ = Tech.SichAbstand / 10 + Tech.Startwert;

            //Werkzeug
            WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

            //Spindel-Parameter
            SpindelChangeStart(Tech, true, writer);

            //Relais
            RelaisStatusAendern(Tech.RelaisVor, writer);

            //DINvor
            DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

            //Mindermengendos.
            MindermengendosierungStatusAendern(Tech.DosRelVor,
                Tech.DosierZeit, Tech.DWarteZeit, writer);

            //Eilgang
            ZEilgang(
                TauchfZust, ZAusspannposition, true, Tech.Achsentausch, writer);
            //Z-Nullpunktversch.
            ZNullpunktVersch(ref TauchfZust, Tech.ZNullpunktVersch, writer);

            // Roughing only. The contour is scaled and the path is computed once, outside the
            // rotation loop, so every rotation reuses the same TempList.
            if (!Tech.mitSchlichtgang)
            {

                // Aufmass Schruppen

                // Konturdaten mit Masstab versehen
                int k;
                // Scales the contour by DAT.A.Masstab, for example XA 10 with Masstab 2 becomes
                // 20. Elements of type 5 also carry a centre XM/YM, which must scale with them.
                // The writes go into the caller's array elements.
                for (k = 0; k < TempList.Length; k++)
                {
                    if (TempList[k].TeilBahn.Typ == 5) // Node und Kreis
                    {
                        TempList[k].TeilBahn.XA = TempList[k].TeilBahn.XA * DAT.A.Masstab;
                        TempList[k].TeilBahn.YA = TempList[k].TeilBahn.YA * DAT.A.Masstab;
                        TempList[k].TeilBahn.XM = TempList[k].TeilBahn.XM * DAT.A.Masstab;
                        TempList[k].TeilBahn.YM = TempList[k].TeilBahn.YM * DAT.A.Masstab;
                        TempList[k].TeilBahn.XE = TempList[k].TeilBahn.XE * DAT.A.Masstab;
                        TempList[k].TeilBahn.YE = TempList[k].TeilBahn.YE * DAT.A.Masstab;
                    }
                    else
                    {
                        TempList[k].TeilBahn.XA = TempList[k].TeilBahn.XA * DAT.A.Masstab;
                        TempList[k].TeilBahn.YA = TempList[k].TeilBahn.YA * DAT.A.Masstab;
                        TempList[k].TeilBahn.XE = TempList[k].TeilBahn.XE * DAT.A.Masstab;
                        TempList[k].TeilBahn.YE = TempList[k].TeilBahn.YE * DAT.A.Masstab;
                    }
                }

                // TempList is passed by ref, so the call can replace it with the computed path.
                // The fifth argument is false here, as in the finishing pass below. Only the
                // roughing pass of the finishing branch passes true.
                DllvorbereitenAufrufenTasche_Aufmass(ref TempList, Tech, Tschruppen, ULFaktor, false, ref ErrorCode);
                if (ErrorCode != 0) return;

                // P0 is the start of the first path element. It is the approach point on the first
                // depth step and the point returned to before each later step. An empty TempList
                // would fail here.
                P0.X = TempList[0].TeilBahn.XA;
                P0.Y = TempList[0].TeilBahn.YA;

                do
                {
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)//5-Achsen
                    {
                        // && binds tighter than ||. The U axis is rotated when there is a single
                        // rotation and the level differs from the last one, or whenever there are
                        // several rotations. Example: GesamtAnzahlU 1 with LastEbeneNr equal to
                        // EbeneNr writes no rotation.
                        if (Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr || Tech.GesamtAnzahlU > 1)
                        {
                            UAchseInWinkelstellung(
                                Tech.StartwinkelU + Winkeladdition, Tech.VorschubZ, writer);
                        }
                    }

                    //referenz-variable für Schnittumdrehung
                    sicherung--;
                    // Depth and helix memory restart at the top for every rotation, so each
                    // rotation cuts the full depth sequence again.
                    Tiefe = Tech.Startwert;
                    ZTEmerker = SchabAbstZ;

                    do
                    {
                        // Steps down by Zustellung, clamped at the final depth Startwert - Tiefe.
                        // Example: Startwert 0, Tiefe 5 and Zustellung 2 give -2, -4, then -5. The
                        // loop ends when Tiefe is within DAT.A.LimitCAM of -5.
                        Tiefe = Math.Max(Tech.Startwert - Tech.Tiefe, Tiefe - Tech.Zustellung);

                        //Anfahr- und Aus-(Weg)Punkt
                        if (Tiefe == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                        {
                            // The exact-equality test holds only on the first step. Only then
                            // are the start point, the manual stop and minimum-quantity
                            // lubrication written.
                            CamUtil.StartpunktInDatei(P0.X, P0.Y, Tech.Achsentausch, writer);
                            StopHandbedFraesen_Teilapparat_Nullpunkt(P0.X, P0.Y, TauchfZust, Tech, writer);
                            MindermengendosierungAktivieren(writer);
                        }
                        else
                            CamUtil.SchreibenInDatei(P0, P_aktuell, writer, false, Tech, false);

                        //Eilgang
                        if (Tiefe == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                            ZEilgang(SchabAbstZ, ZAusspannposition,
                                                                  false, Tech.Achsentausch, writer);
                        else
                            ZEilgang(Tiefe + Tech.Zustellung + Tech.SichAbstand / 10, ZAusspannposition,
                                                                  false, Tech.Achsentausch, writer);

                        //Tauchpunkt
                        if (Tech.HelixEintauchen == false)
                        {
                            // Before this, the rapid Z move targets SchabAbstZ on the first step.
                            // On later steps it targets the previous depth (Tiefe + Zustellung)
                            // plus SichAbstand/10, for example -4 + 2 + 1 = -1. Without helix, the
                            // plunge to Tiefe is written first and the path is then run at that
                            // depth.
                            CamUtil.SchreibeInDateiZZustellung(Tiefe, writer, Tech.VorschubZ, Tech.Vorschub,
                                              Tech.Tiefenregelung, Tech.Achsentausch, false);
                            Bahn_abfahren(TempList, ref P_aktuell, writer, TauchfZust, Tiefe, SchabAbstZ, Tech);
                        }
                        else//Helix
                        {
                            // Contours whose first element is not TaschenRohteilHelix still get a
                            // straight plunge. For a helix contour the first step writes no
                            // plunge, because ZTEmerker still equals SchabAbstZ. Later steps feed
                            // to the previous depth, and Bahn_abfahren receives that height as its
                            // last argument.
                            if (TempList[0].TeilBahn.Typ != TYP.TaschenRohteilHelix)
                                CamUtil.SchreibeInDateiZZustellung(Tiefe, writer, Tech.VorschubZ, Tech.Vorschub,
                                                  Tech.Tiefenregelung, Tech.Achsentausch, false);

                            else if (ZTEmerker != SchabAbstZ)
                                CamUtil.SchreibeInDateiZZustellung(ZTEmerker, writer, Tech.VorschubZ, Tech.Vorschub,
                                                  Tech.Tiefenregelung, Tech.Achsentausch, false);

                            Bahn_abfahren(TempList, ref P_aktuell, writer, TauchfZust, Tiefe, SchabAbstZ, Tech, ZTEmerker);

                            // The depth just cut becomes the helix start height for the next step.
                            // Without this, every step would start from SchabAbstZ.
                            ZTEmerker = Tiefe;//Helixpunkt merken
                        }

                        // Every depth step ends by switching depth control off and rapiding to
                        // TauchfZust. The next step therefore always starts from the retract
                        // height.
                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        ZEilgang(TauchfZust, ZAusspannposition,
                                                              false, Tech.Achsentausch, writer);

                    } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - Tiefe) > DAT.A.LimitCAM);

                    //Nächste Umdrehung
                    Winkeladdition += Tech.WinkelVersatzU;

                    // Lubrication is switched off after each rotation. It is switched on again
                    // only in the first-step block of the next rotation's depth loop.
                    MindermengendosierungDeaktivieren(writer);
                } while (sicherung > 0);
            }
            else
            {
                // Aufmass Schruppen/Schlichten
                do
                {
                    // Roughing with finishing. For every rotation, the roughing pass and then the
                    // finishing pass each start from a fresh copy of the unscaled contour.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)//5-Achsen
                    {
                        if (Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr || Tech.GesamtAnzahlU > 1)
                        {
                            UAchseInWinkelstellung(
                                Tech.StartwinkelU + Winkeladdition, Tech.VorschubZ, writer);
                        }
                    }

                    //Daten frisch kopieren
                    sicherung--;   //referenz-variable für Schnittumdrehung
                    // The marker lines are plain comment lines in the output and are written only
                    // when DAT.A.EwigUpdate is set.
                    if (DAT.A.EwigUpdate) writer.WriteLine(";Beginn Schruppen Tasche");

                    // Tech2 is assigned back to Tech, and the working contour is rebuilt from
                    // TempList2. Scaling must follow every rebuild, because the copy is unscaled.
                    Tech = Tech2;
                    TempList = (BahnTyp[])MachTiefeKopie(TempList2);

                    // Konturdaten mit Masstab versehen
                    int k;
                    for (k = 0; k < TempList.Length; k++)
                    {
                        if (TempList[k].TeilBahn.Typ == 5)  // Node und Kreis
                        {
                            TempList[k].TeilBahn.XA = TempList[k].TeilBahn.XA * DAT.A.Masstab;
                            TempList[k].TeilBahn.YA = TempList[k].TeilBahn.YA * DAT.A.Masstab;
                            TempList[k].TeilBahn.XM = TempList[k].TeilBahn.XM * DAT.A.Masstab;
                            TempList[k].TeilBahn.YM = TempList[k].TeilBahn.YM * DAT.A.Masstab;
                            TempList[k].TeilBahn.XE = TempList[k].TeilBahn.XE * DAT.A.Masstab;
                            TempList[k].TeilBahn.YE = TempList[k].TeilBahn.YE * DAT.A.Masstab;
                        }
                        else
                        {
                            TempList[k].TeilBahn.XA = TempList[k].TeilBahn.XA * DAT.A.Masstab;
                            TempList[k].TeilBahn.YA = TempList[k].TeilBahn.YA * DAT.A.Masstab;
                            TempList[k].TeilBahn.XE = TempList[k].TeilBahn.XE * DAT.A.Masstab;
                            TempList[k].TeilBahn.YE = TempList[k].TeilBahn.YE * DAT.A.Masstab;
                        }
                    }

                    //Aufmass
                    Tech.Tiefe = Tech.Tiefe - Tech.SchlichtenAufmass;
                    // Before this call, Tech.Tiefe was reduced by the allowance, so roughing stops
                    // short of the final depth. Example: Tiefe 5 and SchlichtenAufmass 0.2 give
                    // 4.8. The fifth argument true marks this path computation as the allowance
                    // pass.
                    DllvorbereitenAufrufenTasche_Aufmass(ref TempList, Tech, Tschruppen, ULFaktor, true, ref ErrorCode);
                    if (ErrorCode != 0) return;

                    P0.X = TempList[0].TeilBahn.XA;
                    P0.Y = TempList[0].TeilBahn.YA;

                    // The roughing depth loop uses the same first-step tests, rapid heights and
                    // helix handling as the roughing-only branch.
                    Tiefe = Tech.Startwert;
                    ZTEmerker = SchabAbstZ;
                    do
                    {
                        Tiefe = Math.Max(Tech.Startwert - Tech.Tiefe, Tiefe - Tech.Zustellung);

                        //Anfahr- und Aus-(Weg)Punkt
                        if (Tiefe == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                        {
                            CamUtil.StartpunktInDatei(P0.X, P0.Y, Tech.Achsentausch, writer);
                            StopHandbedFraesen_Teilapparat_Nullpunkt(P0.X, P0.Y, TauchfZust, Tech, writer);
                            MindermengendosierungAktivieren(writer);
                        }
                        else
                            CamUtil.SchreibenInDatei(P0, P_aktuell, writer, false, Tech, false);


                        //Eilgang
                        if (Tiefe == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                            ZEilgang(SchabAbstZ, ZAusspannposition, false,
                                                               Tech.Achsentausch, writer);
                        else
                            ZEilgang(Tiefe + Tech.Zustellung + Tech.SichAbstand / 10, ZAusspannposition, false,
                                                               Tech.Achsentausch, writer);

                        //Tauchpunkt
                        if (Tech.HelixEintauchen == false)
                        {
                            CamUtil.SchreibeInDateiZZustellung(Tiefe, writer, Tech.VorschubZ, Tech.Vorschub,
                                              Tech.Tiefenregelung, Tech.Achsentausch, false);
                            Bahn_abfahren(TempList, ref P_aktuell, writer, TauchfZust, Tiefe, SchabAbstZ, Tech);
                        }
                        else//Helix
                        {
                            if (TempList[0].TeilBahn.Typ != TYP.TaschenRohteilHelix)
                                CamUtil.SchreibeInDateiZZustellung(Tiefe, writer, Tech.VorschubZ,
                                              Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);

                            else if (ZTEmerker != SchabAbstZ)
                                CamUtil.SchreibeInDateiZZustellung(ZTEmerker, writer, Tech.VorschubZ,
                                              Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);

                            Bahn_abfahren(TempList, ref P_aktuell, writer, TauchfZust, Tiefe, SchabAbstZ, Tech, ZTEmerker);

                            ZTEmerker = Tiefe;//Helixpunkt merken
                        }

                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        ZEilgang(TauchfZust, ZAusspannposition, false,
                                                           Tech.Achsentausch, writer);

                    } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - Tiefe) > DAT.A.LimitCAM);
                    if (DAT.A.EwigUpdate) writer.WriteLine(";Ende Schruppen Tasche");


                    // Schlichten
                    if (DAT.A.EwigUpdate) writer.WriteLine(";Beginn Schlichten Tasche");                    
                    // Tech2 is assigned to Tech again, and the contour is rebuilt and rescaled for
                    // the finishing pass.
                    Tech = Tech2;
                    TempList = (BahnTyp[])MachTiefeKopie(TempList2);

                    // Konturdaten mit Masstab versehen
                    int l;
                    for (l= 0;l< TempList.Length;l++)
                    {
                        if (TempList[l].TeilBahn.Typ == 5)  // Node und Kreis
                        {
                            TempList[l].TeilBahn.XA = TempList[l].TeilBahn.XA * DAT.A.Masstab;
                            TempList[l].TeilBahn.YA = TempList[l].TeilBahn.YA * DAT.A.Masstab;
                            TempList[l].TeilBahn.XM = TempList[l].TeilBahn.XM * DAT.A.Masstab;
                            TempList[l].TeilBahn.YM = TempList[l].TeilBahn.YM * DAT.A.Masstab;
                            TempList[l].TeilBahn.XE = TempList[l].TeilBahn.XE * DAT.A.Masstab;
                            TempList[l].TeilBahn.YE = TempList[l].TeilBahn.YE * DAT.A.Masstab;
                        }
                        else
                        {
                            TempList[l].TeilBahn.XA = TempList[l].TeilBahn.XA * DAT.A.Masstab;
                            TempList[l].TeilBahn.YA = TempList[l].TeilBahn.YA * DAT.A.Masstab;
                            TempList[l].TeilBahn.XE = TempList[l].TeilBahn.XE * DAT.A.Masstab;
                            TempList[l].TeilBahn.YE = TempList[l].TeilBahn.YE * DAT.A.Masstab;
                        }
                    }

                    // The finishing path is computed with the fifth argument false, and P0 is
                    // taken from its first element again.
                    DllvorbereitenAufrufenTasche_Aufmass(ref TempList, Tech, Tschruppen, ULFaktor, false, ref ErrorCode);
                    if (ErrorCode != 0) return;

                    P0.X = TempList[0].TeilBahn.XA;
                    P0.Y = TempList[0].TeilBahn.YA;

                    // Only the helix memory is reset here before the finishing depth loop.
                    ZTEmerker = SchabAbstZ;
                    do
                    {
                        Tiefe = Math.Max(Tech.Startwert - Tech.Tiefe , Tiefe - Tech.Zustellung);

                        //Anfahr- und Aus-(Weg)Punkt
                        if (Tiefe == Tech.Startwert - Tech.Zustellung)
                        {

                            CamUtil.StartpunktInDatei(P0.X, P0.Y, Tech.Achsentausch, writer);
                            StopHandbedFraesen_Teilapparat_Nullpunkt(P0.X, P0.Y, TauchfZust, Tech, writer);
                            MindermengendosierungAktivieren(writer);
                        }
                        else
                            CamUtil.SchreibenInDatei(P0, P_aktuell, writer, false, Tech, false);

                        //Eilgang
                        if (Tiefe == Tech.Startwert - Tech.Zustellung)
                            ZEilgang(SchabAbstZ, ZAusspannposition, false,
                                                               Tech.Achsentausch, writer);
                        else
                            ZEilgang(Tiefe + Tech.Zustellung + Tech.SichAbstand / 10, ZAusspannposition, false,
                                                               Tech.Achsentausch, writer);

                        //Tauchpunkt
                        if (Tech.HelixEintauchen == false)
                        {
                            // The straight-plunge finishing branch calls Bahn_abfahren with a
                            // trailing true. The roughing passes omit that argument.
                            CamUtil.SchreibeInDateiZZustellung(Tiefe, writer, Tech.VorschubZ, Tech.Vorschub,
                                              Tech.Tiefenregelung, Tech.Achsentausch, false);
                            //Bahn ausgeben
                            Bahn_abfahren(TempList, ref P_aktuell, writer, TauchfZust, Tiefe, SchabAbstZ, Tech, true);
                        }
                        else//Helix
                        {
                            if (TempList[0].TeilBahn.Typ != TYP.TaschenRohteilHelix)
                                CamUtil.SchreibeInDateiZZustellung(Tiefe, writer, Tech.VorschubZ,
                                              Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);

                            else if (ZTEmerker != SchabAbstZ)
                                CamUtil.SchreibeInDateiZZustellung(ZTEmerker, writer, Tech.VorschubZ,
                                              Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);

                            Bahn_abfahren(TempList, ref P_aktuell, writer, TauchfZust, Tiefe, SchabAbstZ, Tech, ZTEmerker);

                            ZTEmerker = Tiefe;//Helixpunkt merken
                        }

                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        ZEilgang(TauchfZust, ZAusspannposition, false,
                                                           Tech.Achsentausch, writer);

                    } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - Tiefe) > DAT.A.LimitCAM);

                    if (DAT.A.EwigUpdate) writer.WriteLine(";Ende Schlichten Tasche");
                    
                    //Nächste Umdrehung
                    Winkeladdition += Tech.WinkelVersatzU;

                    // Lubrication off and the U angle advance happen once per rotation, after
                    // finishing, not between the roughing and finishing passes.
                    MindermengendosierungDeaktivieren(writer);

                } while (sicherung > 0);
            }

            //Relais
            RelaisStatusAendern(Tech.RelaisNach, writer);

            //DINnach
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);

            //Z-Nullpunkt zurücksetzen
            ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
        }

        /// <summary>
        /// Parting or grooving on a lathe. X words are written as twice the value held, for example
        /// SichAbDreh 30 becomes X60. In this method P0.X holds the Z target and P0.Y the value
        /// whose double goes into X. The cut is written as one G85 cycle line or as explicit moves,
        /// depending on DAT.A.MitZyklen.
        /// </summary>
        public static void EinAbstechen(TECHNOLOGIE Tech, CAD_DATEN ZTeil, double SichAbDreh,
                                        StreamWriter writer, ref int ErrorCode)
        {
            PUNKT P0 = new PUNKT();
            PUNKT P_aktuell = new PUNKT();
            int TastRichtung = 0;
            double Start = 0;

            #region Abstechen_Grundplausi
            // Both checks return before anything is written. 352 means a feed is not positive, and
            // 129 means the infeed is not positive.
            if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0)
            {
                ErrorCode = 352;
                return;
            }

            if (Tech.Zustellung <= 0)
            {
                ErrorCode = 129;
                return;
            }
            #endregion

            //Werkzeug
            WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

            //Spindel-Parameter
            SpindelChangeStart(Tech, true, writer);

            //Relais
            RelaisStatusAendern(Tech.RelaisVor, writer);

            //DINvor
            DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

            //Mindermengendos.
            MindermengendosierungStatusAendern(Tech.DosRelVor,
                Tech.DosierZeit, Tech.DWarteZeit, writer);

            // Eilgang Z
            writer.WriteLine("G00 Z" + KOSY_UTILS.StringUtils.DoubleInString(Tech.SichAbstandZ));
            // The opening rapids go to the Z clearance first and then to the X clearance.
            P0.Z = Tech.SichAbstandZ;

            // Eilgang X
            P0.X = SichAbDreh * 2;
            P0.Y = 0;
            writer.WriteLine("G00 X" + KOSY_UTILS.StringUtils.DoubleInString(SichAbDreh * 2));
            P_aktuell = P0;

            // The stop block, if due, runs at the clearance point and writes its own return moves
            // there.
            StopHandbedDrehen(SichAbDreh * 2, Tech.SichAbstandZ, Tech, writer);

            // Eilgang Y
            if (ZTeil.Rechteck.P1.X < ZTeil.Rechteck.P2.X)
                P0.X = ZTeil.Rechteck.P1.X + (ZTeil.Rechteck.Laenge / 2);
            else
                P0.X = ZTeil.Rechteck.P2.X + (ZTeil.Rechteck.Laenge / 2);
            

            // The Z target is the smaller rectangle X plus half of Rechteck.Laenge. Example:
            // smaller X 10 and Laenge 20 give Z20.
            P0.Y = 0;
            writer.WriteLine("G00 Z" + KOSY_UTILS.StringUtils.DoubleInString(P0.X));
            P_aktuell = P0;

            // Eilgang Z
            if (ZTeil.Rechteck.P1.Y < ZTeil.Rechteck.P2.Y)
                P0.Y = ZTeil.Rechteck.P2.Y;
            else
                P0.Y = ZTeil.Rechteck.P1.Y;

            // The approach sits above the larger rectangle Y by SichAbstand/10 or MinRueckZug,
            // whichever is greater. Example: Y 25, SichAbstand 20 and MinRueckZug 1 give 27,
            // written as X54.
            P0.Y += Math.Max(Tech.SichAbstand / 10, MinRueckZug);

            writer.WriteLine("G00 X" + KOSY_UTILS.StringUtils.DoubleInString(P0.Y * 2));
            P_aktuell = P0;

            // A Bearbeitungsrichtung of 6 gives TastRichtung 0, and any other value gives 1. This
            // value becomes the L word of G85 or is passed to AbstechenCAM.
            if (Tech.Bearbeitungsrichtung == 6) TastRichtung = 0; else TastRichtung = 1;

            // Start is the smaller rectangle Y. It is the cut target, written doubled as the G85 X
            // word.
            if (ZTeil.Rechteck.P1.Y < ZTeil.Rechteck.P2.Y)
                Start = ZTeil.Rechteck.P1.Y;
            else
                Start = ZTeil.Rechteck.P2.Y;

            // Lubrication is activated on both paths. ErrorCode from AbstechenCAM is assigned
            // through out, but it is not checked here: the retract and closing blocks are still
            // written.
            if (DAT.A.MitZyklen)
            {                
                MindermengendosierungAktivieren(writer);
                // G85 words: X is twice Start, Z is the rectangle length, D the infeed, Q the
                // Rueckstellmass, H the undivided SichAbstand (unlike the approach, which uses
                // SichAbstand/10), L the TastRichtung, F the Z feed and K the tool diameter.
                writer.WriteLine("G85 X" + KOSY_UTILS.StringUtils.DoubleInString(Start * 2) +
                                 " Z" + KOSY_UTILS.StringUtils.DoubleInString(ZTeil.Rechteck.Laenge) +
                                 " D" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Zustellung) +
                                 " Q" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Rueckstellmass) +
                                 " H" + KOSY_UTILS.StringUtils.DoubleInString(Tech.SichAbstand) +
                                 " L" + KOSY_UTILS.StringUtils.DoubleInString(TastRichtung) +
                                 " F" + KOSY_UTILS.StringUtils.DoubleInString(Tech.VorschubZ) +
                                 " K" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Werkzeugdurchmesser));
            }
            else
            {                
                MindermengendosierungAktivieren(writer);

                // Abstechen
                AbstechenCAM(ref P_aktuell, Tech, ZTeil, TastRichtung, Start, 50, writer, out ErrorCode); 
            }
            
            // Eilgang X
            P0.X = SichAbDreh * 2;
            P0.Y = 0;
            // The retract goes to the X clearance only. Z stays where the cut left it.
            writer.WriteLine("G00 X" + KOSY_UTILS.StringUtils.DoubleInString(SichAbDreh * 2));
            P_aktuell = P0;

            MindermengendosierungDeaktivieren(writer);

            //Relais
            RelaisStatusAendern(Tech.RelaisNach, writer);

            //DINnach
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
        }

        // Perfect 5.3/5.4
        //=============================================
        private static void StopHandbedFraesen_Teilapparat_Nullpunkt(double X, double Y, double Sicherheitsabstand,
                                                                TECHNOLOGIE Tech, StreamWriter writer)
        {
            // Runs only when Tech.STOPHandb is set and the flag for this file, group and level is
            // still false. Setting the flag makes later calls for the same group and level write
            // nothing. The block writes M05, absolute mode and the start point, then resets the
            // DAT.A caches the same way WZWechselGenerieren does. It then restarts spindle,
            // relays, DIN checks and lubrication.
            if (Tech.STOPHandb)
            {
                if (DAT.A.CAD_Groups_StopHandb[DAT.A.FileNr][Tech.Group, Tech.EbeneNr] == false)
                {
                    MindermengendosierungDeaktivieren(writer);
                    writer.WriteLine("M05");

                    DAT.A.CAD_Groups_StopHandb[DAT.A.FileNr][Tech.Group, Tech.EbeneNr] = true;

                    writer.WriteLine("G90");
                    CamUtil.StartpunktInDatei(X, Y, Tech.Achsentausch, writer);
                    DAT.A.RelaisWort = 0xFF;
                    DAT.A.DoutWort = 0xFF;
                    DAT.A.DoutWortAchsen = 0xFF;
                    DAT.A.CAMSpeedCurrent = 0;
                    DAT.A.DosierRelais = 0xFF;
                    DAT.A.MainSpindleLastRPM = 0;

                    SpindelChangeStart(Tech, true, writer);
                    RelaisStatusAendern(Tech.RelaisVor, writer);


                    DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                    DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                    // Here the lubrication timing comes from DAT.A.DosierZeit and DAT.A.WarteZeit.
                    // The operation start uses Tech.DosierZeit and Tech.DWarteZeit instead.
                    MindermengendosierungStatusAendern(Tech.DosRelVor, DAT.A.DosierZeit, DAT.A.WarteZeit, writer);
                    MindermengendosierungAktivieren(writer);

                    // The closing rapid goes to the height passed in, which is TauchfZust in the
                    // pocket method, so the next step's moves start from there.
                    writer.WriteLine("G00 Z" + KOSY_UTILS.StringUtils.DoubleInString(Sicherheitsabstand));
                }
            }
        }

        /// <summary>
        /// Lathe form of the manual stop. The spindle, relays, DIN checks and lubrication are
        /// written again. The once-per-group/level flag works as in the
        /// milling form.
        /// </summary>
        private static void StopHandbedDrehen(double X, double Z, TECHNOLOGIE Tech, StreamWriter writer)
        {
            if (Tech.STOPHandb)
            {
                if (DAT.A.CAD_Groups_StopHandb[DAT.A.FileNr][Tech.Group, Tech.EbeneNr] == false)
                {
                    MindermengendosierungDeaktivieren(writer);
                    writer.WriteLine("M05");

                    DAT.A.CAD_Groups_StopHandb[DAT.A.FileNr][Tech.Group, Tech.EbeneNr] = true;

                    writer.WriteLine("G90");
                    writer.WriteLine("G00 X" + KOSY_UTILS.StringUtils.DoubleInString(X));
                    writer.WriteLine("G00 Z" + KOSY_UTILS.StringUtils.DoubleInString(Z));
                    // Unlike the milling form, this version writes X and Z as two separate rapids,
                    // leaves DAT.A.DoutWortAchsen unchanged, and ends without a Z rapid.
                    DAT.A.RelaisWort = 0xFF;
                    DAT.A.DoutWort = 0xFF;
                    DAT.A.CAMSpeedCurrent = 0;
                    DAT.A.DosierRelais = 0xFF;
                    DAT.A.MainSpindleLastRPM = 0;

                    SpindelChangeStart(Tech, true, writer);
                    RelaisStatusAendern(Tech.RelaisVor, writer);
                    DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                    DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                    MindermengendosierungStatusAendern(Tech.DosRelVor, DAT.A.DosierZeit, DAT.A.WarteZeit, writer);
                    MindermengendosierungAktivieren(writer);
                }
            }
        }

        //=============================================

        /// <summary>
        /// Schreibt Tool Neu
        /// </summary>
        /// <param name="ToolNr"></param>
        /// <param name="Tech"></param>
        /// <param name="writer"></param>
        public static void WZWechselGenerieren(int ToolNr, TECHNOLOGIE Tech, StreamWriter writer)
        {
            // Returns without output unless at least one of CheckWzKorrErw_aktiv, CheckWzWechsel
            // or CheckWzKorrEinf_aktiv is set.
            if (!DAT.A.CheckWzKorrErw_aktiv)
            {
                if (!DAT.A.CheckWzWechsel)
                {
                    if (!DAT.A.CheckWzKorrEinf_aktiv) return;
                }
            }

            // Writes nothing when ToolNr is 0 or negative, or equals DAT.A.CAMWZNr. Repeated calls
            // with the tool already loaded therefore change no state.
            if (ToolNr > 0 && ToolNr != DAT.A.CAMWZNr)
            {
                // The BAE-stop macro replaces the unit-specific shutdown only when it is active
                // and NCCADVERSION is 1 or above 2.
                if (DAT.A.MakroManager.BAEstopActive &&
                    (DAT.A.NCCADVERSION == 1 || DAT.A.NCCADVERSION > 2))
                {
                    // BAE-Stop
                    BAEmakro_BAEstop(writer);
                    DAT.A.MainSpindleLastRPM = 0;
                }
                else
                {                    
                    // The shutdown depends on Bearbeitungseinheit. Units 0 and 1 write a
                    // spindle-off word, and unit 2 writes M10 O6.0 and sets bit 0x20 in
                    // RelaisWort. Units above 2 write speed 0 and a relay word, and a negative
                    // unit writes no shutdown at all.
                    if (Tech.Bearbeitungseinheit == 0 || Tech.Bearbeitungseinheit == 1)
                    {
                        // Spindel aus
                        writer.WriteLine("M02 C0");
                        DAT.A.MainSpindleLastRPM = 0;
                    }
                    else if (Tech.Bearbeitungseinheit == 2)
                    {
                        // Kühlung aus
                        writer.WriteLine("M10 O6.0"); DAT.A.RelaisWort |= 0x20;
                    }
                    else if (Tech.Bearbeitungseinheit > 2)
                    {
                        // Only unit 10 writes the extra M75 R1.0 before the speed-0 word.
                        if (Tech.Bearbeitungseinheit == 10)
                        {
                            // Drehzahlbereich 0
                            writer.WriteLine("M75 R1.0");
                        }

                        // Drehzahl 0 setzen
                        writer.WriteLine("M25 U" + KOSY_UTILS.StringUtils.DoubleInString(0));
                        DAT.A.MainSpindleLastRPM = 0;

                        // Kühlung aus (M10 O2.0 oder O6.0 !!)
                        if (DAT.A.OEMmajNccad == 2 || DAT.A.OEMmajNccad == 1)
                        {
                            writer.WriteLine("M10 O6.0"); DAT.A.RelaisWort |= 0x20;
                            if (DAT.A.IsDrehBank)
                            {
                                // On a lathe, O2.0 and O1.0 are written only when their bits in
                                // RelaisWort are clear. RelaisWort is not updated for them here.
                                if ((DAT.A.RelaisWort & 2) != 2) writer.WriteLine("M10 O2.0");
                                if ((DAT.A.RelaisWort & 1) != 1) writer.WriteLine("M10 O1.0");
                            }
                        }
                        else // normal
                        { writer.WriteLine("M10 O2.0"); DAT.A.RelaisWort |= 0x2; }
                    }
                }

                //Mindermengendosierung aus
                MindermengendosierungDeaktivieren(writer);   

                // The tool word uses the magazine position only when the machine is not a lathe,
                // DevFlagMagPos is set, one of the two correction flags is set and CheckWzWechsel
                // is set. Every other case writes ToolNr. The magazine path indexes ToolsPos by
                // ToolNr.
                if (DAT.A.IsDrehBank == false)
                {
                    if (DAT.A.DevFlagMagPos == true)   // Mag-Pos gefunden-Flag gesetzt
                    {
                        if (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzKorrEinf_aktiv)
                        {
                            if (DAT.A.CheckWzWechsel)
                                writer.WriteLine("M06 T" + DAT.A.ToolsPos[ToolNr].MagazinPos.ToString());
                            else
                                writer.WriteLine("M06 T" + Convert.ToString(ToolNr));
                        }
                        else
                            writer.WriteLine("M06 T" + Convert.ToString(ToolNr));
                    }
                    else  // Mag-Pos NICHT gefunden, geht von Werkzeugnummer im Maschinenformat aus
                        writer.WriteLine("M06 T" + Convert.ToString(ToolNr));
                }
                else
                    writer.WriteLine("M06 T" + Convert.ToString(ToolNr));

                // Neue Startparameter setzen
                DAT.A.CAMSchreibeF = true;      //Drehzahlen und Vorschübe aktualisieren
                // Storing the new number makes the next call with the same tool a no-op. The
                // resets that follow apply only after a real tool change.
                DAT.A.CAMWZNr = ToolNr;
                DAT.A.RelaisWort = 0xFF;        // Defaulteinstellung! wg. Kühlung-AUS bei WZ-Wechsel
                                                // Relais wird eh im Programmkopfsegment ausgeschaltet!
                DAT.A.DoutWort = 0xFF;          // Defaulteinstellung! wg. Achsenfreigabe-AUS bei WZ-Wechsel
                DAT.A.DoutWortAchsen = 0xFF;    // Defaulteinstellung! wg. Achsenfreigabe-AUS bei WZ-Wechsel
                DAT.A.CAMSpeedCurrent = 0;      // CAMSpeedCurrent auf 0 zurücksetzen, um die Drehzahl neu schreiben zu lassen!
                DAT.A.DosierRelais = 0xFF;     //Defaulteinstellung! wg. Mindermengendosierungsrelais-AUS bei WZ-Wechsel(BEA!)
                DAT.A.MainSpindleLastRPM = 0;   // MainSpindleLastRPM auf 0 zurücksetzen, um die
                //Drehzahl neu schreiben zu lassen!
            }
        }

        /// <summary>
        /// Pecked drilling along Z at X0 on a lathe. After the validation and the common opening,
        /// the tool rapids to the clearance, moves to the axis, and pecks from the larger line X
        /// toward the smaller. It then retracts to Z clearance and X clearance. Unlike the parting
        /// method, this method writes no closing relay or DIN blocks.
        /// </summary>
        public static void Bohren(TECHNOLOGIE Tech, CAD_DATEN ZTeil, double SichAbDreh,
                                  StreamWriter writer, ref int ErrorCode)
        {
            PUNKT P0 = new PUNKT();
            PUNKT P_aktuell = new PUNKT();
            double SichAbstandZ;
            double BohrLaenge;
            double SPitze;
            double Bohrstart;
            double Zust = 0;
            double RueckMass = 0;

            // Same checks and codes as the parting method. They return before any output, and a
            // positive Zustellung also guarantees that the peck loop ends.
            if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0)
            {
                ErrorCode = 352;
                return;
            }

            if (Tech.Zustellung <= 0)
            {
                ErrorCode = 129;
                return;
            }

            //Werkzeug
            WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

            //Spindel-Parameter
            SpindelChangeStart(Tech, true, writer);

            //Relais
            RelaisStatusAendern(Tech.RelaisVor, writer);

            //DINvor
            DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

            //Mindermengendos.
            MindermengendosierungStatusAendern(Tech.DosRelVor,
                Tech.DosierZeit, Tech.DWarteZeit, writer);

            // Eilgang Z
            P0.Z = Tech.SichAbstandZ;
            writer.WriteLine("G00 Z" + KOSY_UTILS.StringUtils.DoubleInString(P0.Z));
            P_aktuell = P0;

            // Eilgang X
            P0.X = SichAbDreh * 2;
            writer.WriteLine("G00 X" + KOSY_UTILS.StringUtils.DoubleInString(SichAbDreh * 2));
            P_aktuell = P0;

            // As in the parting method, the stop block runs at the clearance point before the move
            // to the axis.
            StopHandbedDrehen(SichAbDreh * 2, Tech.SichAbstandZ, Tech, writer);

            // Eilgang X
            P0.X = 0;
            // Moves to X0, the drilling axis. The following moves all keep X at 0.
            CamUtil.SchreibenInDatei(P0, P_aktuell, writer, false, Tech, true);
            P_aktuell = P0;

            SichAbstandZ = Tech.SichAbstandZ;     //Abstand (Z) vom Planflächenende
            // SPitze is the gap kept above the material before each feed, SichAbstand/10 or
            // MinRueckZug, whichever is greater.
            SPitze = Math.Max(Tech.SichAbstand / 10, MinRueckZug);            //Spitzenabst.

            // erwarteter Endpunkt und Startpunkt
            if (ZTeil.Gerade.P1.X < ZTeil.Gerade.P2.X)
            {
                // BohrLaenge starts at the larger line X and Bohrstart is the smaller. The loop
                // below moves BohrLaenge down toward Bohrstart, so drilling runs from the larger X
                // to the smaller.
                BohrLaenge = ZTeil.Gerade.P2.X;     //Endpunkt
                Bohrstart = ZTeil.Gerade.P1.X;      //Startpunkt
            }
            else
            {
                BohrLaenge = ZTeil.Gerade.P1.X;
                Bohrstart = ZTeil.Gerade.P2.X;
            }
            Zust = Tech.Zustellung;
            RueckMass = Tech.Rueckstellmass;

            //Eilgang bis Z=Sicherheitsabstand von der Stirn
            P0.Z = SichAbstandZ;
            P0.X = 0;
            CamUtil.SchreibenInDatei(P0, P_aktuell, writer, false, Tech, true);
            P_aktuell = P0;

            //Eilgang in Bohrloch-Achse Z=Laenge+Spitzenabstand
            P0.Z = BohrLaenge + SPitze;
            // Rapid to just above the first cut position: the larger X plus SPitze. Example:
            // larger X 10 and SPitze 1 give Z11.
            P0.X = 0;
            CamUtil.SchreibenInDatei(P0, P_aktuell, writer, false, Tech, true);
            P_aktuell = P0;

            //Bohrvorschub bis zur gewünschten Bohrtiefe (Länge)
            MindermengendosierungAktivieren(writer);

            do            {

                // Each peck goes Zust deeper, clamped at Bohrstart. Example: X from 0 to 10 with
                // Zust 4 gives Z6, Z2, then Z0. The loop ends when Bohrstart is reached.
                BohrLaenge = Math.Max(Bohrstart, BohrLaenge - Zust);

                //Bohrendpunkt
                P0.Z = BohrLaenge;
                P0.X = 0;
                // The only move in this method written with the fourth argument true. Every
                // positioning and retract move passes false.
                CamUtil.SchreibenInDatei(P0, P_aktuell, writer, true, Tech, true);
                P_aktuell = P0;

                //ggf. Rückstellmass anwenden
                if (RueckMass > 0 && BohrLaenge > Bohrstart)
                {
                    P0.Z = BohrLaenge + RueckMass;
                    P0.X = 0;
                    CamUtil.SchreibenInDatei(P0, P_aktuell, writer, false, Tech, true);
                    P_aktuell = P0;

                    P0.Z = BohrLaenge + SPitze;
                    P0.X = 0;
                    CamUtil.SchreibenInDatei(P0, P_aktuell, writer, false, Tech, true);
                    P_aktuell = P0;
                }

            } while (BohrLaenge > Bohrstart);

            // Lubrication covers only the peck loop. It is switched off before the retracts.
            MindermengendosierungDeaktivieren(writer);

            //Eilgang zurück Z='Sicherheitsabstand von der Stirn'
            P0.Z = SichAbstandZ;
            P0.X = 0;
            CamUtil.SchreibenInDatei(P0, P_aktuell, writer, false, Tech, true);
            P_aktuell = P0;

            // zurück x Drehen
            P0.X = SichAbDreh * 2;
            // The final retract writes X as twice SichAbDreh, matching the opening clearance move.
            writer.WriteLine("G00 X" + KOSY_UTILS.StringUtils.DoubleInString(SichAbDreh * 2));
            P_aktuell = P0;
        }
    }    //end of class CAM
}        //end of namespace CM_M
