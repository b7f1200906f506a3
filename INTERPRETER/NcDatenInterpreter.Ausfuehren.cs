using System;
using System.Windows.Forms;
using Sprache_nccad;
using STRUDAT.Strukturen;

namespace INTERPRETER
{
    public partial class NcDatenInterpreter
    {
        /// <summary>
        /// Runs the NC records locNcDat[Startindex .. Endindex] one after the other (Endindex
        /// included), each through Move_Kosy (moves) or OutCOM (relays, outputs, spindles) at
        /// once. The run ends after the last record, at the first record that fails (ErrorCode is
        /// its error number and is not shown here: the caller shows it), on DAT.A.StopFlag, and at
        /// M05, which stops the program in manual mode with IndexStopHandbed at the next record,
        /// from where Ctrl+F or F9 continues it.
        /// </summary>
        /// <param name="RunsAsIndividualMacro">the records are a user macro</param>
        /// <param name="RunsAsBasicMacro">the records are a basic macro (G76, G77, cleaning ...);
        /// G76, G77 and G78 inside it do not call their macro again</param>
        /// <param name="DirektEingabe">one directly entered line (NcSatzAusfuehren): no line
        /// display, no M05 stop bookkeeping</param>
        /// <param name="KopieEins">set by the copy runs of HSF while further copies follow; the
        /// records are run the same way</param>
        public void NcDatenAusfuehren(NC_DATEN[] locNcDat, int Startindex, int Endindex, bool RunsAsIndividualMacro,
            bool RunsAsBasicMacro, bool DirektEingabe, bool KopieEins, out int ErrorCode)
        {
            NcDatenAbarbeiten(locNcDat, Startindex, Endindex, RunsAsIndividualMacro, RunsAsBasicMacro, DirektEingabe, false, out ErrorCode);
        }

        /// <summary>
        /// The same run as NcDatenAusfuehren, for controllers with a spooler (ControlProps 0x400):
        /// moves, relays, outputs, spindles and pauses are queued in the controller (Spool*
        /// twins) instead of being sent and waited for one by one. A spool run is opened with the
        /// first queued record; a record that has to wait for the user or the machine (M01, M05,
        /// M06, M15, homing) first closes it, so the queue has run out before. The spool run this
        /// call opened is closed at its end.
        /// </summary>
        public void SpoolNcDatenAusfuehren(NC_DATEN[] locNcDat, int Startindex, int Endindex, bool RunsAsIndividualMacro,
            bool RunsAsBasicMacro, bool DirektEingabe, bool KopieEins, out int ErrorCode)
        {
            int endErrorCode;
            // A nested run (a macro called from a spooled program) leaves the outer run's spool open.
            bool eigenerSpool = !DAT.A.SpoolInProgress;

            NcDatenAbarbeiten(locNcDat, Startindex, Endindex, RunsAsIndividualMacro, RunsAsBasicMacro, DirektEingabe, true, out ErrorCode);
            if (eigenerSpool)
            {
                SpoolBeenden(out endErrorCode);
                if (ErrorCode == 0)
                    ErrorCode = endErrorCode;
            }
        }

