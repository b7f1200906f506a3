/*
 * Tests the MISC code that saves and loads drawings, pastes copied parts, and reads and writes
 * machine parameter files, plus the group machining hand-over, file renaming, the licence check,
 * the spindle voltage maths and the tool profile. All of this state lives in the static DAT.A
 * tables, indexed by a file slot. NeueZeichnung sets a slot up empty before each save and again
 * before each load, so every value checked after a load must have come back through the file. Each
 * test instance works in its own temporary folder, created in the constructor and deleted in
 * Dispose.
 */
using System;
using System.IO;
using System.Xml;
using MISC;
using Strukturen = STRUDAT.Strukturen;
using Xunit;

// MISC: drawing files, machine parameter files, the licence check and the spindle drive maths.
public class MiscTests : IDisposable
{
    /// <summary>
    /// The Guid makes each folder name unique, and xUnit builds a new instance for each test, so no
    /// two tests share files.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "MiscTests-" + Guid.NewGuid().ToString("N"));
    public MiscTests() { Directory.CreateDirectory(dir); }
    /// <summary>
    /// The delete is recursive, so it also removes the Scan.status folder that the rename test
    /// creates.
    /// </summary>
    public void Dispose() { Directory.Delete(dir, true); }

    // An empty drawing in slot f, as the main window sets one up (frmMaster.Konstruktor).
    static void NeueZeichnung(int f)
    {
        // FileNr points at the slot, so code that works on the current file uses it; the tables
        // are read from index 1, so two planes give plane 1 and 200 parts give parts 1 to 199.
        DAT.A.FileNr = f;
        DAT.A.CAD_Groups[f] = new Strukturen.CAD_GROUPS[4, 7];
        DAT.A.CAD_Planes[f] = new Strukturen.CAD_PLANES[2];
        DAT.A.CAD_Daten[f] = new Strukturen.CAD_DATEN[200];
        DAT.A.CAD_Daten_Undo[f] = new Strukturen.CAD_DATEN[200, 12];
        DAT.A.GruppePCB[f] = new Strukturen.GRUPPEPCB[8];
        DAT.A.File_Data[f] = new Strukturen.FILE_DATA();
        // One plane with one group, as a new drawing has them.
        DAT.A.CAD_Planes_Count[f] = 1;
        // The plane is an array element, so its group count is written into the table in place.
        DAT.A.CAD_Planes[f][1].CAD_Groups_Count = 1;
        DAT.A.BitmapArray[f] = new System.Drawing.Bitmap[2];
        DAT.A.BitmapIndex[f] = -1;
    }

    /// <summary>
    /// Only X and Y are set; every other field of the point keeps its default.
    /// </summary>
    static Strukturen.PUNKT P(double x, double y) { return new Strukturen.PUNKT { X = x, Y = y }; }

