using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DAT;
using INTERPRETER;
using nccad;
using Xunit;

// The machine jobs of the program as its windows start them: the manual control (frmHandsteuerung
// and HSF, joined to frmMaster's OutCOM, Move_Kosy and interpreter as frmMaster joins them), the
// output tab's start, the scan assistant's scan and a remote job over TCP, against the simulated
// controller (stubs/controller, -t 0: no motion time), which logs each move as "move ... X
// from->to" and each relay word as "relays on: ..." (-v). Machine: 0.01 mm per step on X, Y, Z,
// 400 mm travel, a rotary table C of 0.05° per step; work zero X 50, Y 50 and 100 mm down; the
// probe and the tool-length sensor switch 120 mm down (-s).
public sealed class MachineFixture : IDisposable
{
    public const int Port = 49, Sensor = 12000;
    readonly Process sim;
    readonly List<string> log = new List<string>();
    public readonly HSF Hsf;

    public MachineFixture()
    {
        string bin = Path.GetDirectoryName(typeof(frmMaster).Assembly.Location);
        string exe = Path.Combine(bin, "simcontroller");
        if (!File.Exists(exe)) exe = Path.Combine(bin, "..", "..", "bin", "simcontroller");
        var psi = new ProcessStartInfo(exe, "-p " + Port + " -t 0 -v -s " + Sensor + " -d " + Environment.CurrentDirectory)
        { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
        sim = Process.Start(psi);
        sim.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (log) log.Add(e.Data); };
        sim.BeginErrorReadLine();
        sim.StandardOutput.ReadLine();          // "COM49 /dev/pts/N 38400": the line is there

        A.MitZAchse = true;
        A.AchsFaktorX = A.AchsFaktorY = A.AchsFaktorZ = 0.01;
        A.StepsMaxX = A.StepsMaxY = A.StepsMaxZ = 40000;
        A.PosMaxX = A.PosMaxY = A.PosMaxZ = 400.0;
        A.AchsFaktorC = 0.05;
        A.StepsMaxC = 1048575;
        A.BremsFaktor = A.BremsXFaktor = A.BremsYFaktor = A.BremsZFaktor = A.BremsUFaktor = A.BremsCFaktor = 100;
        A.VG00Max1Achs = A.VG00Max2Achs = A.VG00Max3Achs = A.VG00Max4Achs = 2000;
        A.VG01Max1Achs = A.VG01Max2Achs = A.VG01Max3Achs = A.VG01Max4Achs = 2000;
        A.LowSpeed = 1000;
        A.KosyRampeStart = 1000;
        A.MaxFreq = 400000;
        A.DevFlagKommRevised = true;
        // The simulator starts at 0 on every axis; earlier tests leave other positions in A.
        A.StepsIstX = A.StepsIstY = A.StepsIstZ = A.StepsIstC = 0;
        A.PosIstX = A.PosIstY = A.PosIstZ = A.PosIstC = 0;
        A.CustSet.DevFlag |= 1;                 // the window does not hold the mouse
        // A run starts without the start question and is not offered again.
        A.CustSet.ZeigeStartKontrolle = false;
        A.CustSet.RunOnce = true;
        A.CustSet.KosyAutoStart = false;
        A.CustomerMode = 0;
        A.AutoHomeLaufAn = 0;                   // no reference run before a program
        A.UseSpooler = false;

        // The link as frmMaster's InitHandSteuerung makes it: all relays and outputs off (a clear
        // bit is an output on), the baud rate check on COM<intKosyCOM>, then InitKOSY (the
        // controller's set-up: positions, limits).
        A.RelaisWort = A.DoutWort = 255;
        new[] { 1, 2, 3, 4, 5, 6, 7, 0, 8, 9, 10, 11, 12, 13, 14 }.CopyTo(A.Adresse, 0);  // standard bus addresses
        int err;
        A.intKosyCOM = Port;
        frmMaster.myOutCOM.CheckBaudRate(false, out err);
        Assert.Equal(0, err);
        frmMaster.myOutCOM.InitKOSY();
        Assert.Equal(-1, A.intKosyIstDa);
        frmMaster.myHandSteuerung = new frmHandsteuerung(null);
        Hsf = frmMaster.myHSF = new HSF(frmMaster.myHandSteuerung, frmMaster.myOutCOM, frmMaster.myMoveKosy, frmMaster.myNcDI);
        // What the manual control's Load does for the moves (the window itself needs frmMaster):
        // the axis factors per 100 steps from the axis factors.
        MISC.MiscUtils.AbgleichAchsfaktoren();
    }