        private void NcDatenAbarbeiten(NC_DATEN[] locNcDat, int Startindex, int Endindex, bool RunsAsIndividualMacro,
            bool RunsAsBasicMacro, bool DirektEingabe, bool spool, out int ErrorCode)
        {
            // A program run is neither a macro nor a direct line; only it reports its lines and
            // keeps the M05 stop point.
            bool programmLauf = !RunsAsIndividualMacro && !RunsAsBasicMacro && !DirektEingabe;
            // Return points of G22 (GOSUB) for G99, slots 1 to 15 as in ToolsNcDatenAusfuehren.
            int[] rueckleiter = new int[16];
            int gsubz = 0;
            int locIndex = Startindex;
            bool weiter;

            ErrorCode = 0;
            if (programmLauf)
                DAT.A.StopHandbedM05 = false;

            while (locIndex <= Endindex && ErrorCode == 0 && !DAT.A.StopFlag)
            {
                Application.DoEvents();
                if (programmLauf)
                    OnNcDI_NextLine(locIndex, Endindex);

                weiter = true;
                switch (locNcDat[locIndex].Befehl)
                {
                    case NC_BEFEHLE.G00:
                    case NC_BEFEHLE.G01:
                        SetzeVorschub(locNcDat[locIndex]);
                        Gerade(locNcDat[locIndex], locNcDat[locIndex].Befehl == NC_BEFEHLE.G01 ? 1 : 0, spool, out ErrorCode);
                        OnNcDI_ValueChanged(4);
                        break;

                    case NC_BEFEHLE.G02:
                    case NC_BEFEHLE.G03:
                        SetzeVorschub(locNcDat[locIndex]);
                        Kreisbogen(locNcDat[locIndex], spool, out ErrorCode);
                        OnNcDI_ValueChanged(4);
                        break;

                    case NC_BEFEHLE.G400:       // F alone: feed for the following moves
                        SetzeVorschub(locNcDat[locIndex]);
                        break;

                    case NC_BEFEHLE.G90:
                    case NC_BEFEHLE.G91:
                        // MassMerk 0: absolute to the work zero, -1: relative to the position.
                        DAT.A.MassMerk = locNcDat[locIndex].Befehl == NC_BEFEHLE.G90 ? 0 : -1;
                        DAT.A.TeachMass = DAT.A.MassMerk;
                        OnNcDI_ValueChanged(8);
                        break;

                    case NC_BEFEHLE.G54:
                        if (spool) SpoolBeenden(out ErrorCode);
                        if (ErrorCode == 0)
                            Nullpunkt(locNcDat[locIndex], out ErrorCode);
                        break;

                    case NC_BEFEHLE.G20:        // jump to the label's record (N)
                        if (locNcDat[locIndex].N_gel && SprungBedingung(locNcDat[locIndex], spool, out ErrorCode))
                        {
                            locIndex = (int)locNcDat[locIndex].N;
                            weiter = false;
                        }
                        break;

                    case NC_BEFEHLE.G22:        // GOSUB to the label's record (N)
                        if (locNcDat[locIndex].N_gel && SprungBedingung(locNcDat[locIndex], spool, out ErrorCode))
                        {
                            if (gsubz >= 15)
                            {
                                ErrorCode = MYERRCODE.ERR_NC_MAKROVERSCHACHTELUNG;
                            }
                            else
                            {
                                rueckleiter[++gsubz] = locIndex;
                                locIndex = (int)locNcDat[locIndex].N;
                                weiter = false;
                            }
                        }
                        break;

                    case NC_BEFEHLE.G99:        // end of a GOSUB: back behind the call
                        if (gsubz > 0)
                            locIndex = rueckleiter[gsubz--];
                        break;

                    case NC_BEFEHLE.G74:        // reference point
                    case NC_BEFEHLE.G76:        // home
                    case NC_BEFEHLE.G77:        // workpiece change
                        if (spool) SpoolBeenden(out ErrorCode);
                        if (ErrorCode == 0)
                            Referenzfahrt(locNcDat[locIndex], RunsAsBasicMacro, out ErrorCode);
                        break;

                    case NC_BEFEHLE.G65:        // G65 Up/Down: the dosing macros; G65 NAME: the macro NAME
                    case NC_BEFEHLE.G78:        // G78: the user's G78 macro
                        if (spool) SpoolBeenden(out ErrorCode);
                        if (ErrorCode == 0)
                            MakroAufruf(locNcDat[locIndex], RunsAsBasicMacro, out ErrorCode);
                        break;

                    case NC_BEFEHLE.G30:        // G30 P<n>: the cleaning macro G30_P<n>.ncm
                        if (locNcDat[locIndex].P_gel)
                            LoadAndExecuteCleaningMakro((int)locNcDat[locIndex].P, spool, out ErrorCode);
                        break;

                    case 977:                   // L77: axes to their maximum position
                        myMoveKosy.RunAxisMaxPos(AchsMaske(locNcDat[locIndex], true), spool, out ErrorCode);
                        OnNcDI_ValueChanged(4);
                        break;

                    case NC_BEFEHLE.G201:       // M01: wait for the user, with the text
                        if (spool) SpoolBeenden(out ErrorCode);
                        DAT.A.M01message = locNcDat[locIndex].Text_gel ? locNcDat[locIndex].Text : "";
                        if (ErrorCode == 0)
                            OnNcDI_WaitReturn();
                        break;

                    case NC_BEFEHLE.G202:       // M02: spindle off
                    case NC_BEFEHLE.G203:       // M03: spindle on, clockwise
                    case NC_BEFEHLE.G204:       // M04: spindle on, counter-clockwise
                        Spindel(locNcDat[locIndex], spool, out ErrorCode);
                        break;

                    case NC_BEFEHLE.G205:       // M05: program stop into manual mode
                        if (spool) SpoolBeenden(out ErrorCode);
                        if (programmLauf)
                        {
                            DAT.A.IndexStopHandbed = locIndex + 1;
                            DAT.A.StopHandbedM05 = true;
                        }
                        DAT.A.intHandBetrieb = 1;
                        OnNcDI_ValueChanged(32);
                        locIndex = Endindex;
                        break;

                    case NC_BEFEHLE.G206:       // M06 T: tool change, done by the subscriber
                        if (locNcDat[locIndex].T_gel)
                        {
                            if (spool) SpoolBeenden(out ErrorCode);
                            if (ErrorCode == 0)
                                OnNcDI_ChangeTool((int)locNcDat[locIndex].T, out ErrorCode);
                            OnNcDI_ValueChanged(8);
                        }
                        break;

                    case NC_BEFEHLE.G210:       // M10 O<relay>.<state>
                        if (!locNcDat[locIndex].Text_gel)
                            SchalteRelais(locNcDat[locIndex], spool, out ErrorCode);
                        break;

                    case NC_BEFEHLE.G211:       // M11 O<output>.<state>
                        if (locNcDat[locIndex].O_gel)
                            SchalteAusgang(locNcDat[locIndex], spool, out ErrorCode);
                        break;

                    case NC_BEFEHLE.G215:       // M15 I<input>.<state>: wait for the input
                        if (locNcDat[locIndex].I_gel && !locNcDat[locIndex].Text_gel)
                        {
                            if (spool) SpoolBeenden(out ErrorCode);
                            if (ErrorCode == 0)
                                WarteAufEingang(locNcDat[locIndex], out ErrorCode);
                        }
                        break;

                    case NC_BEFEHLE.G220:       // M20: all relays off
                        DAT.A.RelaisWort = 255;
                        DAT.A.Relais7Status = 0;
                        if (spool) { SpoolBereit(out ErrorCode); if (ErrorCode == 0) myMoveKosy.SpoolRelais(out ErrorCode); }
                        else myOutCOM.Relais(ref ErrorCode);
                        OnNcDI_RelaisAlleAus();
                        if (ErrorCode == 0 && (DAT.COMD.ControlProps & VersionIDs.Option_Out_7_in_Extra_Relais) == VersionIDs.Option_Out_7_in_Extra_Relais)
                        {
                            if (spool) myMoveKosy.SpoolRelais7(0, out ErrorCode);
                            else myOutCOM.SendRelais7(0, ref ErrorCode);
                        }
                        OnNcDI_ValueChanged(16);
                        break;

                    case NC_BEFEHLE.G230:       // M30 P: wait P x 55 ms
                        if (locNcDat[locIndex].P_gel)
                        {
                            if (spool)
                            {
                                SpoolBereit(out ErrorCode);
                                if (ErrorCode == 0)
                                    myOutCOM.SpoolPauseMilliSek(55 * (int)locNcDat[locIndex].P, out ErrorCode);
                            }
                            else
                            {
                                OnNcDI_CountDown(55 * (int)locNcDat[locIndex].P);
                            }
                        }
                        break;

                    // Other commands have nothing to do on the machine here.
                    default:
                        break;
                }

                if (ErrorCode == 0 && weiter)
                    locIndex++;
            }
        }

