using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DAT;
using nccad;
using STRUDAT.Strukturen;
using Xunit;

// The editing tools of the CAD and Umwandlung panes, clicked in the drawing panel: the
// main window's mouse handler (OpenGLPanel_MouseDown) hands each click to the tool's own method.
public class EditToolTests : IDisposable
{
    const int Datei = 1;
    readonly int altFileNr = A.FileNr;
    readonly object[] alt = { frmMaster.DialogBaum, frmMaster.DialogZeichnungsteil, frmMaster.DialogTechnologie, frmMaster.myTreeFunk };
    readonly frmMaster master;

    public EditToolTests()
    {
        A.FileNr = Datei;
        A.CAD_Daten[Datei] = new CAD_DATEN[200];
        A.CAD_Daten_Undo[Datei] = new CAD_DATEN[200, A.Undo_Depth_Possible + 1];
        A.ObjektNr_Undo[Datei] = new int[A.Undo_Depth_Possible + 1];
        A.CAD_Groups[Datei] = new CAD_GROUPS[4, 7];
        A.CAD_Planes[Datei] = new CAD_PLANES[7];
        A.File_Data[Datei] = new FILE_DATA();
        A.File_Data[Datei].ActivePlane = 1;
        A.File_Data[Datei].Betriebsmode = 0;   // no mode: the window's panes are left as they are
        frmMaster.ZeichBezugX = frmMaster.ZeichBezugY = 0;
        frmMaster.Zeichnungsteil_geladen_f_Bearbeitung = 0;
        frmMaster.Gruppe_geladen_f_Bearbeitung = -1;
        frmMaster.Ebene_geladen_f_Bearbeitung = 0;
        frmMaster.SelektierteObjekte_zuruecksetzen();
        frmMaster.CADValTemp = new ARBEITSWERTE_CAD();   // no point of an earlier tool

        // The main window as far as the clicks reach it: its tool buttons, status labels, panel,
        // process tabs (on the CAD tab) and dialogs.
        master = (frmMaster)FormatterServices.GetUninitializedObject(typeof(frmMaster));
        foreach (FieldInfo f in typeof(frmMaster).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            if (f.FieldType == typeof(ToolStripButton) || f.FieldType == typeof(ToolStripStatusLabel))
                f.SetValue(master, Activator.CreateInstance(f.FieldType));
        master.OpenGLPanel = new OpenGLSharp.SceneGraph.OpenGLPanel();
        master.tabctrlProzesskette = new TabControl();
        master.tabpageCAD = new TabPage();
        master.tabctrlProzesskette.TabPages.Add(master.tabpageCAD);
        frmTree baum = (frmTree)FormatterServices.GetUninitializedObject(typeof(frmTree));
        baum.treeCADObjekte = new TreeView();
        frmMaster.DialogBaum = baum;
        frmMaster.DialogZeichnungsteil = new frmZeichnungsteil(master);
        frmMaster.DialogTechnologie = new frmTechnologiedateneditor_erw(master);
        frmMaster.myTreeFunk = new TreeFunktionen(master);
        for (int i = 0; i < 8; i++)   // the relay boxes, taken from the editor at the start
        {
            frmMaster.cboRelaisVor[i] = frmMaster.cboRelaisVor[i] ?? new CheckBox();
            frmMaster.cboRelaisNach[i] = frmMaster.cboRelaisNach[i] ?? new CheckBox();
            frmMaster.cboDosRelVor[i] = frmMaster.cboDosRelVor[i] ?? new CheckBox();
        }
        frmMaster.DialogTechnologie.cboBearbeitungseinheit.Items.Add("1");   // listed at the start
        frmMaster.DialogTechnologie.cboBearbeitungseinheit.SelectedIndex = 0;
    }

    public void Dispose()
    {
        frmMaster.SelektierteObjekte_zuruecksetzen();
        master.CADArbeitswerteDelete();
        A.FileNr = altFileNr;
        frmMaster.DialogBaum = (frmTree)alt[0];
        frmMaster.DialogZeichnungsteil = (frmZeichnungsteil)alt[1];
        frmMaster.DialogTechnologie = (frmTechnologiedateneditor_erw)alt[2];
        frmMaster.myTreeFunk = (TreeFunktionen)alt[3];
    }

    static PUNKT P(double x, double y) { var p = new PUNKT(); p.X = x; p.Y = y; return p; }

    static int Linie(double x1, double y1, double x2, double y2)
    {
        int i = ++A.File_Data[Datei].CAD_Daten_Count;
        A.CAD_Daten[Datei][i].Typ = 2;
        A.CAD_Daten[Datei][i].Visible = true;
        A.CAD_Daten[Datei][i].EbeneNr = 1;
        A.CAD_Daten[Datei][i].Gerade.P1 = P(x1, y1);
        A.CAD_Daten[Datei][i].Gerade.P2 = P(x2, y2);
        return i;
    }

    static GERADE G(int i) => A.CAD_Daten[Datei][i].Gerade;

    // An arc of radius 10 around (mx,my), clockwise from angle s to angle e (radians).
    static int Bogen(double mx, double my, double s, double e)
    {
        int i = ++A.File_Data[Datei].CAD_Daten_Count;
        A.CAD_Daten[Datei][i].Typ = 5;
        A.CAD_Daten[Datei][i].KreisBogen = new KREISUNDBOGEN { M = P(mx, my), Radius = 10, Startwinkel = s, Endwinkel = e,
            Startpunkt = P(mx + 10 * Math.Cos(s), my + 10 * Math.Sin(s)), Endpunkt = P(mx + 10 * Math.Cos(e), my + 10 * Math.Sin(e)) };
        return i;
    }

    void Werkzeug(string name) => ((ToolStripButton)typeof(frmMaster).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(master)).Checked = true;

    // A left click at (x,y) of the drawing, where MouseMove has put the (snapped) cursor.
    void Klick(double x, double y)
    {
        frmMaster.MouseData.Pos_X = x;
        frmMaster.MouseData.Pos_Y = y;
        typeof(frmMaster).GetMethod("OpenGLPanel_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(master, new object[] { master.OpenGLPanel, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
    }

    // Two lines boxed with the tool (OpenGLPanel_MouseUp marks them), then its points clicked:
    // moved, turned, mirrored, scaled (by 1.6 = 8 / 5, the target's distance over the extent)
    // and stretched over themselves, copied and arranged in a circle as copies.
    [Theory]
    [InlineData("btnCADVerschieben", 2, 10, 8, 30, 8)]
    [InlineData("btnCADRotieren", 2, 0, 0, 0, 20)]
    [InlineData("btnSpiegelnVerti", 2, 60, 0, 40, 0)]
    [InlineData("btnSpiegelnHorizKopie", 4, 0, 10, 20, 10)]
    [InlineData("btnCADKopieren", 4, 10, 8, 30, 8)]
    [InlineData("btnKreisfoermigAnordnen", 8, 0, 0, 0, -20)]
    [InlineData("btnCADSkalieren", 2, 0, 0, 32, 0)]
    [InlineData("btnCADStauchenStrecken", 2, 0, 0, 40, 0)]
    public void Marked_parts_are_edited_by_their_points(string werkzeug, int anzahl, double x1, double y1, double x2, double y2)
    {
        Linie(0, 0, 20, 0);
        Linie(0, 5, 20, 5);
        Werkzeug(werkzeug);
        A.KreisFoermigAnzahl = 4;
        A.KreisFoermigWinkel = 360;
        frmMaster.ScaleX = 2;   // as the squeeze/stretch dialog sets them
        frmMaster.ScaleY = 1;
        frmMaster.Marked_Objects_Count = 2;
        A.Marked_Objects[1] = 1;
        A.Marked_Objects[2] = 2;
        frmMaster.CADValTemp.MarkiertReady = true;

        Klick(werkzeug == "btnSpiegelnVerti" ? 30 : 0, werkzeug == "btnSpiegelnHorizKopie" ? 5 : 0);
        frmMaster.CADValTemp.Alpha = 90;   // the angle MouseMove shows for a cursor straight above
        Klick(10, 8);

        int teil = anzahl - 1;   // the first line's last copy, or the line itself
        Assert.Equal(anzahl, A.File_Data[Datei].CAD_Daten_Count);
        Assert.Equal(x1, G(teil).P1.X, 6);
        Assert.Equal(y1, G(teil).P1.Y, 6);
        Assert.Equal(x2, G(teil).P2.X, 6);
        Assert.Equal(y2, G(teil).P2.Y, 6);
    }
    // A flat selection (one horizontal line, no height) is scaled by its width alone: 10 / 20.
    [Fact]
    public void A_single_horizontal_line_is_scaled_by_its_width()
    {
        Linie(0, 0, 20, 0);
        Werkzeug("btnCADSkalieren");
        frmMaster.Marked_Objects_Count = 1;
        A.Marked_Objects[1] = 1;
        frmMaster.CADValTemp.MarkiertReady = true;

        Klick(0, 0);
        Klick(10, 8);

        Assert.Equal(10.0, G(1).P2.X, 6);
        Assert.Equal(0.0, G(1).P2.Y, 6);
    }

    // A click on the last sixteenth of an arc (clockwise from 90° to 0°, radius 20) finds the arc:
    // its search runs in 16 steps along the arc, the last one to the end point.
    [Fact]
    public void A_click_near_the_end_of_an_arc_marks_the_arc()
    {
        int i = ++A.File_Data[Datei].CAD_Daten_Count;
        A.CAD_Daten[Datei][i].Typ = 5;
        A.CAD_Daten[Datei][i].KreisBogen.Radius = 20;
        A.CAD_Daten[Datei][i].KreisBogen.Startwinkel = Math.PI / 2;
        A.CAD_Daten[Datei][i].KreisBogen.Startpunkt = P(0, 20);
        A.CAD_Daten[Datei][i].KreisBogen.Endpunkt = P(20, 0);

        Assert.True((bool)typeof(frmMaster).GetMethod("SucheZeichnungsteil", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(master, new object[] { i, 0.1, 19.99, 0.7 }));
        Assert.Equal(i, A.Marked_Objects[0]);
    }

    // Trimming and extending: the part to change is clicked at its end that moves, then the part
    // it meets; the clicks take the snap points the drawing records (here the lines' ends).
    [Theory]
    [InlineData("btnTrimmen", 20)]
    [InlineData("btnVerlaengern", 5)]
    public void A_line_is_trimmed_or_extended_to_the_line_clicked_second(string werkzeug, double ende)
    {
        Linie(0, 0, ende, 0);
        Linie(10, -5, 10, 5);
        frmMaster.Fang_Punkte[Datei] = new FANGPUNKT[4];
        PUNKT[] punkte = { P(0, 0), P(ende, 0), P(10, -5), P(10, 5) };
        for (int i = 0; i < 4; i++)
        {
            frmMaster.Fang_Punkte[Datei][i].KP = punkte[i];
            frmMaster.Fang_Punkte[Datei][i].ObjektNummer = i / 2 + 1;
            frmMaster.Fang_Punkte[Datei][i].Visible = true;
        }
        A.File_Data[Datei].FangPunkteNr = 4;
        frmMaster.DurchsuchtePunkte = 0;
        Werkzeug(werkzeug);

        Klick(ende + 0.3, 0.2);
        Klick(9.8, 5.1);

        Assert.Equal(0.0, G(1).P1.X, 6);
        Assert.Equal(10.0, G(1).P2.X, 6);
        Assert.Equal(0.0, G(1).P2.Y, 6);
        Assert.Equal(5.0, G(2).P2.Y, 6);
    }

    // The cursor snaps to a line's end, then to its other end, which comes earlier in the list.
    [Fact]
    public void After_a_snap_an_earlier_snap_point_is_caught_too()
    {
        Linie(0, 0, 20, 0);
        frmMaster.Fang_Punkte[Datei] = new FANGPUNKT[2];
        frmMaster.Fang_Punkte[Datei][0].KP = P(0, 0);
        frmMaster.Fang_Punkte[Datei][1].KP = P(20, 0);
        for (int i = 0; i < 2; i++)
        {
            frmMaster.Fang_Punkte[Datei][i].ObjektNummer = 1;
            frmMaster.Fang_Punkte[Datei][i].Visible = true;
        }
        A.File_Data[Datei].FangPunkteNr = 2;
        frmMaster.DurchsuchtePunkte = 0;
        MethodInfo fangen = typeof(frmMaster).GetMethod("Objekt_fangen", BindingFlags.Instance | BindingFlags.NonPublic);

        Assert.Equal(1, fangen.Invoke(master, new object[] { 19.8, 0.1, 0.5, 0, new PUNKT() }));
        Assert.Equal(1, fangen.Invoke(master, new object[] { 0.2, 0.1, 0.5, 0, new PUNKT() }));
        Assert.Equal(0.0, frmMaster.MouseData.Pos_X, 6);
    }

    // The move tool on one marked part shows the part's group in the part dialog's group list,
    // whose entry 0 is "no group".
    [Fact]
    public void The_move_tool_shows_the_marked_parts_group()
    {
        A.CAD_Planes[Datei][1].CAD_Groups_Count = 2;
        A.CAD_Groups[Datei][1, 1].Name = A.CAD_Groups[Datei][2, 1].Name = "G";
        A.CAD_Daten[Datei][Linie(0, 0, 20, 0)].Technologie.Group = 1;
        foreach (string feld in new[] { "tabpageZeichnungsteilLinie", "expandoCAD1" })
        {
            FieldInfo f = typeof(frmMaster).GetField(feld, BindingFlags.Instance | BindingFlags.NonPublic);
            f.SetValue(master, Activator.CreateInstance(f.FieldType));
        }
        Werkzeug("btnCADVerschieben");
        frmMaster.Marked_Objects_Count = 1;
        A.Marked_Objects[1] = 1;
        master.BearbeitungsFelderAnzeigen();
        Assert.Equal(1, frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex);
    }

    // Clicking the same spot again steps on to the next part there, wrapping round, but only among
    // the active plane's parts: a part of another plane lying under the cursor is never picked.
    [Fact]
    public void Clicking_the_same_spot_again_never_picks_a_part_of_another_plane()
    {
        A.CAD_Daten[Datei][Linie(0, 0, 20, 0)].EbeneNr = 2;
        int teil = Linie(0, 0, 20, 0);
        frmMaster.DurchsuchteZTeile = 0;
        frmMaster.MouseData.Pos_X = 10;
        frmMaster.MouseData.Pos_Y = 0;
        MethodInfo suchen = typeof(frmMaster).GetMethod("ZTeilSuchen", BindingFlags.Instance | BindingFlags.NonPublic);

        Assert.Equal(teil, suchen.Invoke(master, new object[] { false }));
        Assert.Equal(teil, suchen.Invoke(master, new object[] { false }));
    }

    // A horizontal and a vertical dimension: the two points measured and the place of the
    // dimension line, stored as a documentation part of its kind.
    [Theory]
    [InlineData("btnCADBemassungHorizontal", 19, 5, 2, 20, 5)]
    [InlineData("btnCADBemassungVertikal", 20, 12, 5, 5, 15)]
    public void A_dimension_is_placed_by_three_clicks(string werkzeug, int typ, double x1, double y1, double x2, double y2)
    {
        Werkzeug(werkzeug);
        A.StandardBemassFontHeight = 6;

        Klick(5, 5);
        Klick(typ == 19 ? 20 : 5, typ == 19 ? 5 : 15);
        Klick(12, 2);

        CAD_DATEN teil = A.CAD_Daten[Datei][1];
        Assert.Equal(1, A.File_Data[Datei].CAD_Daten_Count);
        Assert.Equal(typ, teil.Typ);
        Assert.True(teil.Dokumentation);
        Assert.Equal(x1, teil.Bemassung.x1, 6);
        Assert.Equal(y1, teil.Bemassung.y1, 6);
        Assert.Equal(x2, teil.Bemassung.x2, 6);
        Assert.Equal(y2, teil.Bemassung.y2, 6);
        Assert.Equal(6.0, teil.GravurText.FontHeight, 6);
    }
    // The corner of two lines rounded (radius 2) or chamfered (a chamfer 2 long) by the selective
    // tools, each line clicked: the lines are hidden and the contour through the corner takes
    // their place.
    [Theory]
    [InlineData("btnAbrundenSelektiv", 5, 8)]
    [InlineData("btnFasenSelektiv", 2, 8.585786)]
    public void The_corner_of_two_clicked_lines_is_rounded_or_chamfered(string werkzeug, int eckteil, double ende)
    {
        Linie(0, 0, 10, 0);
        Linie(10, 0, 10, 10);
        frmMaster.Radius_Abrunden = frmMaster.Laenge_Fasen = 2;
        Werkzeug(werkzeug);

        Klick(5, 0);
        Klick(10, 5);

        Assert.False(A.CAD_Daten[Datei][1].Visible);
        Assert.False(A.CAD_Daten[Datei][2].Visible);
        Assert.Equal(ende, G(4).P2.X, 5);
        Assert.Equal(eckteil, A.CAD_Daten[Datei][5].Typ);
        Assert.Equal(10 - ende, G(6).P1.Y, 5);
    }

    // Two corners rounded one after the other by the contour fillet: the second group
    // takes its own two lines only, and the first corner's hidden lines stay in the first group.
    [Fact]
    public void A_second_rounded_contour_leaves_the_first_corner_in_its_group()
    {
        frmMaster.Radius_Abrunden = 2;
        Werkzeug("btnAbrunden");
        A.Marked_Objects[0] = Linie(0, 0, 10, 0);
        Linie(10, 0, 10, 10);
        Klick(5, 0);
        int erste = A.CAD_Daten[Datei][1].ZugehoerigeFase_Abrunden;
        int linie = A.Marked_Objects[0] = Linie(30, 0, 40, 0);
        Linie(40, 0, 40, 10);
        Klick(35, 0);

        int zweite = A.CAD_Daten[Datei][linie].ZugehoerigeFase_Abrunden;
        Assert.NotEqual(erste, zweite);
        Assert.Equal(erste, A.CAD_Daten[Datei][2].ZugehoerigeFase_Abrunden);
        Assert.Equal(2, A.CAD_Daten[Datei][zweite].BeteiligteObjCount);
    }

    // An arc (centre 0,0, radius 10, clockwise from 90° to 0°) trimmed at its end to a line that
    // crosses it at its start and at 45°: its end point and end angle both go to 45°.
    [Fact]
    public void An_arc_trimmed_at_its_end_ends_at_the_crossing_inside_it()
    {
        double d = 10 / Math.Sqrt(2);
        var bogen = new KREISUNDBOGEN { Radius = 10, Startpunkt = P(0, 10), Endpunkt = P(10, 0), Startwinkel = Math.PI / 2 };
        frmMaster.Schnittpunkt1 = P(0, 10);
        frmMaster.Schnittpunkt2 = P(d, d);

        bogen = Umwandlung.VerkuerzenBogen2SP(bogen, 10, 0);

        Assert.Equal(d, bogen.Endpunkt.X, 6);
        Assert.Equal(d, bogen.Endpunkt.Y, 6);
        Assert.Equal(Math.PI / 4, bogen.Endwinkel, 6);
    }

    // An arc (centre 0,0, clockwise from 300° to 10°) trimmed at its start against the line from
    // (4,6) to (-4,6) inside it: the arc starts at the crossing (-8,6) beyond the line's P2, and
    // P2 is extended to it while P1 stays.
    [Fact]
    public void Trimming_an_arc_extends_the_line_end_that_lies_toward_its_new_start()
    {
        int b = Bogen(0, 0, 5 * Math.PI / 3, Math.PI / 18), l = Linie(4, 6, -4, 6);

        Umwandlung.TrimmenVerlaengern(b, l, 5, -10 * Math.Sin(Math.PI / 3), -4, 6, master);

        Assert.Equal(-8, A.CAD_Daten[Datei][b].KreisBogen.Startpunkt.X, 6);
        Assert.Equal(4, G(l).P1.X, 6);
        Assert.Equal(-8, G(l).P2.X, 6);
    }

    // Two arcs touching at (10,0), both extended at their starts: the first already ends there
    // and stays, the second starts there.
    [Fact]
    public void Extending_touching_arcs_leaves_the_arc_that_already_ends_at_the_point()
    {
        int b1 = Bogen(0, 0, Math.PI / 2, 0), b2 = Bogen(20, 0, Math.PI / 2, 0);

        Umwandlung.VerlaengernZweiTeile(b1, b2, 0, 10, 20, 10, master);

        Assert.Equal(Math.PI / 2, A.CAD_Daten[Datei][b1].KreisBogen.Zentriwinkel, 6);
        Assert.Equal(10, A.CAD_Daten[Datei][b2].KreisBogen.Startpunkt.X, 6);
        Assert.Equal(Math.PI, A.CAD_Daten[Datei][b2].KreisBogen.Startwinkel, 6);
    }

    // A line (0,0)-(20,0) and an arc over the top of the circle round (-5,0) (clockwise from 120° to
    // 60°), whose circle meets the line at (5,0) on it and at (-15,0) beyond P1: the line first
    // (picked at P1) or the arc first (picked at its start), both are extended to (-15,0).
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void A_line_and_an_arc_are_extended_to_the_crossing_beyond_the_line(bool linieZuerst)
    {
        int l = Linie(0, 0, 20, 0), b = Bogen(-5, 0, 2 * Math.PI / 3, Math.PI / 3);
        PUNKT s = A.CAD_Daten[Datei][b].KreisBogen.Startpunkt;

        if (linieZuerst) Umwandlung.VerlaengernZweiTeile(l, b, 0, 0, s.X, s.Y, master);
        else Umwandlung.VerlaengernZweiTeile(b, l, s.X, s.Y, 0, 0, master);

        Assert.Equal(-15, G(l).P1.X, 6);
        Assert.Equal(-15, A.CAD_Daten[Datei][b].KreisBogen.Startpunkt.X, 6);
    }

    // Contour tracing (as the tool runs it, and its newer variant) of a marked line ends without
    // its dongle with the program's message (150, closed here): the line stays in the drawing.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void A_contour_trace_that_fails_leaves_the_marked_line(bool neu)
    {
        int l = Linie(0, 0, 20, 0);
        frmMaster.Marked_Objects_Count = 1;
        A.Marked_Objects[1] = l;
        var zu = new Timer { Interval = 100 };
        zu.Tick += (o, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) f.Close(); };
        zu.Start();
        if (neu) Umwandlung.VerfolgeKontur_neu(master); else Umwandlung.VerfolgeKontur(master);
        zu.Dispose();

        Assert.Equal(2, A.CAD_Daten[Datei][l].Typ);
        Assert.Equal(20, G(l).P2.X, 6);
    }

    // A loaded symbol (here one line 20 long from its insertion point) is placed by two clicks:
    // its insertion point, then the click that inserts it there.
    [Fact]
    public void A_loaded_symbol_is_inserted_at_the_clicked_point()
    {
        Linie(0, 0, 20, 0);
        frmMaster.CAD_Daten_TempSymbol = new CAD_DATEN[] { new CAD_DATEN(), A.CAD_Daten[Datei][1] };
        frmMaster.sk_sy_gr.ScaleX = frmMaster.sk_sy_gr.ScaleY = 1;
        Werkzeug("btnCADSymbolLaden");

        Klick(10, 5);
        Klick(30, 30);

        Assert.Equal(2, A.File_Data[Datei].CAD_Daten_Count);
        Assert.Equal(10.0, G(2).P1.X, 6);
        Assert.Equal(5.0, G(2).P1.Y, 6);
        Assert.Equal(30.0, G(2).P2.X, 6);
    }

    // Two inserted symbols (two lines and their prototype each, after a line of the drawing)
    // marked and saved as one symbol: the file holds their four lines and one
    // prototype naming them by their places in the file, as inserting reads them; the save
    // dissolves the two prototypes, and the list it leaves is shorter than the marked set.
    [Fact]
    public void Marked_symbols_are_saved_as_one_symbol_of_their_parts()
    {
        Linie(0, 30, 5, 30);
        for (int s = 0; s < 2; s++)
        {
            int a = Linie(s * 20, 0, s * 20 + 10, 0), b = Linie(s * 20, 0, s * 20, 10), p = ++A.File_Data[Datei].CAD_Daten_Count;
            A.CAD_Daten[Datei][a].IstSymbol = A.CAD_Daten[Datei][b].IstSymbol = true;
            A.CAD_Daten[Datei][p].Typ = 31;
            A.CAD_Daten[Datei][p].EbeneNr = 1;
            A.CAD_Daten[Datei][p].Symbol.SymbolArray.S = new[] { a, b };
            A.CAD_Daten[Datei][p].Symbol.LastIndex = 1;
        }
        string datei = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "zwei_symbole.sy8");
        master.SaveFileDialog = new SaveFileDialog();
        System.IO.File.Delete(datei);
        string altOrdner = A.Pfade.pSYMBOLEpfad;
        A.Pfade.pSYMBOLEpfad = System.IO.Path.GetTempPath();   // the dialog's folder (else Mono's last one, which may be gone)
        string meldung = null;
        var zeit = new Timer { Interval = 100 };
        zeit.Tick += (o, e) =>   // the file name typed into the save dialog, then its Save button; a message
        {                        // it gives is kept and closed, and then the dialog too
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
            {
                ComboBox name = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text == "noname");
                if (name != null && meldung == null)
                {
                    name.Text = datei;
                    f.BeginInvoke((Action)((Button)f.AcceptButton).PerformClick);
                }
                else if (f.GetType().Name == "MessageBoxForm")
                {
                    meldung = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                    f.Close();
                }
                else if (meldung != null)
                    f.Close();
            }
        };
        Werkzeug("btnCADSymbolSpeichern");
        frmMaster.Marked_Objects_Count = 6;   // as the box marks them: the parts, then their prototype
        for (int i = 1; i <= 6; i++) A.Marked_Objects[i] = i + 1;
        frmMaster.CADValTemp.MarkiertReady = true;

        zeit.Start();
        Klick(0, 0);
        zeit.Dispose();
        A.Pfade.pSYMBOLEpfad = altOrdner;
        Assert.Null(meldung);

        int anzahl = 0;
        var teile = new CAD_DATEN[1];
        var groesse = new SKALIEREN_SYMBOL_GROESSE();
        Assert.True(MISC.FileImportExport.LoadSymbol(datei, ref anzahl, ref teile, ref groesse, 1));
        Assert.Equal(5, anzahl);
        Assert.Equal(4, Array.FindAll(teile, t => t.Typ == 2).Length);
        Assert.Equal(new[] { 1, 2, 3, 4 }, teile[5].Symbol.SymbolArray.S);
        System.IO.File.Delete(datei);
    }

