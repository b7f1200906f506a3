using System;
using System.IO;
using System.Reflection;
using DAT;
using STRUDAT.Strukturen;
using Xunit;
using nccad;

// The dialogs the main window opens, driven through their own methods (issue 16).
public class DialogTests : IDisposable
{
    readonly string ordner = Path.Combine(Path.GetTempPath(), "dialogtests_" + Guid.NewGuid().ToString("N"));
    readonly int altFileNr = A.FileNr;
    readonly string altIni = A.IniPathFileName;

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
        try { Directory.Delete(ordner, true); } catch (IOException) { }
    }

    static frmTechnologiedateneditor_erw Editor(int bearbeitung, int korrektur)
    {
        var ed = new frmTechnologiedateneditor_erw(null);
        ed.cboBearbeitung.Items.AddRange(new object[] { "0", "1", "2", "3", "4" });
        ed.cboBahnkorrektur.Items.AddRange(new object[] { "0", "1" });
        ed.cboBearbeitung.SelectedIndex = bearbeitung;
        ed.cboBahnkorrektur.SelectedIndex = korrektur;
        return ed;
    }

    [Fact]
    public void A_turned_line_gets_the_machining_and_correction_the_editor_shows()
    {
        A.CAD_Daten[1][1].Typ = 2;
        Editor(1, 1).Bearbeitung_Drehen_speichern(1);
        Assert.Equal(12, A.CAD_Daten[1][1].Technologie.BearbeitungsTyp);   // inner facing
        Assert.Equal(6, A.CAD_Daten[1][1].Technologie.Bahnkorrektur);
    }

    // The grooves (list entries 2..4) exist only for a workpiece with an inner diameter; without
    // one the stored kind stays as it was.
    [Theory]
    [InlineData(5.0, 2, 11)]
    [InlineData(5.0, 3, 16)]
    [InlineData(5.0, 4, 17)]
    [InlineData(0.0, 3, 99)]
    public void Grooves_need_an_inner_diameter(double di, int eintrag, int erwartet)
    {
        A.Werkstueckabmessungen[1].Di = di;
        A.CAD_Daten[1][1].Typ = 2;
        A.CAD_Daten[1][1].Technologie.BearbeitungsTyp = 99;
        Editor(eintrag, 0).Bearbeitung_Drehen_speichern(1);
        Assert.Equal(erwartet, A.CAD_Daten[1][1].Technologie.BearbeitungsTyp);
    }

    [Fact]
    public void A_milling_tool_saved_in_the_tool_table_is_read_back_from_the_settings()
    {
        A.IniPathFileName = Path.Combine(ordner, "werkzeuge.ini");
        var dlg = new frmToolMill();
        var felder = typeof(frmToolMill);
        var durchmesser = (System.Windows.Forms.TextBox[])felder.GetField("Durchmesser", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
        var laenge = (System.Windows.Forms.TextBox[])felder.GetField("Laenge", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
        var name = (System.Windows.Forms.TextBox[])felder.GetField("WerkzeugName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
        for (int i = 0; i < 20; i++) { durchmesser[i].Text = "1"; laenge[i].Text = "10"; name[i].Text = "T" + i; }
        durchmesser[0].Text = "6";
        laenge[0].Text = "42.5";
        name[0].Text = "Fraeser 6";
        felder.GetMethod("btnSpeichern_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, EventArgs.Empty });

        A.ToolsPos[1].Size = 0; A.ToolsPos[1].Length = 0; A.ToolsPos[1].Name = "";
        new MISC.FileImportExport().LoadPrivateIniFile();
        Assert.Equal(3.0, A.ToolsPos[1].Size, 6);      // the table shows the diameter, the tool keeps the radius
        Assert.Equal(42.5, A.ToolsPos[1].Length, 6);
        Assert.Equal("Fraeser 6", A.ToolsPos[1].Name);
    }

    [Fact]
    public void An_engraving_text_goes_into_the_drawing_with_its_alignment_and_counter()
    {
        var master = (frmMaster)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(frmMaster));
        master.OpenGLPanel = new OpenGLSharp.SceneGraph.OpenGLPanel();
        A.TextEditMode = 0;
        frmMaster.CADValTemp.P1Ready = true;
        frmMaster.CADValTemp.P2Ready = true;
        A.CAD_Daten[1][0].Rechteck.Laenge = 40;
        A.CAD_Daten[1][0].Rechteck.Breite = 10;
        var dlg = new frmGravurtext(master);
        dlg.rtbTTFont.Text = "Nr */7/*";
        dlg.tbxStartzahl.Text = "7";
        dlg.tbxSchrittweite.Text = "2";
        ((System.Windows.Forms.ToolStripButton)typeof(frmGravurtext).GetField("tosbtnFussbuendig", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg)).Checked = true;
        dlg.Gravur_Berechnen();

        KOSYTEXT t = A.CAD_Daten[1][0].GravurText;
        Assert.Contains("Nr */7/*", CM_M.CAM.ConvertToText(t.Text));
        Assert.Equal(1, (int)t.TextAlign);                       // bottom-aligned
        Assert.True(t.GravurtextMitZaehler);
        Assert.Equal(7, t.Startzahl);
        Assert.Equal(2, t.Schrittweite);
    }
}