        /// <summary>F of a move or F line: the feed (LowSpeed) for the following moves; with
        /// SpeedMode 1 the F word is given in tenths.</summary>
        private void SetzeVorschub(NC_DATEN nc)
        {
            if (nc.F_gel && nc.F > 0.0)
            {
                DAT.A.LowSpeed = DAT.A.SpeedMode == 1 ? nc.F * 10.0 : nc.F;
                OnNcDI_ValueChanged(8);
            }
        }

        /// <summary>Axis mask of the axes given in the record: X 1, Y 2, Z 4, U 8 and, with
        /// mitW, W 256 (Move_Kosy's masks of RunHome and RunAxisMaxPos).</summary>
        private static int AchsMaske(NC_DATEN nc, bool mitW)
        {
            int maske = 0;
            if (nc.X_gel) maske |= 1;
            if (nc.Y_gel) maske |= 2;
            if (nc.Z_gel) maske |= 4;
            if (nc.U_gel) maske |= 8;
            if (mitW && nc.W_gel) maske |= 256;
            return maske;
        }

        /// <summary>
        /// G00 (SpeedFlag 0, rapid) or G01 (SpeedFlag 1, feed) to the given axes, absolute or
        /// relative as G90/G91 set MassMerk. Z is counted upwards in the program and downwards on
        /// the machine, so it is passed negated. X, Y, Z and U go through UGerade; a line with C,
        /// B, A or V through Move8axis (bits C 16, B 32, A 64, V 128).
        /// </summary>
        private void Gerade(NC_DATEN nc, int SpeedFlag, bool spool, out int ErrorCode)
        {
            int maske = AchsMaske(nc, false);
            int dreh = 0;
            ErrorCode = 0;

            if (nc.C_gel) dreh |= 16;
            if (nc.B_gel) dreh |= 32;
            if (nc.A_gel) dreh |= 64;
            if (nc.V_gel) dreh |= 128;
            if (maske == 0 && dreh == 0)
                return;

            if (spool)
                SpoolBereit(out ErrorCode);
            if (ErrorCode != 0)
                return;

            if (dreh != 0)
            {
                if (spool)
                    myMoveKosy.SpoolMove8axis(maske | dreh, DAT.A.MassMerk, SpeedFlag, nc.X, nc.Y, -nc.Z, nc.U, nc.C, nc.B, nc.A, nc.V, false, out ErrorCode);
                else
                    myMoveKosy.Move8axis(maske | dreh, DAT.A.MassMerk, SpeedFlag, nc.X, nc.Y, -nc.Z, nc.U, nc.C, nc.B, nc.A, nc.V, false, out ErrorCode);
            }
            else if (spool)
                myMoveKosy.SpoolUGerade(maske, DAT.A.MassMerk, SpeedFlag, nc.X, nc.Y, -nc.Z, nc.U, out ErrorCode);
            else
                myMoveKosy.UGerade(maske, DAT.A.MassMerk, SpeedFlag, nc.X, nc.Y, -nc.Z, nc.U, out ErrorCode);
        }

