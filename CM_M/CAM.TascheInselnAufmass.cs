/*
 * Generates NC program text for a pocket with islands, a thread cut with the U axis, a list of
 * path elements at one depth and an oblong slot outline, writing each line to the given
 * StreamWriter. TascheMitInseln_Aufmass writes the tool and machine start block. For each U-angle
 * pass it then steps down level by level and hands the path list to Bahn_abfahren at every level.
 * With a finishing pass it first roughs to depth minus the allowance, then rebuilds the path and
 * finishes to full depth. ZNullpunktVersch and ZNullpunktZuruecksetzen work as a pair on the
 * shared DAT.A.AktSichAbstand, so every call of the first needs the second with the same offset.
 */
using System;
using System.IO;
using MAGL;
using System.Windows.Forms;

namespace CM_M
{
    public partial class CAM
    {

        #region Public Funktionen

        /// <summary>
        /// Writes the whole NC block for a pocket with islands: checks, tool and machine start
        /// codes, the cutting passes, then the closing output codes. ErrorCode becomes 352 for a
        /// non-positive feed or infeed; otherwise it holds what FillFlaecheInselN leaves, and any
        /// non-OK value ends the method early, so the closing relay, output and zero-offset lines
        /// are then not written.
        /// </summary>
        public static void TascheMitInseln_Aufmass(STRUDAT.Strukturen.TECHNOLOGIE Tech, STRUDAT.Strukturen.BahnTyp[] TempBahnListTascheInsel,
            StreamWriter writer, Double ZAusspannposition, ref int ErrorCode)
        {
            // True only for the MTA machining type; it is passed on to FillFlaecheInselN.
            bool iConturcache = false;
            Double z, Stepdown, z2;
            // PE holds the start point of the path; PArc receives, by ref from Bahn_abfahren, the
            // end point of the last line or arc written at a level.
            STRUDAT.Strukturen.PUNKT PE = new STRUDAT.Strukturen.PUNKT();
            STRUDAT.Strukturen.PUNKT PArc = new STRUDAT.Strukturen.PUNKT();
            // Accumulated U-angle offset, added to StartwinkelU at each pass.
            Double Winkel = 0;
            int i = 0;
            // Depth the helix last reached. It is reset to the approach height z at the start of
            // each pass, so the first helix level needs no separate straight feed.
            Double LastZHelix = (Double)0;

            // A zero infeed would leave z2 unchanged in the step-down loops below, so they could
            // never finish. Non-positive feeds are rejected with the same code 352 before anything
            // is written.
            if ((Tech.Vorschub <= 0) || (Tech.VorschubZ <= 0) || (Tech.Zustellung <= 0))
            {
                // Nothing has been written yet, so the stream stays unchanged on this error.
                ErrorCode = 352;
                return;
            }

            // Snapshots taken before any change. The finishing branch restores Tech and the path
            // list from them before its roughing and its finishing run, because FillFlaecheInselN
            // gets the list by ref and may replace it.
            STRUDAT.Strukturen.TECHNOLOGIE SaveTech = Tech;
            STRUDAT.Strukturen.BahnTyp[] SaveTempBahnList = (STRUDAT.Strukturen.BahnTyp[])MachTiefeKopie(TempBahnListTascheInsel);

            // jeweils U-Anzahl + 1 !!!
            i = Tech.GesamtAnzahlU;
            // i counts the remaining U-angle passes; a count of zero is treated as one pass, so
            // the outer do-while runs once and i goes from 1 to 0.
            if (i == 0)
            {
                i++;
                Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
            }

            if (Tech.BearbeitungsTyp == STYP.MTA)
            { iConturcache = true; }
            else
            { iConturcache = false; }

            // Stepdown is the retract height, the current safety distance plus the start value. z
            // is the approach height, a tenth of the safety distance above the start: SichAbstand
            // 20 and Startwert 0 give z = 2.
            Stepdown = DAT.A.AktSichAbstand + Tech.Startwert;
            z = (Tech.SichAbstand / 10) + Tech.Startwert;

            // W-Wechsel und W-Aufruf erzeugen
            WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

            // Spindel soll gestartet werden!!!
            SpindelChangeStart(Tech, true, writer);

            // Relaisausgang AN/AUS
            RelaisStatusAendern(Tech.RelaisVor, writer);

            // Digital-Ausgang AN/AUS
            DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
            // Outputs named in DINvorherOffen are written with true and those in DINvorherGeschl
            // with false, before any motion.
            DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

            // Mindermengenschmierung aktiv?
            MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

            // Tiefenregelung ausschalten
            CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);

            // Eilgang auf CAD-Sicherheitsabstand + Radius
            ZEilgang(Stepdown, ZAusspannposition, true, Tech.Achsentausch, writer);
            // After the rapid to Stepdown, a non-zero Z zero offset is written and subtracted from
            // Stepdown and from DAT.A.AktSichAbstand; only the shared value is added back at the
            // end.
            ZNullpunktVersch(ref Stepdown, Tech.ZNullpunktVersch, writer);

