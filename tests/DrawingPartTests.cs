using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DAT;
using nccad;
using STRUDAT.Strukturen;
using Xunit;

// The drawing tree and the drawing part dialog of the main window: the part counters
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

    // A part moved down the tree into the next group goes in first: the group's parts (order
    // 1, 2, 3) each move one place back first, to 2, 3, 4.
    [Fact]
    public void Making_room_at_the_front_of_a_group_moves_each_part_one_place_back()
    {
        for (int i = 1; i <= 3; i++)
        {
            Teil(2, 1);
            A.CAD_Daten[Datei][i].Technologie.InterGroupOrderNr = i;
        }
        var alt = frmMaster.myTreeFunk;
        try
        {
            frmMaster.myTreeFunk = new TreeFunktionen(null);
            ((frmMaster)FormatterServices.GetUninitializedObject(typeof(frmMaster))).Gruppenelemente_alle_InterGroupOrderNr_um_eins_erhoehen(null, 1, Datei);
        }
        finally { frmMaster.myTreeFunk = alt; }
        for (int i = 1; i <= 3; i++)
            Assert.Equal(i + 1, A.CAD_Daten[Datei][i].Technologie.InterGroupOrderNr);
    }

    // The last click of a drawing tool stores the part (CADObjektSave(-1)): in a milling drawing it
    // takes the technology editor's values, is checked (Definiert) and numbered in the tree's
    // production order, all of which the NC generation machines by. A value typed into the editor
    // while the part is drawn (CADObjektSave(0)) stores nothing.
    [Fact]
    public void A_drawn_line_is_stored_with_the_editors_technology_ready_for_the_NC_generation()
    {
        A.File_Data[Datei].Betriebsmode = 1;
        A.CAD_Groups[Datei] = new CAD_GROUPS[4, 7];
        A.CAD_Planes[Datei] = new CAD_PLANES[7];
        A.CAD_Daten_Undo[Datei] = new CAD_DATEN[20, A.Undo_Depth_Possible + 1];
        A.ObjektNr_Undo[Datei] = new int[A.Undo_Depth_Possible + 1];
        Teil(4, 1);   // a circle drawn before, in the same group
        A.CAD_Daten[Datei][1].Technologie.InterGroupOrderNr = 1;
        var master = (frmMaster)FormatterServices.GetUninitializedObject(typeof(frmMaster));
        foreach (FieldInfo f in typeof(frmMaster).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            if (f.FieldType == typeof(ToolStripButton))
                f.SetValue(master, new ToolStripButton());
        master.OpenGLPanel = new OpenGLSharp.SceneGraph.OpenGLPanel();
        frmTree baum = (frmTree)FormatterServices.GetUninitializedObject(typeof(frmTree));
        baum.treeCADObjekte = new TreeView();
        var alt = new object[] { frmMaster.DialogBaum, frmMaster.DialogZeichnungsteil, frmMaster.DialogTechnologie, frmMaster.myTreeFunk };
        try
        {
            frmMaster.DialogBaum = baum;
            frmMaster.DialogZeichnungsteil = new frmZeichnungsteil(master);
            frmMaster.DialogTechnologie = new frmTechnologiedateneditor_erw(master);
            frmMaster.myTreeFunk = new TreeFunktionen(master);
            frmMaster.Zeichnungsteil_geladen_f_Bearbeitung = 0;
            frmMaster.Gruppe_aktiv = 1;
            frmTechnologiedateneditor_erw ed = frmMaster.DialogTechnologie;
            for (int i = 0; i < 8; i++)   // the relay boxes, taken from the editor at the start
            {
                frmMaster.cboRelaisVor[i] = frmMaster.cboRelaisVor[i] ?? new CheckBox();
                frmMaster.cboRelaisNach[i] = frmMaster.cboRelaisNach[i] ?? new CheckBox();
                frmMaster.cboDosRelVor[i] = frmMaster.cboDosRelVor[i] ?? new CheckBox();
            }
            ed.cboBearbeitungseinheit.Items.Add("1");   // the machining units, listed at the start
            ed.cboBearbeitungseinheit.SelectedIndex = 0;
            ed.txtToolDurchmesser.Text = "2";
            ed.txtToolTiefe.Text = "1";
            ed.txtToolZustellung.Text = "0.5";
            ed.txtToolVorschub.Text = "300";
            A.CAD_Daten[Datei][0].Typ = 2;
            A.CAD_Daten[Datei][0].Gerade.P2.X = 10;

            Assert.False(master.CADObjektSave(0));
            Assert.Equal(1, A.File_Data[Datei].CAD_Daten_Count);

            Assert.True(master.CADObjektSave(-1));
            TECHNOLOGIE t = A.CAD_Daten[Datei][2].Technologie;
            Assert.Equal(2, A.File_Data[Datei].CAD_Daten_Count);
            Assert.Equal(2.0, t.Werkzeugdurchmesser, 6);
            Assert.Equal(1.0, t.Tiefe, 6);
            Assert.Equal(300.0, t.Vorschub, 3);
            Assert.True(t.Definiert);
            Assert.Equal(1, t.Group);
            Assert.Equal(2, t.NR_Fertigung);   // after the circle, as the tree shows them
            Assert.Equal(1, A.CAD_Daten[Datei][1].Technologie.NR_Fertigung);

            // Loaded for editing and changed, the line keeps its own technology (the editor's
            // fields change it one by one, through slot 0): the editor's feed is not taken over.
            frmMaster.Zeichnungsteil_geladen_f_Bearbeitung = 2;
            A.CAD_Daten[Datei][0] = A.CAD_Daten[Datei][2];
            A.CAD_Daten[Datei][0].Gerade.P2.X = 20;
            ed.txtToolVorschub.Text = "999";
            Assert.True(master.CADObjektSave(0));
            Assert.Equal(2, A.File_Data[Datei].CAD_Daten_Count);
            Assert.Equal(20.0, A.CAD_Daten[Datei][2].Gerade.P2.X, 6);
            Assert.Equal(300.0, A.CAD_Daten[Datei][2].Technologie.Vorschub, 3);

            // A body the STL tool reads in (the print start's load, mode 12) is stored as an STL
            // part with its triangles: the print assistant's size page and Apply read it there.
            A.File_Data[Datei].Betriebsmode = 12;
            frmMaster.Zeichnungsteil_geladen_f_Bearbeitung = 0;
            A.CAD_Daten[Datei][0] = new CAD_DATEN();
            A.CAD_Daten[Datei][0].STL.Endindex = 12;
            master.btnCADSTL.Checked = true;
            Assert.True(master.CADObjektSave(-1));
            Assert.Equal(101, A.CAD_Daten[Datei][3].Typ);
            Assert.Equal(12, A.CAD_Daten[Datei][3].STL.Endindex);
        }
        finally
        {
            frmMaster.DialogBaum = (frmTree)alt[0];
            frmMaster.DialogZeichnungsteil = (frmZeichnungsteil)alt[1];
            frmMaster.DialogTechnologie = (frmTechnologiedateneditor_erw)alt[2];
            frmMaster.myTreeFunk = (TreeFunktionen)alt[3];
        }
    }

    // The first click of a rectangle (as of a slot or a point), of an ellipse (its centre) and of
    // an engraving text goes where the preview (OPGL_TempObjektZeichnen) reads that point back,
    // "X,Y" from the drawing origin: the part dialog's first row, the text dialog's first
    // position, so that the clicked parts are not stored at 0,0.
    [Fact]
    public void The_first_click_of_a_rectangle_an_ellipse_or_a_text_goes_where_the_preview_reads_it()
    {
        A.File_Data[Datei].Betriebsmode = 1;
        A.CAD_Daten[Datei][0].Typ = 3;   // as the tool's button sets it
        var master = (frmMaster)FormatterServices.GetUninitializedObject(typeof(frmMaster));
        foreach (FieldInfo f in typeof(frmMaster).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            if (f.FieldType == typeof(ToolStripButton))
                f.SetValue(master, new ToolStripButton());
        master.OpenGLPanel = new OpenGLSharp.SceneGraph.OpenGLPanel();
        MethodInfo klick = typeof(frmMaster).GetMethod("ZeichenpunktSetzen", BindingFlags.Instance | BindingFlags.NonPublic);
        var alt = new object[] { frmMaster.DialogZeichnungsteil, frmMaster.GravurDialog };
        try
        {
            frmMaster.DialogZeichnungsteil = new frmZeichnungsteil(master);
            frmMaster.GravurDialog = new frmGravurtext(master);
            frmMaster.ZeichBezugX = 1;
            frmMaster.MouseData.Pos_X = 11;
            frmMaster.MouseData.Pos_Y = 22;
            foreach (ToolStripButton werkzeug in new[] { master.btnCADRechteck2P, master.btnCADEllipse, master.btnCADGravurtext })
            {
                master.btnCADRechteck2P.Checked = werkzeug == master.btnCADRechteck2P;
                master.btnCADEllipse.Checked = werkzeug == master.btnCADEllipse;
                master.btnCADGravurtext.Checked = werkzeug == master.btnCADGravurtext;
                frmMaster.CADValTemp = new ARBEITSWERTE_CAD();
                frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text = "X,Y";   // as the tool's button sets it
                klick.Invoke(master, null);
                Assert.True(frmMaster.CADValTemp.P1Ready || frmMaster.CADValTemp.MReady);
                if (werkzeug != master.btnCADGravurtext)
                    Assert.Equal("10.000,22.000", frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text);
            }
            Assert.Equal("10.000,22.000", frmMaster.GravurDialog.txtPosition1.Text);
        }
        finally
        {
            frmMaster.CADValTemp = new ARBEITSWERTE_CAD();
            frmMaster.DialogZeichnungsteil = (frmZeichnungsteil)alt[0];
            frmMaster.GravurDialog = (frmGravurtext)alt[1];
        }
    }

    // A first corner typed again while a text frame is drawn around its centre (reference point 5)
    // is the frame's corner; the opposite corner is mirrored at the centre.
    [Fact]
    public void A_corrected_first_corner_of_a_text_frame_around_its_centre_is_kept()
    {
        var master = (frmMaster)FormatterServices.GetUninitializedObject(typeof(frmMaster));
        master.OpenGLPanel = new OpenGLSharp.SceneGraph.OpenGLPanel();
        var alt = frmMaster.DialogZeichnungsteil;
        try
        {
            frmMaster.DialogZeichnungsteil = new frmZeichnungsteil(master);
            frmMaster.Zeichnungsteil_geladen_f_Bearbeitung = 0;
            frmMaster.CADValTemp = new ARBEITSWERTE_CAD { P1Ready = true, P2Ready = true, MReady = true };
            A.CAD_Daten[Datei][0].Rechteck.P2.X = 20;
            A.CAD_Daten[Datei][0].Rechteck.Mittelpunkt.X = A.CAD_Daten[Datei][0].Rechteck.Mittelpunkt.Y = 10;
            var dlg = new frmGravurtext(master);
            dlg.rbtnBezugspunkt5.Checked = true;
            dlg.txtPosition1.Text = "4,16";
            typeof(frmGravurtext).GetMethod("txtPosition1_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { null, EventArgs.Empty });
            Assert.Equal(4.0, A.CAD_Daten[Datei][0].Rechteck.P1.X, 6);
            Assert.Equal(16.0, A.CAD_Daten[Datei][0].Rechteck.P1.Y, 6);
            Assert.Equal("16.000,4.000", dlg.txtPosition2.Text);
        }
        finally
        {
            frmMaster.CADValTemp = new ARBEITSWERTE_CAD();
            frmMaster.DialogZeichnungsteil = alt;
        }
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
