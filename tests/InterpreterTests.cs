using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using DAT;
using INTERPRETER;
using KOSY_MOVE;
using OUTM;
using Xunit;

// NC programs through INTERPRETER.NcDatenInterpreter, joined to Move_Kosy and OutCOM as frmMaster
// joins them, against the simulated controller (stubs/controller, -t 0: no motion time), which
// logs each move as "move ... X from->to" and each relay word as "relays on: ..." (-v).
// Machine: 0.01 mm per step on X, Y, Z, 400 mm travel; work zero X 50, Y 50 and 100 mm down.
// The controller logs only the axes a move changes, so each test moves to points of its own.
public sealed class InterpreterFixture : IDisposable
{
    public const string Port = "COM48";
    readonly Process sim;
    readonly List<string> log = new List<string>();
    public readonly NcDatenInterpreter NcDI;
    public int[] Steps = new int[3];

    public InterpreterFixture()
    {
        string bin = Path.GetDirectoryName(typeof(OutCOM).Assembly.Location);
        string exe = Path.Combine(bin, "simcontroller");
        if (!File.Exists(exe)) exe = Path.Combine(bin, "..", "..", "bin", "simcontroller");
        var psi = new ProcessStartInfo(exe, "-p 48 -t 0 -v -d " + Environment.CurrentDirectory)
        { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
        sim = Process.Start(psi);
        sim.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (log) log.Add(e.Data); };
        sim.BeginErrorReadLine();
        sim.StandardOutput.ReadLine();          // "COM48 /dev/pts/N 38400": the line is there

        A.MitZAchse = true;
        A.AchsFaktorX = A.AchsFaktorY = A.AchsFaktorZ = 0.01;
        A.StepsMaxX = A.StepsMaxY = A.StepsMaxZ = 40000;
        A.PosMaxX = A.PosMaxY = A.PosMaxZ = 400.0;
        A.BremsFaktor = A.BremsXFaktor = A.BremsYFaktor = A.BremsZFaktor = A.BremsUFaktor = 100;
        A.VG00Max1Achs = A.VG00Max2Achs = A.VG00Max3Achs = A.VG00Max4Achs = 2000;
        A.VG01Max1Achs = A.VG01Max2Achs = A.VG01Max3Achs = A.VG01Max4Achs = 2000;
        A.LowSpeed = 1000;
        A.KosyRampeStart = 1000;
        A.MaxFreq = 400000;
        A.DevFlagKommRevised = true;

        var outCom = new OutCOM();
        int err;
        outCom.CheckBaudRate(Port, true, out err);
        Assert.Equal(0, err);
        outCom.InitSerKosy(Port, A.KosyBaudRate, false, out err);
        Assert.Equal(0, err);
        NcDI = new NcDatenInterpreter(outCom, new Move_Kosy(outCom));
    }

    // The controller's lines of the commands before the mark may still be on their way.
    public int Mark() { Thread.Sleep(100); lock (log) return log.Count; }

    /// <summary>The controller's log since the mark: moves as "X 6000 Y 6000 Z 9500" (the targets
    /// of the axes moved), relay words as "relays 3".</summary>
    public List<string> Since(int mark)
    {
        Thread.Sleep(100);
        lock (log)
            return log.Skip(mark).Where(l => l.StartsWith("  move ") || l.StartsWith("  relays on:"))
                .Select(l => l.StartsWith("  move ")
                    ? string.Join(" ", Regex.Matches(l, @"([XYZ]) -?\d+->(-?\d+)").Cast<Match>().Select(m => m.Groups[1].Value + " " + m.Groups[2].Value))
                    : "relays" + l.Substring("  relays on:".Length))
                .ToList();
    }

    /// <summary>The spool runs since the mark: "cmd E9" opens one, "spool NN" is a queued
    /// command (21 move, 28 relay word), "spool 00" closes it.</summary>
    public List<string> SpoolSince(int mark)
    {
        Thread.Sleep(100);
        lock (log)
            return log.Skip(mark).Where(l => l == "cmd E9" || l.StartsWith("spool ")).ToList();
    }

    public void Dispose()
    {
        try { sim.Kill(); sim.WaitForExit(2000); } catch { }
    }
}

public class InterpreterTests : IClassFixture<InterpreterFixture>, IDisposable
{
    readonly InterpreterFixture f;
    readonly List<string> events = new List<string>();
    readonly NcDatenInterpreter.NcDI_NextLineHandler nextLine;
    readonly NcDatenInterpreter.NcDI_ChangeToolHandler changeTool;
    readonly NcDatenInterpreter.NcDI_ShowErrorHandler showError;

