using System;
using System.IO;
using KOSY_UTILS;
using STRUDAT.Strukturen;

namespace CmodSTL
{
    /// <summary>
    /// Builds the triangle body DAT.A.STLContourBody[FileNr] from contours (DAT.A.Konturen) and
    /// writes a body as a text STL. The viewers draw and save every entry of the body array, so
    /// the array is sized to exactly the triangles built.
    /// </summary>
    public class STL_BE
    {
        /// <summary>
        /// Surface from parallel sections (project type 2): contour i is laid into the XZ plane
        /// at Y = i * LaengeY / (count - 1), its x staying X and its y becoming Z. Neighbouring
        /// sections are joined point by point, two triangles per cell, with the normals of
        /// STL_GF.SetNormalVector. A single section gives no triangles.
        /// </summary>
        public void STL_erstellen_Oberflaeche(DAT.A.CONTOURPOINT[][] Konturen, int FileNr)
        {
            int anzahl = Konturen.Length;
            float abstandY = anzahl > 1 ? DAT.A.M3DCABprojekt[FileNr].LaengeY / (anzahl - 1) : 0f;
            VERTEX_PUFFER[] koerper = new VERTEX_PUFFER[0];
            int n = 0;
            for (int i = 0; i < anzahl - 1; i++)
            {
                int punkte = Math.Min(Konturen[i].Length, Konturen[i + 1].Length);
                Array.Resize(ref koerper, n + 2 * Math.Max(punkte - 1, 0));
                for (int k = 0; k < punkte - 1; k++)
                {
                    PUNKT_FLOAT_XYZ a = Punkt(Konturen[i][k], i * abstandY);
                    PUNKT_FLOAT_XYZ b = Punkt(Konturen[i][k + 1], i * abstandY);
                    PUNKT_FLOAT_XYZ c = Punkt(Konturen[i + 1][k + 1], (i + 1) * abstandY);
                    PUNKT_FLOAT_XYZ d = Punkt(Konturen[i + 1][k], (i + 1) * abstandY);
                    Dreieck(ref koerper[n++], a, b, c);
                    Dreieck(ref koerper[n++], a, c, d);
                }
            }
            DAT.A.STLContourBody[FileNr] = koerper;
        }

        /// <summary>
        /// Rotationally symmetric body (project type 3): contour i is turned about the Z axis by
        /// the angle of its points (Winkel, degrees); its x becomes the distance from the axis and
        /// its y the height Z. Neighbouring contours, the last with the first, are joined point by
        /// point, two triangles per cell.
        /// </summary>
        public void STL_erstellen(DAT.A.CONTOURPOINT[][] Konturen, int FileNr)
        {
            int anzahl = Konturen.Length;
            PUNKT_FLOAT_XYZ[][] ringe = new PUNKT_FLOAT_XYZ[anzahl][];
            for (int i = 0; i < anzahl; i++)
            {
                ringe[i] = new PUNKT_FLOAT_XYZ[Konturen[i].Length];
                for (int k = 0; k < Konturen[i].Length; k++)
                {
                    double w = Konturen[i][k].Winkel * Math.PI / 180.0;
                    ringe[i][k].x = (float)(Konturen[i][k].x * Math.Cos(w));
                    ringe[i][k].y = (float)(Konturen[i][k].x * Math.Sin(w));
                    ringe[i][k].z = Konturen[i][k].y;
                }
            }
            VERTEX_PUFFER[] koerper = new VERTEX_PUFFER[0];
            if (anzahl > 1)
                for (int i = 0; i < anzahl; i++)
                    Verbinden(ref koerper, ringe[i], ringe[(i + 1) % anzahl]);
            DAT.A.STLContourBody[FileNr] = koerper;
        }

        /// <summary>
        /// Linear starting body (project type 4): the first contour in the XZ plane (x stays X,
        /// y becomes Z) is drawn out along Y from 0 to LaengeY of the project.
        /// </summary>
        public void STL_erstellen_LinearAusgKoerper(DAT.A.CONTOURPOINT[][] Konturen, int FileNr)
        {
            VERTEX_PUFFER[] koerper = new VERTEX_PUFFER[0];
            if (Konturen.Length > 0)
            {
                PUNKT_FLOAT_XYZ[] vorn = new PUNKT_FLOAT_XYZ[Konturen[0].Length];
                PUNKT_FLOAT_XYZ[] hinten = new PUNKT_FLOAT_XYZ[Konturen[0].Length];
                for (int k = 0; k < Konturen[0].Length; k++)
                {
                    vorn[k] = Punkt(Konturen[0][k], 0f);
                    hinten[k] = Punkt(Konturen[0][k], DAT.A.M3DCABprojekt[FileNr].LaengeY);
                }
                Verbinden(ref koerper, vorn, hinten);
            }
            DAT.A.STLContourBody[FileNr] = koerper;
        }