    [Fact]
    public void A_drawing_saved_and_loaded_back_keeps_its_parts_groups_and_technology()
    {
        const int f = 1;
        string datei = Path.Combine(dir, "teil.zdat");
        NeueZeichnung(f);
        DAT.A.CAD_Planes[f][1].Name = "Ebene 1";
        DAT.A.CAD_Planes[f][1].Technologie.StartwinkelU = 90;
        DAT.A.CAD_Groups[f][1, 1].Name = "Kontur";
        DAT.A.CAD_Groups[f][1, 1].Visible = true;
        DAT.A.CAD_Groups[f][1, 1].Technologie.BearbeitungsTyp = 4;
        var d = DAT.A.CAD_Daten[f];
        // The line runs from (0,0) to (30,40), a 3-4-5 triangle, so its stored length of 50
        // matches its end points.
        d[1].Typ = KOSY_UTILS.Konstanten.Gerade;
        d[1].Gerade.P1 = P(0, 0); d[1].Gerade.P2 = P(30, 40); d[1].Gerade.L = 50;
        d[1].TreeName = "Linie 1"; d[1].Visible = true;
        d[1].Technologie.Group = 1; d[1].Technologie.Zustellung = 0.5; d[1].Technologie.Vorschub = 200;
        d[2].Typ = KOSY_UTILS.Konstanten.Kreis;
        d[2].KreisBogen.M = P(10, 10); d[2].KreisBogen.Radius = 5;
        d[3].Typ = KOSY_UTILS.Konstanten.Polygon;
        // The polygon has three points at indices 0 to 2, so LastIndex 2 is the index of the last
        // point.
        d[3].Polygon.LastIndex = 2;
        d[3].Polygon.Points.P = new[] { P(0, 0), P(10, 0), P(10, 10) };
        // The parts sit at indices 1 to 3, so the count is 3.
        DAT.A.File_Data[f].CAD_Daten_Count = 3;
        string fehler = "";

        // The error text is passed as the assert message, so a failed save shows why it failed.
        Assert.True(FileImportExport.SaveDrawing(datei, f, new Strukturen.EASYRUNSTL(), ref fehler), fehler);
        // This wipes the slot, so every value checked below has to come from the file.
        NeueZeichnung(f);
        var sk = new Strukturen.SKALIEREN_SYMBOL_GROESSE();
        var easy = new Strukturen.EASYRUNSTL();
        FileImportExport.LoadDrawing(datei, f, ref sk, ref easy);

        d = DAT.A.CAD_Daten[f];
        Assert.Equal(3, DAT.A.File_Data[f].CAD_Daten_Count);
        Assert.Equal(KOSY_UTILS.Konstanten.Gerade, d[1].Typ);
        Assert.Equal(40, d[1].Gerade.P2.Y);
        Assert.Equal("Linie 1", d[1].TreeName);
        Assert.Equal(1, d[1].Technologie.Group);
        Assert.Equal(0.5, d[1].Technologie.Zustellung);
        // Vorschub holds a float, so it is compared with 200f.
        Assert.Equal(200f, d[1].Technologie.Vorschub);
        Assert.Equal(KOSY_UTILS.Konstanten.Kreis, d[2].Typ);
        Assert.Equal(5, d[2].KreisBogen.Radius);
        Assert.Equal(2, d[3].Polygon.LastIndex);
        Assert.Equal(10, d[3].Polygon.Points.P[2].Y);
        Assert.Equal(1, DAT.A.CAD_Planes_Count[f]);
        Assert.Equal(90, DAT.A.CAD_Planes[f][1].Technologie.StartwinkelU);
        Assert.Equal("Kontur", DAT.A.CAD_Groups[f][1, 1].Name);
        Assert.Equal(4, DAT.A.CAD_Groups[f][1, 1].Technologie.BearbeitungsTyp);
    }

    [Fact]
    public void A_drawing_part_whose_group_lies_beyond_the_groups_of_a_plane_is_left_out_on_loading()
    {
        const int f = 2;
        string datei = Path.Combine(dir, "gruppen.zdat");
        NeueZeichnung(f);
        DAT.A.CAD_Daten[f][1].Typ = KOSY_UTILS.Konstanten.Punkt;
        DAT.A.CAD_Daten[f][1].Punkt = P(1, 2);
        DAT.A.CAD_Daten[f][2].Typ = KOSY_UTILS.Konstanten.Punkt;
        DAT.A.CAD_Daten[f][2].Punkt = P(3, 4);
        // This is one group past the most a plane may hold.
        DAT.A.CAD_Daten[f][2].Technologie.Group = DAT.A.MaxAnzahlGruppenProEbene + 1;
        DAT.A.File_Data[f].CAD_Daten_Count = 2;
        string fehler = "";
        Assert.True(FileImportExport.SaveDrawing(datei, f, new Strukturen.EASYRUNSTL(), ref fehler), fehler);

        NeueZeichnung(f);
        var sk = new Strukturen.SKALIEREN_SYMBOL_GROESSE();
        var easy = new Strukturen.EASYRUNSTL();
        FileImportExport.LoadDrawing(datei, f, ref sk, ref easy);

        // Only the first point survives, at index 1, so the count is 1 and its Y is 2.
        Assert.Equal(1, DAT.A.File_Data[f].CAD_Daten_Count);
        Assert.Equal(2, DAT.A.CAD_Daten[f][1].Punkt.Y);
    }

