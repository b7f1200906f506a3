/*
 * Drives a native milling-simulation library (DllMillSim) from the loaded NC program and shows the
 * result in an OpenGL panel of a form. OPGL_Action allocates the shared three-element position
 * arrays, fills in tool, workpiece and view defaults, opens the simulator on the form's window
 * handles and clamps machine, tool and part. It then walks the NC blocks in
 * OPGL_NcDatenAusfuehren, which turns G00/G01, G02/G03, G54, G76, G90/G91 and M06 blocks into
 * straight or arc moves, zero-offset changes, homing moves or tool changes. Each of these reaches
 * the library through thin wrappers that pass the handle hMillSim. ActPos, WNP, Center and the
 * view options are static and shared by all these methods, so the arrays must be allocated before
 * any wrapper or move routine runs.
 */
using DllImport;
using KOSY_UTILS;
using MAGL;
using MISC;
using Sprache_nccad;
using System;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// Instance methods need the simulation form given to the constructor; most state lives in
    /// static fields, so a second instance would share the handle, positions and options with the
    /// first.
    /// </summary>
    public class OPGL_Simulation
    {
        /// <summary>
        /// Integer flags in the 0/1 form that the simulator's settings calls take, matching how the
        /// ViewOptions fields are set.
        /// </summary>
        public const int cFALSE = 0;       // logical false
        public const int cTRUE = 1;        // logical true
        /// <summary>
        /// Lower bound for the workpiece resolution in millimetres; InitialisiereParameter_OPGLsim
        /// raises any smaller computed value to this.
        /// </summary>
        public const double MillSimBestResolution = 0.05; // 0.02 = Maximale Genauigkeit, abhängig von der Grösse des Werkstücks
        /// <summary>
        /// Divisor in the resolution formula: the part's X-Y area divided by this gives the square
        /// of the resolution, see InitialisiereParameter_OPGLsim.
        /// </summary>
        public const double MillSimMaxMemory = 2000000; // 2 MByte
        /// <summary>
        /// The wrappers pass array[cX] by reference, so the library receives the address of X
        /// followed by Y and Z, which is why every position array has three elements.
        /// </summary>
        public const int cX = 0;         // array index
        public const int cY = 1;         // array index
        public const int cZ = 2;         // array index

        /// <summary>
        /// Supplies the window and panel handles given to the library, and is shown after a run
        /// that ends without error.
        /// </summary>
        private frmOPGL_Simulation myOPGLsimForm;

        /// <summary>
        /// Tool geometry clamped into the simulator; initialised with defaults and overwritten
        /// field by field on each M06 tool change.
        /// </summary>
        public static STRUDAT.Strukturen.MILLSIMMILLINGTOOLDESC MillSimActMillingTool = default(STRUDAT.Strukturen.MILLSIMMILLINGTOOLDESC);
        public static STRUDAT.Strukturen.MILLSIMTURNINGTOOLDESC MillSimActTurningTool = default(STRUDAT.Strukturen.MILLSIMTURNINGTOOLDESC);
        public static STRUDAT.Strukturen.ADVANCEDMILLSIMMILLINGTOOLDESC[] MillingTools;
        public static STRUDAT.Strukturen.ADVANCEDMILLSIMTURNINGTOOLDESC[] TurningTools;
        public static STRUDAT.Strukturen.MILLSIMMILLINGTOOLDESC MILLSIMACTMILLINGTOOL;
        public static STRUDAT.Strukturen.MILLSIMTURNINGTOOLDESC MILLSIMACTTURNINGTOOL;
        public static STRUDAT.Strukturen.ADVANCEDMILLSIMMILLINGTOOLDESC[] MILLINGTOOLS;
        public static STRUDAT.Strukturen.ADVANCEDMILLSIMTURNINGTOOLDESC[] TURNINGTOOLS;
        public static int LastSimToolRad;
        /// <summary>
        /// Multiplier applied by MmPerSecToMmPerMin; 1.0 leaves the conversion unchanged.
        /// </summary>
        public static double MillSimFeedRateFactor = 1.0;
        public static bool AutoToolCreate = false;
        public static bool DoAutoToolCreate = false;

        /// <summary>
        /// Callback delegates handed to the native library; keeping them in static fields stops the
        /// garbage collector from reclaiming them while the library still holds pointers to them.
        /// </summary>
        public static cbMillSimIdleProc myMSIP;
        public static cbMillSimProgressProc myMSPP;

        /// <summary>
        /// Spindle size passed to MillSimMachine; InitialisiereParameter_OPGLsim resets the height
        /// to 18 before the machine is built.
        /// </summary>
        public static double SpindleDiameter = 6.0;  // Größe Spindel Ø
        public static double SpindleHeight = 30.0;    // Größe Spindel Länge
        public static double simposrefX = 0;
        public static double simposrefY = 0;
        public static double simposrefZ = 0;
        public static double simposrefU = 0;

        /// <summary>
        /// Handle returned by DllMillSim.MillSimOpen; every wrapper passes it as the first
        /// argument, so MillSimOpen has to run before any of them.
        /// </summary>
        public static int hMillSim;

        /// <summary>
        /// Set only after the open call returned; MillSimResize skips the native call while it is
        /// false.
        /// </summary>
        public static bool MillSimIsOpen;
        public static bool IsMillingSim;
        public static bool HasInnerTurning;

        /// <summary>
        /// Current view flags; LastViewOptions keeps the axes and path flags saved by
        /// SchalteSimAnzeigeEinAus while the display is switched off.
        /// </summary>
        public static STRUDAT.Strukturen.MILLSIMSETTINGS ViewOptions, LastViewOptions;
        /// <summary>
        /// Workpiece size, position, rotation and resolution derived from the current file's
        /// workpiece dimensions.
        /// </summary>
        public static STRUDAT.Strukturen.MILLSIMPARTINFOTYP MillSimPartInfo;
        public static int MillSimSpeedValue;
        public static int MillSimOpenGLIndex, InitMillSimOpenGLIndex;
        public static double MillSimSpeedFactor;

        /// <summary>
        /// Current tool position in machine coordinates; moves write their target here before the
        /// library call, which reads it as the new point.
        /// </summary>
        public static double[] ActPos;
        /// <summary>
        /// Work zero point: absolute targets are WNP plus the programmed value, G54 shifts it and
        /// an M06 tool change adds the tool length difference to its Z.
        /// </summary>
        public static double[] WNP; // array size 3
        /// <summary>
        /// Position limits passed to every move; set to 0 and to the machine size at
        /// initialisation.
        /// </summary>
        public static double[] MinPos;
        public static double[] MaxPos;

        /// <summary>
        /// Three-element vectors filled by InitialisiereParameter_OPGLsim and passed by reference
        /// to element 0 in the machine and clamp calls.
        /// </summary>
        public static double[] MachineSize;
        public static double[] WorkpieceSize;
        public static double[] WorkpiecePosition;
        public static double[] WorkpieceRotation;
        /// <summary>
        /// Result of a run; OPGL_Action passes it as the out argument of OPGL_NcDatenAusfuehren and
        /// shows the form only when it is 0.
        /// </summary>
        public static int simErrorCode = 0;
        /// <summary>
        /// Checked before each NC block, so setting it during the message pump ends the run before
        /// the next block is processed.
        /// </summary>
        public static bool StopFlag = false; // Stop für die Simulation
        /// <summary>
        /// Arc centre; per arc only the two coordinates of the arc plane are rewritten, the third
        /// keeps its earlier value.
        /// </summary>
        public static double[] Center;
        /// <summary>
        /// Feed rate, path and collision values handed to every move call; OPGL_Sim_Ausfuehren sets
        /// the feed and flags before its run.
        /// </summary>
        public static double Way;
        public static double FeedRate;
        public static double Qtot;
        public static double Qmax;
        public static int boolCollision;
        public static int boolStopAtColl;
        public static int boolFastMove;
        /// <summary>
        /// 1 for counter-clockwise arcs; set from the low bit of the G02/G03 command number.
        /// </summary>
        public static int boolCCW;
        public static double MillSimMinPitch; // must be 0.01 to 1

        private KOSY_UTILS.StringUtils myStrUtls = new KOSY_UTILS.StringUtils();
        private KOSY_UTILS.KeyboardUtils myKBU = new KOSY_UTILS.KeyboardUtils();

        /// <summary>
        /// Stores the form only; OPGL_Action or MillSimOpen must run before any simulator call.
        /// </summary>
        public OPGL_Simulation(frmOPGL_Simulation meinFrmOPGL_Simulation)
        {
            myOPGLsimForm = meinFrmOPGL_Simulation;
        }

        /// <summary>
        /// Passed to the library as its idle callback; pumping the message queue keeps the window
        /// responsive while the library works.
        /// </summary>
        public static void MillSimIdleProc() // OpenGL Interrupt Handler
        {
            Application.DoEvents();
        }

        /// <summary>
        /// Progress callback; State and Value are ignored and only the message queue is pumped.
        /// </summary>
        public static void MillSimProgressProc(int State, // OpenGL Progress Bar
                                        int Value) // 0 to 100
        {
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the whole simulation of the loaded program once. The arrays are allocated first
        /// because InitialisiereParameter_OPGLsim writes into them and the wrappers pass their
        /// first element by reference. After the library is opened and machine, tool and part are
        /// clamped, spindle, tool and path are hidden for the run.
        /// </summary>
        public void OPGL_Action()
        {
            ActPos = new double[3];
            WNP = new double[3];
            MinPos = new double[3];
            MaxPos = new double[3];

            MachineSize = new double[3];
            WorkpieceSize = new double[3];
            WorkpiecePosition = new double[3];
            WorkpieceRotation = new double[3];
            Center = new double[3];

            // Fills the tool, part, view and position defaults, including ActPos and WNP, which
            // all following calls read.
            InitialisiereParameter_OPGLsim();

            MillSimOpen();
            MillSimMachine(MachineSize, SpindleDiameter, SpindleHeight);
            MillSimClampMillingTool(MillSimActMillingTool);
            MillSimClampPart(WorkpieceSize, WorkpiecePosition, WorkpieceRotation, MillSimPartInfo.Resol);
            // These overrides come after the defaults so that during the run only the part and the
            // axes are drawn.
            ViewOptions.ShowSpindle = 0;  // Spindel mit Spannzange ausblenden
            ViewOptions.ShowTool = 0;  // Werkzeug ausblenden
            ViewOptions.ShowPath = 0;  // Werkzeugbahn ausblenden
            MillSimSettings(ViewOptions.Perspective, ViewOptions.TRANSPARENT, ViewOptions.BoxMode, ViewOptions.ShowPart, ViewOptions.ShowTool, ViewOptions.ShowSpindle, ViewOptions.ShowPath, ViewOptions.ShowCutAway, ViewOptions.ShowAxes, ViewOptions.CheckCollisions);
            MillSimSetViewerMode(0); // Maus rotiert Werkstück in OPGL
            MillSimZoomAll();
            // The setup runs with display updates suppressed, and they are enabled again only
            // after the tool stands at its start position.
            MillSimSetUpdate(1);  // deaktiviere die Anzeigeupdates in OpenGL!
            MillSimUpdate(0);  // update Anzeige
            MillSimSpeed(1); // Geschwindigkeit 1x
            // Puts the tool at ActPos, which InitialisiereParameter_OPGLsim set to (0, 0, part
            // height plus free tool length).
            MillSimMoveSkip(ActPos);  // anfahren der Startposition
            MillSimResize(); // OpenGL resize
            MillSimSetUpdate(0);  // aktiviere die Anzeigeupdates in OpenGL!

            // Progress window shown only while the NC blocks are processed; it is closed before
            // the result is evaluated.
            frmFortschrittsAnzeige myFrmFortschrittsAnzeige =
                new frmFortschrittsAnzeige(
                    TexteNccad.GetText(10082),  // Simulation läuft
                    TexteNccad.GetText(10084),  // Bitte warten...
                    TexteNccad.GetText(10085)); // Simulation wird geladen...

            myFrmFortschrittsAnzeige.Show();          //--- Form Anzeigen - Fortschrittsanzeige ----
            Application.DoEvents();

            // Blocks run from index 1 through NC_Daten_Zaehler inclusive, so element 0 is not
            // simulated. Because simErrorCode is passed as out, the method's ErrorCode and this
            // static field are the same variable for the whole run, and moves that write
            // simErrorCode set the run's result as well.
            OPGL_NcDatenAusfuehren(DAT.A.NC_Daten, 1, DAT.A.NC_Daten_Zaehler, out simErrorCode);

            MillSimSetUpdate(1);  // deaktiviere die Anzeigeupdates in OpenGL!
            MillSimUpdate(0);  // update Anzeige
            myFrmFortschrittsAnzeige.prbFortschritt.MarqueeAnimationSpeed = 0;
            myFrmFortschrittsAnzeige.Close();
            // Only a zero result shows the simulation form; otherwise a message appears and the
            // open flag in DAT.A is cleared.
            if (simErrorCode == 0)
            {
                myOPGLsimForm.Show();
                myOPGLsimForm.Visible = true;
            }
            else
            {
                MessageBox.Show("Fehler bei der Simulation");
                DAT.A.OPGLsimIsOpen = false;
            }
        }

        /// <summary>
        /// Interprets NC blocks Startindex to Endindex inclusive and forwards each to the
        /// simulator. Positions are tracked in ActPos and WNP, and absolute or relative mode comes
        /// from DAT.A.MassMerk, which G90/G91 blocks in the same run change. A positive ErrorCode
        /// stops the loop after the current block. For a loaded G76 macro the method calls itself
        /// on the macro blocks, sharing all positions and the error variable.
        /// </summary>
        internal void OPGL_NcDatenAusfuehren(STRUDAT.Strukturen.NC_DATEN[] locNcDat, int Startindex, int Endindex, out int ErrorCode)
        {
            int intMotorSave, NcBefehl, BogenEbene = 0;
            double wegX, wegY, wegZ, wegU;
            double EndeX = 0.0, EndeY = 0.0, EndeZ = 0.0;
            double Ux = 0.0, Uy = 0.0, Uz = 0.0, Vx = 0.0, Vy = 0.0, Vz = 0.0;
            double SchnittX1 = 0.0, SchnittY1 = 0.0, SchnittX2 = 0.0, SchnittY2 = 0.0;
            int WinkelBogenStart;
            int BogenWinkel = 0;
            double hypotenuse;
            double anglediv2;
            double tempPos;
            // break_entry false marks an arc whose centre offsets are both zero, and such a block
            // draws nothing. doSchwenk stays true when a G54 block names no axis, which then takes
            // the current position as work zero.
            bool break_entry = true;
            bool doSchwenk = true;

            int istart = Startindex;

            ErrorCode = 0;

            try
            {
                for (int i = istart; (i <= Endindex); ++i) // alle NC-Sätze müssen so mühsam durchgegangen
                {
                    // Pumping messages once per block keeps the UI alive and lets a stop request
                    // set StopFlag before the next block.
                    Application.DoEvents();
                    // Axis mask and distances are reset per block, so values from the previous
                    // block never carry over.
                    intMotorSave = 0;
                    NcBefehl = 0;
                    wegX = 0.0;
                    wegY = 0.0;
                    wegZ = 0.0;
                    wegU = 0.0;

                    if (StopFlag)
                    {
                        break;
                    }
                    // Befehl holds the G number for G codes; M06 arrives as 206 and 1054 shares
                    // the G54 branch. Any other value falls through without effect.
                    switch (locNcDat[i].Befehl)
                    {
                        case 0:
                        case 1: // G00  G01
                            // Rapid (0) or feed (1) is passed to OPGLsim_Gerade as its speed
                            // argument.
                            if (locNcDat[i].Befehl == 1)
                                NcBefehl = 1;
                            else
                                NcBefehl = 0;
                            // A positive F updates DAT.A.LowSpeed, multiplied by 10 when SpeedMode
                            // is 1; an F of 0 or less keeps the previous value.
                            if (locNcDat[i].F > 0.0)
                            {
                                if (DAT.A.SpeedMode == 1)
                                    DAT.A.LowSpeed = locNcDat[i].F * 10.0;
                                else
                                    DAT.A.LowSpeed = locNcDat[i].F;
                            }
                            // Each given axis adds its bit: X 1, Y 2, Z 4, U 8, C 32, B 64, A 128,
                            // V 512. A block with X and Z gives mask 5.
                            if (locNcDat[i].X_gel)
                            {
                                intMotorSave = intMotorSave + 1;
                            }

                            if (locNcDat[i].Y_gel)
                            {
                                intMotorSave = intMotorSave + 2;
                            }

                            if (locNcDat[i].Z_gel)
                            {
                                intMotorSave = intMotorSave + 4;
                            }

                            if (locNcDat[i].U_gel)
                            {
                                intMotorSave = intMotorSave + 8;
                            }

                            if (locNcDat[i].C_gel)
                            {
                                intMotorSave = intMotorSave + 32;
                            }

                            if (locNcDat[i].B_gel)
                            {
                                intMotorSave = intMotorSave + 64;
                            }

                            if (locNcDat[i].A_gel)
                            {
                                intMotorSave = intMotorSave + 128;
                            }

                            if (locNcDat[i].V_gel)
                            {
                                intMotorSave = intMotorSave + 512;
                            }

                            // Only masks 1 to 15, that is combinations of X, Y, Z and U alone,
                            // cause a move. Any C, B, A or V axis makes the mask 32 or more and
                            // the block is skipped without error, while a block with no axis gives
                            // mask 0 and error 23.
                            if ((intMotorSave > 0) && (intMotorSave < 16))
                            {
                                // Axes not present keep distance 0, and OPGLsim_Gerade only moves
                                // axes whose bit is set, so a missing axis stays where it is.
                                if (locNcDat[i].X_gel)
                                {
                                    wegX = locNcDat[i].X;
                                }

                                if (locNcDat[i].Y_gel)
                                {
                                    wegY = locNcDat[i].Y;
                                }

                                if (locNcDat[i].Z_gel)
                                {
                                    wegZ = locNcDat[i].Z;
                                }

                                if (locNcDat[i].U_gel)
                                {
                                    wegU = locNcDat[i].U;
                                }

                                OPGLsim_Gerade(intMotorSave, DAT.A.MassMerk, NcBefehl, wegX, wegY, wegZ, out ErrorCode);
                            }
                            else if (intMotorSave < 16)
                            {
                                ErrorCode = 23;
                            }
                            break;

                        case 2:
                        case 3:   // G02  G03
                            // Reset per arc block so that an earlier zero-offset block does not
                            // suppress this one.
                            break_entry = true;
                            if (locNcDat[i].F > 0.0)
                            {
                                if (DAT.A.SpeedMode == 1)
                                    DAT.A.LowSpeed = locNcDat[i].F * 10.0;
                                else
                                    DAT.A.LowSpeed = locNcDat[i].F;
                            }
                            // Bit 0 of the command number: G03 gives 1 (counter-clockwise), G02
                            // gives 0.
                            if ((locNcDat[i].Befehl & 1) == 1)
                                boolCCW = 1;
                            else
                                boolCCW = 0;

                            // With D the end point is derived from a sweep angle instead of
                            // programmed coordinates, and the plane follows which two of I, J and
                            // K are given.
                            if (locNcDat[i].D_gel)
                            {
                                // D is kept in thousandths of a degree, rounded: D = 90 gives
                                // 90000, D = 12.3456 gives 12346.
                                BogenWinkel = (int)(locNcDat[i].D * 1000.0 + 0.5);
                                if (locNcDat[i].I_gel && locNcDat[i].J_gel)
                                {
                                    // Both offsets zero means there is no centre, so the block is
                                    // skipped instead of drawn.
                                    if (locNcDat[i].I == 0 && locNcDat[i].J == 0)
                                    {
                                        break_entry = false;
                                    }
                                    else
                                    {
                                        break_entry = true;
                                        BogenEbene = 0;
                                        Ux = ActPos[cX];  // actposx
                                        Uy = ActPos[cY];  // actposy

                                        Vx = Ux + locNcDat[i].I;
                                        Vy = Uy + locNcDat[i].J;
                                        // Angle of the start point as seen from the centre, in the
                                        // thousandths-of-a-degree unit that the division by 180000
                                        // below turns into radians.
                                        WinkelBogenStart = TrigonometrieGeometrie.WinkelGrad1000(Ux - Vx, Uy - Vy);
                                        // G02 subtracts the sweep, G03 adds it. With a start angle
                                        // of 180000 and D = 90, G03 gives 270000, which is 3π/2
                                        // radians, so the end lies at the centre minus the radius
                                        // in Y.
                                        if (locNcDat[i].Befehl == 2)
                                            anglediv2 = ((WinkelBogenStart - BogenWinkel) * Math.PI) / 180000;
                                        else
                                            anglediv2 = ((WinkelBogenStart + BogenWinkel) * Math.PI) / 180000;

                                        // The radius is the length of the I/J offset; the end
                                        // point is the centre plus the radius in the direction of
                                        // the final angle.
                                        hypotenuse = Math.Sqrt(locNcDat[i].I * locNcDat[i].I + locNcDat[i].J * locNcDat[i].J);
                                        EndeX = Vx + hypotenuse * Math.Cos(anglediv2);
                                        EndeY = Vy + hypotenuse * Math.Sin(anglediv2);
                                    }
                                }
                                else if (locNcDat[i].I_gel && locNcDat[i].K_gel)
                                {
                                    if (locNcDat[i].I == 0 && locNcDat[i].K == 0)
                                    {
                                        break_entry = false;
                                    }
                                    else
                                    {
                                        break_entry = true;
                                        BogenEbene = 1;
                                        Ux = ActPos[cX];  // actposx
                                        Uz = ActPos[cZ];  // actposz

                                        Vx = Ux + locNcDat[i].I;
                                        Vz = Uz - locNcDat[i].K;
                                        WinkelBogenStart = TrigonometrieGeometrie.WinkelGrad1000(Ux - Vx, Uz - Vz);
                                        if (locNcDat[i].Befehl == 2)
                                            anglediv2 = ((WinkelBogenStart - BogenWinkel) * Math.PI) / 180000;
                                        else
                                            anglediv2 = ((WinkelBogenStart + BogenWinkel) * Math.PI) / 180000;

                                        hypotenuse = Math.Sqrt(locNcDat[i].I * locNcDat[i].I + locNcDat[i].K * locNcDat[i].K);
                                        EndeX = Vx + hypotenuse * Math.Cos(anglediv2);
                                        EndeZ = Vz + hypotenuse * Math.Sin(anglediv2);
                                    }
                                }
                                else if (locNcDat[i].J_gel && locNcDat[i].K_gel)
                                {
                                    // J and K given: the Y-Z plane, BogenEbene 2, with the sweep
                                    // computed on Y and Z.
                                    if (locNcDat[i].J == 0 && locNcDat[i].K == 0)
                                    {
                                        break_entry = false;
                                    }
                                    else
                                    {
                                        break_entry = true;
                                        BogenEbene = 2;
                                        Uy = ActPos[cY];  // actposy
                                        Uz = ActPos[cZ];  // actposz

                                        Vy = Uy + locNcDat[i].J;
                                        Vz = Uz + locNcDat[i].K;
                                        WinkelBogenStart = TrigonometrieGeometrie.WinkelGrad1000(Uy - Vy, Uz - Vz);
                                        if (locNcDat[i].Befehl == 2)
                                            anglediv2 = ((WinkelBogenStart - BogenWinkel) * Math.PI) / 180000;
                                        else
                                            anglediv2 = ((WinkelBogenStart + BogenWinkel) * Math.PI) / 180000;

                                        hypotenuse = Math.Sqrt(locNcDat[i].J * locNcDat[i].J + locNcDat[i].K * locNcDat[i].K);
                                        EndeY = Vy + hypotenuse * Math.Cos(anglediv2);
                                        EndeZ = Vz + hypotenuse * Math.Sin(anglediv2);
                                    }
                                }
                                else
                                {
                                    // D without a usable pair of offsets is invalid; error 23 and
                                    // break leave the switch, and the error check after it ends
                                    // the loop.
                                    ErrorCode = 23;
                                    break;
                                }
                            }
                            else if (locNcDat[i].X_gel) // D wird nicht verwendet
                            {
                                // Without D the end comes from the programmed coordinates, and the
                                // axes present select the plane: X and Y for X-Y, X and Z for X-Z,
                                // Y and Z for Y-Z.
                                if (locNcDat[i].Y_gel)
                                {
                                    if (locNcDat[i].I_gel && locNcDat[i].J_gel) // I-J-plane
                                    {
                                        if (locNcDat[i].I == 0 && locNcDat[i].J == 0)
                                        {
                                            break_entry = false;
                                        }
                                        else
                                        {
                                            break_entry = true;
                                            BogenEbene = 0;
                                            Ux = ActPos[cX];  // actposx
                                            Uy = ActPos[cY];  // actposy

                                            Vx = Ux + locNcDat[i].I;  // Radius x
                                            Vy = Uy + locNcDat[i].J;  // Radius y

                                            // Absolute mode (MassMerk 0) takes X and Y as the end
                                            // point, while relative mode adds them to the start.
                                            // Start 10/5 with X 4, Y 0 gives end 4/5 absolute or
                                            // 14/5 relative.
                                            if (DAT.A.MassMerk == 0)
                                            {
                                                EndeX = locNcDat[i].X;
                                                EndeY = locNcDat[i].Y;
                                            }
                                            else
                                            {
                                                EndeX = Ux + locNcDat[i].X;
                                                EndeY = Uy + locNcDat[i].Y;
                                            }
                                        }
                                    }
                                    else if (locNcDat[i].R_gel)
                                    {
                                        // zwischen den beiden Punkten müssen nun der Mittelpunkt berechnet und die Winkel festgelegt werden

                                        BogenEbene = 0;
                                        // For a radius arc the start is taken from the machine
                                        // position in DAT.A minus the reference and temporary
                                        // reference offsets, not from ActPos.
                                        Ux = DAT.A.PosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX); //Startpunkt X
                                        Uy = DAT.A.PosIstY - (DAT.A.PosRefY + DAT.A.TempPosRefY); //Startpunkt Y
                                        EndeX = locNcDat[i].X;
                                        EndeY = locNcDat[i].Y;
                                        // The centre lies where circles of radius R around start
                                        // and end meet; both intersection candidates go to
                                        // MittelpunktKreisbogenErmitteln, which returns the centre
                                        // in Vx and Vy. A nonzero ErrorCode from the intersection
                                        // call leaves the switch and then ends the loop.
                                        TrigonometrieGeometrie.SchnittpunkteKreisKreisBerechnen(Ux, Uy, locNcDat[i].R, EndeX, EndeY, locNcDat[i].R,
                                            ref SchnittX1, ref SchnittY1, ref SchnittX2, ref SchnittY2, ref ErrorCode);
                                        if (ErrorCode == 0)
                                        {
                                            TrigonometrieGeometrie.MittelpunktKreisbogenErmitteln(BogenEbene,
                                                Ux, Uy, EndeX, EndeY,
                                                SchnittX1, SchnittY1, SchnittX2, SchnittY2,
                                                ref Vx, ref Vy);
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                                else if (locNcDat[i].Z_gel)
                                {
                                    if (locNcDat[i].I_gel && locNcDat[i].K_gel) // I-K-plane
                                    {
                                        if (locNcDat[i].I == 0 && locNcDat[i].K == 0)
                                        {
                                            break_entry = false;
                                        }
                                        else
                                        {
                                            break_entry = true;
                                            BogenEbene = 1;
                                            Ux = ActPos[cX];  // actposx
                                            Uz = ActPos[cZ];  // actposz

                                            Vx = Ux + locNcDat[i].I;
                                            // The centre from I/K is written to Vx and Vz here.
                                            Vz = Uz + locNcDat[i].K;

                                            // Same absolute or relative rule as the X-Y branch,
                                            // applied to X and Z.
                                            if (DAT.A.MassMerk == 0)
                                            {
                                                EndeX = locNcDat[i].X;
                                                EndeZ = locNcDat[i].Z;
                                            }
                                            else
                                            {
                                                EndeX = Ux + locNcDat[i].X;
                                                EndeZ = Uz + locNcDat[i].Z;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    ErrorCode = 23;
                                    break;
                                }
                            }
                            else if (locNcDat[i].Y_gel)
                            {
                                if (locNcDat[i].Z_gel)
                                {
                                    if (locNcDat[i].J_gel && locNcDat[i].K_gel) // J-K-plane
                                    {
                                        if (locNcDat[i].J == 0 && locNcDat[i].K == 0)
                                        {
                                            break_entry = false;
                                        }
                                        else
                                        {
                                            break_entry = true;
                                            BogenEbene = 2;
                                            Uy = ActPos[cY];  // actposy
                                            Uz = ActPos[cZ];  // actposz

                                            Vy = Uy + locNcDat[i].J;
                                            Vz = Uz + locNcDat[i].K;

                                            // Same absolute or relative rule, applied to Y and Z.
                                            if (DAT.A.MassMerk == 0)
                                            {
                                                EndeY = locNcDat[i].Y;
                                                EndeZ = locNcDat[i].Z;
                                            }
                                            else
                                            {
                                                EndeY = Uy + locNcDat[i].Y;
                                                EndeZ = Uz + locNcDat[i].Z;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Y without Z cannot form an arc here, so error 23 ends the
                                    // run.
                                    ErrorCode = 23;
                                    break;
                                }
                            }
                            else
                            {
                                // Neither X nor Y given: no arc plane can be chosen, so error 23
                                // ends the run.
                                ErrorCode = 23;
                                break;
                            }

                            // Unless bit 8192 of ControlProps is set, any start coordinate within
                            // 0.01 of the end coordinate is set equal to it; start X 10.004 with
                            // end X 10.0 becomes 10.0.
                            if ((DAT.COMD.ControlProps & 8192U) == 0U)
                            {
                                if (EndeX > Ux)
                                {
                                    if (((EndeX - Ux) < 0.010000000000000000))
                                        Ux = EndeX;
                                }
                                else
                                {
                                    if (((Ux - EndeX) < 0.010000000000000000))
                                        Ux = EndeX;
                                }

                                if (EndeY > Uy)
                                {
                                    if (((EndeY - Uy) < 0.010000000000000000))
                                        Uy = EndeY;
                                }
                                else
                                {
                                    if (((Uy - EndeY) < 0.010000000000000000))
                                        Uy = EndeY;
                                }

                                if (EndeZ > Uz)
                                {
                                    if (((EndeZ - Uz) < 0.010000000000000000))
                                        Uz = EndeZ;
                                }
                                else
                                {
                                    if (((Uz - EndeZ) < 0.010000000000000000))
                                        Uz = EndeZ;
                                }
                            }

                            // Only arcs with a nonzero centre offset are drawn, and only the two
                            // coordinates of the arc plane are updated in ActPos, so the third
                            // axis keeps its value.
                            if (break_entry == true)
                            {
                                OPGLsim_KreisBogen(Vx, Vy, Vz, EndeX, EndeY, EndeZ, boolCCW, BogenEbene, out ErrorCode);
                                switch (BogenEbene) // aktuelle Arbeitsebene
                                {
                                    case 0:
                                        ActPos[0] = EndeX;
                                        ActPos[1] = EndeY;
                                        break;
                                    case 1:
                                        ActPos[0] = EndeX;
                                        ActPos[2] = EndeZ;
                                        break;
                                    case 2:
                                        ActPos[1] = EndeY;
                                        ActPos[2] = EndeZ;
                                        break;
                                }
                            }
                            break;

                        case 54:
                        case 1054: // Nullpunktverschiebung
                            // G54 with N only checks N: a value outside 1 to 20 gives error 19,
                            // and WNP is not changed.
                            if ((locNcDat[i].Befehl == 54) && locNcDat[i].N_gel)
                            {
                                if ((locNcDat[i].N < 1.0) || (locNcDat[i].N > 20.0))
                                {
                                    ErrorCode = 19;
                                }
                                doSchwenk = false;
                            }
                            else if (locNcDat[i].Befehl == 54)
                            {
                                // Each given axis shifts the work zero by the programmed amount. A
                                // result below 0 or beyond the axis limit gives error 20, 21 or 22
                                // for X, Y or Z, and the break leaves the switch before later axes
                                // are applied. WNP X 50 with X 10 gives 60 when PosMaxX is at
                                // least 60.
                                if (locNcDat[i].X_gel)
                                {
                                    tempPos = WNP[cX] + locNcDat[i].X;
                                    if (tempPos < 0.0 || tempPos > DAT.A.PosMaxX)
                                    {
                                        ErrorCode = 20;
                                        break;
                                    }
                                    WNP[cX] = tempPos;
                                    DAT.A.OldX = WNP[cX];
                                    doSchwenk = false;
                                }
                                if (locNcDat[i].Y_gel)
                                {
                                    // On a lathe (IsDrehBank) a Y shift is ignored, but the block
                                    // still counts as naming an axis.
                                    if (!(DAT.A.IsDrehBank))
                                    {
                                        tempPos = WNP[cY] + locNcDat[i].Y;
                                        if (tempPos < 0.0 || tempPos > DAT.A.PosMaxY)
                                        {
                                            ErrorCode = 21;
                                            break;
                                        }
                                        WNP[cY] = tempPos;
                                        DAT.A.OldY = WNP[cY];
                                    }
                                    doSchwenk = false;
                                }
                                if (locNcDat[i].Z_gel)
                                {
                                    tempPos = WNP[cZ] + locNcDat[i].Z;
                                    if (tempPos < 0.0 || tempPos > DAT.A.PosMaxZ)
                                    {
                                        ErrorCode = 22;
                                        break;
                                    }
                                    WNP[cZ] = tempPos;
                                    DAT.A.OldZ = WNP[cZ];
                                    doSchwenk = false;
                                }
                                // A G54 block naming no axis sets the work zero to the current
                                // position.
                                if (doSchwenk)
                                {
                                    WNP[cX] = ActPos[cX];
                                    WNP[cY] = ActPos[cY];
                                    WNP[cZ] = ActPos[cZ];
                                    DAT.A.OldX = WNP[cX];
                                    DAT.A.OldY = WNP[cY];
                                    DAT.A.OldZ = WNP[cZ];
                                }
                            }
                            // Reset so the next G54 block starts from the same rule.
                            doSchwenk = true;
                            break;

                        // G76 collects the same axis bits as G00/G01, with W adding 256.
                        case 76:
                            if (locNcDat[i].X_gel)
                            {
                                intMotorSave = intMotorSave + 1;
                            }

                            if (locNcDat[i].Y_gel)
                            {
                                intMotorSave = intMotorSave + 2;
                            }

                            if (locNcDat[i].Z_gel)
                            {
                                intMotorSave = intMotorSave + 4;
                            }

                            if (locNcDat[i].U_gel)
                            {
                                intMotorSave = intMotorSave + 8;
                            }

                            if (locNcDat[i].C_gel)
                            {
                                intMotorSave = intMotorSave + 32;
                            }

                            if (locNcDat[i].B_gel)
                            {
                                intMotorSave = intMotorSave + 64;
                            }

                            if (locNcDat[i].A_gel)
                            {
                                intMotorSave = intMotorSave + 128;
                            }

                            if (locNcDat[i].W_gel)
                            {
                                intMotorSave = intMotorSave + 256;
                            }

                            if (locNcDat[i].V_gel)
                            {
                                intMotorSave = intMotorSave + 512;
                            }

                            // With no axis given and the G76 macro active, blocks 0 to Length-1 of
                            // the loaded macro are simulated by a recursive call; if the macro is
                            // not loaded, only a warning is shown.
                            if ((intMotorSave == 0) && DAT.A.MakroManager.G76active)
                            {
                                if (DAT.A.MakroManager.G76loaded)
                                {
                                    OPGL_NcDatenAusfuehren(DAT.A.G76MakroNcDaten, 0, (DAT.A.G76MakroNcDaten.Length - 1), out ErrorCode);
                                }
                                else
                                {
                                    MessageBox.Show(TexteNccad.GetText(10483), //"G76 Makro-Datei konnte nicht geladen  werden!",
                                                    TexteNccad.GetText(4261).ToUpper(),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                                }
                            }
                            else if (intMotorSave <= 15)
                            {
                                // Masks up to 15 home the given axes, and mask 0 without an active
                                // macro homes all of them because GlSimHomeAnfahren turns 0 into
                                // 15. A mask with a rotary axis is larger and the block does
                                // nothing.
                                GlSimHomeAnfahren(intMotorSave, out ErrorCode);
                            }
                            break;

                        case 90: // G90 absolute Maße
                            // MassMerk 0 means absolute and -1 relative; OPGLsim_Gerade and the
                            // arc branches only test it for zero.
                            DAT.A.MassMerk = 0;
                            DAT.A.TeachMass = DAT.A.MassMerk;
                            break;

                        case 91: // G91 relative Maße
                            DAT.A.MassMerk = -1;
                            DAT.A.TeachMass = DAT.A.MassMerk;
                            break;

                        case 206: // M06
                            // A tool change is simulated only if one of the tool-change or
                            // tool-correction checks is enabled and T is given; T is truncated to
                            // an int tool number.
                            if ((DAT.A.CheckWzWechsel || DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzKorrEinf_aktiv))
                            {
                                if (locNcDat[i].T_gel)
                                    SetzeWerkzeug_OPGLsim((int)locNcDat[i].T);
                            }
                            break;
                    }// end switch

                    // raus aus der FOR Schleife
                    if (ErrorCode > 0)
                    {
                        // Only positive error codes end the loop; the block that raised one is the
                        // last one processed.
                        break;
                    }
                } // end for
                return;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies an M06 change, using the entry of DAT.A.myMillTool indexed directly by the tool
        /// number. DeltaZ is the new shank length minus the old FreeLength, so it must be read
        /// before FreeLength is overwritten; old 25 and new 30 give DeltaZ 5, and ActPos Z rises by
        /// 5.
        /// </summary>
        private void SetzeWerkzeug_OPGLsim(int toolnummer)
        {
            double freielaenge = MillSimActMillingTool.FreeLength;
            double schaftlaenge = DAT.A.myMillTool[toolnummer].myMillToolGeo.Schaftlaenge;
            double DeltaZ = schaftlaenge - freielaenge;
            ActPos[2] = ActPos[2] + DeltaZ;
            // The tool is moved to the raised position before the new geometry is clamped.
            MillSimMoveSkip(ActPos);
            // Bevel length is shoulder length minus the flute-diameter length, and the cone angle
            // from the tool table is doubled.
            MillSimActMillingTool.BevelLength = DAT.A.myMillTool[toolnummer].myMillToolGeo.Schulterlaenge - DAT.A.myMillTool[toolnummer].myMillToolGeo.Achsellaenge; // length of tool segment with bevel angle
            MillSimActMillingTool.Angle = DAT.A.myMillTool[toolnummer].myMillToolGeo.Kegelwinkel * 2.0; // full angle of bevel
            MillSimActMillingTool.CuttingLength = DAT.A.myMillTool[toolnummer].myMillToolGeo.Schneidenlaenge; // length of the flutes (<= FluteLength)
            MillSimActMillingTool.FluteDiameter = DAT.A.myMillTool[toolnummer].myMillToolGeo.Durchmesser; // diameter of the cutting part
            MillSimActMillingTool.FluteLength = DAT.A.myMillTool[toolnummer].myMillToolGeo.Achsellaenge; // length of tool segment with FluteDiameter
            MillSimActMillingTool.FreeLength = DAT.A.myMillTool[toolnummer].myMillToolGeo.Schaftlaenge; // length of shank
            MillSimActMillingTool.ShankDiameter = DAT.A.myMillTool[toolnummer].myMillToolGeo.Schaftdurchmesser; // diameter of shank
            MillSimActMillingTool.TipDiameter = DAT.A.myMillTool[toolnummer].myMillToolGeo.Flachbereichdurchmesser; // special diameter of tool tip for Ball or Bowl mill
            MillSimActMillingTool.TotalLength = DAT.A.myMillTool[toolnummer].myMillToolGeo.Gesamtlaenge; // length including tool tip

            // The struct is passed by value into the wrapper, which hands the library a reference
            // to that copy.
            MillSimClampMillingTool(MillSimActMillingTool);

            // WNP Z gets the same DeltaZ as ActPos, so later absolute Z targets shift by the tool
            // length difference.
            WNP[2] += DeltaZ;
            // Settings are sent again and the view is refreshed so the new tool appears.
            MillSimSettings(ViewOptions.Perspective, ViewOptions.TRANSPARENT, ViewOptions.BoxMode, ViewOptions.ShowPart, ViewOptions.ShowTool, ViewOptions.ShowSpindle, ViewOptions.ShowPath, ViewOptions.ShowCutAway, ViewOptions.ShowAxes, ViewOptions.CheckCollisions);
            MillSimUpdate(0);  // update Anzeige
        }

        /// <summary>
        /// Creates the callback delegates and opens the library on the form's window handle and the
        /// handle of its OpenGL panel. If the call throws, MillSimIsOpen keeps its previous value.
        /// </summary>
        public void MillSimOpen()
        {  // open OpenGL-Control
            try
            {
                myMSIP = new cbMillSimIdleProc(MillSimIdleProc);
                myMSPP = new cbMillSimProgressProc(MillSimProgressProc);

                hMillSim = DllMillSim.MillSimOpen((int)myOPGLsimForm.Handle, (int)myOPGLsimForm.pnlOPGLAnzeige.Handle, myMSIP, myMSPP);
                MillSimIsOpen = true;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Sends the machine size as the address of Size[0], so Size must hold at least three
        /// elements.
        /// </summary>
        private void MillSimMachine(double[] Size, double _spindlediameter, double _spindleheight) // plot a test Machine
        {
            try
            {
                DllMillSim.MillSimMachine(hMillSim,
                                          0,
                                          0,
                                          0,
                                          ref Size[cX],
                                          _spindlediameter,
                                          _spindleheight);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Size, position and rotation go to the library as addresses of element 0; res is the
        /// resolution computed in InitialisiereParameter_OPGLsim.
        /// </summary>
        private void MillSimClampPart(double[] size, double[] pos, double[] rot, double res)
        {
            try
            {
                DllMillSim.MillSimClampPart(hMillSim,
                                            0,
                                            0,
                                            ref size[cX],
                                            ref pos[cX],
                                            ref rot[cX],
                                            res);
            }
            catch (System.Exception)
            {
            }
        }

        private void MillSimZoomAll() // set a suitable view
        {
            try
            {
                DllMillSim.MillSimZoomAll(hMillSim);
            }
            catch (System.Exception)
            {
            }
        }

        private void MillSimSetUpdate(int auto) // 1 = throw away the next call to MillSimUpdate; default after Clamp... = TRUE
        {
            try
            {
                DllMillSim.MillSimSetUpdate(hMillSim, auto);
            }
            catch (System.Exception)
            {
            }
        }

        private static void MillSimUpdate(int truefalse) // 1 = auto    0 = manual // OpenGL Visual aktualisieren
        {
            try
            {
                DllMillSim.MillSimUpdate(hMillSim, truefalse);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Static so that tool changes and other static code can re-clamp without an instance.
        /// </summary>
        internal static void MillSimClampMillingTool(STRUDAT.Strukturen.MILLSIMMILLINGTOOLDESC msamt)
        {
            try
            {
                DllMillSim.MillSimClampMillingTool(hMillSim, ref msamt, 0);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Forwards the ten display flags in this order; callers pass ViewOptions fields, so
        /// changing a field has no effect until this runs again.
        /// </summary>
        internal static void MillSimSettings(int perspective, // perspective enabled (TRUE / FALSE)
                                            int transparent,  // simulate material removal but don't remove it (TRUE / FALSE)
                                            int boxmode,      // for large Parts, display only a box of the part's size (TRUE / FALSE)
                                            int showpart,     // show the workpiece
                                            int showtool,     // show the tool
                                            int showspindle,  // show the machinery
                                            int showpath,     // trail the tool's path
                                            int showcutaway,  // visually remove a part of the workpiece (TRUE / FALSE)
                                            int showaxes,     // show coordinate system
                                            int checkcollisions) // check collisions with the part, machine or tool
        {
            try
            {
                DllMillSim.MillSimSettings(hMillSim,
                                           perspective,  // perspective enabled (TRUE / FALSE)
                                           transparent,  // simulate material removal but don't remove it (TRUE / FALSE)
                                           boxmode,      // for large Parts, display only a box of the part's size (TRUE / FALSE)
                                           showpart,     // show the workpiece
                                           showtool,     // show the tool
                                           showspindle,  // show the machinery
                                           showpath,     // trail the tool's path
                                           showcutaway,  // visually remove a part of the workpiece (TRUE / FALSE)
                                           showaxes,     //show coordinate system
                                           checkcollisions);   // check collisions with the part, machine or tool
            }
            catch (System.Exception)
            {
            }
        }

        private void MillSimSetViewerMode(int rotatemode) // MillView as default
        {
            try
            {
                DllMillSim.MillSimSetViewerMode(hMillSim, rotatemode);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Double overload for fractional speed factors; calls with an int literal bind to the int
        /// overload below.
        /// </summary>
        private void MillSimSpeed(double factor) // performance 1.0
        {
            try
            {
                DllMillSim.MillSimSpeed(hMillSim, factor);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Does nothing until MillSimOpen has set MillSimIsOpen, so resize events before opening
        /// never reach the library.
        /// </summary>
        internal static void MillSimResize() // OpenGL-Resize
        {
            if (MillSimIsOpen)
            {
                try
                {
                    DllMillSim.MillSimResize(hMillSim);
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// Passes the zero point as the address of element 0; callers clear WorkpiecePosition
        /// first, which also changes the array later clamp calls use.
        /// </summary>
        private void MillSimSetZero(double[] zeropoint) // transfer zero for the simulation
        {
            try
            {
                DllMillSim.MillSimSetZero(hMillSim, ref zeropoint[cX]);
            }
            catch (System.Exception)
            {
            }
        }

        internal static void MillSimMoveSkip(double[] newpoint) // anfahren der Homeposition
        {
            try
            {
                DllMillSim.MillSimMoveSkip(hMillSim, ref newpoint[cX]);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Integer overload; the calls with a literal 1 bind here and pass 1.0 to the library.
        /// </summary>
        private void MillSimSpeed(int timefactor) // set speed
        {
            try
            {
                DllMillSim.MillSimSpeed(hMillSim, (double)timefactor);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// ErrorCode stays -1 unless the native call returns, so 0 means the call completed without
        /// an exception. minmaxonly is passed through, and callers give 0.
        /// </summary>
        private void MillSimMoveLin(double[] actpos, double feedrate, double[] minpos, double[] maxpos, int minmaxonly, double way, double qtot, double qmax, int boolcollision, int boolstopatcoll, int boolfastmove, out int ErrorCode) // plot a line
        {
            ErrorCode = -1;
            try
            {
                DllMillSim.MillSimMoveLin(hMillSim,
                                          ref actpos[cX],
                                          feedrate,
                                          ref minpos[cX],
                                          ref maxpos[cX],
                                          minmaxonly,
                                          ref way,
                                          ref qtot,
                                          ref qmax,
                                          ref boolcollision,
                                          boolstopatcoll,
                                          boolfastmove);
                ErrorCode = 0;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Uses the same -1/0 result convention as MillSimMoveLin; minmaxonly is fixed at 0 for
        /// arcs.
        /// </summary>
        private void MillSimMoveArc(double[] ActPos,
                                   double[] Center,
                                   int boolCCW,
                                   int plane, // 0 = X-Y, 1 = X-Z, 2 = Y-Z
                                   double FeedRate,
                                   double[] MinPos,
                                   double[] MaxPos,
                                   double Way,
                                   double Qtot,
                                   double Qmax,
                                   int boolCollision,
                                   int boolStopAtColl,
                                   out int ErrorCode)  // plot an arc
        {
            ErrorCode = -1;
            try
            {
                DllMillSim.MillSimMoveArc(hMillSim,
                                          ref ActPos[cX],
                                          ref Center[cX],
                                          boolCCW,
                                          plane, // 0 = X-Y, 1 = X-Z, 2 = Y-Z
                                          FeedRate,
                                          ref MinPos[cX],
                                          ref MaxPos[cX],
                                          0,
                                          ref Way,
                                          ref Qtot,
                                          ref Qmax,
                                          ref boolCollision,
                                          boolStopAtColl);
                ErrorCode = 0;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Asks the library to stop its simulation; the static StopFlag checked by the block loop
        /// is a separate flag.
        /// </summary>
        internal static void MillSimStop() // Simulation stoppen
        {
            try
            {
                DllMillSim.MillSimStop(hMillSim);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Straight move in which bits 1, 2 and 4 of MotorSave select X, Y and Z. Relative mode
        /// (MassArt not 0) adds the distances to ActPos, absolute mode adds them to WNP: with WNP X
        /// 20, X 5 gives 25 absolute, while ActPos X 25 plus 5 gives 30 relative. Unselected axes
        /// keep their ActPos value, and ActPos is then sent to the library as the new point.
        /// </summary>
        internal void OPGLsim_Gerade(
                    int MotorSave,  //intMotorSave
                    int MassArt,
                    int Speed,     //vorschub  //Vorschub wird einfach an CNC-Auswertung weiter geleitet und dort wird dann der entsprechende Wert eingestellt.
                    double wegX, double wegY, double wegZ, out int ErrorCode)
        {
            double TempPosX = 0.0;
            double TempPosY = 0.0;
            double TempPosZ = 0.0;

            ErrorCode = 0;
            if (MassArt != 0) //relative Masse
            {
                if ((MotorSave & 1) == 1) TempPosX = ActPos[cX] + wegX;
                if ((MotorSave & 2) == 2) TempPosY = ActPos[cY] + wegY;
                if ((MotorSave & 4) == 4) TempPosZ = ActPos[cZ] + wegZ;
            }
            else   //absolute Masse
            {
                if ((MotorSave & 1) == 1) TempPosX = WNP[cX] + wegX;
                if ((MotorSave & 2) == 2) TempPosY = WNP[cY] + wegY;
                if ((MotorSave & 4) == 4) TempPosZ = WNP[cZ] + wegZ;
            }
            // Targets are computed first and written afterwards, so every axis uses the position
            // from before the move.
            if ((MotorSave & 1) == 1) ActPos[cX] = TempPosX;
            if ((MotorSave & 2) == 2) ActPos[cY] = TempPosY;
            if ((MotorSave & 4) == 4) ActPos[cZ] = TempPosZ;

            MillSimMoveLin(ActPos,
                           FeedRate,
                           MinPos,
                           MaxPos,
                           0, // minMaxOnly
                           Way,
                           Qtot,
                           Qmax,
                           boolCollision, //boolean collision;
                           boolStopAtColl,
                           boolFastMove,
                           out simErrorCode);
        }

        /// <summary>
        /// Arc move: writes centre and end for the two coordinates of plane Ebene into Center and
        /// ActPos, keeps the third coordinate of both from earlier moves, and sends them to the
        /// library.
        /// </summary>
        internal void OPGLsim_KreisBogen(
                double MitteX, double MitteY, double MitteZ,
                double EndX, double EndY, double EndZ,
                int ccw,
                int Ebene, out int ErrorCode)
        {
            ErrorCode = 0;

            switch (Ebene)
            {
                case 0: //G17 IJ Kreisbogen
                    Center[0] = MitteX;
                    Center[1] = MitteY;

                    ActPos[0] = EndX;
                    ActPos[1] = EndY;
                    break;
                case 1: //G18 IK Kreisbogen
                    Center[0] = MitteX;
                    Center[2] = MitteZ;

                    ActPos[0] = EndX;
                    ActPos[2] = EndZ;
                    break;
                case 2: //G19 JK Kreisbogen
                    Center[1] = MitteY;
                    Center[2] = MitteZ;

                    ActPos[1] = EndY;
                    ActPos[2] = EndZ;
                    break;
            }
            MillSimMoveArc(ActPos,
                           Center,
                           boolCCW, //boolean                         true counterclockwise shortest
                           Ebene, //0 = X-Y-plane, 1 = X-Z-plane, 2 = Y-Z-plane
                           FeedRate, //double _feedrate                vorschub
                           MinPos, // double[] minpos                  //min(pos_x, pos_y, pos_z)
                           MaxPos, //double[] maxpos                   //max(pos_x, pos_y, pos_z)
                           Way, //double way                          //distance of the trajectory
                           Qtot, //double qtot                         //mass not removed
                           Qmax, //double qmax                         //mass removed
                           boolCollision, //boolean collision;
                           boolStopAtColl,//boolean stopatcoll;
                           out simErrorCode);
        }

        /// <summary>
        /// Homing: the low four bits of AchsFlag choose the axes, and 0 means all of them, giving
        /// 15. With ZielCOM 0, Z and then X and Y move regardless of the mask. Otherwise Z goes
        /// first if selected, then the other axes, each only while DAT.A.StopFlag is clear and no
        /// error has occurred.
        /// </summary>
        private void GlSimHomeAnfahren(int AchsFlag, out int ErrorCode) // Automatisches Anfahren der Home-Position
        {
            int intMotorSave;

            intMotorSave = AchsFlag & 15;
            if (intMotorSave == 0)
                intMotorSave = 15;

            ErrorCode = 0;
            // X and Y are moved in absolute mode with -WNP, so WNP plus the distance lands on
            // machine position 0.
            if (DAT.A.ZielCOM == 0)
            {
                //Z fahren
                OPGLsim_Gerade(4, 0, 0, 0.0, 0.0, WNP[2], out ErrorCode);
                if (!DAT.A.StopFlag && ErrorCode == 0)
                {
                    //X-Y fahren
                    OPGLsim_Gerade(3, 0, 0, -WNP[0], -WNP[1], 0, out ErrorCode);
                }
            }
            else
            {
                // Z is handled before any horizontal axis in this branch as well.
                if ((intMotorSave & 4) == 4)
                {
                    //Z fahren 
                    OPGLsim_Gerade(4, 0, 0, 0.0, 0.0, WNP[2], out ErrorCode);
                }

                // With a U axis or on a lathe, Y is moved before X.
                if (DAT.A.CheckUAchse || DAT.A.IsDrehBank)
                {
                    if (!DAT.A.StopFlag && ErrorCode == 0)
                    {
                        if ((intMotorSave & 2) == 2)
                        {
                            OPGLsim_Gerade(2, 0, 0, 0.0, -WNP[1], 0, out ErrorCode);
                        }
                    }
                    if (!DAT.A.StopFlag && ErrorCode == 0)
                    {
                        if ((intMotorSave & 1) == 1)
                        {
                            OPGLsim_Gerade(1, 0, 0, -WNP[0], 0, 0.0, out ErrorCode);
                        }
                    }
                }
                else
                {
                    if (!DAT.A.StopFlag && ErrorCode == 0)
                        if ((intMotorSave & 1) == 1)
                        {
                            //X fahren
                            OPGLsim_Gerade(1, 0, 0, -WNP[0], 0, 0, out ErrorCode);
                        }
                }
                if (!DAT.A.StopFlag && ErrorCode == 0)
                {
                    if ((intMotorSave & 2) == 2)
                    {
                        //Y fahren 
                        OPGLsim_Gerade(2, 0, 0, 0.0, -WNP[1], 0, out ErrorCode);
                    }
                }
            }
        }

        /// <summary>
        /// Sets spindle, tool, part, view and position defaults; ActPos, WNP and the workpiece and
        /// machine arrays must already be allocated.
        /// </summary>
        private void InitialisiereParameter_OPGLsim() // wir brauchen ByRef Übergarbeparameter
        {
            SpindleDiameter = 6.0;
            SpindleHeight = 18.0;
            MillSimActMillingTool.FluteDiameter = 3.0; // diameter of the cutting part
            MillSimActMillingTool.TipDiameter = 3.0; // special diameter of tool tip for Ball or Bowl mill
            MillSimActMillingTool.InnerDiameter = 0.0; // tube cuter only: inner diameter
            MillSimActMillingTool.ShankDiameter = 3.0; // diameter of shank
            MillSimActMillingTool.Angle = 0.0; // full angle of bevel
            MillSimActMillingTool.TotalLength = 38.0; // length including tool tip
            MillSimActMillingTool.FreeLength = 25.0; // length of shank
            MillSimActMillingTool.BevelLength = 0.0; // length of tool segment with bevel angle
            MillSimActMillingTool.FluteLength = 4.0; // length of tool segment with Flute Diameter
            MillSimActMillingTool.CuttingLength = 4.0; // length of the flutes (<= FluteLength)

            // Part size per axis is max minus min of the current file's workpiece dimensions, and
            // the minimum becomes the part position.
            MillSimPartInfo.SizeX = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min;
            MillSimPartInfo.SizeY = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min;
            MillSimPartInfo.SizeZ = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min;
            MillSimPartInfo.PosX = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min;
            MillSimPartInfo.PosY = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min;
            MillSimPartInfo.PosZ = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min;

            MillSimPartInfo.Resol = MillSimBestResolution; // 0.05 mm, 0.02 = Maximale Genauigkeit, abhängig von der Grösse des Werkstücks und der Tool-Geschwindigkeit
            try
            {
                // Resolution is the square root of area divided by 2,000,000, rounded to
                // hundredths: 200 by 100 gives sqrt(0.01) = 0.10, and 100 by 50 gives 0.05.
                // Convert.ToInt32 rounds halves to even.
                MillSimPartInfo.Resol = Math.Sqrt(MillSimPartInfo.SizeX * MillSimPartInfo.SizeY / MillSimMaxMemory);
                MillSimPartInfo.Resol = Convert.ToInt32(MillSimPartInfo.Resol * 100.0);
                MillSimPartInfo.Resol = MillSimPartInfo.Resol / 100.0;
            }
            catch { }
            finally
            {
                // Runs even after an exception and raises any value below 0.05 to 0.05; a 40 by 40
                // part computes 0.03 and ends at 0.05.
                if (MillSimPartInfo.Resol < MillSimBestResolution)
                    MillSimPartInfo.Resol = MillSimBestResolution;
            }

            MillSimPartInfo.RotX = 0.0; MillSimPartInfo.RotY = 0.0; MillSimPartInfo.RotZ = 0.0;

            ViewOptions.Perspective = 1;  // perspective
            ViewOptions.TRANSPARENT = 0;  // must be 0 to perform cutting simulations!
            ViewOptions.ShowPart = 1;  // show part
            ViewOptions.ShowSpindle = 1;  // show spindle with collet
            ViewOptions.ShowTool = 1;  // show tool
            ViewOptions.ShowPath = 1; // must be one to display tool track
            ViewOptions.ShowCutAway = 0;
            ViewOptions.CheckCollisions = 0;  // check collisions
            ViewOptions.BoxMode = 0; // show part as box
            ViewOptions.ShowAxes = 1;

            WorkpieceSize[0] = MillSimPartInfo.SizeX;
            WorkpieceSize[1] = MillSimPartInfo.SizeY;
            WorkpieceSize[2] = MillSimPartInfo.SizeZ;

            WorkpiecePosition[0] = MillSimPartInfo.PosX;
            WorkpiecePosition[1] = MillSimPartInfo.PosY;
            WorkpiecePosition[2] = MillSimPartInfo.PosZ;

            WorkpieceRotation[0] = MillSimPartInfo.RotX;
            WorkpieceRotation[1] = MillSimPartInfo.RotY;
            WorkpieceRotation[2] = MillSimPartInfo.RotZ;

            // Start position lies above the origin at part height plus free tool length, for
            // example 20 + 25 = 45 for a 20 mm part, and WNP starts at the same point.
            ActPos[0] = 0.0;
            ActPos[1] = 0.0;
            ActPos[2] = MillSimPartInfo.SizeZ + MillSimActMillingTool.FreeLength;

            WNP[0] = ActPos[0];
            WNP[1] = ActPos[1];
            WNP[2] = ActPos[2];

            // Machine box is the larger of axis travel and part size on each axis, and it is also
            // the upper move limit.
            MachineSize[0] = Math.Max(DAT.A.PosMaxX, MillSimPartInfo.SizeX);
            MachineSize[1] = Math.Max(DAT.A.PosMaxY, MillSimPartInfo.SizeY);
            MachineSize[2] = Math.Max(DAT.A.PosMaxZ, MillSimPartInfo.SizeZ);

            MinPos[0] = 0.0;
            MinPos[1] = 0.0;
            MinPos[2] = 0.0;

            MaxPos[0] = MachineSize[0];
            MaxPos[1] = MachineSize[1];
            MaxPos[2] = MachineSize[2];

            Qmax = 0.0;  // as default from OpenGL Sample
            Qtot = 0.0;  // as default from OpenGL Sample
            DoAutoToolCreate = false;
            ViewOptions.ShowCutAway = 0;
        }

        /// <summary>
        /// Opens the library only; machine, tool and part still have to be clamped before moves
        /// make sense.
        /// </summary>
        public void Oeffne_OPGLsim()
        {
            MillSimOpen();
        }

        /// <summary>
        /// Same setup sequence as OPGL_Action, without the view overrides and without moving to the
        /// start position.
        /// </summary>
        private void InitialisiereMaschine_OPGLsim() // wir brauchen ByRef Übergarbeparameter
        {
            MillSimMachine(MachineSize, SpindleDiameter, SpindleHeight);
            MillSimClampMillingTool(MillSimActMillingTool);
            MillSimClampPart(WorkpieceSize, WorkpiecePosition, WorkpieceRotation, MillSimPartInfo.Resol);
            MillSimSettings(ViewOptions.Perspective, ViewOptions.TRANSPARENT, ViewOptions.BoxMode, ViewOptions.ShowPart, ViewOptions.ShowTool, ViewOptions.ShowSpindle, ViewOptions.ShowPath, ViewOptions.ShowCutAway, ViewOptions.ShowAxes, ViewOptions.CheckCollisions);
            MillSimSetViewerMode(0);
            MillSimZoomAll();
            MillSimSetUpdate(1);  // deaktiviere die Anzeigeupdates in OpenGL!
            MillSimUpdate(0);  // update Anzeige
            MillSimSpeed(1); // Geschwindigkeit 1x
            MillSimResize(); // OpenGL resize
        }

        private void InitialisiereWerkzeug_OPGLsim()
        {
            MillSimClampMillingTool(MillSimActMillingTool);
        }

        private void InitialisiereWerkstück_OPGLsim() // wir brauchen ByRef Übergarbeparameter
        {
            MillSimClampPart(WorkpieceSize, WorkpiecePosition, WorkpieceRotation, MillSimPartInfo.Resol);
        }

        /// <summary>
        /// Reapplies the view settings, sets the simulator zero at the origin and jumps to the
        /// start position above it; display updates stay suppressed afterwards.
        /// </summary>
        private void SetzeAnsichtsoptionen_OPGLsim()
        {
            MillSimSettings(ViewOptions.Perspective, ViewOptions.TRANSPARENT, ViewOptions.BoxMode, ViewOptions.ShowPart, ViewOptions.ShowTool, ViewOptions.ShowSpindle, ViewOptions.ShowPath, ViewOptions.ShowCutAway, ViewOptions.ShowAxes, ViewOptions.CheckCollisions);
            MillSimSetViewerMode(0);  // O = MillView-Mode
            MillSimZoomAll();
            MillSimSetUpdate(1);
            MillSimSpeed(1); // Geschwindigkeit 1x
            MillSimResize(); // Screen

            WorkpiecePosition[0] = 0.0;
            WorkpiecePosition[1] = 0.0;
            WorkpiecePosition[2] = 0.0;
            MillSimSetZero(WorkpiecePosition);  // passe Auflagewerte (0/0) für die Simulation an
            ActPos[0] = 0.0;
            ActPos[1] = 0.0;
            ActPos[2] = MillSimActMillingTool.FreeLength + MillSimPartInfo.SizeZ;
            MillSimMoveSkip(ActPos);  // anfahren der Startposition
        }

        /// <summary>
        /// Returns FeedRate × 6 × MillSimFeedRateFactor; 450 with factor 1.0 gives 2700.
        /// </summary>
        public static double MmPerSecToMmPerMin(double FeedRate)
        {
            double result = 0.0;
            { result = FeedRate * 6.0 * MillSimFeedRateFactor; }
            return result;
        }

        /// <summary>
        /// Re-clamps tool and part, zeros the simulator at the origin, jumps to the start height
        /// and then runs blocks 1 to NC_Daten_Zaehler with collision checking and stop on collision
        /// enabled.
        /// </summary>
        public void OPGL_Sim_Ausfuehren()
        {
            MillSimClampMillingTool(MillSimActMillingTool);
            MillSimClampPart(WorkpieceSize, WorkpiecePosition, WorkpieceRotation, MillSimPartInfo.Resol);
            MillSimSettings(ViewOptions.Perspective, ViewOptions.TRANSPARENT, ViewOptions.BoxMode, ViewOptions.ShowPart, ViewOptions.ShowTool, ViewOptions.ShowSpindle, ViewOptions.ShowPath, ViewOptions.ShowCutAway, ViewOptions.ShowAxes, ViewOptions.CheckCollisions);
            MillSimSetUpdate(1);
            MillSimSpeed(1); // Geschwindigkeit 1x
            MillSimResize(); // Screen

            WorkpiecePosition[0] = 0.0;
            WorkpiecePosition[1] = 0.0;
            WorkpiecePosition[2] = 0.0;
            MillSimSetZero(WorkpiecePosition);  // passe Auflagewerte (0/0) für die Simulation an
            ActPos[0] = 0.0;
            ActPos[1] = 0.0;
            ActPos[2] = MillSimActMillingTool.FreeLength + MillSimPartInfo.SizeZ;
            MillSimMoveSkip(ActPos);  // anfahren der Startposition
            // ActPos Z is lowered to the free length without a move, so the next move sent to the
            // library carries this Z unless its block sets Z.
            ActPos[2] = MillSimActMillingTool.FreeLength;
            Way = 0.0;
            // 2700 when the feed rate factor is 1.0.
            FeedRate = MmPerSecToMmPerMin(450.0);
            boolCollision = 1;
            boolStopAtColl = 1;
            boolFastMove = 0;
            boolCCW = 0;
            OPGL_NcDatenAusfuehren(DAT.A.NC_Daten, 1, DAT.A.NC_Daten_Zaehler, out simErrorCode);
        }

        /// <summary>
        /// Hides and shows the simulation form, then lets the library adapt its view to the current
        /// panel size.
        /// </summary>
        internal static void AktualisiereAnzeige()
        {
            frmMaster.myfrmOPGL_Sim.Visible = false;
            int NewMilliseconds = frmMaster.myfrmOPGL_Sim.ClientSize.Width - frmMaster.myfrmOPGL_Sim.gbxOPGLAblauf.Width;
            frmMaster.myfrmOPGL_Sim.Visible = true;
            MillSimResize(); // OpenGL resize
        }

        /// <summary>
        /// Shows ActPos and WNP per axis in a message box.
        /// </summary>
        private void ZeigeOPGLsimPositionen()
        {
            String Text = "";
            Text = "ActPos:\t\t\tWNP:\n";
            Text = Text + "X: " + ActPos[0] + "\t\t\t" + WNP[0] + "\n";
            Text = Text + "Y: " + ActPos[1] + "\t\t\t" + WNP[1] + "\n";
            Text = Text + "Z: " + ActPos[2] + "\t\t\t" + WNP[2] + "\n";
            MessageBox.Show(Text);
        }

        /// <summary>
        /// true restores the axes and path flags saved by an earlier false call, while false saves
        /// and then hides them. Calling true first restores whatever LastViewOptions holds, which
        /// is zero until a false call. Both paths keep spindle and tool hidden, resend the settings
        /// and redraw.
        /// </summary>
        private void SchalteSimAnzeigeEinAus(bool einaus)
        {
            if (einaus == true)
            {
                DllMillSim.MillSimSetUpdate(hMillSim, 1);

                ViewOptions.ShowSpindle = 0;
                ViewOptions.ShowTool = 0;
                ViewOptions.ShowAxes = LastViewOptions.ShowAxes;
                ViewOptions.ShowPath = LastViewOptions.ShowPath;
            }
            else
            {
                DllMillSim.MillSimSetUpdate(hMillSim, 1);

                ViewOptions.ShowSpindle = 0;
                ViewOptions.ShowTool = 0;
                LastViewOptions.ShowAxes = ViewOptions.ShowAxes;
                LastViewOptions.ShowPath = ViewOptions.ShowPath;
                ViewOptions.ShowAxes = 0;
                ViewOptions.ShowPath = 0;
            }
            DllMillSim.MillSimSettings(hMillSim, ViewOptions.Perspective, ViewOptions.TRANSPARENT, ViewOptions.BoxMode, ViewOptions.ShowPart, ViewOptions.ShowTool, ViewOptions.ShowSpindle, ViewOptions.ShowPath, ViewOptions.ShowCutAway, ViewOptions.ShowAxes, ViewOptions.CheckCollisions);
            DllMillSim.MillSimUpdate(hMillSim, 0);
        }
    } // class
}
