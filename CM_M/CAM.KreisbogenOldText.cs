/*
 * Writes NC program text to a StreamWriter for two jobs: milling a circular arc in repeated depth
 * passes, and engraving text built from stroke-font glyph data. Kreisbogen and both text entry
 * points follow one shape: check feeds, apply optional scaling, emit tool change, spindle, relay,
 * dosing and Z zero-shift setup, loop once per U-axis repetition, then write relay and Z
 * zero-shift reset lines. Text goes out either as G60/G61 cycle lines when DAT.A.MitZyklen is set,
 * or is expanded into G00/G01 moves by OldTextSingleLine. The single-line engraver calls it once
 * per repetition, the multiline one once per text line. DAT.A.CAMSpeedCurrent carries the last
 * written feed across calls, so a feed word appears only when the feed changes.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using STRUDAT.Strukturen;
using KOSY_UTILS;

namespace CM_M
{
    public partial class CAM
    {
        /// <summary>
        /// Emits an arc cut in depth passes, repeated for each U-axis repetition. Every ErrorCode
        /// return happens before the writer is used. Only BearbeitungsTyp 1 produces setup and
        /// cutting lines; for any other type just the closing relay, DIN and Z-zero reset lines are
        /// written.
        /// </summary>
        public static void Kreisbogen(KREISUNDBOGEN Bogen, TECHNOLOGIE Tech, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            // Skalierung aktiv?
            if (DAT.A.MitMassstab && DAT.A.SimulationRun)
            {
                // When scaled simulation is active, the arc is replaced by the result of
                // BogenAusP1MittelpunktP2 before any of its geometry is read below.
                Bogen = MAGL.TrigonometrieGeometrie.BogenAusP1MittelpunktP2(Bogen);
            }

            double ZEilend, UeberFlugZ, R, Xdiff, Ydiff, Zustellung, Winkelx;
            int uhrzeigersinn, AnzahlGewindeGaenge;
            short J;
            double Radius;

            Winkelx = 0;

            // A zero or negative XY or Z feed stops with ErrorCode 352 before any output.
            if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0)
            {
                ErrorCode = 352;
                return;
            }
            // Without an infeed the passes never reach the depth, so code 129 is returned.
            if (Tech.Zustellung <= 0 && Tech.Tiefe != 0)
            {
                ErrorCode = (int)DAT.ERROR.ZustellungNull;
                return;
            }

            Zustellung = 0;


            KREISUNDBOGEN Kreisbahn;
            Kreisbahn = new KREISUNDBOGEN();

            Kreisbahn = Bogen;

            // Retract height: the current safety distance above Startwert, to which every pass
            // returns.
            ZEilend = DAT.A.AktSichAbstand + Tech.Startwert; // CAMZAbstand bezogen auf Nullpunkt (mm)
            // Approach height: a tenth of SichAbstand above Startwert, e.g. SichAbstand 20 and
            // Startwert 0 give 2.
            UeberFlugZ = Tech.SichAbstand / 10 + Tech.Startwert; // SichAbstandZ je WKG

            // Tool radius, used only by the path-correction offsets below.
            Radius = Tech.Werkzeugdurchmesser / 2;


            // G-Code-Generierung
            if (Tech.Bearbeitungsrichtung == 0)
            {
                // The value 2 or 3 is passed to SchreibeInDateiKreisBogen as the arc direction and
                // also decides which end of the arc each pass starts from.
                uhrzeigersinn = 2;
            }
            else
            {
                uhrzeigersinn = 3;
            }


            // Typ
            if (Tech.Achsentausch == false)
            {
                // J depends only on Achsentausch and is only forwarded to
                // SchreibeInDateiKreisBogen.
                J = 2; // ohne AT
            }
            else
            {
                J = 0; // mit AT
            }

            // A repetition count of 0 is treated as one repetition; Tech.GesamtAnzahlU is raised
            // as well, so the Betriebsmode 3 check inside the loop sees 1 rather than 0.
            AnzahlGewindeGaenge = Tech.GesamtAnzahlU;
            if (AnzahlGewindeGaenge == 0)
            {
                AnzahlGewindeGaenge++;
                Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
            }

            if (Tech.BearbeitungsTyp == 1)
            {//innen
                // Bahnkorrektur 2 shrinks the cutting radius by the tool radius and 3 enlarges it;
                // any other value cuts on the programmed arc. Start and end points are rebuilt
                // from the unchanged angles and centre M, e.g. radius 10 with a 6 mm tool gives R
                // = 7 for 2 and R = 13 for 3.
                if (Tech.Bahnkorrektur == 2)
                {
                    if (Tech.Werkzeugdurchmesser <= 0)
                    {
                        ErrorCode = 165;//165 = Werkzeugdurchmesser ist 0
                        return;
                    }
                    else
                    {
                        R = Kreisbahn.Radius - Radius;
                        Kreisbahn.Endpunkt.X = Math.Cos(Kreisbahn.Endwinkel) * R + Kreisbahn.M.X;
                        Kreisbahn.Endpunkt.Y = Math.Sin(Kreisbahn.Endwinkel) * R + Kreisbahn.M.Y;
                        Kreisbahn.Startpunkt.X = Math.Cos(Kreisbahn.Startwinkel) * R + Kreisbahn.M.X;
                        Kreisbahn.Startpunkt.Y = Math.Sin(Kreisbahn.Startwinkel) * R + Kreisbahn.M.Y;
                    }
                }
                else if (Tech.Bahnkorrektur == 3)
                {
                    if (Tech.Werkzeugdurchmesser <= 0)
                    {
                        ErrorCode = 165;//165 = Werkzeugdurchmesser ist 0
                        return;
                    }
                    else
                    {
                        R = Kreisbahn.Radius + Radius;
                        Kreisbahn.Endpunkt.X = Math.Cos(Kreisbahn.Endwinkel) * R + Kreisbahn.M.X;
                        Kreisbahn.Endpunkt.Y = Math.Sin(Kreisbahn.Endwinkel) * R + Kreisbahn.M.Y;
                        Kreisbahn.Startpunkt.X = Math.Cos(Kreisbahn.Startwinkel) * R + Kreisbahn.M.X;
                        Kreisbahn.Startpunkt.Y = Math.Sin(Kreisbahn.Startwinkel) * R + Kreisbahn.M.Y;
                    }
                }

                // Xdiff and Ydiff point from the end each pass starts at to the centre. A
                // direction-2 pass runs from Startpunkt to Endpunkt, a direction-3 pass from
                // Endpunkt back to Startpunkt, so the centre offset is taken from whichever end is
                // cut first.
                if (uhrzeigersinn == 2)
                {
                    Xdiff = Kreisbahn.M.X - Kreisbahn.Startpunkt.X;
                    Ydiff = Kreisbahn.M.Y - Kreisbahn.Startpunkt.Y;
                }
                else
                {
                    Xdiff = Kreisbahn.M.X - Kreisbahn.Endpunkt.X;
                    Ydiff = Kreisbahn.M.Y - Kreisbahn.Endpunkt.Y;
                }

                // Anzahl Gänge

                WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
                // Setup after the tool change: spindle start, pre-machining relays, both
                // pre-machining DIN checks, dosing settings, dosing path flag off, then a rapid
                // move to the retract height.
                SpindelChangeStart(Tech, true, writer);
                RelaisStatusAendern(Tech.RelaisVor, writer);
                DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
                MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                ZEilgang(ZEilend, ZAusspannposition, true, Tech.Achsentausch, writer);
                // ZNullpunktVersch receives ZEilend by reference, so every pass afterwards
                // retracts to whatever value that call leaves in it.
                ZNullpunktVersch(ref ZEilend, Tech.ZNullpunktVersch, writer);
                // One iteration per U-axis repetition. Depth restarts at Startwert each time, so
                // every repetition cuts the full depth.
                do
                {
                    // 1. Zustellung
                    Zustellung = Tech.Startwert;

                    // NewATT -> new U position with every configuration run
                    //NewATT, new start position
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                    {
                        // && binds tighter than ||. With several repetitions the U axis always
                        // turns to StartwinkelU plus the accumulated offset; with a single
                        // repetition it turns only when the level number differs from the last
                        // one.
                        if (Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr || Tech.GesamtAnzahlU > 1)
                        {
                            UAchseInWinkelstellung(Tech.StartwinkelU + Winkelx, Tech.VorschubZ, writer);
                        }
                    }


                    // The counter is decremented before cutting, so three repetitions run with the
                    // counter at 2, 1 and 0, and the loop ends after the pass that reached 0.
                    AnzahlGewindeGaenge--;


                    do //für die Anzahl der Gänge
                    {
                        // Each depth pass first positions at the end it cuts from.
                        if (uhrzeigersinn == 2)
                        {
                            CamUtil.StartpunktInDatei(Kreisbahn.Startpunkt.X, Kreisbahn.Startpunkt.Y, Tech.Achsentausch, writer);
                        }
                        else
                        {
                            CamUtil.StartpunktInDatei(Kreisbahn.Endpunkt.X, Kreisbahn.Endpunkt.Y, Tech.Achsentausch, writer);
                        }


                        // The next depth is one infeed lower but never below Startwert - Tiefe.
                        // With Startwert 0, Tiefe 1.0 and Zustellung 0.4 the passes go to -0.4,
                        // -0.8 and then the clamped -1.0.
                        Zustellung = Math.Max(Tech.Startwert - Tech.Tiefe, Zustellung - Tech.Zustellung);


                        // Stoppen Teilapparat - Nullpunkt
                        if (Zustellung == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                        {
                            StopHandbedFraesen_Teilapparat_Nullpunkt(Kreisbahn.Startpunkt.X, Kreisbahn.Startpunkt.Y, ZEilend, Tech, writer);
                        }


                        // Each pass turns dosing on, drops to the approach height, feeds to depth,
                        // marks the dosing path, cuts the arc, turns depth control off, clears the
                        // dosing path and rapids back to ZEilend.
                        MindermengendosierungAktivieren(writer);

                        ZEilgang(UeberFlugZ, ZAusspannposition, false, Tech.Achsentausch, writer);
                        CamUtil.SchreibeInDateiZZustellung(Zustellung, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                        // The arc ends at the opposite end from where the pass began: Endpunkt for
                        // direction 2, Startpunkt for direction 3.
                        if (uhrzeigersinn == 2)
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, uhrzeigersinn, Kreisbahn.Endpunkt.X, Kreisbahn.Endpunkt.Y, Xdiff, Ydiff, J, Tech.Vorschub, false);
                        }
                        else
                        {
                            CamUtil.SchreibeInDateiKreisBogen(writer, uhrzeigersinn, Kreisbahn.Startpunkt.X, Kreisbahn.Startpunkt.Y, Xdiff, Ydiff, J, Tech.Vorschub, false);
                        }


                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        // After this retract the pass loop repeats while the reached depth is more
                        // than DAT.A.LimitCAM above the final depth. In the 0.4 example the gaps
                        // 0.6 and 0.2 continue, and 0 ends it.
                        ZEilgang(ZEilend, ZAusspannposition, false, Tech.Achsentausch, writer);
                    } while (Zustellung - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);


                    // The U offset accumulates per repetition, e.g. WinkelVersatzU 90 turns three
                    // repetitions to StartwinkelU, +90 and +180.
                    Winkelx += Tech.WinkelVersatzU;
                    MindermengendosierungDeaktivieren(writer);
                } while (AnzahlGewindeGaenge > 0);
            }
            // These closing lines are written for every BearbeitungsTyp, either after the
            // repetitions or directly when the type is not 1.
            RelaisStatusAendern(Tech.RelaisNach, writer);
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
            ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
        }  //Ende Kreisbogen





        /// <summary>
        /// Engraves G.Text as one line anchored at R.P1 along angle R.Winkel1, once per U
        /// repetition. Because G is passed by ref, the caller sees the counter-expanded text, any
        /// scaled sizes and the advanced counters, so the next call engraves the next number.
        /// </summary>
        public static void OldTextGravieren(string TextName, RECHTECK R, ref KOSYTEXT G, TECHNOLOGIE T, OLDFONTTYP[] OF, OLDFONTINFOTYP[,] OFI, byte[,] OFD, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            double Winkelx, tmpAktZNullpunktVersch;
            string oldtext = "";

            double unitX = 0;
            double unitY = 0;
            Winkelx = 0;
            tmpAktZNullpunktVersch = 0;

            short FOMi1 = 1;

            double FOMd1 = 1;

            // Unlike Kreisbogen, a non-positive infeed is rejected here with 352 too. This keeps
            // the per-letter depth loop in OldTextSingleLine moving downward.
            if (T.Vorschub <= 0 || T.VorschubZ <= 0 || T.Zustellung <= 0)
            {
                ErrorCode = 352;
                return;
            }
            //0.)
            // Skalierung der Gravurtexts einlesen
            if (DAT.A.MitMassstab && DAT.A.SimulationRun)
            {
                // Scaled simulation multiplies only the anchor P1, the letter spacing and the font
                // height by DAT.A.Scale. HSpacing is a short, so the product is truncated: 15 *
                // 1.5 = 22.5 becomes 22.
                unitX = R.P1.X;
                unitY = R.P1.Y;

                FOMi1 = G.HSpacing;
                FOMd1 = G.FontHeight;

                unitX *= DAT.A.Scale;
                unitY *= DAT.A.Scale;

                R.P1.X = unitX;
                R.P1.Y = unitY;

                FOMi1 = (short)(FOMi1 * DAT.A.Scale);
                FOMd1 *= DAT.A.Scale;

                G.HSpacing = FOMi1;
                G.FontHeight = FOMd1;
            }//end of scaling
             //1.)
            string Temp = G.Text;
            //für SinglelineGravur groß und klein an oldtext zuweisen:
            oldtext = Temp;
            // With a counter active, the text goes through ConvertGravText with Sonderzahl for a
            // special engraving, otherwise with the running FolgeNumSim.
            if (G.GravurtextMitZaehler && G.ZahlenfolgeAktiv)
            {
                if (G.Sondergravur)
                {
                    oldtext = ConvertGravText(Temp, G.Sonderzahl);
                }
                else
                {
                    oldtext = ConvertGravText(Temp, G.FolgeNumSim);
                }
            }
            // The converted text is stored back into G. An empty result writes nothing at all,
            // including the closing relay and Z-zero lines.
            G.Text = oldtext;
            if (G.Text.Length > 0)      // Gravurtext kann auch rausrechnen
            {
                int AnzahlU;
                AnzahlU = T.GesamtAnzahlU;
                // As in Kreisbogen, zero repetitions count as one, and GesamtAnzahlU is raised to
                // match.
                if (AnzahlU == 0)
                {
                    AnzahlU++;
                    T.GesamtAnzahlU = T.GesamtAnzahlU + 1;
                }
                //2.)
                writer.WriteLine("; " + T.GroupName + " " + TextName);
                WZWechselGenerieren(T.Werkzeugnummer, T, writer);
                SpindelChangeStart(T, true, writer);
                RelaisStatusAendern(T.RelaisVor, writer);
                MindermengendosierungStatusAendern(T.DosRelVor, T.DosierZeit, T.DWarteZeit, writer);
                // Unlike Kreisbogen, the Z zero shift is handed a local variable starting at 0
                // instead of the retract height.
                ZNullpunktVersch(ref tmpAktZNullpunktVersch, T.ZNullpunktVersch, writer);
                //3.)
                do
                {
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                    {
                        // Same rule as in Kreisbogen: several repetitions always turn U; a single
                        // one turns only on a level change.
                        if (T.GesamtAnzahlU == 1 && T.LastEbeneNr != T.EbeneNr || T.GesamtAnzahlU > 1)
                        {
                            UAchseInWinkelstellung(T.StartwinkelU + Winkelx, T.VorschubZ, writer);
                        }
                    }
                    AnzahlU--;

                    // Cycle mode writes no letter geometry. After positioning at P1 and turning
                    // dosing on, one G60 line carries font height, SichAbstandZ, depth, baseline
                    // angle and slant in degrees, font number plus one, infeed, spacing, mirror
                    // flags and feed, and a G61 line carries the text.
                    if (DAT.A.MitZyklen)
                    {
                        //Zyklus-Modus




                        CamUtil.StartpunktInDatei(R.P1.X, R.P1.Y, T.Achsentausch, writer);
                        MindermengendosierungAktivieren(writer);

                        //G60 HTextheight B2 Z4. Dmm S12 Knr KerningWert L70 I0 R0
                        writer.WriteLine("G60 H" + StringUtils.DoubleInString(G.FontHeight) + " B" + StringUtils.DoubleInString(T.SichAbstandZ)
                            + " Z" + StringUtils.DoubleInString(T.Tiefe)
                            + " D" + StringUtils.DoubleInString(R.Winkel1 * 180.0 / Math.PI)
                            + " S" + StringUtils.DoubleInString((double)(G.FontNo + 1))
                            + " K" + StringUtils.DoubleInString(T.Zustellung)
                            + " L" + StringUtils.DoubleInString((double)(G.HSpacing))
                            + " I" + StringUtils.DoubleInString(G.FontAngle * 180.0 / Math.PI)
                            + " R" + StringUtils.DoubleInString((double)G.MirrorFlag)
                            + " F" + StringUtils.DoubleInString((double)T.Vorschub)
                            );
                        //G61 Gravurtext
                        writer.WriteLine("G61 " + G.Text);
                    }
                    else
                    {
                        //ohne Zyklus
                        try
                        {
                            // Without cycles the letters are expanded into moves with no extra
                            // per-letter gap (XOffset 0). An exception is caught and shown in a
                            // message box, so the next repetition still runs and ErrorCode keeps
                            // whatever the call had set.
                            OldTextSingleLine(R.P1.X, R.P1.Y, 0, G.Text, G.FontNo, R.Winkel1, G.FontAngle, G.FontHeight, G.HSpacing, G.MirrorFlag, T.Startwert, T.SichAbstand, T.Tiefe, T.Zustellung, T.Achsentausch, T.Vorschub, T.VorschubZ, T.Tiefenregelung, writer, ZAusspannposition, ref ErrorCode);
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("Fehler in OldTextGravieren()");
                        }
                    }
                    // Dosing is switched off at the end of every repetition, in both modes.
                    Winkelx += T.WinkelVersatzU;
                    MindermengendosierungDeaktivieren(writer);
                } while (AnzahlU > 0);

                // Counters advance once per call, not per repetition. They advance only when no
                // error was reported, a counter is active and the text is not a special engraving.
                // Both LetzteNumSim and FolgeNumSim move by Schrittweite, e.g. 100 with step 5
                // becomes 105.
                if (ErrorCode == 0)
                {
                    if (G.GravurtextMitZaehler)
                    {
                        if (G.ZahlenfolgeAktiv)
                        {
                            if (!G.Sondergravur)
                            {
                                G.LetzteNumSim += G.Schrittweite;
                                G.FolgeNumSim += G.Schrittweite;
                            }
                        }
                    }
                }

                RelaisStatusAendern(T.RelaisNach, writer);
                ZNullpunktZuruecksetzen(T.ZNullpunktVersch, writer);
            }//end of text length check
        }//end OldTextGravieren


        //new Multiline version
        public static void OldTextMultilineGravieren(string TextName, RECHTECK R, ref KOSYTEXT G, TECHNOLOGIE T, OLDFONTTYP[] OF, OLDFONTINFOTYP[,] OFI, byte[,] OFD, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            // Lays out the NumLines lines of G.Text inside rectangle R according to TextAlign,
            // rotates each line start about R.P1 by Winkel1 and mirrors it per MirrorFlag. It then
            // engraves each line either as G60/G61 cycle lines or through OldTextSingleLine, once
            // per U repetition.
            double HeightLine, offs1, offs2, usex, usey, usex1, usey1, tLen, Winkelx, tmpAktZNullpunktVersch;
            short ALN, i;
            int yt;
            string MText, OldText;
            double Rotx, Roty, Cosp, Sinp, CosMirror;

            Winkelx = 0;
            tmpAktZNullpunktVersch = 0;

            short FOMi1 = 1;

            double FOMd1 = 1;

            double FOMd3 = 1;

            if (T.Vorschub <= 0 || T.VorschubZ <= 0 || T.Zustellung <= 0)
            {
                ErrorCode = 352;
                return;
            }
            //0.)
            // Skalierung der Gravurtexts einlesen
            if (DAT.A.MitMassstab && DAT.A.SimulationRun)
            {
                // Scaled simulation recomputes the whole rectangle with RechteckBerechnen and
                // scales spacing, font height and line height; spacing is truncated to a short as
                // in OldTextGravieren.
                R = MAGL.TrigonometrieGeometrie.RechteckBerechnen(R);

                FOMi1 = G.HSpacing;
                FOMd1 = G.FontHeight;
                FOMd3 = G.LineHeight;

                FOMi1 = (short)(FOMi1 * DAT.A.Scale);
                FOMd1 *= DAT.A.Scale;
                FOMd3 *= DAT.A.Scale;

                G.HSpacing = FOMi1;
                G.LineHeight = FOMd3;
                G.FontHeight = FOMd1;
            }//end of scaling

             //1.)
            string Temp = G.Text;
            //für SinglelineGravur groß und klein an oldtext zuweisen:
            MText = Temp;
            if (G.GravurtextMitZaehler && G.ZahlenfolgeAktiv)
            {
                if (G.Sondergravur)
                {
                    MText = ConvertGravText(Temp, G.Sonderzahl);
                }
                else
                {
                    MText = ConvertGravText(Temp, G.FolgeNumSim);
                }
            }
            G.Text = MText;
            if (G.Text.Length > 0)      // Gravurtext kann auch rausrechnen
            {
                int AnzahlU;
                AnzahlU = T.GesamtAnzahlU;
                if (AnzahlU == 0)
                {
                    AnzahlU++;
                    T.GesamtAnzahlU = T.GesamtAnzahlU + 1;
                }

                //2.)
                writer.WriteLine("; " + T.GroupName + " " + TextName);
                WZWechselGenerieren(T.Werkzeugnummer, T, writer);
                SpindelChangeStart(T, true, writer);
                RelaisStatusAendern(T.RelaisVor, writer);
                MindermengendosierungStatusAendern(T.DosRelVor, T.DosierZeit, T.DWarteZeit, writer);
                ZNullpunktVersch(ref tmpAktZNullpunktVersch, T.ZNullpunktVersch, writer);
                //3.)
                do
                {
                    // Each repetition starts again from the full stored text with both offsets at
                    // zero.
                    MText = G.Text;
                    offs1 = 0;
                    offs2 = 0;

                    // NewATT -> new U position with every configuration run
                    //NewATT, new start position
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                    {
                        if (T.GesamtAnzahlU == 1 && T.LastEbeneNr != T.EbeneNr || T.GesamtAnzahlU > 1)
                        {
                            UAchseInWinkelstellung(T.StartwinkelU + Winkelx, T.VorschubZ, writer);
                        }
                    }
                    AnzahlU--;

                    OldText = MText; MText = "";
                    // Total block height, e.g. LineHeight 8 with 3 lines gives 24.
                    HeightLine = G.LineHeight * G.NumLines;
                    // The low two bits of TextAlign select horizontal alignment and the next two
                    // bits vertical alignment, e.g. TextAlign 6 gives ALN 2 and yt 1.
                    ALN = (short)(G.TextAlign & 3); // Align H. 0=links 1=rechts 2=mitte 3=Block
                    yt = (G.TextAlign / 4) & 3; // Align V. 0=oben 1=unten 2=mitte 3=Block

                    // linke, obere Ecke des Rechtecks rausrechnen

                    usex = R.P1.X;
                    // usey starts at the rectangle's top edge and lines are placed by subtracting,
                    // with R.Breite acting as the rectangle's height.
                    usey = R.P1.Y;

                    // With Breite 30 and HeightLine 24, centre alignment lowers the top by 3 and
                    // bottom alignment by 6; top alignment (0) keeps P1.Y.
                    switch (yt)
                    {
                        case 2: usey = usey - ((R.Breite - HeightLine) / 2); break;		//align center vertical

                        case 1: usey = usey - R.Breite + HeightLine; break;		//unten

                        case 3:	//block vertical
                            // Block alignment spreads the spare height over the gaps between
                            // lines, e.g. 6 spare units over 2 gaps give 3.
                            offs2 = ((R.Breite - HeightLine) / (G.NumLines - 1)); break;

                    }

                    // offs2 becomes the line pitch, line height plus any block gap, e.g. 8 + 3 =
                    // 11.
                    offs2 += G.LineHeight;

                    // Oldfont

                    for (i = 1; i <= G.NumLines; i++)
                    {
                        // Lines are numbered from 1. An empty line writes nothing but still uses
                        // up its pitch, because usey is lowered after the if.
                        MText = StringUtils.GetSingleLine(i, OldText);
                        if (MText.Length > 0)
                        {

                            // tLen is the engraved length of this line, measured with the same
                            // font parameters used for cutting, and is used to place it within
                            // R.Laenge.
                            tLen = FontHandling.GetOldGravurTextLen(MText, G.FontNo, G.FontAngle, G.FontHeight, G.HSpacing);

                            usex = R.P1.X;
                            offs1 = 0;

                            switch (ALN)
                            {
                                // With Laenge 100 and tLen 70, a middle-aligned line starts 15 in
                                // and a right-aligned one 30 in. Block alignment with 4 characters
                                // keeps the start and adds offs1 = 10 after each letter; a
                                // one-character line keeps offs1 at 0.
                                case 2: usex = usex + (R.Laenge - tLen) / 2; break;		// Middle

                                case 1: usex = usex + R.Laenge - tLen; break;		// Rechts

                                case 3: if (MText.Length > 1)		// Block
                                        offs1 = (R.Laenge - tLen) / (MText.Length - 1); break;

                            }

                            usex1 = usex;
                            // The line's top edge minus the font height gives its baseline, the
                            // point OldTextSingleLine measures glyph heights from.
                            usey1 = usey - G.FontHeight;

                            // Rotates the unrotated line start about P1: with dx = usex1 - P1.X
                            // and dy = usey1 - P1.Y, the result is P1 + (dx·cos - dy·sin, dx·sin +
                            // dy·cos). E.g. Winkel1 90°, dx 10 and dy -4 give P1 + (4, 10).
                            Cosp = Math.Cos(R.Winkel1);
                            Sinp = Math.Sin(R.Winkel1);
                            Rotx = (usey1 - R.P1.Y) * Cosp;
                            Roty = (usey1 - R.P1.Y) * Sinp;

                            // Bit 1 reflects the rotated X around P1.X and bit 2 reflects Y around
                            // P1.Y, the same way OldTextSingleLine mirrors each glyph point.
                            if ((G.MirrorFlag & 1) == 1)
                            {
                                Cosp = -Cosp;
                                Roty = -Roty;
                            }

                            if ((G.MirrorFlag & 2) == 2)
                            {
                                Sinp = -Sinp;
                                Rotx = -Rotx;
                            }

                            CosMirror = usex1 - R.P1.X;
                            usex1 = R.P1.X + CosMirror * Cosp - Roty;
                            usey1 = R.P1.Y + CosMirror * Sinp + Rotx;

                            if (DAT.A.MitZyklen)
                            {
                                // The J word with the per-letter block gap is added only when
                                // block alignment produced a nonzero gap. Otherwise the line has
                                // the same form as the single-line G60.
                                if (offs1 == 0)
                                {
                                    writer.WriteLine("G60 H" + StringUtils.DoubleInString(G.FontHeight) + " B" + StringUtils.DoubleInString(T.SichAbstandZ)
                                                    + " Z" + StringUtils.DoubleInString(T.Tiefe)
                                                    + " D" + StringUtils.DoubleInString(R.Winkel1 * 180.0 / Math.PI)
                                                    + " S" + StringUtils.DoubleInString((double)(G.FontNo + 1))
                                                    + " K" + StringUtils.DoubleInString(T.Zustellung)
                                                    + " L" + StringUtils.DoubleInString((double)(G.HSpacing))
                                                    + " I" + StringUtils.DoubleInString(G.FontAngle * 180.0 / Math.PI)
                                                    + " R" + StringUtils.DoubleInString((double)G.MirrorFlag)
                                                    + " F" + StringUtils.DoubleInString((double)T.Vorschub)
                                                    );
                                }
                                else
                                {
                                    writer.WriteLine("G60 H" + StringUtils.DoubleInString(G.FontHeight) + " B" + StringUtils.DoubleInString(T.SichAbstandZ)
                                                    + " Z" + StringUtils.DoubleInString(T.Tiefe)
                                                    + " D" + StringUtils.DoubleInString(R.Winkel1 * 180.0 / Math.PI)
                                                    + " S" + StringUtils.DoubleInString((double)(G.FontNo + 1))
                                                    + " K" + StringUtils.DoubleInString(T.Zustellung)
                                                    + " L" + StringUtils.DoubleInString((double)(G.HSpacing))
                                                    + " I" + StringUtils.DoubleInString(G.FontAngle * 180.0 / Math.PI)
                                                    + " J" + StringUtils.DoubleInString(offs1)
                                                    + " R" + StringUtils.DoubleInString((double)G.MirrorFlag)
                                                    + " F" + StringUtils.DoubleInString((double)T.Vorschub)
                                                    );
                                }
                            }

                            // In cycle mode the G60 line comes first, then the move to the rotated
                            // baseline start, then the G61 text line between dosing on and off.
                            if (DAT.A.MitZyklen)
                            {
                                CamUtil.StartpunktInDatei(usex1, usey1, T.Achsentausch, writer);
                                MindermengendosierungAktivieren(writer);
                                writer.WriteLine("G61 " + MText);
                                MindermengendosierungDeaktivieren(writer);
                            }
                            else
                            {
                                // Without cycles, offs1 becomes the XOffset added to every letter
                                // advance.
                                OldTextSingleLine(usex1, usey1, offs1, MText, G.FontNo, R.Winkel1, G.FontAngle, G.FontHeight, G.HSpacing, G.MirrorFlag, T.Startwert, T.SichAbstand, T.Tiefe, T.Zustellung, T.Achsentausch, T.Vorschub, T.VorschubZ, T.Tiefenregelung, writer, ZAusspannposition, ref ErrorCode);
                            }
                        }
                        // The next line's top edge lies one pitch lower.
                        usey = usey - offs2;
                    }

                    Winkelx += T.WinkelVersatzU;
                    MindermengendosierungDeaktivieren(writer);
                } while (AnzahlU > 0);
                if (ErrorCode == 0)
                {
                    if (G.GravurtextMitZaehler)
                    {
                        if (G.ZahlenfolgeAktiv)
                        {
                            if (!G.Sondergravur)
                            {
                                G.LetzteNumSim += G.Schrittweite;
                                G.FolgeNumSim += G.Schrittweite;
                            }
                        }
                    }
                }
            }
            // These reset lines lie outside the text-length check, so unlike OldTextGravieren they
            // are written even when the converted text is empty.
            RelaisStatusAendern(T.RelaisNach, writer);
            ZNullpunktZuruecksetzen(T.ZNullpunktVersch, writer);

        }//end OldTextMultilineGravieren
         //new
        private static void OldTextSingleLine(double X, double Y, double XOffset, string Text, short FontNo, double Winkel1, double FontAngle, double FontHeight, short HSpacing, short MirrorFlag, double Startwert, double SichAbstand, double TechTiefe, double Zustellung, bool Achsentausch, float Vorschub, float VorschubZ, bool Tiefenregelung, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            // Expands one text line into G00/G01 moves from baseline point (X, Y), rotated by
            // Winkel1. Each letter is cut through all its depth passes before the next begins.
            // Within a pass, each pen-up point at a new position causes a retract, rapid and
            // plunge, and each pen-down point becomes a G01 move. XOffset is added to every letter
            // advance.
            byte[] b;
            string LauflaengeFormat;
            short i, x, y, ofs, ofs1;
            double LetterSpace, cosx, cosp, sinp, siny, tanAngle, FontScaling;
            bool firstInCut, firstInLetter;
            PUNKT pos_old, pos_tmp;
            // X and Y of -2000 act as a no-position marker, so the first point of each letter
            // always differs and starts with a rapid approach.
            pos_old.A = 0; pos_old.B = 0; pos_old.C = 0; pos_old.X = -2000; pos_old.Y = -2000; pos_old.Z = 0; pos_old.U = 0; pos_old.V = 0; pos_old.W = 0;
            pos_tmp = pos_old;
            firstInLetter = true;
            // Each character becomes one byte through the current culture's OEM code page, and
            // that byte selects the glyph.
            int codePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
            Encoding encoding = Encoding.GetEncoding(codePage);
            b = encoding.GetBytes(Text);

            LetterSpace = 0;
            // Font data is in hundredths, and FontScaling makes BaseLine map to FontHeight. E.g.
            // BaseLine 80 and FontHeight 4 give 5, so a glyph point with y 0 lies 80/100·5 = 4
            // above the baseline.
            FontScaling = FontHeight / (FontHandling.OldFont[FontNo].BaseLine / 100.0);

            cosx = Math.Cos(Winkel1);
            siny = Math.Sin(Winkel1);
            // tan(FontAngle) shifts each glyph point sideways in proportion to its height above
            // the baseline, which slants the letters.
            tanAngle = Math.Tan(FontAngle);

            double ZEilend;

            ZEilend = DAT.A.AktSichAbstand + Startwert; // CAMZAbstand bezogen auf Nullpunkt (mm)

            double UeberFlugZ, TiefeIst;
            UeberFlugZ = SichAbstand / 10 + Startwert; // SichAbstandZ je WKG
            // TiefeIst is the final Z, e.g. Startwert 0 and TechTiefe 0.3 give -0.3.
            TiefeIst = Startwert - TechTiefe;



            //outer loop goes through All Letters of the single line
            for (int ff = 0; ff < b.GetLength(0); ff++)
            {
                //is true in order to include first part of each letter
                firstInLetter = true;
                //sets first position of each letter to invalid position (will lead to in elseif be valid)
                pos_old.X = -2000;
                pos_old.Y = -2000;
                // Depth restarts at Startwert for every letter.
                double Ziel_ZZustellung_EINZEL = Startwert;

                // Each pass lowers the target by Zustellung, clamped at TiefeIst. Zustellung 0.1
                // with TiefeIst -0.25 gives -0.1, -0.2 and -0.25, and the loop stops once the
                // target is no longer above TiefeIst.
                do
                {
                    // 1. Zustellung

                    Ziel_ZZustellung_EINZEL = Math.Max(TiefeIst, Ziel_ZZustellung_EINZEL - Zustellung);

                    // The glyph index is the byte minus 32, clamped to 0..223, so bytes below 32
                    // use glyph 0.
                    i = (short)(b[ff] - 32);
                    //check if given character is or can be displayed with character set

                    if (i < 0)
                    {
                        i = 0;    // Range-Check
                    }
                    if (i > 223)
                    {
                        i = 223;  // Range-Check
                    }

                    // A glyph whose info Length is below 3 draws nothing in any pass, but the
                    // advance after the loop still uses its Size.
                    if (FontHandling.OldFontInfo[FontNo, i].Length >= 3)
                    {
                        // Stroke data runs as x, y byte pairs from Offset + 2 up to, but not
                        // including, Offset + Length - 1.
                        x = 0; ofs = (short)(FontHandling.OldFontInfo[FontNo, i].Offset + 2); ofs1 = (short)(ofs + FontHandling.OldFontInfo[FontNo, i].Length - 3);
                        firstInCut = true;
                        // Pairs with x below 64 are drawing points, and x from 128 to 191 marks
                        // pen-up points with 128 subtracted. Any other x ends the glyph once its
                        // pair has been read. x starts at 0, so the first pair is always read when
                        // there is data.
                        while ((x < 64 || (x > 127 && x < 192)) && ofs < ofs1)  // Character-loop
                        {

                            x = FontHandling.OldFontData[FontNo, ofs]; ofs++;
                            y = FontHandling.OldFontData[FontNo, ofs]; ofs++;



                            if (x > 127 && x < 192) // Calculate Position
                            {

                                x -= 128; y -= 128;

                                // cosp is the scaled height above the baseline and sinp the scaled
                                // distance along the line, including letters already placed and
                                // the slant. Both are then rotated by Winkel1 and mirrored per
                                // MirrorFlag bits 1 and 2.
                                cosp = (FontHandling.OldFont[FontNo].BaseLine - y) / 100.0 * FontScaling;
                                sinp = LetterSpace + x / 100.0 * FontScaling + cosp * tanAngle;

                                if ((MirrorFlag & 1) == 1)
                                {
                                    pos_tmp.X = X - (sinp * cosx - cosp * siny);
                                }
                                else
                                {
                                    pos_tmp.X = X + (sinp * cosx - cosp * siny);
                                }

                                if ((MirrorFlag & 2) == 2)
                                {
                                    pos_tmp.Y = Y - (sinp * siny + cosp * cosx);
                                }
                                else
                                {
                                    pos_tmp.Y = Y + (sinp * siny + cosp * cosx);
                                }

                                // A pen-up point at a new position turns depth control off, lifts
                                // to ZEilend, writes G00 with only the axes that changed and drops
                                // to the approach height. Dosing is turned on once per letter,
                                // then the tool plunges to this pass's depth.
                                if (pos_old.X != pos_tmp.X || pos_old.Y != pos_tmp.Y)
                                {
                                    CamUtil.TiefenregelungAusschalten(writer, Tiefenregelung);
                                    ZEilgang(ZEilend, ZAusspannposition, true, Achsentausch, writer);
                                    LauflaengeFormat = "G00";
                                    if (pos_old.X != pos_tmp.X)
                                    {
                                        LauflaengeFormat += " " + "X" + StringUtils.DoubleInString(pos_tmp.X);
                                    }
                                    if (pos_old.Y != pos_tmp.Y)
                                    {
                                        LauflaengeFormat += " " + "Y" + StringUtils.DoubleInString(pos_tmp.Y);
                                    }
                                    writer.WriteLine(LauflaengeFormat);
                                    ZEilgang(UeberFlugZ, ZAusspannposition, false, Achsentausch, writer);
                                    if (firstInLetter == true)
                                    {
                                        firstInLetter = false;
                                        MindermengendosierungAktivieren(writer);
                                    }
                                    CamUtil.SchreibeInDateiZZustellung(Ziel_ZZustellung_EINZEL, writer, VorschubZ, Vorschub, Tiefenregelung, Achsentausch, false);
                                    pos_old = pos_tmp;
                                }
                                else if (firstInCut)
                                {
                                    CamUtil.SchreibeInDateiZZustellung(Ziel_ZZustellung_EINZEL, writer, VorschubZ, Vorschub, Tiefenregelung, Achsentausch, false);
                                }
                            }
                            else if (x < 64)
                            {

                                cosp = (FontHandling.OldFont[FontNo].BaseLine - y) / 100.0 * FontScaling;
                                sinp = LetterSpace + x / 100.0 * FontScaling + cosp * tanAngle;

                                if ((MirrorFlag & 1) == 1)
                                {
                                    pos_tmp.X = X - (sinp * cosx - cosp * siny);
                                }
                                else
                                {
                                    pos_tmp.X = X + (sinp * cosx - cosp * siny);
                                }

                                if ((MirrorFlag & 2) == 2)
                                {
                                    pos_tmp.Y = Y - (sinp * siny + cosp * cosx);
                                }
                                else
                                {
                                    pos_tmp.Y = Y + (sinp * siny + cosp * cosx);
                                }

                                // Drawing points write G01 with only the changed axes; a point
                                // equal to the current position writes nothing.
                                if (pos_old.X != pos_tmp.X || pos_old.Y != pos_tmp.Y)
                                {

                                    LauflaengeFormat = "G01";
                                    if (pos_old.X != pos_tmp.X)
                                    {
                                        LauflaengeFormat += " " + "X" + StringUtils.DoubleInString(pos_tmp.X);
                                    }
                                    if (pos_old.Y != pos_tmp.Y)
                                    {
                                        LauflaengeFormat += " " + "Y" + StringUtils.DoubleInString(pos_tmp.Y);
                                    }

                                    // The feed word is added only when Vorschub differs from the
                                    // shared DAT.A.CAMSpeedCurrent, which is then updated, so
                                    // later moves in any call omit an unchanged feed.
                                    if (Vorschub != DAT.A.CAMSpeedCurrent)
                                    {
                                        LauflaengeFormat += " " + "F" + StringUtils.DoubleInString(Vorschub);
                                        DAT.A.CAMSpeedCurrent = Vorschub;
                                    }
                                    writer.WriteLine(LauflaengeFormat);
                                }
                                pos_old = pos_tmp;
                            }
                            // Only the first data pair of a glyph counts as the start of a cut.
                            firstInCut = false;

                        }//end of while of input of data for selected letter
                    }
                } while (Ziel_ZZustellung_EINZEL > TiefeIst);

                // After all passes of a letter: depth control off, dosing off and retract to
                // ZEilend.
                CamUtil.TiefenregelungAusschalten(writer, Tiefenregelung);
                MindermengendosierungDeaktivieren(writer);
                ZEilgang(ZEilend, ZAusspannposition, false, Achsentausch, writer);
                // The next letter starts after this glyph's Size plus HSpacing, scaled, plus
                // XOffset. E.g. Size 60, HSpacing 10, FontScaling 5 and XOffset 0 add 3.5. i is
                // the last clamped index, so a byte below 32 advances by glyph 0's size.
                LetterSpace += (FontHandling.OldFontInfo[FontNo, i].Size + HSpacing) / 100.0 * FontScaling + XOffset;
                cosp = LetterSpace;
                if ((MirrorFlag & 1) == 1)
                {
                    pos_tmp.X = X - (cosp * cosx);
                }
                else
                {
                    pos_tmp.X = X + (cosp * cosx);
                }

                if ((MirrorFlag & 2) == 2)
                {
                    pos_tmp.Y = Y - (cosp * siny);
                }
                else
                {
                    pos_tmp.Y = Y + (cosp * siny);
                }

            }//end of Letter-loop
        }//end OldTextSingleLine
    }
}
