using System;
using DAT;
using nccad;
using STRUDAT.Strukturen;
using Xunit;

// The drawing tree and the drawing part dialog of the main window (issue 19): the part counters
// that name new parts, and a point typed into the part dialog as the preview reads it.
public class DrawingPartTests : IDisposable
{
    const int Datei = 1;
    readonly int altFileNr = A.FileNr;

    public DrawingPartTests()
    {
        A.FileNr = Datei;
        A.CAD_Daten[Datei] = new CAD_DATEN[20];
        A.File_Data[Datei] = new FILE_DATA();
        A.File_Data[Datei].ActivePlane = 1;
        frmMaster.ZeichBezugX = 0;
        frmMaster.ZeichBezugY = 0;
    }

    public void Dispose() { A.FileNr = altFileNr; }

    static void Teil(int typ, int gruppe)
    {
        int i = ++A.File_Data[Datei].CAD_Daten_Count;
        A.CAD_Daten[Datei][i].Typ = typ;
        A.CAD_Daten[Datei][i].EbeneNr = 1;
        A.CAD_Daten[Datei][i].Technologie.Group = gruppe;
    }

    [Fact]
    public void CountersFollowThePartsLeftInTheDrawing()
    {
        Teil(2, 1); Teil(2, 1); Teil(4, 2); Teil(104, 2);
        Teil(2, 1);
        A.CAD_Daten[Datei][5].Typ = 0;   // deleted parts stay in the array as kind 0
        frmMaster.Zeichnungsteile_Count.Geraden = 7;

        TreeFunktionen.ZeichnungsteileZaehlen();

        Assert.Equal(2, frmMaster.Zeichnungsteile_Count.Geraden);
        Assert.Equal(1, frmMaster.Zeichnungsteile_Count.Kreise);
        Assert.Equal(1, frmMaster.Zeichnungsteile_Count.GewindeAussen);
        Assert.Equal(2, new TreeFunktionen(null).Gruppe_AnzahlElemente(1, 1));
    }

    [Theory]
    [InlineData(1, "10,20", "-3", 10, 20, -3)]   // milling: "X,Y" and the depth beside it
    [InlineData(2, "5", "40", 5, 20, 0)]         // turning: Z and the diameter, which is twice Y
    public void TypedPointIsReadInDrawingCoordinates(int modus, string feld1, string feld2, double x, double y, double z)
    {
        A.File_Data[Datei].Betriebsmode = modus;
        frmMaster.ZeichBezugX = 1;
        using (var dialog = new frmZeichnungsteil(null))
        {
            dialog.txtObjekteditor1.Text = feld1;
            dialog.txtObjekteditor2.Text = feld2;
            PUNKT p;
            Assert.True(dialog.PunktLesen(1, out p));
            Assert.Equal(x + 1, p.X, 6);
            Assert.Equal(y, p.Y, 6);
            Assert.Equal(z, p.Z, 6);
            dialog.txtObjekteditor1.Text = "X,Y";
            dialog.txtObjekteditor2.Text = "D";
            Assert.False(dialog.PunktLesen(1, out p));
        }
    }
}
