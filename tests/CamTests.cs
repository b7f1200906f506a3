using System;
using System.IO;
using System.Linq;
using STRUDAT.Strukturen;
using Xunit;

/// <summary>
/// NC lines of CM_M.CAM for single drawing elements, called as nccad.CAM (CAM_erzeugen_mitKopien)
/// calls it: with the state it resets before a run and the element's TECHNOLOGIE. The tool is
/// 4 mm across (radius 2), the safe height 10, the approach height SichAbstand / 10 = 2, and the
/// depth 5 is cut in steps of 2: Z-2, Z-4, Z-5.
/// </summary>
public class CamTests : IDisposable
{
    readonly double altSichAbstand = DAT.A.AktSichAbstand;
    readonly DAT.A.MAKRO_VERW altMakros = DAT.A.MakroManager;
    readonly PFADE altPfade = DAT.A.Pfade;
    readonly int altVersion = DAT.A.NCCADVERSION;
    readonly bool altWzWechsel = DAT.A.CheckWzWechsel;
    readonly bool altVGZ = DAT.A.UseVGZActive;
    readonly bool altRegeln = DAT.A.CheckRegeln;

    public CamTests()
    {
        DAT.A.AusspannposGesetzt = false;
        DAT.A.CAMSpeedCurrent = 0;
        DAT.A.CAMWZNr = 0;
        DAT.A.MainSpindleLastRPM = 0;
        DAT.A.RelaisWort = 255;
        DAT.A.DoutWort = 255;
        DAT.A.DosierRelais = 255;
        DAT.A.MMDosierungFlag = false;
        DAT.A.MitMassstab = false;
        DAT.A.AktSichAbstand = 10;
        DAT.A.UseVGZActive = false; // the plunge runs at the plane feed (the settings may turn it on)
        DAT.A.CheckRegeln = false;
    }

    public void Dispose()
    {
        DAT.A.AktSichAbstand = altSichAbstand;
        DAT.A.MakroManager = altMakros;
        DAT.A.Pfade = altPfade;
        DAT.A.NCCADVERSION = altVersion;
        DAT.A.CheckWzWechsel = altWzWechsel;
        DAT.A.UseVGZActive = altVGZ;
        DAT.A.CheckRegeln = altRegeln;
    }

    static TECHNOLOGIE Technologie(int bearbeitungsTyp, int bahnkorrektur)
    {
        TECHNOLOGIE t = new TECHNOLOGIE();
        t.BearbeitungsTyp = bearbeitungsTyp;
        t.Bahnkorrektur = bahnkorrektur;
        t.Werkzeugdurchmesser = 4;
        t.Werkzeugnummer = 1;
        t.Spindeldrehzahl = 10000;
        t.Vorschub = 300;
        t.VorschubZ = 100;
        t.Startwert = 0;
        t.Tiefe = 5;
        t.Zustellung = 2;
        t.SichAbstand = 20;
        // 255: every relay and input bit set, i.e. nothing to switch or to wait for
        t.RelaisVor = t.RelaisNach = t.DosRelVor = 255;
        t.DINvorherOffen = t.DINvorherGeschl = t.DINnachherOffen = t.DINnachherGeschl = 255;
        return t;
    }

    static string[] Nc(Action<StreamWriter> job)
    {
        MemoryStream ms = new MemoryStream();
        StreamWriter w = new StreamWriter(ms);
        job(w);
        w.Flush();
        return new StreamReader(new MemoryStream(ms.ToArray())).ReadToEnd()
            .Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
    }

    static string[] Zeilen(params string[] z) => z;

    static string[] Tiefen(Func<string, string[]> ebene) =>
        ebene("G01 Z-2 F300").Concat(ebene("G01 Z-4")).Concat(ebene("G01 Z-5")).ToArray();

    [Theory]
    [InlineData(3, "12")] // left of the direction (10,10) -> (50,10): +Y by the radius
    [InlineData(2, "8")]  // right: -Y
    public void A_line_is_cut_offset_by_the_tool_radius_to_the_side_of_the_compensation(int bahnkorrektur, string y)
    {
        int err = 0;
        PUNKT p1 = new PUNKT { X = 10, Y = 10 }, p2 = new PUNKT { X = 50, Y = 10 };
        string[] nc = Nc(w => CM_M.CAM.Linie(p1, p2, Technologie(0, bahnkorrektur), w, ref err, 0));

        // between the passes the tool goes back to the start over the part
        string[] erwartet = Zeilen("M03 C0 S10000", "G00 Z10", "G00 X10 Y" + y,
            "G00 Z2", "G01 Z-2 F300", "G01 X50", "G00 Z10", "G00 X10",
            "G00 Z2", "G01 Z-4", "G01 X50", "G00 Z10", "G00 X10",
            "G00 Z2", "G01 Z-5", "G01 X50", "G00 Z10");
        Assert.Equal(0, err);
        Assert.Equal(erwartet, nc);
    }