        /// <summary>
        /// G02 (clockwise) or G03 arc from the current position. The centre is given relative to
        /// the start by I/J (XY plane), I/K (XZ) or J/K (YZ); the end by the plane's axis words
        /// (absolute or relative as MassMerk), a missing one keeping its start value, or by D, the
        /// swept angle in degrees. A missing centre pair is error 23; a centre on the start point
        /// makes no arc. The arc goes to the controller's circle interpolation when
        /// DAT.A.KreisBogenInterpol is set, otherwise as short straight moves (ArcToPolyIF5).
        /// </summary>
        private void Kreisbogen(NC_DATEN nc, bool spool, out int ErrorCode)
        {
            int ebene;
            double s1, s2, m1, m2, e1, e2, prog1, prog2;
            bool prog1_gel, prog2_gel;
            double x = (spool ? DAT.A.SpoolPosIstX : DAT.A.PosIstX) - (DAT.A.PosRefX + DAT.A.TempPosRefX);
            double y = (spool ? DAT.A.SpoolPosIstY : DAT.A.PosIstY) - (DAT.A.PosRefY + DAT.A.TempPosRefY);
            double z = -((spool ? DAT.A.SpoolPosIstZ : DAT.A.PosIstZ) - (DAT.A.PosRefZ + DAT.A.TempPosRefZ));
            // Direction as Move_Kosy counts it: 0 clockwise (G02), 1 counter-clockwise (G03).
            int richtung = nc.Befehl == NC_BEFEHLE.G02 ? 0 : 1;

            ErrorCode = 0;
            if (nc.I_gel && nc.J_gel)
            {
                ebene = 2; s1 = x; s2 = y; m1 = x + nc.I; m2 = y + nc.J;
                prog1 = nc.X; prog1_gel = nc.X_gel; prog2 = nc.Y; prog2_gel = nc.Y_gel;
            }
            else if (nc.I_gel && nc.K_gel)
            {
                ebene = 1; s1 = x; s2 = z; m1 = x + nc.I; m2 = z + nc.K;
                prog1 = nc.X; prog1_gel = nc.X_gel; prog2 = nc.Z; prog2_gel = nc.Z_gel;
            }
            else if (nc.J_gel && nc.K_gel)
            {
                ebene = 0; s1 = y; s2 = z; m1 = y + nc.J; m2 = z + nc.K;
                prog1 = nc.Y; prog1_gel = nc.Y_gel; prog2 = nc.Z; prog2_gel = nc.Z_gel;
            }
            else
            {
                ErrorCode = 23;
                return;
            }
            if (m1 == s1 && m2 == s2)
                return;

            if (nc.D_gel)
            {
                double radius = Math.Sqrt((s1 - m1) * (s1 - m1) + (s2 - m2) * (s2 - m2));
                double winkel = Math.Atan2(s2 - m2, s1 - m1) + (richtung == 0 ? -1 : 1) * nc.D * Math.PI / 180.0;
                e1 = m1 + radius * Math.Cos(winkel);
                e2 = m2 + radius * Math.Sin(winkel);
            }
            else
            {
                e1 = prog1_gel ? (DAT.A.MassMerk == 0 ? prog1 : s1 + prog1) : s1;
                e2 = prog2_gel ? (DAT.A.MassMerk == 0 ? prog2 : s2 + prog2) : s2;
            }

            if (spool)
                SpoolBereit(out ErrorCode);
            if (ErrorCode != 0)
                return;
            if (DAT.A.KreisBogenInterpol)
                myMoveKosy.KreisBogenInterpol(ebene, richtung, s1, s2, m1, m2, e1, e2, spool, out ErrorCode);
            else if (spool)
                myMoveKosy.SpoolArcToPolyIF5(ebene, richtung, s1, s2, m1, m2, e1, e2, out ErrorCode);
            else
                myMoveKosy.ArcToPolyIF5(ebene, richtung, s1, s2, m1, m2, e1, e2, out ErrorCode);
        }

