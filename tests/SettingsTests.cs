using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using MISC;
using Xunit;

// The start's settings: the command-line language, the machine file the unit dialogs and the
// parameter dialog save, the machine templates the setup and the first start use, and the 3D
// printing of the extruder machine.
public class SettingsTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "SettingsTests-" + Guid.NewGuid().ToString("N"));
    // The program's folder (bin/), where the build links in Slic3r, and the machine templates as the
    // build ships them (the setup rewrites those in bin/).
    static readonly string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));
    static readonly string vorlagen = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", "ProgramData", "ParamFiles", "WeldeRa");
    readonly int altIndexBAE = DAT.A.IndexBAE, altInitIndexBAE = DAT.A.InitIndexBAE;

    public SettingsTests() { Directory.CreateDirectory(dir); }

    public void Dispose()
    {
        DAT.A.IndexBAE = altIndexBAE;
        DAT.A.InitIndexBAE = altInitIndexBAE;
        Directory.Delete(dir, true);
    }

    // Runs job while every window it opens (message boxes, file dialogs) is closed at once, the one
    // titled bestaetigen confirmed with its default button; gives the titles of those windows.
    static List<string> FensterSchliessend(Action job, string bestaetigen = null)
    {
        var titel = new List<string>();
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f.Text != bestaetigen) f.Close();
                else if (!titel.Contains(f.Text)) f.BeginInvoke((Action)((Button)f.AcceptButton).PerformClick);
                titel.Add(f.Text);
            }
        };
        timer.Start();
        try { job(); }
        finally { timer.Dispose(); }
        return titel;
    }

    [Fact]
    public void The_language_of_the_command_line_stands_over_the_one_the_settings_gave()
    {
        string[] altArgumente = DAT.A.KommandoZeilenArgumente;
        string altSprache = DAT.A.Sprache, altInitSprache = DAT.A.InitSprache;
        try
        {
            // Program.Main: the language of /lang=, taken before the settings are loaded.
            DAT.A.KommandoZeilenArgumente = new[] { "CadCam.exe", "/lang=f" };
            string sprache = "";
            if (SetupHelper.CheckCmdLineLanguage(ref sprache)) DAT.A.Sprache = nccad.Program.KommandozeilenSprache = sprache;
            // The user's settings (nccaduser.ini) give GB; then the start reads its command line.
            DAT.A.InitSprache = DAT.A.Sprache = "GB";
            string menue, datei;
            nccad.ProgParamVerw.GetParam(out menue, out datei);

            Assert.Equal("F", DAT.A.Sprache);
            Assert.Equal("F", DAT.A.InitSprache);
        }
        finally
        {
            nccad.Program.KommandozeilenSprache = "";
            DAT.A.KommandoZeilenArgumente = altArgumente;
            DAT.A.Sprache = altSprache;
            DAT.A.InitSprache = altInitSprache;
        }
    }

    [Fact]
    public void The_save_of_the_machining_unit_dialogs_keeps_every_section_of_the_machine_file()
    {
        foreach (var teil in new[] { DAT.A.SaveSections.MaschineBAE, DAT.A.SaveSections.Printer3D })
        {
            string datei = Path.Combine(dir, teil + ".ini");
            int fehler = 0;
            FileImportExport.SavePrivateIniXMLFile(datei, teil, ref fehler);

            var sektionen = XDocument.Load(datei).Root.Elements().Select(e => e.Name.LocalName).ToList();
            foreach (string s in new[] { "MACHININGUNITS", "TABLESIZE", "ZEROPOINTS", "RELAYS", "MISCELLANEOUS", "CADSettings", "HANDWHEELS", "Workpiece", "Printing", "PAPER" })
                Assert.Contains(s, sektionen);
        }
    }

    [Fact]
    public void The_parameter_dialog_saves_the_V_axis_emergency_ramp_the_machine_file_gave()
    {
        // A machine file whose V axis has the emergency ramp 3.
        string datei = Path.Combine(dir, "Fraesmaschine.ini");
        Func<XDocument, XElement> rampe = d => d.Root.Element("V-AXIS").Element("ServoMotor").Element("EmergencyRamp");
        string altDatei = DAT.A.IniPathFileName;
        try
        {
            var fenster = FensterSchliessend(() =>
            {
                DAT.ITEMS.InitItems();   // the start values, set by Program.Main before any window opens
                int fehler = 0;
                INI_FILE_HANDLING.IFH.SetInitParams();
                FileImportExport.SavePrivateIniXMLFile(datei, DAT.A.SaveSections.COMPLETE, ref fehler);
                var xml = XDocument.Load(datei);
                rampe(xml).SetAttributeValue("Value", 3);
                xml.Save(datei);

                // Loaded as the start loads it, into a program whose working value is still its start value.
                DAT.A.ServoRampeNothaltVAxis = 0;
                FileImportExport.LadenParameterMitPfad(datei, ref fehler);
                DAT.A.IniPathFileName = datei;
                // The parameter dialog, filled as the menu fills it, saved with its Save button.
                using (var dlg = new frmParameter(null))
                {
                    dlg.InitFormKosyPara();
                    foreach (string handler in new[] { "frmParameter_Load", "btnSpeichern_Click" })
                        typeof(frmParameter).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dlg, new object[] { null, EventArgs.Empty });
                }
            });
            Assert.Empty(fenster);
        }
        finally { DAT.A.IniPathFileName = altDatei; }

        Assert.Equal("3", rampe(XDocument.Load(datei)).Attribute("Value").Value);
    }

    // Sets a field of the parameter dialog and leaves it, as the operator does.
    static void Verlassen(string feld, string text, string handler)
    {
        const System.Reflection.BindingFlags privat = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
        using (var dlg = new frmParameter(null))
        {
            ((TextBox)typeof(frmParameter).GetField(feld, privat).GetValue(dlg)).Text = text;
            typeof(frmParameter).GetMethod(handler, privat).Invoke(dlg, new object[] { null, EventArgs.Empty });
        }
    }

    // A steps-per-turn field cleared and left keeps the axis's steps.
    [Theory]
    [InlineData("txtSchritteProUmdrehungV", "SchritteProUmdrehungVAchsenMotor")]
    [InlineData("txtSchritteProUmdrehung", "SchritteProUmdrehungCAchsenMotor")]
    [InlineData("txtSchritteProUmdrehungU", "SchritteProUmdrehungUAchsenMotor")]
    public void A_cleared_steps_per_turn_field_keeps_the_steps_of_its_axis(string feld, string schritte)
    {
        var wert = typeof(DAT.A).GetField(schritte);
        object alt = wert.GetValue(null);
        try
        {
            wert.SetValue(null, 400);
            Verlassen(feld, "", feld + "_Leave");
            Assert.Equal(400, wert.GetValue(null));
        }
        finally { wert.SetValue(null, alt); }
    }

    // The standard layout of OEM 1 (its list's first entry, or the standard option) gives the second
    // X and Y their own addresses 4 and 7, as the machine's start values do (SetInitWerte_ADDRESSING).
    [Theory]
    [InlineData("cboStandard_SelectedIndexChanged")]
    [InlineData("rbtnStandardbelegung_CheckedChanged")]
    public void The_standard_layout_of_OEM_1_gives_each_output_its_own_address(string handler)
    {
        const System.Reflection.BindingFlags privat = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
        int maj = DAT.A.OEMmajNccad, min = DAT.A.OEMminNccad, art = DAT.A.Belegungsart, typ = DAT.A.StandardTyp;
        int[] adressen = (int[])DAT.A.Adresse.Clone();
        try
        {
            using (var dlg = new frmParameter(null))
            {
                for (int i = 0; i <= 12; i++) frmParameter.cboAdresse[i] = new ComboBox();
                var liste = (ComboBox)typeof(frmParameter).GetField("cboStandard", privat).GetValue(dlg);
                liste.Items.Add("OEM1");
                liste.SelectedIndex = 0;
                DAT.A.OEMmajNccad = 1; DAT.A.OEMminNccad = 0; DAT.A.Belegungsart = 0; DAT.A.StandardTyp = 3;
                ((RadioButton)typeof(frmParameter).GetField("rbtnStandardbelegung", privat).GetValue(dlg)).Checked = true;
                typeof(frmParameter).GetMethod(handler, privat).Invoke(dlg, new object[] { null, EventArgs.Empty });
            }
            Assert.Equal(new[] { 1, 2, 3, 6, 5, 8, 9, 0, 4, 7 }, DAT.A.Adresse.Take(10));
        }
        finally
        {
            DAT.A.OEMmajNccad = maj; DAT.A.OEMminNccad = min; DAT.A.Belegungsart = art; DAT.A.StandardTyp = typ;
            adressen.CopyTo(DAT.A.Adresse, 0);
        }
    }

    // A B axis motor field left at 0 keeps the B axis's degrees per step.
    [Fact]
    public void A_B_axis_motor_of_0_keeps_the_B_axis_factor()
    {
        double faktor = DAT.A.AchsFaktorB, motor = DAT.A.BAxisMotor;
        try
        {
            DAT.A.AchsFaktorB = 0.9;
            Verlassen("txtMotorB", "0", "txtMotorB_Leave");
            Assert.Equal(0.9, DAT.A.AchsFaktorB);
        }
        finally { DAT.A.AchsFaktorB = faktor; DAT.A.BAxisMotor = motor; }
    }

    [Fact]
    public void The_setup_rewrites_the_shipped_machine_templates_without_an_error_and_each_keeps_its_unit()
    {
        string kopie = Path.Combine(dir, "WeldeRa");
        Directory.CreateDirectory(kopie);
        foreach (string v in Directory.GetFiles(vorlagen, "*.ini"))
            File.Copy(v, Path.Combine(kopie, Path.GetFileName(v)));

        // As DoSetup does for a milling machine.
        DAT.ITEMS.InitBAEs();
        var fenster = FensterSchliessend(() => SetupHelper.ToolsPfadeAnpassen(kopie, Path.Combine(dir, "Tools", "Milling")));

        Assert.Empty(fenster);
        var einheiten = new Dictionary<string, int>();
        foreach (string v in Directory.GetFiles(kopie, "*.ini"))
        {
            int art = 0;
            Assert.Equal(1, FileImportExport.CheckIniFileType(v, ref art));
            FileImportExport.LoadIniXMLFile(v);
            einheiten[Path.GetFileNameWithoutExtension(v)] = DAT.A.InitIndexBAE;
            Assert.Equal(Path.GetFileNameWithoutExtension(v) == "Drehmaschine", DAT.A.InitIsDrehBank);
        }
        Assert.Equal(0, einheiten["Fraesmaschine"]);
        Assert.Equal(0, einheiten["Drehmaschine"]);
        Assert.Equal((int)DAT.A.BAE_TYPE.Extruder_Typ10, einheiten["3D-Drucker"]);
    }

    // Each conversion (Konvertiere) sets the defaults again: a second one in the same session
    // names the print file in the printing folder, as the first did.
    [Fact]
    public void A_second_conversion_names_the_print_file_in_the_printing_folder()
    {
        DAT.A.ArbSTL3Dslice.PNCpfad = dir;
        DAT.A.ArbSTL3Dslice.STLpfad = Path.Combine(dir, "teil.stl");
        var druck = new nccad.STL3DprintFunktionen();   // sets them at the main window's start
        druck.SetzeVorgaben();
        Assert.Equal(Path.Combine(dir, "teil.pnc"), nccad.GLOBALS.PNCpfad);
    }

    [Fact]
    public void The_extruder_machine_of_the_first_start_has_the_print_start_and_slices_a_cube_into_G_code()
    {
        // The machine choice of the first start loads the template it copied.
        DAT.ITEMS.InitBAEs();
        int fehler = 0;
        FileImportExport.LadenParameterMitPfad(Path.Combine(vorlagen, "3D-Drucker.ini"), ref fehler);
        // The main window shows the print start for the extruder units 7 and 12 (frmMaster.ProgrammoberflaecheFraesen).
        Assert.Equal((int)DAT.A.BAE_TYPE.Extruder_Typ10, DAT.A.IndexBAE);
        // The print start's STL dialog takes its filter.
        using (var dialog = new OpenFileDialog()) dialog.Filter = Sprache_nccad.TexteNccad.GetText(4440);

        // What the print start's assistant then runs: a 20 mm cube, sliced with the Slic3r
        // settings of the extruder (Slicer/CONFIG) into the printing folder, then converted into
        // the print file the assistant imports into the simulation.
        string stl = Path.Combine(dir, "wuerfel.stl");
        var w = new List<string> { "solid wuerfel" };
        int[][] seiten = { new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 }, new[] { 0, 1, 5, 4 }, new[] { 2, 6, 7, 3 }, new[] { 0, 4, 6, 2 }, new[] { 1, 3, 7, 5 } };
        Func<int, string> ecke = i => "vertex " + (i & 1) * 20 + " " + (i >> 1 & 1) * 20 + " " + (i >> 2 & 1) * 20;
        foreach (int[] q in seiten)
            foreach (int[] t in new[] { new[] { q[0], q[1], q[2] }, new[] { q[0], q[2], q[3] } })
                w.AddRange(new[] { "facet normal 0 0 0", "outer loop", ecke(t[0]), ecke(t[1]), ecke(t[2]), "endloop", "endfacet" });
        w.Add("endsolid wuerfel");
        File.WriteAllLines(stl, w);
        DAT.A.Pfade.pPublicPathRootPrinting = dir;
        Directory.CreateDirectory(Path.Combine(dir, "1_Eigene_MyFiles"));
        STL3Dfunktionen.Set_STL3Dslice_defaults();
        STL3Dfunktionen.Set_STL3Dslice_Inits();
        DAT.A.InitSTL3Dslice.SLICERPROGRAMMpfad = Path.Combine(bin, "Slicer", "Slic3r", "Slic3r.exe");
        DAT.A.InitSTL3Dslice.CONFIGpfad = Path.Combine(bin, "Slicer", Path.GetFileName(DAT.A.InitSTL3Dslice.CONFIGpfad), "SlicerConfiguration1.ini");
        var druck = new nccad.STL3DprintFunktionen();   // made at the main window's start
        DAT.A.ArbSTL3Dslice = DAT.A.InitSTL3Dslice;
        DAT.A.ArbSTL3Dslice.STLpfad = stl;
        nccad.frmMaster.Fortschritt = new frmFortschrittsAnzeige("10082", "HHS130506_13", "10085");

        // The slicing ends in the dialog for the print file, saved under the name it offers.
        DAT.A.PrintDatei = "";
        FensterSchliessend(druck.Konvertiere, "3D Druckdatei speichern unter ...");

        string gcode = Path.Combine(dir, "GCODE", "wuerfel.gcode");
        Assert.True(File.Exists(gcode), DAT.A.ArbSTL3Dslice.returnErr.ToString());
        Assert.Contains(File.ReadLines(gcode), z => z.StartsWith("G1 ") && z.Contains(" A"));
        // The print file, its extruder on the machine's axis C, is named for the assistant's
        // import, and the NC reader of the simulation takes it.
        string druckdatei = Path.Combine(dir, "1_Eigene_MyFiles", "wuerfel.pnc");
        Assert.Equal(druckdatei, DAT.A.PrintDatei);
        Assert.Contains(File.ReadLines(druckdatei), z => z.StartsWith("G1 ") && z.Contains(" C"));
        int zeile = 0, fehler2 = 0;
        FensterSchliessend(() => new INTERPRETER.NCEditorFunktionen().NC_einlesen(druckdatei, ref zeile, ref fehler2, true));
        Assert.Equal(0, fehler2);
    }
}
