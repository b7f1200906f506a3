/*
 * Runs OutCOM and the TCP line server against live peers: each OutCOM test starts the simulated
 * controller on COM7 in its own temporary folder, made the current directory, finds its rate with
 * CheckBaudRate, then runs one exchange and checks the error code or the shared DAT.A and DAT.COMD
 * fields it leaves. Dispose closes the static serial client, restores the directory, ends the
 * simulator and deletes the folder. The TCP tests take a free loopback port, start OutTCP there
 * and talk to it through TCP_Client or a plain TcpClient. Settings live in static fields, so each
 * test sets the ones it relies on before its calls.
 */
using System;
using System.Diagnostics;
using System.IO;
using OUTM;
using Xunit;

// OutCOM against the simulated controller (stubs/controller/simcontroller.c) on a COM<n> link in
// a temporary folder, which Mono's SerialPort opens through the pty shim that tests/run preloads.
public class OutComTests : IDisposable
{
    const int Port = 7;
    /// <summary>
    /// A new Guid per test instance gives each test its own folder, so the COM7 link of one test
    /// never meets another's.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "OutComTests-" + Guid.NewGuid().ToString("N"));
    readonly string vorher = Environment.CurrentDirectory;
    Process sim;

    public OutComTests()
    {
        Directory.CreateDirectory(dir);
        Environment.CurrentDirectory = dir;     // "COM7" is opened relative to the program's folder
        // The port goes into the shared setting because the CheckBaudRate calls below name no
        // port.
        DAT.A.intKosyCOM = Port;
    }