        /// <summary>
        /// Edge contour (project type 6): the first contour lies in the XY plane, moved by the
        /// contour reference point (A.KonturBezugsPunktX/Y), and is drawn up along Z from 0 to
        /// LaengeZ of the project.
        /// </summary>
        public void STL_erstellen_Randkontur(DAT.A.CONTOURPOINT[][] Konturen, int FileNr)
        {
            VERTEX_PUFFER[] koerper = new VERTEX_PUFFER[0];
            if (Konturen.Length > 0)
            {
                PUNKT_FLOAT_XYZ[] unten = new PUNKT_FLOAT_XYZ[Konturen[0].Length];
                PUNKT_FLOAT_XYZ[] oben = new PUNKT_FLOAT_XYZ[Konturen[0].Length];
                for (int k = 0; k < Konturen[0].Length; k++)
                {
                    unten[k].x = oben[k].x = Konturen[0][k].x - DAT.A.KonturBezugsPunktX;
                    unten[k].y = oben[k].y = Konturen[0][k].y - DAT.A.KonturBezugsPunktY;
                    unten[k].z = 0f;
                    oben[k].z = DAT.A.M3DCABprojekt[FileNr].LaengeZ;
                }
                Verbinden(ref koerper, unten, oben);
            }
            DAT.A.STLContourBody[FileNr] = koerper;
        }

        /// <summary>Joins two point rows point by point, two triangles per cell, appended to the body.</summary>
        private static void Verbinden(ref VERTEX_PUFFER[] koerper, PUNKT_FLOAT_XYZ[] a, PUNKT_FLOAT_XYZ[] b)
        {
            int punkte = Math.Min(a.Length, b.Length);
            int n = koerper.Length;
            Array.Resize(ref koerper, n + 2 * Math.Max(punkte - 1, 0));
            for (int k = 0; k < punkte - 1; k++)
            {
                Dreieck(ref koerper[n++], a[k], a[k + 1], b[k + 1]);
                Dreieck(ref koerper[n++], a[k], b[k + 1], b[k]);
            }
        }

        /// <summary>
        /// Writes the triangles as a text STL in the layout of STL.SaveSTLTemp, which
        /// STL.LoadSTL_ASCII_Datei reads back. The caller opens and closes the writer.
        /// </summary>
        public void STLSpeichern(VERTEX_PUFFER[] Koerper, StreamWriter Writer)
        {
            Writer.WriteLine("solid ascii");
            foreach (VERTEX_PUFFER dreieck in Koerper)
            {
                Writer.WriteLine(" facet normal " + Text(dreieck.NV));
                Writer.WriteLine("   outer loop");
                Writer.WriteLine("    vertex " + Text(dreieck.P1));
                Writer.WriteLine("    vertex " + Text(dreieck.P2));
                Writer.WriteLine("    vertex " + Text(dreieck.P3));
                Writer.WriteLine("   endloop");
                Writer.WriteLine(" endfacet");
            }
            Writer.WriteLine("endsolid");
        }

        private static PUNKT_FLOAT_XYZ Punkt(DAT.A.CONTOURPOINT p, float y)
        {
            PUNKT_FLOAT_XYZ punkt;
            punkt.x = p.x;
            punkt.y = y;
            punkt.z = p.y;
            return punkt;
        }

        private static void Dreieck(ref VERTEX_PUFFER dreieck, PUNKT_FLOAT_XYZ p1, PUNKT_FLOAT_XYZ p2, PUNKT_FLOAT_XYZ p3)
        {
            dreieck.P1 = p1;
            dreieck.P2 = p2;
            dreieck.P3 = p3;
            STL_GF.SetNormalVector(p1, p2, p3, ref dreieck.NV);
            dreieck.Visible = true;
        }

        private static string Text(PUNKT_FLOAT_XYZ p)
        {
            return StringUtils.DoubleInString(p.x) + " " + StringUtils.DoubleInString(p.y) + " " + StringUtils.DoubleInString(p.z);
        }
    }
}
