/*
 * Turns one slot element of the CAD data into a closed contour of four path segments in the shared
 * static TempBahnList, with AnzahlTeile counting the entries written. Bahn_AusLangloch first
 * empties the list, then acts only on a slot element that is neither marked Bearbeitet nor hidden
 * from the tree. It builds a 180-degree arc for each end cap and lets
 * TrigonometrieGeometrie.BogenAusP1P2Winkel supply the centres. It then appends, in order, line
 * EP1→SP2, arc SP2→EP2, line EP2→SP1 and arc SP1→EP1. In that case the array is trimmed to exactly
 * AnzahlTeile entries.
 */
using System;
using MAGL;
using STRUDAT;
using STRUDAT.Strukturen;

namespace nccad
{
    public partial class CAM
    {

        /// <summary>
        /// Alle Bahnen im Langloch werden in Bahnelemente von TempBahnList geschrieben.
        /// </summary>
        /// <param name="k">Nummer des Elementes für die Bahnen errechnet werden sollen </param>
        private static void Bahn_AusLangloch(int k)
        {
            // Scratch values reused for every segment: start, end, arc centre, and the centre
            // offsets from the arc start.
            double xa = 0;
            double ya = 0;
            double xe = 0;
            double ye = 0;
            double xm = 0;
            double ym = 0;
            double di = 0;
            double dj = 0;

            // Kr describes the cap from SP1 to EP1, Kr2 the cap from SP2 to EP2; only their end
            // points and angle are filled here, and Z is set to 0.
            KREISUNDBOGEN Kr = new KREISUNDBOGEN();
            KREISUNDBOGEN Kr2 = new KREISUNDBOGEN();

            Array.Clear(TempBahnList, 0, TempBahnList.Length);
            AnzahlTeile = 0;

            // Elements already marked Bearbeitet or flagged nichtImBaumAnzeigen produce no path.
            if (!TempCAD_Daten[k].Bearbeitet && !TempCAD_Daten[k].nichtImBaumAnzeigen)
            {
                if (TempCAD_Daten[k].Typ == (int)STRUDAT.CAD_TYPEN.LANGLOCH)
                {
                    Kr.Startpunkt.X = TempCAD_Daten[k].Langloch.SP1.X;
                    Kr.Startpunkt.Y = TempCAD_Daten[k].Langloch.SP1.Y;
                    Kr.Startpunkt.Z = 0;
                    Kr.Endpunkt.X = TempCAD_Daten[k].Langloch.EP1.X;
                    Kr.Endpunkt.Y = TempCAD_Daten[k].Langloch.EP1.Y;
                    Kr.Endpunkt.Z = 0;
                    // With 180 degrees the chord is a diameter, so the centre lies midway between
                    // the end points: SP1 (0,0) and EP1 (0,10) give the centre (0,5).
                    Kr.Zentriwinkel = 180;

                    Kr2.Startpunkt.X = TempCAD_Daten[k].Langloch.SP2.X;
                    Kr2.Startpunkt.Y = TempCAD_Daten[k].Langloch.SP2.Y;
                    Kr2.Startpunkt.Z = 0;
                    Kr2.Endpunkt.X = TempCAD_Daten[k].Langloch.EP2.X;
                    Kr2.Endpunkt.Y = TempCAD_Daten[k].Langloch.EP2.Y;
                    Kr2.Endpunkt.Z = 0;
                    Kr2.Zentriwinkel = 180;

                    // Berechnung fehlender Daten (hier den Mittelpunkt)
                    Kr = TrigonometrieGeometrie.BogenAusP1P2Winkel(Kr);
                    // The returned copies replace Kr and Kr2; the centres read below as M come
                    // from these results.
                    Kr2 = TrigonometrieGeometrie.BogenAusP1P2Winkel(Kr2);
                    // Bahnelemente aufbauen von ende 1 nach Start 2
                    xa = TempCAD_Daten[k].Langloch.EP1.X;
                    // The first straight side starts where cap 1 ends and stops where cap 2
                    // begins, so consecutive segments share end points.
                    ya = TempCAD_Daten[k].Langloch.EP1.Y;
                    xe = TempCAD_Daten[k].Langloch.SP2.X;
                    ye = TempCAD_Daten[k].Langloch.SP2.Y;
                    // Ende Vorbereitung -----------------------------
                    // Bahnliste füllen
                    if (TempBahnList.Length <= AnzahlTeile) { Array.Resize(ref TempBahnList, AnzahlTeile + 50); }
                    TempBahnList[AnzahlTeile].TeilBahn.XA = xa;
                    TempBahnList[AnzahlTeile].TeilBahn.YA = ya;
                    TempBahnList[AnzahlTeile].TeilBahn.XE = xe;
                    TempBahnList[AnzahlTeile].TeilBahn.YE = ye;
                    TempBahnList[AnzahlTeile].TeilBahn.Typ = (int)STRUDAT.CAD_TYPEN.GERADE;
                    AnzahlTeile++;
                    // Bahn 2 von Start 2 nach Ende 2 Kreis Teil
                    xa = Kr2.Startpunkt.X;
                    ya = Kr2.Startpunkt.Y;
                    xe = Kr2.Endpunkt.X;
                    ye = Kr2.Endpunkt.Y;
                    xm = Kr2.M.X;
                    ym = Kr2.M.Y;
                    // Ende Vorbereitung -----------------------------
                    // Bahnliste füllen
                    if (TempBahnList.Length <= AnzahlTeile) { Array.Resize(ref TempBahnList, AnzahlTeile + 50); }
                    TempBahnList[AnzahlTeile].TeilBahn.XA = xa;
                    TempBahnList[AnzahlTeile].TeilBahn.YA = ya;
                    TempBahnList[AnzahlTeile].TeilBahn.XE = xe;
                    TempBahnList[AnzahlTeile].TeilBahn.YE = ye;
                    TempBahnList[AnzahlTeile].TeilBahn.XM = xm;
                    TempBahnList[AnzahlTeile].TeilBahn.YM = ym;
                    TempBahnList[AnzahlTeile].TeilBahn.Typ = (int)STRUDAT.CAD_TYPEN.BOGEN;
                    di = Kr2.M.X - Kr2.Startpunkt.X;
                    dj = Kr2.M.Y - Kr2.Startpunkt.Y;
                    TempBahnList[AnzahlTeile].I = di;
                    TempBahnList[AnzahlTeile].J = dj;
                    TempBahnList[AnzahlTeile].Befehl = 2;
                    AnzahlTeile++;
                    // Bahn 3 Von EP2 Start1 Gerade

                    // Von Ende
                    xa = TempCAD_Daten[k].Langloch.EP2.X;
                    // The second straight side goes from the end of cap 2 back to the start of cap
                    // 1.
                    ya = TempCAD_Daten[k].Langloch.EP2.Y;
                    //nach Start
                    xe = TempCAD_Daten[k].Langloch.SP1.X;
                    ye = TempCAD_Daten[k].Langloch.SP1.Y;
                    // Ende Vorbereitung -----------------------------
                    // Bahnliste füllen
                    if (TempBahnList.Length <= AnzahlTeile) { Array.Resize(ref TempBahnList, AnzahlTeile + 50); }
                    TempBahnList[AnzahlTeile].TeilBahn.XA = xa;
                    TempBahnList[AnzahlTeile].TeilBahn.YA = ya;
                    TempBahnList[AnzahlTeile].TeilBahn.XE = xe;
                    TempBahnList[AnzahlTeile].TeilBahn.YE = ye;
                    TempBahnList[AnzahlTeile].TeilBahn.Typ = (int)STRUDAT.CAD_TYPEN.GERADE;
                    AnzahlTeile++;
                    // Bahn 4 von Start 1 nach Ende 1 Kreis Teil
                    xa = Kr.Startpunkt.X;
                    ya = Kr.Startpunkt.Y;
                    xe = Kr.Endpunkt.X;
                    ye = Kr.Endpunkt.Y;
                    xm = Kr.M.X;
                    ym = Kr.M.Y;
                    // Ende Vorbereitung -----------------------------
                    // Bahnliste füllen
                    if (TempBahnList.Length <= AnzahlTeile) { Array.Resize(ref TempBahnList, AnzahlTeile + 50); }
                    TempBahnList[AnzahlTeile].TeilBahn.XA = xa;
                    TempBahnList[AnzahlTeile].TeilBahn.YA = ya;
                    TempBahnList[AnzahlTeile].TeilBahn.XE = xe;
                    TempBahnList[AnzahlTeile].TeilBahn.YE = ye;
                    TempBahnList[AnzahlTeile].TeilBahn.XM = xm;
                    TempBahnList[AnzahlTeile].TeilBahn.YM = ym;
                    TempBahnList[AnzahlTeile].TeilBahn.Typ = (int)STRUDAT.CAD_TYPEN.BOGEN;
                    di = Kr.M.X - Kr.Startpunkt.X;
                    dj = Kr.M.Y - Kr.Startpunkt.Y;
                    TempBahnList[AnzahlTeile].I = di;
                    TempBahnList[AnzahlTeile].J = dj;
                    TempBahnList[AnzahlTeile].Befehl = 2;
                    // After this increment AnzahlTeile is 4, and the following resize cuts the
                    // array to exactly those four entries.
                    AnzahlTeile++;

                    // Komplete bahn bereinigen (wieviele Elemente sind im TempBAhnlist)
                    Array.Resize(ref TempBahnList, AnzahlTeile);
                }
            }
        }
    }
}