    // A drawing file (well-formed XML, but DRAWING where a symbol has SYMBOL) is no symbol: the
    // load refuses it, and the load button says so.
    [Fact]
    public void A_drawing_file_is_not_loaded_as_a_symbol()
    {
        string datei = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "zeichnung_als_symbol.sy8");
        System.IO.File.WriteAllText(datei, "<?xml version=\"1.0\"?>\n<!--TestVersion-->\n<Drawing></Drawing>\n");
        int anzahl = 0;
        var teile = new CAD_DATEN[1];
        var groesse = new SKALIEREN_SYMBOL_GROESSE();
        Assert.False(MISC.FileImportExport.LoadSymbol(datei, ref anzahl, ref teile, ref groesse, 1));
        System.IO.File.Delete(datei);
    }

    // The PCB outline button (PCB.CreatePCBOutlines): a closed polyline in the target group is
    // taken in with all its sides, so the contour closes and its four sides stay as lines.
    [Fact]
    public void A_closed_polyline_in_the_PCB_target_group_becomes_its_four_sides()
    {
        A.GruppePCB[Datei] = new GRUPPEPCB[8];
        A.GruppePCB[Datei][0].GruppenNr = 1;
        A.CAD_Planes_Count[Datei] = 1;
        A.CAD_Planes[Datei][1].CAD_Groups_Count = 1;
        int i = ++A.File_Data[Datei].CAD_Daten_Count;
        A.CAD_Daten[Datei][i].Typ = 6;
        A.CAD_Daten[Datei][i].EbeneNr = 1;
        A.CAD_Daten[Datei][i].Technologie.Group = 1;
        A.CAD_Daten[Datei][i].Polygon.LastIndex = 4;
        A.CAD_Daten[Datei][i].Polygon.Points.P = new[] { P(0, 0), P(10, 0), P(10, 10), P(0, 10), P(0, 0) };

        PCB.CreatePCBOutlines(Datei, master);

        Assert.Equal(4, A.File_Data[Datei].CAD_Daten_Count);
        Assert.Equal(40, Enumerable.Range(1, 4).Where(k => A.CAD_Daten[Datei][k].Typ == 2).Sum(k => G(k).L), 6);
    }

    // Step-through in the tree dialog: its start hides every part, the first "next" shows the
    // first part of the plane, and "previous" from there the last part of its group.
    [Fact]
    public void Step_through_shows_one_part_after_the_other()
    {
        for (int y = 0; y < 3; y++) A.CAD_Daten[Datei][Linie(0, y, 10, y)].Technologie.Group = 1;
        frmTree baum = frmMaster.DialogBaum;
        typeof(frmTree).GetField("myMaster", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(baum, master);
        baum.btnUnsichtbarAuswahlSelektivEin = new ToolStripButton();
        foreach (FieldInfo f in typeof(frmMaster).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))   // the part's data panel
            if (f.GetValue(master) == null && f.FieldType.Assembly == typeof(Control).Assembly && f.FieldType.GetConstructor(Type.EmptyTypes) != null)
                f.SetValue(master, Activator.CreateInstance(f.FieldType));
        int[] Sichtbar() => Enumerable.Range(1, 3).Where(i => A.CAD_Daten[Datei][i].Visible).ToArray();
        foreach (var schritt in new[] { Tuple.Create("btnUnsichtbarAuswahlSelektivEin_Click", new int[0]),
            Tuple.Create("btnNaechstesZTeil_Click", new[] { 1 }), Tuple.Create("btnVorigesZTeil_Click", new[] { 3 }) })
        {
            typeof(frmTree).GetMethod(schritt.Item1, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(baum, new object[] { null, EventArgs.Empty });
            Assert.Equal(schritt.Item2, Sichtbar());
        }
    }

    // The horizontal mirror boxes beside the line and finds nothing (OpenGLPanel_MouseUp): the
    // next click starts a new box.
    [Fact]
    public void After_an_empty_box_the_mirror_tool_boxes_again()
    {
        Linie(0, 0, 20, 0);
        Werkzeug("btnSpiegelnHoriz");
        Klick(30, 30);
        frmMaster.OPGL_Panel_X_max_EXT = frmMaster.OPGL_Panel_Y_max_EXT = 40;   // as MouseMove stretches it
        Klick(40, 40);
        typeof(frmMaster).GetMethod("OpenGLPanel_MouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(master, new object[] { master.OpenGLPanel, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        Klick(-5, -5);
        bool neueBox = frmMaster.OPGL_MouseBoxP1;
        frmMaster.OPGL_MouseBoxP1 = false;
        Assert.True(neueBox);
    }
}