        /// <summary>
        /// G54: with N the stored work zero N (1 to 20) is chosen; with X, Y, Z the work zero is
        /// shifted by them, within the travel (errors 20, 21, 22; on a lathe Y is left out);
        /// without either the current position becomes the work zero.
        /// </summary>
        private void Nullpunkt(NC_DATEN nc, out int ErrorCode)
        {
            double neu;
            ErrorCode = 0;

            if (nc.N_gel)
            {
                if (nc.N < 1.0 || nc.N > 20.0)
                    ErrorCode = 19;
                else
                    RefPunktWaehlen((int)nc.N, true);
                return;
            }
            if (nc.X_gel || nc.Y_gel || nc.Z_gel)
            {
                if (nc.X_gel)
                {
                    neu = DAT.A.PosRefX + nc.X;
                    if (neu < 0.0 || neu > DAT.A.PosMaxX) { ErrorCode = 20; return; }
                    DAT.A.PosRefX = DAT.A.OldX = neu;
                }
                if (nc.Y_gel && !DAT.A.IsDrehBank)
                {
                    neu = DAT.A.PosRefY + nc.Y;
                    if (neu < 0.0 || neu > DAT.A.PosMaxY) { ErrorCode = 21; return; }
                    DAT.A.PosRefY = DAT.A.OldY = neu;
                }
                if (nc.Z_gel)
                {
                    neu = DAT.A.PosRefZ - nc.Z;
                    if (neu < 0.0 || neu > DAT.A.PosMaxZ) { ErrorCode = 22; return; }
                    DAT.A.PosRefZ = DAT.A.OldZ = neu;
                }
            }
            else
            {
                DAT.A.PosRefX = DAT.A.OldX = DAT.A.PosIstX - DAT.A.TempPosRefX;
                DAT.A.PosRefY = DAT.A.OldY = DAT.A.PosIstY - DAT.A.TempPosRefY;
                DAT.A.PosRefZ = DAT.A.OldZ = DAT.A.PosIstZ - DAT.A.TempPosRefZ;
            }
            OnNcDI_ValueChanged(4 | 8);
        }

