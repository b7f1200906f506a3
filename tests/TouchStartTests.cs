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
    readonly Timer antworten = new Timer { Interval = 200 };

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
        antworten.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                dialoge.Add(text.DeclaringType.IsInstanceOfType(f) ? "Meldung " + text.GetValue(f) : f.GetType().Name);
                f.DialogResult = f is frmMB_HMI_StartUpNotice ? DialogResult.Yes
                               : f is MISC.frmLizenz ? DialogResult.Ignore : DialogResult.Cancel;
            }
        };
        antworten.Start();
    }

    /// <summary>Touch mode 666: the main window as Program.Main makes it, then shown as
    /// Application.Run shows it. Behind its demo check the manual control as InitHandSteuerung
    /// shows it, on the simulated controller linked as the machine tests link it; in its loop the
    /// touch screen is left for the manual control (Ctrl+Shift+S), which Escape ends. Gives whether
    /// the constructor left the window unshown, the dialogs, the windows in the loop and after it.</summary>
    public string[] Hauptfenster666()
    {
        Vorbereiten("/touch=666");
        using (var hauptfenster = new frmMaster())
        {
            bool gebaut = !hauptfenster.Created && frmMaster.myTouchScreen_StartUp.Visible;
            dialoge.Add("gebaut " + gebaut);
            hauptfenster.Show();
            antworten.Stop();                   // the manual control's dialog is not answered

            // The fixture makes a manual control of its own: the main window's is kept. A loop
            // that Escape does not end is ended through Quit instead of hanging the run.
            var handsteuerung = frmMaster.myHandSteuerung;
            var hsf = frmMaster.myHSF;
            using (new MachineFixture())
            using (new System.Threading.Timer(_ => A.Quit = true, null, 120000, System.Threading.Timeout.Infinite))
            {
                frmMaster.myHandSteuerung = handsteuerung;
                frmMaster.myHSF = hsf;
                var verlassen = new Timer { Interval = 200 };
                verlassen.Tick += (s, e) =>
                {
                    if (!A.KosySchleifeAktiv) return;
                    verlassen.Stop();
                    dialoge.Add("Schleife: Start " + frmMaster.myTouchScreen_StartUp.Visible + ", Touch " + frmMaster.myTouchScreen.Visible + ", Hand " + handsteuerung.Visible + ", Haupt " + hauptfenster.Visible);
                    frmMaster.myTouchScreen.HandleEingabe(new KeyEventArgs(Keys.S | Keys.Control | Keys.Shift));
                    hsf.HandleEingabe(new KeyEventArgs(Keys.Escape));
                };
                verlassen.Start();
                // Xvfb has no window manager, whose activation Mono turns into Activated: once
                // shown, the window is activated as that message activates it.
                EventHandler aktivieren = null;
                aktivieren = (s, e) =>
                {
                    handsteuerung.Shown -= aktivieren;
                    typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(handsteuerung, new object[] { EventArgs.Empty });
                };
                handsteuerung.Shown += aktivieren;
                handsteuerung.ShowDialog(hauptfenster);
                // With the line's own thread (the default) the hidden dialog has ended, and the
                // loop comes from its worker: messages are pumped as Application.Run pumps them.
                // Then until the loop has ended and closed the touch screen.
                for (var bis = DateTime.Now.AddSeconds(60); (verlassen.Enabled || A.KosySchleifeAktiv
                    || !frmMaster.myTouchScreen.IsDisposed) && DateTime.Now < bis; ) Application.DoEvents();
                dialoge.Add("danach: Schleife " + A.KosySchleifeAktiv + ", Handsteuerung " + A.HandsteuerungAn + ", Touch geschlossen " + frmMaster.myTouchScreen.IsDisposed);
            }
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

// The touch-screen starts, each in a domain of its own; the settings folder the start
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

    // The window for the start-up dialog of mode 666 is shown once it is built, so that its Load
    // runs after the machine buttons are set (before them, the demo button would end the program);
    // its start checks the licence, stays in the demo version and refuses the manual control
    // there (WH241). Behind that check, the manual control's first activation closes the start-up
    // window and shows the touch screen over the main window (closed later, the start-up window
    // would stay: Mono ignores Close for a window the modal manual control disabled); its loop
    // runs (its worker does not marshal it onto the manual control, whose window goes with its
    // hidden dialog) and ends when the touch screen is left and Escape pressed.
    [Fact]
    public void Touch_mode_666_checks_the_licence_and_behind_it_the_manual_control_opens_and_leaves_the_touch_screen()
    {
        string[] dialoge = start.Hauptfenster666();

        Assert.Equal("gebaut True", dialoge.First(d => d.StartsWith("gebaut")));
        var danach = dialoge.SkipWhile(d => !d.StartsWith("gebaut")).ToList();
        Assert.Equal("frmLizenz", danach[1]);
        Assert.Equal("Meldung WH241 | Schleife: Start False, Touch True, Hand False, Haupt True | danach: Schleife False, Handsteuerung False, Touch geschlossen True",
            string.Join(" | ", danach.Skip(danach.Count - 3)));
    }

    // The HMI start checks the licence as the main window does:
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