    // The controller's lines of the commands before the mark may still be on their way.
    public int Mark() { Thread.Sleep(100); lock (log) return log.Count; }

    /// <summary>The controller's log since the mark: moves as "X 6000 Y 6000" (the targets of the
    /// axes moved), homing runs as "home", relay words as "relays 1".</summary>
    public List<string> Since(int mark)
    {
        Thread.Sleep(100);
        lock (log)
            return log.Skip(mark).Where(l => l.StartsWith("  move ") || l.StartsWith("  relays on:"))
                .Select(l => l.StartsWith("  move ")
                    ? string.Join(" ", Regex.Matches(l, @"([XYZC]) -?\d+->(-?\d+)").Cast<Match>().Select(m => m.Groups[1].Value + " " + m.Groups[2].Value))
                    : "relays" + l.Substring("  relays on:".Length))
                .ToList();
    }

    public void Dispose()
    {
        try { sim.Kill(); sim.WaitForExit(2000); } catch { }
    }
}

public class MachineTests : IClassFixture<MachineFixture>
{
    readonly MachineFixture f;

    public MachineTests(MachineFixture fixture)
    {
        f = fixture;
        A.StopFlag = false;
        A.intNothalt = false;
        A.intRichtung = 0;
        A.intKosyPerBefehl = false;
        A.nichtjetzt = 0;
        A.intHandBetrieb = 0;
        A.IndexStopHandbed = 0;
        A.PosRefX = A.PosRefY = 50.0;
        A.PosRefZ = 100.0;
        A.TempPosRefX = A.TempPosRefY = A.TempPosRefZ = 0.0;
    }

    static string Programm(string text)
    {
        string file = Path.Combine(Path.GetTempPath(), "machine" + Guid.NewGuid().ToString("N") + ".nc");
        File.WriteAllText(file, text);
        return file;
    }

    [Fact]
    public void AJogKeyMovesTheAxisByTheChosenStep()
    {
        A.ManualStepMode = 1;
        A.ManualStepWidth[1] = 2.5;
        int x0 = A.StepsIstX, mark = f.Mark();

        // The X+ jog button of the manual control sends Right to HSF.
        f.Hsf.HandleEingabe(new KeyEventArgs(Keys.Right));

        Assert.Equal(new[] { "X " + (x0 + 250) }, f.Since(mark));
        Assert.Equal(x0 + 250, A.StepsIstX);
    }

    [Fact]
    public void CtrlF1SwitchesRelay1OnAndOffAgain()
    {
        int mark = f.Mark();

        f.Hsf.HandleEingabe(new KeyEventArgs(Keys.F1 | Keys.Control));
        Assert.True(A.RelaisF[0]);
        Assert.True(frmHandsteuerung.cboRelais[0].Checked);
        f.Hsf.HandleEingabe(new KeyEventArgs(Keys.F1 | Keys.Control));

        Assert.Equal(new[] { "relays 1", "relays" }, f.Since(mark));
        Assert.False(A.RelaisF[0]);
    }

