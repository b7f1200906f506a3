/*
 * Writes test surface files of comma-separated x,y,z lines, one per point of a regular grid, with
 * z drawn at random between minZ and maxZ. The smooth variant keeps each z within a step limit of
 * the previous z in the same x column, giving a less jagged surface.
 */
using System;
using System.Text;
using STRUDAT.Strukturen;
using KOSY_UTILS;

namespace CmodSTL
{
    public class TestFunktionen
    {
        StringUtils mySU = new StringUtils();

        public static void ErzeugeOberflaechenDatei(string pathfilename, int anzahlX, int anzahlY, double distanzX, double distanzY, double minZ, double maxZ)
        {
            // Same grid, but starting at the origin with both offsets zero.
            ErzeugeOberflaechenDatei(pathfilename, anzahlX, anzahlY, 0, 0, distanzX, distanzY, minZ, maxZ);
        }

        public static void ErzeugeOberflaechenDatei(string pathfilename, int anzahlX, int anzahlY, double offsetX, double offsetY, double distanzX, double distanzY, double minZ, double maxZ)
        {
            double x = 0;
            double y = 0;
            double z = 0;

            string zeile = "";
            bool yj = System.IO.File.Exists(pathfilename);

            // Passing false overwrites an existing file instead of appending to it.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(pathfilename, false, System.Text.Encoding.Default);

            Random r = new Random();

            // The x index is the outer loop, so all points sharing an x are written together. With
            // anzahlX=2, anzahlY=3, both distances 0.5 and zero offsets, the points are
            // (0,0),(0,0.5),(0,1),(0.5,0),(0.5,0.5),(0.5,1).
            for (int i = 0; i < anzahlX; i++)
            {
                for (int j = 0; j < anzahlY; j++)
                {
                    x = i * distanzX + offsetX;
                    y = j * distanzY + offsetY;
                    z = r.NextDouble();
                    // NextDouble lies in [0,1), so z falls in [minZ, maxZ). A draw of 0.25 with
                    // minZ 10 and maxZ 20 gives 12.5.
                    z = z * (maxZ - minZ) + minZ;
                    zeile = StringUtils.DoubleInString5(x) + "," + StringUtils.DoubleInString5(y) + "," + StringUtils.DoubleInString5(z) + "\r\n";
                    sw.Write(zeile);
                }
            }
            sw.Close();
        }

        public static void ErzeugeOberflaechenDateiSmooth(string pathfilename, int anzahlX, int anzahlY, double offsetX, double offsetY, double distanzX, double distanzY, double minZ, double maxZ)
        {
            double x = 0;
            double y = 0;
            double z = 0;
            double zl = 0;
            double maxDelta = 0;
            // The step limit is a quarter of the grid cell diagonal: distances 3 and 4 give a
            // diagonal of 5 and a maxDelta of 1.25.
            maxDelta = Math.Sqrt(distanzX * distanzX + distanzY * distanzY);
            maxDelta = maxDelta / 4;
            string zeile = "";
            bool yj = System.IO.File.Exists(pathfilename);

            System.IO.StreamWriter sw = new System.IO.StreamWriter(pathfilename, false, System.Text.Encoding.Default);

            Random r = new Random();

            for (int i = 0; i < anzahlX; i++)
            {
                // Each x column restarts from the middle of the z range, so its first point lies
                // within maxDelta of that midpoint.
                zl = (maxZ + minZ) / 2;
                for (int j = 0; j < anzahlY; j++)
                {

                    x = i * distanzX + offsetX;
                    y = j * distanzY + offsetY;
                    // Redraws until z lies within maxDelta of the previous value. The smaller
                    // maxDelta is compared with maxZ-minZ, the more draws this takes.
                    do
                    {
                        z = r.NextDouble();
                        z = z * (maxZ - minZ) + minZ;
                    }
                    while (Math.Abs(z - zl) > maxDelta);
                    zl = z;
                    zeile = StringUtils.DoubleInString5(x) + "," + StringUtils.DoubleInString5(y) + "," + StringUtils.DoubleInString5(z) + "\r\n";
                    sw.Write(zeile);
                }
            }
            sw.Close();
        }
    }
}
