using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using DAT;
using KOSY_MOVE;
using OUTM;
using Xunit;

// Moves of KOSY_MOVE.Move_Kosy through OUTM.OutCOM against the simulated controller
// (stubs/controller), which keeps the axis positions from the steps it is sent and logs each move
// as "move ... X from->to" (-v). Machine: 0.01 mm per step on X, Y, Z, 400 mm travel.
public sealed class MoveFixture : IDisposable
{
    public const string Port = "COM47";
    readonly Process sim;
    readonly List<string> log = new List<string>();
    public readonly OutCOM Out;
    public readonly Move_Kosy Move;

    public MoveFixture()
    {
        string bin = Path.GetDirectoryName(typeof(OutCOM).Assembly.Location);
        string exe = Path.Combine(bin, "simcontroller");
        if (!File.Exists(exe)) exe = Path.Combine(bin, "..", "..", "bin", "simcontroller");
        var psi = new ProcessStartInfo(exe, "-p 47 -t 0 -v -d " + Environment.CurrentDirectory)
        { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
        sim = Process.Start(psi);
        sim.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (log) log.Add(e.Data); };
        sim.BeginErrorReadLine();
        sim.StandardOutput.ReadLine();          // "COM47 /dev/pts/N 38400": the line is there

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
        A.DevFlagKommRevised = true;        // the eight-axis move of controllers from version 660
        // The simulator starts at 0 on every axis; earlier tests leave other positions in A.
        A.StepsIstX = A.StepsIstY = A.StepsIstZ = 0;
        A.PosIstX = A.PosIstY = A.PosIstZ = 0;

        Out = new OutCOM();
        int err;
        Out.CheckBaudRate(Port, true, out err);
        Assert.Equal(0, err);
        // CheckBaudRate closes the line it found; it is opened again at that rate.
        Out.InitSerKosy(Port, A.KosyBaudRate, false, out err);
        Assert.Equal(0, err);
        Move = new Move_Kosy(Out);
    }

    /// <summary>The moves the controller has run since the mark: axis letter to (from, to) steps.</summary>
    // The controller's lines of the commands before the mark may still be on their way.
    public int Mark() { Thread.Sleep(100); lock (log) return log.Count; }
    public List<Dictionary<char, int[]>> MovesSince(int mark)
    {
        Thread.Sleep(100);
        lock (log)
            return log.Skip(mark).Where(l => l.StartsWith("  move "))
                .Select(l => Regex.Matches(l, @"([XYZUCABWV]) (-?\d+)->(-?\d+)").Cast<Match>()
                    .ToDictionary(m => m.Groups[1].Value[0], m => new[] { int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value) }))
                .ToList();
    }

    public void Dispose()
    {
        try { sim.Kill(); sim.WaitForExit(2000); } catch { }
    }
}

public class MoveTests : IClassFixture<MoveFixture>
{
    readonly MoveFixture f;
    public MoveTests(MoveFixture fixture) { f = fixture; A.StopFlag = false; }

    [Fact]
    public void Move1axisSendsTheStepsOfTheDistance()
    {
        int x0 = A.StepsIstX, mark = f.Mark(), err = 0;

        // 4.2 mm at 0.01 mm per step: 420 steps.
        f.Move.Move1axis(MotorCodes.GenSchrittX, 1, 1, 4.2, false, ref err);

        Assert.Equal(0, err);
        var moves = f.MovesSince(mark);
        Assert.Single(moves);
        Assert.Equal(new[] { x0, x0 + 420 }, moves[0]['X']);
        Assert.Equal(x0 + 420, A.StepsIstX);
        Assert.Equal((x0 + 420) * 0.01, A.PosIstX, 6);
    }

    [Fact]
    public void UGeradeMovesThreeAxesTogether()
    {
        int err = 0;
        f.Move.Move1axis(MotorCodes.GenSchrittY, 1, 1, 5.0, false, ref err);   // room for Y -2 mm
        int x0 = A.StepsIstX, y0 = A.StepsIstY, z0 = A.StepsIstZ, mark = f.Mark();

        // Relative 3, -2, 1.55 mm: 300, -200 and 155 steps in one move.
        f.Move.UGerade(MotorCodes.GenSchrittXYZ, 1, 1, 3.0, -2.0, 1.55, 0.0, out err);

        Assert.Equal(0, err);
        var moves = f.MovesSince(mark);
        Assert.Single(moves);
        Assert.Equal(new[] { x0, x0 + 300 }, moves[0]['X']);
        Assert.Equal(new[] { y0, y0 - 200 }, moves[0]['Y']);
        Assert.Equal(new[] { z0, z0 + 155 }, moves[0]['Z']);
        Assert.Equal(new[] { x0 + 300, y0 - 200, z0 + 155 }, new[] { A.StepsIstX, A.StepsIstY, A.StepsIstZ });
    }