    [Fact]
    public void A_line_shallower_than_one_infeed_is_cut_from_its_start_point()
    {
        int err = 0;
        TECHNOLOGIE t = Technologie(0, 3);
        t.Tiefe = 1;
        string[] nc = Nc(w => CM_M.CAM.Linie(new PUNKT { X = 10, Y = 10 }, new PUNKT { X = 50, Y = 10 }, t, w, ref err, 0));

        // the single pass, clamped to the depth 1, still approaches the start (10,12) first
        Assert.Equal(0, err);
        Assert.Equal(Zeilen("M03 C0 S10000", "G00 Z10", "G00 X10 Y12", "G00 Z2", "G01 Z-1 F300", "G01 X50", "G00 Z10"), nc);
    }

    [Fact]
    public void A_line_from_a_raised_start_is_cut_down_to_the_start_less_the_depth()
    {
        int err = 0;
        TECHNOLOGIE t = Technologie(0, 1);
        t.Startwert = 3;
        t.Tiefe = 4;
        string[] nc = Nc(w => CM_M.CAM.Linie(new PUNKT { X = 10, Y = 10 }, new PUNKT { X = 50, Y = 10 }, t, w, ref err, 0));

        // start 3, depth 4: the passes are at Z1 and Z-1, above them the safe height 13 and the approach height 5
        Assert.Equal(0, err);
        Assert.Equal(Zeilen("M03 C0 S10000", "G00 Z13", "G00 X10 Y10", "G00 Z5", "G01 Z1 F300", "G01 X50", "G00 Z13",
            "G00 X10", "G00 Z5", "G01 Z-1", "G01 X50", "G00 Z13"), nc);
    }

    [Fact]
    public void With_a_Z_zero_offset_a_line_from_a_raised_start_retracts_to_the_same_height()
    {
        int err = 0;
        TECHNOLOGIE t = Technologie(0, 1);
        t.Startwert = 1;
        t.ZNullpunktVersch = 2;
        string[] nc = Nc(w => CM_M.CAM.Linie(new PUNKT { X = 10, Y = 10 }, new PUNKT { X = 50, Y = 10 }, t, w, ref err, 0));

        // the safe height 10 + start 1 = 11 is written before G54 Z2 and becomes 9 after it, for every retract
        Assert.Equal(0, err);
        Assert.Equal(Zeilen("M03 C0 S10000", "G00 Z11", "G54 Z2", "G00 X10 Y10", "G00 Z3",
            "G01 Z-1 F300", "G01 X50", "G00 Z9", "G00 X10", "G00 Z3", "G01 Z-3", "G01 X50", "G00 Z9",
            "G00 X10", "G00 Z3", "G01 Z-4", "G01 X50", "G00 Z9", "G54 Z-2"), nc);
    }

    [Fact]
    public void A_thread_turned_to_the_right_turns_the_rotary_axis_over_its_length()
    {
        int err = 0;
        TECHNOLOGIE t = Technologie(0, 1);
        t.Zustellung = 0.5;
        t.Bearbeitungsrichtung = 1;
        CAD_DATEN gewinde = new CAD_DATEN();
        gewinde.Gerade.P1 = new PUNKT { X = 0, Y = 5 };
        gewinde.Gerade.P2 = new PUNKT { X = 10, Y = 5 };
        gewinde.Gewinde.Steigung = 2;
        gewinde.Gewinde.Tiefe = 1;
        string[] nc = Nc(w => CM_M.CAM.GewindeDrehen(t, new WERKSTUECKABMESSUNGEN(), gewinde, 0, w, ref err));

        // from P2 (X10) to P1 (X0): 10 mm at the pitch 2 are 5 turns, U1800, and back to U0
        Assert.Equal(0, err);
        Assert.Equal(Zeilen("M03 C0 S10000", "G00 Z25", "G76 U0", "G00 U0", "G00 Z15", "G00 X10 Y0", "G00 Z7",
            "G01 Z4.5 F300", "G01 X0 U1800", "G01 Z4", "G01 X10 U0", "G00 Z25"), nc);
    }