    /// <summary>Starts the controller on COM7 of the test folder, without motion time.</summary>
    void Steuerung(string optionen = "")
    {
        string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));
        var psi = new ProcessStartInfo(Path.Combine(bin, "simcontroller"), "-p " + Port + " -d " + dir + " -t 0 " + optionen)
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,       // its traffic with -v
        };
        sim = Process.Start(psi);
        // Reading this first line waits until the simulator has made the link; opening the port
        // before that could find nothing there.
        sim.StandardOutput.ReadLine();          // "COM7 /dev/pts/N 38400": the line is ready
    }

    public void Dispose()
    {
        // mySerClient is a static field, not part of com, so it is closed here; errors are ignored
        // because a test may leave it closed or never opened.
        try { if (OutCOM.mySerClient != null) OutCOM.mySerClient.Dispose(); } catch { }
        Environment.CurrentDirectory = vorher;
        // Tests that kill the simulator to read its log reach here with it already gone;
        // WaitForExit then returns at once.
        if (!sim.HasExited) sim.Kill();
        sim.WaitForExit();
        Directory.Delete(dir, true);
    }

    [Fact]
    public void The_program_connects_switches_a_relay_and_reads_the_coordinates_back()
    {
        // Each field is found by name, "AchsFaktor" plus the axis letter, and set to 0.01 mm per
        // step; a missing field makes GetField return null and the test fail.
        foreach (var f in new[] { "X", "Y", "Z", "U", "C", "A", "B", "W", "V" })
        {
            typeof(DAT.A).GetField("AchsFaktor" + f).SetValue(null, 0.01);
        }
        DAT.A.PosMaxX = DAT.A.PosMaxY = DAT.A.PosMaxZ = 500;
        DAT.A.PosIstX = 12.34; DAT.A.PosIstY = 5.5; DAT.A.PosIstZ = 30;
        Steuerung();
        var com = new OutCOM();
        int err;

        com.CheckBaudRate(false, out err);
        Assert.Equal(0, err);
        Assert.Equal(38400, DAT.A.KosyBaudRate);
        com.InitKOSY();                                     // sends the positions
        // -1 in intKosyIstDa marks the controller as found and set up.
        Assert.Equal(-1, DAT.A.intKosyIstDa);

        // Only bit 0 is clear in 0xFE, so a clear bit switches its relay on.
        DAT.A.RelaisWort = 0xFE;                            // relay 1 (supply) on
        com.Relais(ref err);
        Assert.Equal(0, err);
        int volt;
        com.GetAIN(1, out volt, out err);
        Assert.Equal(0, err);
        Assert.Equal(204, volt);

        // The positions are zeroed first, so the assertion below shows that EndSpool wrote back
        // the coordinates InitKOSY sent: 12.34, 5.5 and 30.
        DAT.A.PosIstX = DAT.A.PosIstY = DAT.A.PosIstZ = 0;
        com.StartSpool(ref err);                            // a spool run ends with the coordinates
        com.SpoolPause(10, ref err);
        com.EndSpool(out err);
        Assert.Equal(0, err);
        Assert.Equal(new[] { 12.34, 5.5, 30 }, new[] { DAT.A.PosIstX, DAT.A.PosIstY, DAT.A.PosIstZ });
    }

    [Fact]
    public void Releasing_the_brake_on_a_bus_controller_records_relay_7_as_off()
    {
        Steuerung();
        var com = new OutCOM();
        int err = 0;
        com.CheckBaudRate(true, out err);
        com.SetVersionFunctions(out err);                   // a bus controller (0x2000)
        // -1 is a value SendBremsRelais does not leave, so reading 0 afterwards shows the call
        // wrote the status.
        DAT.A.Relais7Status = -1;

        com.SendBremsRelais(0, ref err);                    // sets DC_B6: relay 7 off
        Assert.Equal(0, err);
        Assert.Equal(0, DAT.A.Relais7Status);
    }

    [Fact]
    public void A_controller_at_a_rate_the_program_does_not_probe_is_not_found()
    {
        // The simulator answers at 19200 baud only, so every probe goes unanswered and
        // CheckBaudRate gives RS232_INPUTERROR.
        Steuerung("-b 19200");
        int err;
        new OutCOM().CheckBaudRate(true, out err);

        Assert.Equal((int)DATENEMPFANGSFEHLER.RS232_INPUTERROR, err);
    }

    [Fact]
    public void A_second_InitKOSY_finds_the_controller_initialised_and_sets_it_up_again()
    {
        Steuerung();
        var com = new OutCOM();
        int err;
        com.CheckBaudRate(true, out err);
        com.InitKOSY();                                     // reset controller: full set-up

        com.InitKOSY();                                     // answers ACK: parameters only
        Assert.Equal(-1, DAT.A.intKosyIstDa);
    }

    [Fact]
    public void A_second_extruder_call_changes_the_speed_of_the_turning_axis_without_a_new_start()
    {
        // With -v the simulator logs its traffic to standard error, which is read once the process
        // has ended.
        Steuerung("-v");
        var com = new OutCOM();
        int err;
        com.CheckBaudRate(true, out err);
        com.SetVersionFunctions(out err);
        DAT.A.DrehFlagU = false;

        com.DrehenEinExtruder(100, 0, out err);
        Assert.Equal(0, err);
        com.DrehenEinExtruder(200, 0, out err);
        Assert.Equal(0, err);
        sim.Kill();
        sim.WaitForExit();
        string log = sim.StandardError.ReadToEnd();
        // Exactly one start in the log shows that the second call, at speed 200, changed the
        // running axis's speed instead of starting it again.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(log, "U endless start"));
        Assert.Contains("U endless speed", log);
    }

    [Theory]
    [InlineData(5u)]                                        // int protocol (bit 4)
    [InlineData(0x6001u)]                                   // table mode (bits 8192, 16384)
    public void A_speed_change_of_the_turning_axis_that_failed_is_sent_on_the_next_call(uint props)
    {
        Steuerung("-v");
        var com = new OutCOM();
        int err = 0;
        com.CheckBaudRate(true, out err);
        // ControlProps is set after CheckBaudRate, so each case runs with the protocol bits of its
        // InlineData.
        DAT.COMD.ControlProps = props;
        DAT.A.CheckUAchse = DAT.A.DrehFlagU = true;
        DAT.A.DrehAchsDirU = 0; DAT.A.LastDrehSpeedU = 100;
        // Sending 0x28 and waiting for 0x16 leaves the controller in the middle of a relay
        // exchange, so the first byte of the next DrehenEinU is taken as the relay byte and that
        // call fails.
        com.SendByte(0x28);                                 // the controller waits for a relay byte
        com.WaitCode(0x16, out err);

        com.DrehenEinU(200, 0, ref err);                    // 3C taken as that byte: 06, not 16
        Assert.NotEqual(0, err);
        // Waiting for 0x05 finishes the stray exchange; the second call, still at 200 against the
        // last sent 100, must then send the speed change the first one lost.
        com.WaitCode(0x05, out err);                        // the end of that exchange
        com.DrehenEinU(200, 0, ref err);
        DAT.A.CheckUAchse = DAT.A.DrehFlagU = false;
        sim.Kill();
        sim.WaitForExit();
        Assert.Contains("U endless speed", sim.StandardError.ReadToEnd());
    }

    [Fact]
    public void Zeroing_U_on_a_controller_without_0x4_and_0x2000_is_not_reported_done_while_U_stays()
    {
        Steuerung();
        var com = new OutCOM();
        int err;
        com.CheckBaudRate(true, out err);
        // 3 has neither the 0x4 bit nor the 0x2000 bit set.
        DAT.COMD.ControlProps = 3;                          // as a controller 1.04 reports
        DAT.A.PosIstU = 5;

        com.UAchseNullen(ref err);
        // The test passes when the call reports an error or when U really is at 0; only a silent
        // success with U still at 5 fails.
        Assert.True(err != 0 || DAT.A.PosIstU == 0);
    }

    [Fact]
    public void Heating_values_that_the_controller_refuses_to_send_are_not_reported_as_read()
    {
        Steuerung();                                        // no heating: answers 188 with NAK
        var com = new OutCOM();
        int err;
        com.CheckBaudRate(true, out err);

        com.HzHoleWerte_2(1, 1, out err);
        Assert.NotEqual(0, err);
    }

    [Fact]
    public void A_command_the_controller_answers_with_cancel_is_not_reported_as_accepted()
    {
        Steuerung();                                        // a reset not yet reported: 0x12 -> 18
        var com = new OutCOM();
        int err;
        com.CheckBaudRate(true, out err);

        // The simulator answers 0x12 with cancel instead of ACK, which must give a nonzero error.
        com.SendBef(0x12, OutCOM.ACK, out err, OutCOM.NormTOut);
        Assert.NotEqual(0, err);
    }
}