    public InterpreterTests(InterpreterFixture fixture)
    {
        f = fixture;
        A.StopFlag = false;
        A.MassMerk = 0;
        A.PosRefX = A.PosRefY = 50.0;
        A.PosRefZ = 100.0;
        A.TempPosRefX = A.TempPosRefY = A.TempPosRefZ = 0.0;
        A.RelaisWort = 255;
        A.intHandBetrieb = 0;
        A.StopHandbedM05 = false;               // the M05 test leaves its manual stop set
        A.IndexStopHandbed = 0;
        // The axis positions in A are shared with the other controllers the tests drive: this
        // controller's are put back (it starts at 0) and kept again after the test.
        A.StepsIstX = f.Steps[0]; A.StepsIstY = f.Steps[1]; A.StepsIstZ = f.Steps[2];
        A.PosIstX = A.StepsIstX * 0.01; A.PosIstY = A.StepsIstY * 0.01; A.PosIstZ = A.StepsIstZ * 0.01;
        nextLine = (s, e) => events.Add("line " + e.currLine + "/" + e.Lines);
        changeTool = (object s, NcDI_ChangeToolEventArgs e, out int err) => { events.Add("tool " + e.Tool); err = 0; };
        showError = (s, e) => events.Add("error " + e.Error);
        f.NcDI.NcDI_NextLine += nextLine;
        f.NcDI.NcDI_ChangeTool += changeTool;
        f.NcDI.NcDI_ShowError += showError;
    }

    public void Dispose()
    {
        f.Steps = new[] { A.StepsIstX, A.StepsIstY, A.StepsIstZ };
        f.NcDI.NcDI_NextLine -= nextLine;
        f.NcDI.NcDI_ChangeTool -= changeTool;
        f.NcDI.NcDI_ShowError -= showError;
    }

    /// <summary>Reads the program as the program does (NC_einlesen into A.NC_Daten, records from 1)
    /// and runs it as HSF does.</summary>
    int Run(string program)
    {
        string file = Path.Combine(Path.GetTempPath(), "interp" + Guid.NewGuid().ToString("N") + ".nc");
        File.WriteAllText(file, program);
        int line = 0, err = 0;
        int count = new NCEditorFunktionen().NC_einlesen(file, ref line, ref err, true);
        File.Delete(file);
        Assert.Equal(0, err);
        f.NcDI.NcDatenAusfuehren(A.NC_Daten, 1, count, false, false, false, out err);
        return err;
    }

    [Fact]
    public void AProgramRunsItsMovesRelayAndToolChangeInOrder()
    {
        int mark = f.Mark();

        int err = Run("G90\nG00 X10 Y10 Z5\nG01 X30 F500\nG02 X20 Y20 I0 J10\nM10 O3.1\nM06 T2\nG00 Z10\n");

        Assert.Equal(0, err);
        var log = f.Since(mark);
        // Work zero X 50 Y 50, Z 100 mm down: X10 is 60 mm = 6000 steps, Z5 is 95 mm = 9500 steps.
        Assert.Equal("X 6000 Y 6000 Z 9500", log[0]);
        Assert.Equal("X 8000", log[1]);
        // The quarter circle clockwise around (80, 70) mm from (80, 60) to (70, 70) mm, as short moves.
        var arc = log.Skip(2).TakeWhile(l => !l.StartsWith("relays")).ToList();
        Assert.True(arc.Count > 1);
        Assert.Equal("X 7000 Y 7000", arc.Last());
        Assert.Equal(new[] { "relays 3", "Z 9000" }, log.Skip(2 + arc.Count));
        Assert.Equal(new[] { "line 1/7", "line 2/7", "line 3/7", "line 4/7", "line 5/7", "line 6/7", "tool 2", "line 7/7" }, events);
    }

    [Fact]
    public void ASpooledProgramIsQueuedAndTheToolChangeWaitsForTheQueue()
    {
        string file = Path.Combine(Path.GetTempPath(), "interp" + Guid.NewGuid().ToString("N") + ".nc");
        File.WriteAllText(file, "G00 X12 Y12 Z6\nM10 O3.1\nG01 X14 F500\nM06 T4\nG00 Z8\n");
        int line = 0, err = 0;
        int count = new NCEditorFunktionen().NC_einlesen(file, ref line, ref err, true);
        File.Delete(file);
        int mark = f.Mark();

        f.NcDI.SpoolNcDatenAusfuehren(A.NC_Daten, 1, count, false, false, false, out err);

        Assert.Equal(0, err);
        // Two moves and the relay word queued, the queue closed before the tool change; the last
        // move in a spool run of its own.
        Assert.Equal(new[] { "cmd E9", "spool 21", "spool 28", "spool 21", "spool 00", "cmd E9", "spool 21", "spool 00" }, f.SpoolSince(mark));
        Assert.Equal(new[] { "line 1/5", "line 2/5", "line 3/5", "line 4/5", "tool 4", "line 5/5" }, events);
        Assert.Equal(new[] { 6400, 6200, 9200 }, new[] { A.StepsIstX, A.StepsIstY, A.StepsIstZ });
        Assert.False(A.SpoolInProgress);
    }

