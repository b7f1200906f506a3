/*
 * Generates NC program text for a turning and milling control, written line by line to a
 * StreamWriter. It covers peck drilling on the turning centre line, single- or multi-plunge
 * grooving with optional depth steps, approaches to the unload position for turning and milling, a
 * plausibility check for arc segments, a Z rapid-move helper, and layered milling of pockets with
 * islands over one or more U-axis passes. Moves go through CamUtil.SchreibenInDatei, which gets
 * both the new point and the previously written one, so each routine carries a "last point"
 * variable along. Setup calls come before the first move: tool change, spindle start, relays, DIN
 * queries and minimum-quantity lubrication. Global state in DAT.A (AusspannposGesetzt,
 * AktSichAbstand, CustSet, File_Data) is read, and AusspannposGesetzt is also written.
 */
using System;
using System.Windows.Forms;
using System.IO;
using DAT;
using MAGL;

using KOSY_UTILS;
using STRUDAT;
using STRUDAT.Strukturen;

namespace CM_M
{
    public partial class CAM
    {
        //---------------------------------------------------------------------------

        public static void Bohren_SpanbruchAusserhalb(TECHNOLOGIE Tech, CAD_DATEN ZTeil, double SichAbDreh, StreamWriter writer, ref int ErrorCode)
        {
            // Peck-drills on the turning centre line from the top to the bottom of ZTeil.Gerade,
            // with optional withdrawal between pecks. ErrorCode is only set on invalid input; on
            // success it is left as the caller passed it.
            PUNKT P1, P2;
            double Start, Rueck, E, Zust, Rueckstell;
            P1 = new PUNKT();
            P2 = new PUNKT();

            // Non-positive feed rates abort with 352 before anything is written, so the writer
            // gets no partial block.
            if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0)
            {
                ErrorCode = 352;
                return;
            }

            // The infeed must be positive, because Math.Max(ZE, ZA - 0) would never move ZA and
            // the peck loop could not end; 129 marks this case.
            if (Tech.Zustellung <= 0)
            {
                ErrorCode = 129;
                return;
            }

            // The setup order is tool change, spindle start, relay before the operation, DIN
            // queries for the open and closed state, then the lubrication settings, all before the
            // first move.
            WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

            SpindelChangeStart(Tech, true, writer);

            RelaisStatusAendern(Tech.RelaisVor, writer);
            DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
            MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