// The program's TCP line server (OutTCP, started by HSF on DAT.A.TcpServerPort) and its client
// (TCP_Client), on 127.0.0.1 and a free port put into the setting.
public class OutTcpTests : IDisposable
{
    readonly OutTCP server = new OutTCP();

    public OutTcpTests()
    {
        // Port 0 lets the system pick a free port; the listener is stopped again so the server can
        // bind that port itself.
        var frei = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        frei.Start();
        DAT.A.TcpServerPort = ((System.Net.IPEndPoint)frei.LocalEndpoint).Port;
        frei.Stop();
        DAT.A.TcpServerName = "127.0.0.1";
    }

    public void Dispose()
    {
        // Until the server has stopped, a client thread is let read its closed connection (it
        // clears the flag again when a line comes in late).
        var stop = System.Threading.Tasks.Task.Run(() => server.StopServer());
        // StopServer runs on a task; every 50 ms until it returns, the receive flag is set again
        // for the client thread.
        while (!stop.Wait(50))
            DAT.A.TCPdoReceive = true;
    }

    [Fact]
    public void The_server_answers_HELLOSERVER_with_WELCOMECLIENT()
    {
        int err;
        server.StartServer(DAT.A.TcpServerPort, out err);
        Assert.Equal(0, err);

        Assert.True(TCP_Client.ContactServer());
    }

    [Fact]
    public void A_client_that_says_BYE_gets_BYEBYE_and_the_server_then_takes_the_next_client()
    {
        int err;
        server.StartServer(DAT.A.TcpServerPort, out err);
        using (var client = new System.Net.Sockets.TcpClient("127.0.0.1", DAT.A.TcpServerPort))
        {
            var reader = new StreamReader(client.GetStream());
            // Lines go out with CR LF and are flushed at once, so the server gets BYE without
            // waiting for more output.
            var writer = new StreamWriter(client.GetStream()) { NewLine = "\r\n", AutoFlush = true };
            Assert.Equal("WELCOMECLIENT", reader.ReadLine());
            writer.WriteLine("BYE");
            Assert.Equal("BYEBYE", reader.ReadLine());
            Assert.Null(reader.ReadLine());     // closed once the listener takes clients again
        }

        Assert.True(TCP_Client.ContactServer());
    }

    [Fact]
    public void A_client_that_leaves_without_BYE_lets_the_server_take_the_next_client()
    {
        int err;
        server.StartServer(DAT.A.TcpServerPort, out err);
        using (var client = new System.Net.Sockets.TcpClient("127.0.0.1", DAT.A.TcpServerPort))
            Assert.Equal("WELCOMECLIENT", new StreamReader(client.GetStream()).ReadLine());

        string gruss = null;
        // Up to 50 tries 100 ms apart: a refused connection is retried after a pause, and a
        // connection closed without a greeting leaves gruss null, so the loop tries again.
        for (int i = 0; i < 50 && gruss == null; i++)
        {
            try
            {
                using (var next = new System.Net.Sockets.TcpClient("127.0.0.1", DAT.A.TcpServerPort))
                    gruss = new StreamReader(next.GetStream()).ReadLine();
            }
            catch (System.Net.Sockets.SocketException) { System.Threading.Thread.Sleep(100); }
        }
        Assert.Equal("WELCOMECLIENT", gruss);
    }
}
