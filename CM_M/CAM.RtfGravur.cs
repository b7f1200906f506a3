/*
 * Turns text from a RichTextBox into tool paths and machining output. For each line, native DLL
 * calls supply the line metrics and, per character, the glyph's contour and point counts. The code
 * places every glyph on a rotated or mirrored straight line or along a circular arc, then mills it
 * with RtfMillCharFilled or RtfMillKorrCharN. RtfMillKorrCharN rebuilds the glyph outline as
 * segments, radius-compensates each contour and writes stepped depth passes to the writer. The
 * line routines share the ref counter ID and the ref YT, which drops by one line height per call.
 * ErzeugeTempBahnList separately turns a corrected element list into BahnTyp segments.
 */
using System;
using System.Windows.Forms;
using STRUDAT;
using STRUDAT.Strukturen;
using KOSY_UTILS;
using MAGL;
using DllImport;

/// <summary>
/// CAM Sammlung Formen NC Teil.
/// </summary>
namespace CM_M
{
    public partial class CAM
    {
        /// <summary>
        /// Eine TempBahnList wird erstellt und mit Informationen gefüllt.
        /// </summary>
        /// <param name="KorrBahn">Korrigierte Bahn erforderlich damit man nicht die Naturkontur am Besuchen will</param>
        /// <param name="TempBahnList">TempBahnList = die Liste wo vorher eingetragen wurde.</param>
        #region ErzeugeTempBahnList
        public static void ErzeugeTempBahnList(tagAR_Elem[] KorrBahn, ref BahnTyp[] TempBahnList)
        {
            // IJ counts the BahnTyp entries written so far. It is also the next free slot and the
            // final length after the trim at the end.
            int IJ;
            IJ = 0;

            // XS/YS hold the point of the latest Typ 0 element and start the first segment
            // written. If the input opens with a Typ 1 to 3 element, they stay at the origin
            // (0,0).
            double XS, YS;
            XS = 0; YS = 0;

            // conj numbers the contours. It starts at -1, so the first Typ 0 element yields 0.
            // Every segment gets the current value as KonNr, and segments before any Typ 0 element
            // get -1.
            int conj; conj = -1;

            // Each element ends a segment that starts at the preceding point. Typ 0 only sets that
            // point, Typ 1 yields a line, and Typ 2 and Typ 3 yield arcs with end X1/Y1 and center
            // X2/Y2. Other Typ values are skipped.
            for (int I = 0; I < KorrBahn.Length; I++)
            {
                if (KorrBahn[I].Typ == 0)
                {
                    XS = KorrBahn[I].X1;
                    YS = KorrBahn[I].Y1;
                    conj++;
                }
                else if (KorrBahn[I].Typ == 1)
                {
                    // Only the very first segment takes its start from XS/YS; later ones take it
                    // from the preceding element's X1/Y1. Right after a Typ 0 element, that
                    // element is itself the start point, so each new contour still begins at
                    // XS/YS.
                    if (IJ == 0)
                    {
                        if (TempBahnList.Length <= IJ)
                        {
                            // The list grows in steps of 50 slots. Array.Resize keeps the existing
                            // entries, and the surplus is cut off at the end.
                            Array.Resize(ref TempBahnList, IJ + 50);
                        }
                        TempBahnList[IJ].TeilBahn.XA = XS;
                        TempBahnList[IJ].TeilBahn.YA = YS;
                        TempBahnList[IJ].TeilBahn.XE = KorrBahn[I].X1;
                        TempBahnList[IJ].TeilBahn.YE = KorrBahn[I].Y1;
                        // Typ 2 in TeilBahn marks a straight segment here, even though the input
                        // element is Typ 1.
                        TempBahnList[IJ].TeilBahn.Typ = 2;
                        TempBahnList[IJ].TeilBahn.KonNr = conj;
                        IJ++;
                    }
                    else
                    {
                        if (TempBahnList.Length <= IJ)
                        {
                            Array.Resize(ref TempBahnList, IJ + 50);
                        }
                        TempBahnList[IJ].TeilBahn.XA = KorrBahn[I - 1].X1;
                        TempBahnList[IJ].TeilBahn.YA = KorrBahn[I - 1].Y1;
                        TempBahnList[IJ].TeilBahn.XE = KorrBahn[I].X1;
                        TempBahnList[IJ].TeilBahn.YE = KorrBahn[I].Y1;
                        TempBahnList[IJ].TeilBahn.Typ = 2;
                        TempBahnList[IJ].TeilBahn.KonNr = conj;
                        IJ++;
                    }
                }
                else if (KorrBahn[I].Typ == 2)
                {

                    // An arc records its start, end and center, and I/J hold the center relative
                    // to the start. Example: start (10,0), end (10,10) and center (10,5) give I =
                    // 0 and J = 5, with Befehl 2 and TeilBahn.Typ 5.
                    if (IJ == 0)
                    {
                        if (TempBahnList.Length <= IJ)
                        {
                            Array.Resize(ref TempBahnList, IJ + 50);
                        }
                        TempBahnList[IJ].TeilBahn.XA = XS;
                        TempBahnList[IJ].TeilBahn.YA = YS;
                        TempBahnList[IJ].TeilBahn.XE = KorrBahn[I].X1;
                        TempBahnList[IJ].TeilBahn.YE = KorrBahn[I].Y1;
                        TempBahnList[IJ].TeilBahn.XM = KorrBahn[I].X2;
                        TempBahnList[IJ].TeilBahn.YM = KorrBahn[I].Y2;
                        TempBahnList[IJ].I = KorrBahn[I].X2 - TempBahnList[IJ].TeilBahn.XA;
                        TempBahnList[IJ].J = KorrBahn[I].Y2 - TempBahnList[IJ].TeilBahn.YA;
                        TempBahnList[IJ].Befehl = 2;
                        TempBahnList[IJ].TeilBahn.Typ = 5;
                        TempBahnList[IJ].TeilBahn.KonNr = conj;
                    }
                    else
                    {
                        if (TempBahnList.Length <= IJ)
                        {
                            Array.Resize(ref TempBahnList, IJ + 50);
                        }
                        TempBahnList[IJ].TeilBahn.XA = KorrBahn[I - 1].X1;
                        TempBahnList[IJ].TeilBahn.YA = KorrBahn[I - 1].Y1;
                        TempBahnList[IJ].TeilBahn.XE = KorrBahn[I].X1;
                        TempBahnList[IJ].TeilBahn.YE = KorrBahn[I].Y1;
                        TempBahnList[IJ].TeilBahn.XM = KorrBahn[I].X2;
                        TempBahnList[IJ].TeilBahn.YM = KorrBahn[I].Y2;
                        TempBahnList[IJ].I = KorrBahn[I].X2 - TempBahnList[IJ].TeilBahn.XA;
                        TempBahnList[IJ].J = KorrBahn[I].Y2 - TempBahnList[IJ].TeilBahn.YA;
                        TempBahnList[IJ].Befehl = 2;
                        TempBahnList[IJ].TeilBahn.Typ = 5;
                        TempBahnList[IJ].TeilBahn.KonNr = conj;
                    }

                    // Here BogenCheck gets the end point first and the start point last; the Typ 3
                    // branch passes them in the opposite order. The result decides the entry: 0
                    // drops it, 1 keeps it as a straight Typ 2 segment, and any other value keeps
                    // the arc.
                    int F = BogenCheck(TempBahnList[IJ].TeilBahn.XE, TempBahnList[IJ].TeilBahn.YE, TempBahnList[IJ].TeilBahn.XM, TempBahnList[IJ].TeilBahn.YM, TempBahnList[IJ].TeilBahn.XA, TempBahnList[IJ].TeilBahn.YA);
                    switch (F)
                    {
                        case 0:
                            // Decrementing before the shared IJ++ leaves IJ unchanged, so the next
                            // segment overwrites this slot and the arc is gone from the result.
                            IJ--;
                            break;
                        case 1:
                            // The entry keeps its center, I, J and Befehl values but is marked as
                            // a straight segment.
                            TempBahnList[IJ].TeilBahn.Typ = 2;
                            break;
                    }
                    IJ++;
                }
                else if (KorrBahn[I].Typ == 3)
                {

                    if (IJ == 0)
                    {
                        if (TempBahnList.Length <= IJ)
                        {
                            Array.Resize(ref TempBahnList, IJ + 50);
                        }
                        TempBahnList[IJ].TeilBahn.XA = XS;
                        TempBahnList[IJ].TeilBahn.YA = YS;
                        TempBahnList[IJ].TeilBahn.XE = KorrBahn[I].X1;
                        TempBahnList[IJ].TeilBahn.YE = KorrBahn[I].Y1;
                        TempBahnList[IJ].TeilBahn.XM = KorrBahn[I].X2;
                        TempBahnList[IJ].TeilBahn.YM = KorrBahn[I].Y2;
                        TempBahnList[IJ].I = KorrBahn[I].X2 - TempBahnList[IJ].TeilBahn.XA;
                        TempBahnList[IJ].J = KorrBahn[I].Y2 - TempBahnList[IJ].TeilBahn.YA;
                        // Typ 3 differs from Typ 2 only in Befehl 3 and in the order of the points
                        // handed to BogenCheck below.
                        TempBahnList[IJ].Befehl = 3;
                        TempBahnList[IJ].TeilBahn.Typ = 5;
                        TempBahnList[IJ].TeilBahn.KonNr = conj;
                    }
                    else
                    {
                        if (TempBahnList.Length <= IJ)
                        {
                            Array.Resize(ref TempBahnList, IJ + 50);
                        }
                        TempBahnList[IJ].TeilBahn.XA = KorrBahn[I - 1].X1;
                        TempBahnList[IJ].TeilBahn.YA = KorrBahn[I - 1].Y1;
                        TempBahnList[IJ].TeilBahn.XE = KorrBahn[I].X1;
                        TempBahnList[IJ].TeilBahn.YE = KorrBahn[I].Y1;
                        TempBahnList[IJ].TeilBahn.XM = KorrBahn[I].X2;
                        TempBahnList[IJ].TeilBahn.YM = KorrBahn[I].Y2;
                        TempBahnList[IJ].I = KorrBahn[I].X2 - TempBahnList[IJ].TeilBahn.XA;
                        TempBahnList[IJ].J = KorrBahn[I].Y2 - TempBahnList[IJ].TeilBahn.YA;
                        TempBahnList[IJ].Befehl = 3;
                        TempBahnList[IJ].TeilBahn.Typ = 5;
                        TempBahnList[IJ].TeilBahn.KonNr = conj;
                    }

                    // Start point first and end point last, the reverse of the Typ 2 call.
                    int F = BogenCheck(TempBahnList[IJ].TeilBahn.XA, TempBahnList[IJ].TeilBahn.YA, TempBahnList[IJ].TeilBahn.XM, TempBahnList[IJ].TeilBahn.YM, TempBahnList[IJ].TeilBahn.XE, TempBahnList[IJ].TeilBahn.YE);
                    switch (F)
                    {
                        case 0:
                            IJ--;
                            break;
                        case 1:
                            TempBahnList[IJ].TeilBahn.Typ = 2;
                            break;
                    }
                    IJ++;
                }
            }

            // Trims the list to the IJ entries actually written. Input without Typ 1 to 3 elements
            // gives an empty list.
            Array.Resize(ref TempBahnList, IJ);
        }
        #endregion
        /// <summary>
        /// Fräst ein TrueType-Zeichen mit Werkzeugradiuskorrektur in mehreren Zustellungen.
        /// </summary>
        /// <param name="X">X</param>
        /// <param name="Y">Y</param>
        /// <param name="NumContours">Anzahl verschiedener Konturen im TT-Schriftzug.</param>
        /// <param name="NumPoints">Anzahl aller Punkte der TT-Schrift.</param>
        /// <param name="TempList">TempListe die mit Informationen gefüllt wird.</param>
        /// <param name="T">Technologie Daten gespeichert wird.</param>
        /// <param name="ZAusspannposition">Z Ausspannposition zur Quick-Withdraw-Funktion.</param>
        /// <param name="ErrorCode">Falls ein Fehler aufkommt könnte man damit die Error-Table durchsuchen.</param>
        /// <list type="table">
        ///     <listheader>
        ///         <term>ErrorCode</term>
        ///         <description>Meaning</description> 
        ///     </listheader>
        ///     <item>
        ///         <term>0</term>
        ///         <description>Keine Fehlermeldung! </description>
        ///     </item>
        ///     <item>
        ///         <term>-1</term>
        ///         <description>Werkzeugbahn kann nicht korrigiert werden! Falscher Werkzeugradius?</description>
        ///     </item>
        ///     <item>
        ///         <term>-2001</term>
        ///         <description>Schreiben in DAT.Datei? </description>
        ///     </item>
        /// </list>
        #region RtfMillKorrCharN
        private static void RtfMillKorrCharN(double X, double Y, int NumContours, int NumPoints, ref BahnTyp[] TempList, TECHNOLOGIE T, bool draw, System.IO.StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            // i, j and k walk three consecutive outline points. z indexes TempList and s counts
            // the segments of the current contour. n is first the last point index of a contour
            // and later a segment index into mTempList.
            double dx1, dy1, dx2, dy2, diffabstand;
            int i, j, k, m, s, f, z, n, w;
            double xc, yc;

            // p1 keeps the first point of the corrected contour. p2 is passed by ref to
            // Bahn_abfahren and then serves as the start of the link move in the next pass.
            PUNKT p1 = new PUNKT();
            PUNKT p2 = new PUNKT(); //Muss so gemacht werden, sonst hat man Compilerfehler --> keine Zuweisung... :-/

            // A glyph with no contours or no points writes nothing and leaves TempList empty.
            Array.Resize(ref TempList, 0);
            // Both counts come from the preceding cRtfGetTTData call in the line routines, and the
            // arrays below are sized from them. That call has to come first so the arrays fit what
            // GetTTArrays fills in.
            if (NumContours > 0 & NumPoints > 0)
            {
                TTKonturType[] Contour = new TTKonturType[NumContours];
                TTKonturType[] ContourNew = new TTKonturType[NumContours];
                TTPointType[] Points = new TTPointType[NumPoints];
                TTPointTypeDouble[] PointsNew = new TTPointTypeDouble[NumPoints];
                // KonturFlag receives per-contour direction flags from CheckContourFrames2. Bit 0
                // is read later to choose the compensation side.
                int[] KonturFlag = new int[6];
                BahnTyp[] mTempList;
                // newPoint is resized before each curve evaluation to hold w + 1 points.
                TTSplinePointType[] newPoint = new TTSplinePointType[2];

                // holen der TruetypeArrays
                DLL_Import.GetTTArrays(Contour, Points);
                // umkopieren der int-Points in double- Points in cm
                for (int l = 0; l < NumPoints; l++)
                {
                    // Integer coordinates are divided by 100, e.g. 1250 becomes 12.5. CFlag is
                    // copied unchanged; a nonzero value below sends a point down the spline
                    // branch.
                    PointsNew[l].X = Points[l].X / 100d;
                    PointsNew[l].Y = Points[l].Y / 100d;
                    PointsNew[l].CFlag = Points[l].CFlag;
                }
                // z only grows across all contours. Each contour's segments form a contiguous
                // block starting at ContourNew[l].Offset.
                z = 0;  // TempListCounter
                // jetzt übergebe ich alle Konturen der Schrift
                for (short l = 0; l < NumContours; l++)
                {
                    f = Contour[l].Offset;  // zu bearbeitende Kontur
                    n = f + Contour[l].NumPoints - 2; // letzten Punkt einer geschlossenen Kontur kann man vernachlässigen
                    // i is the current start point, j the next point and k the one after; a
                    // flagged j forms a curve i-j-k. Example: Offset 10 with 6 points gives f = 10
                    // and n = 14.
                    i = f; j = i + 1; k = j + 1;
                    s = 0; // Punktezähler
                    // Offset records the index in TempList where this contour's segments start,
                    // not a position in the glyph point arrays.
                    ContourNew[l].Offset = (short)z;
                    if ((TempList.Length <= z))
                    {
                        Array.Resize(ref TempList, z + 50);
                    }
                    // Opens the contour's first segment at its first point, shifted by X/Y. Every
                    // later step fills in XE/YE of the open entry and opens the next entry at that
                    // end point.
                    TempList[z].TeilBahn.Typ = 2;
                    TempList[z].TeilBahn.KonNr = l;
                    TempList[z].TeilBahn.XA = X + PointsNew[i].X;
                    TempList[z].TeilBahn.YA = Y + PointsNew[i].Y;
                    // m only bounds the number of iterations; the real position is i. A straight
                    // step advances i by 1 and a curve by 2, and the break below ends the walk
                    // once i passes n.
                    for (m = f; m <= n; m++)
                    {
                        //   berechne neuen Startpunkt
                        if (PointsNew[j].CFlag != 0) // Spline
                        {
                            // The number of curve points comes from the lengths of both legs of
                            // the control polygon: w = max(4, (int)(2 * (legs summed))). Example:
                            // legs of 1.5 and 2.0 sum to 3.5, so w = 7 and newPoint holds 8
                            // points. Short curves never get fewer than w = 4.
                            dx1 = PointsNew[j].X - PointsNew[i].X;
                            dy1 = PointsNew[j].Y - PointsNew[i].Y;
                            dx2 = PointsNew[k].X - PointsNew[j].X;
                            dy2 = PointsNew[k].Y - PointsNew[j].Y;
                            diffabstand = Math.Sqrt((dx1 * dx1) + (dy1 * dy1)) + Math.Sqrt((dx2 * dx2) + (dy2 * dy2));
                            w = Math.Max(4, (int)(diffabstand * 2));
                            Array.Resize(ref newPoint, w + 1);
                            // j is overwritten with the result of BSplineNeu. Zero means
                            // newPoint[1] to newPoint[w-1] are written as segment ends. Any other
                            // value is used directly as the PointsNew index of the single point
                            // written instead of the curve.
                            j = FontHandling.BSplineNeu(PointsNew, i, w + 1, ref newPoint);
                            // wenn >0 dann wurde der Spline verworfen (wegen zu spitzem Winkel zu nahe an der Nachbarlinie)
                            if (j == 0)
                            {
                                // i is borrowed as the loop counter here and is set to k after the
                                // curve, so the walk over the outline is unaffected. newPoint[0]
                                // and newPoint[w] are not written; the curve's end is taken from
                                // point k below.
                                for (i = 1; i < w; i++)
                                {
                                    xc = X + newPoint[i].X;
                                    yc = Y + newPoint[i].Y;
                                    TempList[z].TeilBahn.XE = xc;
                                    TempList[z].TeilBahn.YE = yc;
                                    // Closing an entry increments both the list index z and the
                                    // per-contour count s. The list then grows if the next slot
                                    // does not exist yet.
                                    z++;
                                    s++;
                                    if ((TempList.Length <= z))
                                    {
                                        Array.Resize(ref TempList, z + 50);
                                    }
                                    TempList[z].TeilBahn.Typ = 2;
                                    TempList[z].TeilBahn.KonNr = l;
                                    TempList[z].TeilBahn.XA = xc;
                                    TempList[z].TeilBahn.YA = yc;
                                }
                            }
                            else
                            {
                                xc = X + PointsNew[j].X;
                                yc = Y + PointsNew[j].Y;
                                TempList[z].TeilBahn.XE = xc;
                                TempList[z].TeilBahn.YE = yc;
                                z++;
                                s++;
                                if ((TempList.Length <= z))
                                {
                                    Array.Resize(ref TempList, z + 50);
                                }
                                TempList[z].TeilBahn.Typ = 2;
                                TempList[z].TeilBahn.KonNr = l;
                                TempList[z].TeilBahn.XA = xc;
                                TempList[z].TeilBahn.YA = yc;
                            }
                            // Either branch above ends the curve exactly at outline point k.
                            xc = X + PointsNew[k].X;
                            yc = Y + PointsNew[k].Y;
                            TempList[z].TeilBahn.XE = xc;
                            TempList[z].TeilBahn.YE = yc;
                            z++;
                            s++;
                            if ((TempList.Length <= z))
                            {
                                Array.Resize(ref TempList, z + 50);
                            }
                            TempList[z].TeilBahn.Typ = 2;
                            TempList[z].TeilBahn.KonNr = l;
                            TempList[z].TeilBahn.XA = xc;
                            TempList[z].TeilBahn.YA = yc;
                            // Moves past the flagged point so that k becomes the next start point.
                            i = k;
                        }
                        else // Polygon
                        {
                            xc = X + PointsNew[j].X;
                            yc = Y + PointsNew[j].Y;
                            TempList[z].TeilBahn.XE = xc;
                            TempList[z].TeilBahn.YE = yc;
                            z++;
                            s++;
                            if ((TempList.Length <= z))
                            {
                                Array.Resize(ref TempList, z + 50);
                            }
                            TempList[z].TeilBahn.Typ = 2;
                            TempList[z].TeilBahn.KonNr = l;
                            TempList[z].TeilBahn.XA = xc;
                            TempList[z].TeilBahn.YA = yc;
                            // A straight step moves on to the next outline point.
                            i++;
                        }
                        // Rebuilds the point triple from the new i; the walk stops once i has
                        // moved beyond n.
                        j = i + 1; k = j + 1;
                        if (i > n) { break; }
                    }
                    // s is the number of closed segments in this contour. The open entry left at
                    // index z is overwritten by the next contour's first entry or cut off by the
                    // trim below.
                    ContourNew[l].NumPoints = (short)s;
                }
                // Cuts off the last, still open entry and the growth reserve.
                Array.Resize(ref TempList, z);
                // Eine Hilfsroutine gibt mir noch raus ob die Konturen im oder gegen den Uhrzeigersinn verlaufen
                CheckContourFrames2(ContourNew, TempList, KonturFlag, NumContours);
                // mTempList is reused for every contour. It is refilled from index 0 and trimmed
                // to that contour's length each time.
                mTempList = new BahnTyp[0];

                for (int l = 0; l < NumContours; l++)
                {
                    // i and j now bound this contour's segment block in TempList, inclusive.
                    i = ContourNew[l].Offset;
                    j = i + ContourNew[l].NumPoints - 1;
                    //  berechne korrigierte Bahn  für fräsen mit Werkzeugradiuskompensation
                    //     1 außenliegend   tempL = mTempList für Konturpunkte, X, Y = 0,0 für mehrere TT Buchstaben da dann bereits im Gesamtkoordinatensys
                    if ((T.Werkzeugdurchmesser / 2) > 0 & T.Bahnkorrektur != 1)
                    {
                        // Compensation side k: bit 0 of the contour's flag gives 1 or 2.
                        // Bahnkorrektur 4 keeps it and 5 swaps it (3 - k turns 1 into 2 and 2 into
                        // 1). Any other value, a tool radius of zero or Bahnkorrektur 1 gives k =
                        // 0.
                        if ((KonturFlag[l] & 1) == 0) k = 1; else k = 2;
                        if (T.Bahnkorrektur == 4) { }
                        else if (T.Bahnkorrektur == 5) k = 3 - k; else k = 0;
                    }
                    else k = 0;
                    // n restarts at -1 so that after the copy it indexes the contour's last
                    // segment.
                    n = -1;
                    for (m = i; m <= j; m++)
                    {
                        n++;
                        if (mTempList.Length <= n)
                        {
                            Array.Resize(ref mTempList, n + 50);
                        }
                        // Each copy holds only this one contour, and its KonNr is set to 0 to
                        // match.
                        mTempList[n] = TempList[m]; mTempList[n].TeilBahn.KonNr = 0;
                    }
                    Array.Resize(ref mTempList, n + 1);
                    // KorrektBahnN gets mTempList by ref, covering indices 0 to n with side k.
                    KorrektBahnN(ref mTempList, 0, n, k, T, ref ErrorCode);
                    // A nonzero ErrorCode ends the glyph at once. Moves already written for
                    // earlier contours stay in the writer, and the remaining contours are not
                    // processed.
                    if (ErrorCode != 0)
                    {
                        return;
                    }

                    //               jetzt muss noch die z-Bewegung rein
                    double _z_hoch, _z_runter, zz;
                    // _z_hoch is the retract height above Startwert and _z_runter the approach
                    // height. The latter uses SichAbstand divided by 10.
                    _z_hoch = DAT.A.AktSichAbstand + T.Startwert;
                    _z_runter = T.SichAbstand / 10 + T.Startwert;
                    // p1 is the start of the corrected contour; the first pass moves there.
                    p1.X = mTempList[0].TeilBahn.XA;
                    p1.Y = mTempList[0].TeilBahn.YA;
                    // Before the passes, depth control is switched off and the tool retracts with
                    // the quick-withdraw flag set to true. The retract after each pass passes
                    // false.
                    CamUtil.TiefenregelungAusschalten(writer, T.Tiefenregelung);
                    ZEilgang(_z_hoch, ZAusspannposition, true, T.Achsentausch, writer);//Quick-Withdraw
                    zz = T.Startwert;
                    do
                    {
                        // Each pass steps down by Zustellung but never below Startwert - Tiefe.
                        // Example: Startwert 0, Tiefe 1.0 and Zustellung 0.3 give passes at -0.3,
                        // -0.6, -0.9 and -1.0. The clamp makes the last value exactly equal to the
                        // final depth, which ends the loop.
                        zz = Math.Max((T.Startwert - T.Tiefe), (zz - T.Zustellung));
                        // Only the first pass writes the start point and the stop/zero point
                        // block. Later passes move from p2, the end point left by the previous
                        // pass. Every pass turns on minimum-quantity lubrication.
                        if (zz == Math.Max((T.Startwert - T.Tiefe), (T.Startwert - T.Zustellung)))
                        {
                            CamUtil.StartpunktInDatei(p1.X, p1.Y, T.Achsentausch, writer);
                            StopHandbedFraesen_Teilapparat_Nullpunkt(p1.X, p1.Y, _z_hoch, T, writer);

                            MindermengendosierungAktivieren(writer);
                        }
                        else { CamUtil.SchreibenInDatei(p1, p2, writer, false, T, false); MindermengendosierungAktivieren(writer); }
                        // Each pass then runs in the same order: rapid to the approach height,
                        // feed to depth zz, follow the corrected contour, switch off depth control
                        // and lubrication, then rapid back to _z_hoch.
                        ZEilgang(_z_runter, ZAusspannposition, false, T.Achsentausch, writer);
                        CamUtil.SchreibeInDateiZZustellung(zz, writer, T.VorschubZ, T.Vorschub, T.Tiefenregelung, T.Achsentausch, false);
                        // Bahn_abfahren follows mTempList at depth zz. p2, passed by ref, is the
                        // point the next pass links from.
                        Bahn_abfahren(mTempList, ref p2, writer, _z_hoch, zz, _z_runter, T);

                        CamUtil.TiefenregelungAusschalten(writer, T.Tiefenregelung);
                        MindermengendosierungDeaktivieren(writer);
                        ZEilgang(_z_hoch, ZAusspannposition, false, T.Achsentausch, writer);

                    } while (Math.Abs((T.Startwert - T.Tiefe) - zz) > 0);
                }
            }
        }
        #endregion
        /// <summary>
        /// Fräst alle Zeichen einer geraden Zeile der Richtextbox.
        /// </summary>
        /// <param name="rtbTemp">Das Richtxtextbox wird hier übergeben.</param>
        /// <param name="LineIndex">Der aktuelle Zeilenindex wird übergeben.</param>
        /// <param name="XL">Der Linker Absatz auf der X-Seite.</param>
        /// <param name="Y0">Der vertikalen Absatz/Versatz auf der Y-Seite.</param>
        /// <param name="XB">Breite des Schriftzuges.</param>
        /// <param name="YT">Obers Versatz damit Positioniert werden kann auf der Y-Seite.</param>
        /// <param name="WinkelX">Der Drehwinkel des Schriftzuges wird hiermit eingestellt.</param>
        /// <param name="SpiegelFlag">Falls dann relevant.</param>
        /// <param name="TempListZeileGesamt">TempListe die vom Rechner verwendet wird, um Infos zu speichern.</param>
        /// <param name="ID">sagt auch etwas über die jeweilige Bahn.</param>
        /// <param name="T">Hier wird die Technologiedaten abgespeichert.</param>
        /// <param name="draw">Wichtig wegen der Bahnkorrektur.</param>
        /// <param name="writer">Abhängig von Achsentausch.</param>
        /// <param name="ZAusspannposition">Befehle zum Vorschub.</param>
        /// <param name="ErrorCode">Falls ein Fehler aufkommt könnte man damit die Error-Table durchsuchen.</param>
        /// <list type="table">
        ///     <listheader>
        ///         <term>ErrorCode</term>
        ///         <description>Meaning</description> 
        ///     </listheader>
        ///     <item>
        ///         <term>0</term>
        ///         <description>Keine Fehlermeldung! </description>
        ///     </item>
        ///     <item>
        ///         <term>-1</term>
        ///         <description>Werkzeugbahn kann nicht korrigiert werden! Falscher Werkzeugradius?</description>
        ///     </item>
        ///     <item>
        ///         <term>-2001</term>
        ///         <description>Schreiben in DAT.Datei? </description>
        ///     </item>
        /// </list>
        /// 
        #region RtfMillSingleLine
        public static void RtfMillSingleLine(RichTextBox rtbTemp, int LineIndex, double XL, double Y0, double XB, ref double YT, double WinkelX, int SpiegelFlag, ref BahnTyp[] TempListZeileGesamt, ref int ID, TECHNOLOGIE T, bool draw, System.IO.StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            double vcos, vsin, dx, dxn, dyn, len;

            int RichTextStartIndex = 0;
            int Length = 0;
            double growY = 0;
            double baseline = 0;
            double textlen = 0;
            double fromlen;
            double y, xp, yn;
            short vc = 0, dummy = 0;
            int res;
            // RtfMillKorrCharN empties temp at its start, so each character's segments replace the
            // previous ones.
            BahnTyp[] temp = new BahnTyp[2];
            // newID counts entries in TempListZeileGesamt from 0, so the list ends up holding only
            // this line's segments.
            int newID; newID = 0;

            int ex = 0, ey = 0, ret = 0, len1 = 0;

            short _align = 0;            
            int tab = 0;       
            double tabval;
            int ae, af;

            // eine Zeile muss ermittelt werden
            DLL_Import.cRtfGetLineSizeG(rtbTemp.Handle, LineIndex, ref RichTextStartIndex, ref Length, ref ey, ref ret, ref ex, ref _align);
            // The DLL sizes are divided by 100: ey is the line height, ret the baseline offset and
            // ex the text width. For example, ey = 520 gives 5.2.
            growY = ey / 100d;
            baseline = ret / 100d;
            textlen = ex / 100d;
            // With the caret at the line start, SelectionAlignment reports this line's alignment,
            // which replaces the value from the DLL.
            rtbTemp.SelectionStart = RichTextStartIndex;
            _align = (short)rtbTemp.SelectionAlignment;
            // An empty line produces no paths. It only moves YT down by its height, and the trim
            // at the end leaves the list empty.
            if (Length == 0)
            {
                YT = YT - growY;
            }
            else
            {
                // Turns the length into the index of the line's last character so the loop below
                // is inclusive. Example: start 10 and length 5 give 14, so characters 10 to 14 are
                // read.
                Length = Length + RichTextStartIndex - 1;
                // The first character's X start follows the alignment within width XB. Example: XL
                // 0, XB 100 and text width 40 give 30 when centered, 60 when right-aligned and 0
                // otherwise.
                switch (_align)
                {
                    case (short)HorizontalAlignment.Center:
                        fromlen = XL + (XB - textlen) / 2;
                        break;
                    case (short)HorizontalAlignment.Right:
                        fromlen = XL + (XB - textlen);
                        break;
                    default:
                        fromlen = XL;
                        break;
                }
                // y is this line's baseline: the top YT minus the baseline offset.
                y = YT - baseline;
                // WinkelX is used in radians, as Math.Cos and Math.Sin expect.
                vcos = (double)(Math.Cos(WinkelX));
                vsin = (double)(Math.Sin(WinkelX));
                // dxn and dyn are the rotated parts of the vertical offset y - Y0. Together with
                // the horizontal offset dx below, each glyph origin is rotated by WinkelX about
                // the point (XL, Y0).
                dxn = (y - Y0) * vcos;
                dyn = (y - Y0) * vsin;

                // Bit 1 negates vcos and dyn, which mirrors the glyph origins in X about XL. Bit 2
                // negates vsin and dxn, which mirrors them in Y about Y0. Both run after dxn and
                // dyn are computed, so each flag flips exactly one coordinate.
                if ((SpiegelFlag & 1) == 1)
                {
                    vcos = -vcos; dyn = -dyn;
                }
                if ((SpiegelFlag & 2) == 2)
                {
                    vsin = -vsin; dxn = -dxn;
                }
                // folgendes wird für jeden Buchstaben in der Zeile gemacht, daher Schleife für jeden Buchstaben
                for (ae = RichTextStartIndex; ae <= Length; ae++)
                {
                    // The result is tested like a character code, with 9 handled as a tab, or is a
                    // negative status. len1 is the advance width, and vc and dummy are handed on
                    // as the glyph's contour and point counts. The mirroring flags and the
                    // rotation go into this call as well.
                    res = DLL_Import.cRtfGetTTData(rtbTemp.Handle, ae, ref len1, ref vc, ref dummy, (short)SpiegelFlag, (float)WinkelX);
                    len = len1 / 100d;
                    if (res >= 0)
                    {
                        // A tab sets the next X start to the position from cRtfGetTabPos, divided
                        // by 100, with XL truncated to int for the call. The tab itself places
                        // nothing.
                        if (res == 9)
                        {
                            DLL_Import.cRtfGetTabPos(rtbTemp.Handle, (int)XL, ref tab);
                            tabval = tab / 100d;
                            fromlen = tabval;
                        }
                        else
                        {
                            // Example: WinkelX 0, no mirroring, XL 0, Y0 0, fromlen 12 and y 20
                            // give xp 12 and yn 20. With WinkelX = pi/2 the same values give xp
                            // -20 and yn 12.
                            dx = fromlen - XL;
                            xp = XL + dx * vcos - dyn;
                            yn = Y0 + dx * vsin + dxn;
                            // Machining types 5 and 6 outside draw mode go through
                            // RtfMillCharFilled, which adds nothing to TempListZeileGesamt and
                            // leaves ID unchanged. An error there returns at once and skips the
                            // trim at the end.
                            if ((T.BearbeitungsTyp == 6 | T.BearbeitungsTyp == 5) && draw == false)
                            {
                                RtfMillCharFilled(xp, yn, vc, dummy, ref temp, T, writer, ZAusspannposition, ref ErrorCode);
                                if (ErrorCode != 0)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                // In draw mode and for other machining types, the glyph's segments
                                // are appended to the line list, each tagged with this character's
                                // ID. ID then advances by one per character.
                                RtfMillKorrCharN(xp, yn, vc, dummy, ref temp, T, draw, writer, ZAusspannposition, ref ErrorCode);
                                for (af = 0; af < temp.Length; af++)
                                {
                                    if (newID >= TempListZeileGesamt.Length)
                                    {
                                        Array.Resize(ref TempListZeileGesamt, newID + 50);
                                    }
                                    TempListZeileGesamt[newID] = temp[af];
                                    TempListZeileGesamt[newID].TeilBahn.IDNr = ID;
                                    newID++;
                                }
                                ID = ID + 1;
                            }
                            // Every non-tab character moves the X start by its advance width,
                            // whichever branch milled it.
                            fromlen = fromlen + len;
                        }
                    }
                    else if (res == -2)
                    {
                        // Status -2 is handled the same way as a tab.
                        DLL_Import.cRtfGetTabPos(rtbTemp.Handle, (int)XL, ref tab);
                        tabval = tab / 100d;
                        fromlen = tabval;
                    }
                }
                // YT moves down by the line height so the next call starts one line lower.
                YT = YT - growY;
            }
            // Trims the list to this line's segments.
            Array.Resize(ref TempListZeileGesamt, newID);
        }
        #endregion
        /// <summary>
        /// Fräst die erste Zeile der Richtextbox als Gravur entlang eines Bogens.
        /// </summary>
        ///<param name="rtbTemp">hier Übergabe einer Richtxtbox</param>
        /// <param name="LineIndex">Der aktuelle Zeilenindex wird übergeben.</param>
        /// <param name="XL">Der Linker Absatz auf der X-Seite.</param>
        /// <param name="Y0">Der vertikalen Absatz/Versatz auf der Y-Seite.</param>
        /// <param name="YT">Obers Versatz damit Positioniert werden kann auf der Y-Seite.</param>
        /// <param name="WinkelX">Der Drehwinkel des Schriftzuges wird hiermit eingestellt.</param>
        /// <param name="SpiegelFlag">Falls dann relevant.</param>
        /// <param name="TempListZeileGesamt">TempListe die vom Rechner verwendet wird, um Infos zu speichern.</param>
        /// <param name="ID">sagt auch etwas über die jeweilige Bahn.</param>
        /// <param name="T">Hier wird die Technologiedaten abgespeichert.</param>
        /// <param name="Bogen">Kreis und Bogeninformationen (siehe Strukturen.cs) --> KREISUNDBOGEN</param>
        /// <param name="GravurText">Info über die Text-Gravür wird hiermit auch gespeichert (RTF.-Box, woher das ganze ja kommt) --> KOSYTEXT</param>
        /// <param name="draw">Wichtig wegen der Bahnkorrektur.</param>
        /// <param name="writer">Abhängig von Achsentausch.</param>
        /// <param name="ZAusspannposition">Befehle zum Vorschub.</param> 
        /// <param name="ErrorCode">Falls ein Fehler aufkommt könnte man damit die Error-Table durchsuchen.</param> 
        /// <list type="table">
        ///     <listheader>
        ///         <term>ErrorCode</term>
        ///         <description>Meaning</description> 
        ///     </listheader>
        ///     <item>
        ///         <term>0</term>
        ///         <description>Keine Fehlermeldung! </description>
        ///     </item>
        ///     <item>
        ///         <term>-1</term>
        ///         <description>Werkzeugbahn kann nicht korrigiert werden! Falscher Werkzeugradius?</description>
        ///     </item>
        ///     <item>
        ///         <term>-2001</term>
        ///         <description>Schreiben in DAT.Datei? </description>
        ///     </item>
        /// </list>
        #region RtfDrawSingleLine_GravAmBogen
        public static void RtfDrawSingleLine_GravAmBogen(RichTextBox rtbTemp, int LineIndex, double XL, double Y0, ref double YT, double WinkelX, int SpiegelFlag, ref BahnTyp[] TempListZeileGesamt, ref int ID, TECHNOLOGIE T, KREISUNDBOGEN Bogen, KOSYTEXT GravurText, bool draw, System.IO.StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            int ret = 0, RichTextStartIndex = 0, Length = 0, tlen = 0, tab = 0;
            double alpha, win, bogenWinkel, zeichenalphA, normal, sp, xoff = 0, yoff = 0, xyWinkel = 0, dummyWinkel, halbeBreite, yupdate, gY, Winkelwert, textLaenge, tabval, newalpha, reallybaseline;

            short vsin = 0, vc = 0, align, selAlign;
            BahnTyp[] temp = new BahnTyp[2];

            // The arc radius is the distance from center M to the start point. After the TextAlign
            // adjustment below it becomes the baseline radius.
            reallybaseline = TrigonometrieGeometrie.Pythagora(Bogen.Startpunkt.X - Bogen.M.X, Bogen.Startpunkt.Y - Bogen.M.Y);
            // Start and end angles are converted from radians to degrees. All angle steps below
            // stay in degrees until GradToRad.
            alpha = Bogen.Startwinkel * 180 / Math.PI;
            win = Bogen.Endwinkel * 180 / Math.PI;
            // zeichenalphA is the arc's middle direction. Equal angles give the direction opposite
            // the start; alpha < win gives the midpoint turned by 180 degrees, otherwise the plain
            // midpoint. Example: 30 and 150 give 270; 150 and 30 give 90.
            if (alpha == win)
            {
                zeichenalphA = TrigonometrieGeometrie.AddWinkelDeg(alpha, 180);
            }
            else
            {
                if (alpha < win)
                {
                    zeichenalphA = TrigonometrieGeometrie.AddWinkelDeg((alpha + win) / 2, 180);
                }
                else
                {
                    zeichenalphA = (alpha + win) / 2;
                }
            }
            int newID = 0;
            newalpha = 0;
            gY = 0;
            yupdate = 0;
            align = 0;
            int len = 0;
            int len1 = 0;
            int len2 = 0;
            int len3 = 0;
            // erste Zeile ermitteln
            DLL_Import.cRtfGetLineSizeG(rtbTemp.Handle, 0, ref RichTextStartIndex, ref Length, ref len, ref len2, ref len1, ref align);
            yupdate = len / 100d;
            gY = len2 / 100d;
            int zi, ti;
            // TextDirection false places characters with decreasing angle. True swaps the arc
            // angles and places them with increasing angle.
            if (GravurText.TextDirection == false)
            {
                // TextAlign 0 moves the baseline radius inward by a full line height, 2 by half a
                // height, and other values keep it. Example: radius 50 and height 5 give 45, 47.5
                // or 50.
                if (GravurText.TextAlign == 0) { reallybaseline = reallybaseline - yupdate; }
                else
                {
                    if (GravurText.TextAlign == 2) { reallybaseline = reallybaseline - yupdate / 2; }
                }
                normal = reallybaseline + yupdate;
                // The start direction depends on SelAlignment. 0 starts at alpha, 1 adds the
                // text's arc angle from GetRtfTextWinkel to win, and 2 adds half of it to the
                // middle direction. Any other value keeps xyWinkel at 0.
                selAlign = GravurText.SelAlignment;
                switch (selAlign)
                {
                    case 0:
                        xyWinkel = alpha;
                        break;
                    case 1:
                        bogenWinkel = GetRtfTextWinkel(rtbTemp, 0, reallybaseline);
                        xyWinkel = TrigonometrieGeometrie.AddWinkelDeg(win, bogenWinkel);
                        break;
                    case 2:
                        bogenWinkel = GetRtfTextWinkel(rtbTemp, 0, reallybaseline);
                        xyWinkel = TrigonometrieGeometrie.AddWinkelDeg(zeichenalphA, bogenWinkel / 2);
                        break;
                }
                // sp is the radius of the glyph origins: normal minus the baseline offset.
                // Example: radius 50, TextAlign 0, height 5 and baseline 4 give reallybaseline 45,
                // normal 50 and sp 46.
                sp = normal - gY;
                // XL is reset and reused as the running length of text already placed. newalpha
                // holds the previous character's half-angle.
                XL = 0; newalpha = 0;
                if (Length == 0)
                {
                    YT = YT - yupdate;
                }
                else
                {
                    if (Length > 0)
                    {
                        // Turns the length into the index of the last character so the loop is
                        // inclusive.
                        Length = Length + RichTextStartIndex - 1;
                        for (zi = RichTextStartIndex; zi <= Length; zi++)
                        {
                            // This first query, without rotation, only supplies the advance width
                            // len3 and the result code.
                            ret = DLL_Import.cRtfGetTTData(rtbTemp.Handle, zi, ref len3, ref vsin, ref vc, (short)0, 0);
                            textLaenge = len3 / 100d;
                            if (ret >= 0)
                            {
                                if (ret == 9)
                                {
                                    DLL_Import.cRtfGetTabPos(rtbTemp.Handle, (int)XL, ref tab);
                                    tabval = tab / 100d;
                                    textLaenge = tabval - XL;
                                    halbeBreite = textLaenge / 2;
                                    // A width spans atan(half width / radius) on each side of its
                                    // center. Example: width 4 at radius 45 gives atan(2/45),
                                    // about 2.54 degrees.
                                    dummyWinkel = Math.Atan(halbeBreite / reallybaseline);
                                    //die tan^-1 gibt den Winkel im Bogenmaß aus!
                                    win = dummyWinkel * 180 / Math.PI;
                                    // Steps from the previous character's center to this one's by
                                    // subtracting both half-angles, so the text runs with
                                    // decreasing angle.
                                    xyWinkel = TrigonometrieGeometrie.AddWinkelDeg(xyWinkel, -(newalpha + win));
                                    newalpha = win;
                                }
                                else if (ret >= 32)
                                {
                                    halbeBreite = textLaenge / 2;
                                    dummyWinkel = Math.Atan(halbeBreite / reallybaseline);
                                    win = dummyWinkel * 180 / Math.PI;
                                    xyWinkel = TrigonometrieGeometrie.AddWinkelDeg(xyWinkel, -(newalpha + win));
                                    newalpha = win;
                                    // The glyph is turned to the tangent, 90 degrees behind the
                                    // radial direction xyWinkel, and WinkelX becomes that angle in
                                    // radians.
                                    Winkelwert = TrigonometrieGeometrie.AddWinkelDeg(xyWinkel, -90);
                                    WinkelX = TrigonometrieGeometrie.GradToRad(Winkelwert);
                                    // The origin is the point at radius sp in direction xyWinkel,
                                    // moved back along the tangent by half the width to center the
                                    // glyph on its radial line. Example: M (0,0), sp 46, xyWinkel
                                    // 90 and half width 2 give (0,46), then (-2,46).
                                    xoff = Bogen.M.X + sp * Math.Cos(TrigonometrieGeometrie.GradToRad(xyWinkel));
                                    yoff = Bogen.M.Y + sp * Math.Sin(TrigonometrieGeometrie.GradToRad(xyWinkel));
                                    xoff = xoff - halbeBreite * Math.Cos(TrigonometrieGeometrie.GradToRad(Winkelwert));
                                    yoff = yoff - halbeBreite * Math.Sin(TrigonometrieGeometrie.GradToRad(Winkelwert));
                                    // This second query passes the rotation, so the glyph data
                                    // read afterwards by the milling routine is rotated. vsin and
                                    // vc are the contour and point counts handed on.
                                    ret = DLL_Import.cRtfGetTTData(rtbTemp.Handle, zi, ref tlen, ref vsin, ref vc, (short)0, DoubleToFloat(WinkelX));
                                    // The milling branches and the ID tagging work as in
                                    // RtfMillSingleLine.
                                    if ((T.BearbeitungsTyp == 6 | T.BearbeitungsTyp == 5) && draw == false)
                                    {
                                        RtfMillCharFilled(xoff, yoff, vsin, vc, ref temp, T, writer, ZAusspannposition, ref ErrorCode);
                                        if (ErrorCode != 0)
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        RtfMillKorrCharN(xoff, yoff, vsin, vc, ref temp, T, draw, writer, ZAusspannposition, ref ErrorCode);
                                        for (ti = 0; ti < temp.Length; ti++)
                                        {
                                            if ((newID >= TempListZeileGesamt.Length))
                                            {
                                                Array.Resize(ref TempListZeileGesamt, newID + 50);
                                            }
                                            TempListZeileGesamt[newID] = temp[ti];
                                            TempListZeileGesamt[newID].TeilBahn.IDNr = ID;
                                            newID++;
                                        }
                                        ID = ID + 1;
                                    }
                                    // Only printable characters advance XL by their width.
                                    XL = textLaenge + XL;
                                }
                                else if (ret == -2)
                                {
                                    DLL_Import.cRtfGetTabPos(rtbTemp.Handle, 0, ref tab);
                                    tabval = tab / 100d;
                                    textLaenge = tabval - XL;
                                    halbeBreite = textLaenge / 2;
                                    dummyWinkel = Math.Atan(halbeBreite / reallybaseline);
                                    win = dummyWinkel * 180 / Math.PI;
                                    xyWinkel = TrigonometrieGeometrie.AddWinkelDeg(xyWinkel, -(newalpha + win));
                                    newalpha = win;
                                }
                            }
                        }
                        // YT moves down by one line height.
                        YT = YT - yupdate;
                    }
                }
            }
            else if (GravurText.TextDirection == true)
            {
                // With reversed direction the start and end angles swap, so the default start
                // direction is the former end angle.
                double f; f = alpha;
                alpha = win;
                win = f;
                if (GravurText.TextAlign == 0) { reallybaseline = reallybaseline - yupdate; }
                else
                {
                    if (GravurText.TextAlign == 2) { reallybaseline = reallybaseline - yupdate / 2; }
                }
                // Here normal is the baseline radius itself, and sp adds the baseline offset to
                // it. Example: 45 plus 4 gives 49.
                normal = reallybaseline;
                // This switch uses the alignment returned by cRtfGetLineSizeG, not
                // GravurText.SelAlignment. 2 subtracts the text's arc angle from win, 3 subtracts
                // half of it from the middle direction, and other values start at alpha.
                switch (align)
                {
                    case 2:
                        bogenWinkel = GetRtfTextWinkel(rtbTemp, 0, reallybaseline);
                        xyWinkel = TrigonometrieGeometrie.AddWinkelDeg(win, -bogenWinkel);
                        break;
                    case 3:
                        bogenWinkel = GetRtfTextWinkel(rtbTemp, 0, reallybaseline);
                        xyWinkel = TrigonometrieGeometrie.AddWinkelDeg(zeichenalphA, -(bogenWinkel / 2));
                        break;
                    default:
                        xyWinkel = alpha;
                        break;
                }
                sp = normal + gY;
                XL = 0; newalpha = 0;
                if (Length == 0)
                {
                    YT = YT - yupdate;
                }
                else
                {
                    if (Length > 0)
                    {
                        Length = Length + RichTextStartIndex - 1;
                        for (zi = RichTextStartIndex; zi <= Length; zi++)
                        {
                            ret = DLL_Import.cRtfGetTTData(rtbTemp.Handle, zi, ref len3, ref vsin, ref vc, (short)0, 0);
                            textLaenge = len3 / 100d;
                            if (ret >= 0)
                            {
                                if (ret == 9)
                                {
                                    DLL_Import.cRtfGetTabPos(rtbTemp.Handle, 0, ref tab);

                                    tabval = tab / 100d;
                                    textLaenge = tabval - XL;
                                    halbeBreite = textLaenge / 2;
                                    dummyWinkel = Math.Atan(halbeBreite / reallybaseline);
                                    win = dummyWinkel * 180 / Math.PI;
                                    // Angles are added here, so the text runs with increasing
                                    // angle. A tab only advances the angle and moves on to the
                                    // next character.
                                    xyWinkel = TrigonometrieGeometrie.AddWinkelDeg(xyWinkel, newalpha + win);
                                    newalpha = win;
                                    continue;
                                }
                                else if (ret >= 32)
                                {
                                    halbeBreite = textLaenge / 2;
                                    dummyWinkel = Math.Atan(halbeBreite / reallybaseline);
                                    win = dummyWinkel * 180 / Math.PI;
                                    xyWinkel = TrigonometrieGeometrie.AddWinkelDeg(xyWinkel, newalpha + win);
                                    newalpha = win;
                                    // The tangent now lies 90 degrees ahead of xyWinkel. Example:
                                    // M (0,0), sp 49, xyWinkel 270 and half width 2 give (0,-49),
                                    // then (-2,-49).
                                    Winkelwert = TrigonometrieGeometrie.AddWinkelDeg(xyWinkel, 90);
                                    WinkelX = TrigonometrieGeometrie.GradToRad(Winkelwert);
                                    xoff = Bogen.M.X + sp * Math.Cos(TrigonometrieGeometrie.GradToRad(xyWinkel));
                                    yoff = Bogen.M.Y + sp * Math.Sin(TrigonometrieGeometrie.GradToRad(xyWinkel));
                                    xoff = xoff - halbeBreite * Math.Cos(TrigonometrieGeometrie.GradToRad(Winkelwert));
                                    yoff = yoff - halbeBreite * Math.Sin(TrigonometrieGeometrie.GradToRad(Winkelwert));
                                    ret = DLL_Import.cRtfGetTTData(rtbTemp.Handle, zi, ref tlen, ref vsin, ref vc, (short)0, DoubleToFloat(WinkelX));
                                    XL = textLaenge + XL;
                                }
                                else if (ret == -2)
                                {
                                    DLL_Import.cRtfGetTabPos(rtbTemp.Handle, 0, ref tab);

                                    tabval = tab / 100d;
                                    textLaenge = tabval - XL;
                                    halbeBreite = textLaenge / 2;
                                    dummyWinkel = Math.Atan(halbeBreite / reallybaseline);
                                    win = dummyWinkel * 180 / Math.PI;
                                    xyWinkel = TrigonometrieGeometrie.AddWinkelDeg(xyWinkel, newalpha + win);
                                    newalpha = win;
                                }
                                else
                                {
                                    // Control characters other than a tab skip the milling step.
                                    continue;
                                }
                                // The milling step runs only for printable characters and uses
                                // the xoff/yoff and glyph data set just above.
                                if ((T.BearbeitungsTyp == 6 | T.BearbeitungsTyp == 5) && draw == false)
                                {
                                    RtfMillCharFilled(xoff, yoff, vsin, vc, ref temp, T, writer, ZAusspannposition, ref ErrorCode);
                                    if (ErrorCode != 0)
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    RtfMillKorrCharN(xoff, yoff, vsin, vc, ref temp, T, draw, writer, ZAusspannposition, ref ErrorCode);
                                    for (ti = 0; ti < temp.Length; ti++)
                                    {
                                        if (newID >= TempListZeileGesamt.Length)
                                        {
                                            Array.Resize(ref TempListZeileGesamt, newID + 50);
                                        }
                                        TempListZeileGesamt[newID] = temp[ti];
                                        TempListZeileGesamt[newID].TeilBahn.IDNr = ID;
                                        newID++;
                                    }
                                    ID = ID + 1;
                                }
                            }
                        }
                        // YT drops by one line height.
                        YT = YT - yupdate;
                    }
                }
            }
            // Trims the list to this line's segments; the error return above skips this trim.
            Array.Resize(ref TempListZeileGesamt, newID);
        }
        #endregion
    }
}
