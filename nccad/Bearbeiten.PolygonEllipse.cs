/*
 * Converts CAD objects of the current drawing file into other object kinds and fills a selection
 * box from computed limits. PolygonToD3DPolygon reads the polygon at Objektnummer from
 * DAT.A.CAD_Daten[DAT.A.FileNr]. It writes a type-52 copy into frmMaster.CAD_Daten_Temp[Nr] whose
 * points rise in Z from Z1 to Z2 in proportion to the plan-view distance covered. EllipsePruefen
 * rewrites an ellipse in place as a point or a full circular arc when its radii are equal or one
 * of them is zero. CAD_Objekt_MouseBox_berechnen fills frmMaster.sk_sy_gr from the limits that
 * LimitenErmitteln returns for the marked objects.
 */
using System;
using System.Windows.Forms;

namespace nccad
{
    partial class Bearbeiten
    {
        /// <summary>
        /// The slot Nr in CAD_Daten_Temp must already exist. The polygon has LastIndex + 1 points
        /// and LastIndex segments. With LastIndex 0 both loops are skipped and the single point
        /// gets Z2.
        /// </summary>
        public static void PolygonToD3DPolygon(int Objektnummer, double Z1, double Z2, int Nr)
        {
            STRUDAT.Strukturen.PUNKT L_Z_PKT = new STRUDAT.Strukturen.PUNKT();
            double L_Polygon_Laenge = 0;
            double Z_Stueck = 0;
            double Laenge_Polygonzug = 0;

            double Z_Wert = 0;

            // Aktuelle Daten abholen
            frmMaster.CAD_Daten_Temp[Nr] = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer];
            // Typ 52 is the kind given to the result. Its tree label is text 5455 followed by the
            // next D3DPolygon counter value, so counter 3 gives number 4.
            frmMaster.CAD_Daten_Temp[Nr].Typ = 52;
            var L_Nr = frmMaster.Zeichnungsteile_Count.D3DPolygon + 1;
            frmMaster.CAD_Daten_Temp[Nr].TreeName = Sprache_nccad.TexteNccad.GetText(5455) + " " + L_Nr.ToString();
            frmMaster.CAD_Daten_Temp[Nr].Polygon = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon;
            // Redim Points
            frmMaster.CAD_Daten_Temp[Nr].Polygon.Points.P = new STRUDAT.Strukturen.PUNKT[DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex + 1];

            Z_Stueck = Z2 - Z1;  // Berechnung der Länge Zwischen den Anfang/Endposition definieren