            // Without a finishing pass the path is computed once and reused for every angle pass
            // and every depth level.
            if (!Tech.mitSchlichtgang)
            {
                #region Bearbeiten
                // Zwischen Schruppen und Entlang unterscheiden
                FillFlaecheInselN(ref TempBahnListTascheInsel, 0, TempBahnListTascheInsel.Length - 1, iConturcache, Tech, ref ErrorCode);
                // Returns before any cutting move; the start codes already written stay in the
                // stream.
                if (ErrorCode != MEMOError.MEMO_OK)
                {
                    return;
                }
                // Every depth level begins by moving to this start point of the first element.
                PE.X = TempBahnListTascheInsel[0].TeilBahn.XA;
                PE.Y = TempBahnListTascheInsel[0].TeilBahn.YA;

                #region Bahn
                // One iteration per U-angle pass; i is decremented at the start of each and the
                // loop ends at zero.
                do
                {
                    // Only in the combined turning-milling mode is the U axis turned to
                    // StartwinkelU plus the accumulated offset. With a single pass this happens
                    // only when the level number differs from the last one; with more passes it
                    // happens every time.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int)DAT.A.Mode.CADCAM_DrehenUndFraesen)
                    {
                        // Position im Winkel anfahren und starten
                        if (Tech.GesamtAnzahlU == 1)
                        {
                            if (Tech.LastEbeneNr != Tech.EbeneNr)
                            {   // nur wenn Bahn mit U-Achse bearbeitet wird
                                UAchseInWinkelstellung(Tech.StartwinkelU + Winkel, Tech.VorschubZ, writer);
                            }
                        }
                        else if (Tech.GesamtAnzahlU > 1)
                        {
                            UAchseInWinkelstellung(Tech.StartwinkelU + Winkel, Tech.VorschubZ, writer);
                        }

                    }



                    i = i - 1;
                    z2 = Tech.Startwert;
                    // Each pass starts its helix from the approach height again.
                    LastZHelix = z;
                    // Step-down loop: z2 drops by Zustellung per level and is clamped at Startwert
                    // - Tiefe, so the last level lands exactly on the final depth. With Startwert
                    // 0, Tiefe 5 and Zustellung 2 the levels are -2, -4 and -5. The loop ends when
                    // z2 is within DAT.A.LimitCAM of -5.
                    do
                    {
                        // Z-Position neu festlegen
                        z2 = System.Math.Max((Tech.Startwert - Tech.Tiefe), (z2 - Tech.Zustellung));
                        // True only on the first infeed step, so the full start sequence with
                        // stop, zero point and lubrication is written once per angle pass.
                        if (z2 == System.Math.Max((Tech.Startwert - Tech.Tiefe), (Tech.Startwert - Tech.Zustellung)))
                        {
                            CamUtil.StartpunktInDatei(PE.X, PE.Y, Tech.Achsentausch, writer);
                            StopHandbedFraesen_Teilapparat_Nullpunkt(PE.X, PE.Y, Stepdown, Tech, writer);
                            MindermengendosierungAktivieren(writer);
                        }
                        else
                        {
                            // On later levels the tool moves from PArc, where the previous level
                            // ended, back to the start point PE.
                            CamUtil.SchreibenInDatei(PE, PArc, writer, false, Tech);
                        }
                        // Eilgang 1
                        ZEilgang(z, ZAusspannposition, false, Tech.Achsentausch, writer);

                        // Sonderbearbeitungen wie....
                        // Helix-Eintauchen 1
                        if (!Tech.HelixEintauchen)
                        {   // Vorschub G01
                            // Straight plunge to z2 at VorschubZ, then the full path list at that
                            // level.
                            CamUtil.SchreibeInDateiZZustellung(z2, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch);
                            Bahn_abfahren(TempBahnListTascheInsel, ref PArc, writer, Stepdown, z2, z, Tech);
                        }
                        else
                        {   // Helix-Eintauchen
                            // The helix replaces the straight plunge only when the first path
                            // element is a helix; otherwise the tool still plunges straight to z2.
                            if (TempBahnListTascheInsel[0].TeilBahn.Typ != TYP.TaschenRohteilHelix)
                            {
                                CamUtil.SchreibeInDateiZZustellung(z2, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch);
                            }
                            else
                            {
                                // For a helix start the tool is fed straight only down to the
                                // previous level's depth, and the helix in Bahn_abfahren then
                                // descends from LastZHelix to z2. On the first level LastZHelix
                                // equals z, so no straight feed is written.
                                if (LastZHelix != z)
                                {
                                    CamUtil.SchreibeInDateiZZustellung(LastZHelix, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch);
                                }
                            }
                            Bahn_abfahren(TempBahnListTascheInsel, ref PArc, writer, Stepdown, z2, z, Tech, LastZHelix);
                            // The level just reached becomes the start depth of the next helix.
                            LastZHelix = z2;
                        }
                        // Tiefenregelung ausschalten
                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        // After each level depth control is switched off and the tool rapids back
                        // to Stepdown before the next level or pass.
                        ZEilgang(Stepdown, ZAusspannposition, false, Tech.Achsentausch, writer);

                    } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - z2) > DAT.A.LimitCAM);

                    // The offset only takes effect through UAchseInWinkelstellung in the
                    // turning-milling mode.
                    Winkel += Tech.WinkelVersatzU;

