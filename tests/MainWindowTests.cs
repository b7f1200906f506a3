using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DAT;
using nccad;
using STRUDAT.Strukturen;
using XPExplorerBar;
using Xunit;

public class MainWindowTests
{
    const BindingFlags Alle = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    // The designer code of the main window casts these resources without a check: a help flag
    // read as (bool), combo box items added as strings, tool button pictures through ApplyResources.
    [Fact]
    public void The_main_window_resources_hold_what_its_designer_code_reads()
    {
        var res = new ResourceManager("nccad.frmMaster", typeof(nccad.frmMaster).Assembly);
        Assert.False((bool)res.GetObject("tosContainer.ShowHelp"));
        Assert.False((bool)res.GetObject("rtbSIMULATIONNCData.ShowHelp"));
        Assert.Equal("toolStripComboBox2.Items4", res.GetString("toolStripComboBox2.Items4"));
        Assert.IsType<Bitmap>(res.GetObject("btnDelete.Image"));
        Assert.IsType<Bitmap>(res.GetObject("mnuAnsichtWerkstueckUnbearbeitet.Image"));
    }

    // The simulation tab's 3D button: the window opens (its autoscaling resizes it
    // inside InitializeComponent) and the NC data run through it, here one cut from the start point.
    [Fact]
    public void The_3D_simulation_button_opens_the_window_and_runs_the_NC_data()
    {
        int altFileNr = A.FileNr, altZaehler = A.NC_Daten_Zaehler;
        A.FileNr = 1;
        A.File_Data[1] = new FILE_DATA();
        var satz = new NC_DATEN();
        satz.Befehl = 1;
        satz.X = 30; satz.Y = 40; satz.Z = -1;
        satz.X_gel = satz.Y_gel = satz.Z_gel = true;
        A.NC_Daten[1] = satz;
        A.NC_Daten_Zaehler = 1;
        var master = (frmMaster)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(frmMaster));
        master.btnSIMULATION_OPGL = new ToolStripButton();
        try
        {
            typeof(frmMaster).GetMethod("btnSIMULATION_OPGL_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(master, new object[] { master.btnSIMULATION_OPGL, EventArgs.Empty });
            Assert.True(frmMaster.myfrmOPGL_Sim.Visible);
            Assert.True(A.OPGLsimIsOpen);
            // The tool starts above the blank at its shank length (25 mm); the cut is absolute to it.
            Assert.Equal(new[] { 30.0, 40.0, 24.0 }, OPGL_Simulation.ActPos);
        }
        finally
        {
            frmMaster.myfrmOPGL_Sim?.Close();
            A.FileNr = altFileNr;
            A.NC_Daten_Zaehler = altZaehler;
        }
    }

    // An arc in the X-Z plane (X, Z, I and K words, no D) turns around the start plus I and K,
    // so the simulation gets its centre in X and Z.
    [Fact]
    public void The_simulation_turns_an_X_Z_arc_around_its_I_K_centre()
    {
        var satz = new NC_DATEN { Befehl = 2, X = 18, Z = 6, I = 3, K = 4 };
        satz.X_gel = satz.Z_gel = satz.I_gel = satz.K_gel = true;
        OPGL_Simulation.ActPos = new[] { 10.0, 0, 2 };
        OPGL_Simulation.Center = new double[3];
        int fehler;
        new OPGL_Simulation(null).OPGL_NcDatenAusfuehren(new[] { satz }, 0, 0, out fehler);
        Assert.Equal(new[] { 13.0, 0, 6 }, OPGL_Simulation.Center);
    }

    // The main window with the controls its designer code makes, without its start.
    static frmMaster Hauptfenster()
    {
        var master = (frmMaster)FormatterServices.GetUninitializedObject(typeof(frmMaster));
        typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(master, null);
        typeof(frmMaster).GetMethod("InitializeComponent", Alle).Invoke(master, null);
        return master;
    }

    static T Feld<T>(frmMaster master, string name) => (T)typeof(frmMaster).GetField(name, Alle).GetValue(master);