    [Fact]
    public void A_milled_thread_ending_in_part_of_a_turn_goes_no_deeper_than_its_depth()
    {
        int err = 0;
        double altHoehe = DAT.A.SegmentHoehe;
        bool altSehne = DAT.A.AufloesungSehnenlaenge;
        TECHNOLOGIE t = Technologie(0, 1);
        t.SchlichtHoeheRadZustellung = 0.2;
        t.DurchmWerkzeugFase = 4;
        CAD_DATEN gewinde = new CAD_DATEN();
        gewinde.KreisBogen.Radius = 2.5;
        gewinde.Gewinde.Kerndurchmesser = 4.2;
        gewinde.Gewinde.Steigung = 0.75;
        gewinde.Gewinde.Typ = 1;
        string[] nc;
        try
        {
            // arcs by a segment height above the helix radius: 4 segments; from Z2 to the depth 5 are 9 1/3 turns
            DAT.A.AufloesungSehnenlaenge = false;
            DAT.A.SegmentHoehe = 0.5;
            nc = Nc(w => CM_M.CAM.GewindeFraesen_45Grad(t, gewinde, w, 0, ref err));
        }
        finally { DAT.A.AufloesungSehnenlaenge = altSehne; DAT.A.SegmentHoehe = altHoehe; }

        double[] z = nc.SelectMany(l => l.Split(' ')).Where(w => w.StartsWith("Z"))
            .Select(w => double.Parse(w.Substring(1), System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        Assert.Equal(0, err);
        Assert.Contains(-5.0, z);
        Assert.True(z.Min() >= -5, string.Join(" ", z));
    }

    [Fact]
    public void A_slot_cut_counterclockwise_runs_its_end_arcs_from_their_own_start_points()
    {
        int err = 0;
        TECHNOLOGIE t = Technologie(1, 1);
        t.Bearbeitungsrichtung = 1;
        RECHTECK r = new RECHTECK { Mittelpunkt = new PUNKT { X = 30, Y = 20 }, Laenge = 40, Breite = 10 };
        LANGLOCH l = new LANGLOCH { SP1 = new PUNKT { X = 15, Y = 15 }, EP1 = new PUNKT { X = 15, Y = 25 },
            SP2 = new PUNKT { X = 45, Y = 25 }, EP2 = new PUNKT { X = 45, Y = 15 } };
        string[] nc = Nc(w => CM_M.CAM.Langloch_Aufmass(r, l, t, w, 0, ref err));

        // from SP1 along the lower edge, the right arc from EP2 to SP2 (centre 5 above EP2), the
        // upper edge, the left arc from EP1 back to SP1 (centre 5 below EP1)
        Func<string, string[]> ebene = z => Zeilen(z, "G01 X45", "G03 X45 Y25 I0 J5", "G01 X15", "G03 X15 Y15 I0 J-5");
        string[] erwartet = Zeilen("M03 C0 S10000", "G00 Z10", "G00 X15 Y15", "G00 Z2")
            .Concat(Tiefen(ebene)).Concat(Zeilen("G00 Z10")).ToArray();
        Assert.Equal(0, err);
        Assert.Equal(erwartet, nc);
    }

    [Fact]
    public void A_circle_cut_inside_runs_at_its_radius_less_the_tool_radius()
    {
        int err = 0;
        KREISUNDBOGEN k = new KREISUNDBOGEN { M = new PUNKT { X = 20, Y = 20 }, Radius = 10, Endwinkel = 0 };
        k.Startpunkt = k.Endpunkt = new PUNKT { X = 30, Y = 20 };
        string[] nc = Nc(w => CM_M.CAM.Kreis(k, Technologie(1, 4), w, 0, ref err));

        // radius 10 - 2 = 8: start at (28,20), the centre 8 to the left (I-8), a full turn clockwise
        string[] erwartet = Zeilen("M03 C0 S10000", "G00 Z10", "G00 X28 Y20", "G00 Z2")
            .Concat(Tiefen(z => Zeilen(z, "G02 D360 I-8 J0"))).Concat(Zeilen("G00 Z10")).ToArray();
        Assert.Equal(0, err);
        Assert.Equal(erwartet, nc);
    }

    [Fact]
    public void A_rectangular_pocket_is_cleared_in_rings_around_its_centre_line()
    {
        int err = 0;
        RECHTECK r = new RECHTECK { Mittelpunkt = new PUNKT { X = 30, Y = 20 }, Laenge = 40, Breite = 20 };
        string[] nc = Nc(w => CM_M.CAM.Rechteck(r, Technologie(2, 1), w, 0, ref err));

        // The pocket spans x 10..50, y 10..30; the tool centre stays within x 12..48, y 12..28.
        // Its centre line runs along y 20 from x 20 to 40. The rings lie 1.6 * r = 3.2, then 6.4,
        // then the full 8 off that line, each run clockwise; the path starts and ends at (40,20).
        Func<string, string[]> ebene = z => Zeilen(z,
            "G01 X16.8", "G01 Y23.2", "G01 X43.2", "G01 Y16.8",
            "G01 X13.6", "G01 Y26.4", "G01 X46.4", "G01 Y13.6",
            "G01 X12", "G01 Y28", "G01 X48", "G01 Y12", "G01 X12", "G01 Y13.6",
            "G01 X40 Y20");
        string[] erwartet = Zeilen("M03 C0 S10000", "G00 Z10", "G00 X40 Y20", "G00 Z2")
            .Concat(Tiefen(ebene)).Concat(Zeilen("G00 Z10")).ToArray();
        Assert.Equal(0, err);
        Assert.Equal(erwartet, nc);
    }

    [Fact]
    public void An_engraved_letter_follows_the_strokes_of_the_single_stroke_font()
    {
        int err = 0;
        TECHNOLOGIE t = Technologie(0, 1);
        t.Tiefe = 0.5;
        t.Zustellung = 0.5;
        RECHTECK feld = new RECHTECK { P1 = new PUNKT { X = 5, Y = 5 } };
        KOSYTEXT text = new KOSYTEXT { Text = "L", FontHeight = 10, FontNo = 0 };
        string[] nc = Nc(w => CM_M.CAM.OldTextGravieren("Text1", feld, ref text, t, KOSY_UTILS.FontHandling.OldFont,
            KOSY_UTILS.FontHandling.OldFontInfo, KOSY_UTILS.FontHandling.OldFontData, w, 0, ref err));

        // "L" is the stroke (0,100) (0,0) (55,0) in font units of 1/100 of the height 10 mm
        Assert.Equal(0, err);
        Assert.Equal(Zeilen(";  Text1", "M03 C0 S10000", "G00 Z10", "G00 X5 Y15", "G00 Z2", "G01 Z-0.5 F300",
            "G01 Y5", "G01 X10.5", "G00 Z10"), nc);
    }

    [Fact]
    public void With_the_unit_macros_on_a_tool_change_stops_and_starts_the_spindle_by_the_shipped_templates()
    {
        DAT.A.NCCADVERSION = 1;
        DAT.A.MakroManager.BAEstartActive = true;
        DAT.A.MakroManager.BAEstopActive = true;
        DAT.A.Pfade.pMAKROS_BASIC = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Makros", "Basic");
        Assert.True(File.Exists(Path.Combine(DAT.A.Pfade.pMAKROS_BASIC, "BAEstart.ncm")));
        Assert.True(File.Exists(Path.Combine(DAT.A.Pfade.pMAKROS_BASIC, "BAEstop.ncm")));
        DAT.A.Pfade.pfnMAKROS_BAE_START = DAT.A.Pfade.pfnMAKROS_BAE_STOP = null;
        DAT.A.CheckWzWechsel = true;
        DAT.A.CAMWZNr = 1;
        TECHNOLOGIE t = Technologie(0, 1);
        t.Werkzeugnummer = 2;
        t.Spindeldrehzahl = 12000;
        int err = 0;
        string[] nc = Nc(w => CM_M.CAM.Linie(new PUNKT { X = 10, Y = 10 }, new PUNKT { X = 50, Y = 10 }, t, w, ref err, 0));

        // BAEstop, the change to tool 2, then BAEstart with the tool's speed for [#NominalSpeed]
        Assert.Equal(0, err);
        Assert.Equal(Zeilen("M02 C0", "M06 T2", "M03 C0 S12000", "G00 Z10"), nc.Take(4));
        Assert.Equal(Path.Combine(DAT.A.Pfade.pMAKROS_BASIC, "BAEstart.ncm"), DAT.A.Pfade.pfnMAKROS_BAE_START);
        Assert.Equal(Path.Combine(DAT.A.Pfade.pMAKROS_BASIC, "BAEstop.ncm"), DAT.A.Pfade.pfnMAKROS_BAE_STOP);
    }

    [Fact]
    public void A_spindle_start_whose_macro_could_not_be_read_is_written_by_the_next_element()
    {
        DAT.A.NCCADVERSION = 1;
        DAT.A.MakroManager.BAEstartActive = true;
        string ordner = Path.Combine(Path.GetTempPath(), "cam_makros_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(ordner);
        DAT.A.Pfade.pMAKROS_BASIC = ordner;
        var zeit = new System.Windows.Forms.Timer { Interval = 100 };   // closes the read error's message
        zeit.Tick += (o, e) => { foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms) if (f.GetType().Name == "MessageBoxForm") { f.Close(); break; } };
        int err = 0;
        PUNKT p1 = new PUNKT { X = 10, Y = 10 }, p2 = new PUNKT { X = 50, Y = 10 };
        string[] ohneMakro, mitMakro;
        try
        {
            zeit.Start();
            ohneMakro = Nc(w => CM_M.CAM.Linie(p1, p2, Technologie(0, 1), w, ref err, 0));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Makros", "Basic", "BAEstart.ncm"), Path.Combine(ordner, "BAEstart.ncm"));
            mitMakro = Nc(w => CM_M.CAM.Linie(p1, p2, Technologie(0, 1), w, ref err, 0));
        }
        finally { zeit.Dispose(); Directory.Delete(ordner, true); }

        // the first line's macro is missing: no start there, so the next line at the same speed starts the spindle
        Assert.Equal(0, err);
        Assert.Equal("G00 Z10", ohneMakro[0]);
        Assert.Equal("M03 C0 S10000", mitMakro[0]);
    }

    [Fact]
    public void Dosing_turned_off_and_on_again_with_the_same_times_is_switched_on_again()
    {
        int err = 0;
        DAT.A.DosierZeit = DAT.A.WarteZeit = 0;   // as the run resets them
        TECHNOLOGIE mit = Technologie(0, 1), ohne = Technologie(0, 1);
        mit.DosierZeit = 5;
        mit.DWarteZeit = 3;
        PUNKT p1 = new PUNKT { X = 10, Y = 10 }, p2 = new PUNKT { X = 50, Y = 10 };
        string[] erste = Nc(w => CM_M.CAM.Linie(p1, p2, mit, w, ref err, 0));
        string[] zweite = Nc(w => CM_M.CAM.Linie(p1, p2, ohne, w, ref err, 0));
        string[] dritte = Nc(w => CM_M.CAM.Linie(p1, p2, mit, w, ref err, 0));

        // the times 5 and 3 again after a line without dosing: dosing is switched on (M83) as for the first line
        Assert.Equal(0, err);
        Assert.Contains("M80 E5 A3", erste);
        Assert.Contains("M83", erste);
        Assert.DoesNotContain("M83", zweite);
        Assert.Contains("M83", dritte);
    }

    [Theory]
    [InlineData("no feed", 352)]
    [InlineData("compensation without a tool diameter", 165)]
    [InlineData("circle smaller than the tool", 78)]
    public void An_element_that_cannot_be_cut_sets_its_error_and_writes_nothing(string fall, int fehler)
    {
        int err = 0;
        TECHNOLOGIE t = Technologie(1, 4);
        KREISUNDBOGEN k = new KREISUNDBOGEN { M = new PUNKT { X = 20, Y = 20 }, Radius = 10 };
        if (fall == "no feed") t.Vorschub = 0;
        if (fall == "compensation without a tool diameter") t.Werkzeugdurchmesser = 0;
        if (fall == "circle smaller than the tool") k.Radius = 1.5;
        string[] nc = Nc(w => CM_M.CAM.Kreis(k, t, w, 0, ref err));

        Assert.Equal(fehler, err);
        Assert.Empty(nc);
    }

    [Fact]
    public void A_pocket_narrower_than_the_tool_is_refused()
    {
        int err = 0;
        RECHTECK r = new RECHTECK { Mittelpunkt = new PUNKT { X = 30, Y = 20 }, Laenge = 40, Breite = 3 };
        string[] nc = Nc(w => CM_M.CAM.Rechteck(r, Technologie(2, 1), w, 0, ref err));

        Assert.Equal(78, err);
        Assert.DoesNotContain(nc, z => z.StartsWith("G01"));
    }
}