    [Fact]
    public void ALineThatFailsEndsTheRunWithItsErrorAndNothingAfterItRuns()
    {
        int mark = f.Mark();

        // There is no relay 9: error 19 on line 2; line 3 is not run and nothing is shown here
        // (the caller shows the error).
        int err = Run("G00 X11 Y9\nM10 O9.1\nG00 X20\n");

        Assert.Equal(19, err);
        Assert.Equal(new[] { "X 6100 Y 5900" }, f.Since(mark));
        Assert.Equal(new[] { "line 1/3", "line 2/3" }, events);
    }

    [Fact]
    public void ADirectLineIsCheckedAndARefusedOneShowsItsErrorAndSendsNothing()
    {
        int mark = f.Mark(), err = 0;

        // Q opens no NC line (18); a known line runs at once.
        f.NcDI.NcSatzAusfuehren("Q5 X10", ref err);
        Assert.Equal(18, err);
        f.NcDI.NcSatzAusfuehren("G00 X15 Y5", ref err);
        Assert.Equal(0, err);

        Assert.Equal(new[] { "X 6500 Y 5500" }, f.Since(mark));
        Assert.Equal(new[] { "error 18" }, events);
    }

    [Fact]
    public void ADirectLineThatRepeatsAnAddressIsRefusedAndSendsNothing()
    {
        int mark = f.Mark(), err = 0;

        f.NcDI.NcSatzAusfuehren("G00 X15 X5", ref err);

        Assert.Equal(27, err);
        Assert.Empty(f.Since(mark));
    }

    [Fact]
    public void ABareG61LineIsTakenWithoutText()
    {
        int err = -1;

        f.NcDI.NcSatzAusfuehren("G61", ref err);

        Assert.Equal(0, err);
    }

    // The pocket cycle turns its points about the pocket centre: (27, 16) turned by 90 degrees
    // about (16, 16) is (16, 27) mm, and the simulation turns it alike.
    [Fact]
    public void ATurnedMoveGoesToThePointTurnedAboutTheReference()
    {
        var mitte = new STRUDAT.Strukturen.PUNKT { X = 16, Y = 16 };
        int mark = f.Mark(), err;

        f.NcDI.GeradeGedreht(3, 0, 0, 27, 16, Math.PI / 2, mitte, false, out err);

        Assert.Equal(0, err);
        Assert.Equal(new[] { "X 6600 Y 7700" }, f.Since(mark));
        double x, y;
        nccad.NC_SIM.GetGeradeGedrehtPos_Sim(27, 16, Math.PI / 2, mitte, out x, out y);
        Assert.Equal(new[] { 16.0, 27.0 }, new[] { Math.Round(x, 9), Math.Round(y, 9) });
    }

    [Fact]
    public void M05StopsTheProgramInManualModeAtTheNextLine()
    {
        int mark = f.Mark();

        int err = Run("G00 X13 Y7\nM05\nG00 X20\n");

        Assert.Equal(0, err);
        Assert.Equal(new[] { "X 6300 Y 5700" }, f.Since(mark));
        Assert.True(A.StopHandbedM05);
        Assert.Equal(3, A.IndexStopHandbed);
        Assert.Equal(1, A.intHandBetrieb);
    }

    // G65 NAME #n=value calls the macro NAME loaded with MakroLaden, its [#n] given the call's
    // values (#1 = 20 mm for X and Z, #2 = 5 mm for Y); the program goes on after it.
    [Fact]
    public void AG65CallRunsTheLoadedMacroOfItsNameWithTheCallsParameters()
    {
        string ordner = Path.Combine(Path.GetTempPath(), "makro" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(ordner);
        File.WriteAllText(Path.Combine(ordner, "Tasche.ncm"), "G00 X[#1] Y[#2]\nG00 Z[#1]\n");
        int err;
        new Makro().InitMakro();
        new Makro().MakroLadenAusPfad(Path.Combine(ordner, "Tasche.ncm"), false, out err);
        Directory.Delete(ordner, true);
        int mark = f.Mark();

        err = Run("G90\nG65 TASCHE #1=20 #2=5\nG00 X4\n");

        Assert.Equal(0, err);
        Assert.Equal(new[] { "X 7000 Y 5500", "Z 8000", "X 5400" }, f.Since(mark));
    }

    [Fact]
    public void G60TakesEveryEngravingFontCountedFromOne()
    {
        var ed = new NCEditorFunktionen();
        var nc = new STRUDAT.Strukturen.NC_DATEN { Befehl = 60 };
        int last = KOSY_UTILS.FontHandling.OldFontCount, err;

        ed.GeneriereNcDatenStructAusZeile(ref nc, 1, new[] { "S" + last }, 1, out err);
        Assert.Equal(0, err);
        Assert.True(nc.S_gel);
        ed.GeneriereNcDatenStructAusZeile(ref nc, 1, new[] { "S" + (last + 1) }, 1, out err);
        Assert.Equal(33, err);
    }
}