    // The CAD task panes (XPExplorerBar): a click on the title bar of a collapsed pane expands it,
    // and then every row of its tool strip shows below the bar: the ellipse (11th item of
    // "Besonderes"), fillet and chamfer ("Umwandlung").
    [Fact]
    public void A_click_on_a_collapsed_task_pane_shows_all_of_its_buttons()
    {
        frmMaster master = Hauptfenster();
        using (var form = new Form { ClientSize = new Size(253, 900) })
        {
            var pane = Feld<TaskPane>(master, "taskPaneCAD");
            pane.Parent = form;
            pane.Dock = DockStyle.Fill;
            form.Show();
            foreach (var fall in new[] {
                Tuple.Create("expandoCADBesonderes", new[] { master.btnCADEllipse }),
                Tuple.Create("expandoCADUmwandlung", new[] { master.btnAbrunden, master.btnFasen }) })
            {
                var pane1 = Feld<Expando>(master, fall.Item1);
                Assert.True(pane1.Collapsed);
                var balken = new Point(pane1.Width / 2, Expando.HeaderHeight / 2);
                Control ziel = pane1.GetChildAtPoint(balken) ?? pane1;
                typeof(Control).GetMethod("OnMouseUp", Alle).Invoke(ziel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, balken.X, balken.Y, 0) });
                Application.DoEvents();
                foreach (ToolStripButton knopf in fall.Item2)
                {
                    Assert.Equal(ToolStripItemPlacement.Main, knopf.Placement);
                    Rectangle r = knopf.Bounds;
                    r.Offset(knopf.Owner.Location);
                    Assert.True(r.Top >= Expando.HeaderHeight && r.Bottom <= pane1.Height, fall.Item1 + " " + r + " in " + pane1.Height);
                }
            }
        }
    }

    // A new drawing (CAD_Neu, which File > New > drawing and the start page's button call) takes
    // the drawing mode that Betriebsmodusumgebung_umstellen sets up, so the CAD page joins the
    // process tabs and is selected.
    [Fact]
    public void A_new_drawing_opens_on_the_CAD_page()
    {
        frmMaster master = Hauptfenster();
        var alt = new object[] { frmMaster.DialogZeichnungsteil, frmMaster.DialogTechnologie, frmMaster.myTreeFunk, frmMaster.DialogBaum };
        int altNr = A.FileNr, altAnzahl = A.FileNrCount;
        try
        {
            frmMaster.DialogZeichnungsteil = new frmZeichnungsteil(master);
            frmMaster.DialogTechnologie = new frmTechnologiedateneditor_erw(master);
            frmMaster.myTreeFunk = new TreeFunktionen(master);
            frmMaster.DialogBaum = (frmTree)FormatterServices.GetUninitializedObject(typeof(frmTree));
            frmMaster.DialogBaum.treeCADObjekte = new TreeView();
            A.FileNr = A.FileNrCount = 0;
            A.CAD_Daten[1] = new CAD_DATEN[200];
            A.CAD_Planes[1] = new CAD_PLANES[2];
            A.CAD_Groups[1] = new CAD_GROUPS[4, 7];
            A.File_Data[1] = new FILE_DATA();
            // The start parks every process page but START (MasterForm_Shown).
            foreach (string seite in new[] { "tabpageAssistent", "tabpageCAD", "tabpageSIMULATION", "tabpageAUSGABE", "tabpageContinue" })
                Feld<TabPage>(master, seite).Parent = Feld<TabControl>(master, "tabctrlAblage");

            Assert.True((bool)typeof(frmMaster).GetMethod("CAD_Neu", Alle).Invoke(master, new object[] { false }));
            Assert.Same(master.tabpageCAD, master.tabctrlProzesskette.SelectedTab);
        }
        finally
        {
            A.FileNr = altNr;
            A.FileNrCount = altAnzahl;
            frmMaster.DialogZeichnungsteil = (frmZeichnungsteil)alt[0];
            frmMaster.DialogTechnologie = (frmTechnologiedateneditor_erw)alt[1];
            frmMaster.myTreeFunk = (TreeFunktionen)alt[2];
            frmMaster.DialogBaum = (frmTree)alt[3];
        }
    }

    // An STL project file opened with tool change and both correction memories off is refused
    // (FileOpenCAD) before a new project is set up: no file is left without its tab.
    [Fact]
    public void A_refused_STL_project_leaves_no_file_without_a_tab()
    {
        frmMaster master = Hauptfenster();
        var alt = frmMaster.DialogTechnologie;
        int altNr = A.FileNr, altAnzahl = A.FileNrCount;
        string datei = Path.Combine(Path.GetTempPath(), "stl_projekt.nc8");
        File.WriteAllText(datei, "<?xml version=\"1.0\"?>\n<!--TestVersion-->\n<Drawing><FileVersion Value=\"806\"/><DrawingType Value=\"11\"/></Drawing>\n");
        var zeit = new Timer { Interval = 100 };
        zeit.Tick += (o, e) => { foreach (Form f in Application.OpenForms) if (f.GetType().Name == "MessageBoxForm") { f.Close(); break; } };
        try
        {
            frmMaster.DialogTechnologie = new frmTechnologiedateneditor_erw(master);
            for (int i = 0; i < 8; i++)   // the relay boxes, taken from the editor at the start
            {
                frmMaster.cboRelaisVor[i] = frmMaster.cboRelaisVor[i] ?? new CheckBox();
                frmMaster.cboRelaisNach[i] = frmMaster.cboRelaisNach[i] ?? new CheckBox();
                frmMaster.cboDosRelVor[i] = frmMaster.cboDosRelVor[i] ?? new CheckBox();
            }
            frmMaster.DialogTechnologie.cboBearbeitungseinheit.Items.Add("1");   // the machining units, listed at the start
            A.FileNr = A.FileNrCount = 0;
            zeit.Start();
            master.FileOpenCAD(true, datei);
            Assert.Equal(0, A.FileNrCount);
            Assert.Equal(0, A.FileNr);
        }
        finally
        {
            zeit.Dispose();
            File.Delete(datei);
            A.FileNr = altNr;
            A.FileNrCount = altAnzahl;
            frmMaster.DialogTechnologie = alt;
        }
    }

    // The NC editor's tool strip, which the demo mode disables: its save button saves
    // the current file as the main tool bar's does, for an NC program the editor's text into it.
    // The window is its designer code alone, so the strip's buttons are joined as in the program.
    [Fact]
    public void The_NC_editor_strip_saves_the_program_into_its_file()
    {
        int altFileNr = A.FileNr;
        string datei = Path.GetTempFileName();
        frmMaster master = Hauptfenster();
        try
        {
            A.FileNr = 1;
            A.File_Data[1] = new FILE_DATA();
            A.File_Data[1].Betriebsmode = 7;   // a new NC milling program
            A.File_Data[1].PathFileName = datei;
            master.rtbSIMULATIONNCData.Text = "G90\nG00 X14 Y19 Z5\nG01 Z-1 F100\nG01 X36 Y29\nM30\n";
            var tosNC = Feld<ToolStrip>(master, "tosNC");
            tosNC.Enabled = true;   // as without the demo mode
            tosNC.Items["btnNC_Save"].PerformClick();
            Assert.Contains("G01 X36 Y29", File.ReadAllText(datei));
            Assert.False(A.File_Data[1].Saveflag);
        }
        finally
        {
            A.FileNr = altFileNr;
            File.Delete(datei);
        }
    }
}
