using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DAT;
using nccad;
using Xunit;

/// <summary>
/// A start of the program with a /touch= option in an application domain of its own (the start
/// loads the settings and the machine into the program's static state): the values Program.Main
/// sets before its window, then the window. Each modal dialog is answered as a user answers it
/// at a first start without a licence (the notice with Yes, the licence dialog with its demo
/// button, the machine choice and every message with Cancel) and noted: its type, for a message
/// its text.
/// </summary>
public class TouchStart : MarshalByRefObject
{
    readonly List<string> dialoge = new List<string>();

    void Vorbereiten(string touch)
    {
        A.NCCADVERSION = 1;
        var v = Environment.OSVersion.Version;
        A.OSversion = new[] { v.Major, v.Minor, v.Build, v.Revision, v.MajorRevision, v.MinorRevision };
        A.KommandoZeilenArgumente = new[] { "CadCam.exe", touch };
        A.EwigUpdate = MISC.Lizenzierung.PruefeWertAusReg();
        Program.VerwendungsSchluesselAuswerten();
        MISC.MiscUtils.Set_Softwareversion();
        A.rtbTemp = new RichTextBox();
        MISC.FileImportExport.SetzeDefaultInCustomSettings();
        A.CustSet.TouchScreenMode = MISC.SetupHelper.CheckCmdLineTouchScreen(A.CustSet.TouchScreenMode);
        ITEMS.InitItems();
        var text = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm")
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        var t = new Timer { Interval = 200 };
        t.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                dialoge.Add(text.DeclaringType.IsInstanceOfType(f) ? "Meldung " + text.GetValue(f) : f.GetType().Name);
                f.DialogResult = f is frmMB_HMI_StartUpNotice ? DialogResult.Yes
                               : f is MISC.frmLizenz ? DialogResult.Ignore : DialogResult.Cancel;
            }
        };
        t.Start();
    }

    /// <summary>Touch mode 666: the main window as Program.Main makes it, then shown as
    /// Application.Run shows it. Gives whether the constructor left it unshown, then the dialogs.</summary>
    public string[] Hauptfenster666()
    {
        Vorbereiten("/touch=666");
        using (var hauptfenster = new frmMaster())
        {
            bool gebaut = !hauptfenster.Created && frmMaster.myTouchScreen_StartUp.Visible;
            dialoge.Add("gebaut " + gebaut);
            hauptfenster.Show();
            return Beenden();
        }
    }

    /// <summary>Touch mode 25536: the HMI panel as Program.Main runs it, then a program read and
    /// started on it. Gives the dialogs, the demo flag and the panel's program time.</summary>
    public string[] Hmi25536(string programm)
    {
        Vorbereiten("/touch=25536");
        using (var hmi = new frmMB_HMI())
        {
            hmi.Show();
            hmi.ProgrammLaden(programm);
            hmi.ProgrammStarten();
            Application.DoEvents();
            dialoge.Add("Demo " + A.DemoVersion + ", Zeit " + A.MB_HMI_Status.aktProgrammZeit.Ticks);
            return Beenden();
        }
    }

    // The windows are disposed here: left to the domain's unloading, their finalizers dispose
    // controls whose fonts are already gone.
    string[] Beenden()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        A.rtbTemp.Dispose();
        return dialoge.ToArray();
    }
}

// The touch-screen starts (issue 31), each in a domain of its own; the settings folder the start
// makes at its first start is removed again.
public class TouchStartTests : IDisposable
{
    readonly string einstellungen = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "nccad", "nccad8");
    readonly bool hatteEinstellungen;
    readonly AppDomain domain = AppDomain.CreateDomain("touchstart", null, AppDomain.CurrentDomain.SetupInformation);
    readonly TouchStart start;

    public TouchStartTests()
    {
        hatteEinstellungen = Directory.Exists(einstellungen);
        start = (TouchStart)domain.CreateInstanceAndUnwrap(typeof(TouchStart).Assembly.FullName, typeof(TouchStart).FullName);
    }

    public void Dispose()
    {
        AppDomain.Unload(domain);
        if (!hatteEinstellungen && Directory.Exists(einstellungen)) Directory.Delete(einstellungen, true);
    }

    // The constructor showed the window for the start-up dialog of mode 666, so its Load ran
    // before the machine buttons were set: after the demo button the program ended. Now the
    // window is shown once it is built; its start checks the licence, stays in the demo version
    // and refuses the manual control there, from which the touch screen would open.
    [Fact]
    public void Touch_mode_666_builds_the_main_window_before_its_start_which_checks_the_licence()
    {
        string[] dialoge = start.Hauptfenster666();

        Assert.Equal("gebaut True", dialoge.First(d => d.StartsWith("gebaut")));
        var danach = dialoge.SkipWhile(d => !d.StartsWith("gebaut")).ToList();
        Assert.Equal("frmLizenz", danach[1]);
        Assert.Equal("Meldung WH241", danach.Last());
    }

    // The HMI start took no licence check. Now it checks the licence as the main window does:
    // without one the licence dialog, then the demo version, where Start refuses the machine
    // (WH241) and the program does not run.
    [Fact]
    public void Touch_mode_25536_checks_the_licence_and_refuses_the_machine_in_the_demo_version()
    {
        string programm = Path.Combine(Path.GetTempPath(), "hmi" + Guid.NewGuid().ToString("N") + ".nc");
        File.WriteAllText(programm, "G90\nG00 X10 Y10\n");
        string[] dialoge;
        try { dialoge = start.Hmi25536(programm); }
        finally { File.Delete(programm); }

        Assert.Contains("frmLizenz", dialoge);
        Assert.Equal(new[] { "Meldung WH241", "Demo True, Zeit 0" }, dialoge.Skip(dialoge.Length - 2));
    }
}
