using System;
using System.IO;
using System.Linq;
using System.Reflection;
using DAT;
using STRUDAT.Strukturen;
using Xunit;
using nccad;

// The dialogs the main window opens, driven through their own methods.
public class DialogTests : IDisposable
{
    readonly string ordner = Path.Combine(Path.GetTempPath(), "dialogtests_" + Guid.NewGuid().ToString("N"));
    readonly int altFileNr = A.FileNr;
    readonly string altIni = A.IniPathFileName;
    readonly int altMarkiert = A.Marked_Objects[1];

    public DialogTests()
    {
        Directory.CreateDirectory(ordner);
        A.FileNr = 1;
        A.CAD_Daten[1] = new CAD_DATEN[20];
        A.CAD_Groups[1] = new CAD_GROUPS[4, 7];
        A.File_Data[1] = new FILE_DATA();
        A.File_Data[1].ActivePlane = 1;
        A.Werkstueckabmessungen[1].Di = 0;
    }

    public void Dispose()
    {
        A.FileNr = altFileNr;
        A.IniPathFileName = altIni;
        A.Marked_Objects[1] = altMarkiert;
        try { Directory.Delete(ordner, true); } catch (IOException) { }
    }

    // The main window as far as these dialogs reach into it (its 3D view), without its start.
    static frmMaster Hauptfenster()
    {
        var master = (frmMaster)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(frmMaster));
        master.OpenGLPanel = new OpenGLSharp.SceneGraph.OpenGLPanel();
        return master;
    }

    // The editor on the turning plane of a turn-mill drawing (mode 3, plane 1) with line 1 marked:
    // choosing the machining fills the correction list for the line, as in the program.
    static frmTechnologiedateneditor_erw Editor(int bearbeitung, int korrektur)
    {
        A.File_Data[1].Betriebsmode = 3;
        A.Marked_Objects[1] = 1;
        var ed = new frmTechnologiedateneditor_erw(Hauptfenster());
        ed.cboBearbeitung.Items.AddRange(new object[] { "0", "1", "2", "3", "4" });
        ed.cboBearbeitung.SelectedIndex = bearbeitung;
        ed.cboBahnkorrektur.SelectedIndex = korrektur;
        return ed;
    }

    // Entry 2 (inner axial turning) is offered only for a workpiece with an inner diameter.
    [Theory]
    [InlineData(1, 1, 12, 6)]   // radial, second correction
    [InlineData(2, 0, 11, 1)]   // inner axial, first correction
    public void A_turned_line_gets_the_machining_and_correction_the_editor_shows(int eintrag, int korrektur, int typ, int bahnkorrektur)
    {
        A.Werkstueckabmessungen[1].Di = 5;
        A.CAD_Daten[1][1].Typ = 2;
        Editor(eintrag, korrektur).Bearbeitung_Drehen_speichern(1);
        Assert.Equal(typ, A.CAD_Daten[1][1].Technologie.BearbeitungsTyp);
        Assert.Equal(bahnkorrektur, A.CAD_Daten[1][1].Technologie.Bahnkorrektur);
    }

    // A new line in a milling drawing: as the line tool picks the active group (the part dialog's
    // group list), the editor fills its milling lists and shows the group's machining and correction.
    [Fact]
    public void A_new_milling_line_shows_the_machining_and_correction_of_its_group()
    {
        A.File_Data[1].Betriebsmode = 1;
        A.CAD_Daten[1][0].Typ = 2;
        A.CAD_Groups[1][1, 1].Technologie.BearbeitungsTyp = 1;   // outer contour
        A.CAD_Groups[1][1, 1].Technologie.Bahnkorrektur = 2;     // left
        frmMaster.Gruppe_geladen_f_Bearbeitung = -1;   // no group loaded for editing
        frmMaster.Zeichnungsteil_geladen_f_Bearbeitung = 0;
        var master = Hauptfenster();
        foreach (FieldInfo f in typeof(frmMaster).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            if (f.FieldType == typeof(System.Windows.Forms.ToolStripButton))
                f.SetValue(master, new System.Windows.Forms.ToolStripButton());   // the drawing tools, none on
        master.btnCADGerade.Checked = true;
        var ed = new frmTechnologiedateneditor_erw(master);
        ed.Werkzeuge_einlesen_in_Auswahlbox();   // as at the program's start
        ed.Gruppentechnologie__definierte_Eingabefelder_sperren(1);
        Assert.Equal(5, ed.cboBearbeitung.Items.Count);
        Assert.Equal(0, ed.cboBearbeitung.SelectedIndex);
        Assert.Equal(3, ed.cboBahnkorrektur.Items.Count);
        Assert.Equal(1, ed.cboBahnkorrektur.SelectedIndex);
    }

    // A turned line loaded for editing on the turning plane (mode 3, plane 1, turned as in a
    // turning drawing): the editor fills its turning list (two entries without an inner diameter)
    // and shows the line's own machining and correction, not its group's.
    [Fact]
    public void A_turned_line_loaded_for_editing_shows_its_own_turning_machining()
    {
        A.File_Data[1].Betriebsmode = 3;
        A.CAD_Daten[1][1].Typ = 2;
        A.CAD_Daten[1][1].Technologie.BearbeitungsTyp = 12;      // radial (facing)
        A.CAD_Daten[1][1].Technologie.Bahnkorrektur = 6;
        A.CAD_Groups[1][1, 1].Technologie.BearbeitungsTyp = 10;  // axial
        A.CAD_Groups[1][1, 1].Technologie.Bahnkorrektur = 1;
        frmMaster.Gruppe_geladen_f_Bearbeitung = -1;
        frmMaster.Zeichnungsteil_geladen_f_Bearbeitung = A.Marked_Objects[1] = 1;   // loaded by a click
        var master = Hauptfenster();
        foreach (FieldInfo f in typeof(frmMaster).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            if (f.FieldType == typeof(System.Windows.Forms.ToolStripButton))
                f.SetValue(master, new System.Windows.Forms.ToolStripButton());   // no drawing tool on
        var ed = new frmTechnologiedateneditor_erw(master);
        ed.Werkzeuge_einlesen_in_Auswahlbox();
        try
        {
            ed.Gruppentechnologie__definierte_Eingabefelder_Drehen_sperren(1);
        }
        finally { frmMaster.Zeichnungsteil_geladen_f_Bearbeitung = 0; }
        Assert.Equal(2, ed.cboBearbeitung.Items.Count);
        Assert.Equal(1, ed.cboBearbeitung.SelectedIndex);
        Assert.Equal(1, ed.cboBahnkorrektur.SelectedIndex);
    }

    // The control voltage scales the spindle voltage sent to the machine: the controller at index 3,
    // chosen after the 5 kW spindle (control voltage 4), brings its own control voltage 10, and its
    // middle speed raises no over-voltage warning.
    [Fact]
    public void A_machining_unit_chosen_after_another_brings_its_own_control_voltage()
    {
        var altCust = A.CustSet;
        var altBae = A.BaeValuesActive;
        int altVersion = A.NCCADVERSION;
        DAT.ITEMS.InitBAEs();
        foreach (var kaesten in new[] { frmMaster.cboRelaisVor, frmMaster.cboRelaisNach, frmMaster.cboDosRelVor })
            for (int i = 0; i < 8; i++)
                if (kaesten[i] == null) kaesten[i] = new System.Windows.Forms.CheckBox();
        A.CustSet.BLDCerlaubt = true;
        A.NCCADVERSION = 0;
        var zeit = new System.Windows.Forms.Timer { Interval = 100 };
        try
        {
            var ed = new frmTechnologiedateneditor_erw(Hauptfenster());
            ed.cboBearbeitungseinheit.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6" });
            ed.cboBearbeitungseinheit.SelectedIndex = 6;   // 5 kW spindle
            bool gewarnt = false;
            zeit.Tick += (s, e) =>
            {
                foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms)
                    if (f.Modal) { gewarnt = true; f.DialogResult = System.Windows.Forms.DialogResult.OK; break; }
            };
            zeit.Start();
            ed.cboBearbeitungseinheit.SelectedIndex = 3;   // controller CRC06
            Assert.False(gewarnt);
            Assert.Equal(10f, A.BaeValuesActive.kSteuerspannungMax);
        }
        finally { zeit.Dispose(); A.CustSet = altCust; A.BaeValuesActive = altBae; A.NCCADVERSION = altVersion; }
    }

    // On a lathe of OEM 9 the first machining unit switches on the relay it locks, relay 1 (mask
    // 253), as every unit locking relay 1 does.
    [Fact]
    public void The_first_lathe_machining_unit_switches_the_relay_it_locks()
    {
        bool altDreh = A.IsDrehBank;
        int altOem = A.OEMmajNccad;
        foreach (var kaesten in new[] { frmMaster.cboRelaisVor, frmMaster.cboRelaisNach, frmMaster.cboDosRelVor })
            for (int i = 0; i < 8; i++)
                if (kaesten[i] == null) kaesten[i] = new System.Windows.Forms.CheckBox();
        A.IsDrehBank = true;
        A.OEMmajNccad = 9;
        try
        {
            var ed = new frmTechnologiedateneditor_erw(Hauptfenster());
            ed.cboBearbeitungseinheit.Items.AddRange(new object[] { "0", "1" });
            ed.cboBearbeitungseinheit.SelectedIndex = 0;
            Assert.False(frmMaster.cboRelaisVor[1].Enabled);
            Assert.True(frmMaster.cboRelaisVor[1].Checked);
            Assert.Equal(253, frmMaster.RelaisNach);
        }
        finally { A.IsDrehBank = altDreh; A.OEMmajNccad = altOem; }
    }

    // The first start's machine choice lists the shipped machine templates, as the start
    // copies them into the parameter folder: the turning edition (application 3) the lathe, the
    // milling edition (2) the milling table and the 3D printer.
    [Theory]
    [InlineData(3, "Drehmaschine")]
    [InlineData(2, "3D-Drucker,Fraesmaschine")]
    public void The_machine_choice_offers_the_templates_of_its_edition(int anwendung, string maschinen)
    {
        int altAnwendung = A.AnwendungVers;
        string altIniPath = A.IniPath;
        string vorlagen = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", "ProgramData", "ParamFiles", "WeldeRa");
        foreach (string vorlage in Directory.GetFiles(vorlagen, "*.ini"))
            File.Copy(vorlage, Path.Combine(ordner, Path.GetFileName(vorlage)));
        try
        {
            A.IniPath = ordner;
            A.AnwendungVers = anwendung;
            using (var auswahl = new frmMaschinenAuswahl())
            {
                typeof(System.Windows.Forms.Form).GetMethod("OnLoad", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(auswahl, new object[] { EventArgs.Empty });
                var liste = (System.Windows.Forms.ListBox)auswahl.Controls["lstMaschinen"];
                Assert.Equal(maschinen.Split(',').Select(m => Path.Combine(ordner, m + ".ini")), liste.Items.Cast<string>().OrderBy(d => d, StringComparer.Ordinal));
            }
        }
        finally
        {
            A.AnwendungVers = altAnwendung;
            A.IniPath = altIniPath;
        }
    }

    // A milling tool lives in its own tool file; the settings keep the file of each table slot, and
    // the start reads the tools back from their files (ProgParamVerw: LoadPrivateIniFile, LoadTools).
    [Fact]
    public void A_milling_tool_in_the_tool_table_is_read_back_from_its_tool_file_through_the_settings()
    {
        A.IniPathFileName = Path.Combine(ordner, "einstellungen.ini");
        ITEMS.InitItems();   // the start values, set by Program.Main before any window opens
        A.IsDrehBank = A.InitIsDrehBank = false;   // a milling machine (a lathe loads turning tools)
        var wz = new MillTool();
        wz.Name = "Fraeser 6";
        wz.myMillToolGeo.Durchmesser = 6;
        wz.myMillToolGeo.Gesamtlaenge = 60;
        wz.myMillToolGeo.Schaftlaenge = 42.5;
        string datei = Path.Combine(ordner, "fraeser6.ini");
        MISC.FileImportExport.SaveMillingToolDesc(datei, wz);   // the geometry editor's save
        A.ToolsFileName[0] = datei;                             // taken into slot 1

        var dlg = new frmToolMill();
        foreach (string handler in new[] { "frmWerkzeugeMill_Load", "btnSpeichern_Click" })
            typeof(frmToolMill).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, EventArgs.Empty });

        A.ToolsPos[1].Size = 0; A.ToolsPos[1].Length = 0; A.ToolsPos[1].Name = ""; A.ToolsPos[1].FileName = "";
        new MISC.FileImportExport().LoadPrivateIniFile();
        MISC.FileImportExport.LoadTools();
        Assert.Equal(datei, A.ToolsPos[1].FileName);
        Assert.Equal(3.0, A.ToolsPos[1].Size, 6);      // the tool keeps the radius
        Assert.Equal(42.5, A.ToolsPos[1].Length, 6);
        Assert.Equal("Fraeser 6", A.ToolsPos[1].Name);
    }

    // The geometry editor on a cone cutter with a stepped shank: its shoulder length box is not
    // placed over its outer diameter box.
    [Fact]
    public void The_shoulder_length_of_a_stepped_cone_cutter_lies_apart_from_its_outer_diameter()
    {
        var wz = new MillTool();
        wz.myMillToolGeo.Fraesertyp = 7;
        wz.myMillToolGeo.Schaftart = 1;
        using (var dlg = new MISC.frmMillGeoMoWo(wz))
        {
            const BindingFlags privat = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(MISC.frmMillGeoMoWo).GetMethod("FraeserBildAktualisieren_FelderPositionieren", privat).Invoke(dlg, null);
            Func<string, System.Drawing.Rectangle> feld = n => ((System.Windows.Forms.Control)typeof(MISC.frmMillGeoMoWo).GetField(n, privat).GetValue(dlg)).Bounds;
            Assert.False(feld("txtAchsellaenge").IntersectsWith(feld("txtAeussererDurchmesser")));
        }
    }

    [Fact]
    public void An_engraving_text_goes_into_the_drawing_with_its_alignment_and_counter()
    {
        var master = Hauptfenster();
        if (A.rtbTemp == null)
            A.rtbTemp = new System.Windows.Forms.RichTextBox();   // made by Program.Main
        A.TextEditMode = 0;
        frmMaster.CADValTemp.P1Ready = true;
        frmMaster.CADValTemp.P2Ready = true;
        A.CAD_Daten[1][0].Rechteck.Laenge = 40;
        A.CAD_Daten[1][0].Rechteck.Breite = 10;
        var dlg = new frmGravurtext(master);
        dlg.rtbTTFont.Text = "Nr */000/*";
        dlg.tbxStartzahl.Text = "7";
        dlg.tbxSchrittweite.Text = "2";
        ((System.Windows.Forms.ToolStripButton)typeof(frmGravurtext).GetField("tosbtnFussbuendig", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg)).Checked = true;
        dlg.Gravur_Berechnen();

        KOSYTEXT t = A.CAD_Daten[1][0].GravurText;
        Assert.Contains("Nr */000/*", CM_M.CAM.ConvertToText(t.Text));
        Assert.Equal(1, (int)t.TextAlign);                       // bottom-aligned
        Assert.True(t.GravurtextMitZaehler);
        Assert.Equal(7, t.Startzahl);
        Assert.Equal(2, t.Schrittweite);
    }

    // The contour tool opens its catch-radius dialog modally over the main window: OK stores the
    // typed radius (BahnDTyp.FangRad, which the tracing hands on) and gives the window back.
    [Fact]
    public void The_contour_tools_catch_radius_is_stored_and_its_dialog_hands_the_main_window_back()
    {
        double alt = A.BahnDTyp.FangRad;
        try
        {
            using (var hauptfenster = new System.Windows.Forms.Form())
            using (var dlg = new frmKonturVerfolgen())
            {
                dlg.Shown += (s, e) =>
                {
                    dlg.Controls["tbxFangradius"].Text = "0.5";
                    ((System.Windows.Forms.Button)dlg.Controls["btnOK"]).PerformClick();
                };
                hauptfenster.Show();
                dlg.ShowDialog(hauptfenster);
                Assert.Equal(0.5, A.BahnDTyp.FangRad, 6);
                Assert.True(hauptfenster.Enabled);
            }
        }
        finally { A.BahnDTyp.FangRad = alt; }
    }

    // Texts that file dialogs take as their Filter, read from the shipped catalogue in each
    // language the program offers, are filters; the STL import opens its dialog with one.
    [Fact]
    public void Texts_taken_as_file_dialog_filters_are_filters_and_the_STL_import_opens_its_dialog()
    {
        string altSprache = A.Sprache;
        bool altWechsel = A.CheckWzWechsel;
        PFADE altPfade = A.Pfade;
        var dlg = new System.Windows.Forms.OpenFileDialog();
        try
        {
            foreach (string sprache in new[] { "D", "GB", "F", "E", "RU", "FIN", "CZ" })
            {
                A.Sprache = sprache;
                foreach (string id in new[] { "HHS656", "4690", "10110", "10095", "10096", "10097", "10098", "10137", "4149", "4440", "10277", "STL Datei (*.stl)|*.stl" })
                    dlg.Filter = Sprache_nccad.TexteNccad.GetText(id);
            }
            var master = Hauptfenster();
            foreach (FieldInfo f in typeof(frmMaster).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                if (f.FieldType == typeof(System.Windows.Forms.TextBox) || f.FieldType == typeof(System.Windows.Forms.CheckBox))
                    f.SetValue(master, Activator.CreateInstance(f.FieldType));   // the fields ResetEingaben clears
            master.OpenFileDialog = dlg;
            A.CheckWzWechsel = true;   // a machine with tool change
            A.Pfade.UseIndividualPathes = true;
            A.Pfade.pSTLpfad = ordner;
            bool offen = false;
            var zeit = new System.Windows.Forms.Timer { Interval = 100 };
            zeit.Tick += (s, e) =>
            {
                foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms)
                    if (f.Modal) { offen = true; f.DialogResult = System.Windows.Forms.DialogResult.Cancel; break; }
            };
            zeit.Start();
            master.STLQuickNSimpleLaden(true);   // EasyRunSTL, replacing the file's STL
            zeit.Dispose();
            Assert.True(offen);
            Assert.Equal(Sprache_nccad.TexteNccad.GetText(4440), dlg.Filter);
        }
        finally
        {
            A.Sprache = altSprache;
            A.CheckWzWechsel = altWechsel;
            A.Pfade = altPfade;
            dlg.Dispose();
        }
    }

    // Row 1 of the work zero point table is the base the other rows count from: the table shows
    // it as zeros and its edit dialog takes a shift. Confirmed unchanged, it stays.
    [Fact]
    public void The_base_zero_point_stays_when_its_edit_is_confirmed_unchanged()
    {
        RefListeTyp alt = A.RefListe[1];
        A.RefListe[1].X = 10;
        A.RefListe[1].Z = -4;
        using (var tabelle = new frmWerkstück_NullpunktTabelle())
        using (var zeit = new System.Windows.Forms.Timer { Interval = 100 })
        {
            zeit.Tick += (s, e) =>
            {
                foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms)
                    if (f.Modal) { f.DialogResult = System.Windows.Forms.DialogResult.OK; break; }
            };
            ((System.Windows.Forms.ListBox)typeof(frmWerkstück_NullpunktTabelle).GetField("lboNr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tabelle)).SelectedIndex = 0;
            zeit.Start();
            typeof(frmWerkstück_NullpunktTabelle).GetMethod("lboNr_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tabelle, new object[] { null, EventArgs.Empty });
        }
        RefListeTyp basis = A.RefListe[1];
        A.RefListe[1] = alt;
        Assert.Equal(10.0, basis.X, 6);
        Assert.Equal(-4.0, basis.Z, 6);
    }

    // A locked group stays locked when its properties are taken over unchanged (OK, or a paste,
    // which takes them over at once).
    [Fact]
    public void A_locked_group_stays_locked_through_its_properties()
    {
        int altGruppe = A.CAD_Group_Select;
        A.CAD_Planes[1] = new CAD_PLANES[7];
        A.CAD_Planes[1][1].CAD_Groups_Count = 2;
        A.CAD_Group_Select = 2;
        A.CAD_Groups[1][2, 1].Gesperrt = true;
        try
        {
            using (var dlg = new frmGruppeneigenschaften())
            {
                typeof(frmGruppeneigenschaften).GetMethod("frmGruppeneigenschaften_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { null, EventArgs.Empty });
                dlg.GruppenEigenschaftenOK();
            }
            Assert.True(A.CAD_Groups[1][2, 1].Gesperrt);
        }
        finally { A.CAD_Group_Select = altGruppe; }
    }

    // With the arc resolution option off, the CAD settings hide its boxes; OK keeps the stored
    // chord length and segment height, not the boxes' designer values.
    [Fact]
    public void The_CAD_settings_keep_the_hidden_arc_resolution()
    {
        bool altOption = A.WinkelBogenAufloesung, altDreh = A.IsDrehBank;
        double altSehne = A.Sehnenlaenge, altHoehe = A.SegmentHoehe;
        A.WinkelBogenAufloesung = A.IsDrehBank = false;
        A.Sehnenlaenge = 0.05;
        A.SegmentHoehe = 0.01;
        try
        {
            using (var dlg = new frmCADEinstellungen())
            {
                foreach (string m in new[] { "frmCADEinstellungen_Load", "btnOK_Click" })
                    typeof(frmCADEinstellungen).GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { null, EventArgs.Empty });
            }
            Assert.Equal(0.05, A.Sehnenlaenge, 6);
            Assert.Equal(0.01, A.SegmentHoehe, 6);
        }
        finally
        {
            A.WinkelBogenAufloesung = altOption;
            A.IsDrehBank = altDreh;
            A.Sehnenlaenge = altSehne;
            A.SegmentHoehe = altHoehe;
        }
    }

    // The CAD settings switched from chord length to segment height: OK takes the choice for the
    // session, as it takes the lengths.
    [Fact]
    public void OK_in_the_CAD_settings_takes_the_chosen_arc_resolution()
    {
        bool altOption = A.WinkelBogenAufloesung, altDreh = A.IsDrehBank, altSehne = A.AufloesungSehnenlaenge;
        A.WinkelBogenAufloesung = A.AufloesungSehnenlaenge = true;
        A.IsDrehBank = false;
        try
        {
            using (var dlg = new frmCADEinstellungen())
            {
                Klick(dlg, "frmCADEinstellungen_Load");
                ((System.Windows.Forms.RadioButton)dlg.Controls.Find("rbtnSegmentHoehe", true)[0]).Checked = true;
                Klick(dlg, "btnOK_Click");
            }
            Assert.False(A.AufloesungSehnenlaenge);
        }
        finally { A.WinkelBogenAufloesung = altOption; A.IsDrehBank = altDreh; A.AufloesungSehnenlaenge = altSehne; }
    }

    static void Klick(object dlg, string handler) =>
        dlg.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, EventArgs.Empty });

    // The NC code settings with the tab width box cleared: OK keeps the width in use.
    [Fact]
    public void OK_with_a_cleared_tab_width_keeps_the_tab_width()
    {
        int alt = A.TabulatorBreite;
        A.TabulatorBreite = 4;
        try
        {
            var dlg = new frmNCCodeGen();
            Klick(dlg, "frmNCCodeGen_Load");
            dlg.Controls.Find("tbxTabulator", true)[0].Text = "";
            Klick(dlg, "btnOK_Click");
            Assert.Equal(4, A.TabulatorBreite);
        }
        finally { A.TabulatorBreite = alt; }
    }

    // The spindle's speed and voltage pairs with valid speeds but a minimum voltage not below its
    // maximum: OK is refused (WH5464) and the unit keeps its speeds, so Cancel leaves it untouched.
    [Fact]
    public void OK_with_a_refused_voltage_pair_keeps_the_speeds_of_the_spindle()
    {
        ITEMS.InitBAEs();
        A.BAE_VALUES alt = A.BaeValues[5];
        var dlg = new frmBAE_SpannungsGesteuert(5);
        Klick(dlg, "frmDrehstromspindel_Load");
        dlg.Controls.Find("txtMinimaleDrehzahl", true)[0].Text = "1000";
        dlg.Controls.Find("txtMaximaleDrehzahl", true)[0].Text = "20000";
        dlg.Controls.Find("txtMinimaleSpannung", true)[0].Text = "8";
        dlg.Controls.Find("txtMaximaleSpannung", true)[0].Text = "2";
        using (var zeit = new System.Windows.Forms.Timer { Interval = 100 })
        {
            zeit.Tick += (s, e) =>
            {
                foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms)
                    if (f.Modal) { f.DialogResult = System.Windows.Forms.DialogResult.OK; break; }
            };
            zeit.Start();
            Klick(dlg, "btnOK_Click");
        }
        Assert.Equal(alt.DrehzahlMin, A.BaeValues[5].DrehzahlMin);
        Assert.Equal(alt.DrehzahlMax, A.BaeValues[5].DrehzahlMax);
    }

    // The spindle's top speed changed with OK after the start took over the machine values: OK
    // leaves the stored values, and the reopened dialog's defaults button brings back the default.
    [Fact]
    public void The_defaults_button_after_OK_brings_back_the_default_top_speed_of_the_spindle()
    {
        ITEMS.InitBAEs();
        INI_FILE_HANDLING.IFH.SetInitParams();
        MISC.FileImportExport.UebernahmeIniWerte();
        int standard = A.BaeValues[5].DrehzahlMax;
        var dlg = new frmBAE_SpannungsGesteuert(5);
        Klick(dlg, "frmDrehstromspindel_Load");
        dlg.Controls.Find("txtMaximaleDrehzahl", true)[0].Text = (standard - 1000).ToString();
        Klick(dlg, "btnOK_Click");
        Assert.Equal(standard, A.BaeValuesInit[5].DrehzahlMax);
        dlg = new frmBAE_SpannungsGesteuert(5);
        Klick(dlg, "frmDrehstromspindel_Load");
        Klick(dlg, "btnStandardwerte_Click");
        Assert.Equal(standard.ToString(), dlg.Controls.Find("txtMaximaleDrehzahl", true)[0].Text);
    }

    // The font settings opened with millimetres and closed with OK keep millimetres.
    [Fact]
    public void The_font_unit_stays_millimetre_when_OK_is_pressed_without_choosing_it()
    {
        int altEinheit = A.FontUnit;
        var altGravur = frmMaster.GravurDialog;
        A.FontUnit = 1;
        frmMaster.GravurDialog = new frmGravurtext(Hauptfenster());
        try
        {
            var dlg = new frmSchrift_Parameter();
            Klick(dlg, "frmSchrift_Parameter_Load");
            Klick(dlg, "btnOK_Click");
            Assert.Equal(1, A.FontUnit);
        }
        finally { A.FontUnit = altEinheit; frmMaster.GravurDialog = altGravur; }
    }

    // A milling line being drawn (no group loaded): the infeed typed into the editor is stored
    // on the drawing's new element, not its depth.
    [Fact]
    public void The_infeed_typed_for_a_new_milling_line_is_stored_as_the_infeed()
    {
        A.File_Data[1].Betriebsmode = 1;
        frmMaster.Gruppe_geladen_f_Bearbeitung = -1;
        frmMaster.Zeichnungsteil_geladen_f_Bearbeitung = 0;
        var master = Hauptfenster();
        foreach (FieldInfo f in typeof(frmMaster).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            if (f.FieldType == typeof(System.Windows.Forms.ToolStripButton))
                f.SetValue(master, new System.Windows.Forms.ToolStripButton());
        var ed = new frmTechnologiedateneditor_erw(master);
        ed.txtToolTiefe.Text = "5";
        ed.txtToolZustellung.Text = "1";
        Klick(ed, "txtToolZustellung_Leave");
        Assert.Equal(1.0, A.CAD_Daten[1][0].Technologie.Zustellung, 6);
    }

    // The thinning dialog opens on the stored arc sequence and arc resolving: OK without a change keeps them.
    [Fact]
    public void OK_in_the_thinning_dialog_keeps_the_stored_arc_sequence_and_arc_resolving()
    {
        var alt = A.BahnDTyp;
        A.BahnDTyp.Art = 0;
        A.BahnDTyp.BogenFlag = 1;
        try
        {
            using (var dlg = new frmVerduennen())
                foreach (string handler in new[] { "frmVerduennen_Load", "btnOK_Click" })
                    typeof(frmVerduennen).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, EventArgs.Empty });
            Assert.Equal(0, A.BahnDTyp.Art);
            Assert.Equal(1, A.BahnDTyp.BogenFlag);
        }
        finally { A.BahnDTyp = alt; }
    }

    // A lone minus or point typed first into the bar feed's pull-out or clamping length is not a
    // number yet: the dialog keeps it instead of failing.
    [Theory]
    [InlineData("-", "")]
    [InlineData("", ".")]
    public void The_bar_feed_lengths_take_a_lone_sign_or_point_as_typed(string auszug, string spannLaenge)
    {
        var dialog = new frmStangenVorschubParameter();
        dialog.tbxAuszug.Text = auszug;
        dialog.tbxSpannLaenge.Text = spannLaenge;
        Assert.Equal(auszug + spannLaenge, dialog.tbxAuszug.Text + dialog.tbxSpannLaenge.Text);
    }

    // The bar feed with no valid count (the error item only): a count typed into the box is
    // refused with one message, not again for each reset of the box.
    [Fact]
    public void A_count_typed_when_no_count_fits_the_bar_is_refused_once()
    {
        var dialog = new frmStangenVorschubParameter();
        dialog.tbxAuszug.Text = "5";   // bar and clamping length 0: no part fits
        var meldungen = new System.Collections.Generic.HashSet<System.Windows.Forms.Form>();
        var zeit = new System.Windows.Forms.Timer { Interval = 100 };
        zeit.Tick += (s, e) =>
        {
            foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms)
                if (f.Modal) { meldungen.Add(f); f.DialogResult = System.Windows.Forms.DialogResult.OK; break; }
        };
        try
        {
            zeit.Start();
            dialog.Controls.Find("cmbAnzahl", true)[0].Text = "3";
            Assert.Single(meldungen);
        }
        finally { zeit.Dispose(); }
    }

    // The EEPROM manager with its version box empty or not a number: leaving the box or Set
    // keeps the dialog open instead of failing.
    [Theory]
    [InlineData("tbxEEPROMversion_setValue_Leave", "")]
    [InlineData("btnSetEEPROMversion_Click", "x")]
    public void The_EEPROM_manager_takes_a_version_box_that_is_no_number(string handler, string version)
    {
        var dlg = new frmEEPROMmanager();
        dlg.Controls.Find("tbxEEPROMversion_setValue", true)[0].Text = version;
        Klick(dlg, handler);
    }

    // The move helper's check of a copy: a file changed in the copy fails it, even at the same size.
    [Fact]
    public void A_copy_whose_file_differs_at_the_same_size_fails_the_move_helpers_check()
    {
        string quelle = Path.Combine(ordner, "quelle"), kopie = Path.Combine(ordner, "kopie");
        Directory.CreateDirectory(quelle);
        Directory.CreateDirectory(kopie);
        File.WriteAllText(Path.Combine(quelle, "a.ini"), "X=1");
        File.WriteAllText(Path.Combine(kopie, "a.ini"), "X=2");
        var helfer = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(frmUmzugshelfer));
        var args = new object[] { quelle, kopie, null };
        Assert.False((bool)typeof(frmUmzugshelfer).GetMethod("VerifyMD5", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(helfer, args));
    }
}