    [Fact]
    public void A_copied_line_after_a_part_the_copy_writes_as_unknown_is_pasted()
    {
        const int f = 3;
        string datei = Path.Combine(dir, "kopie.xml");
        // The layout of frmTree.CreateXML_Temp: a part without a case of its own is an UNKNOWN element.
        using (var w = XmlWriter.Create(datei, new XmlWriterSettings { Indent = true, IndentChars = "  " }))
        {
            w.WriteStartDocument();
            w.WriteStartElement("CADGROUPS_CAD_DATA");
            w.WriteStartElement("CADGROUPS");
            w.WriteEndElement();
            w.WriteStartElement("CAD_DATA");
            // The UNKNOWN element holds only a comment, which the reader drops, so the element
            // reaches the paste code empty and the LINE after it still has to be read.
            w.WriteStartElement("UNKNOWN");
            w.WriteComment("Spezifische Daten");
            w.WriteEndElement();
            w.WriteStartElement("LINE");
            INI_FILE_HANDLING.Xml.WritePUNKT(w, "P1", P(0, 0));
            INI_FILE_HANDLING.Xml.WritePUNKT(w, "P2", P(30, 40));
            w.WriteEndElement();
            w.WriteEndDocument();
        }
        NeueZeichnung(f);
        var sk = new Strukturen.SKALIEREN_SYMBOL_GROESSE();
        // The reader of frmTree.PasteCAD_Daten.
        using (var r = XmlReader.Create(datei, new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true }))
            FileImportExport.PasteCAD_DATA(r, f, ref sk);

