using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DAT;
using nccad;
using STRUDAT.Strukturen;
using Xunit;

public class MainWindowTests
{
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

    // The simulation tab's 3D button (issue 26): the window opens (its autoscaling resizes it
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

    // The NC editor's tool strip (issue 26), which the demo mode disables: its save button saves
    // the current file as the main tool bar's does, for an NC program the editor's text into it.
    // The window is its designer code alone, so the strip's buttons are joined as in the program.
    [Fact]
    public void The_NC_editor_strip_saves_the_program_into_its_file()
    {
        int altFileNr = A.FileNr;
        string datei = Path.GetTempFileName();
        var master = (frmMaster)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(frmMaster));
        typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(master, null);
        typeof(frmMaster).GetMethod("InitializeComponent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(master, null);
        try
        {
            A.FileNr = 1;
            A.File_Data[1] = new FILE_DATA();
            A.File_Data[1].Betriebsmode = 7;   // a new NC milling program
            A.File_Data[1].PathFileName = datei;
            master.rtbSIMULATIONNCData.Text = "G90\nG00 X14 Y19 Z5\nG01 Z-1 F100\nG01 X36 Y29\nM30\n";
            var tosNC = (ToolStrip)typeof(frmMaster).GetField("tosNC", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(master);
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