        /// <summary>
        /// G74 reference point, G76 homing of the given axes (all when none is given; W alone with
        /// the W-axis option; the user's G76 macro instead when it is active and all axes are
        /// homed), G77 workpiece change (or the user's G77 macro), as ToolsNcDatenAusfuehren runs
        /// them. Inside a basic macro G76 and G77 home directly, so a macro cannot call itself.
        /// </summary>
        private void Referenzfahrt(NC_DATEN nc, bool RunsAsBasicMacro, out int ErrorCode)
        {
            int maske;
            ErrorCode = 0;

            OnNcDI_ValueChanged(257);
            if (nc.Befehl == NC_BEFEHLE.G74)
            {
                myMoveKosy.RefPunktAnfahren(out ErrorCode);
                OnNcDI_ValueChanged(2049);
            }
            else if (nc.Befehl == NC_BEFEHLE.G76)
            {
                maske = AchsMaske(nc, false);
                if (nc.C_gel) maske |= 32;
                if (nc.B_gel) maske |= 64;
                if (nc.A_gel) maske |= 128;
                if ((DAT.COMD.ControlProps & VersionIDs.Option_W_as_Axis) == VersionIDs.Option_W_as_Axis && nc.W_gel)
                {
                    if (DAT.A.WAxisMode == 0)
                        myMoveKosy.HomeGeradeNeuW(out ErrorCode);
                    if (ErrorCode == MYERRCODE.SUCCESS)
                        myMoveKosy.RunWHome(out ErrorCode);
                }
                else if (maske == 0 && DAT.A.MakroManager.G76active && !RunsAsBasicMacro)
                {
                    if (DAT.A.MakroManager.G76loaded)
                        NcDatenAusfuehren(DAT.A.G76MakroNcDaten, 0, DAT.A.G76MakroNcDaten.Length - 1, false, true, false, out ErrorCode);
                    else
                        MessageBox.Show(TexteNccad.GetText(10483), TexteNccad.GetText(4261).ToUpper(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    myMoveKosy.RunHome(maske == 0 ? 239 : maske, out ErrorCode);
                }
            }
            else if (DAT.A.MakroManager.G77active && !RunsAsBasicMacro)
            {
                if (DAT.A.MakroManager.G77loaded)
                    NcDatenAusfuehren(DAT.A.G77MakroNcDaten, 0, DAT.A.G77MakroNcDaten.Length - 1, false, true, false, out ErrorCode);
                else
                    MessageBox.Show(TexteNccad.GetText(10484), TexteNccad.GetText(4261).ToUpper(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                myMoveKosy.WerkStueckFrei(out ErrorCode);
            }
            OnNcDI_ValueChanged(4);
        }

        /// <summary>
        /// G78 runs the user's G78 macro when it is active and loaded (inside a basic macro not, as
        /// G76 and G77); G65 Up and G65 Down, which CamUtil writes for the dosing unit, the Up and
        /// Down macros; G65 NAME the macro NAME loaded with MakroLaden, with the call's parameters.
        /// A macro that is not loaded is not run (for the basic macros Makro.CheckBasicMakro has
        /// warned so when loading them).
        /// </summary>
        private void MakroAufruf(NC_DATEN nc, bool RunsAsBasicMacro, out int ErrorCode)
        {
            NC_DATEN[] makro = null;
            int nr = -1;
            ErrorCode = 0;

            if (nc.Befehl == NC_BEFEHLE.G78)
            {
                if (DAT.A.MakroManager.G78active && DAT.A.MakroManager.G78loaded && !RunsAsBasicMacro)
                    makro = DAT.A.G78MakroNcDaten;
            }
            else if (nc.Text == "Up" && DAT.A.MakroManager.G65UpLoaded)
                makro = DAT.A.G65UpMakroNcDaten;
            else if (nc.Text == "Down" && DAT.A.MakroManager.G65DownLoaded)
                makro = DAT.A.G65DownMakroNcDaten;
            else if (nc.Makro_gel && DAT.A.MakroNamen != null && (nr = Array.IndexOf(DAT.A.MakroNamen, nc.Text.ToUpperInvariant())) >= 0)
                makro = MakroMitParametern(nc, nr, out ErrorCode);

            if (makro != null && ErrorCode == 0)
                NcDatenAusfuehren(makro, 0, makro.Length - 1, nr >= 0, nr < 0, false, out ErrorCode);
        }

        /// <summary>
        /// The lines of loaded macro nr (as MakroLaden read them) with each [#n] replaced by the
        /// value the G65 call gives #n, read into records as MakroLaden reads them, so a value
        /// counts as if it were written in the macro. The call brings its parameters in its A..Z
        /// slots (AParam = n, A = value, ...); a parameter it does not give stays [#n].
        /// </summary>
        private NC_DATEN[] MakroMitParametern(NC_DATEN nc, int nr, out int ErrorCode)
        {
            int[] nummern = { nc.AParam, nc.BParam, nc.CParam, nc.DParam, nc.FParam, nc.IParam, nc.JParam, nc.KParam, nc.NParam, nc.OParam,
                nc.PParam, nc.RParam, nc.SParam, nc.TParam, nc.UParam, nc.VParam, nc.WParam, nc.XParam, nc.YParam, nc.ZParam };
            double[] werte = { nc.A, nc.B, nc.C, nc.D, nc.F, nc.I, nc.J, nc.K, nc.N, nc.O, nc.P, nc.R, nc.S, nc.T, nc.U, nc.V, nc.W, nc.X, nc.Y, nc.Z };
            System.Collections.ArrayList zeilen = new System.Collections.ArrayList();
            NC_DATEN[] makro = new NC_DATEN[1];

            foreach (string zeile in DAT.A.MakroArrayList[nr])
            {
                string z = zeile;
                for (int k = 0; k < nummern.Length; k++)
                    if (nummern[k] > 0)
                        z = z.Replace("[#" + nummern[k] + "]", KOSY_UTILS.StringUtils.DoubleInString(werte[k]));
                zeilen.Add(z);
            }
            ErrorCode = new Makro().NcDatenStructAusArrayList(zeilen, ref makro);
            return makro;
        }

        /// <summary>
        /// Splits a value of the form number.state as M10, M11 and M15 write it: the whole part is
        /// the number, a fraction above .50 counts as the next number, and ".1" (within one
        /// hundredth) means on. O3.1 gives 3 and on, O3.0 or O3 gives 3 and off.
        /// </summary>
        private static void NummerUndZustand(double wert, out int nummer, out bool ein)
        {
            int ganz = (int)wert;
            int hundertstel = (int)(wert * 100.0);

            nummer = (hundertstel - ganz * 100) > 50 ? ganz + 1 : ganz;
            ein = (nummer * 100 + 10) - hundertstel <= 1;
        }

        /// <summary>M10 O: relay 1 to 8 on or off (active-low RelaisWort); relay 7 by its own
        /// command where the controller has it. Another number is error 19.</summary>
        private void SchalteRelais(NC_DATEN nc, bool spool, out int ErrorCode)
        {
            int nr;
            bool ein;
            ErrorCode = 0;

            if ((int)nc.O < 1 || (int)nc.O > 8)
            {
                ErrorCode = MYERRCODE.ERR_MM_DREHZAHL;
                return;
            }
            NummerUndZustand(nc.O, out nr, out ein);
            if (ein)
                DAT.A.RelaisWort &= ~(1 << (nr - 1));
            else
                DAT.A.RelaisWort |= 1 << (nr - 1);
            DAT.A.RelaisF[nr - 1] = ein;

            if (spool)
                SpoolBereit(out ErrorCode);
            if (ErrorCode == 0)
            {
                if ((DAT.COMD.ControlProps & VersionIDs.Option_Out_7_in_Extra_Relais) == VersionIDs.Option_Out_7_in_Extra_Relais && nr == 7)
                {
                    if (spool) myMoveKosy.SpoolRelais7(ein ? 1 : 0, out ErrorCode);
                    else myOutCOM.SendRelais7(ein ? 1 : 0, ref ErrorCode);
                }
                else
                {
                    if (spool) myMoveKosy.SpoolRelais(out ErrorCode);
                    else myOutCOM.Relais(ref ErrorCode);
                }
            }
            OnNcDI_ValueChanged(16);
        }

        /// <summary>M11 O: output 1 to 7 of the output module on or off (active-low DoutWort);
        /// O8 does nothing, another number is error 19.</summary>
        private void SchalteAusgang(NC_DATEN nc, bool spool, out int ErrorCode)
        {
            int nr;
            bool ein;
            ErrorCode = 0;

            if ((int)nc.O == 8)
                return;
            if ((int)nc.O < 1 || (int)nc.O > 7)
            {
                ErrorCode = MYERRCODE.ERR_MM_DREHZAHL;
                return;
            }
            NummerUndZustand(nc.O, out nr, out ein);
            if (ein)
                DAT.A.DoutWort &= ~(1 << (nr - 1));
            else
                DAT.A.DoutWort |= 1 << (nr - 1);
            DAT.A.DoutRelais[nr - 1] = ein;

            if (spool)
            {
                SpoolBereit(out ErrorCode);
                if (ErrorCode == 0)
                    myMoveKosy.SpoolDout(out ErrorCode);
            }
            else
            {
                myOutCOM.Dout(ref ErrorCode);
            }
            OnNcDI_ValueChanged(16);
        }

        /// <summary>
        /// Number and state of the input of an I word: inputs 1 to 8 of the controller, 101 to
        /// 108 and 201 to 208 of the further boards, 1001 to 1010 of the inputs the subscriber
        /// reads itself (I3.1: input 3 on, I104.0: input 104 off). Another number is error 19.
        /// </summary>
        private static bool EingangUndZustand(double I, out int nummer, out bool ein, out int ErrorCode)
        {
            int bank;
            ErrorCode = 0;
            nummer = 0;
            ein = false;

            if (0 < (int)I && (int)I < 9)
                bank = 0;
            else if (100 < (int)I && (int)I < 109)
                bank = 100;
            else if (200 < (int)I && (int)I < 209)
                bank = 200;
            else if (1000 < (int)I && (int)I <= 1010)
                bank = 1000;
            else
            {
                ErrorCode = MYERRCODE.ERR_MM_DREHZAHL;
                return false;
            }
            NummerUndZustand(I - bank, out nummer, out ein);
            nummer += bank;
            return true;
        }

        /// <summary>M15 I: waits (through the subscriber of NcDI_WaitForDIN) until the input has
        /// the state.</summary>
        private void WarteAufEingang(NC_DATEN nc, out int ErrorCode)
        {
            int nummer;
            bool ein;

            if (EingangUndZustand(nc.I, out nummer, out ein, out ErrorCode))
                OnNcDI_WaitForDIN(nummer, ein);
        }

        /// <summary>
        /// Condition of G20/G22: without I the jump is always taken; with I (input.state, inputs
        /// 1 to 8) only when the controller reads that state on the input (CheckSchalter).
        /// </summary>
        private bool SprungBedingung(NC_DATEN nc, bool spool, out int ErrorCode)
        {
            int nummer;
            bool ein;
            ErrorCode = 0;

            if (!nc.I_gel)
                return true;
            if (spool)
                SpoolBeenden(out ErrorCode);
            if (ErrorCode != 0)
                return false;
            NummerUndZustand(nc.I, out nummer, out ein);
            return CheckSchalter(nummer, ein, out ErrorCode);
        }

        /// <summary>
        /// M02 switches the U spindle (U given) and the C spindle unit (C given) off, M03/M04
        /// switches them on at S revolutions, clockwise or counter-clockwise, each only where the
        /// machine has it (CheckUAchse and the U option, CheckCAchse and the C option). S must
        /// lie within 1 .. VGDrehenMaxU (U) or MainSpindleMinRPM .. MaxDrehzahlCAchse (C), else
        /// error 19; U or C without S is error 19 too.
        /// </summary>
        private void Spindel(NC_DATEN nc, bool spool, out int ErrorCode)
        {
            bool mitU = DAT.A.CheckUAchse && (DAT.COMD.ControlProps & VersionIDs.Option_U_Axis) == VersionIDs.Option_U_Axis && nc.U_gel;
            bool mitC = DAT.A.CheckCAchse != 0 && (DAT.COMD.ControlProps & VersionIDs.Option_C_Aggregat) == VersionIDs.Option_C_Aggregat && nc.C_gel;
            bool ein = nc.Befehl != NC_BEFEHLE.G202;
            int richtung = nc.Befehl == NC_BEFEHLE.G204 ? 1 : 0;
            int drehzahl = (int)nc.S;

            ErrorCode = 0;
            if (!mitU && !mitC)
                return;
            if (ein && (!nc.S_gel
                || (mitU && (nc.S < 1.0 || nc.S > DAT.A.VGDrehenMaxU))
                || (mitC && (nc.S < DAT.A.MainSpindleMinRPM || nc.S > DAT.A.MaxDrehzahlCAchse))))
            {
                ErrorCode = MYERRCODE.ERR_INVALID_PARAMETER;
                return;
            }

            if (spool)
                SpoolBereit(out ErrorCode);
            if (ErrorCode == 0 && mitU)
            {
                // U direction as OutCOM sends it: 0 clockwise, 255 counter-clockwise.
                if (!ein) { if (spool) myMoveKosy.SpoolDrehenAus(out ErrorCode); else myOutCOM.DrehenAusU(out ErrorCode); }
                else if (spool) myMoveKosy.SpoolDrehenEin(drehzahl, richtung * 255, out ErrorCode);
                else myOutCOM.DrehenEinU(drehzahl, richtung * 255, ref ErrorCode);
            }
            if (ErrorCode == 0 && mitC)
            {
                if (spool) myOutCOM.SpoolHandleCAxis(ein, richtung, ein ? drehzahl : 0, out ErrorCode);
                else myOutCOM.HandleCAxis(ein, richtung, ein ? drehzahl : 0, ref ErrorCode);
                if (!DAT.A.StopFlag && !DAT.A.intNothalt)
                {
                    DAT.A.SpindleDirSave = richtung;
                    DAT.A.SpindleRPMSave = ein ? drehzahl : 0;
                    DAT.A.AnzSpindleDirCW = richtung == 0;
                    DAT.A.AnzSpindleOn = ein;
                }
            }
            OnNcDI_ValueChanged(16);
        }

        /// <summary>Opens a spool run unless one is open (as Move_Kosy's spooled moves do).</summary>
        private void SpoolBereit(out int ErrorCode)
        {
            ErrorCode = 0;
            if (!DAT.A.SpoolInProgress)
                myOutCOM.StartSpool(ref ErrorCode);
        }

        /// <summary>Closes the open spool run: the controller runs out its queue first.</summary>
        private void SpoolBeenden(out int ErrorCode)
        {
            ErrorCode = 0;
            if (DAT.A.SpoolInProgress)
                myOutCOM.EndSpool(out ErrorCode);
        }
    }
}
