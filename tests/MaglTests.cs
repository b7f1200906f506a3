/*
 * Tests drive a native path library through DllImport.DLL_Import and check several geometry
 * helpers. Contours are packed into 36-byte records, handed to ausr together with a 16-byte block
 * from BZCODEB, and read back with getresanz and getreskont. Each ausr test has to fetch its
 * results right after its own call, because the result count and records come from the library
 * between calls. The later tests call the MAGL geometry routines, the interpreter's length helpers
 * and the math import directly, checking them against values worked out by hand.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace CadCam.Tests
{
    /// <summary>
    /// The path library of DllImport.DLL_Import as the CAM code calls it (BZCODEB, ausr, getresanz,
    /// getreskont, 36-byte records), and the program's native helpers.
    /// </summary>
    public class MaglTests
    {
        /// <summary>
        /// Packs one 36-byte record per row: the first value truncated to an int at offset 0, then
        /// the next four values as doubles at offsets 4, 12, 20 and 28.
        /// </summary>
        static byte[] Records(params double[][] r)
        {
            byte[] b = new byte[36 * r.Length];
            for (int i = 0; i < r.Length; i++)
            {
                BitConverter.GetBytes((int)r[i][0]).CopyTo(b, 36 * i);
                for (int j = 0; j < 4; j++) BitConverter.GetBytes(r[i][j + 1]).CopyTo(b, 36 * i + 4 + 8 * j);
            }
            return b;
        }

        static double[][] Result()
        {
            // The count must be read first so the buffer has room for every record getreskont
            // writes; a non-zero return fails the test.
            int n = DllImport.DLL_Import.getresanz();
            byte[] b = new byte[36 * n];
            Assert.Equal(0, DllImport.DLL_Import.getreskont(b));
            double[][] r = new double[n][];
            for (int i = 0; i < n; i++)
                r[i] = new double[] { BitConverter.ToInt32(b, 36 * i), BitConverter.ToDouble(b, 36 * i + 4), BitConverter.ToDouble(b, 36 * i + 12), BitConverter.ToDouble(b, 36 * i + 20), BitConverter.ToDouble(b, 36 * i + 28) };
            return r;
        }

        static int Ausr(byte[] kontur, string tech)
        {
            // BZCODEB fills this 16-byte block before it is passed on to ausr.
            byte[] block = new byte[16];
            DllImport.DLL_Import.BZCODEB(block);
            // The record count is the byte length divided by 36, so the array must hold whole
            // records only.
            return DllImport.DLL_Import.ausr(kontur.Length / 36, kontur, tech, block);
        }

        // The square (0,0) (10,0) (10,10) (0,10), counter-clockwise, as CAM packs it.
        static readonly byte[] Quadrat = Records(new double[] { 0, 0, 0, 0, 1 }, new double[] { 1, 10, 0, 0, 0 }, new double[] { 1, 10, 10, 0, 0 },
            new double[] { 1, 0, 10, 0, 0 }, new double[] { 1, 0, 0, 0, 0 }, new double[] { 4, 0, 0, 0, 0 });

        [Fact]
        public void ToolRadiusLeftOfACounterClockwiseSquareRunsInsideByTheRadius()
        {
            // tool diameter 4: the centre path is the square (2,2)-(8,8)
            Assert.Equal(0, Ausr(Quadrat, "TECH_TYP,TCD;WDRM,4;WZLAGE,LKS;BA,0;EV,0;START_KONTURINDEX=1;"));
            double[][] r = Result();
            double[][] erwartet = { new double[] { 0, 2, 2 }, new double[] { 1, 8, 2 }, new double[] { 1, 8, 8 }, new double[] { 1, 2, 8 }, new double[] { 1, 2, 2 }, new double[] { 4, 0, 0 } };
            // Only the first three fields are checked: the kind exactly, and the coordinates to 9
            // decimals.
            Assert.Equal(erwartet.Length, r.Length);
            for (int i = 0; i < r.Length; i++)
            {
                Assert.Equal(erwartet[i][0], r[i][0]);
                Assert.Equal(erwartet[i][1], r[i][1], 9);
                Assert.Equal(erwartet[i][2], r[i][2], 9);
            }
        }

        [Fact]
        public void ToolRadiusRightOfTheSquareGoesRoundEachCornerOnAnArcAboutIt()
        {
            // diameter 2 plus allowance 0.5: distance 1.5 outside; corner (10,0) from (10,-1.5) to (11.5,0)
            Assert.Equal(0, Ausr(Quadrat, "TECH_TYP,TCD;WDRM,2;WZLAGE,RTS;BA,0.5;"));
            double[][] r = Result();
            // Start, four lines, four corner arcs and the end make 10 records, so r[2] is the
            // first corner arc and r[8] is the last.
            Assert.Equal(10, r.Length);
            // Each exact array comparison holds only if the offsets 1.5 and 11.5 come out exactly.
            Assert.Equal(new double[] { 1, 10, -1.5, 0, 0 }, r[1]);
            Assert.Equal(new double[] { 3, 11.5, 0, 10, 0 }, r[2]);
            Assert.Equal(new double[] { 3, 0, -1.5, 0, 0 }, r[8]);
        }

        [Fact]
        public void LineIntoAClockwiseArcIsCutAtTheIntersectionOfTheMovedElements()
        {
            // line (0,0)-(10,0), then G02 to (20,0) about (15,0); 1 to the left: the line y = 1
            // meets the arc of radius 6 at x = 15 - sqrt(35)
            byte[] k = Records(new double[] { 0, 0, 0, 0, 1 }, new double[] { 1, 10, 0, 0, 0 }, new double[] { 2, 20, 0, 15, 0 }, new double[] { 4, 0, 0, 0, 0 });
            Assert.Equal(0, Ausr(k, "TECH_TYP,TCD;WDRM,2;WZLAGE,LKS;"));
            double[][] r = Result();
            Assert.Equal(4, r.Length);
            // From (x-15)² + 1² = 6², x = 15 - √35 ≈ 9.084.
            Assert.Equal(15 - Math.Sqrt(35), r[1][1], 9);
            Assert.Equal(1, r[1][2], 9);
            // The arc end moves from radius 5 to radius 6 about (15,0), so (20,0) becomes (21,0).
            // Because the line is cut at the crossing, there is no extra corner record and 4
            // records remain.
            Assert.Equal(new double[] { 2, 21, 0, 15, 0 }, r[2]);
        }

        [Fact]
        public void AnArcSmallerThanTheToolRadiusOnItsInsideIsAnError()
        {
            // The arc from (0,0) to (2,0) about (1,0) has radius 1, which is smaller than the
            // offset of 2 taken from WDRM,4.
            byte[] k = Records(new double[] { 0, 0, 0, 0, 1 }, new double[] { 3, 2, 0, 1, 0 }, new double[] { 4, 0, 0, 0, 0 });
            int fehler = Ausr(k, "TECH_TYP,TCD;WDRM,4;WZLAGE,LKS;");
            Assert.NotEqual(0, fehler);
            // A failed call leaves no result records behind.
            Assert.Equal(0, DllImport.DLL_Import.getresanz());
            byte[] text = new byte[8];
            DllImport.DLL_Import.geterrmsg(0, fehler, text);
            // The message for this error is its number as ASCII digits; the buffer's trailing NULs
            // are trimmed first.
            Assert.Equal(fehler.ToString(), System.Text.Encoding.ASCII.GetString(text).TrimEnd('\0'));
        }

        [Fact]
        public void APocketTooNarrowForTheToolIsAnError()
        {
            // The values of 12 are larger than the 10-wide square, so ausr must report an error.
            Assert.NotEqual(0, Ausr(Quadrat, "TECH_TYP,TCA;AVAR,12;WDRM,12;ULF,50;ETV,0;UML,1;"));
        }

        [Fact]
        public void NoDongleIsFound()
        {
            byte[] wort = { 1, 2, 3 };
            Assert.NotEqual(0, DllImport.DLL_Import.GetDongleWord(wort));
            // On failure all three bytes of the buffer end up zero, whatever they held before.
            Assert.Equal(new byte[3], wort);
        }

        [Fact]
        public void PythagorasOfTheNativeHelperCutsTheLengthToAnInteger()
        {
            int a = 3, b = 4, c = 1;
            Assert.Equal(5, INTERPRETER.NcDatenInterpreter.PythagLong(ref a, ref b));
            // For sides 1 and 1 the length √2 ≈ 1.414 is truncated to 1, while PythagSngL keeps it
            // as a float.
            Assert.Equal(1, INTERPRETER.NcDatenInterpreter.PythagLong(ref c, ref c));
            Assert.Equal((float)Math.Sqrt(2), INTERPRETER.NcDatenInterpreter.PythagSngL(ref c, ref c));
        }

        [Fact]
        public void TheMathLibraryIsFoundUnderItsWindowsName()
        {
            Assert.Equal(1.0, DRATAVAN.Imports.sinus(Math.PI / 2), 12);
        }

        static STRUDAT.Strukturen.PUNKT P(double x, double y)
        {
            return new STRUDAT.Strukturen.PUNKT { X = x, Y = y };
        }

        [Fact]
        public void LinesAndCirclesIntersectWhereWorkedOutByHand()
        {
            var g1 = new STRUDAT.Strukturen.GERADE { P1 = P(0, 0), P2 = P(10, 10) };
            var g2 = new STRUDAT.Strukturen.GERADE { P1 = P(0, 10), P2 = P(10, 0) };
            var ps = P(-1, -1);
            Assert.True(MAGL.TrigonometrieGeometrie.BerechneSchnittpunktGeraden(g1, g2, ref ps));
            Assert.Equal(5.0, ps.X, 9);
            Assert.Equal(5.0, ps.Y, 9);
            // The parallel line leaves ps untouched, so it still holds (5,5) from the first
            // intersection.
            g2.P1 = P(0, 1); g2.P2 = P(10, 11);             // parallel: no point, ps unchanged
            Assert.False(MAGL.TrigonometrieGeometrie.BerechneSchnittpunktGeraden(g1, g2, ref ps));
            Assert.Equal(5.0, ps.X, 9);

            // Circles r 5 round (0,0) and (8,0) cross at (4,-3) right and (4,3) left of the centre line.
            double x1 = 0, y1 = 0, x2 = 0, y2 = 0; int err = -1;
            MAGL.TrigonometrieGeometrie.SchnittpunkteKreisKreisBerechnen(0, 0, 5, 8, 0, 5, ref x1, ref y1, ref x2, ref y2, ref err);
            Assert.Equal(0, err);
            // The centres are d = 8 apart, which gives a = 4 along the centre line and h = √(25 -
            // 16) = 3. Rounding to 9 places removes tiny floating-point residues before the exact
            // sequence comparison.
            Assert.Equal(new[] { 4.0, -3.0, 4.0, 3.0 }, new[] { x1, y1, x2, y2 }.Select(v => Math.Round(v, 9)));
            MAGL.TrigonometrieGeometrie.SchnittpunkteKreisKreisBerechnen(0, 0, 5, 20, 0, 5, ref x1, ref y1, ref x2, ref y2, ref err);
            // Centres 20 apart are farther than 5 + 5, so err becomes 1.
            Assert.Equal(1, err);
        }

        [Fact]
        public void AnArcFollowsItsStartCentreAndEndClockwise()
        {
            // Start (10,0), centre (0,0), end (0,10): radius 10, running clockwise 270 degrees.
            var kb = new STRUDAT.Strukturen.KREISUNDBOGEN { Startpunkt = P(10, 0), M = P(0, 0), Endpunkt = P(0, 10) };
            kb = MAGL.TrigonometrieGeometrie.KreisBogenBerechnen(kb);
            Assert.Equal(10.0, kb.Radius, 9);
            Assert.Equal(0.0, kb.Startwinkel, 9);
            // The start and end angles come back in radians, and the clockwise sweep is 1.5π.
            Assert.Equal(Math.PI / 2, kb.Endwinkel, 9);
            Assert.Equal(1.5 * Math.PI, kb.Zentriwinkel, 9);

            // From (0,0) to (10,0) over 90 degrees clockwise: centre (5,-5), radius 5 * sqrt 2.
            kb = new STRUDAT.Strukturen.KREISUNDBOGEN { Startpunkt = P(0, 0), Endpunkt = P(10, 0), Zentriwinkel = 90 };
            kb = MAGL.TrigonometrieGeometrie.BogenAusP1P2Winkel(kb);
            Assert.Equal(5.0, kb.M.X, 9);
            Assert.Equal(-5.0, kb.M.Y, 9);
            Assert.Equal(5 * Math.Sqrt(2), kb.Radius, 9);
        }
    }
}