                    // Mindermengenschmierung aktiv?
                    MindermengendosierungDeaktivieren(writer);
                } while (i > 0);
                #endregion
                #endregion
            }
            else
            {
                #region Bearbeiten
                // Finishing branch: each angle pass runs a roughing run to Tiefe minus
                // SchlichtenAufmass and then a finishing run to full Tiefe. Both start from Tech
                // and path list restored from the snapshots.
                do
                {
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int)DAT.A.Mode.CADCAM_DrehenUndFraesen)
                    {
                        // Position im Winkel anfahren und starten
                        if (Tech.GesamtAnzahlU == 1)
                        {
                            if (Tech.LastEbeneNr != Tech.EbeneNr)
                            {   // nur wenn Bahn mit U-Achse bearbeitet wird
                                UAchseInWinkelstellung(Tech.StartwinkelU + Winkel, Tech.VorschubZ, writer);
                            }
                        }
                        else if (Tech.GesamtAnzahlU > 1)
                        {
                            UAchseInWinkelstellung(Tech.StartwinkelU + Winkel, Tech.VorschubZ, writer);
                        }

                    }

                    #region Taschenfraesen

                    i = i - 1;
                    #region Schruppen
                    // Marker comments go into the NC output only when DAT.A.EwigUpdate is set.
                    if (DAT.A.EwigUpdate) writer.WriteLine(";Beginn Schruppen Tasche mit Inseln");
                    // Restoring here keeps the depth reduction below, and any change
                    // FillFlaecheInselN made in the last finishing run, from carrying into this
                    // run.
                    Tech = SaveTech;
                    TempBahnListTascheInsel = (STRUDAT.Strukturen.BahnTyp[])MachTiefeKopie(SaveTempBahnList);
                    // Roughing stops short by the finishing allowance: Tiefe 5 with
                    // SchlichtenAufmass 0.5 gives a roughing depth of 4.5.
                    Tech.Tiefe = Tech.Tiefe - Tech.SchlichtenAufmass;
                    z2 = Tech.Startwert;
                    LastZHelix = z;

                    // Called with true here and with false for the finishing run; the error check
                    // afterwards returns the same way as in the other branch.
                    FillFlaecheInselN(ref TempBahnListTascheInsel, 0, TempBahnListTascheInsel.Length - 1, iConturcache, Tech, true, ref ErrorCode);
                    if (ErrorCode != MEMOError.MEMO_OK)
                    {
                        return;
                    }
                    // The path is rebuilt for this run, so its start point is read again.
                    PE.X = TempBahnListTascheInsel[0].TeilBahn.XA;
                    PE.Y = TempBahnListTascheInsel[0].TeilBahn.YA;

                    // Same level loop as above, ending at Startwert - (Tiefe - SchlichtenAufmass).
                    do
                    {
                        // Z-Position neu festlegen
                        z2 = System.Math.Max((Tech.Startwert - Tech.Tiefe), (z2 - Tech.Zustellung));
                        if (z2 == System.Math.Max((Tech.Startwert - Tech.Tiefe), (Tech.Startwert - Tech.Zustellung)))
                        {	// MTA-P09-597
                            CamUtil.StartpunktInDatei(PE.X, PE.Y, Tech.Achsentausch, writer);
                            StopHandbedFraesen_Teilapparat_Nullpunkt(PE.X, PE.Y, Stepdown, Tech, writer);
                            MindermengendosierungAktivieren(writer);
                        }
                        else
                        {
                            CamUtil.SchreibenInDatei(PE, PArc, writer, false, Tech);
                        }
                        // Eilgang 1
                        ZEilgang(z, ZAusspannposition, false, Tech.Achsentausch, writer);

                        // Sonderbearbeitungen wie....
                        // Helix-Eintauchen 
                        if (!Tech.HelixEintauchen)
                        {
                            // Vorschub G01
                            CamUtil.SchreibeInDateiZZustellung(z2, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch);
                            Bahn_abfahren(TempBahnListTascheInsel, ref PArc, writer, Stepdown, z2, z, Tech);
                        }
                        else
                        {   // Helix-Eintauchen
                            if (TempBahnListTascheInsel[0].TeilBahn.Typ != TYP.TaschenRohteilHelix)
                            {
                                CamUtil.SchreibeInDateiZZustellung(z2, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch);
                            }
                            else
                            {
                                if (LastZHelix != z)
                                {
                                    CamUtil.SchreibeInDateiZZustellung(LastZHelix, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch);
                                }
                            }
                            // Roughing uses the path overloads without the finishing flag, so
                            // lines and arcs run at Tech.Vorschub.
                            Bahn_abfahren(TempBahnListTascheInsel, ref PArc, writer, Stepdown, z2, z, Tech, LastZHelix);
                            LastZHelix = z2;
                        }
                        // Tiefenregelung ausschalten
                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        // Retract to Stepdown after each roughing level, as in the other branch.
                        ZEilgang(Stepdown, ZAusspannposition, false, Tech.Achsentausch, writer);

                    } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - z2) > DAT.A.LimitCAM);
                    if (DAT.A.EwigUpdate) writer.WriteLine(";Ende Schruppen Tasche mit Inseln");
                    #endregion
                    #region Schlichten
                    if (DAT.A.EwigUpdate) writer.WriteLine(";Beginn Schlichten Tasche mit Inseln");
                    // Full depth again for finishing. The spindle call with false is written
                    // before the finishing path is computed.
                    Tech = SaveTech;
                    TempBahnListTascheInsel = (STRUDAT.Strukturen.BahnTyp[])MachTiefeKopie(SaveTempBahnList);
                    LastZHelix = z;
                    SpindelChangeStart(Tech, false, writer);

                    // Failure here returns after the roughing moves of this pass are already
                    // written.
                    FillFlaecheInselN(ref TempBahnListTascheInsel, 0, TempBahnListTascheInsel.Length - 1, iConturcache, Tech, false, ref ErrorCode);
                    if (ErrorCode != MEMOError.MEMO_OK)
                    {
                        return;
                    }
                    PE.X = TempBahnListTascheInsel[0].TeilBahn.XA;
                    PE.Y = TempBahnListTascheInsel[0].TeilBahn.YA;

                    // z2 is not reset before this loop, so finishing continues from the roughing
                    // end depth. With Startwert 0, Tiefe 5, allowance 0.5 and Zustellung 2,
                    // roughing ends at -4.5 and finishing has one level at max(-5, -6.5) = -5.
                    do
                    {
                        // Z-Position neu festlegen
                        z2 = System.Math.Max((Tech.Startwert - Tech.Tiefe), (z2 - Tech.Zustellung));
                        // This test compares z2 only with Startwert - Zustellung. In the example
                        // above, -5 against -2 is false, so the level begins with a move from PArc
                        // to PE rather than the start point, stop and lubrication block.
                        if (z2 == (Tech.Startwert - Tech.Zustellung))
                        {	// MTA-P09-597
                            CamUtil.StartpunktInDatei(PE.X, PE.Y, Tech.Achsentausch, writer);
                            StopHandbedFraesen_Teilapparat_Nullpunkt(PE.X, PE.Y, Stepdown, Tech, writer);
                            MindermengendosierungAktivieren(writer);
                        }
                        else
                        {
                            CamUtil.SchreibenInDatei(PE, PArc, writer, false, Tech);
                        }
                        // Eilgang 1
                        ZEilgang(z, ZAusspannposition, false, Tech.Achsentausch, writer);

                        // Sonderbearbeitungen wie....
                        // Helix-Eintauchen 1
                        if (!Tech.HelixEintauchen)
                        {
                            // Vorschub G01
                            CamUtil.SchreibeInDateiZZustellung(z2, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch);
                            // Non-helix finishing plunges with the Tech.Vorschub values and runs
                            // the path with the finishing flag set.
                            Bahn_abfahren(TempBahnListTascheInsel, ref PArc, writer, Stepdown, z2, z, Tech, true);
                        }
                        else
                        {   // Helix-Eintauchen
                            if (TempBahnListTascheInsel[0].TeilBahn.Typ != TYP.TaschenRohteilHelix)
                            {
                                // In the helix case the straight feed passes VorschubSchlichten
                                // instead of Vorschub.
                                CamUtil.SchreibeInDateiZZustellung(z2, writer, Tech.VorschubZ, Tech.VorschubSchlichten, Tech.Tiefenregelung, Tech.Achsentausch);
                            }
                            else
                            {
                                if (LastZHelix != z)
                                {
                                    CamUtil.SchreibeInDateiZZustellung(LastZHelix, writer, Tech.VorschubZ, Tech.VorschubSchlichten, Tech.Tiefenregelung, Tech.Achsentausch);
                                }
                            }

                            // With the finishing flag the helix, line and arc moves in
                            // Bahn_abfahren use the finishing feed.
                            Bahn_abfahren(TempBahnListTascheInsel, ref PArc, writer, Stepdown, z2, z, Tech, LastZHelix, true);
                            LastZHelix = z2;
                        }
                        // Tiefenregelung ausschalten
                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        ZEilgang(Stepdown, ZAusspannposition, false, Tech.Achsentausch, writer);

                    } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - z2) > DAT.A.LimitCAM);
                    // After finishing, the pass adds the angle offset and switches lubrication
                    // off, as in the other branch.
                    if (DAT.A.EwigUpdate) writer.WriteLine(";Ende Schlichten Tasche mit Inseln");
                    #endregion

                    Winkel += Tech.WinkelVersatzU;

                    // Mindermengenschmierung aktiv?
                    MindermengendosierungDeaktivieren(writer);

                    #endregion

                } while (i > 0);
                #endregion
            }

            // Relaisausgang AN/AUS
            RelaisStatusAendern(Tech.RelaisNach, writer);

            // Digital-Ausgang AN/AUS
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            // Closing output codes read Tech, which in the finishing branch holds the restored
            // snapshot.
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
            // Z-Nullpunktverschiebung ruecknehmen
            ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
            // Ende Durchgang fuer Zahl der U-Bearbeitungen

        }


        #endregion Public Funktionen

        #region Private Funktionen
        //***********************************************************************

        private static void ZNullpunktVersch(ref Double Sicherheitsabstand, Double ZNullPunktVersch, StreamWriter writer)
        {
            // Nothing is written for an offset of zero. An offset of 10 with a safety distance of
            // 15 leaves 5, both in the shared DAT.A.AktSichAbstand and in the caller's variable.
            if (ZNullPunktVersch != 0)
            {
                writer.WriteLine("G54 Z" + KOSY_UTILS.StringUtils.DoubleInString(ZNullPunktVersch));

                DAT.A.AktSichAbstand -= ZNullPunktVersch;
                Sicherheitsabstand -= ZNullPunktVersch;
            }
        }
        /// <summary>
        /// Writes the negated offset with G54 Z and adds it back to DAT.A.AktSichAbstand, undoing
        /// ZNullpunktVersch for the shared value only. The caller's local retract height is not
        /// touched.
        /// </summary>
        private static void ZNullpunktZuruecksetzen(Double ZNullPunktVersch, StreamWriter writer)
        {
            if (ZNullPunktVersch != 0)
            {
                writer.WriteLine("G54 Z" + KOSY_UTILS.StringUtils.DoubleInString(-ZNullPunktVersch));

                DAT.A.AktSichAbstand += ZNullPunktVersch;
            }
        }

        /// <summary>
        /// Writes a U-axis move to the given angle at the given feed. If DAT.A.UAchseInRot is set,
        /// "G76 U0" is written first and the flag is cleared, so that line appears once until
        /// something sets the flag again.
        /// </summary>
        private static void UAchseInWinkelstellung(Double Winkel, Single Vorschub, StreamWriter writer)
        {
            // zuerst zurueck in Drehung
            if (DAT.A.UAchseInRot)
            {
                writer.WriteLine("G76 U0");
                DAT.A.UAchseInRot = false;
            }
            writer.WriteLine("G01 U" + KOSY_UTILS.StringUtils.DoubleInString(Winkel) + " F" + KOSY_UTILS.StringUtils.DoubleInString(Vorschub));
        }

        /// <summary>
        /// Cuts a thread along a straight line: the tool moves along X while U turns by the angle
        /// that matches the pitch, outward and back at alternating deeper levels. ErrorCode becomes
        /// 352 for a non-positive feed and 129 for a non-positive infeed; in both cases nothing is
        /// written.
        /// </summary>
        public static void GewindeDrehen(STRUDAT.Strukturen.TECHNOLOGIE Tech, STRUDAT.Strukturen.WERKSTUECKABMESSUNGEN WerkstueckAb,
            STRUDAT.Strukturen.CAD_DATEN CAD_Daten, Double ZAusspannposition, StreamWriter writer, ref int ErrorCode)
        {
            Double XA = (Double)0;
            Double YA = (Double)0;
            Double ZS = (Double)0;
            Double Abstand = (Double)0;	// zuerst immer Null, danach Tiefe
            Double XE, Zusche;
            Double Stepdown;
            STRUDAT.Strukturen.PUNKT PE = new STRUDAT.Strukturen.PUNKT();

            if ((Tech.Vorschub <= 0) || (Tech.VorschubZ <= 0))
            {
                ErrorCode = 352;
                return;
            }

            // Werkzeugliste pruefen
            if (Tech.Zustellung <= 0)
            {
                ErrorCode = 129;
                return;
            }



            // Retract height, built the same way as in the pocket routine.
            Stepdown = DAT.A.AktSichAbstand + Tech.Startwert;

            // W-Wechsel und W-Aufruf erzeugen
            WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

            // Spindel soll gestartet werden!!!
            SpindelChangeStart(Tech, true, writer);
            // Relaisausgang AN/AUS
            RelaisStatusAendern(Tech.RelaisVor, writer);
            // Digital-Ausgang AN/AUS
            DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
            // Mindermengenschmierung aktiv?
            MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

            // Versatz von Konturstart Z
            Zusche = System.Math.Max((Tech.SichAbstand / 10), MinRueckZug);

            // Abstand zum Werkstueck
            Abstand = 0;
            
            // GRW_Nach_links starts at P1 and ends at P2; any other direction runs from P2 to P1.
            // YA, the start's Y, is added to every Z height below.
            if (Tech.Bearbeitungsrichtung == STYP.GRW_Nach_links)
            {
                XA = CAD_Daten.Gerade.P1.X;
                YA = CAD_Daten.Gerade.P1.Y;
                XE = CAD_Daten.Gerade.P2.X;
            }
            else
            {
                XA = CAD_Daten.Gerade.P2.X;
                YA = CAD_Daten.Gerade.P2.Y;
                XE = CAD_Daten.Gerade.P1.X;
            }

            // The turn is based on the distance from XA to XE, so both directions give the
            // full length.
            Double dX = XE - XA;
            // U travel in degrees for one traverse is the length over the pitch times 360: 20 mm
            // at pitch 1.5 gives 13.33 turns, or 4800 degrees. Abs drops the sign, so both
            // directions turn U the same way.
            Double dU = System.Math.Abs(dX / CAD_Daten.Gewinde.Steigung) * 360;

            // Eilgang auf CAD-Sicherheitsabstand + Radius
            ZEilgang(Tech.SichAbstand + YA, ZAusspannposition, true, Tech.Achsentausch, writer);

            // Eilgang Drehrichtung ausschalten
            writer.WriteLine("G76 U0");
            // Rotation mode is left and U is set to 0 here. Each outward cut then runs U from 0 to
            // dU, and each return writes U0 again.
            writer.WriteLine("G00 U0");

            // The second rapid goes to Stepdown plus YA, then the Z zero offset is applied.
            ZEilgang(Stepdown + YA, ZAusspannposition, true, Tech.Achsentausch, writer);
            ZNullpunktVersch(ref Stepdown, Tech.ZNullpunktVersch, writer);

            // Y stays 0 in the start point; the line's Y enters only through the Z heights.
            PE.X = XA;
            PE.Y = 0;
            CamUtil.StartpunktInDatei(PE.X, PE.Y, Tech.Achsentausch, writer);
            StopHandbedFraesen_Teilapparat_Nullpunkt(PE.X, PE.Y, Stepdown, Tech, writer);
            MindermengendosierungAktivieren(writer);

            // Eilgang 1
            ZEilgang(Zusche + YA, ZAusspannposition, false, Tech.Achsentausch, writer);

            // Each iteration cuts twice, outward and back, each one infeed deeper and clamped at
            // Startwert - Gewinde.Tiefe. With Startwert 0, depth 1 and Zustellung 0.3 the cuts are
            // at -0.3, -0.6, -0.9 and -1.0, then the loop stops. If the clamp is reached on the
            // outward cut, the return repeats that depth. The end test allows no tolerance and
            // relies on the clamp hitting the limit exactly.
            do
            {
                // Z-Position neu festlegen
                Abstand = System.Math.Max((Tech.Startwert - CAD_Daten.Gewinde.Tiefe), (Abstand - Tech.Zustellung));
                // Abstand -> tiefere Zustellung

                CamUtil.SchreibeInDateiZZustellung(Abstand + YA, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch);

                PE.X = XE;
                writer.WriteLine("G01 X" + KOSY_UTILS.StringUtils.DoubleInString(PE.X) + " U" + KOSY_UTILS.StringUtils.DoubleInString(dU));

                // Abstand -> tiefere Zustellung
                Abstand = System.Math.Max((Tech.Startwert - CAD_Daten.Gewinde.Tiefe), (Abstand - Tech.Zustellung));

                // Second infeed of the iteration, one level deeper, for the return cut.
                CamUtil.SchreibeInDateiZZustellung(Abstand + YA, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch);

                PE.X = XA;
                // Return cut to the start X with U written as 0.
                writer.WriteLine("G01 X" + KOSY_UTILS.StringUtils.DoubleInString(PE.X) + " U0");
            }
            while (Math.Abs(Math.Abs((Tech.Startwert - CAD_Daten.Gewinde.Tiefe)) - Math.Abs(Abstand)) > 0);

            // Auf CAD-Sicherheitsabstand + Radius
            ZEilgang(Tech.SichAbstand + YA, ZAusspannposition, true, Tech.Achsentausch, writer);

            // Mindermengenschmierung aktiv?
            MindermengendosierungDeaktivieren(writer);

            // Relaisausgang AN/AUS
            RelaisStatusAendern(Tech.RelaisNach, writer);

            // Digital-Ausgang AN/AUS
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
            // Z-Nullpunktverschiebung ruecknehmen
            ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
        }

        //***********************************************************************

        private static void Bahn_abfahren(STRUDAT.Strukturen.BahnTyp[] TempBahnList,
            ref STRUDAT.Strukturen.PUNKT PE, StreamWriter writer, Double SichAbs, Double Tiefe, Double Abstand, STRUDAT.Strukturen.TECHNOLOGIE Tech, Double ZHelix)
        { Bahn_abfahren(TempBahnList, ref PE, writer, SichAbs, Tiefe, Abstand, Tech, ZHelix, false); }
        /// <summary>
        /// Writes every element of the path list at one level: helix entries, straight lines and
        /// arcs, with a retract and re-entry wherever the contour number changes. PE is passed by
        /// ref and ends at the end point of the last line or arc, which the caller uses as the
        /// position the next level starts from. Tiefe is the cutting depth, Abstand the approach
        /// height, SichAbs the retract height and ZHelix the depth a helix starts from.
        /// </summary>
        private static void Bahn_abfahren(STRUDAT.Strukturen.BahnTyp[] TempBahnList,
            ref STRUDAT.Strukturen.PUNKT PE, StreamWriter writer, Double SichAbs, Double Tiefe, Double Abstand, STRUDAT.Strukturen.TECHNOLOGIE Tech, Double ZHelix, bool Schlichten)
        {

            STRUDAT.Strukturen.PUNKT PA = new STRUDAT.Strukturen.PUNKT();
            bool NeustartKonturloop = false;
            // Passed to SchreibeInDateiKreisBogen in the slot LLFraes uses for its plane number;
            // each arc's direction comes from the element's Befehl.
            int ArcDirection = 2;											// nur temporaer definiert,spaeter pers.obf
            // Used as the second argument of ZEilgang here, where the pocket routine passes
            // ZAusspannposition.
            double PStopDis = (double)5;

            if (!Tech.Achsentausch)
            {
                ArcDirection = (int)Bogenart.G02;								// arc direction clockwise=2 counterclockwise=3
            }
            else
            {
                ArcDirection = 0;
            }

            for (int i = 0; i < TempBahnList.Length; i++)
            {
                // soll neue Kontur angefahren werden???
                if (NeustartKonturloop)
                {
                    // Re-entry after a contour change: the tool moves at retract height from the
                    // previous element's end to this element's start, rapids to the approach
                    // height and feeds to depth. Dosing is off during the move and on again after
                    // the infeed. i - 1 is valid because the flag is only set for i of 1 or more.
                    NeustartKonturloop = false;
                    PA.X = TempBahnList[i - 1].TeilBahn.XE;
                    PA.Y = TempBahnList[i - 1].TeilBahn.YE;
                    PE.X = TempBahnList[i].TeilBahn.XA;
                    PE.Y = TempBahnList[i].TeilBahn.YA;
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    CamUtil.SchreibenInDatei(PE, PA, writer, false, Tech);
                    CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                    ZEilgang(Abstand, PStopDis, false, Tech.Achsentausch, writer);
                    // Tiefe neu anfahren
                    if (TempBahnList[i].TeilBahn.Typ == TYP.TaschenRohteilHelix)
                    {
                        // A helix element starts at ZHelix, so a straight feed is written only
                        // when that differs from the approach height. Otherwise the helix itself
                        // descends from there.
                        if (ZHelix != Abstand)
                        {
                            CamUtil.SchreibeInDateiZZustellung(ZHelix, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch);
                        }
                    }
                    else
                        CamUtil.SchreibeInDateiZZustellung(Tiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch);

                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                }

                // A helix is written around XM/YM from the start XA/YA, going from ZHelix down to
                // Tiefe, at the finishing feed when Schlichten is set. PE is not updated for a
                // helix.
                if (TempBahnList[i].TeilBahn.Typ == TYP.TaschenRohteilHelix)
                {
                    // Helixeintauchen
                    if (Schlichten)
                    {
                        CamUtil.SchreibeInDateiZZustellungHelix(TempBahnList[i].TeilBahn.XM, TempBahnList[i].TeilBahn.YM,
                        TempBahnList[i].TeilBahn.XA, TempBahnList[i].TeilBahn.YA, ZHelix, Tiefe, writer, Tech.VorschubZ,
                        Tech.VorschubSchlichten, Tech.Tiefenregelung, Tech.Achsentausch, false, true);
                    }
                    else
                    {
                        CamUtil.SchreibeInDateiZZustellungHelix(TempBahnList[i].TeilBahn.XM, TempBahnList[i].TeilBahn.YM,
                        TempBahnList[i].TeilBahn.XA, TempBahnList[i].TeilBahn.YA, ZHelix, Tiefe, writer, Tech.VorschubZ,
                        Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false, true);
                    }


                }
                else if (TempBahnList[i].TeilBahn.Typ != TYP.TaschenRohteilKreisBogen)
                {
                    // Linear
                    PA.X = TempBahnList[i].TeilBahn.XA;
                    PA.Y = TempBahnList[i].TeilBahn.YA;
                    PE.X = TempBahnList[i].TeilBahn.XE;
                    PE.Y = TempBahnList[i].TeilBahn.YE;
                    // Every type other than helix and circular arc becomes a straight move from
                    // XA/YA to XE/YE; the Schlichten flag is passed on to SchreibenInDatei.
                    CamUtil.SchreibenInDatei(PE, PA, writer, true, Tech, false, Schlichten);
                }
                else
                {
                    // Kreisbogen
                    if (Schlichten)
                    {
                        // Arc to XE/YE with the element's own I/J and command; the finishing run
                        // uses VorschubSchlichten.
                        CamUtil.SchreibeInDateiKreisBogen(writer, TempBahnList[i].Befehl, TempBahnList[i].TeilBahn.XE,
                        TempBahnList[i].TeilBahn.YE, TempBahnList[i].I, TempBahnList[i].J, ArcDirection, Tech.VorschubSchlichten, false);
                    }
                    else
                    {
                        CamUtil.SchreibeInDateiKreisBogen(writer, TempBahnList[i].Befehl, TempBahnList[i].TeilBahn.XE,
                        TempBahnList[i].TeilBahn.YE, TempBahnList[i].I, TempBahnList[i].J, ArcDirection, Tech.Vorschub, false);
                    }
                    // PE follows the arc end so the caller and the next re-entry know the
                    // position.
                    PE.X = TempBahnList[i].TeilBahn.XE;
                    PE.Y = TempBahnList[i].TeilBahn.YE;
                }
                // Contour boundaries are checked only for elements 1 to Length-2 against the next
                // element's KonNr. On a change, dosing and depth control go off, the tool rapids
                // to SichAbs and the next iteration re-enters. The last element never triggers
                // this, so the tool is still at depth when the method returns, and the caller
                // retracts.
                if ((i != 0 && i < TempBahnList.Length - 1) &&
                    ((TempBahnList[i + 1].TeilBahn.KonNr != TempBahnList[i].TeilBahn.KonNr)))
                {
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                    ZEilgang(SichAbs, PStopDis, false, Tech.Achsentausch, writer);
                    NeustartKonturloop = true;
                }
            }
        }

        /// <summary>
        /// Writes "G76 Z0" when any of the three tool-correction or tool-change checks is active,
        /// the tool number is positive and it differs from DAT.A.CAMWZNr. Tool number 0 or below
        /// never produces the line.
        /// </summary>
        public static void RefZVorWzW(int ToolNr, StreamWriter writer)
        {
            // MTA-P09-567
            // Bei aktiver WZ-Korrektur immer ein Referenz-Z
            if (((DAT.A.CheckWzKorrErw_aktiv == true) || (DAT.A.CheckWzWechsel == true)
                || (DAT.A.CheckWzKorrEinf_aktiv == true))
                && ToolNr > 0 && ToolNr != DAT.A.CAMWZNr)   // aber NICHT wenn zuvor schon gefahren wurde
            {
                writer.WriteLine("G76 Z0");
            }
        }

        /// <summary>
        /// Same slot outline with Schlichten false, so every arc uses Tech.Vorschub.
        /// </summary>
        private static void LLFraes(int SPoint, int Dreh, Double XM1, Double YM1, Double Laenge, Double Hoehe, Double WX, Double WY,
            int ErrorCode, ref STRUDAT.Strukturen.PUNKT P1, ref STRUDAT.Strukturen.PUNKT PLast, StreamWriter writer, STRUDAT.Strukturen.TECHNOLOGIE Tech, int Ebene)
        { LLFraes(SPoint, Dreh, XM1, YM1, Laenge, Hoehe, WX, WY, ErrorCode, ref P1, ref PLast, writer, Tech, Ebene, false); }
        /// <summary>
        /// Writes an oblong slot outline around two arc centres: M1 = (XM1, YM1) and M2, which lies
        /// Laenge away at angle WX. The straight sides are offset by Hoehe/2 at angle WY, and both
        /// angles go to System.Math.Cos and Sin, so they are radians. Each point keeps PLast.Z, and
        /// PLast is updated after every move, so the caller gets the final position through ref.
        /// </summary>
        private static void LLFraes(int SPoint, int Dreh, Double XM1, Double YM1, Double Laenge, Double Hoehe, Double WX, Double WY,
            int ErrorCode, ref STRUDAT.Strukturen.PUNKT P1, ref STRUDAT.Strukturen.PUNKT PLast, StreamWriter writer, STRUDAT.Strukturen.TECHNOLOGIE Tech, int Ebene, bool Schlichten)
        {

            Double l = Laenge;			// Laenge der Splitndel ueberschreibt Toollaenge
            Double hx, j1, w1, w2, j2, h2y, k1, k2, m1, m2;
            // h2x equals Hoehe and l then becomes half of it: Hoehe 4 gives a half-width vector of
            // length 2.
            Double h2x = (Hoehe / 2) * (Double)2;
            Double jx = l * System.Math.Cos(WX);
            Double jy = l * System.Math.Sin(WX);

            // Second arc centre M2 = M1 + (jx, jy).
            Double jx_xm1 = XM1 + jx;
            Double jy_ym1 = YM1 + jy;
            l = h2x / 2;
            hx = l * System.Math.Cos(WY);
            h2y = l * System.Math.Sin(WY);

            // Corners: w = M1 - h, j = M2 - h, k = M2 + h and m = M1 + h, with h the half-width
            // vector. M1 (0,0), Laenge 10, WX 0, Hoehe 4 and WY pi/2 give w (0,-2), j (10,-2), k
            // (10,2) and m (0,2).
            if (h2x > 0)
            {
                w1 = XM1 - hx;
                w2 = YM1 - h2y;

                j1 = w1 + jx;
                j2 = w2 + jy;

                k1 = jx_xm1 + hx;
                k2 = jy_ym1 + h2y;

                m1 = k1 - jx;
                m2 = k2 - jy;

                // SPoint 2 starts at corner k for G02 and at corner m for any other Dreh; other
                // SPoint values start at w.
                if (SPoint == 2)
                {
                    P1.X = k1;
                    P1.Y = k2;
                    P1.Z = PLast.Z;
                    CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false, Schlichten);
                    PLast = P1;

                    // G02 from k: arc about M2 to j, line to w, arc about M1 to m, line back to k.
                    // I/J are the centre minus the arc start, so from k (10,2) around M2 (10,0)
                    // they are 0 and -2.
                    if (Dreh == (int)Bogenart.G02)
                    {
                        if (Schlichten)
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, Dreh, j1, j2,
                            (jx_xm1 - P1.X), (jy_ym1 - P1.Y), Ebene, Tech.VorschubSchlichten, false);
                        }
                        else
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, Dreh, j1, j2,
                            (jx_xm1 - P1.X), (jy_ym1 - P1.Y), Ebene, Tech.Vorschub, false);
                        }
                        P1.X = j1;
                        P1.Y = j2;
                        PLast = P1;

                        P1.X = w1;
                        P1.Y = w2;
                        P1.Z = PLast.Z;
                        CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false, Schlichten);
                        PLast = P1;

                        if (Schlichten)
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, Dreh, m1, m2, XM1 - P1.X,
                            YM1 - P1.Y, Ebene, Tech.VorschubSchlichten, false);
                        }
                        else
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, Dreh, m1, m2, XM1 - P1.X,
                            YM1 - P1.Y, Ebene, Tech.Vorschub, false);
                        }
                        P1.X = m1;
                        P1.Y = m2;
                        PLast = P1;

                        P1.X = k1;
                        P1.Y = k2;
                        P1.Z = PLast.Z;
                        CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false, Schlichten);
                        PLast = P1;

                        return;
                    }
                    else
                    {
                        // Other direction from m: arc about M1 to w, line to j, arc about M2 to k,
                        // where the method ends.
                        P1.X = m1;
                        P1.Y = m2;
                        P1.Z = PLast.Z;

                        CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false, Schlichten);
                        PLast = P1;

                        if (Schlichten)
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, Dreh, w1, w2, XM1 - P1.X, YM1 - P1.Y, Ebene,
                            Tech.VorschubSchlichten, false);
                        }
                        else
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, Dreh, w1, w2, XM1 - P1.X, YM1 - P1.Y, Ebene,
                            Tech.Vorschub, false);
                        }
                        P1.X = w1;
                        P1.Y = w2;
                        PLast = P1;

                        P1.X = j1;
                        P1.Y = j2;
                        P1.Z = PLast.Z;
                        CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false, Schlichten);
                        PLast = P1;

                        if (Schlichten)
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, Dreh, k1, k2,
                            (jx_xm1 - P1.X), (jy_ym1 - P1.Y), Ebene, Tech.VorschubSchlichten, false);
                        }
                        else
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, Dreh, k1, k2,
                            (jx_xm1 - P1.X), (jy_ym1 - P1.Y), Ebene, Tech.Vorschub, false);
                        }
                        P1.X = k1;
                        P1.Y = k2;
                        PLast = P1;

                        return;
                    }
                }
                else
                {
                    // Other start points first move in a line to corner w.
                    P1.X = w1;
                    P1.Y = w2;
                    P1.Z = PLast.Z;
                    CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false, Schlichten);
                    PLast = P1;

                    // G02 from w: arc about M1 to m, line to k, arc about M2 to j, line back to w.
                    if (Dreh == (int)Bogenart.G02)
                    {
                        if (Schlichten)
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, Dreh, m1, m2,
                            (XM1 - P1.X), (YM1 - P1.Y), Ebene, Tech.VorschubSchlichten, false);
                        }
                        else
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, Dreh, m1, m2,
                            (XM1 - P1.X), (YM1 - P1.Y), Ebene, Tech.Vorschub, false);
                        }
                        P1.X = m1;
                        P1.Y = m2;
                        PLast = P1;

                        P1.X = k1;
                        P1.Y = k2;
                        P1.Z = PLast.Z;
                        CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false, Schlichten);
                        PLast = P1;

                        if (Schlichten)
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, Dreh, j1, j2,
                            jx_xm1 - P1.X, jy_ym1 - P1.Y, Ebene, Tech.VorschubSchlichten, false);
                        }
                        else
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, Dreh, j1, j2,
                            jx_xm1 - P1.X, jy_ym1 - P1.Y, Ebene, Tech.Vorschub, false);
                        }
                        P1.X = j1;
                        P1.Y = j2;
                        PLast = P1;

                        P1.X = w1;
                        P1.Y = w2;
                        P1.Z = PLast.Z;

                        CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false, Schlichten);
                        PLast = P1;

                        return;
                    }
                    else
                    {
                        // Other direction from w: line to j, arc about M2 to k, line to m, arc
                        // about M1 back to w.
                        P1.X = j1;
                        P1.Y = j2;
                        P1.Z = PLast.Z;

                        CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false, Schlichten);
                        PLast = P1;

                        if (Schlichten)
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, Dreh, k1, k2,
                            jx_xm1 - P1.X, jy_ym1 - P1.Y, Ebene, Tech.VorschubSchlichten, false);
                        }
                        else
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, Dreh, k1, k2,
                            jx_xm1 - P1.X, jy_ym1 - P1.Y, Ebene, Tech.Vorschub, false);
                        }
                        P1.X = k1;
                        P1.Y = k2;
                        PLast = P1;

                        P1.X = m1;
                        P1.Y = m2;
                        P1.Z = PLast.Z;
                        CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false, Schlichten);
                        PLast = P1;

                        if (Schlichten)
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, Dreh, w1, w2, XM1 - P1.X, YM1 - P1.Y, Ebene,
                            Tech.VorschubSchlichten, false);
                        }
                        else
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, Dreh, w1, w2, XM1 - P1.X, YM1 - P1.Y, Ebene,
                            Tech.Vorschub, false);
                        }
                        P1.X = w1;
                        P1.Y = w2;
                        PLast = P1;

                        return;
                    }
                }
            }
            else
            {
                // nur Punkt ohne Hub
                P1.X = XM1;
                // A Hoehe of zero or less gives no arcs: a line to M1, then a line to M2.
                P1.Y = YM1;
                P1.Z = PLast.Z;

                CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false, Schlichten);
                PLast = P1;

                // Splindel
                P1.X = jx_xm1;
                P1.Y = jy_ym1;
                P1.Z = PLast.Z;

                CamUtil.SchreibenInDatei(P1, PLast, writer, true, Tech, false, Schlichten);
                PLast = P1;

            }

        }	// Ende Spindelfraesen

        #endregion Private Funktionen
    }
}
