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
