/*
 * Tests nccad's drawing and machining routines, which all work on static state in DAT.A and
 * frmMaster. Before each test, the constructor gives file slots 1 and 2 empty drawings, makes slot
 * 1 active and creates a temporary folder for input and output files. Each test builds drawing
 * items with the helpers or writes DXF or HPGL text into that folder. It then calls the import,
 * edit, CAM or time routine and checks A.CAD_Daten, the generated NC file or frmMaster's totals.
 * Globals changed by a single test (inch flag, culture, lathe flag, blank size, rapid speed,
 * TempBahnList, dialog) are put back in finally blocks, and Dispose restores A.FileNr.
 */
using System;
using System.IO;
using System.Linq;
using DAT;
using nccad;
using STRUDAT.Strukturen;
using Xunit;

// The drawing and machining jobs of nccad: DXF and HPGL import into DAT.A's CAD data,
// editing the drawing, NC generation and the machining time.
public class CoreTests : IDisposable
{
    /// <summary>
    /// Slot 1 holds the drawing under test; slot 2 (Datei + 1) receives the reimported DXF so the
    /// two drawings can be compared item by item.
    /// </summary>
    const int Datei = 1;
    /// <summary>
    /// xUnit creates a new instance for every test, so each test gets its own folder and no two
    /// tests share a file path.
    /// </summary>
    readonly string ordner = Path.Combine(Path.GetTempPath(), "coretests-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Captured as the instance is built, before the constructor changes A.FileNr, so Dispose can
    /// restore the slot that was active before the test.
    /// </summary>
    readonly int altFileNr = A.FileNr;

    public CoreTests()
    {
        // The folder must exist before Schreibe or the CAM tests create files in it.
        Directory.CreateDirectory(ordner);
        // Teil and Hinzufuegen use A.FileNr rather than Datei, so slot 1 has to be the active slot
        // for them to reach the drawing under test.
        A.FileNr = Datei;
        NeueDatei(Datei);
        NeueDatei(Datei + 1);
    }

    public void Dispose()
    {
        A.FileNr = altFileNr;
        // Only IOException is caught, so a folder that cannot be removed does not fail a test that
        // has already passed.
        try { Directory.Delete(ordner, true); } catch (IOException) { }
    }

    // The empty drawing a file slot gets when the main window starts (frmMaster's constructor).
    static void NeueDatei(int nr)
    {
        A.CAD_Daten[nr] = new CAD_DATEN[200];
        A.CAD_Daten_Undo[nr] = new CAD_DATEN[200, 12];
        A.CAD_Groups[nr] = new CAD_GROUPS[4, 7];
        // Two plane entries with a count of 1 let index 1 serve as the single plane, and
        // ActivePlane below selects it; tests that set CAD_Groups_Count read plane 1 for this
        // reason.
        A.CAD_Planes[nr] = new CAD_PLANES[2];
        A.CAD_Planes_Count[nr] = 1;
        A.File_Data[nr] = new FILE_DATA();
        A.File_Data[nr].ActivePlane = 1;
        // An empty drawing; Hinzufuegen appends after this count.
        A.File_Data[nr].CAD_Daten_Count = 0;
    }

    /// <summary>
    /// Reads from the active slot, so after the round trip moves A.FileNr to slot 2 it would return
    /// the reimported items.
    /// </summary>
    static CAD_DATEN Teil(int i) => A.CAD_Daten[A.FileNr][i];

    static int Hinzufuegen(CAD_DATEN teil)
    {
        // Pre-increment puts the first item at index 1 and leaves the count equal to the last used
        // index: with a count of 0 the item goes to 1 and the count becomes 1.
        int i = ++A.File_Data[A.FileNr].CAD_Daten_Count;
        teil.Visible = true;
        // Plane 1 is the only plane NeueDatei creates.
        teil.EbeneNr = 1;
        A.CAD_Daten[A.FileNr][i] = teil;
        return i;
    }

    static PUNKT P(double x, double y) { var p = new PUNKT(); p.X = x; p.Y = y; return p; }

    /// <summary>
    /// Typ 2 is the line type, the same type the DXF LINE import yields in the first test. Only the
    /// two end points are set here; M, Origin and the angle start at their defaults and are
    /// computed by the routine under test.
    /// </summary>
    static CAD_DATEN Gerade(double x1, double y1, double x2, double y2)
    {
        var t = new CAD_DATEN();
        t.Typ = 2;
        t.Gerade.P1 = P(x1, y1);
        t.Gerade.P2 = P(x2, y2);
        return t;
    }

    string Schreibe(string name, string inhalt)
    {
        string datei = Path.Combine(ordner, name);
        // Test data is written with '|' in place of each line break, so each DXF group code and
        // its value land on their own lines: "0|LINE" becomes "0", then "LINE".
        File.WriteAllText(datei, inhalt.Replace("|", "\n"));
        return datei;
    }

    /// <summary>
    /// Each entity is on layer "0" (code 8). The line runs from (0,0) to (30,40), length 50. The
    /// arc has centre (10,0), radius 5 and runs from 0° to 90°. The circle has centre (50,20) and
    /// radius 2.5.
    /// </summary>
    const string Dxf =
        "0|SECTION|2|ENTITIES|" +
        "0|LINE|8|0|10|0|20|0|11|30|21|40|" +
        "0|ARC|8|0|10|10|20|0|40|5|50|0|51|90|" +
        "0|CIRCLE|8|0|10|50|20|20|40|2.5|" +
        "0|ENDSEC|0|EOF|";

    [Fact]
    public void A_DXF_line_arc_and_circle_come_into_the_drawing_and_go_back_out_unchanged()
    {
        DXFImportExport.DXFLaden(Schreibe("teil.dxf", Dxf), Datei);

        Assert.Equal(3, A.File_Data[Datei].CAD_Daten_Count);
        var linie = Teil(1);
        Assert.Equal(2, linie.Typ);
        Assert.Equal(30.0, linie.Gerade.P2.X, 9);
        Assert.Equal(40.0, linie.Gerade.P2.Y, 9);
        // The length is derived from the 3-4-5 triangle: √(30² + 40²) = 50.
        Assert.Equal(50.0, linie.Gerade.L, 9);
        // The DXF layer name becomes the item's group name.
        Assert.Equal("0", linie.Technologie.GroupName);

        // DXF runs the arc counter-clockwise from 0° to 90°; the drawing keeps it clockwise from
        // (10,5) to (15,0).
        var bogen = Teil(2).KreisBogen;
        Assert.Equal(5, Teil(2).Typ);
        Assert.Equal(10.0, bogen.Startpunkt.X, 9);
        Assert.Equal(5.0, bogen.Startpunkt.Y, 9);
        Assert.Equal(15.0, bogen.Endpunkt.X, 9);
        Assert.Equal(0.0, bogen.Endpunkt.Y, 9);
        // The central angle is held in radians: 90° becomes π/2.
        Assert.Equal(Math.PI / 2, bogen.Zentriwinkel, 9);

        var kreis = Teil(3).KreisBogen;
        Assert.Equal(4, Teil(3).Typ);
        Assert.Equal(50.0, kreis.M.X, 9);
        Assert.Equal(2.5, kreis.Radius, 9);
        // The circle's start point lies at 0° on the circle: centre x 50 plus radius 2.5 gives
        // 52.5.
        Assert.Equal(52.5, kreis.Startpunkt.X, 9);

        string zurueck = Path.Combine(ordner, "zurueck.dxf");
        DXFImportExport.DXFSpeichern(zurueck, Datei);
        // A.FileNr is switched together with the target slot for the second import; Dispose sets
        // it back afterwards.
        A.FileNr = Datei + 1;
        DXFImportExport.DXFLaden(zurueck, Datei + 1);

        Assert.Equal(3, A.File_Data[Datei + 1].CAD_Daten_Count);
        // The same line and arc fields are compared for all three items, so a value lost or
        // changed by the export fails whichever item carries it.
        for (int i = 1; i <= 3; i++)
        {
            var alt = A.CAD_Daten[Datei][i];
            var neu = A.CAD_Daten[Datei + 1][i];
            Assert.Equal(alt.Typ, neu.Typ);
            Assert.Equal(alt.Gerade.P1.X, neu.Gerade.P1.X, 9);
            Assert.Equal(alt.Gerade.P2.Y, neu.Gerade.P2.Y, 9);
            Assert.Equal(alt.KreisBogen.Startpunkt.X, neu.KreisBogen.Startpunkt.X, 9);
            Assert.Equal(alt.KreisBogen.Startpunkt.Y, neu.KreisBogen.Startpunkt.Y, 9);
            Assert.Equal(alt.KreisBogen.Endpunkt.X, neu.KreisBogen.Endpunkt.X, 9);
            Assert.Equal(alt.KreisBogen.Radius, neu.KreisBogen.Radius, 9);
        }
    }

    [Fact]
    public void A_DXF_line_whose_ends_meet_becomes_a_point()
    {
        // The end x differs from the start x by only 0.0001. The test expects this to count as a
        // zero-length line, which arrives as a point (Typ 12) at (7,8).
        DXFImportExport.DXFLaden(Schreibe("punkt.dxf", "0|SECTION|2|ENTITIES|0|LINE|8|0|10|7|20|8|11|7.0001|21|8|0|ENDSEC|0|EOF|"), Datei);

        Assert.Equal(1, A.File_Data[Datei].CAD_Daten_Count);
        Assert.Equal(12, Teil(1).Typ);
        Assert.Equal(7.0, Teil(1).Punkt.X, 9);
        Assert.Equal(8.0, Teil(1).Punkt.Y, 9);
    }

    [Fact]
    public void A_DXF_file_without_entities_section_imports_nothing()
    {
        // The file has only a HEADER section, so nothing is imported and the count stays 0.
        DXFImportExport.DXFLaden(Schreibe("leer.dxf", "0|SECTION|2|HEADER|0|ENDSEC|0|EOF|"), Datei);

        Assert.Equal(0, A.File_Data[Datei].CAD_Daten_Count);
    }

    [Fact]
    public void An_HPGL_plot_comes_into_the_drawing_as_a_polyline_and_a_circle()
    {
        // With flag 0, plotter units are taken as millimetres, so PD100 lands at x 100.
        A.HpglInchFlag = 0;
        // PD100,0,100,50 draws two segments from the origin; they arrive as one polyline (Typ 6)
        // with points 0 to 2, so LastIndex is 2. CI20 draws a circle of radius 20 about the pen
        // position after PA200,0, giving centre (200,0).
        HPGLImportExport.HpglImport(Schreibe("teil.plt", "IN;SP1;PU0,0;PD100,0,100,50;PU;PA200,0;CI20;"), Datei);

        Assert.Equal(2, A.File_Data[Datei].CAD_Daten_Count);
        var zug = Teil(1);
        Assert.Equal(6, zug.Typ);
        Assert.Equal(2, zug.Polygon.LastIndex);
        Assert.Equal(0.0, zug.Polygon.Points[0].X, 9);
        Assert.Equal(100.0, zug.Polygon.Points[1].X, 9);
        Assert.Equal(0.0, zug.Polygon.Points[1].Y, 9);
        Assert.Equal(50.0, zug.Polygon.Points[2].Y, 9);
        var kreis = Teil(2);
        Assert.Equal(4, kreis.Typ);
        Assert.Equal(200.0, kreis.KreisBogen.M.X, 9);
        Assert.Equal(20.0, kreis.KreisBogen.Radius, 9);
    }

    [Fact]
    public void HPGL_plotter_units_count_40_to_the_millimetre_when_HpglInchFlag_is_set()
    {
        // With flag 1, 400 plotter units become 400 / 40 = 10 mm. The finally clears the flag
        // because it is static and other tests expect 0.
        A.HpglInchFlag = 1;
        try
        {
            HPGLImportExport.HpglImport(Schreibe("inch.plt", "IN;SP1;PU0,0;PD400,0;PU;"), Datei);
        }
        finally { A.HpglInchFlag = 0; }

        Assert.Equal(1, A.File_Data[Datei].CAD_Daten_Count);
        // A single PD segment arrives as a line (Typ 2), not as a polyline with one segment.
        Assert.Equal(2, Teil(1).Typ);
        Assert.Equal(10.0, Teil(1).Gerade.P2.X, 9);
    }

    // HPGL writes decimals with a dot, also where the user's culture writes a comma (de-DE).
    [Fact]
    public void HPGL_decimals_keep_their_dot_under_a_comma_culture()
    {
        A.HpglInchFlag = 0;
        var kultur = System.Threading.Thread.CurrentThread.CurrentCulture;
        // de-DE writes decimals with a comma; the finally restores the thread's previous culture
        // even if the import throws.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try
        {
            HPGLImportExport.HpglImport(Schreibe("dezimal.plt", "IN;SP1;PU0,0;PD10.5,0;PU;"), Datei);
        }
        finally { System.Threading.Thread.CurrentThread.CurrentCulture = kultur; }

        Assert.Equal(10.5, Teil(1).Gerade.P2.X, 9);
    }

    // A second import in the same session brings only its own pen's group, not the first one's.
    [Fact]
    public void A_second_HPGL_import_has_only_its_own_groups()
    {
        // The first plot uses pens 1 and 2. NeueDatei then empties slot 1 again, and the second
        // plot uses pen 3 only.
        HPGLImportExport.HpglImport(Schreibe("zwei.plt", "IN;SP1;PU0,0;PD10,0;PU;SP2;PU0,5;PD10,5;PU;"), Datei);
        NeueDatei(Datei);
        HPGLImportExport.HpglImport(Schreibe("eins.plt", "IN;SP3;PU0,0;PD10,0;PU;"), Datei);

        // Exactly one group on plane 1, with the line in group 1: groups left over from the first
        // import must not carry into the second.
        Assert.Equal(1, A.CAD_Planes[Datei][1].CAD_Groups_Count);
        Assert.Equal(1, Teil(1).Technologie.Group);
    }

    [Fact]
    public void A_drawing_is_moved_rotated_and_mirrored()
    {
        // A line from (0,0) to (10,0), 10 mm long at 0°.
        int linie = Hinzufuegen(Gerade(0, 0, 10, 0));

        // Moved by (5,3): (5,3)-(15,3), midpoint (10,3), still at 0°.
        Bearbeiten.CAD_Objekt_Verschieben(linie, 5, 3);
        Assert.Equal(5.0, Teil(linie).Gerade.P1.X, 9);
        Assert.Equal(3.0, Teil(linie).Gerade.P1.Y, 9);
        Assert.Equal(15.0, Teil(linie).Gerade.P2.X, 9);
        Assert.Equal(10.0, Teil(linie).Gerade.M.X, 9);
        // Origin began at the default 0 and is shifted with the line.
        Assert.Equal(5.0, Teil(linie).Origin.X, 9);

        // Turned by 90° about its start (5,3): the end (15,3) goes to (5,13).
        Bearbeiten.CAD_Objekt_drehen(linie, Math.PI / 2, P(5, 3), null);
        Assert.Equal(5.0, Teil(linie).Gerade.P2.X, 9);
        Assert.Equal(13.0, Teil(linie).Gerade.P2.Y, 9);
        // The angle is given in radians but kept in degrees as GradWinkel. M.Y 8 is the midpoint
        // of y 3 and y 13.
        Assert.Equal(90.0, Teil(linie).Gerade.GradWinkel, 9);
        Assert.Equal(8.0, Teil(linie).Gerade.M.Y, 9);

        // Mirrored about x = 20 (Achsentyp 1): x becomes 40 - x, into the temporary list.
        frmMaster.Marked_Objects_Count = 1;
        A.Marked_Objects[1] = linie;
        // Mirroring reads the marked items from A.Marked_Objects, starting at index 1 up to
        // frmMaster.Marked_Objects_Count, and writes the copies to frmMaster.CAD_Daten_Temp. Both
        // ends have x 5, and 40 − 5 = 35; the last assert shows the original keeps x 5.
        Bearbeiten.CAD_Objekt_Spiegeln(20, 1, null);
        var gespiegelt = frmMaster.CAD_Daten_Temp[1].Gerade;
        Assert.Equal(35.0, gespiegelt.P1.X, 9);
        Assert.Equal(3.0, gespiegelt.P1.Y, 9);
        Assert.Equal(35.0, gespiegelt.P2.X, 9);
        Assert.Equal(13.0, gespiegelt.P2.Y, 9);
        Assert.Equal(5.0, Teil(linie).Gerade.P1.X, 9);
    }

    // A thread (Typ 104) is a line: moved by (5,3) both its ends move up by 3.
    [Fact]
    public void A_thread_is_moved_in_both_directions()
    {
        var gewinde = Gerade(-20, 10, 0, 10);
        // The type is changed after Gerade sets the end points, so the thread has the geometry of
        // a line.
        gewinde.Typ = 104;
        int i = Hinzufuegen(gewinde);

        Bearbeiten.CAD_Objekt_Verschieben(i, 5, 3);

        // Traced: P1 (−20,10) moved by (5,3) becomes (−15,13), and P2 (0,10) ends at y 13 as well.
        Assert.Equal(-15.0, Teil(i).Gerade.P1.X, 9);
        Assert.Equal(13.0, Teil(i).Gerade.P1.Y, 9);
        Assert.Equal(13.0, Teil(i).Gerade.P2.Y, 9);
    }

    [Fact]
    public void Moving_a_circle_keeps_its_radius_and_closes_it_at_the_start()
    {
        var kreis = new CAD_DATEN();
        kreis.Typ = 4;
        kreis.KreisBogen.M = P(0, 0);
        kreis.KreisBogen.Startpunkt = P(4, 0);
        // Start and end differ on purpose: after the move, the end must equal the new start.
        kreis.KreisBogen.Endpunkt = P(-4, 0);
        int i = Hinzufuegen(kreis);

        // Traced: centre (0,0) becomes (−1,2) and start (4,0) becomes (3,2), so the end must also
        // be (3,2) and Origin x must be −1.
        Bearbeiten.CAD_Objekt_Verschieben(i, -1, 2);

        Assert.Equal(-1.0, Teil(i).KreisBogen.M.X, 9);
        Assert.Equal(3.0, Teil(i).KreisBogen.Startpunkt.X, 9);
        Assert.Equal(2.0, Teil(i).KreisBogen.Startpunkt.Y, 9);
        Assert.Equal(Teil(i).KreisBogen.Startpunkt.X, Teil(i).KreisBogen.Endpunkt.X, 9);
        Assert.Equal(Teil(i).KreisBogen.Startpunkt.Y, Teil(i).KreisBogen.Endpunkt.Y, 9);
        Assert.Equal(-1.0, Teil(i).Origin.X, 9);
    }

    [Fact]
    public void Rotating_an_arc_turns_its_angles_with_its_points()
    {
        var bogen = new CAD_DATEN();
        bogen.Typ = 5;
        bogen.KreisBogen.M = P(0, 0);
        bogen.KreisBogen.Startpunkt = P(0, 2);
        bogen.KreisBogen.Endpunkt = P(2, 0);
        bogen.KreisBogen.Startwinkel = Math.PI / 2;
        bogen.KreisBogen.Endwinkel = 0;
        int i = Hinzufuegen(bogen);

        // A full turn back to 0 rad stays in 0..2π: 0 + 3π/2 = 3π/2, π/2 + 3π/2 = 2π → 0.
        Bearbeiten.CAD_Objekt_drehen(i, 3 * Math.PI / 2, P(0, 0), null);

        // Traced for 3π/2 about the origin: start (0,2) goes to (2,0) and end (2,0) goes to
        // (0,−2). The end angle is 0 + 3π/2 = 3π/2.
        Assert.Equal(0.0, Teil(i).KreisBogen.Startwinkel, 9);
        Assert.Equal(3 * Math.PI / 2, Teil(i).KreisBogen.Endwinkel, 9);
        Assert.Equal(2.0, Teil(i).KreisBogen.Startpunkt.X, 9);
        Assert.Equal(0.0, Teil(i).KreisBogen.Startpunkt.Y, 9);
        Assert.Equal(-2.0, Teil(i).KreisBogen.Endpunkt.Y, 9);
    }

    // The NC generation of the main window for one line cut 1 mm deep: the program goes to the
    // temporary CAM file, is read back by the NC editor's reader, and its time is estimated.
    [Fact]
    public void NC_code_is_generated_for_a_line_with_a_tool_and_its_machining_time_estimated()
    {
        // The line is defined, in group 1 and first in the machining order. It is cut 1 mm deep
        // with 1 mm infeed using tool 1 of 3 mm diameter, with safe distance 20, feed 600 mm/min
        // and plunge feed 60 mm/min.
        var linie = Gerade(0, 0, 10, 0);
        linie.Technologie.Group = 1;
        linie.Technologie.Definiert = true;
        linie.Technologie.NR_Fertigung = 1;
        linie.Technologie.BearbeitungsTyp = 1;
        linie.Technologie.Bahnkorrektur = 1;
        linie.Technologie.Bearbeitungseinheit = A.IndexBAE;
        linie.Technologie.Werkzeugnummer = 1;
        linie.Technologie.Werkzeugdurchmesser = 3;
        linie.Technologie.Tiefe = 1;
        linie.Technologie.Zustellung = 1;
        linie.Technologie.SichAbstand = 20;
        linie.Technologie.Vorschub = 600;
        linie.Technologie.VorschubZ = 60;
        Hinzufuegen(linie);
        // Milling uses mode 1; the turning test below uses 2 together with the lathe flag.
        A.File_Data[Datei].Betriebsmode = 1;
        A.CAD_Planes[Datei][1].CAD_Groups_Count = 1;
        // The stop and zero-point tables each get one false entry for the drawing's single group.
        A.CAD_Groups_StopHandb[Datei] = new bool[1, 1];
        A.CAD_Groups_MitNullpunkt[Datei] = new bool[1, 1];
        frmMaster.TempCamFileName = Path.Combine(ordner, "cam.nc");
        frmMaster.TempCamRepFileName = Path.Combine(ordner, "cam.rep");
        // The generator writes to these open static streams. They are closed before reading so
        // that everything written is flushed to disk.
        frmMaster.fsTempCam = new FileStream(frmMaster.TempCamFileName, FileMode.Create);
        frmMaster.fsTempCamRep = new FileStream(frmMaster.TempCamRepFileName, FileMode.Create);

        int fehler = 0;
        // The error count is returned by reference; 0 afterwards means the generation succeeded.
        CAM.CAM_erzeugen_mitKopien(ref fehler, null);
        frmMaster.fsTempCam.Close();
        frmMaster.fsTempCamRep.Close();

        Assert.Equal(0, fehler);
        Assert.Contains("Gerade: 1 Erfolgreich", File.ReadAllText(frmMaster.TempCamRepFileName));
        string[] nc = File.ReadAllLines(frmMaster.TempCamFileName);
        Assert.Contains("G90", nc);
        // A G01 with Z-1 is the 1 mm plunge, and a G01 with X10 is the cut to the line's end.
        Assert.Contains(nc, z => z.StartsWith("G01") && z.Contains("Z-1"));
        Assert.Contains(nc, z => z.StartsWith("G01") && z.Contains("X10"));

        int zeile = 0, ncFehler = 0;
        // The editor's reader parses the file into A.NC_Daten and returns the block count. That
        // count is the upper bound for the time calculation, which starts at block 1.
        A.NC_Daten_Zaehler = new INTERPRETER.NCEditorFunktionen().NC_einlesen(frmMaster.TempCamFileName, ref zeile, ref ncFehler, true);
        Assert.Equal(0, ncFehler);
        // true uses the program's own rapid speed and feeds; 800 mm/min applies to moves without
        // F, as the time tests further down show. The result is in seconds.
        double zeit = NC_Interpreter.NC_Werkzeugwege_u_Werkzeugzeiten_ermitteln(1, A.NC_Daten_Zaehler, true, 800.0);

        // At least the 10 mm cut at 600 mm/min (1 s) and the 1 mm plunge at 60 mm/min (1 s).
        Assert.True(zeit >= 2.0, "Zeit " + zeit);
        // The path is at least the 10 mm cut plus the 1 mm plunge.
        Assert.True(frmMaster.NC_Werkzeugweg >= 11.0, "Weg " + frmMaster.NC_Werkzeugweg);
        // The same total is also stored in frmMaster.NC_Fertigungszeit.
        Assert.Equal(zeit, frmMaster.NC_Fertigungszeit);
    }

    // A turned contour: two lines of a turning drawing take the outer turning from the
    // technology editor's turning list, and the turning NC generation cuts them on a lathe: X is
    // the diameter, Z the drawing's X, the last pass runs along the contour.
    [Fact]
    public void A_turned_contour_takes_the_editors_turning_and_is_cut_along_it()
    {
        bool altDrehbank = A.IsDrehBank;
        WERKSTUECKABMESSUNGEN altWerkstueck = A.Werkstueckabmessungen[Datei];
        // The form is created without running its constructor. Only the tool-strip buttons, menu
        // items, radio buttons, picture boxes and the OpenGL panel are filled in here; every other
        // field stays null.
        var master = (frmMaster)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(frmMaster));
        foreach (var f in typeof(frmMaster).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
            if (f.FieldType == typeof(System.Windows.Forms.ToolStripButton) || f.FieldType == typeof(System.Windows.Forms.ToolStripMenuItem)
                || f.FieldType == typeof(System.Windows.Forms.RadioButton) || f.FieldType == typeof(System.Windows.Forms.PictureBox))
                f.SetValue(master, Activator.CreateInstance(f.FieldType));   // the drawing tools and line styles
        master.OpenGLPanel = new OpenGLSharp.SceneGraph.OpenGLPanel();
        // The static dialog is replaced for this test and restored in the finally.
        frmZeichnungsteil altDialog = frmMaster.DialogZeichnungsteil;
        try
        {
            frmMaster.DialogZeichnungsteil = new frmZeichnungsteil(master);   // its line style picture
            A.IsDrehBank = true;
            A.File_Data[Datei].Betriebsmode = 2;
            // The blank is Ø40 and 60 long.
            A.Werkstueckabmessungen[Datei] = new WERKSTUECKABMESSUNGEN { Da = 40, Length = 60 };
            // Drawing y is the radius and drawing x is Z. This gives Ø20 from Z0 to Z-20, followed
            // by a cone to radius 15 (Ø30) at Z-30.
            Hinzufuegen(Gerade(0, 10, -20, 10));
            Hinzufuegen(Gerade(-20, 10, -30, 15));
            frmMaster.Gruppe_geladen_f_Bearbeitung = -1;
            frmMaster.Zeichnungsteil_geladen_f_Bearbeitung = 0;
            A.CAD_Daten[Datei][0].Typ = 2;
            master.btnCADGerade.Checked = true;
            var ed = new frmTechnologiedateneditor_erw(master);
            ed.Werkzeuge_einlesen_in_Auswahlbox();
            ed.Gruppentechnologie__definierte_Eingabefelder_Drehen_sperren(1);
            ed.cboBearbeitung.SelectedIndex = 0;   // outer turning, as picked in the list
            ed.cboBahnkorrektur.SelectedIndex = 0;
            for (int i = 1; i <= 2; i++)
            {
                // The editor's turning choice is saved for each item first; the loop then sets the
                // rest of the technology by hand, with NR_Fertigung giving the order 1, 2.
                ed.Bearbeitung_Drehen_speichern(i);
                A.CAD_Daten[Datei][i].Technologie.Group = 1;
                A.CAD_Daten[Datei][i].Technologie.Definiert = true;
                A.CAD_Daten[Datei][i].Technologie.NR_Fertigung = i;
                A.CAD_Daten[Datei][i].Technologie.Bearbeitungseinheit = A.IndexBAE;
                A.CAD_Daten[Datei][i].Technologie.Vorschub = 100;
                A.CAD_Daten[Datei][i].Technologie.VorschubZ = 50;
                A.CAD_Daten[Datei][i].Technologie.Zustellung = 1;
                A.CAD_Daten[Datei][i].Technologie.SichAbstand = 5;
                A.CAD_Daten[Datei][i].Technologie.RelaisVor = A.CAD_Daten[Datei][i].Technologie.RelaisNach = 255;
            }
            A.CAD_Groups_StopHandb[Datei] = new bool[1, 2];   // [sequence, plane]
            frmMaster.TempCamFileName = Path.Combine(ordner, "cam.nc");
            frmMaster.TempCamRepFileName = Path.Combine(ordner, "cam.rep");
            frmMaster.fsTempCam = new FileStream(frmMaster.TempCamFileName, FileMode.Create);
            frmMaster.fsTempCamRep = new FileStream(frmMaster.TempCamRepFileName, FileMode.Create);

            int fehler = 0;
            CAM.CAM_Drehen_erzeugen(ref fehler);

            Assert.Equal(0, fehler);
            string[] nc = File.ReadAllLines(frmMaster.TempCamFileName);
            // First pass traced: blank radius 20 minus 1 mm infeed leaves radius 19, written as
            // X38 (diameter) at Z0 with the feed of 100.
            Assert.Contains("G01 X38 Z0 F100", nc);   // the first pass, 1 mm below the blank's radius
            // The passes without their feeds (written where the feed changes).
            nc = nc.Select(z => System.Text.RegularExpressions.Regex.Replace(z, " F[0-9.]+$", "")).ToArray();
            // LastIndexOf finds the final pass, because earlier passes may also end at Z-20. The
            // line before must bring X to Ø20, and the line after must cut the cone to Ø30 at
            // Z-30.
            int schlicht = Array.LastIndexOf(nc, "G01 Z-20");   // Ø20 to Z-20, then the cone
            Assert.True(schlicht > 0, string.Join("|", nc));
            Assert.Equal("G01 X20", nc[schlicht - 1]);
            Assert.Equal("G01 X30 Z-30", nc[schlicht + 1]);
            Assert.Equal("G99", nc[nc.Length - 1]);
        }
        finally
        {
            frmMaster.DialogZeichnungsteil = altDialog;
            A.IsDrehBank = altDrehbank;
            A.Werkstueckabmessungen[Datei] = altWerkstueck;
        }
    }

    // A clockwise facing arc from (0,10) to (10,0) about (0,0), run the other way (direction 5):
    // it becomes counter-clockwise from (10,0), its centre offset taken from there.
    [Fact]
    public void A_reversed_turning_arc_takes_its_centre_offset_from_its_new_start()
    {
        BahnTyp bogen = new BahnTyp();
        bogen.Befehl = 2;
        bogen.TeilBahn.Typ = 5;
        bogen.TeilBahn.YA = 10;
        bogen.TeilBahn.XE = 10;
        BahnTyp[] alt = CAM.TempBahnList;
        CAM.TempBahnList = new[] { bogen };
        try
        {
            // The private static method is called by reflection with direction 5. The result is
            // read back from CAM.TempBahnList[0], and the previous list is restored in the
            // finally.
            typeof(CAM).GetMethod("RichtungBahnAussenInnen", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .Invoke(null, new object[] { 5 });
            bogen = CAM.TempBahnList[0];
        }
        finally { CAM.TempBahnList = alt; }

        // The arc is now counter-clockwise (Befehl 3) and starts at the old end (10,0). Its offset
        // is centre minus new start: (0 − 10, 0 − 0) = (−10, 0).
        Assert.Equal(3, bogen.Befehl);
        Assert.Equal(10.0, bogen.TeilBahn.XA, 9);
        Assert.Equal(-10.0, bogen.I, 9);
        Assert.Equal(0.0, bogen.J, 9);
    }

    static NC_DATEN Satz(int befehl, double x, double y, double z, double f)
    {
        var s = new NC_DATEN();
        s.Befehl = befehl;
        s.X = x; s.Y = y; s.Z = z; s.F = f;
        return s;
    }

    [Fact]
    public void The_machining_time_takes_rapids_at_rapid_speed_feeds_at_F_and_dwells_as_given()
    {
        int altG00 = A.InitVG00Max1Achs;
        // A rapid speed of 3000 mm/min gives round times; the previous value is restored in the
        // finally.
        A.InitVG00Max1Achs = 3000;
        try
        {
            if (A.NC_Daten.Length < 5) Array.Resize(ref A.NC_Daten, 5);   // reading a program sizes it
            A.NC_Daten[1] = Satz(0, 0, 0, 0, 0);
            A.NC_Daten[2] = Satz(0, 30, 40, 0, 1);   // 50 mm rapid at 3000 mm/min: 1 s
            A.NC_Daten[3] = Satz(1, 30, 40, -5, 300); // 5 mm at F300: 1 s
            A.NC_Daten[4] = Satz(1, 30, 40, -10, 0);  // 5 mm without F at the given 150: 2 s
            A.NC_Daten_Zaehler = 4;

            double zeit = NC_Interpreter.NC_Werkzeugwege_u_Werkzeugzeiten_ermitteln(1, 4, true, 150);

            // The total traced: 1 s + 1 s + 2 s = 4 s.
            Assert.Equal(4.0, zeit, 9);
            // The rapid distance is √(30² + 40²) = 50. The total path adds the two 5 mm plunges,
            // giving 60.
            Assert.Equal(50.0, frmMaster.NC_Werkzeugweg_Eilgang, 9);
            Assert.Equal(60.0, frmMaster.NC_Werkzeugweg, 9);
        }
        finally { A.InitVG00Max1Achs = altG00; }
    }

    [Fact]
    public void Without_feeds_from_the_NC_every_move_runs_at_the_given_feed()
    {
        A.NC_Daten[1] = Satz(0, 0, 0, 0, 0);
        A.NC_Daten[2] = Satz(0, 0, 100, 0, 0);
        A.NC_Daten[3] = Satz(1, 0, 100, -50, 5000);
        // With false, the rapid speed and F are both ignored: 100 mm rapid plus 50 mm plunge is
        // 150 mm, and at 300 mm/min that takes 0.5 min = 30 s.
        A.NC_Daten_Zaehler = 3;

        // 150 mm at 300 mm/min, whatever the rapid speed or F say.
        Assert.Equal(30.0, NC_Interpreter.NC_Werkzeugwege_u_Werkzeugzeiten_ermitteln(1, 3, false, 300), 9);
    }

    // A line that takes no time (G90 here) adds nothing, and a tool change without speed or
    // frequency adds no time either: the 5 mm at F300 stays 1 s.
    [Fact]
    public void Lines_without_a_time_of_their_own_add_nothing_to_the_machining_time()
    {
        if (A.NC_Daten.Length < 5) Array.Resize(ref A.NC_Daten, 5);
        A.NC_Daten[1] = Satz(0, 0, 0, 0, 0);
        A.NC_Daten[2] = Satz(1, 5, 0, 0, 300);
        // The G90 block and the tool change carry the same position (5,0,0) as the move before
        // them, so they add no distance.
        A.NC_Daten[3] = Satz(90, 5, 0, 0, 0);
        A.NC_Daten[4] = Satz((int)G.MAIN_CMDS.im_wzw, 5, 0, 0, 0);
        A.NC_Daten_Zaehler = 4;

        // Only the move from (0,0,0) to (5,0,0) counts: 5 mm at 300 mm/min is 1/60 min, which is 1
        // s.
        Assert.Equal(1.0, NC_Interpreter.NC_Werkzeugwege_u_Werkzeugzeiten_ermitteln(1, 4, true, 150), 9);
    }
}
