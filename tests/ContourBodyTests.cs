using System.Linq;
using CmodSTL;
using STRUDAT.Strukturen;
using Xunit;

// Bodies of the contour-and-body projects built from their contours (CmodSTL.STL_BE), as the STL
// viewer builds them when the contour count or a length changes.
public class ContourBodyTests
{
    const int FileNr = 2;

    static DAT.A.CONTOURPOINT P(float x, float y, float winkel = 0) => new DAT.A.CONTOURPOINT { x = x, y = y, Winkel = winkel, gefunden = true };

    static float[] Punkte(VERTEX_PUFFER d) => new[] { d.P1.x, d.P1.y, d.P1.z, d.P2.x, d.P2.y, d.P2.z, d.P3.x, d.P3.y, d.P3.z }
        .Select(v => (float)System.Math.Round(v, 4)).ToArray();

    [Fact]
    public void TheRotationalBodyTurnsEachContourByItsAngleAndClosesTheRing()
    {
        // A profile 10 mm from the axis, 5 mm high, at 0 and 90 degrees.
        DAT.A.CONTOURPOINT[][] konturen = { new[] { P(10, 0, 0), P(10, 5, 0) }, new[] { P(10, 0, 90), P(10, 5, 90) } };

        new STL_BE().STL_erstellen(konturen, FileNr);

        var k = DAT.A.STLContourBody[FileNr];
        // One cell from 0 to 90 degrees and one back from 90 to 0 (360).
        Assert.Equal(4, k.Length);
        Assert.Equal(new float[] { 10, 0, 0, 10, 0, 5, 0, 10, 5 }, Punkte(k[0]));
        Assert.Equal(new float[] { 0, 10, 0, 0, 10, 5, 10, 0, 5 }, Punkte(k[2]));
    }

    [Fact]
    public void TheEdgeContourStandsOnItsReferencePointUpToLengthZ()
    {
        DAT.A.M3DCABprojekt[FileNr].LaengeZ = 7;
        DAT.A.KonturBezugsPunktX = 2;
        DAT.A.KonturBezugsPunktY = 3;

        new STL_BE().STL_erstellen_Randkontur(new[] { new[] { P(12, 13), P(22, 13), P(22, 23) } }, FileNr);

        var k = DAT.A.STLContourBody[FileNr];
        Assert.Equal(4, k.Length);
        Assert.Equal(new float[] { 10, 10, 0, 20, 10, 0, 20, 10, 7 }, Punkte(k[0]));
        Assert.Equal(new float[] { 20, 10, 0, 20, 20, 0, 20, 20, 7 }, Punkte(k[2]));
    }
}