        // The unknown element adds no part, so the line becomes part 1 and the count stays 1.
        Assert.Equal(1, DAT.A.File_Data[f].CAD_Daten_Count);
        Assert.Equal(KOSY_UTILS.Konstanten.Gerade, DAT.A.CAD_Daten[f][1].Typ);
        Assert.Equal(40, DAT.A.CAD_Daten[f][1].Gerade.P2.Y);
    }

    [Fact]
    public void A_drawing_with_an_nc_point_is_saved_while_nc_points_are_switched_off()
    {
        const int f = 4;
        string datei = Path.Combine(dir, "ncpunkt.zdat");
        NeueZeichnung(f);
        // NC points are switched off, yet the save must still succeed; after loading only the
        // point (3,4) is back, now at index 1.
        DAT.A.DevFlagNcPunkt = false;
        DAT.A.CAD_Daten[f][1].Typ = KOSY_UTILS.Konstanten.NCpunkte;
        DAT.A.CAD_Daten[f][2].Typ = KOSY_UTILS.Konstanten.Punkt;
        DAT.A.CAD_Daten[f][2].Punkt = P(3, 4);
        DAT.A.File_Data[f].CAD_Daten_Count = 2;
        string fehler = "";
        Assert.True(FileImportExport.SaveDrawing(datei, f, new Strukturen.EASYRUNSTL(), ref fehler), fehler);

        NeueZeichnung(f);
        var sk = new Strukturen.SKALIEREN_SYMBOL_GROESSE();
        var easy = new Strukturen.EASYRUNSTL();
        FileImportExport.LoadDrawing(datei, f, ref sk, ref easy);
        Assert.Equal(1, DAT.A.File_Data[f].CAD_Daten_Count);
        Assert.Equal(4, DAT.A.CAD_Daten[f][1].Punkt.Y);
    }

    [Fact]
    public void The_stl_facets_of_a_drawing_in_a_later_slot_are_loaded_back()
    {
        const int f = 3;
        string datei = Path.Combine(dir, "stl.zdat");
        NeueZeichnung(f);
        // The facet array has two entries, and Startindex 0 to Endindex 2 spans both; only facet 1
        // gets values to check.
        var facetten = new Strukturen.VERTEX_PUFFER[2];
        facetten[1].P3.z = 7.5f;
        facetten[1].Visible = true;
        DAT.A.STL[f] = facetten;
        DAT.A.CAD_Daten[f][1].Typ = KOSY_UTILS.Konstanten.STLobjekt;
        DAT.A.CAD_Daten[f][1].STL.Startindex = 0;
        DAT.A.CAD_Daten[f][1].STL.Endindex = 2;
        DAT.A.File_Data[f].CAD_Daten_Count = 1;
        string fehler = "";
        Assert.True(FileImportExport.SaveDrawing(datei, f, new Strukturen.EASYRUNSTL(), ref fehler), fehler);

        NeueZeichnung(f);
        // The facets are cleared before loading, so the count of 2 and the value 7.5 can only come
        // from the file.
        DAT.A.STL[f] = null;
        DAT.A.STL_Count[f] = 0;
        var sk = new Strukturen.SKALIEREN_SYMBOL_GROESSE();
        var easy = new Strukturen.EASYRUNSTL();
        FileImportExport.LoadDrawing(datei, f, ref sk, ref easy);
        Assert.Equal(2, DAT.A.STL_Count[f]);
        Assert.Equal(7.5f, DAT.A.STL[f][1].P3.z);
        Assert.True(DAT.A.STL[f][1].Visible);
    }

    [Fact]
    public void A_machine_parameter_file_written_is_read_back_into_the_init_values()
    {
        string datei = Path.Combine(dir, "nccad8.ini");
        DAT.ITEMS.InitBAEs();
        DAT.A.PosMaxXInit = 321.5;
        DAT.A.RefListe[3].X = 12.25;
        DAT.A.RefListe[3].Bemerkung = "Spannstock";
        DAT.A.InitRelaisText[2] = "Kuehlung";
        DAT.A.InitIsDrehBank = true;
        // Two separate flag bits, 4 and 64, which add up to 68.
        DAT.A.InitAchsBremsenFlag = 4 | 64;
        DAT.A.Maschine.Maschinentyp = (int)MachineConfig.MachineType.M4040MP;
        int fehler = 0;
        FileImportExport.SavePrivateIniXMLFile(datei, DAT.A.SaveSections.All, ref fehler);

        // Zeroing the values means the asserts after loading prove the file was read.
        DAT.A.PosMaxXInit = 0;
        DAT.A.RefListe[3].X = 0;
        DAT.A.RefListe[3].Bemerkung = "";
        DAT.A.InitRelaisText[2] = "";
        DAT.A.InitIsDrehBank = false;
        DAT.A.InitAchsBremsenFlag = 0;
        DAT.A.Maschine.Maschinentyp = 0;
        int art = 0;
        // CheckIniFileType must report 1 for the file just written before it is loaded.
        Assert.Equal(1, FileImportExport.CheckIniFileType(datei, ref art));
        FileImportExport.LoadIniXMLFile(datei);

        Assert.Equal(321.5, DAT.A.PosMaxXInit);
        Assert.Equal(12.25, DAT.A.RefListe[3].X);
        Assert.Equal("Spannstock", DAT.A.RefListe[3].Bemerkung);
        Assert.Equal("Kuehlung", DAT.A.InitRelaisText[2]);
        Assert.True(DAT.A.InitIsDrehBank);
        // The flag is copied to a local and reset before the assert, so a wrong value does not
        // leave brakes set for later tests.
        int bremsen = DAT.A.InitAchsBremsenFlag;
        DAT.A.InitAchsBremsenFlag = DAT.A.AchsBremsenFlag = 0;   // the later tests' machine: no axis brakes,
        DAT.A.InitIsDrehBank = false;                               // no lathe
        Assert.Equal(4 | 64, bremsen);
        Assert.Equal((int)MachineConfig.MachineType.M4040MP, DAT.A.Maschine.Maschinentyp);
    }

    // A group's machining handed to its members (Technologie_Gruppe_zu_Gruppenelementen, milling):
    // a type-12 member handled first becomes 20, and the line after it still gets the group's 1/2.
    [Fact]
    public void A_type_12_member_leaves_the_group_machining_to_the_line_after_it()
    {
        const int f = 1;
        NeueZeichnung(f);
        // The chained assignment sets both the operating mode and the active plane to 1.
        DAT.A.File_Data[f].Betriebsmode = DAT.A.File_Data[f].ActivePlane = 1;
        DAT.A.File_Data[f].CAD_Daten_Count = 2;
        DAT.A.CAD_Groups[f][1, 1].Technologie.BearbeitungsTyp = 1;
        DAT.A.CAD_Groups[f][1, 1].Technologie.Bahnkorrektur = 2;
        var d = DAT.A.CAD_Daten[f];
        d[1].Typ = 12; d[2].Typ = KOSY_UTILS.Konstanten.Gerade;
        d[1].EbeneNr = d[2].EbeneNr = d[1].Technologie.Group = d[2].Technologie.Group = 1;
        // The method is private and static, so it is reached by reflection with a null target and
        // the single argument 1.
        typeof(FileImportExport).GetMethod("Technologie_Gruppe_zu_Gruppenelementen", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { 1 });
        Assert.Equal(20, d[1].Technologie.BearbeitungsTyp);
        Assert.Equal(new[] { 1, 2 }, new[] { d[2].Technologie.BearbeitungsTyp, d[2].Technologie.Bahnkorrektur });
    }

    // The status file gets its extension again (HSF): the file is its own target and stays.
    [Fact]
    public void A_file_given_the_extension_it_has_stays()
    {
        string datei = Path.Combine(dir, "Scan.status");
        File.WriteAllText(datei, "12");
        // Renaming to the extension the file already has returns the same path and leaves the
        // contents untouched.
        Assert.Equal(datei, PathAndFile.AendereDateiExtension(datei, ".status", false));
        Assert.Equal("12", File.ReadAllText(datei));
    }

    // The new name is taken by a folder: the move fails, and the name the file still has comes back (HSF goes on with it).
    [Fact]
    public void A_file_that_cannot_be_renamed_keeps_its_name_and_that_name_comes_back()
    {
        string datei = Path.Combine(dir, "Scan.job");
        File.WriteAllText(datei, "12");
        // A folder at the target name makes the move fail.
        Directory.CreateDirectory(Path.Combine(dir, "Scan.status"));
        Assert.Equal(datei, PathAndFile.AendereDateiExtension(datei, ".status", false));
        Assert.Equal("12", File.ReadAllText(datei));
    }

    [Fact]
    public void A_wrong_licence_key_is_refused()
    {
        // Decode_Lizenz_String returns 0 for this key, and LizenzPruefen refuses both it and the
        // short string "abc".
        Assert.Equal(0, Lizenzierung.Decode_Lizenz_String("12345-67890-ABCDE-FGHIJ-KLMNO"));
        Assert.False(frmLizenz.LizenzPruefen("12345-67890-ABCDE-FGHIJ-KLMNO"));
        Assert.False(frmLizenz.LizenzPruefen("abc"));
    }

    [Fact]
    public void The_drive_voltage_of_a_speed_lies_on_the_line_through_the_two_ends_of_the_range()
    {
        // 1000..21000 rpm over 2..10 V: 2500 rpm per volt, 0 V at -4000 rpm, so 11000 rpm is 6 V.
        Assert.Equal(6f, BAE.SpannungUmrichterAusDrehzahl(11000, 21000, 1000, 10f, 2f), 4);
        // The reverse conversion turns 6 V back into exactly 11000 rpm on the same range.
        Assert.Equal(11000, BAE.DrehzahlAusSpannungUmrichter(6f, 21000, 1000, 10f, 2f));
    }

    [Fact]
    public void A_tool_profile_without_points_gives_its_caller_the_no_points_mark()
    {
        // The simulation library gives no profile here, so the count is -1 ("no points").
        double[,] punkte = new double[2, 4];
        // letzter starts at 7, so reading -1 afterwards proves the call wrote it through the ref
        // parameter.
        int letzter = 7;
        Geometrie.GlGetMillingToolProfile(default(Strukturen.MILLSIMMILLINGTOOLDESC), ref punkte, ref letzter);
        Assert.Equal(-1, letzter);
    }
}
