/*
 * Loads STL bodies into slot FileNr of DAT.A.STL, saves them back as text and moves them, then
 * builds a surface from two contours and imports a point cloud. xUnit makes a new instance for
 * each test, so the constructor gives every test its own temporary folder and an empty body slot,
 * and Dispose deletes the folder. SaveBack writes the slot through SaveSTLTemp so that a loaded
 * body can be compared line by line with Dreieck. The point-cloud test answers its dialogs from a
 * timer, because ImportSurface shows them modally.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CmodSTL;
using STRUDAT.Strukturen;
using STL = CmodSTL.STL;
using Xunit;

// CmodSTL: STL bodies in DAT.A.STL and the point-cloud surface import.
public class StlTests : IDisposable
{
    const int FileNr = 1;
    readonly string dir = Path.Combine(Path.GetTempPath(), "StlTests-" + Guid.NewGuid().ToString("N"));

    public StlTests()
    {
        Directory.CreateDirectory(dir);
        // A fresh 500-entry buffer and a count of 0 keep facets left by an earlier test out of
        // this test's counts.
        DAT.A.STL[FileNr] = new VERTEX_PUFFER[500];
        DAT.A.STL_Count[FileNr] = 0;
    }

    public void Dispose() { Directory.Delete(dir, true); }

    /// <summary>
    /// The final empty entry makes the file end in a blank line, so the comparison also requires
    /// the saved file to end that way.
    /// </summary>
    static readonly string[] Dreieck =
    {
        "solid ascii",
        " facet normal 0 0 1",
        "   outer loop",
        "    vertex 0 0 0",
        "    vertex 1.5 0 0",
        "    vertex 0 2.25 0",
        "   endloop",
        " endfacet",
        "endsolid",
        "",
    };

    string SaveBack()
    {
        CAD_DATEN cad = default(CAD_DATEN);
        // Only Endindex is set, so the save covers the facets up to the slot's count.
        cad.STL.Endindex = DAT.A.STL_Count[FileNr];
        string datei = Path.Combine(dir, "zurueck.stl");
        STL.SaveSTLTemp(cad, FileNr, datei);
        return datei;
    }

    [Fact]
    public void A_text_STL_is_loaded_and_saved_back_unchanged()
    {
        string datei = Path.Combine(dir, "text.stl");
        File.WriteAllLines(datei, Dreieck);

        Assert.Equal(1, STL.GetSTLTyp(datei));
        STL.LoadSTL_ASCII_Datei(datei, FileNr);

        Assert.Equal(1, DAT.A.STL_Count[FileNr]);
        Assert.Equal(Dreieck, File.ReadAllLines(SaveBack()));
    }

    /// <summary>
    /// Writes an 80-byte header, the count, the floats (per facet a normal and three vertices, 12
    /// floats) and one 2-byte attribute: 84 + 48 + 2 = 134 bytes for one facet.
    /// </summary>
    static void WriteBinary(string datei, uint anzahlImKopf, params float[] werte)
    {
        using (var w = new BinaryWriter(File.Create(datei)))
        {
            w.Write(new byte[80]);
            w.Write(anzahlImKopf);
            foreach (float f in werte) w.Write(f);
            w.Write((ushort)0);
        }
    }

    [Fact]
    public void A_binary_STL_is_loaded_and_saved_back_as_text()
    {
        string datei = Path.Combine(dir, "binaer.stl");
        // The normal (0,0,1) and the three vertices of Dreieck.
        WriteBinary(datei, 1, 0, 0, 1, 0, 0, 0, 1.5f, 0, 0, 0, 2.25f, 0);

        Assert.Equal(2, STL.GetSTLTyp(datei));
        STL.LoadSTL_Binaer_Datei(datei, FileNr);

        Assert.Equal(1, DAT.A.STL_Count[FileNr]);
        Assert.Equal(Dreieck, File.ReadAllLines(SaveBack()));
    }

    [Fact]
    public void A_binary_file_whose_header_count_does_not_fit_its_length_is_refused()
    {
        string datei = Path.Combine(dir, "kaputt.stl");
        // A count of 2 needs 84 + 2 × 50 = 184 bytes, but the file holds 134.
        WriteBinary(datei, 2, 0, 0, 1, 0, 0, 0, 1.5f, 0, 0, 0, 2.25f, 0);

        Assert.Equal(0, STL.GetSTLTyp(datei));
        Assert.Throws<InvalidDataException>(() => STL.LoadSTL_Binaer_Datei(datei, FileNr));
        // The refused file adds no facet to the slot.
        Assert.Equal(0, DAT.A.STL_Count[FileNr]);
    }

    [Fact]
    public void A_loaded_body_is_placed_on_the_stock_corner_by_its_box()
    {
        string datei = Path.Combine(dir, "text.stl");
        File.WriteAllLines(datei, Dreieck);
        STL.LoadSTL_ASCII_Datei(datei, FileNr);
        float xMin = 0, xMax = 0, yMin = 0, yMax = 0, zMin = 0, zMax = 0;

        STL.STLInfo(0, 1, ref xMin, ref xMax, ref yMin, ref yMax, ref zMin, ref zMax, FileNr);
        Assert.Equal(new[] { 0f, 1.5f, 0f, 2.25f, 0f, 0f }, new[] { xMin, xMax, yMin, yMax, zMin, zMax });

        STRUDAT.Strukturen.STL lage = default(STRUDAT.Strukturen.STL);
        lage.Endindex = 1;
        // The offsets (10, 20, -5) move the box's minimum there, and 1.5 and 2.25 become 11.5 and
        // 22.25.
        STL.STL_Daten_Verschieben(lage, 10 - xMin, 20 - yMin, -5 - zMin, FileNr);
        STL.STLInfo(0, 1, ref xMin, ref xMax, ref yMin, ref yMax, ref zMin, ref zMax, FileNr);
        Assert.Equal(new[] { 10f, 11.5f, 20f, 22.25f, -5f, -5f }, new[] { xMin, xMax, yMin, yMax, zMin, zMax });
    }

    [Fact]
    public void A_surface_of_two_contours_is_built_and_saved_as_STL()
    {
        // The expected facets put the first contour at Y 0 and the second at Y 20, this length,
        // with each point's y as its height.
        DAT.A.M3DCABprojekt[FileNr].LaengeY = 20;
        DAT.A.CONTOURPOINT[][] konturen =
        {
            new[] { new DAT.A.CONTOURPOINT { x = 0, y = 1 }, new DAT.A.CONTOURPOINT { x = 10, y = 2 } },
            new[] { new DAT.A.CONTOURPOINT { x = 0, y = 3 }, new DAT.A.CONTOURPOINT { x = 10, y = 4 } },
        };
        var be = new STL_BE();
        be.STL_erstellen_Oberflaeche(konturen, FileNr);

        string datei = Path.Combine(dir, "flaeche.stl");
        using (var w = new StreamWriter(datei))
            be.STLSpeichern(DAT.A.STLContourBody[FileNr], w);

        // The quad (0,0,1) (10,0,2) (10,20,4) (0,20,3) is planar; its normal is (-20,-20,200)/|..|.
        string[] facet(string p1, string p2, string p3) => new[]
        {
            " facet normal -0.099 -0.099 0.99", "   outer loop",
            "    vertex " + p1, "    vertex " + p2, "    vertex " + p3, "   endloop", " endfacet",
        };
        var erwartet = new[] { "solid ascii" }
            .Concat(facet("0 0 1", "10 0 2", "10 20 4"))
            .Concat(facet("0 0 1", "10 20 4", "0 20 3"))
            .Concat(new[] { "endsolid" });
        Assert.Equal(erwartet, File.ReadAllLines(datei));
    }

    [Fact]
    public void A_point_cloud_is_imported_in_sections_and_shown_moved_to_the_origin()
    {
        string datei = Path.Combine(dir, "punkte.txt");
        // Two rows, Y 7 first and then Y 5, each with X from 1 to 3; the minimum (1, 5, 1) becomes
        // the origin.
        File.WriteAllText(datei, "1,7,1\r\n2,7,1.5\r\n3,7,3\r\n1,5,1\r\n2,5,1.25\r\n3,5,2\r\n");
        DataTable gezeigt = null;
        var timer = new Timer { Interval = 50 };
        // The surface dialog gets the parallel-to-X choice and OK, the helper window's table is
        // kept before it closes, and every other window is closed.
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f is frmSurface)
                {
                    ((RadioButton)f.Controls.Find("rbtnParallelX", true)[0]).Checked = true;
                    ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                }
                else
                {
                    if (f is frmHelfer)
                        gezeigt = (DataTable)f.Controls.OfType<DataGridView>().Single().DataSource;
                    f.Close();
                }
            }
        };
        timer.Start();
        try { new modSurface().ImportSurface(datei); }
        finally { timer.Dispose(); }

        // Choosing parallel to X leaves the sort parallel to Y off.
        Assert.False(DAT.A.SurfaceSortParallelToY);
        var zeilen = gezeigt.Rows.Cast<DataRow>()
            .Select(r => FormattableString.Invariant($"{r["X"]} {r["Y"]} {r["Z"]} {r["PolyNr"]}"));
        // The sections go by rising Y: the Y 5 row, shifted to Y 0, is polygon 1 even though the
        // file lists it second; for example (2, 5, 1.25) becomes (1, 0, 0.25).
        Assert.Equal(new[] { "0 0 0 1", "1 0 0.25 1", "2 0 1 1", "0 2 0 2", "1 2 0.5 2", "2 2 2 2" }, zeilen);
    }
}