    [Fact]
    public void RunHomeBringsTheAxesToTheirReferencePoint()
    {
        int err = 0;
        f.Move.Move1axis(MotorCodes.GenSchrittZ, 1, 1, 2.0, false, ref err);
        f.Move.Move1axis(MotorCodes.GenSchrittX, 1, 1, 1.0, false, ref err);
        Assert.Equal(0, err);

        f.Move.RunHome(MotorCodes.GenSchrittXYZ, out err);

        Assert.Equal(0, err);
        Assert.Equal(new[] { 0, 0, 0 }, new[] { A.StepsIstX, A.StepsIstY, A.StepsIstZ });
        Assert.Equal(0.0, A.PosIstZ, 6);
    }

    [Fact]
    public void AStoppedReferenceRunGivesBackTheLowSpeed()
    {
        A.PosRefX = A.PosRefY = A.PosRefZ = 0;
        A.TempPosRefX = A.TempPosRefY = A.TempPosRefZ = 0;
        double speed = A.LowSpeed;
        A.StopFlag = true;                      // the operator stops the run

        f.Move.RefPunktAnfahren(out _);

        Assert.Equal(speed, A.LowSpeed);        // the run's own 5.0 ends with it
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ADepthCorrectedZOnlyMoveSetsItsBrakeBack(bool viaUGerade)
    {
        int err = 0;
        f.Move.Move1axis(MotorCodes.GenSchrittZ, 0, 1, 5.0, true, ref err);    // Z past the reference point
        A.PosRefZ = A.TempPosRefZ = 0;
        A.DoutWortAchsen = 0;
        A.DepthCorrOk = true; A.AchsBremsenFlag = 4;   // depth correction, a Z brake
        try
        {
            A.DevFlagKommRevised = !viaUGerade;     // UGerade of a controller before version 660
            if (viaUGerade) f.Move.UGerade(4, 1, 1, 0, 0, 2.0, 0, out err);
            else f.Move.UCBAGerade_IF5_mitSpielAusgleich(4, 1, 1, 0, 0, 2.0, 0, 0, 0, 0, false, false, out err);
        }
        finally { A.DepthCorrOk = false; A.AchsBremsenFlag = 0; A.DevFlagKommRevised = true; }

        Assert.Equal(0, err);
        Assert.Equal(0, A.DoutWortAchsen);          // the brake opened for the move is closed again
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ASpooledDepthCorrectedZOnlyMoveSetsItsBrakeBackAndItsPosition(bool viaSpoolUGerade)
    {
        int err = 0;
        f.Move.Move1axis(MotorCodes.GenSchrittZ, 0, 1, 5.0, true, ref err);    // Z past the reference point
        A.PosRefZ = A.TempPosRefZ = 0;
        A.SpoolPosIstZ = A.PosIstZ; A.RealSpoolSchritteZ = A.StepsIstZ;
        A.DoutWortAchsen = 0;
        A.DepthCorrOk = true; A.AchsBremsenFlag = 4;   // depth correction, a Z brake
        double z;
        f.Out.StartSpool(ref err);
        try
        {
            if (viaSpoolUGerade) f.Move.SpoolUGerade(4, 1, 1, 0, 0, 2.0, 0, out err);
            else f.Move.SpoolUCBAGerade_IF5(4, 1, 1, 0, 0, 2.0, 0, 0, 0, 0, out err);
            z = A.SpoolPosIstZ;
        }
        finally { A.DepthCorrOk = false; A.AchsBremsenFlag = 0; f.Out.EndSpool(out _); }

        Assert.Equal(0, err);
        Assert.Equal(0, A.DoutWortAchsen);          // the brake opened for the move is closed again
        Assert.Equal(7.0, z, 6);                    // the spooled position follows the move
    }

    [Fact]
    public void ThePlayCompensationOpensTheBrakeForItsMoveAndClosesItAfter()
    {
        int err, open;
        A.DoutWortAchsen = 0;
        A.AchsBremsenFlag = 4;                      // a Z brake
        try
        {
            f.Move.SchalteBremsenFuerSpielAusgleich(4, out err);
            open = A.DoutWortAchsen;
            f.Move.SchalteBremsenNachSpielAusgleich(4, out _);
        }
        finally { A.AchsBremsenFlag = 0; }

        Assert.Equal(0, err);
        Assert.NotEqual(0, open);
        Assert.Equal(0, A.DoutWortAchsen);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void APlayCompensationThatTheControllerDoesNotAnswerReportsItsError(bool vbVariant)
    {
        uint props = COMD.ControlProps;
        float play = A.SpielSchritteX;
        COMD.ControlProps |= 0x2000; A.SpielSchritteX = 30;    // compensation on, X play of 30 steps
        Move_Kosy.LastDirX = 0;
        int err;
        OutCOM.mySerClient.Dispose();               // the line to the controller is gone
        try
        {
            if (vbVariant) f.Move.SpielAusgleich_mitQuellCodeAusVB(1, -1, 0, 0, out err);
            else f.Move.SpielAusgleich(1, -1, 0, 0, out err);
        }
        finally
        {
            COMD.ControlProps = props; A.SpielSchritteX = play; Move_Kosy.LastDirX = 0;
            f.Out.InitSerKosy(MoveFixture.Port, A.KosyBaudRate, false, out _);
        }

        Assert.NotEqual(0, err);
    }

    [Fact]
    public void ThePlayCompensationKeepsTheCBAndAAxesThroughTheMoveMaskAndBack()
    {
        int mask = f.Move.MotorFlagMitMitZ(0x70);  // C, B, A of the brakes' layout

        Assert.Equal(0xE0, mask);                   // C, B, A of the move's layout
        Assert.Equal(0x70, f.Move.MotorFlagOhneMitZ(mask));
    }

    [Fact]
    public void ABPositionWhoseOvershootIsBeyondTheTravelIsRefusedWithTheBBit()
    {
        A.AchsFaktorB = 0.01; A.StepsMaxB = 40000;  // 400 mm of B travel
        A.PosRefB = A.TempPosRefB = 0;
        A.SenkrechtB = 19.45; A.UeberFahrwegB = 5;   // vertical, and the overshoot beyond it
        A.PosIstB = 20.0; A.StepsIstB = 2000;       // B past vertical
        int err;

        // 398 mm: its overshoot of 5 mm ends past the travel, so B is not moved at all.
        f.Move.PositioniereBAchse(398.0, false, out err);

        Assert.Equal(64 + 171, err);                // B out of range
    }

    [Theory]
    [InlineData(MotorCodes.GenSchrittX, 1)]
    [InlineData(MotorCodes.GenSchrittZ, 4)]
    public void ATargetBeyondTheTravelIsRefusedWithTheAxisBitAndNothingIsSent(int axis, int expected)
    {
        int mark = f.Mark(), err = 0;

        // Absolute 401 mm from the machine zero: 40100 steps, past StepsMax + 2.
        f.Move.Move1axis(axis, 0, 1, 401.0, true, ref err);

        Assert.Equal(expected, err);
        Assert.Empty(f.MovesSince(mark));
    }

    [Fact]
    public void ASpooledMoveBeyondTheTravelWithTheUServoOffIsRefusedAndNothingIsSent()
    {
        A.AchsFaktorU = 0.01; A.StepsMaxU = 40000;
        A.SpoolPosIstU = 0; A.RealSpoolSchritteU = 0;
        A.ServoAusUAchse = 1;                   // the U servo was switched off
        int mark = f.Mark(), err = 0;

        // X 401 mm on: past the travel; U 5 mm, whose servo is switched on first.
        f.Out.StartSpool(ref err);
        f.Move.SpoolUGerade(MotorCodes.GenSchrittX | MotorCodes.GenSchrittU, 1, 1, 401.0, 0, 0, 5.0, out err);
        f.Out.EndSpool(out _);

        Assert.Equal(1, err);
        Assert.Empty(f.MovesSince(mark));
    }

    /// <summary>The ramp table of a controller with its own timing (CP_PCBCONTROL) as the
    /// program makes it, ramp 8 (1 ms a step of the table), and an empty spool block: two look-ahead
    /// lines fit in it, so nothing is sent and the plan is read back from the queue.
    /// Gives back what it changed.</summary>
    static Action LookAheadRamp(MoveFixture f)
    {
        int[] frequenz = A.FrequenzWerte, timer = A.TimerWerte, schritte = A.AnzahlSchritte;
        int anzahl = A.AnzahlWerteInTabelle, zeit = A.Zeit, vg01 = A.VG01Max1Achs;
        var lowSpeed = A.LowSpeed;
        uint props = COMD.ControlProps;
        int flag = 8;
        COMD.ControlProps |= DEF.CP_PCBCONTROL;
        f.Out.SetKosyRampe(ref flag, false, out _);
        COMD.ControlProps = props;
        A.AchsFaktorX_100 = A.AchsFaktorX * 100;
        A.SpoolPosIstX = A.PosIstX; A.RealSpoolSchritteX = A.StepsIstX;
        A.SpoolByteBuffer = new byte[A.AMESSAGEBUFFER]; A.SpoolByteIndex = 0;
        A.VG01Max1Achs = 20000;
        return () =>
        {
            A.FrequenzWerte = frequenz; A.TimerWerte = timer; A.AnzahlSchritte = schritte;
            A.AnzahlWerteInTabelle = anzahl; A.Zeit = zeit; A.LowSpeed = lowSpeed; A.VG01Max1Achs = vg01;
        };
    }

    [Fact]
    public void ALookAheadLineEndsAtTheSpeedTheShortFasterLineAfterItStartsWith()
    {
        int err;
        Action zurueck = LookAheadRamp(f);
        try
        {
            A.LowSpeed = 12000;
            f.Move.LookAheadUGerade(MotorCodes.GenSchrittX, 1, 1, 20.0, 0, 0, 0, out err);
            A.LowSpeed = 20000;     // faster, but 200 steps are too few to brake from the first line's speed
            f.Move.LookAheadUGerade(MotorCodes.GenSchrittX, 1, 1, 2.0, 0, 0, 0, out err);
            f.Move.StopLookAhead(out err);
        }
        finally { zurueck(); }

        Assert.Equal(0, err);
        var erste = f.Move.LookAheadMoves[0];
        var zweite = f.Move.LookAheadMoves[1];
        Assert.True(zweite.IndexSoll1 < erste.IndexSoll1);         // the second line is the slower one
        Assert.Equal(zweite.IndexStart, erste.IndexSoll2);          // no jump in speed between them
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]      // a rapid move after the queue sends the queue first
    public void ALookAheadQueueWhoseControllerIsGoneEndsWithAnErrorAndIsCleared(bool viaRapidMove)
    {
        // A second controller on its own line, switched off while the lines wait in the queue.
        string bin = Path.GetDirectoryName(typeof(OutCOM).Assembly.Location);
        string exe = Path.Combine(bin, "simcontroller");
        if (!File.Exists(exe)) exe = Path.Combine(bin, "..", "..", "bin", "simcontroller");
        var sim = Process.Start(new ProcessStartInfo(exe, "-p 46 -t 0 -d " + Environment.CurrentDirectory)
        { UseShellExecute = false, RedirectStandardOutput = true });
        sim.StandardOutput.ReadLine();          // "COM46 /dev/pts/N 38400": the line is there
        var meldung = new System.Windows.Forms.Timer { Interval = 100 };
        meldung.Tick += (o, e) =>       // the program's message of the failure is closed
        {
            foreach (System.Windows.Forms.Form m in System.Windows.Forms.Application.OpenForms)
                if (m.GetType().Name == "MessageBoxForm") { m.Close(); break; }
        };
        int err = 0;
        Action zurueck = LookAheadRamp(f);
        try
        {
            f.Out.InitSerKosy("COM46", A.KosyBaudRate, false, out err);
            Assert.Equal(0, err);
            f.Out.StartSpool(ref err);
            Assert.Equal(0, err);
            A.LowSpeed = 12000;
            foreach (double x in new[] { 20.0, 2.0, 20.0 })     // more than one spool block
                f.Move.LookAheadUGerade(MotorCodes.GenSchrittX, 1, 1, x, 0, 0, 0, out err);
            sim.Kill(); sim.WaitForExit();
            meldung.Start();
            if (viaRapidMove) f.Move.LookAheadUGerade(MotorCodes.GenSchrittX, 1, 0, 1.0, 0, 0, 0, out err);
            else f.Move.StopLookAhead(out err);
        }
        finally
        {
            meldung.Stop(); zurueck();
            A.SpoolInProgress = A.FillSpoolRam = false;
            try { sim.Kill(); } catch { }
            f.Out.InitSerKosy(MoveFixture.Port, A.KosyBaudRate, false, out _);
        }

        Assert.NotEqual(0, err);
        Assert.Equal(-1, f.Move.LastLookAheadMoveIndex);    // nothing left to send again
        Assert.Equal(0, f.Move.LastMove.Befehl);
    }
}
