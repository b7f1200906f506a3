/*
 * Runs an array of NC_DATEN tool commands from a given start index and turns each into machine
 * moves, output switching, waits or measurements through myMoveKosy and myOutCOM, mirroring state
 * into the shared DAT.A settings. One do-while loop reads locNcDat[locIndex].Befehl and dispatches
 * it in a switch. The index then advances by one only while ErrorCode is still SUCCESS and
 * DAT.A.StopFlag is clear, so jump commands set the index one below their target. GOSUB return
 * positions live in a local array that exists only for this call. DAT.A.intKosyPerBefehl and
 * DAT.A.LowSpeed are saved before the loop, changed during it and restored after the final error
 * mapping.
 */
using STRUDAT.Strukturen;
using System.Windows.Forms;
using System;
using Sprache_nccad;
using MISC;

namespace INTERPRETER
{
    /// <summary>
    /// Diese Klasse hat Zugriff auf alle Methoden des nccad-Interpreters
    /// </summary>
    public partial class NcDatenInterpreter
    {
        /// <summary>Diese Methode Interpretiert die Einrüst-NC-Datenstruktur</summary>
        /// <remarks>
        /// Alle möglichen Klassenvariablen werden beschrieben.
        /// </remarks>
        public void ToolsNcDatenAusfuehren(NC_DATEN[] locNcDat, int Startindex, ref int ErrorCode)
        {
            // Per-command bit mask of the axes a command names. The bit layout differs between
            // commands (G00/G01 have two layouts, G100/G101, G298 and 977 build their own), so
            // each case fills it itself rather than sharing one encoding.
            int locAchse;
            // 0 for the rapid forms G00 and G100, 1 for G01 and G101; it is passed unchanged as
            // the TCP argument of the move calls.
            int locTCPflag;
            // Axis targets for the move calls. Axes the command does not name stay 0.0, and the
            // axis mask keeps them out of the move.
            double locX, locY, locZ, locU, locC, locB, locA, locV;
            int locPCMmode = 0;
            int locPcmNr = 0;
            double locPcmValue = 0.0;
            double locPcmPwm = 0.0;
            double locPcmPwmPara = 0.0;
            double locPcmPwmTime = 0.0;
            int locTouchSignStart;
            bool locBZone, locSpindleVZ;
            bool locSOn = true;
            bool locMitWZK = true;
            int locG51SN = 0;
            int locG51N = 0;
            double locG52V = 0.0;
            int locG54No = 0;
            double locG54SV = 0.0;
            int locG56No = 0;
            double locG56SV = 0.0;
            int locG57No = 0;
            double locG57SV = 0.0;
            double locG58V = -1.0;
            int locG59No = -1;
            int i = 0;
            int maxPara = 10;
            // Scratch slots for the PWM commands 225 and 226: slot 0 receives the channel address
            // from MiscUtils.AchseZuAdresse, slot 1 the period and slot 2 the duty cycle.
            int[] paraint = new int[maxPara];
            double[] paradec = new double[maxPara];
            // Scratch values for the fraction decoding shared by M07, M07.1, M07.3 and M11 (worked
            // through at the G210 case).
            int varInt, varInt2, varInt3, varInt4, ptr;
            double varDouble, varDouble2, varDouble3;
            string stri, strj;
            double var1, var2, var3;

            // Cleared first so the do-while condition starts from a known value. Each case may set
            // it, and any value other than MYERRCODE.SUCCESS ends the loop after that command.
            ErrorCode = 0;

            // The connection test runs only when ManualOpMode is 0; in other modes execution goes
            // straight on. On failure the method returns before anything is saved or changed, with
            // ErrorCode as PruefeVerbindung left it.
            if (DAT.A.ManualOpMode == 0)
            {
                if (!this.PruefeVerbindung(out ErrorCode))
                {
                    MessageBox.Show("Keine Verbindung zur Maschine/Steuerung!");
                    return;
                }
            }

            // Processing time starts from zero for this run. The G298 and G299 cases wrap their
            // measuring moves in MoveTimerStart and MoveTimerStopAddTimeReset.
            DAT.A.BearbeitungsZeit = TimeSpan.Zero;

            //Anzeigewerte aktualisieren
            OnNcDI_ValueChanged(8);

            // Programmsprung-Rückleiter
            int[] rueckleiter = new int[16];
            int[] gsubN = new int[16];
            int[] whileEndN = new int[16];
            // gsubz counts the open GOSUB levels and indexes rueckleiter. Because it is raised
            // before the slot is written, slots 1 to 15 are used and slot 0 never is.
            int gsubz = 0, whilez = 0;

            // Program counter into locNcDat. The loop has no end-of-array test of its own; it
            // stops only through ErrorCode or DAT.A.StopFlag.
            int locIndex = Startindex;

            //Modus für die internen Wegmeßkommandos retten und immer im E-Mode aufrufen
            bool locIntKosyMode = DAT.A.intKosyPerBefehl;
            double locLowSpeed = DAT.A.LowSpeed;
            // Forced true for every command in this run. The saved value goes back after the loop,
            // together with LowSpeed, which G00/G01 and G100/G101 overwrite from their F word.
            DAT.A.intKosyPerBefehl = true;

            do
            {
                // Pending window messages are processed before each command, so the window stays
                // responsive while a long program runs.
                Application.DoEvents();

                // All per-command values are reset on every pass so nothing from the previous
                // command carries into the next. For example, a G00 naming only X passes 0.0 for
                // the other axes, and its mask excludes them.
                locAchse = 0;
                locTCPflag = 0;
                locX = 0.0;
                locY = 0.0;
                locZ = 0.0;
                locU = 0.0;
                locC = 0.0;
                locB = 0.0;
                locA = 0.0;
                locV = 0.0;
                locTouchSignStart = 0;
                locBZone = false;

                locPCMmode = 0;
                locPcmNr = 0;
                locPcmValue = 0.0;
                locPcmPwm = 0.0;
                locPcmPwmPara = 0.0;
                locPcmPwmTime = 0.0;

                locG51SN = 0;
                locG51N = 0;
                locG52V = 0.0;
                locG54No = 0;
                locG54SV = 0.0;
                locG56No = 0;
                locG56SV = 0.0;
                locG57No = 0;
                locG57SV = 0.0;
                locG58V = -1.0;
                locG59No = -1;

                for (i = 0; i < maxPara; i++)
                {
                    paraint[i] = 0;
                    paradec[i] = 0.0;
                }

                varInt = 0;
                varInt2 = 0;
                varInt3 = 0;
                varInt4 = 0;
                varDouble = 0.0;
                varDouble2 = 0.0;
                varDouble3 = 0.0;
                ptr = 0;

                stri = "";
                strj = "";
                var1 = 0.0;
                var2 = 0.0;
                var3 = 0.0;

                // Befehl selects the case; unknown values fall to default and are skipped without
                // error. Several cases match numeric literals (213, 225, 226, 230, 977, 298170214)
                // instead of NC_BEFEHLE names, so those values must match the Befehl numbers
                // stored in the data.
                switch (locNcDat[locIndex].Befehl)
                {
                    //Positionieren X, Y, Z, U, C, B, A, V, W
                    case NC_BEFEHLE.G00:
                    case NC_BEFEHLE.G01:
                        {
                            // G00 and G01 share one body; only the TCP flag passed to the move
                            // differs.
                            if (locNcDat[locIndex].Befehl == NC_BEFEHLE.G01)
                                locTCPflag = 1;
                            else
                                locTCPflag = 0;

                            // F replaces the speed only when positive; F = 0 keeps the current
                            // LowSpeed. The value saved before the loop is restored at the end, so
                            // the change lasts only for this run.
                            if (locNcDat[locIndex].F > 0.0)
                                DAT.A.LowSpeed = locNcDat[locIndex].F;

                            // The first mask uses X 1, Y 2, Z 4, U 8, C 32, B 64, A 128, W 256 and
                            // V 512. The seven X, Y, Z, U, C, B and A bits add up to 239, so 1 to
                            // 239 means only those axes, and 256 means W alone. Anything else is
                            // rejected below: V, W mixed with other axes, or no axis at all.
                            if (locNcDat[locIndex].X_gel)
                                locAchse |= 1;
                            if (locNcDat[locIndex].Y_gel)
                                locAchse |= 2;
                            if (locNcDat[locIndex].Z_gel)
                                locAchse |= 4;
                            if (locNcDat[locIndex].U_gel)
                                locAchse |= 8;
                            if (locNcDat[locIndex].C_gel)
                                locAchse |= 32;
                            if (locNcDat[locIndex].B_gel)
                                locAchse |= 64;
                            if (locNcDat[locIndex].A_gel)
                                locAchse |= 128;
                            if (locNcDat[locIndex].V_gel)
                                locAchse |= 512;
                            if (locNcDat[locIndex].W_gel)
                                locAchse |= 256;

                            // Example: X and Z give 1 | 4 = 5, inside 1..239, so the normal move
                            // runs. W alone gives 256 and takes the W-only branch. X with W gives
                            // 257 and ends with ERR_INVALID_PARAMETER.
                            if (locAchse > 0 && locAchse <= 239)
                            {
                                if (locNcDat[locIndex].X_gel)
                                    locX = locNcDat[locIndex].X;

                                if (locNcDat[locIndex].Y_gel)
                                    locY = locNcDat[locIndex].Y;

                                // Z is negated before the move, so Z 5 in the program is passed as
                                // -5. G100/G101 do the same, and 298170214 and G299 pass -|Z| for
                                // their limits.
                                if (locNcDat[locIndex].Z_gel)
                                    locZ = -locNcDat[locIndex].Z;

                                if (locNcDat[locIndex].U_gel)
                                    locU = locNcDat[locIndex].U;

                                if (locNcDat[locIndex].C_gel)
                                    locC = locNcDat[locIndex].C;

                                if (locNcDat[locIndex].A_gel)
                                    locA = locNcDat[locIndex].A;

                                if (locNcDat[locIndex].B_gel)
                                    locB = locNcDat[locIndex].B;

                                // Controls with DevFlagKommRevised set and a version of 660 or
                                // later get Move8axis with a rebuilt mask; all others get
                                // GeradeAbsolutMNPmitCBA with the first mask. The rebuilt mask
                                // packs the rotary axes one position lower: C 16, B 32, A 64.
                                if (DAT.A.DevFlagKommRevised && DAT.A.ControlVersion >= 660)
                                {
                                    locAchse = 0;
                                    if (locNcDat[locIndex].X_gel)
                                        locAchse |= 1;
                                    if (locNcDat[locIndex].Y_gel)
                                        locAchse |= 2;
                                    if (locNcDat[locIndex].Z_gel)
                                        locAchse |= 4;
                                    if (locNcDat[locIndex].U_gel)
                                        locAchse |= 8;
                                    if (locNcDat[locIndex].C_gel)
                                        locAchse |= 16;
                                    if (locNcDat[locIndex].B_gel)
                                        locAchse |= 32;
                                    if (locNcDat[locIndex].A_gel)
                                        locAchse |= 64;
                                    if (locNcDat[locIndex].V_gel)
                                        locAchse |= 128;

                                    // The second argument is 0 here, where G100/G101 pass
                                    // DAT.A.MassMerk, and the last axis value is fixed to 0.0.
                                    myMoveKosy.Move8axis(locAchse, 0, locTCPflag, locX, locY, locZ, locU, locC, locB, locA, 0.0, true, out ErrorCode);
                                }
                                else
                                    myMoveKosy.GeradeAbsolutMNPmitCBA(locAchse, locTCPflag, locX, locY, locZ, locU, locC, locB, locA, out ErrorCode);
                            }
                            else if (locAchse == 256)
                            {
                                // The W target travels in locV, the variable the other cases use
                                // for V. Only a command naming W and nothing else reaches this
                                // branch.
                                locV = locNcDat[locIndex].W;
                                myMoveKosy.GeradeAbsolutMNPnurW(locTCPflag, locV, out ErrorCode);
                            }
                            else
                            {
                                // Reached with no axis, with V, or with W combined with other
                                // axes; the code ends the run.
                                ErrorCode = MYERRCODE.ERR_INVALID_PARAMETER;
                            }

                            OnNcDI_ValueChanged(4);
                            break;
                        }
                    //WHILE
                    case NC_BEFEHLE.G20:
                        {
                            // No condition is evaluated here; the command jumps only when N is
                            // given, and without N it does nothing. The index is set to N - 1
                            // because the shared increment after the switch adds one. N = 12 gives
                            // locIndex 11, and the next command read is entry 12.
                            if (locNcDat[locIndex].N_gel)
                            {
                                locIndex = (int)locNcDat[locIndex].N - 1;
                            }
                            break;
                        }
                    //Falls das Werkzeug gesplittet ist, dann überspringen wir Zeilen (z.B: Bruch)
                    case NC_BEFEHLE.G21:
                        {
                            // BParam selects bit BParam - 1 of DAT.A.ToolsFlag; BParam 3 tests bit
                            // 2, value 4. With CParam 0 the jump to entry N happens when that bit
                            // is clear. With any other CParam it happens when the bit is set.
                            // Otherwise the next line runs as usual. The N - 1 plus increment rule
                            // of G20 applies.
                            if (locNcDat[locIndex].CParam == 0)
                            {
                                if ((DAT.A.ToolsFlag & (1 << (locNcDat[locIndex].BParam - 1))) == 0)
                                    locIndex = (int)locNcDat[locIndex].N - 1;
                            }
                            else
                            {
                                if ((DAT.A.ToolsFlag & (1 << (locNcDat[locIndex].BParam - 1))) != 0)
                                    locIndex = (int)locNcDat[locIndex].N - 1;
                            }

                            break;
                        }
                    //GOSUB
                    case NC_BEFEHLE.G22:
                        {
                            // Each GOSUB pushes the index of its own line. The counter is raised
                            // before the test, so the 16th nested GOSUB fails with
                            // ERR_NC_MAKROVERSCHACHTELUNG and ends the run.
                            gsubz++;
                            if (gsubz > 15)
                            {
                                ErrorCode = MYERRCODE.ERR_NC_MAKROVERSCHACHTELUNG;
                            }
                            else
                            {
                                rueckleiter[gsubz] = locIndex;
                                // Set to N - 1 so that the increment after the switch lands on
                                // entry N, the start of the subroutine.
                                locIndex = (int)locNcDat[locIndex].N - 1;
                            }
                            break;
                        }
                    //RDISPLAY anDanNum -> Meldung auf Display
                    case NC_BEFEHLE.G24:
                        {
                            MessageBox.Show("G24 im ToolsNcDatenInterpreter noch nicht implementiert!");
                            break;
                        }
                    //SPINON
                    case NC_BEFEHLE.G54:
                        {
                            break;
                        }
                    //Referenzpunkt anfahren
                    case NC_BEFEHLE.G74:
                        {
                            // The notifications around RefPunktAnfahren are raised whatever the
                            // reference run returns; the loop then stops or continues on the
                            // ErrorCode it set.
                            OnNcDI_ValueChanged(257);
                            myMoveKosy.RefPunktAnfahren(out ErrorCode);
                            OnNcDI_ValueChanged(2049);

                            OnNcDI_ValueChanged(4);
                            break;
                        }
                    //Tool-Home --> ToolsHome()
                    case NC_BEFEHLE.G76:
                        {
                            // G76 uses the same axis bits as the first G00 layout (C 32, B 64, A
                            // 128). V is not read, and W is handled separately below.
                            locAchse = 0;

                            if (locNcDat[locIndex].X_gel)
                                locAchse |= 1;

                            if (locNcDat[locIndex].Y_gel)
                                locAchse |= 2;

                            if (locNcDat[locIndex].Z_gel)
                                locAchse |= 4;

                            if (locNcDat[locIndex].U_gel)
                                locAchse |= 8;

                            if (locNcDat[locIndex].C_gel)
                                locAchse |= 32;

                            if (locNcDat[locIndex].B_gel)
                                locAchse |= 64;

                            if (locNcDat[locIndex].A_gel)
                                locAchse |= 128;

                            // With no axis named, the mask becomes 239, which is all seven of X,
                            // Y, Z, U, C, B and A.
                            if (locAchse == 0)
                                locAchse = 239;

                            // W homing needs both the W-axis option in ControlProps and a W word.
                            // Any other axes named with W are then ignored.
                            if ((DAT.COMD.ControlProps & VersionIDs.Option_W_as_Axis) == VersionIDs.Option_W_as_Axis && locNcDat[locIndex].W_gel == true)
                            {
                                OnNcDI_ValueChanged(257);

                                // The extra HomeGeradeNeuW step runs only in WAxisMode 0. In other
                                // modes RunWHome runs directly, because ErrorCode is still SUCCESS
                                // on entry to any case.
                                if (DAT.A.WAxisMode == 0)
                                    myMoveKosy.HomeGeradeNeuW(out ErrorCode);
                                if (ErrorCode == MYERRCODE.SUCCESS)
                                    myMoveKosy.RunWHome(out ErrorCode);
                            }
                            else
                            {
                                // A user macro replaces the built-in homing only when the mask is
                                // 239 and G76active is set. The mask is 239 when no axis is given
                                // or when all seven are given. The macro runs through
                                // NcDatenAusfuehren from entry 0 to its last entry, and its
                                // ErrorCode becomes this loop's.
                                if (locAchse == 239 && DAT.A.MakroManager.G76active)// wird nur verwendet wenn XYZ-Home, dann Makro aktiv ist
                                {
                                    if (DAT.A.MakroManager.G76loaded)
                                    {
                                        NcDatenAusfuehren(DAT.A.G76MakroNcDaten, 0, DAT.A.G76MakroNcDaten.Length - 1, false, true, false, out ErrorCode);
                                    }
                                    else
                                    {
                                        // A missing G76 macro only warns; ErrorCode stays SUCCESS,
                                        // so the program continues without any homing move.
                                        MessageBox.Show(TexteNccad.GetText(10483), TexteNccad.GetText(4261).ToUpper(),
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                                else
                                {
                                    myMoveKosy.RunHome(locAchse, out ErrorCode);
                                    OnNcDI_ValueChanged(4);
                                }
                            }

                            OnNcDI_ValueChanged(4);
                            break;
                        }
                    //Werkstueckwechsel-1 (mit MDI)
                    case NC_BEFEHLE.G77:
                        {
                            // When the user macro is active it runs instead of WerkStueckFrei. If
                            // it is not loaded, ErrorCode -1 ends the loop, unlike G76. Being
                            // negative, that -1 is later turned into SUCCESS without
                            // OnNcDI_ShowError.
                            if (DAT.A.MakroManager.G77active)// Makro von Anwender ist aktiv
                            {
                                if (DAT.A.MakroManager.G77loaded)
                                {
                                    NcDatenAusfuehren(DAT.A.G77MakroNcDaten, 0, DAT.A.G77MakroNcDaten.Length - 1, false, true, false, out ErrorCode);
                                }
                                else
                                {
                                    MessageBox.Show(TexteNccad.GetText(10484), TexteNccad.GetText(4261).ToUpper(),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    ErrorCode = -1;
                                }
                            }
                            else
                            {
                                OnNcDI_ValueChanged(257);
                                // Without an active user macro, the built-in WerkStueckFrei runs
                                // between the two notifications.
                                myMoveKosy.WerkStueckFrei(out ErrorCode);
                                OnNcDI_ValueChanged(4);
                            }
                            break;
                        }
                    // Massmerker aus DAT.ToolsMassMerk = 0; --> ToolsMassZurueck()
                    case NC_BEFEHLE.G90:
                        {
                            // MassMerk 0 here and -1 for G91 is stored in shared state. G100/G101
                            // read it as the second argument of Move8axis; G00/G01 do not use it.
                            DAT.A.MassMerk = 0;
                            OnNcDI_ValueChanged(8);
                            break;
                        }
                    // Massmerker -1  --> ToolsMassAbsolut()
                    case NC_BEFEHLE.G91:
                        {
                            DAT.A.MassMerk = -1;
                            OnNcDI_ValueChanged(8);
                            break;
                        }
                    case NC_BEFEHLE.G98:
                        {
                            break;
                        }
                    //ENDGOSUB
                    case NC_BEFEHLE.G99:
                        {
                            // Returning needs an open GOSUB. With none, ErrorCode -1 ends the
                            // loop, and the final mapping reports it as SUCCESS. Otherwise the
                            // saved index of the G22 line is restored, and the increment after the
                            // switch continues with the entry after that line.
                            if (gsubz == 0)
                            {
                                ErrorCode = -1;
                            }
                            else
                            {
                                locIndex = rueckleiter[gsubz];
                                gsubz--;
                            }
                            break;
                        }
                    //Eilgänge RMNP, RXYZ, RUVW, RVWUCBA  -- ToolsEilgang()
                    case NC_BEFEHLE.G100:
                    case NC_BEFEHLE.G101:
                        {
                            // G100/G101 need all three: DevFlagKommRevised, DevFlagMNP and a
                            // control version of at least 660. Without them the command is refused
                            // with ERR_KEINE_FREIGABE and a hint text.
                            if (DAT.A.DevFlagKommRevised && DAT.A.DevFlagMNP && DAT.A.ControlVersion >= 660)
                            {
                                if (locNcDat[locIndex].Befehl == NC_BEFEHLE.G101)
                                    locTCPflag = 1;
                                else
                                    locTCPflag = 0;

                                if (locNcDat[locIndex].F > 0.0)
                                    DAT.A.LowSpeed = locNcDat[locIndex].F;

                                // locAchse was reset to 0 at the start of this iteration, so the
                                // check tests the given axes directly and the mask is built below.
                                if (locNcDat[locIndex].X_gel || locNcDat[locIndex].Y_gel || locNcDat[locIndex].Z_gel || locNcDat[locIndex].U_gel
                                    || locNcDat[locIndex].C_gel || locNcDat[locIndex].B_gel || locNcDat[locIndex].A_gel || locNcDat[locIndex].V_gel)
                                {
                                    // These bits follow the first G00/G01 layout (C 0x20, B 0x40,
                                    // A 0x80, V 0x200), not the packed layout G00/G01 use with
                                    // Move8axis. W is not read. Example: Y and A give 0x2 | 0x80 =
                                    // 0x82.
                                    if (locNcDat[locIndex].X_gel)
                                    {
                                        locAchse |= 0x1;
                                        locX = locNcDat[locIndex].X;
                                    }

                                    if (locNcDat[locIndex].Y_gel)
                                    {
                                        locAchse |= 0x2;
                                        locY = locNcDat[locIndex].Y;
                                    }

                                    if (locNcDat[locIndex].Z_gel)
                                    {
                                        locAchse |= 0x4;
                                        locZ = -locNcDat[locIndex].Z;
                                    }

                                    if (locNcDat[locIndex].U_gel)
                                    {
                                        locAchse |= 0x8;
                                        locU = locNcDat[locIndex].U;
                                    }

                                    if (locNcDat[locIndex].C_gel)
                                    {
                                        locAchse |= 0x20;
                                        locC = locNcDat[locIndex].C;
                                    }


                                    if (locNcDat[locIndex].B_gel)
                                    {
                                        locAchse |= 0x40;
                                        locB = locNcDat[locIndex].B;
                                    }

                                    if (locNcDat[locIndex].A_gel)
                                    {
                                        locAchse |= 0x80;
                                        locA = locNcDat[locIndex].A;
                                    }

                                    if (locNcDat[locIndex].V_gel)
                                    {
                                        locAchse |= 0x200;
                                        locV = locNcDat[locIndex].V;
                                    }

                                    // Unlike G00/G01, V is moved along with the other axes, and
                                    // DAT.A.MassMerk from G90/G91 is passed through.
                                    myMoveKosy.Move8axis(locAchse, DAT.A.MassMerk, locTCPflag, locX, locY, locZ, locU, locC, locB, locA, locV, true, out ErrorCode);
                                }
                                else
                                {
                                    ErrorCode = MYERRCODE.ERR_INVALID_PARAMETER;
                                }
                            }
                            else
                            {
                                // The hint text is stored in DAT.A.ErrorHinweis, and the positive
                                // error code is shown by the mapping after the loop.
                                ErrorCode = MYERRCODE.ERR_KEINE_FREIGABE;
                                DAT.A.ErrorHinweis = "Befehl nur mit Sonderversion nutzbar.";
                            }

                            OnNcDI_ValueChanged(4);
                            break;
                        }
                    //M01 TEXT
                    case NC_BEFEHLE.G201:
                        {
                            // Without a text the stored message is cleared, so an earlier M01 text
                            // does not reappear. OnNcDI_WaitReturn is called in both cases.
                            if(locNcDat[locIndex].Text_gel)
                            {
                                DAT.A.M01message = locNcDat[locIndex].Text;
                            }
                            else
                            {
                                DAT.A.M01message = "";
                            }

                            OnNcDI_WaitReturn();
                            break;
                        }
                    //M02
                    case NC_BEFEHLE.G202:
                        {
                            // U rotation is stopped only when U checking is on, the U option is
                            // present and the command names U. C is stopped only when CheckCAchse
                            // is non-zero, the C aggregate option is present and C is named.
                            if (DAT.A.CheckUAchse && (DAT.COMD.ControlProps & VersionIDs.Option_U_Axis) == VersionIDs.Option_U_Axis)
                            {
                                if (locNcDat[locIndex].U_gel)
                                {
                                    myOutCOM.DrehenAusU(out ErrorCode);
                                }
                            }

                            if (DAT.A.CheckCAchse != 0)
                            {
                                if ((DAT.COMD.ControlProps & VersionIDs.Option_C_Aggregat) == VersionIDs.Option_C_Aggregat)
                                {
                                    if (locNcDat[locIndex].C_gel)
                                    {
                                        myOutCOM.HandleCAxis(false, 0, 0, ref ErrorCode);
                                    }
                                }
                            }
                            // The saved speed and the spindle-on display flag are cleared in every
                            // case, even when no axis was named or a stop call reported an error.
                            DAT.A.SpindleRPMSave = 0;
                            DAT.A.AnzSpindleOn = false;
                            OnNcDI_ValueChanged(20);

                            break;
                        }
                    //M03 drehen ein 
                    //M04 drehen ein
                    case NC_BEFEHLE.G203:
                    case NC_BEFEHLE.G204:
                        {
                            //mit Spindelaggregat
                            if ((DAT.COMD.ControlProps & VersionIDs.Option_C_Aggregat) == VersionIDs.Option_C_Aggregat)
                            {
                                // This U handling appears in both option branches and runs only
                                // with U checking on and the U option present. U with S in
                                // 1..VGDrehenMaxU starts rotation. U without S gives
                                // ERR_INVALID_PARAMETER, and a command without U gives
                                // ERR_KEINE_FREIGABE.
                                if (DAT.A.CheckUAchse && (DAT.COMD.ControlProps & VersionIDs.Option_U_Axis) == VersionIDs.Option_U_Axis)
                                {
                                    if (locNcDat[locIndex].U_gel == true && locNcDat[locIndex].S_gel == true)
                                    {
                                        // S is range-checked as a double and then truncated by the
                                        // Int32 cast. S 1200.9 is sent as 1200, while S 0.5 fails
                                        // the lower bound of 1.0.
                                        if (locNcDat[locIndex].S < 1.0 || locNcDat[locIndex].S > DAT.A.VGDrehenMaxU)
                                        {
                                            ErrorCode = MYERRCODE.ERR_MM_DREHZAHL;
                                        }
                                        else
                                        {
                                            // A Befehl of 203 (M03) sends direction 0, and the
                                            // other case (M04) sends 255.
                                            if (locNcDat[locIndex].Befehl == 203)
                                            {
                                                myOutCOM.DrehenEinU((Int32)locNcDat[locIndex].S, 0, ref ErrorCode);
                                            }
                                            else
                                            {
                                                myOutCOM.DrehenEinU((Int32)locNcDat[locIndex].S, 255, ref ErrorCode);
                                            }
                                        }
                                    }
                                    else if (locNcDat[locIndex].U_gel == true && locNcDat[locIndex].S_gel == false)
                                    {
                                        ErrorCode = MYERRCODE.ERR_INVALID_PARAMETER;
                                    }
                                    else
                                    {
                                        ErrorCode = MYERRCODE.ERR_KEINE_FREIGABE;
                                    }
                                }

                                // C spindle control needs CheckCAchse non-zero and both C and S. S
                                // must lie between MainSpindleMinRPM and MaxDrehzahlCAchse, both
                                // bounds included. This block runs after the U block whatever that
                                // block left in ErrorCode.
                                if (DAT.A.CheckCAchse != 0)
                                {
                                    if (locNcDat[locIndex].C_gel && locNcDat[locIndex].S_gel == true)
                                    {
                                        if (locNcDat[locIndex].S < DAT.A.MainSpindleMinRPM || locNcDat[locIndex].S > DAT.A.MaxDrehzahlCAchse)
                                        {
                                            ErrorCode = MYERRCODE.ERR_MM_DREHZAHL;
                                        }
                                        else
                                        {
                                            if (locNcDat[locIndex].Befehl == 203)
                                            {
                                                myOutCOM.HandleCAxis(true, 0, (Int32)locNcDat[locIndex].S, ref ErrorCode);
                                                // The saved spindle state and display flags change
                                                // only if neither StopFlag nor intNothalt is set
                                                // after HandleCAxis, so an interrupted start is not
                                                // shown as running. M03 stores direction 0 and
                                                // clockwise; M04 stores direction 1 and not
                                                // clockwise.
                                                if (!DAT.A.StopFlag && !DAT.A.intNothalt)
                                                {
                                                    DAT.A.SpindleDirSave = 0;
                                                    DAT.A.SpindleRPMSave = (Int32)locNcDat[locIndex].S;
                                                    DAT.A.AnzSpindleDirCW = true;
                                                    DAT.A.AnzSpindleOn = true;
                                                }
                                            }
                                            else
                                            {
                                                myOutCOM.HandleCAxis(true, 1, (Int32)locNcDat[locIndex].S, ref ErrorCode);
                                                if (!DAT.A.StopFlag && !DAT.A.intNothalt)
                                                {
                                                    DAT.A.SpindleDirSave = 1;
                                                    DAT.A.SpindleRPMSave = (Int32)locNcDat[locIndex].S;
                                                    DAT.A.AnzSpindleDirCW = false;
                                                    DAT.A.AnzSpindleOn = true;
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                            else
                            {
                                // Without the C aggregate option only the U handling runs, and C
                                // words are ignored.
                                if (DAT.A.CheckUAchse && (DAT.COMD.ControlProps & VersionIDs.Option_U_Axis) == VersionIDs.Option_U_Axis)
                                {
                                    if (locNcDat[locIndex].U_gel == true && locNcDat[locIndex].S_gel == true)
                                    {
                                        if (locNcDat[locIndex].S < 1.0 || locNcDat[locIndex].S > DAT.A.VGDrehenMaxU)
                                        {
                                            ErrorCode = MYERRCODE.ERR_MM_DREHZAHL;
                                        }
                                        else
                                        {
                                            if (locNcDat[locIndex].Befehl == 203)
                                            {
                                                myOutCOM.DrehenEinU((Int32)locNcDat[locIndex].S, 0, ref ErrorCode);
                                            }
                                            else
                                            {
                                                myOutCOM.DrehenEinU((Int32)locNcDat[locIndex].S, 255, ref ErrorCode);
                                            }
                                        }
                                    }
                                    else if (locNcDat[locIndex].U_gel == true && locNcDat[locIndex].S_gel == false)
                                    {
                                        ErrorCode = MYERRCODE.ERR_INVALID_PARAMETER;
                                    }
                                    else
                                    {
                                        ErrorCode = MYERRCODE.ERR_KEINE_FREIGABE;
                                    }

                                }
                            }

                            OnNcDI_ValueChanged(16);
                            break;
                        }
                    //M07 Relais einschalten
                    case NC_BEFEHLE.G210:
                        {
                            // The integer part of O must be 1..8, and its fraction selects the
                            // switching state. Any other value ends the run with ERR_MM_DREHZAHL.
                            if ((int)locNcDat[locIndex].O > 0
                                && (int)locNcDat[locIndex].O < 9)
                            {
                                // The fraction is read in hundredths h = (int)(O*100) -
                                // 100*(int)O. If h is above 50, the number moves up to the next
                                // relay, which then always reads off. Otherwise h from 9 to 50
                                // means on and below 9 means off. Examples: 3.1 switches relay 3
                                // on, 3.0 switches it off, 3.95 switches relay 4 off. The
                                // tolerance of one count keeps 3.1 on if the product truncates to
                                // 309.
                                varInt = (int)locNcDat[locIndex].O;
                                varInt2 = varInt * 100;
                                varDouble = locNcDat[locIndex].O * 100.0;
                                varInt3 = (int)varDouble;

                                if ((varInt3 - varInt2) > 50)
                                {
                                    tempRelaisNr = varInt + 1;
                                }
                                else
                                {
                                    tempRelaisNr = varInt;
                                }
                                varInt = tempRelaisNr * 100;
                                varInt = varInt + 10;

                                if ((varInt - varInt3) <= 1)
                                {
                                    tempSchaltZustand = 1;
                                }
                                else
                                {
                                    tempSchaltZustand = 0;
                                }

                                /*
                                 * M07-Ausgabe ans Hauptrelais-Modul
                                 */
                                if (tempSchaltZustand == 1)
                                {
                                    // RelaisWort is active low: switching on clears bit nr - 1,
                                    // and switching off sets it. RelaisF mirrors this with true
                                    // for on. Relay 3 on clears bit 2, value 4, which matches M15
                                    // writing 255 to switch all eight off.
                                    DAT.A.RelaisWort &= ~(1 << (tempRelaisNr - 1));
                                    DAT.A.RelaisF[tempRelaisNr - 1] = true;
                                }
                                else
                                {
                                    DAT.A.RelaisWort |= 1 << (tempRelaisNr - 1);
                                    DAT.A.RelaisF[tempRelaisNr - 1] = false;
                                }
                                // Relay 7 goes to its separate output only with the
                                // Out_7_in_Extra_Relais option. Every other case sends the whole
                                // RelaisWort through Relais.
                                if ((DAT.COMD.ControlProps & VersionIDs.Option_Out_7_in_Extra_Relais) == VersionIDs.Option_Out_7_in_Extra_Relais && tempRelaisNr == 7)
                                {
                                    myOutCOM.SendRelais7(tempSchaltZustand, ref ErrorCode);
                                }
                                else
                                {
                                    myOutCOM.Relais(ref ErrorCode);
                                }
                            }
                            else
                            {
                                ErrorCode = MYERRCODE.ERR_MM_DREHZAHL;
                            }


                            OnNcDI_ValueChanged(16);
                            break;
                        }
                    //M07.1 Relais einschalten
                    case NC_BEFEHLE.G211:
                        {
                            // Without an O word nothing is switched and no error is set. An
                            // integer part of 1..7 switches a DOUT output, 8 is accepted and does
                            // nothing, and other values give ERR_MM_DREHZAHL. The fraction
                            // decoding is the same as for M07.
                            if (locNcDat[locIndex].O_gel == true)
                            {
                                if ((int)locNcDat[locIndex].O > 0
                                    && (int)locNcDat[locIndex].O < 8)
                                {
                                    varInt = (int)locNcDat[locIndex].O;
                                    varInt2 = varInt * 100;
                                    varDouble2 = locNcDat[locIndex].O * 100.0;
                                    varInt3 = (int)varDouble2;

                                    if ((varInt3 - varInt2) > 50)
                                    {
                                        tempOutNr = varInt + 1;
                                    }
                                    else
                                    {
                                        tempOutNr = varInt;
                                    }

                                    varInt = tempOutNr * 100;
                                    varInt = varInt + 10;

                                    if ((varInt - varInt3) <= 1)
                                    {
                                        tempSchaltZustand = 1;
                                    }
                                    else
                                    {
                                        tempSchaltZustand = 0;
                                    }

                                    /*
                                     * M07-Ausgabe ans DOUT-Modul
                                     */ 
                                    if (tempSchaltZustand == 1)
                                    {
                                        // DoutWort follows the same active-low rule as RelaisWort,
                                        // with bit nr - 1 per output, and DoutRelais holds true
                                        // for on.
                                        DAT.A.DoutWort &= ~(1 << (tempOutNr - 1));
                                        DAT.A.DoutRelais[tempOutNr - 1] = true;
                                    }
                                    else
                                    {
                                        DAT.A.DoutWort |= 1 << (tempOutNr - 1);
                                        DAT.A.DoutRelais[tempOutNr - 1] = false;
                                    }

                                    myOutCOM.Dout(ref ErrorCode);
                                }
                                else
                                {
                                    if ((int)locNcDat[locIndex].O == 8)
                                    {
                                        //Ausgang 8 gibt es nicht!
                                    }
                                    else
                                    {
                                        ErrorCode = MYERRCODE.ERR_MM_DREHZAHL;
                                    }
                                }
                            }

                            OnNcDI_ValueChanged(16);
                            break;
                        }
                    //M07.3 AchsenOn
                    case NC_BEFEHLE.G212:
                        {
                            // Bus addresses 0..8 are decoded like M07, but here the bit index is
                            // the address itself, not the address minus 1. Address 3 tests and
                            // sets bit 3, value 8. Without an O word, or with an integer part
                            // outside 0..8, nothing happens and no error is set.
                            if (locNcDat[locIndex].O_gel == true)
                            {
                                if ((int)locNcDat[locIndex].O >= 0
                                    && (int)locNcDat[locIndex].O <= 8)
                                {
                                    varInt = (int)locNcDat[locIndex].O;
                                    varInt2 = varInt * 100;
                                    varDouble3 = locNcDat[locIndex].O * 100.0;
                                    varInt3 = (int)varDouble3;

                                    if ((varInt3 - varInt2) > 50)
                                    {
                                        tempDoutAchsNr = varInt + 1;
                                    }
                                    else
                                    {
                                        tempDoutAchsNr = varInt;
                                    }

                                    // The address must be marked in DoutAchsenAdressenMaske.
                                    // Otherwise only a message box appears, and the program goes
                                    // on with ErrorCode unchanged.
                                    if ((DAT.A.DoutAchsenAdressenMaske & (1 << tempDoutAchsNr)) == 1 << (tempDoutAchsNr))
                                    {
                                        // The mask is rebuilt to hold only this address, so each
                                        // M07.3 hands exactly one slave to DoutAchsenSchalten.
                                        DAT.A.DoutWortAchsenMaske = 0;
                                        DAT.A.DoutWortAchsenMaske |= 1 << (tempDoutAchsNr);

                                        varInt = tempDoutAchsNr * 100;
                                        varInt = varInt + 10;

                                        if ((varInt - varInt3) <= 1)
                                        {
                                            tempDoutAchsenZustand = 1;
                                        }
                                        else
                                        {
                                            tempDoutAchsenZustand = 0;
                                        }
                                        
                                        if (tempDoutAchsenZustand == 1)
                                        {
                                            // DoutWortAchsen is active low like RelaisWort, and
                                            // DoutAchse is indexed by the address directly.
                                            DAT.A.DoutWortAchsen &= ~(1 << (tempDoutAchsNr));
                                            DAT.A.DoutAchse[tempDoutAchsNr] = true;
                                        }
                                        else
                                        {
                                            DAT.A.DoutWortAchsen |= 1 << (tempDoutAchsNr);
                                            DAT.A.DoutAchse[tempDoutAchsNr] = false;
                                        }

                                        myOutCOM.DoutAchsenSchalten(out ErrorCode);
                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show("Diese Adresse ist kein AchsSlave 6-2\r\nBUS-Adresse: " + tempDoutAchsNr.ToString());
                                    }
                                }
                            }
                            break;
                        }
                    //Achsenbremsen an/aus
                    case 213:
                        {
                            // Each named axis sets or clears one bit of AchsBremsenEnabledFlag: X
                            // 1, Y 2, Z 4, U 8, C 16, B 32, A 64, W 128. A value of exactly 0.0
                            // clears the bit with the complementary mask, for example 254 for X.
                            // Any other value sets it, and unnamed axes keep their bit. Example:
                            // X0 Y1 on a flag of 3 gives (3 & 254) | 2 = 2. Nothing is sent here.
                            if (locNcDat[locIndex].X_gel)
                            {
                                if (locNcDat[locIndex].X == 0.0)
                                {
                                    DAT.A.AchsBremsenEnabledFlag &= 254;
                                }
                                else
                                {
                                    DAT.A.AchsBremsenEnabledFlag |= 1;
                                }
                            }
                            if (locNcDat[locIndex].Y_gel)
                            {
                                if (locNcDat[locIndex].Y == 0.0)
                                {
                                    DAT.A.AchsBremsenEnabledFlag &= 253;
                                }
                                else
                                {
                                    DAT.A.AchsBremsenEnabledFlag |= 2;
                                }
                            }
                            if (locNcDat[locIndex].Z_gel)
                            {
                                if (locNcDat[locIndex].Z == 0.0)
                                {
                                    DAT.A.AchsBremsenEnabledFlag &= 251;
                                }
                                else
                                {
                                    DAT.A.AchsBremsenEnabledFlag |= 4;
                                }
                            }
                            if (locNcDat[locIndex].U_gel)
                            {
                                if (locNcDat[locIndex].U == 0.0)
                                {
                                    DAT.A.AchsBremsenEnabledFlag &= 247;
                                }
                                else
                                {
                                    DAT.A.AchsBremsenEnabledFlag |= 8;
                                }
                            }
                            if (locNcDat[locIndex].C_gel)
                            {
                                if (locNcDat[locIndex].C == 0.0)
                                {
                                    DAT.A.AchsBremsenEnabledFlag &= 239;
                                }
                                else
                                {
                                    DAT.A.AchsBremsenEnabledFlag |= 16;
                                }
                            }
                            if (locNcDat[locIndex].B_gel)
                            {
                                if (locNcDat[locIndex].B == 0.0)
                                {
                                    DAT.A.AchsBremsenEnabledFlag &= 223;
                                }
                                else
                                {
                                    DAT.A.AchsBremsenEnabledFlag |= 32;
                                }
                            }
                            if (locNcDat[locIndex].A_gel)
                            {
                                if (locNcDat[locIndex].A == 0.0)
                                {
                                    DAT.A.AchsBremsenEnabledFlag &= 191;
                                }
                                else
                                {
                                    DAT.A.AchsBremsenEnabledFlag |= 64;
                                }
                            }
                            if (locNcDat[locIndex].W_gel)
                            {
                                if (locNcDat[locIndex].W == 0.0)
                                {
                                    DAT.A.AchsBremsenEnabledFlag &= 127;
                                }
                                else
                                {
                                    DAT.A.AchsBremsenEnabledFlag |= 128;
                                }
                            }
                            break;
                        }
                    //M11 WarteDin
                    case NC_BEFEHLE.G215:
                        {
                            if (locNcDat[locIndex].I_gel)
                            {
                                if ((0 < (int)locNcDat[locIndex].I & (int)locNcDat[locIndex].I < 9)
                                    | (100 < (int)locNcDat[locIndex].I
                                        && (int)locNcDat[locIndex].I < 109)
                                    | (200 < (int)locNcDat[locIndex].I
                                        && (int)locNcDat[locIndex].I < 209))
                                {
                                    // The offset of 100 or 200 is removed before decoding, so
                                    // 102.1 becomes input 2 with fraction .1. After the outer
                                    // range test, the 1..16 check always holds.
                                    if ((int)locNcDat[locIndex].I < 100)
                                        varInt = (int)locNcDat[locIndex].I;
                                    else
                                        if ((int)locNcDat[locIndex].I < 200)
                                        varInt = (int)(locNcDat[locIndex].I - 100.0);
                                    else varInt = (int)(locNcDat[locIndex].I - 200.0);

                                    if (1 <= varInt && varInt <= 16)
                                    {
                                        varInt2 = varInt * 100;
                                        if ((int)locNcDat[locIndex].I < 100)
                                            varDouble3 = locNcDat[locIndex].I * 100.0;
                                        else if ((int)locNcDat[locIndex].I < 200)
                                            varDouble3 = (locNcDat[locIndex].I - 100) * 100.0;
                                        else
                                            varDouble3 = (locNcDat[locIndex].I - 200) * 100.0;
                                        // Decoding follows M07: hundredths from 9 to 50 wait for
                                        // the input to be true, below 9 for false, and above 50
                                        // the number moves up by one. With I 102.1, the product
                                        // (102.1 - 100) * 100 may come out just under 210 and
                                        // truncate to 209. That gives h = 9, which still reads
                                        // true.
                                        varInt3 = (int)varDouble3;

                                        if ((varInt3 - varInt2) > 50)
                                            tempDINNr = varInt + 1;
                                        else
                                            tempDINNr = varInt;
                                        varInt = tempDINNr * 100;
                                        varInt = varInt + 10;

                                        if ((varInt - varInt3) <= 1)
                                            tempDINZustand = 1;
                                        else
                                            tempDINZustand = 0;
                                        // The offset is added back, so OnNcDI_WaitForDIN receives
                                        // 102 for I 102.1 and 2 for I 2.1.
                                        if (100 < (int)locNcDat[locIndex].I
                                            && (int)locNcDat[locIndex].I < 200)
                                            tempDINNr += 100;
                                        else
                                            if (200 < (int)locNcDat[locIndex].I)
                                            tempDINNr += 200;

                                        if (tempDINZustand == 1)
                                            OnNcDI_WaitForDIN(tempDINNr, true);
                                        else
                                            OnNcDI_WaitForDIN(tempDINNr, false);

                                        // After the wait, an emergency stop or StopFlag sets -2.
                                        // That ends the loop, and being negative it is reported as
                                        // SUCCESS without an error display.
                                        if (DAT.A.intNothalt || DAT.A.StopFlag)
                                            ErrorCode = -2;
                                    }
                                    else
                                    {
                                        ErrorCode = MYERRCODE.ERR_MM_DREHZAHL;
                                    }
                                }
                                else if (1000 <= (int)locNcDat[locIndex].I
                                    && (int)locNcDat[locIndex].I <= 1010)
                                {
                                    // Inputs from 1000 use the same decoding with an offset of
                                    // 1000, so I 1003.1 waits for input 1003 to be true.
                                    varInt = (int)(locNcDat[locIndex].I - 1000);
                                    if (1 <= varInt && varInt <= 10)
                                    {
                                        varInt2 = varInt * 100;
                                        varDouble3 = (locNcDat[locIndex].I - 1000) * 100.0;
                                        varInt3 = (int)varDouble3;

                                        if ((varInt3 - varInt2) > 50)
                                            tempDINNr = varInt + 1;
                                        else
                                            tempDINNr = varInt;
                                        varInt = tempDINNr * 100;
                                        varInt = varInt + 10;

                                        if ((varInt - varInt3) <= 1)
                                            tempDINZustand = 1;
                                        else
                                            tempDINZustand = 0;
                                        tempDINNr += 1000;

                                        if (tempDINZustand == 1)
                                            OnNcDI_WaitForDIN(tempDINNr, true);
                                        else
                                            OnNcDI_WaitForDIN(tempDINNr, false);
                                        if (DAT.A.intNothalt || DAT.A.StopFlag)
                                            ErrorCode = -2;
                                    }
                                }
                                else
                                {
                                    ErrorCode = MYERRCODE.ERR_MM_DREHZAHL;
                                }
                            }

                            break;
                        }
                    //M15 Ausgang-Aus
                    case NC_BEFEHLE.G220:
                        {
                            // 255 sets all eight RelaisWort bits, which the M07 rule reads as all
                            // relays off. Relais7Status is reset as well, and the separate relay 7
                            // output is cleared only when its option is present.
                            DAT.A.RelaisWort = 255;
                            DAT.A.Relais7Status = 0;
                            myOutCOM.Relais(ref ErrorCode);
                            OnNcDI_RelaisAlleAus();
                            if ((DAT.COMD.ControlProps & VersionIDs.Option_Out_7_in_Extra_Relais) == VersionIDs.Option_Out_7_in_Extra_Relais)
                            {
                                myOutCOM.SendRelais7(0, ref ErrorCode);
                            }

                            break;
                        }

                    //M31 setze Spannung
                    case 225:
                        {
                            // A voltage of 0..25 is scaled to 0..255 and truncated: 10 gives 102
                            // and 25 gives 255. Values outside the range give ERR_MM_DREHZAHL.
                            if (locNcDat[locIndex].Spannung_gel == true)
                            {
                                if (locNcDat[locIndex].Spannung >= 0
                                    && locNcDat[locIndex].Spannung <= 25)
                                {
                                    SpannungsWert = (int)(locNcDat[locIndex].Spannung * 255 / 25);
                                    myOutCOM.SendSpannung(SpannungsWert, out ErrorCode);
                                }
                                else
                                {
                                    ErrorCode = MYERRCODE.ERR_MM_DREHZAHL;
                                }
                            }

                            //PWM2 true channel
                            else if ((DAT.COMD.ControlProps & VersionIDs.Option_W_as_Axis) == VersionIDs.Option_W_as_Axis & locNcDat[locIndex].D_gel == true)
                            {
                                // Without a voltage word, a D word with the W-axis option changes
                                // a PWM channel. The channel address comes from the first letter
                                // present, in the order R, X, Y, Z, U, V, W, A, B, C, through
                                // MiscUtils.AchseZuAdresse.
                                if (locNcDat[locIndex].R_gel)
                                    {
                                    MiscUtils.AchseZuAdresse("R", ref paraint[0]);
                                }
                                else if (locNcDat[locIndex].X_gel)
                                {
                                    MiscUtils.AchseZuAdresse("X", ref paraint[0]);
                                }
                                else if (locNcDat[locIndex].Y_gel)
                                {
                                    MiscUtils.AchseZuAdresse("Y", ref paraint[0]);
                                }
                                else if (locNcDat[locIndex].Z_gel)
                                {
                                    MiscUtils.AchseZuAdresse("Z", ref paraint[0]);
                                }
                                else if (locNcDat[locIndex].U_gel)
                                {
                                    MiscUtils.AchseZuAdresse("U", ref paraint[0]);
                                }
                                else if (locNcDat[locIndex].V_gel)
                                {
                                    MiscUtils.AchseZuAdresse("V", ref paraint[0]);
                                }
                                else if (locNcDat[locIndex].W_gel)
                                {
                                    MiscUtils.AchseZuAdresse("W", ref paraint[0]);
                                }
                                else if (locNcDat[locIndex].A_gel)
                                {
                                    MiscUtils.AchseZuAdresse("A", ref paraint[0]);
                                }
                                else if (locNcDat[locIndex].B_gel)
                                {
                                    MiscUtils.AchseZuAdresse("B", ref paraint[0]);
                                }
                                else if (locNcDat[locIndex].C_gel)
                                {
                                    MiscUtils.AchseZuAdresse("C", ref paraint[0]);
                                }
                                else
                                {
                                    ErrorCode = MYERRCODE.ERR_INVALID_PARAMETER;
                                }
                                // The period comes from the stored channel parameters, so the
                                // channel must first be set up by case 226. D is truncated to int
                                // and used as the new duty cycle.
                                paraint[1] = DAT.A.PWMparameter[paraint[0]].periode;
                                paraint[2] = (int)locNcDat[locIndex].D;

                                // The else-if below belongs to the inner if, so for an
                                // uninitialised channel nothing happens and ErrorCode stays as it
                                // is. D at or below 0 stops the channel. A positive D that passes
                                // CheckPWMparameter updates the duty cycle and starts the channel
                                // if it is not running. The stored state changes only on SUCCESS.
                                if (DAT.A.PWMparameter[paraint[0]].inizialised == true)
                                    if (paraint[2] <= 0)
                                    {
                                        myOutCOM.PWM_Stop(paraint[0], out ErrorCode);
                                        if (ErrorCode == MYERRCODE.SUCCESS)
                                            DAT.A.PWMparameter[paraint[0]].isRunning = false;
                                    }
                                    else if (myOutCOM.CheckPWMparameter(paraint[1], paraint[2]) == true)
                                    {
                                        myOutCOM.PWM_UpdateDutyCycle(paraint[0], paraint[2], out ErrorCode);
                                        if (ErrorCode == MYERRCODE.SUCCESS)
                                        {
                                            if (DAT.A.PWMparameter[paraint[0]].isRunning == false)
                                                myOutCOM.PWM_Start(paraint[0], out ErrorCode);
                                            if (ErrorCode == MYERRCODE.SUCCESS)
                                            {
                                                DAT.A.PWMparameter[paraint[0]].dutycycle = paraint[2];
                                                DAT.A.PWMparameter[paraint[0]].isRunning = true;
                                            }
                                        }
                                    }
                            }
                            else
                            {
                                ErrorCode = MYERRCODE.ERR_INVALID_PARAMETER;
                            }

                            break;
                        }
                    //PWM-2DutyCycle
                    case 226:
                        {
                            // Needs the W-axis option and both D and P. The address is chosen as
                            // in case 225, and a missing address sets ERR_INVALID_PARAMETER with a
                            // hint text.
                            if ((DAT.COMD.ControlProps & VersionIDs.Option_W_as_Axis) == VersionIDs.Option_W_as_Axis)
                            {
                                if (locNcDat[locIndex].D_gel == true && locNcDat[locIndex].P_gel == true)
                                {
                                    if (locNcDat[locIndex].R_gel)
                                    {
                                        MiscUtils.AchseZuAdresse("R", ref paraint[0]);
                                    }
                                    else if (locNcDat[locIndex].X_gel)
                                    {
                                        MiscUtils.AchseZuAdresse("X", ref paraint[0]);
                                    }
                                    else if (locNcDat[locIndex].Y_gel)
                                    {
                                        MiscUtils.AchseZuAdresse("Y", ref paraint[0]);
                                    }
                                    else if (locNcDat[locIndex].Z_gel)
                                    {
                                        MiscUtils.AchseZuAdresse("Z", ref paraint[0]);
                                    }
                                    else if (locNcDat[locIndex].U_gel)
                                    {
                                        MiscUtils.AchseZuAdresse("U", ref paraint[0]);
                                    }
                                    else if (locNcDat[locIndex].V_gel)
                                    {
                                        MiscUtils.AchseZuAdresse("V", ref paraint[0]);
                                    }
                                    else if (locNcDat[locIndex].W_gel)
                                    {
                                        MiscUtils.AchseZuAdresse("W", ref paraint[0]);
                                    }
                                    else if (locNcDat[locIndex].A_gel)
                                    {
                                        MiscUtils.AchseZuAdresse("A", ref paraint[0]);
                                    }
                                    else if (locNcDat[locIndex].B_gel)
                                    {
                                        MiscUtils.AchseZuAdresse("B", ref paraint[0]);
                                    }
                                    else if (locNcDat[locIndex].C_gel)
                                    {
                                        MiscUtils.AchseZuAdresse("C", ref paraint[0]);
                                    }
                                    else
                                    {
                                        ErrorCode = MYERRCODE.ERR_INVALID_PARAMETER;
                                        DAT.A.ErrorHinweis = "Keine Adresse angegeben!";
                                    }

                                    // Setting the parameters marks the channel initialised but not
                                    // running, and a later 225 with positive D starts it. Example:
                                    // P 1000 and D 250 store period 1000 and duty 250, provided
                                    // CheckPWMparameter accepts the pair.
                                    if (ErrorCode == MYERRCODE.SUCCESS)
                                    {
                                        paraint[1] = (int)locNcDat[locIndex].P;
                                        paraint[2] = (int)locNcDat[locIndex].D;

                                        if (myOutCOM.CheckPWMparameter(paraint[1], paraint[2]) == true)
                                        {
                                            myOutCOM.PWM_SetzeParameter(paraint[0], paraint[1], paraint[2], out ErrorCode);
                                            if (ErrorCode == MYERRCODE.SUCCESS)
                                            {
                                                DAT.A.PWMparameter[paraint[0]].periode = paraint[1];
                                                DAT.A.PWMparameter[paraint[0]].dutycycle = paraint[2];
                                                DAT.A.PWMparameter[paraint[0]].inizialised = true;
                                                DAT.A.PWMparameter[paraint[0]].isRunning = false;
                                            }

                                        }
                                        else
                                        {
                                            ErrorCode = MYERRCODE.ERR_MM_DREHZAHL;
                                            DAT.A.ErrorHinweis = "Die Werte für Periode und/ oder DutyCycle sind unzulässig!";
                                        }
                                    }
                                }
                                else
                                {
                                    ErrorCode = MYERRCODE.ERR_INVALID_PARAMETER;
                                }
                            }
                            else
                            {
                                ErrorCode = MYERRCODE.ERR_KEINE_FREIGABE;
                            }
                            break;
                        }
                    //M30 Warten P*55 ms 
                    case 230:
                        {
                            // Without P there is no wait. P is truncated before the
                            // multiplication: P 20.7 becomes 20 and is passed as 1100.
                            if (locNcDat[locIndex].P_gel)
                            {
                                OnNcDI_CountDown(55 * (int)locNcDat[locIndex].P);
                            }

                            break;
                        }
                    // TOOLS-WZL
                    case NC_BEFEHLE.G298:
                        {
                            // The timer runs around every path of this case and is stopped below
                            // after whichever measuring call ran.
                            MoveTimerStart();

                            // The procedure variants need the W-axis option and
                            // DevFlagWzLProzedur. Without them, or when no variant below matches,
                            // the plain WZLMessung runs.
                            if ((DAT.COMD.ControlProps & VersionIDs.Option_W_as_Axis) == VersionIDs.Option_W_as_Axis && DAT.A.DevFlagWzLProzedur)
                            {
                                // X or Y selects procedure 1 with a mask of the named X, Y and Z
                                // axes (1, 2, 4). Z with an integer part of 0 and no P selects
                                // procedure 1 on Z alone, and the truncation means Z 0.4 also
                                // counts as 0.
                                if (locNcDat[locIndex].X_gel || locNcDat[locIndex].Y_gel)
                                {
                                    locAchse = 0;

                                    if (locNcDat[locIndex].X_gel)
                                        locAchse |= 1;
                                    if (locNcDat[locIndex].Y_gel)
                                        locAchse |= 2;
                                    if (locNcDat[locIndex].Z_gel)
                                        locAchse |= 4;
                                    locG51N = 1;
                                    myMoveKosy.WZLProzedurVerteiler(locG51N, locAchse, 0, 0, out ErrorCode);
                                }
                                else if (locNcDat[locIndex].Z_gel && (int)locNcDat[locIndex].Z == 0 && locNcDat[locIndex].P_gel == false)
                                {
                                    locG51N = 1;
                                    myMoveKosy.WZLProzedurVerteiler(locG51N, 4, 0, 0, out ErrorCode);
                                }
                                else if (locNcDat[locIndex].P_gel && DAT.A.ControlVersion >= 648)
                                {
                                    // P selects the procedure number by its absolute value, on
                                    // controls from version 648. Z gives the distance as |Z|. T
                                    // overrides ToolsTolerance and F overrides KosyRampeStart,
                                    // both by absolute value. The six-argument overload receives
                                    // the speed before the tolerance. The G5x locals only serve as
                                    // temporaries here.
                                    locG51N = Math.Abs((int)locNcDat[locIndex].P);
                                    locAchse = 0;

                                    if (locNcDat[locIndex].X_gel)
                                        locAchse |= 1;
                                    if (locNcDat[locIndex].Y_gel)
                                        locAchse |= 2;
                                    if (locNcDat[locIndex].Z_gel)
                                    {
                                        locAchse |= 4;
                                        locG52V = Math.Abs(locNcDat[locIndex].Z);
                                    }
                                    locG56SV = DAT.A.ToolsTolerance;
                                    if (locNcDat[locIndex].T_gel)
                                        locG56SV = Math.Abs(locNcDat[locIndex].T);
                                    locG57SV = DAT.A.KosyRampeStart;
                                    if (locNcDat[locIndex].F_gel)
                                        locG57SV = Math.Abs(locNcDat[locIndex].F);

                                    myMoveKosy.WZLProzedurVerteiler(locG51N, locAchse, locG52V, locG57SV, locG56SV, out ErrorCode);
                                    
                                }
                                else//Vermessung in der WZL-Stellung
                                {
                                    myMoveKosy.WZLMessung(out ErrorCode);
                                }
                            }
                            else//Vermessung in der WZL-Stellung
                            {
                                myMoveKosy.WZLMessung(out ErrorCode);
                            }

                            // Runs after every measuring path of this case, including the fallback
                            // WZLMessung calls.
                            MoveTimerStopAddTimeReset();
                            break;
                        }
                    //Vermessung mit Wegbegrenzung
                    case 298170214:
                        {
                            // With Z on version 648 or later the measurement is limited to -|Z|,
                            // so Z 30 and Z -30 both pass -30. Otherwise it falls back to the
                            // plain measurement.
                            if (locNcDat[locIndex].Z_gel && DAT.A.ControlVersion >= 648)
                            {
                                locZ = -Math.Abs(locNcDat[locIndex].Z);
                                myMoveKosy.WZLMessungMitWegbegrenzung(locZ, out ErrorCode);
                            }
                            else
                            {
                                myMoveKosy.WZLMessung(out ErrorCode);
                            }
                            break;
                        }
                    //Achsen auf Maximalposition fahren
                    case 977:
                        {
                            // Mask bits are X 1, Y 2, Z 4, U 8 and W 256, the W value of the first
                            // G00 layout; C, B, A and V are not read. The mask is passed to
                            // RunAxisMaxPos with false.
                            if (locNcDat[locIndex].X_gel)
                                locAchse |= 1;
                            if (locNcDat[locIndex].Y_gel)
                                locAchse |= 2;
                            if (locNcDat[locIndex].Z_gel)
                                locAchse |= 4;
                            if (locNcDat[locIndex].U_gel)
                                locAchse |= 8;
                            if (locNcDat[locIndex].W_gel)
                                locAchse |= 256;

                            myMoveKosy.RunAxisMaxPos(locAchse, false, out ErrorCode);
                            break;
                        }
                    //NEU Anfahren auf Schaden
                    case NC_BEFEHLE.G299:
                        {
                            // Needs Z, which becomes the limit -|Z|. The speed defaults to
                            // KosyRampeStart unless F gives |F|, and the move is timed like G298.
                            if (locNcDat[locIndex].Z_gel)
                            {
                                MoveTimerStart();
                                locZ = -Math.Abs(locNcDat[locIndex].Z);
                                locG57SV = DAT.A.KosyRampeStart;
                                if (locNcDat[locIndex].F_gel)
                                    locG57SV = Math.Abs(locNcDat[locIndex].F);
                                myMoveKosy.WZLCheckToolEmpty(locZ, locG57SV, out ErrorCode);
                                MoveTimerStopAddTimeReset();
                            }
                            else
                            {
                                ErrorCode = MYERRCODE.ERR_INVALID_PARAMETER;
                                DAT.A.ErrorHinweis = "Angabe Z-Parameter fehlt!";
                            }
                            break;
                        }
                    //Messung
                    case NC_BEFEHLE.G398:
                        {
                            // Measuring is allowed when the tool-change check is off, or when it
                            // is on and a tool is active (ActiveTool not 0). Otherwise a warning
                            // appears and the program continues with ErrorCode unchanged.
                            if ((DAT.A.CheckWzWechsel == true && DAT.A.ActiveTool != 0) || DAT.A.CheckWzWechsel == false)
                            {
                              myMoveKosy.WZLMessungOhneKorrektur(out ErrorCode);
                            }
                            else
                            {
                                MessageBox.Show("Kein Werkzeug zum Vermessen!", "nccad-Info",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            break;
                        }
                    // Commands without a case here are skipped, and execution continues with the
                    // next entry.
                    default:
                        {
                            break;
                        }
                }

                // Jump cases set locIndex to the target minus one and rely on this single
                // increment. A failing or stopped command leaves the index where it is, and the
                // loop condition below ends the run.
                if (ErrorCode == MYERRCODE.SUCCESS && !DAT.A.StopFlag)
                {
                    locIndex = locIndex + 1;
                }
            } while (ErrorCode == MYERRCODE.SUCCESS && !DAT.A.StopFlag);


            // Codes above zero are shown and replaced by -1, unless TouchScreenMode is one of the
            // two listed values; in that case the positive code is returned as it is. Codes of
            // zero or below become SUCCESS. This includes -1 from an unmatched ENDGOSUB or a
            // missing G77 macro, and -2 from a stop during an M11 wait.
            if (ErrorCode > 0)
            {
                if (DAT.A.CustSet.TouchScreenMode != 25536 && DAT.A.CustSet.TouchScreenMode != 26002)
                {
                    OnNcDI_ShowError(ErrorCode);
                    ErrorCode = -1; // Damit der ProgramManager eine Fehlermeldung auslöst und der Programmablauf anhält
                }
            }
            else
            {
                ErrorCode = MYERRCODE.SUCCESS;
            }

            //Modus zurücksetzen
            DAT.A.intKosyPerBefehl = locIntKosyMode;
            // Both settings are restored on every path that reached the loop, so F words inside
            // the program do not change the speed seen by later runs. The early return on a failed
            // connection happens before they were saved.
            DAT.A.LowSpeed = locLowSpeed;
        } // ToolsNCDatenAusfuehren
    }
}