            // Z goes to its clearance first, then X; X is always emitted doubled (2 * SichAbDreh),
            // so the radial clearance appears as a diameter value.
            P1.Z = Tech.SichAbstandZ;
            writer.WriteLine("G00 Z" + StringUtils.DoubleInString(P1.Z));
            // P2 holds the last written point, which SchreibenInDatei needs as the start of the
            // next move.
            P2 = P1;
            P1.X = 2 * SichAbDreh;
            writer.WriteLine("G00 X" + StringUtils.DoubleInString(2 * SichAbDreh));
            P2 = P1;
            StopHandbedDrehen(2 * SichAbDreh, Tech.SichAbstandZ, Tech, writer);
            // X 0 puts the tool on the centre line, where every drilling move below stays.
            P1.X = 0;
            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, true);
            P2 = P1;
            Start = Tech.SichAbstandZ;
            // The gap kept above material before each peck is a tenth of SichAbstand, but never
            // less than MinRueckZug. For example, SichAbstand 5 gives 0.5 unless MinRueckZug is
            // larger.
            Rueck = Math.Max(Tech.SichAbstand / 10, MinRueckZug);
            double ZE, ZA;
            // The X values of ZTeil.Gerade are used as Z depths. ZA becomes the larger one (the
            // hole top) and ZE the smaller one (the bottom), whatever order the endpoints have.
            if (ZTeil.Gerade.P1.X < ZTeil.Gerade.P2.X)
            {
                ZA = ZTeil.Gerade.P2.X;
                ZE = ZTeil.Gerade.P1.X;
            }
            else
            {
                ZA = ZTeil.Gerade.P1.X;
                ZE = ZTeil.Gerade.P2.X;
            }
            // E keeps the original top, because ZA is overwritten on every peck and the Rueckstell
            // retract is measured from the top.
            E = ZA;
            Zust = Tech.Zustellung;
            Rueckstell = Tech.Rueckstellmass;
            P1.Z = Start;
            P1.X = 0;
            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, true);
            P2 = P1;
            // Approach to Rueck above the top, still with the positioning flag, before any cutting
            // move.
            P1.Z = ZA + Rueck;
            P1.X = 0;
            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, true); 
            P2 = P1;
            // Lubrication is switched on only after positioning and off directly after the last
            // peck.
            MindermengendosierungAktivieren(writer);
            do
            {
                // Each peck goes Zust deeper and is clamped at ZE, so the last peck lands exactly
                // on the bottom and the while test ends. For example, ZA 0, ZE -10 and Zust 4 give
                // -4, -8, -10.
                ZA = Math.Max(ZE, ZA - Zust);
                P1.Z = ZA;
                P1.X = 0;
                // Only the cutting move passes true as the fourth argument; all positioning moves
                // in this method pass false.
                CamUtil.SchreibenInDatei(P1, P2, writer, true, Tech, true);
                P2 = P1;
                // After the final peck there is no retract here; the exit sequence after the loop
                // handles it.
                if (ZA > ZE)
                {
                    // With a positive Rueckstell the tool withdraws to E + Rueckstell and comes
                    // back to Rueck above the depth just reached. Otherwise the pecks follow each
                    // other with no withdrawal.
                    if (Rueckstell > 0)
                    {
                        P1.Z = E + Rueckstell;
                        P1.X = 0;
                        CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, true);
                        P2 = P1;
                        P1.Z = ZA + Rueck;
                        P1.X = 0;
                        CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, true);
                        P2 = P1;
                    }
                }
            } while (ZA > ZE);
            // The exit mirrors the entry: lubrication off, back to the Start height in Z, then the
            // rapid X move to the radial clearance.
            MindermengendosierungDeaktivieren(writer);
            P1.Z = Start;
            P1.X = 0;
            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, true);
            P2 = P1;
            P1.X = 2 * SichAbDreh;
            writer.WriteLine("G00 X" + StringUtils.DoubleInString(2 * SichAbDreh));
            P2 = P1;
        }

        

        //----------------------------------------------------------------------

        static void AbstechenCAM(ref PUNKT PLast, TECHNOLOGIE Tech, CAD_DATEN ZTeil, int Richtung, double EndX, double ULFaktor, StreamWriter writer, out int ErrorCode)
        {
            // Cuts a groove or parting cut radially from XLast down to EndX. It makes one plunge
            // when the groove is not wider than the tool, and otherwise several plunges side by
            // side, each optionally split into Zustellung depth steps. PLast is updated through
            // ref to the last written point.
            PUNKT PAkt = new PUNKT();
            double XLast, ZLast, Versatz, Rueck = 0, ZA = 0, ZEFrei = 0, Schritt;
            bool VersatzNoetig;
            const double Versatz1 = 0.1;

            

            // XLast and ZLast are read from PLast's Y and X on entry and stay fixed. PLast itself
            // is then overwritten with each point written.
            XLast = PLast.Y;
            ZLast = PLast.X;
            // The clearance offset has a floor of 0.1. For example, SichAbstand 0.5 gives 0.05, so
            // 0.1 is used.
            Versatz = Math.Max(Tech.SichAbstand / 10, Versatz1);
            VersatzNoetig = true;

            // Half the tool diameter is used as the half-width of the cutting edge.
            double WZBreite = Tech.Werkzeugdurchmesser / 2;
            double Checkbreite = ZTeil.Rechteck.Laenge;
            double Endmass = EndX;
            double Zustell = Tech.Zustellung;
            double Rueckstell = Tech.Rueckstellmass;

            // ErrorCode is cleared here and not changed anywhere later in the method.
            ErrorCode = 0;
            PAkt.X = PLast.X * 2;
            PAkt.Z = PLast.Z;
            PAkt.Y = PLast.Y;

            if (WZBreite > 0)
            {
                // Schritt is the full tool width, the width that one plunge removes.
                Schritt = WZBreite + WZBreite;
                // Together these tests mean Checkbreite > Schritt: only a groove wider than the
                // tool needs side-by-side plunges. Otherwise VersatzNoetig stays true and a single
                // plunge at ZLast is made.
                if ((Checkbreite > 0) && (Checkbreite != Schritt) && (Checkbreite >= Schritt))
                {
                    VersatzNoetig = false;
                    // The plunges run from one edge to the other, with the tool centred half a
                    // tool width inside each groove edge. For example, ZLast 50, Checkbreite 10
                    // and diameter 4 give Rueck 47 and ZA 53 for Richtung 1, and Rueck 53 and ZA
                    // 47 otherwise.
                    if (Richtung == 1)
                    {
                        Rueck = ZLast - Checkbreite / 2 + WZBreite;
                        ZA = Rueck + Checkbreite - Schritt;
                    }
                    else
                    {
                        Rueck = ZLast + Checkbreite / 2 - WZBreite;
                        ZA = Rueck - Checkbreite + Schritt;
                    }

                    

                    // ZEFrei is the axial step between plunges. It is ULFaktor percent of the tool
                    // width when ULFaktor is strictly between 0 and 100, and half the tool width
                    // otherwise. For example, width 4 and 25 give a step of 1.
                    if ((ULFaktor > 0) && (ULFaktor < 100))
                    {
                        ZEFrei = Schritt * ULFaktor / 100;
                    }
                    else
                    {
                        ZEFrei = WZBreite;
                    }

                    

                    // First lift radially to XLast + Versatz, then move axially to the first
                    // plunge position Rueck, both as positioning moves.
                    PAkt.X = (XLast + Versatz) * 2;
                    PAkt.Z = PLast.Z;
                    PAkt.Y = PLast.Y;
                    CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                    PLast = PAkt;
                    PAkt.Z = Rueck;
                    PAkt.X = PLast.X;
                    CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                    PLast = PAkt;
                }
            }

            if (VersatzNoetig)
            {

                // With zero infeed there is one feed move straight to Endmass.
                if (Zustell == 0)
                {
                    PAkt.X = Endmass * 2;
                    CamUtil.SchreibenInDatei(PAkt, PLast, writer, true, Tech, true);
                    PLast = PAkt;
                }
                else
                {
                    double XAPlan, XMK;

                    // XMK starts at Versatz, so the first in-cut retract lifts by Versatz; after
                    // that it lifts by Rueckstell.
                    XAPlan = XLast;
                    XMK = Versatz;

                    do
                    {
                        // Each step is clamped at Endmass, so the exact != test ends the loop. For
                        // example, XLast 20, Endmass 12 and Zustell 3 give 17, 14, 12.
                        XAPlan = Math.Max(XAPlan - Zustell, Endmass);
                        PAkt.X = XAPlan * 2;
                        CamUtil.SchreibenInDatei(PAkt, PLast, writer, true, Tech, true);
                        PLast = PAkt;


                        // There is no retract after the step that reaches Endmass; the final exit
                        // at the end of the method takes over.
                        if (XAPlan > Endmass)
                        {
                            // With a positive Rueckstell the tool lifts only a little above the
                            // current depth. Otherwise it goes fully out to XLast + Versatz.
                            if (Rueckstell > 0)
                            {
                                PAkt.X = (XAPlan + XMK) * 2;
                                CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                PLast = PAkt;
                                XMK = Rueckstell;
                            }
                            else
                            {
                                PAkt.X = (XLast + Versatz) * 2;
                                CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                PLast = PAkt;
                            }
                        }
                    } while (XAPlan != Endmass);


                }
            }
            else
            {

                // ZBMinus is the axial position of the current plunge and starts at the first
                // edge, Rueck.
                double ZBMinus;

                ZBMinus = Rueck;

                if (Zustell == 0)
                {
                    if (Richtung == 1)
                    {
                        // Plunge to full depth, stop once the plunge at ZA is done, otherwise
                        // retract fully and shift by ZEFrei, clamped at ZA. For example, Rueck 47,
                        // ZA 53 and ZEFrei 2 give plunges at 47, 49, 51, 53.
                        while (true)
                        {
                            PAkt.X = Endmass * 2;
                            CamUtil.SchreibenInDatei(PAkt, PLast, writer, true, Tech, true);
                            PLast = PAkt;
                            if (Algebra.Ungefaehr_gleich(ZBMinus, ZA, DAT.A.Limit)) break;
                            PAkt.X = (XLast + Versatz) * 2;
                            CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                            PLast = PAkt;
                            ZBMinus = Math.Min(ZBMinus + ZEFrei, ZA);
                            PAkt.Z = ZBMinus;
                            CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                            PLast = PAkt;
                        }
                    }
                    else
                    {
                        // Mirror of the loop above for decreasing Z, clamped with Math.Max because
                        // ZA lies below Rueck here.
                        while (true)
                        {
                            PAkt.X = Endmass * 2;
                            CamUtil.SchreibenInDatei(PAkt, PLast, writer, true, Tech, true);
                            PLast = PAkt;
                            if (Algebra.Ungefaehr_gleich(ZBMinus, ZA, DAT.A.Limit)) break;
                            PAkt.X = (XLast + Versatz) * 2;
                            CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                            PLast = PAkt;
                            ZBMinus = Math.Max(ZBMinus - ZEFrei, ZA);
                            PAkt.Z = ZBMinus;
                            CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                            PLast = PAkt;

                        }
                    }
                }
                else
                {
                    // XAIst is the depth of the last finished level. Retracts within a level go to
                    // XAIst + XMK, not to the depth of the current plunge.
                    double XAPlan, XAIst, XMK;

                    XAPlan = XLast;
                    XAIst = XLast;
                    XMK = Versatz;

                    // For Richtung 2 the levels alternate: one level sweeps from Rueck down to ZA,
                    // the next from ZA back up to Rueck, so no axial return move is needed between
                    // levels.
                    if (Richtung == 2)
                    {
                        do
                        {
                            XAPlan = Math.Max(XAPlan - Zustell, Endmass);
                            while (true)
                            {
                                PAkt.X = XAPlan * 2;
                                CamUtil.SchreibenInDatei(PAkt, PLast, writer, true, Tech, true);
                                PLast = PAkt;
                                // Approximate equality within DAT.A.Limit ends the sweep after the
                                // plunge at ZA.
                                if (Algebra.Ungefaehr_gleich(ZBMinus, ZA, DAT.A.Limit)) break;
                                if (Rueckstell > 0)
                                {
                                    PAkt.X = (XAIst + XMK) * 2;
                                    CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                    PLast = PAkt;
                                }
                                else
                                {
                                    PAkt.X = (XLast + Versatz) * 2;
                                    CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                    PLast = PAkt;
                                }
                                ZBMinus = Math.Max(ZBMinus - ZEFrei, ZA);
                                PAkt.Z = ZBMinus;
                                CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                PLast = PAkt;
                            }
                            // Once a level is finished it becomes the retract reference. If depth
                            // remains, the tool lifts, takes the next step and sweeps back toward
                            // Rueck.
                            XAIst = XAPlan;
                            if (XAPlan > Endmass)
                            {
                                if (Rueckstell > 0)
                                {
                                    XMK = Rueckstell;
                                    PAkt.X = (XAIst + XMK) * 2;
                                    CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                    PLast = PAkt;
                                }
                                else
                                {
                                    PAkt.X = (XLast + Versatz) * 2;
                                    CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                    PLast = PAkt;
                                }
                                XAPlan = Math.Max(XAPlan - Zustell, Endmass);
                                while (true)
                                {
                                    PAkt.X = XAPlan * 2;
                                    CamUtil.SchreibenInDatei(PAkt, PLast, writer, true, Tech, true);
                                    PLast = PAkt;
                                    // The exact comparison works because Math.Min assigns Rueck
                                    // itself once a step would pass it.
                                    if (ZBMinus == Rueck) break;
                                    if (Rueckstell > 0)
                                    {
                                        PAkt.X = (XAIst + XMK) * 2;
                                        CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                        PLast = PAkt;
                                    }
                                    else
                                    {
                                        PAkt.X = (XLast + Versatz) * 2;
                                        CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                        PLast = PAkt;
                                    }
                                    ZBMinus = Math.Min(ZBMinus + ZEFrei, Rueck);
                                    PAkt.Z = ZBMinus;
                                    CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                    PLast = PAkt;
                                }
                                XAIst = XAPlan;
                                // A retract follows only if the reverse sweep did not reach
                                // Endmass; otherwise the outer do-while ends.
                                if (XAPlan > Endmass)
                                {
                                    if (Rueckstell > 0)
                                    {
                                        XMK = Rueckstell;
                                        PAkt.X = (XAIst + XMK) * 2;
                                        CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                        PLast = PAkt;
                                    }
                                    else
                                    {
                                        PAkt.X = (XLast + Versatz) * 2;
                                        CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                        PLast = PAkt; 
                                    }
                                }
                            }
                        } while (XAPlan != Endmass);
                    }
                    else
                    {
                        // For every other Richtung, each level sweeps in the same direction from
                        // Rueck to ZA and then returns to Rueck at retract height.
                        do
                        {
                            XAPlan = Math.Max(XAPlan - Zustell, Endmass);
                            // Richtung 1 means increasing Z, so the step is clamped with Math.Min
                            // toward ZA.
                            if (Richtung == 1)
                            {
                                while (true)
                                {
                                    PAkt.X = XAPlan * 2;
                                    CamUtil.SchreibenInDatei(PAkt, PLast, writer, true, Tech, true);
                                    PLast = PAkt;
                                    if (Algebra.Ungefaehr_gleich(ZBMinus, ZA, DAT.A.Limit)) break;
                                    if (Rueckstell > 0)
                                    {
                                        PAkt.X = (XAIst + XMK) * 2;
                                        CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                        PLast = PAkt;
                                    }
                                    else
                                    {
                                        PAkt.X = (XLast + Versatz) * 2;
                                        CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                        PLast = PAkt;
                                    }
                                    ZBMinus = Math.Min(ZBMinus + ZEFrei, ZA);
                                    PAkt.Z = ZBMinus;
                                    CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                    PLast = PAkt;
                                }
                            }
                            else
                            {
                                // Any other Richtung means decreasing Z, clamped with Math.Max.
                                while (true)
                                {
                                    PAkt.X = XAPlan * 2;
                                    CamUtil.SchreibenInDatei(PAkt, PLast, writer, true, Tech, true);
                                    PLast = PAkt;
                                    if (Algebra.Ungefaehr_gleich(ZBMinus, ZA, DAT.A.Limit)) break;
                                    if (Rueckstell > 0)
                                    {
                                        PAkt.X = (XAIst + XMK) * 2;
                                        CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                        PLast = PAkt;
                                    }
                                    else
                                    {
                                        PAkt.X = (XLast + Versatz) * 2;
                                        CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                        PLast = PAkt;
                                    }
                                    ZBMinus = Math.Max(ZBMinus - ZEFrei, ZA);
                                    PAkt.Z = ZBMinus;
                                    CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                    PLast = PAkt;
                                }
                            }
                            XAIst = XAPlan;
                            if (XAPlan > Endmass)
                            {
                                if (Rueckstell > 0)
                                {
                                    XMK = Rueckstell;
                                    PAkt.X = (XAIst + XMK) * 2;
                                    CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                    PLast = PAkt;
                                }
                                else
                                {
                                    PAkt.X = (XLast + Versatz) * 2;
                                    CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                    PLast = PAkt;
                                }
                                // Axial return to Rueck at the lifted height, and ZBMinus is
                                // reset, so the next level starts at the same edge.
                                PAkt.Z = Rueck;
                                CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                PLast = PAkt;
                                ZBMinus = Rueck;
                                if (XAPlan > Endmass)
                                {
                                    if (Rueckstell > 0)
                                    {
                                        PAkt.X = (XAIst + XMK) * 2;
                                        CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
                                        PLast = PAkt;
                                    }
                                }
                            }
                        } while (XAPlan != Endmass);
                    }


                }
            }
            // Final exit to the entry radius XLast, written doubled; the caller receives this
            // point in PLast.
            PAkt.X = XLast * 2;
            CamUtil.SchreibenInDatei(PAkt, PLast, writer, false, Tech, true);
            PLast = PAkt;
        }



        //----------------------------------------------------------------------
        // Position zum Ausspannen anfahren

        public static void Ausspannposition(
            CAD_DATEN Zteil,
            TECHNOLOGIE Tech,
            double SichAbDreh,
            StreamWriter writer,
            ref int ErrorCode)
        {
            // Moves to Zteil.Punkt in two single-axis steps, with X taken from Punkt.Y doubled and
            // Z from Punkt.X. FlagXZ decides whether X or Z moves first.
            PUNKT P1 = new PUNKT();
            PUNKT P2 = new PUNKT();

            if (Zteil.Auspann.FlagXZ)
            {
                P1.X = Zteil.Punkt.Y * 2;
            }
            else
            {
                P1.Z = Zteil.Punkt.X;
            }

            // P2 still holds the values of a freshly created PUNKT, so the first move starts from
            // those. P1 keeps the first axis for the second move.
            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, true);
            P2 = P1;

            if (Zteil.Auspann.FlagXZ)
            {
                P1.Z = Zteil.Punkt.X;
            }
            else
            {
                P1.X = Zteil.Punkt.Y * 2;
            }

            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, true);
            P2 = P1;

        }

        //----------------------------------------------------------------------
        // Position zum Ausspannen anfahren

        public static void AusspannpositionFraesen(
            CAD_DATEN Zteil,
            TECHNOLOGIE Tech,
            StreamWriter writer,
            ref int ErrorCode)
        {
            // Moves to the milling unload position: lift in Z, move in X/Y, then descend in Z.
            PUNKT P1 = new PUNKT();
            PUNKT P2 = new PUNKT();

            // X and Y are set to the same values in both points, so the first move differs only in
            // Z.
            P1.X = -1;
            P1.Y = -1;
            P2.X = -1;
            P2.Y = -1;
            // The lift height is the higher of the unload Z and SichAbstand. For example, Punkt.Z
            // 2 and SichAbstand 5 lift to 5 first, then descend to 2.
            P1.Z = Math.Max(Zteil.Punkt.Z, Tech.SichAbstand);

            // The last argument is false here, whereas the turning routines in this class pass
            // true.
            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
            P2 = P1;

            P1.X = Zteil.Punkt.X;
            P1.Y = Zteil.Punkt.Y;

            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
            P2 = P1;

            P1.Z = Zteil.Punkt.Z;

            CamUtil.SchreibenInDatei(P1, P2, writer, false, Tech, false);
            P2 = P1;

        }

        //----------------------------------------------------------------------

        /// <summary>
        /// Funktion prüft die Korrektheit eines Kreissegments. Die Funktion wird zu beginn der 
        /// Arbeiten aufgerufen weil in der Vergangenheit immer wieder Fehler mit den Übergabewerten 
        /// auftraten, die dann beim NC-Lauf zu fehlern geführt hätten
        /// </summary>
        /// <param name="XA">X Wert des Startpunkts</param>
        /// <param name="YA">Y Wert des Startpunkts</param>
        /// <param name="XM">X Wert des Mittelpunkts</param>
        /// <param name="YM">Y Wert des Mittelpunkts</param>
        /// <param name="XE">X Wert des Endpunkts</param>
        /// <param name="YE">Y Wert des Endpunkts</param>
        /// <returns>Ergebnis der durchgeführten Überprüfungen</returns>
        public static int BogenCheck(double XA, double YA, double XM, double YM, double XE, double YE)
        {
            // Returns 0 when the arc is unusable, 1 when it is very small or very short, and 2
            // otherwise. Only the start radius and the start/end relation are tested.
            double DX, DY, Radius, WinkA, WinkE;
            int ergebnis = 2; // alles ok

            DX = XA - XM;
            DY = YA - YM;
            // The radius is taken from the start point to the centre only.
            Radius = TrigonometrieGeometrie.Pythagora(DX, DY);
            if (Algebra.Ungefaehr_gleich(Radius, 0, DAT.A.Limit))
            {
                return 0; // Fehler -> Abbruch !
            }
            else if (Radius < 0.05)
            {
                ergebnis = 1;
                if (Algebra.Ungefaehr_gleich(XA, XE, DAT.A.Limit) && Algebra.Ungefaehr_gleich(YA, YE, DAT.A.Limit))
                {
                    return 0; // Fehler -> Abbruch !
                }
            }
            else if ((Math.Abs(XA - XE) + Math.Abs(YA - YE)) < 0.09)
            {
                WinkA = TrigonometrieGeometrie.DrehWinkGrad(DX, DY);
                WinkE = TrigonometrieGeometrie.DrehWinkGrad(XE - XM, YE - YM);
                // Adding 360 makes WinkE - WinkA the sweep from start to end by increasing angle.
                // For example, WinkA 90 and WinkE 89.9999 become a sweep of about 360.
                if (WinkE < WinkA)
                    WinkE += 360d;
                // Only a sweep of up to 180 degrees counts as a short arc. In the example with
                // start (1,0), end (0.999,0.04) and centre (0,0) the sweep is about 2.3, so the
                // result is 1. A sweep near 360 keeps 2.
                if ((WinkE - WinkA) <= 180d)
                {
                    ergebnis = 1;
                    if (Algebra.Ungefaehr_gleich(XA, XE, DAT.A.Limit) && Algebra.Ungefaehr_gleich(YA, YE, DAT.A.Limit))
                    {
                        return 0; // Fehler -> Abbruch !
                    }
                }
            }
            return ergebnis;
        }

        #region Z-Eilgang

        //--------------------------------------------------------------------------------
        // Gibt Befehl zum Zurücksetzen in der NC-Datei ab

        public static void ZEilgang(double Abstand, double ZAusspannposition, bool PruefenAusspannposition, bool Achsentausch, StreamWriter writer)
        {
            // Writes one rapid move to Abstand. The axis letter is Z, or X when Achsentausch is
            // set.
            String achsname = "";
            
            if (!Achsentausch)
            {
                achsname = "G00 Z";
            }
            else
            {
                achsname = "G00 X";
            }
            
            // With the check on, only the first call while DAT.A.AusspannposGesetzt is false goes
            // at least to ZAusspannposition, and that call sets the flag. For example, Abstand 10
            // and ZAusspannposition 50 give 50 once and 10 afterwards while the flag stays true.
            if (PruefenAusspannposition)
            {
                if (DAT.A.AusspannposGesetzt)
                {
                    writer.WriteLine(achsname + StringUtils.DoubleInString(Abstand));
                }
                else
                {
                    writer.WriteLine(achsname + StringUtils.DoubleInString(Math.Max(Abstand, ZAusspannposition)));
                    DAT.A.AusspannposGesetzt = true;
                }
            }
            else
            {
                writer.WriteLine(achsname + StringUtils.DoubleInString(Abstand));
            }
        }
        #endregion

        


        //----------------------------------------------------------------------

        public static void TascheMitInseln(TECHNOLOGIE Tech, BahnTyp[] TempBahnListTascheInsel,
            StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            // When bit 256 of FeatureFlag is set, the whole job goes to TascheMitInseln_Aufmass
            // and nothing below runs.
            if ((DAT.A.CustSet.FeatureFlag & 256) == 256)
            {
                TascheMitInseln_Aufmass(Tech, TempBahnListTascheInsel, writer, ZAusspannposition, ref ErrorCode);
                return;
            }

            bool SpaceNeeded;
            double Tiefe, Winkel = 0;
            PUNKT Start = new PUNKT(), PLetzterPunkt = new PUNKT();
            double SicherAbstand, ZNext = 0, ZLast = 0;
            int Durchgang;


            

            // Any non-positive feed or infeed aborts with 352 before the path list is built or
            // anything is written.
            if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0 || Tech.Zustellung <= 0)
            {
                ErrorCode = 352;
                return;
            }

            // Zero U passes are treated as one. Tech.GesamtAnzahlU is raised as well, so the
            // U-axis condition below sees 1.
            Durchgang = Tech.GesamtAnzahlU;
            if (Durchgang == 0)
            {
                Durchgang++;
                Tech.GesamtAnzahlU++;
            }

            // Type 6 asks FillFlaecheInselN for space; every other type does not.
            if (Tech.BearbeitungsTyp == 6) // Langloch
            {
                SpaceNeeded = true;
            }
            else
            {
                SpaceNeeded = false;
            }


            // The path list is filled over its whole index range and may be replaced through ref.
            // Any error code from filling stops the job before output.
            FillFlaecheInselN(ref TempBahnListTascheInsel, 0, TempBahnListTascheInsel.Length - 1, SpaceNeeded, Tech, ref ErrorCode);
            if (ErrorCode != 0)
            {
                return;
            }

            // SicherAbstand is the retract height and ZNext the approach height, a tenth of
            // SichAbstand above the start surface. For example, Startwert 0 and SichAbstand 5 give
            // ZNext 0.5.
            SicherAbstand = DAT.A.AktSichAbstand + Tech.Startwert;
            ZNext = Tech.SichAbstand / 10 + Tech.Startwert;

            // Each layer starts at the start point of the first path segment.
            Start.X = TempBahnListTascheInsel[0].TeilBahn.XA;
            Start.Y = TempBahnListTascheInsel[0].TeilBahn.YA;


            WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

            SpindelChangeStart(Tech, true, writer);

            RelaisStatusAendern(Tech.RelaisVor, writer);
            DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
            MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

            CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
            // Only this first retract checks the unload height; the retracts inside the loops pass
            // false.
            ZEilgang(SicherAbstand, ZAusspannposition, true, Tech.Achsentausch, writer);
            // SicherAbstand is passed by ref, so the Z zero-point offset may change the retract
            // height used from here on.
            ZNullpunktVersch(ref SicherAbstand, Tech.ZNullpunktVersch, writer);

            do
            {

                // In Betriebsmode 3 the U axis turns to StartwinkelU plus the accumulated offset.
                // This happens on every pass when there are several passes, and for a single pass
                // only when EbeneNr differs from LastEbeneNr.
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                {
                    if (Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr || Tech.GesamtAnzahlU > 1)
                    {
                        UAchseInWinkelstellung(Tech.StartwinkelU + Winkel, Tech.VorschubZ, writer);
                    }
                }


                // ZLast is reset to ZNext on every U pass, so the helix logic starts fresh.
                Durchgang--;
                Tiefe = Tech.Startwert;
                ZLast = ZNext;

                do
                {
                    // Depth drops by Zustellung per layer and is clamped at Startwert - Tiefe. For
                    // example, Startwert 0, Tiefe 5 and Zustellung 2 give -2, -4, -5.
                    Tiefe = Math.Max(Tech.Startwert - Tech.Tiefe, Tiefe - Tech.Zustellung);


                    // A match with the first-layer depth marks the first layer of a pass. The
                    // start point, manual stop and lubrication start are written then, which
                    // repeats on each U pass.
                    if (Tiefe == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                    {
                        CamUtil.StartpunktInDatei(Start.X, Start.Y, Tech.Achsentausch, writer);
                        StopHandbedFraesen_Teilapparat_Nullpunkt(Start.X, Start.Y, SicherAbstand, Tech, writer);
                        MindermengendosierungAktivieren(writer);
                    }
                    else
                    {
                        // Later layers move from the last path point back to Start as a
                        // positioning move.
                        CamUtil.SchreibenInDatei(Start, PLetzterPunkt, writer, false, Tech, false);
                    }

                    ZEilgang(ZNext, ZAusspannposition, false, Tech.Achsentausch, writer);

                    // Without helix entry the tool feeds straight to the layer depth before
                    // following the paths.
                    if (!Tech.HelixEintauchen)
                    {
                        CamUtil.SchreibeInDateiZZustellung(Tiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                        Bahn_abfahren(TempBahnListTascheInsel, ref PLetzterPunkt, writer, SicherAbstand, Tiefe, ZNext, Tech);
                    }
                    else // helixeintauchen
                    {
                        // If the first segment is not a helix segment, the tool plunges straight
                        // down. With a helix segment it only feeds to ZLast, the previous layer
                        // depth, and ZLast is passed on to Bahn_abfahren.
                        if (TempBahnListTascheInsel[0].TeilBahn.Typ != TYP.TaschenRohteilHelix)
                        {
                          CamUtil.SchreibeInDateiZZustellung(Tiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                        }
                        else
                        {
                            // On the first layer ZLast equals ZNext, so no plunge is written
                            // there.
                            if (ZLast != ZNext)
                            {
                                CamUtil.SchreibeInDateiZZustellung(ZLast, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);

                            }
                        }

                        Bahn_abfahren(TempBahnListTascheInsel, ref PLetzterPunkt, writer, SicherAbstand, Tiefe, ZNext, Tech, ZLast);
                        // The depth just cut becomes ZLast for the next layer's helix entry.
                        ZLast = Tiefe;
                    }



                    // Depth control is switched off before every retract to SicherAbstand.
                    CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                    ZEilgang(SicherAbstand, ZAusspannposition, false, Tech.Achsentausch, writer);

                } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - Tiefe) > DAT.A.LimitCAM);

                // The U offset grows by WinkelVersatzU per pass, and lubrication is switched off
                // at the end of each pass.
                Winkel = Winkel + Tech.WinkelVersatzU;
                MindermengendosierungDeaktivieren(writer);
            } while (Durchgang > 0);

            // After all passes: relay after the operation, DIN queries, and the Z zero-point
            // offset is reset.
            RelaisStatusAendern(Tech.RelaisNach, writer);
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
            ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
        }
    }
}
