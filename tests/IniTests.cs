/*
 * Each test gets its own temporary folder, made by the constructor and deleted with its contents
 * by Dispose, so files written in one test never reach another. The tests write and read settings
 * keys, load a machine file into the static fields of DAT.A, let SetInitParams derive the V-axis
 * drive from the OEM numbers, and round-trip a point, a large uint and an empty image element
 * through the Xml helpers. DAT.A is static and shared, and these tests set its values without
 * restoring them.
 */
using System;
using System.IO;
using System.Xml;
using INI_FILE_HANDLING;
using Xunit;

// The settings files (INI_FILE_HANDLING.IFH), read and written through the kernel32
// stand-in.
public class IniTests : IDisposable
{
    /// <summary>
    /// The "N" format gives 32 hex digits without hyphens, so concurrent runs get distinct folder
    /// names.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "IniTests-" + Guid.NewGuid().ToString("N"));
    public IniTests() { Directory.CreateDirectory(dir); }
    public void Dispose() { Directory.Delete(dir, true); }

    [Fact]
    public void A_value_written_is_read_back()
    {
        string ini = Path.Combine(dir, "settings.ini");
        IFH.IniWriteValue(ini, "Maschine", "Port", "COM3");
        // The second write replaces the first; the read below then asks with other letter case for
        // section and key, and a missing key comes back as an empty string.
        IFH.IniWriteValue(ini, "Maschine", "Port", "COM4");

        Assert.Equal("COM4", IFH.IniReadValue(ini, "maschine", "PORT"));
        Assert.Equal("", IFH.IniReadValue(ini, "Maschine", "Fehlt"));
    }

    [Fact]
    public void LoadIniFile_takes_the_table_size_into_DAT_A_and_skips_a_line_with_the_wrong_field_count()
    {
        string ini = Path.Combine(dir, "maschine.ini");
        // As the assertions show, the step counts 30000, 20000 and 10000 become 300, 200 and 100,
        // and 36000 goes to StepsMaxU; TableSizeABV has only two fields, so PosMaxAInit keeps the
        // 12.5 set before.
        File.WriteAllText(ini, "[Coordinates]\r\nTableSize=FALSE 1 2 30000 20000 10000 36000 5 1 0 7 0\r\nTableSizeABV=100 200\r\n");
        DAT.A.PosMaxAInit = 12.5;
        // Starts at -1 so that the assert of 0 shows the load itself set it.
        int fehler = -1;

        IFH.LoadIniFile(ini, 4u, ref fehler);

        Assert.Equal(0, fehler);
        Assert.Equal(300.0, DAT.A.PosMaxXInit);
        Assert.Equal(200.0, DAT.A.PosMaxYInit);
        Assert.Equal(100.0, DAT.A.PosMaxZInit);
        Assert.Equal(36000, DAT.A.StepsMaxU);
        Assert.Equal(1048575, DAT.A.StepsMaxC);
        Assert.True(DAT.A.InitCheckWZL);
        Assert.False(DAT.A.InitCheckUAchse);
        Assert.Equal(3, DAT.A.InitAutoHomeLaufAn);
        Assert.Equal(12.5, DAT.A.PosMaxAInit);
    }

    [Theory]
    [InlineData(8, 1.0, 3.0, 50)]
    [InlineData(1, 25.0, 1.0, 5)]
    public void SetInitParams_gives_the_V_axis_drive_of_the_OEM_number(int oemMaj, double motor, double spindel, int rampeStart)
    {
        DAT.ITEMS.InitBAEs();
        DAT.A.OEMmajNccad = oemMaj;
        DAT.A.OEMminNccad = 0;

        IFH.SetInitParams();

        Assert.Equal(motor, DAT.A.InitVAxisMotor);
        Assert.Equal(spindel, DAT.A.InitVAxisSpindel);
        Assert.Equal(rampeStart, DAT.A.InitVRampeStart);
    }

    [Fact]
    public void A_point_written_as_XML_reads_back_bit_for_bit()
    {
        var text = new StringWriter();
        // Z and U are never set and stay 0, so the read must give back 0 for them and 1/3 exactly.
        STRUDAT.Strukturen.PUNKT p = default(STRUDAT.Strukturen.PUNKT);
        p.X = 1.0 / 3;
        p.Y = -2.5;
        p.C = 90;
        using (XmlWriter w = XmlWriter.Create(text))
            Xml.WritePUNKT(w, "CENTER", p);

        STRUDAT.Strukturen.PUNKT gelesen = default(STRUDAT.Strukturen.PUNKT);
        using (XmlReader r = XmlReader.Create(new StringReader(text.ToString())))
        {
            // ReadPUNKT starts from the current element, so the reader is first moved onto CENTER.
            r.ReadToFollowing("CENTER");
            Assert.True(Xml.ReadPUNKT(r, "CENTER", ref gelesen));
        }

        Assert.Equal(new[] { 1.0 / 3, -2.5, 0, 0, 90 }, new[] { gelesen.X, gelesen.Y, gelesen.Z, gelesen.U, gelesen.C });
    }

    [Fact]
    public void A_uint_above_the_int_range_written_as_XML_reads_back()
    {
        var text = new StringWriter();
        using (XmlWriter w = XmlWriter.Create(text))
            Xml.WriteElementWithSimpleAttribute(w, "OperatingTimes", 3000000000u);

        uint gelesen = 0;
        using (XmlReader r = XmlReader.Create(new StringReader(text.ToString())))
        {
            r.ReadToFollowing("OperatingTimes");
            Assert.True(Xml.ReadElementWithSimpleAttribute(r, ref gelesen));
        }
        Assert.Equal(3000000000u, gelesen);
    }

    [Fact]
    public void An_image_element_without_its_text_reads_as_not_done()
    {
        System.Drawing.Bitmap bmp = null;
        using (XmlReader r = XmlReader.Create(new StringReader("<Drawing><IMAGE></IMAGE></Drawing>")))
        {
            r.ReadToFollowing("IMAGE");
            Assert.False(Xml.ReadBitmap(r, "IMAGE", ref bmp));
        }
        Assert.Null(bmp);
    }
}