    // A key in the spindle speed box of the manual control during a command run stops the run,
    // as in the window's other boxes.
    [Fact]
    public void AKeyInTheSpindleSpeedBoxStopsACommandRun()
    {
        A.intKosyPerBefehl = true;
        typeof(frmHandsteuerung).GetMethod("TBO_SpindleRPM_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(frmMaster.myHandSteuerung, new object[] { null, new KeyEventArgs(Keys.D5) });
        Assert.True(A.intNothalt);
    }

    // In the documentation view nothing is sent and the voltage box keeps what was typed: relay 2
    // (OEM 9's spindle relay) and the spindle box of a drive switched by it (IndexBAE 3) then show
    // the relay as it is, off.
    [Fact]
    public void TheSpindleRelayShowsItsStateWithTextInTheVoltageBox()
    {
        var hand = frmMaster.myHandSteuerung;
        int altBae = A.IndexBAE, altModus = A.ManualOpMode, altOem = A.OEMmajNccad;
        hand.TBO_Voltage0.Text = "abc";
        A.ChangedInternally = false;
        A.ManualOpMode = 1;
        A.OEMmajNccad = 9;
        A.DokuMode = true;
        try
        {
            hand.cboAUSGABEIO2.Checked = true;
            Assert.False(hand.cboAUSGABEIO2.Checked);
            A.IndexBAE = 3;
            hand.cboAUSGABECAchse.Checked = true;
        }
        finally
        {
            A.IndexBAE = altBae;
            A.ManualOpMode = altModus;
            A.OEMmajNccad = altOem;
            A.DokuMode = false;
        }

        Assert.False(hand.cboAUSGABECAchse.Checked);
    }

    // A spindle drive with a speed (IndexBAE 0) refuses its box with an empty speed.
    [Fact]
    public void TheSpindleBoxWithAnEmptySpeedGoesBackOff()
    {
        var hand = frmMaster.myHandSteuerung;
        int altBae = A.IndexBAE;
        hand.TBO_SpindleRPM.Text = "";
        A.ChangedInternally = false;
        A.IndexBAE = 0;
        try
        {
            hand.cboAUSGABECAchse.Checked = true;
        }
        finally
        {
            A.IndexBAE = altBae;
        }

        Assert.False(hand.cboAUSGABECAchse.Checked);
    }

    [Fact]
    public void HomeRunsTheReferenceRunToTheMachineZero()
    {
        int err = 0;
        frmMaster.myNcDI.NcSatzAusfuehren("G00 X10 Y12 Z5", ref err);
        Assert.Equal(0, err);
        Assert.NotEqual(0, A.StepsIstX);

        f.Hsf.HandleEingabe(new KeyEventArgs(Keys.Home));

        Assert.Equal(new[] { 0, 0, 0 }, new[] { A.StepsIstX, A.StepsIstY, A.StepsIstZ });
        Assert.Equal(0.0, A.PosIstX, 6);
    }

    [Fact]
    public void AProgramFromAFileRunsFromTheOutputTabStart()
    {
        string file = Programm("G90\nG00 X10 Y10 Z5\nM10 O3.1\nG01 X30 F500\nG00 Z10\n");
        int line = 0, err = 0;
        A.NC_Daten_Zaehler = frmMaster.myNcEditorFunkt.NC_einlesen(file, ref line, ref err, true);
        File.Delete(file);
        Assert.Equal(0, err);
        int mark = f.Mark();

        // The output tab's start button: Alt+A to HSF when the manual mode is off.
        f.Hsf.HandleEingabe(new KeyEventArgs(Keys.A | Keys.Alt));

        // Work zero X 50 Y 50, Z 100 mm down; the relays go off again after the run.
        Assert.Equal(new[] { "X 6000 Y 6000 Z 9500", "relays 3", "X 8000", "Z 9000", "relays" }, f.Since(mark).Distinct());
        Assert.Equal(new[] { 8000, 6000, 9000 }, new[] { A.StepsIstX, A.StepsIstY, A.StepsIstZ });
    }

    // The program start and end macros of the macro settings, loaded as the start loads them
    // (Makro.CheckBasicMakro, in the edition Program.Main sets), run before and after the
    // output tab's run; the relays go off after the end macro.
    [Fact]
    public void TheProgramStartAndEndMacrosRunBeforeAndAfterTheOutputTabsRun()
    {
        var altMakros = A.MakroManager;
        var altPfade = A.Pfade;
        int altVersion = A.NCCADVERSION, line = 0, err = 0;
        string start = Programm("G00 X2 Y3 Z1\n"), ende = Programm("G00 Z7\n"), file = Programm("G90\nG00 X6 Y8\n");
        try
        {
            A.NCCADVERSION = 1;
            A.Pfade.pfnMAKROS_PROGRAM_START = start;
            A.Pfade.pfnMAKROS_PROGRAM_END = ende;
            A.MakroManager.ProgStartActive = A.MakroManager.ProgEndActive = true;
            new Makro().CheckBasicMakro();
            A.NC_Daten_Zaehler = frmMaster.myNcEditorFunkt.NC_einlesen(file, ref line, ref err, true);
            Assert.Equal(0, err);
            int mark = f.Mark();

            f.Hsf.HandleEingabe(new KeyEventArgs(Keys.A | Keys.Alt));

            Assert.Equal(new[] { "X 5200 Y 5300 Z 9900", "X 5600 Y 5800", "Z 9300", "relays" }, f.Since(mark).Distinct());
        }
        finally
        {
            A.MakroManager = altMakros;
            A.Pfade = altPfade;
            A.NCCADVERSION = altVersion;
            foreach (string datei in new[] { start, ende, file }) File.Delete(datei);
        }
    }

    [Fact]
    public void ProbingRunsZDownUntilTheProbeAndReturnsWhereItTouched()
    {
        int err = 0;
        frmMaster.myNcDI.NcSatzAusfuehren("G00 X10 Y10 Z5", ref err);
        Assert.Equal(0, err);
        // As the scan of HSF probes: Z down by 30 mm at most until the probe opens (input 4).
        var antasten = new A.ABTAST_PARAMETER_MOVE { Motor = 4, Weg = -30, Geschwindigkeit = A.KosyRampeStart, Maske = 4, Muster = 4, Bedingungen = 18 };

        Assert.True(frmMaster.myMoveKosy.TasteAn(antasten, ref err));

        Assert.Equal(0, err);
        Assert.Equal(MachineFixture.Sensor, A.StepsIstZ);
        Assert.Equal(120.0, A.PosIstZ, 6);
    }

    // The rectangle scan (frmAbtastParamRechteck.AbtastenRechteck) over 2.6 mm in X in steps of
    // 1 mm: a point at each whole step inside the area (X 0, 1, 2), none beyond it.
    [Fact]
    public void TheRectangleScanProbesNoPointBeyondItsArea()
    {
        var alt = A.AbtastRechteck;
        var altAntasten = A.Antasten;
        string datei = Path.Combine(Path.GetTempPath(), "abtast" + Guid.NewGuid().ToString("N") + ".csv");
        A.AbtastRechteck.Startpunkt = new STRUDAT.Strukturen.PUNKT2D();
        A.AbtastRechteck.Abtastlaenge = new STRUDAT.Strukturen.PUNKT2D { X = 2.6 };
        A.AbtastRechteck.AufloesungX = A.AbtastRechteck.AufloesungY = 1;
        A.AbtastRechteck.Sicherheitsabstand = 5;
        A.AbtastRechteck.pfnAbtastErgebnis = datei;
        A.Antasten = new A.ABTAST_PARAMETER_MOVE { Motor = 4, Weg = -30, Geschwindigkeit = A.KosyRampeStart, Maske = 4, Muster = 4, Bedingungen = 18 };
        try
        {
            var args = new object[] { 0 };
            typeof(frmAbtastParamRechteck).GetMethod("AbtastenRechteck", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new frmAbtastParamRechteck(), args);
            Assert.Equal(0, args[0]);
            Assert.Equal(new[] { "0.000", "1.000", "2.000" }, File.ReadAllLines(datei).Select(z => z.Split(',')[0]).ToArray());
        }
        finally { A.AbtastRechteck = alt; A.Antasten = altAntasten; File.Delete(datei); }
    }

    // The sensor's curve along X in steps of 500 mm: the first move leaves the travel and is
    // refused, so the curve ends with its row (start row 0 and row 1).
    [Fact]
    public void TheSensorCurveEndsAtAMoveThatFails()
    {
        var tmr = new frmTMRanalog();
        tmr.Controls.Find("tbxAbstand", true)[0].Text = "500";
        tmr.Controls.Find("tbxStrecke", true)[0].Text = "1000";
        tmr.Controls.Find("tbxVorschub", true)[0].Text = A.LowSpeed.ToString();
        ((RadioButton)tmr.Controls.Find("rbtX", true)[0]).Checked = true;
        string datei = Path.Combine(Application.StartupPath, "kennlinie.csv");
        typeof(frmTMRanalog).GetMethod("btnKennlinie_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tmr, new object[] { null, EventArgs.Empty });
        string[] zeilen = File.ReadAllLines(datei);
        File.Delete(datei);
        Assert.Equal("1", zeilen.Last().Split(';')[0]);
    }

    // An empty feed leaves the speed as it was and the form unlocked after the curve.
    [Fact]
    public void TheSensorCurveWithAnEmptyFeedKeepsTheSpeed()
    {
        var tmr = new frmTMRanalog();
        tmr.Controls.Find("tbxAbstand", true)[0].Text = "500";
        tmr.Controls.Find("tbxStrecke", true)[0].Text = "1000";
        tmr.Controls.Find("tbxVorschub", true)[0].Text = "";
        ((RadioButton)tmr.Controls.Find("rbtX", true)[0]).Checked = true;
        double speed = A.LowSpeed;
        typeof(frmTMRanalog).GetMethod("btnKennlinie_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tmr, new object[] { null, EventArgs.Empty });
        File.Delete(Path.Combine(Application.StartupPath, "kennlinie.csv"));
        Assert.Equal(speed, A.LowSpeed);
        Assert.True(tmr.Controls.Find("gbxBedienung", true)[0].Enabled);
    }

    [Fact]
    public void F12MeasuresTheToolLengthDownToTheSensor()
    {
        A.CheckWZL = A.NoToolMeasured = true;
        A.WzL_istOeffner = true;                            // an opener, as the settings' default
        A.WLRefX = 200; A.WLRefY = 300; A.WLRefZ = 50;       // the taught point above the sensor
        try
        {
            f.Hsf.HandleEingabe(new KeyEventArgs(Keys.F12));
        }
        finally
        {
            A.CheckWZL = false;
        }

        Assert.Equal(120.0, A.WLAbsZAlt, 6);                // where the tool touched the sensor
        Assert.Equal(new[] { 20000, 30000, 0 }, new[] { A.StepsIstX, A.StepsIstY, A.StepsIstZ });
    }

    [Fact]
    public void YLedFeedMovesReachTheirXAndY()
    {
        int err = 0;
        frmMaster.myNcDI.NcSatzAusfuehren("G00 X10 Y10 Z5", ref err);
        int mark = f.Mark();
        A.DevFlagKommRevised = false;                       // the three-axis move 0x21
        try
        {
            frmMaster.myNcDI.NcSatzAusfuehren("G01 X12 Y20 F100", ref err);
            frmMaster.myNcDI.NcSatzAusfuehren("G01 X0 Y35", ref err);
        }
        finally
        {
            A.DevFlagKommRevised = true;
        }

        Assert.Equal(0, err);
        // Each move after its backlash compensation (no axis moved).
        Assert.Equal(new[] { "X 6200 Y 7000", "X 5000 Y 8500" }, f.Since(mark).Where(m => m != ""));
        Assert.Equal(new[] { 5000, 8500, 9500 }, new[] { A.StepsIstX, A.StepsIstY, A.StepsIstZ });
    }

    // The scan assistant's automatic scan: 4 pictures, the rotary table turned by 90°
    // before each (Move_Kosy.UCGerade_IF5 with C only: the controller's move 0x43).
    [Fact]
    public void TheScanTurnsTheTableByAQuarterBeforeEachOfItsFourPictures()
    {
        string ordner = A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD = Path.Combine(Path.GetTempPath(), "scan" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(ordner);
        int mark = f.Mark();
        using (var scan = new frmAssistentRalraTia(false))
        {
            const BindingFlags privat = BindingFlags.NonPublic | BindingFlags.Instance;
            var anzahl = (Control)typeof(frmAssistentRalraTia).GetField("cmb1_05_Anzahl", privat).GetValue(scan);
            anzahl.Text = "4";
            var buchstabe = new KeyEventArgs(Keys.A);           // a letter key is refused
            typeof(Control).GetMethod("OnKeyDown", privat).Invoke(anzahl, new object[] { buchstabe });
            Assert.True(buchstabe.SuppressKeyPress);
            ((Control)typeof(frmAssistentRalraTia).GetField("tbx1_05_VorschubScan", privat).GetValue(scan)).Text = "200";
            typeof(frmAssistentRalraTia).GetMethod("btnScanStart_Click", privat).Invoke(scan, new object[] { null, EventArgs.Empty });
        }

        Assert.Equal(new[] { "C 1800", "C 3600", "C 5400", "C 7200" }, f.Since(mark));
        Assert.Equal(7200, A.StepsIstC);
        Assert.Equal(4, Directory.GetFiles(ordner).Length);
        Directory.Delete(ordner, true);
    }

    // The scan assistant's live picture: each camera frame takes the place of the one before,
    // which is then released, unless a snapshot still holds it.
    [Fact]
    public void ALiveFrameIsReleasedByTheNextOneUnlessASnapshotHoldsIt()
    {
        using (var scan = new frmAssistentRalraTia(false))
        {
            const BindingFlags privat = BindingFlags.NonPublic | BindingFlags.Instance;
            var neuesBild = typeof(frmAssistentRalraTia).GetMethod("videoSource_NewFrame", privat);
            var kamera = new System.Drawing.Bitmap(8, 6);
            Assert.NotEqual(IntPtr.Zero, scan.Handle);          // frames are released on its thread
            Func<System.Drawing.Image> bild = () =>
            {
                neuesBild.Invoke(scan, new object[] { null, new AForge.Video.NewFrameEventArgs(kamera) });
                return M3DS_ITEMS.imgLiveBild;
            };

            // A released frame has no width; the window's messages release it.
            Func<System.Drawing.Image, bool> frei = b => { try { return b.Width < 0; } catch (ArgumentException) { return true; } };

            var erstes = bild();
            var zweites = bild();
            for (var bis = DateTime.Now.AddSeconds(5); !frei(erstes) && DateTime.Now < bis; ) Application.DoEvents();
            Assert.True(frei(erstes));
            typeof(frmAssistentRalraTia).GetMethod("btn3_06_BildSnapshot_Click", privat).Invoke(scan, new object[] { null, EventArgs.Empty });
            var drittes = bild();
            bild();
            // The third frame's release comes after the one that kept the snapshot.
            for (var bis = DateTime.Now.AddSeconds(5); !frei(drittes) && DateTime.Now < bis; ) Application.DoEvents();
            Assert.True(frei(drittes));
            Assert.Equal(8, zweites.Width);
        }
    }

    [Fact]
    public void TheTableTurnsToANegativeAngleToTheStep()
    {
        A.PosRefC = A.TempPosRefC = 0;
        int mark = f.Mark();

        // -10° at 0.05° per step: 200 steps below zero, and back.
        frmMaster.myMoveKosy.UCGerade_IF5(0x20, 0, 1, 0, 0, 0, 0, -10.0, out int err);
        Assert.Equal(0, err);
        Assert.Equal(-200, A.StepsIstC);
        frmMaster.myMoveKosy.UCGerade_IF5(0x20, 0, 1, 0, 0, 0, 0, 0.0, out err);

        Assert.Equal(0, err);
        Assert.Equal(new[] { "C -200", "C 0" }, f.Since(mark));
    }

    // The HMI panel of the touch modes 25536/26002 reads the chosen program through
    // HMI_NC_einlesen: two programs read, a third with a syntax error in line 3 is shown with its
    // line and leaves nothing to start; Start runs the last one read on the machine and shows its
    // running time.
    [Fact]
    public void TheHmiPanelReadsItsProgramsShowsASyntaxErrorWithItsLineAndRunsTheProgramWithItsTime()
    {
        string erstes = Programm("G90\nG00 X12 Y12\n"), zweites = Programm("G90\nG00 X16 Y14 Z6\nG01 X22 F500\n");
        string fehlerhaft = Programm("G90\nG00 X5\nQ7 X3\n");
        using (var hmi = new frmMB_HMI())
        {
            Assert.True(hmi.ProgrammLaden(erstes));
            Assert.True(hmi.ProgrammLaden(zweites));
            Assert.True(A.MB_HMI_Status.WarteAufBenutzeraktion);
            Assert.False(hmi.ProgrammLaden(fehlerhaft));
            Assert.Equal(Sprache_nccad.TexteNccad.GetText("WH279") + "3\n\r19\n", A.MB_HMI_Status.ErrorMessage);
            Assert.False(A.MB_HMI_Status.WarteAufBenutzeraktion);
            hmi.ProgrammLaden(zweites);
            int mark = f.Mark();

            hmi.ProgrammStarten();

            Assert.Equal(new[] { "X 6600 Y 6400 Z 9400", "X 7200" }, f.Since(mark));
            Assert.False(A.MB_HMI_Status.LastActionWithError);
            Assert.True(A.MB_HMI_Status.aktProgrammZeit > TimeSpan.Zero);
            Assert.Equal(KOSY_UTILS.StringUtils.FormatTimeSpan(A.MB_HMI_Status.aktProgrammZeit, false), hmi.Controls.Find("lblZeit", true)[0].Text);
        }
        foreach (string datei in new[] { erstes, zweites, fehlerhaft }) File.Delete(datei);
    }

    // The touch screen's Execute runs the chosen program on the machine; a program whose line 3
    // is a syntax error is shown with it (the message is answered) and not run at all.
    [Fact]
    public void TheTouchScreenRunsItsChosenProgramButNotOneReadWithAnError()
    {
        string fehlerhaft = Programm("G90\nG00 X5\nQ7 X3\n"), gut = Programm("G90\nG00 X12 Y12\n");
        const BindingFlags privat = BindingFlags.NonPublic | BindingFlags.Instance;
        var antworten = new System.Windows.Forms.Timer { Interval = 100 };
        antworten.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal).ToList()) m.DialogResult = DialogResult.OK; };
        using (var touch = new frmTouchScreen_Neu())
        {
            Action<string, object> setze = (feld, wert) => typeof(frmTouchScreen_Neu).GetField(feld, privat).SetValue(touch, wert);
            setze("ProjektDPath", Path.GetTempPath());
            setze("TouchScreenListArray", new[] { Path.GetFileName(fehlerhaft), Path.GetFileName(gut) });
            setze("TouchScreenListCount", 2);
            var ausfuehren = typeof(frmTouchScreen_Neu).GetMethod("btnExecute_Click", privat);
            antworten.Start();
            int mark = f.Mark();
            ausfuehren.Invoke(touch, new object[] { null, EventArgs.Empty });
            var fehlerLauf = f.Since(mark);
            mark = f.Mark();
            setze("TouchScreenListSelectedItem", 1);
            ausfuehren.Invoke(touch, new object[] { null, EventArgs.Empty });
            antworten.Dispose();
            frmMaster.myNcDI.NcDI_NextLine -= touch.UpdateProgressBarInterpreter;
            Assert.Empty(fehlerLauf);
            Assert.Equal(new[] { "X 6200 Y 6200" }, f.Since(mark).Where(z => !z.StartsWith("relays")));
        }
        foreach (string datei in new[] { fehlerhaft, gut }) File.Delete(datei);
    }

    /// <summary>Job host at 127.0.0.1: answers the first poll with the job, later polls with an
    /// empty line (no job). Returns the listener; the lines polled are collected.</summary>
    static TcpListener JobHost(string job, List<string> polls)
    {
        var host = new TcpListener(IPAddress.Loopback, 0);
        host.Start();
        A.TcpServerName = "127.0.0.1";
        A.TcpServerPort = ((IPEndPoint)host.LocalEndpoint).Port;
        new Thread(() =>
        {
            try
            {
                for (bool first = true; ; first = false)
                    using (var c = host.AcceptTcpClient())
                    {
                        var s = c.GetStream();
                        lock (polls) polls.Add(new StreamReader(s).ReadLine());
                        byte[] b = Encoding.ASCII.GetBytes((first ? job : "") + "\r\n");
                        s.Write(b, 0, b.Length);
                    }
            }
            catch (SocketException) { }     // the listener stopped
        }) { IsBackground = true }.Start();
        return host;
    }

    static void HandleOneJob()
    {
        A.CustSet.TCPmode = false;              // one job, then back
        A.CustSet.FeatureFlag &= ~8;            // no own server
        // A job that never comes ends the wait through the stop flag instead of hanging the run.
        using (new System.Threading.Timer(_ => A.StopFlag = true, null, 30000, Timeout.Infinite))
            frmMaster.myTcpHandler.HandleTcpCommands();
    }

    [Fact]
    public void ALoadExecFileJobFromTheTcpHostLoadsAndRunsTheProgram()
    {
        string file = Programm("G90\nG00 X14 Y16\nG00 Z8\n");
        var polls = new List<string>();
        var host = JobHost("LOADEXECFILE " + file, polls);
        int mark = f.Mark();
        try
        {
            HandleOneJob();
        }
        finally
        {
            host.Stop();
            File.Delete(file);
        }

        Assert.Equal("FILEEXECUTED", A.TCPoutMessage);
        Assert.True(A.TCPdoSend);
        Assert.Equal("", polls[0]);             // the poll is an empty line
        Assert.Contains("X 6400 Y 6600", f.Since(mark));
        Assert.Equal(new[] { 6400, 6600, 9200 }, new[] { A.StepsIstX, A.StepsIstY, A.StepsIstZ });
    }

    // Job files in the folder the program watches (IPC): a program that is not there, and an NC
    // line that fails. Each job ends as .log, and its [RETURN] section gives the error code and
    // the log of what went wrong.
    [Theory]
    [InlineData("MODE=CNC\r\n[CNC]\r\nCNC_FILE=/nonexistent/job.nc", "ERRORCODE=0", "/nonexistent/job.nc")]
    [InlineData("MODE=CMD\r\n[COMMAND]\r\nCMD=G01 X", "ERRORCODE=23", "ErrorCode = 23")]
    public void AJobFileThatFailsReturnsItsErrorCodeAndLog(string job, string code, string log)
    {
        string dir = Path.Combine(Path.GetTempPath(), "ipc" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "job.exc"), "[ABSTRACT]\r\n" + job + "\r\n");
        A.myIPCstatus.VW_Folder = dir;
        A.myIPCstatus.VW_ShowMessages = false;
        Program.IPC_myVW = new MISC.VerzeichnisWaechter();
        Program.IPC_myVW.Datei_Ueberwachen(dir, "*.exc", 0, false, false);

        var zu = new System.Windows.Forms.Timer { Interval = 100 };   // the line's error messages
        zu.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal).ToList()) m.Close(); };
        zu.Start();
        f.Hsf.IPC_VerarbeiteExcDatei(Path.Combine(dir, "job.exc"));
        zu.Dispose();
        Program.IPC_myVW.StopUeberwachung();
        string ret = File.ReadAllText(Directory.GetFiles(dir, "*.log").Single());   // job_<time>.log
        Directory.Delete(dir, true);

        Assert.Contains(code, ret);
        Assert.Matches("LOGGING=.*" + log, ret);
    }

    [Theory]
    [InlineData("LOADEXECFILE /nonexistent/job.nc", "FILENOTFOUND")]
    [InlineData("EXECUTE", "NOTACKNOWLEDGE")]
    public void AJobThatCannotRunIsAnsweredAndMovesNothing(string job, string answer)
    {
        var polls = new List<string>();
        var host = JobHost(job, polls);
        int mark = f.Mark();
        try
        {
            HandleOneJob();
        }
        finally
        {
            host.Stop();
        }

        Assert.Equal(answer, A.TCPoutMessage);
        Assert.Empty(f.Since(mark));
    }
}