            for (var x = 0; x < DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex; x++)
            {
                // Ermitteln der ges. Länge des Polylinienzugs und der Strecke
                // zwischen den einzelnen Punkten am Polylinienzug
                L_Polygon_Laenge += MAGL.TrigonometrieGeometrie.Pythagora(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[x + 1].X - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[x].X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[x + 1].Y - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[x].Y);
            }
            // Each point gets the Z reached at its own start: Z1 plus (Z2 − Z1) times the share of
            // the total length covered before it. For points (0,0), (3,4) and (3,10) the segments
            // are 5 and 6, giving a total of 11. With Z1 = 0 and Z2 = 22 the points get Z 0, 10
            // and 22.
            Z_Wert = Z1;
            for (var x = 0; x < DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex; x++)
            {
                L_Z_PKT.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[x].X;
                L_Z_PKT.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[x].Y;
                L_Z_PKT.Z = Z_Wert;
                frmMaster.CAD_Daten_Temp[Nr].Polygon.Points[x] = L_Z_PKT;

                // Berechnung der Streck nach neuem Z-Wert
                Laenge_Polygonzug += MAGL.TrigonometrieGeometrie.Pythagora(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[x + 1].X - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[x].X, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[x + 1].Y - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[x].Y);
                // The division is done in double, so a polygon whose points all coincide gives NaN
                // for the inner points rather than throwing.
                Z_Wert = Z1 + Z_Stueck / L_Polygon_Laenge * Laenge_Polygonzug;
            }
            // The last point is set outside the loop to exactly Z2, so the ratio's rounding cannot
            // shift the end height.
            L_Z_PKT.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex].X;
            L_Z_PKT.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex].Y;
            L_Z_PKT.Z = Z2;
            frmMaster.CAD_Daten_Temp[Nr].Polygon.Points[DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex] = L_Z_PKT;
            // Origin takes the first point, whose Z is Z1, or Z2 when the polygon has only one
            // point.
            frmMaster.CAD_Daten_Temp[Nr].Origin.X = frmMaster.CAD_Daten_Temp[Nr].Polygon.Points[0].X;
            frmMaster.CAD_Daten_Temp[Nr].Origin.Y = frmMaster.CAD_Daten_Temp[Nr].Polygon.Points[0].Y;
            frmMaster.CAD_Daten_Temp[Nr].Origin.Z = frmMaster.CAD_Daten_Temp[Nr].Polygon.Points[0].Z;
        }

        /// <summary>
        /// caddaten is passed by ref, so the caller's record changes type, geometry and TreeName
        /// directly. radX and radY are the axis distances from centre M to P, and the comparisons
        /// use exact double equality.
        /// </summary>
        public static void EllipsePruefen(ref STRUDAT.Strukturen.CAD_DATEN caddaten)
        {
            bool weiter = true;	// falls eine Ellipse in einen Kreis/ Kreisbogen etc. gewandelt wurde

            STRUDAT.Strukturen.ELLIPSE L_EL;
            L_EL = caddaten.Ellipse;

            // feststellen, ob auf einer Achse der Radius 0 ist
            var radX = System.Math.Abs(L_EL.P.X - L_EL.M.X);
            var radY = System.Math.Abs(L_EL.P.Y - L_EL.M.Y);
            int L_Nr;
            // With equal radii, both being zero collapses the object to a point at P (Typ 12); any
            // other equal value gives a circle.
            if (radX == radY)
            {
                if (radX == 0)
                {
                    // CAD-Objekt au Punkt umstellen
                    caddaten.Typ = 12;
                    caddaten.Punkt = L_EL.P;
                    weiter = false;
                }
                else
                {
                    // CAD-Objekt auf Kreisbogen umstellen
                    caddaten.Typ = 4;
                    caddaten.KreisBogen.M = L_EL.M;
                    caddaten.KreisBogen.Startpunkt = L_EL.P;
                    // The start point keeps P.X but takes M.Y, so it lies on the horizontal
                    // through M and the radius works out to radX. Because the end point equals the
                    // start point, the arc is a full circle.
                    caddaten.KreisBogen.Startpunkt.Y = caddaten.KreisBogen.M.Y;
                    caddaten.KreisBogen.Endpunkt = caddaten.KreisBogen.Startpunkt;
                    caddaten.KreisBogen.Radius = System.Math.Sqrt((caddaten.KreisBogen.Startpunkt.X - caddaten.KreisBogen.M.X) * (caddaten.KreisBogen.Startpunkt.X - caddaten.KreisBogen.M.X) + (caddaten.KreisBogen.Startpunkt.Y - caddaten.KreisBogen.M.Y) * (caddaten.KreisBogen.Startpunkt.Y - caddaten.KreisBogen.M.Y));
                    L_Nr = frmMaster.Zeichnungsteile_Count.Kreise + 1;
                    caddaten.TreeName = Sprache_nccad.TexteNccad.GetText(1229) + " " + L_Nr;
                    weiter = false;
                }
            }
            else
            {
                // With unequal radii and radX 0, the start point moves onto the vertical through
                // M, so the radius is radY. For example, M (0,0) and P (0,5) give start (0,5) and
                // radius 5.
                if (radX == 0)
                {
                    // CAD-Objekt auf Kreisbogen umstellen
                    caddaten.Typ = 4;
                    caddaten.KreisBogen.M = L_EL.M;
                    caddaten.KreisBogen.Startpunkt = L_EL.P;
                    caddaten.KreisBogen.Startpunkt.X = caddaten.KreisBogen.M.X;
                    caddaten.KreisBogen.Endpunkt = caddaten.KreisBogen.Startpunkt;
                    caddaten.KreisBogen.Radius = System.Math.Sqrt((caddaten.KreisBogen.Startpunkt.X - caddaten.KreisBogen.M.X) * (caddaten.KreisBogen.Startpunkt.X - caddaten.KreisBogen.M.X) + (caddaten.KreisBogen.Startpunkt.Y - caddaten.KreisBogen.M.Y) * (caddaten.KreisBogen.Startpunkt.Y - caddaten.KreisBogen.M.Y));
                    L_Nr = frmMaster.Zeichnungsteile_Count.Kreise + 1;
                    caddaten.TreeName = Sprache_nccad.TexteNccad.GetText(1229) + " " + L_Nr;
                    weiter = false;
                }
                else if (radY == 0)
                {
                    // CAD-Objekt auf Kreisbogen umstellen
                    caddaten.Typ = 4;
                    // With radY 0 and radX nonzero, the start point moves onto the horizontal
                    // through M, so the radius is radX.
                    caddaten.KreisBogen.M = L_EL.M;
                    caddaten.KreisBogen.Startpunkt = L_EL.P;
                    caddaten.KreisBogen.Startpunkt.Y = caddaten.KreisBogen.M.Y;
                    caddaten.KreisBogen.Endpunkt = caddaten.KreisBogen.Startpunkt;
                    caddaten.KreisBogen.Radius = System.Math.Sqrt((caddaten.KreisBogen.Startpunkt.X - caddaten.KreisBogen.M.X) * (caddaten.KreisBogen.Startpunkt.X - caddaten.KreisBogen.M.X) + (caddaten.KreisBogen.Startpunkt.Y - caddaten.KreisBogen.M.Y) * (caddaten.KreisBogen.Startpunkt.Y - caddaten.KreisBogen.M.Y));
                    L_Nr = frmMaster.Zeichnungsteile_Count.Kreise + 1;
                    caddaten.TreeName = Sprache_nccad.TexteNccad.GetText(1229) + " " + L_Nr;
                    weiter = false;
                }
            }

            // Only an ellipse that was not converted gets its Origin set to the centre M and its
            // data written back. Converted objects keep their previous Origin.
            if (weiter)
            {
                // Origin belegen
                caddaten.Origin.X = L_EL.M.X;
                caddaten.Origin.Y = L_EL.M.Y;
                caddaten.Origin.Z = L_EL.M.Z;

                caddaten.Ellipse = L_EL;
            }
        }

        public static void CAD_Objekt_MouseBox_berechnen()
        {
            // The start values are 2·10^7 for the L_Uli pair and −2·10^7 for the L_Ore pair, since
            // 10E06 is 10^7. LimitenErmitteln receives all four by ref, and what it leaves in them
            // is what reaches sk_sy_gr.
            double L_Uli_Inf = 2 * 10E06;
            double L_Uli_Sup = L_Uli_Inf;
            double L_Ore_Inf = -L_Uli_Inf;
            double L_Ore_Sup = L_Ore_Inf;

            LimitenErmitteln(frmMaster.Marked_Objects_Count, ref L_Uli_Inf, ref L_Uli_Sup, ref L_Ore_Inf, ref L_Ore_Sup);

            // Width and Height are not differences but the larger absolute value of each pair. For
            // example, L_Uli_Inf −3 and L_Ore_Inf 10 give a Width of 10.
            double L_BoxInf = Math.Max(Math.Abs(L_Uli_Inf), Math.Abs(L_Ore_Inf));
            double L_BoxSup = Math.Max(Math.Abs(L_Ore_Sup), Math.Abs(L_Uli_Sup));

            frmMaster.sk_sy_gr.Left = L_Uli_Inf;
            frmMaster.sk_sy_gr.Right = L_Ore_Inf;
            frmMaster.sk_sy_gr.Top = L_Ore_Sup;
            frmMaster.sk_sy_gr.Bottom = L_Uli_Sup;
            frmMaster.sk_sy_gr.Width = L_BoxInf;
            frmMaster.sk_sy_gr.Height = L_BoxSup;
        }
    }
}
