/*
 * Runs the tool change, the approach moves for the tool-length and probe points, start-program
 * selection from digital input switches, and batch and playlist execution. A tool change works by
 * setting phase bits 8–10 in DAT.A.ToolsFlag and then running the NC snippet whose index is stored
 * in DAT.A.ToolsPos through myNcDI.ToolsNcDatenAusfuehren. Bits 8–10 are cleared again after each
 * snippet, while the lower byte keeps the relay state and bits 11–12 keep the C-axis state. Each
 * step runs only while the shared ErrorCode is 0 and DAT.A.StopFlag is false, so an error or a
 * stop ends the chain. The batch runners load each file, raise the security mode when needed, call
 * ProgAusfVorbereiten, execute or spool the records, and finish with one ProgAusfNachbereiten.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using KOSY_MOVE;
using OUTM;
using MessageBox = System.Windows.Forms.MessageBox;
namespace nccad
{
    public partial class HSF
    {
        /// <summary>
        /// Unloads the active tool and loads ToolNumber by chaining snippets from ToolsPos, and
        /// returns 0 in ErrorCode on success. ToolsPos[0] holds the block-end/fetch snippet and
        /// ToolsPos[44] an optional one that is skipped when its index is negative. Requesting the
        /// tool that is already active changes nothing. Numbers above 20 give 161. A position index
        /// of -1 gives 162 (active tool), 163 (requested tool) or 164 (slot 0).
        /// </summary>
        public void WerkzeugWechseln_mitTEmpty(int ToolNumber, out int ErrorCode)
        {
            // Both are reset on every call, so no phase bits or earlier measurement marker remain
            // from a previous change.
            DAT.A.WWechselMassMerk = 0;
            DAT.A.ToolsFlag = 0;
            ErrorCode = 0;
            int zzNr;

            // The probe check runs only for this one customer number. If
            // CheckAbtasterConnectedAndTripped returns true, the change is refused with 374, and
            // the code it wrote to ErrorCode is replaced.
            if (DAT.A.Kundennummer == 25536)
            {   // nur für diese Kundennummer
                bool abtaster = false;
                if (myOutCOM.CheckAbtasterConnectedAndTripped(out abtaster, out ErrorCode))
                {
                    ErrorCode = 374;
                    DAT.A.ErrorHinweis = "Der Tastkopf darf nicht angesteckt sein!";
                    return;
                }
            }

            //Werkzeugrelais testen auf unveränderten Zustand
            GetToolRelais();

            //und CAxis-Zustand testen, wenn CAxis vorhanden ist
            if ((DAT.COMD.ControlProps & 0x2000) == 0x2000)
                GetCAxisState();

            // Same tool: nothing is unloaded or loaded, and the display refresh at the end of the
            // else-branch is also skipped.
            if (ToolNumber == DAT.A.ActiveTool)
            {    // gleiches Werkzeug
                // The length measurement runs only when CheckWZL is set, for the same customer
                // number, and never for tool 0 (the empty spindle).
                if (DAT.A.CheckWZL && DAT.A.Kundennummer == 25536 && ToolNumber != 0)
                    WerkZeugLaengeMessen();
            }
            else if (ToolNumber > 20)
            {       // falsche Werkzeugnummer!
                // ToolNumber 0 to 20 are the only numbers that pass this check.
                ErrorCode = 161;
            }
            else
            {
                // Entladen des ActiveTool
                //-----------------------
                if (ToolNumber == 0)
                {   // Werkzeug 0 wird benötigt
                    // ActiveTool cannot be 0 here, because a request for 0 with 0 active was
                    // already taken as the same tool, so a real tool has to be unloaded and its
                    // position must be known.
                    if (DAT.A.ToolsPos[DAT.A.ActiveTool].Index == -1)
                    {   // Werkzeugposition nicht definiert
                        ErrorCode = 162;
                    }
                    else
                    {
                        // BlockEnd-Funktion ausführen, von "Tool.knc" ==================
                        DAT.A.ToolsFlag |= 0x0400;	// Bit 10
                        // Phase codes used in this method: 0x0400 block end, 0x0600 unload
                        // selection, 0x0200 fetch or slot 44, and 0x0700 new-tool selection. The
                        // snippet can read these bits from ToolsFlag while it runs.
                        zzNr = DAT.A.ToolsPos[0].Index;
                        myNcDI.ToolsNcDatenAusfuehren(zzNr, ref ErrorCode);
                        // 0xF8FF clears bits 8–10 only. Example: 0x04FA & 0xF8FF = 0x00FA, so the
                        // relay bits from GetToolRelais survive.
                        DAT.A.ToolsFlag &= 0xF8FF; //und löschen
                        // The next step starts only if the block end succeeded and no stop was
                        // requested. Otherwise ActiveTool stays unchanged.
                        if (ErrorCode == 0 && !DAT.A.StopFlag)
                        {
                            // Selection des zu entladenden Werkzeuges =====================
                            DAT.A.ToolsFlag |= 0x0600; //Bit 9 & Bit 10
                            // The unload snippet is taken from the active tool's own slot, with
                            // bits 9 and 10 set together.
                            zzNr = DAT.A.ToolsPos[DAT.A.ActiveTool].Index;
                            myNcDI.ToolsNcDatenAusfuehren(zzNr, ref ErrorCode);
                            DAT.A.ToolsFlag &= 0xF8FF;
                            if (ErrorCode == 0 && !DAT.A.StopFlag)
                            {
                                // auf Position 0 setzen
                                DAT.A.ActiveTool = 0;
                                // ActiveTool is set to 0 right after the unload snippet succeeds,
                                // before slot 44 runs, so the display already shows an empty
                                // spindle.
                                DAT.A.ActiveToolSize = 0;
                                ShowCurrentValues(8);
                                DAT.A.ToolsFlag |= 0x0200; // Bit 9
                                // Slot 44 runs only when it has a non-negative index. Otherwise
                                // ErrorCode stays 0 and the unload counts as finished.
                                zzNr = DAT.A.ToolsPos[44].Index;
                                if (zzNr >= 0)
                                    myNcDI.ToolsNcDatenAusfuehren(zzNr, ref ErrorCode);
                                DAT.A.ToolsFlag &= 0xF8FF;
                                if (ErrorCode == 0 && !DAT.A.StopFlag)
                                    DAT.A.ActiveTool = 0;
                                // ActiveToolSize and the display refresh sit outside the preceding
                                // if, so they run whatever slot 44 returned.
                                DAT.A.ActiveToolSize = 0;
                                ShowCurrentValues(8);
                            }
                        }
                    }
                }
                else
                {
                    // With no active tool there is nothing to unload. The sequence starts with
                    // slot 44 and then selects and fetches the new tool.
                    if (DAT.A.ActiveTool == 0)
                    {
                        // The requested tool's position is checked before any snippet runs, so a
                        // missing position changes nothing on the machine.
                        if (DAT.A.ToolsPos[ToolNumber].Index == -1)
                        {   // gewünschtes Werkzeug hat noch keine Position zugewiesen
                            ErrorCode = 163;
                        }
                        else
                        {
                            // BlockEnd-Funktion ausführen, von "Tool.knc" ==================
                            if (ErrorCode == 0 && !DAT.A.StopFlag)
                            {
                                DAT.A.ActiveTool = 0;
                                DAT.A.ActiveToolSize = 0;
                                ShowCurrentValues(8);
                                // In this path slot 44 runs with bit 10 (0x0400), while the
                                // unload-to-zero path uses 0x0200 and the active-tool path uses
                                // 0x0600.
                                DAT.A.ToolsFlag |= 0x0400;    // Bit 10
                                zzNr = DAT.A.ToolsPos[44].Index;
                                if (zzNr >= 0)
                                    myNcDI.ToolsNcDatenAusfuehren(zzNr, ref ErrorCode);
                                DAT.A.ToolsFlag &= 0xF8FF;
                                if (ErrorCode == 0 && !DAT.A.StopFlag)
                                {
                                    DAT.A.ActiveTool = 0;
                                    DAT.A.ActiveToolSize = 0;
                                    ShowCurrentValues(8);
                                    // Selection des neuen Werkzeuges =================
                                    DAT.A.ToolsFlag |= 0x0700; // Bit 8 bis Bit 10
                                    // Selecting the new tool sets all three phase bits 8–10
                                    // (0x0700) and runs the requested tool's own slot.
                                    zzNr = DAT.A.ToolsPos[ToolNumber].Index;
                                    myNcDI.ToolsNcDatenAusfuehren(zzNr, ref ErrorCode);
                                    DAT.A.ToolsFlag &= 0xF8FF;
                                    if (ErrorCode == 0 && !DAT.A.StopFlag)
                                    {
                                        // auf Position setzen
                                        DAT.A.ActiveTool = ToolNumber;
                                        // The new tool's size comes from its ToolsPos entry, which
                                        // is read before the fetch snippet runs.
                                        DAT.A.ActiveToolSize = DAT.A.ToolsPos[ToolNumber].Size;
                                        ShowCurrentValues(8);
                                        // Werkzeug holen ===========================================
                                        if (DAT.A.ToolsPos[0].Index == -1)
                                        {   // Werkzeugposition 0 noch nicht definiert
                                            // ActiveTool is already set to the new tool when slot
                                            // 0 turns out to be undefined, so error 164 leaves the
                                            // new tool recorded as active.
                                            ErrorCode = 164;
                                        }
                                        else
                                        {
                                            // The fetch reuses slot 0, the same snippet as the
                                            // block end, but with bit 9 instead of bit 10.
                                            DAT.A.ToolsFlag |= 0x0200; // Bit 9
                                            zzNr = DAT.A.ToolsPos[0].Index;
                                            myNcDI.ToolsNcDatenAusfuehren(zzNr, ref ErrorCode);
                                            DAT.A.ToolsFlag &= 0xF8FF;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // im Moment ist ein Werkzeug aktiv
                        if (DAT.A.ToolsPos[DAT.A.ActiveTool].Index == -1)
                        {   // Werkzeugposition nicht definiert
                            // Same 162 rule as for a requested tool 0: the tool that is in use
                            // needs a defined position before it can be unloaded.
                            ErrorCode = 162;
                        }
                        else
                        {
                            // BlockEnd-Funktion ausführen, von "Tool.knc" ==================
                            DAT.A.ToolsFlag |= 0x0400; // Bit 10
                            // The block end runs first, then the unload selection, then slot 44,
                            // and only then the new tool is selected.
                            zzNr = DAT.A.ToolsPos[0].Index;
                            myNcDI.ToolsNcDatenAusfuehren(zzNr, ref ErrorCode);
                            DAT.A.ToolsFlag &= 0xF8FF;
                            if (ErrorCode == 0 && !DAT.A.StopFlag)
                            {
                                // Selection des zu entladenden Werkzeuges =====================
                                DAT.A.ToolsFlag |= 0x0600; // Bit 9 & Bit 10
                                zzNr = DAT.A.ToolsPos[DAT.A.ActiveTool].Index;
                                myNcDI.ToolsNcDatenAusfuehren(zzNr, ref ErrorCode);
                                DAT.A.ToolsFlag &= 0xF8FF;
                                if (ErrorCode == 0 && !DAT.A.StopFlag)
                                {
                                    // auf Position 0 setzen
                                    DAT.A.ActiveTool = 0;
                                    DAT.A.ActiveToolSize = 0;
                                    ShowCurrentValues(8);
                                    // Here slot 44 runs with 0x0600, unlike the other two paths.
                                    DAT.A.ToolsFlag |= 0x0600; //Bit 9 & Bit 10
                                    zzNr = DAT.A.ToolsPos[44].Index;
                                    if (zzNr >= 0)
                                        myNcDI.ToolsNcDatenAusfuehren(zzNr, ref ErrorCode);
                                    DAT.A.ToolsFlag &= 0xF8FF;
                                    if (ErrorCode == 0 && !DAT.A.StopFlag)
                                    {
                                        DAT.A.ActiveTool = 0;
                                        DAT.A.ActiveToolSize = 0;
                                        ShowCurrentValues(8);
                                        // Selection des neuen Werkzeuges ======================
                                        if (DAT.A.ToolsPos[ToolNumber].Index == -1)
                                        {   // gewünschtes Werkzeug hat noch keine Position zugewiesen
                                            // This check runs only after the old tool has been
                                            // unloaded, so error 163 leaves ActiveTool at 0.
                                            ErrorCode = 163;
                                        }
                                        else
                                        {
                                            // Same 0x0700 selection as in the path that starts
                                            // from an empty spindle.
                                            DAT.A.ToolsFlag |= 0x0700; //Bit 8 bis Bit 10
                                            zzNr = DAT.A.ToolsPos[ToolNumber].Index;
                                            myNcDI.ToolsNcDatenAusfuehren(zzNr, ref ErrorCode);
                                            DAT.A.ToolsFlag &= 0xF8FF;
                                            if (ErrorCode == 0 && !DAT.A.StopFlag)
                                            {
                                                // auf Position setzen
                                                DAT.A.ActiveTool = ToolNumber;
                                                // ActiveToolSize is updated together with ActiveTool
                                                // so that both describe the same tool before the
                                                // fetch.
                                                DAT.A.ActiveToolSize = DAT.A.ToolsPos[ToolNumber].Size;
                                                ShowCurrentValues(8);
                                                // Werkzeug holen ===========================================
                                                if (DAT.A.ToolsPos[0].Index == -1)
                                                {   // Werkzeugposition 0 noch nicht definiert
                                                    // As at 164 above, the new tool is already recorded
                                                    // as active when this error is set.
                                                    ErrorCode = 164;
                                                }
                                                else
                                                {
                                                    DAT.A.ToolsFlag |= 0x0200;    // Bit 9
                                                    zzNr = DAT.A.ToolsPos[0].Index;
                                                    myNcDI.ToolsNcDatenAusfuehren(zzNr, ref ErrorCode);
                                                    DAT.A.ToolsFlag &= 0xF8FF;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // nachdem alles geschehen ist...
                ShowCurrentValues(8);
            }
        }




        /// <summary>
        /// Drives to the tool-length measuring point and measures. The steps are a Z retract, an XY
        /// move, a Z move down and WZLMessung, followed by a Z retract or homing. Each step runs
        /// only if the one before it returned err 0 without a stop. Any final error is shown once
        /// at the end.
        /// </summary>
        public void WZLAnfahren()
        {
            double x, y, z;
            int err = 0;

            // Buttons and the message are switched back on at the end on every path through the
            // method, because there is no early return.
            ButtonsAus(1);
            MeldungAn(6);

            // intKosyPerBefehl marks the whole sequence and is cleared again afterwards. StopFlag
            // is reset so that a stop left over from earlier does not abort the first move.
            DAT.A.intKosyPerBefehl = true;
            DAT.A.StopFlag = false;

            //refpunkt anfahren
            //===================================================================
            myMoveKosy.UGerade(4, 0, 0, 0.0, 0.0, -(DAT.A.PosRefZ + DAT.A.TempPosRefZ), 0.0, out err);
            // The first move passes only a Z value, -(PosRefZ + TempPosRefZ), which is Z 0 of the
            // machine expressed relative to the combined reference offsets.
            if (err == 0 && !DAT.A.StopFlag)
            {
                // Machine targets are converted by subtracting the active offsets. Example: WLRefX
                // 100, PosRefX 30, TempPosRefX 5 gives x = 65.
                x = DAT.A.WLRefX - (DAT.A.PosRefX + DAT.A.TempPosRefX);
                y = DAT.A.WLRefY - (DAT.A.PosRefY + DAT.A.TempPosRefY);
                z = DAT.A.WLRefZ - (DAT.A.PosRefZ + DAT.A.TempPosRefZ);
                // The Z move runs only after the XY move has succeeded and was not stopped.
                myMoveKosy.UGerade(3, 0, 0, x, y, 0.0, 0.0, out err);
                if (err == 0 && !DAT.A.StopFlag)
                    myMoveKosy.UGerade(4, 0, 0, 0.0, 0.0, z, 0.0, out err);
                if (err == 0 && !DAT.A.StopFlag)
                {
                    // The measurement starts only once the measuring point has been reached
                    // without an error or a stop.
                    myMoveKosy.WZLMessung(out err);
                    if (err == 0 && !DAT.A.StopFlag)
                    {
                        // Control-property bit 0x2000, the same bit that enables the C-axis check
                        // in the tool change, selects RunHome for the Z retract instead of a
                        // straight move.
                        if ((DAT.COMD.ControlProps & 0x2000) == 0x2000)
                            myMoveKosy.RunHome(4, out err);
                        else
                            myMoveKosy.UGerade(4, 0, 0, 0.0, 0.0, -(DAT.A.PosRefZ + DAT.A.TempPosRefZ), 0.0, out err);
                    }
                }
            }
            DAT.A.intKosyPerBefehl = false;
            MeldungAus();
            ButtonsAn(1);
            // err holds the result of the last call that ran, so only the step that failed is
            // reported.
            if (err != 0)
            {
                myHDSTRG.ShowError(err);
            }
        }
        /// <summary>
        /// Rebuilds the low byte of ToolsFlag as the inverse of the low 8 bits of RelaisWort and
        /// keeps the upper byte. Example: RelaisWort 0x05 sets bits 1 and 3–7, giving a low byte of
        /// 0xFA.
        /// </summary>
        private void GetToolRelais()
        {
            DAT.A.ToolsFlag &= 0xFF00;
            for (int i = 0; i <= 7; i++)
            {
                if ((DAT.A.RelaisWort & (1 << i)) == 0)
                {
                    DAT.A.ToolsFlag |= (1 << i);
                }
            }
        }
        /// <summary>
        /// Clears bits 11 and 12, then sets bit 11 when the main spindle's last state is on, and
        /// also bit 12 when its direction is 1. With the spindle off, both bits stay 0.
        /// </summary>
        private void GetCAxisState()
        {
            // Werkzeugliste auf Anfangszustand
            DAT.A.ToolsFlag &= 0xE7FF;	// löscht Bit 12 & Bit 11
            if (DAT.A.MainSpindleLastState == true)
            {  // CAxis on
                DAT.A.ToolsFlag |= 0x0800;	// Bit 11
                if (DAT.A.MainSpindleDir == 1)
                {
                    DAT.A.ToolsFlag |= 0x1000;	// Bit 12
                }
            }
        }
        /// <summary>
        /// Reads the digital inputs and packs them into a 5-bit pattern. DIN bits 3, 4, 5 and 6
        /// count when low and map to pattern bits 0, 1, 2 and 4, while DIN bit 7 counts when high
        /// and maps to bit 3. Example: DIN 0x30 gives 0x11. The read error goes to the ErrorCode
        /// field and is not checked here.
        /// </summary>
        public int GetDINmuster()
        {
            int DIN = 0;
            int muster = 0;     // liefert DIN-Sw. S1-S4
            myOutCOM.GetDIN(ref DIN, ref ErrorCode);
            if (!((DIN & 0x08) == 0x08)) muster |= 0b00000001;
            if (!((DIN & 0x10) == 0x10)) muster |= 0b00000010;
            if (!((DIN & 0x20) == 0x20)) muster |= 0b00000100;
            if ((DIN & 0x80) == 0x80) muster |= 0b00001000;
            if (!((DIN & 0x40) == 0x40)) muster |= 0b00010000;

            return muster;
        }

        /// <summary>
        ///  hilfsweise per TCP/IP Programm starten
        ///  StarteServer , hilfsweise zum IPeingabedialog
        /// </summary>
        public void StarteServer()
        {
            // TCPdoSendReceive is set before the server start and is left set even if the start
            // fails.
            DAT.A.TCPdoSendReceive = true;
            myOutTCP.StartServer(DAT.A.TcpServerPort, out ErrorCode);
            if (ErrorCode != 0)
            {
                MessageBox.Show("Der SERVER konnte nicht gestartet werden. " +
                                "Wenden sie sich an den Netzwerkadministrator!",
                                "Entwickler-Info",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// stoppe Server
        /// </summary>
        public void StopServer()
        {
            // Stops the server that StarteServer started on myOutTCP.
            myOutTCP.StopServer();
        }

        /// <summary>
        ///  Bauteilerkennung starten und ggf. Programm laden
        /// </summary>
        public bool BauteilErkennung()
        {
            // Chooses the start file from the input pattern and, when auto-loading is on, reads it
            // into the NC buffer. It returns true only if at least one record was loaded. The
            // chosen path is stored in CustSet even when loading is switched off.
            bool pgmLoaded = false;
            int NC_cnt = 0;
            DAT.A.CustSet.StartFilePathFileName = HoleDateiAusDINmuster();
            // Loading happens when either the customer setting LoadStartFile or QuatazaAuto is
            // set.
            if (DAT.A.CustSet.LoadStartFile == true || DAT.A.QuatazaAuto)
            {
                // An unrecognised pattern gives an empty path, which File.Exists reports as
                // missing, so the not-found box is shown.
                if (System.IO.File.Exists(DAT.A.CustSet.StartFilePathFileName))
                {
                    // NC_einlesen returns the record count, which becomes the new
                    // NC_Daten_Zaehler. Its error goes to the ErrorCode field.
                    DAT.A.NC_Daten_Zaehler = myNCEditorFunkt.NC_einlesen(
                                DAT.A.CustSet.StartFilePathFileName, ref NC_cnt, ref ErrorCode, true);
                    // Only a positive record count counts as loaded; a read error leaves no
                    // program, so StarteProgramm does not run a partly read one.
                    if (ErrorCode != 0) DAT.A.NC_Daten_Zaehler = 0;
                    if (DAT.A.NC_Daten_Zaehler > 0)
                    {
                        // Success and failure are both reported through the automation message
                        // window rather than a dialog.
                        frmMaster.myQuatazaAuto.ZeigeQuatazaMeldung(
                                                "Programm: " + DAT.A.CustSet.StartFilePathFileName + " geladen.", true);
                        pgmLoaded = true;
                    }
                    else
                    {
                        frmMaster.myQuatazaAuto.ZeigeQuatazaMeldung(
                                                "Programm: " + DAT.A.CustSet.StartFilePathFileName + " wurde nicht geladen.", true);
                    }
                }
                else
                {
                    MessageBox.Show("Die Start-Datei\r\n" + DAT.A.CustSet.StartFilePathFileName + "\r\n" +
                                    "konnte nicht gefunden werden!",
                                    "Start-Datei nicht gefunden!",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                }
            }
            return pgmLoaded;
        }

        /// <summary>
        /// Runs the loaded NC program, but only when control-property bit 0x4000 is set. Security
        /// mode 1 is raised for the run (to 0 in QuatazaAuto, otherwise to 3) and restored
        /// afterwards. The final ErrorCode is the first nonzero result and is handed to
        /// ProgAusfNachbereiten.
        /// </summary>
        public void StarteProgramm()
        {
            int localError = 0;
            // Pending UI messages are processed before the buttons are disabled and execution
            // starts.
            Application.DoEvents();
            if ((DAT.COMD.ControlProps & 0x4000) == 0x4000)
            {
                if (DAT.A.SecurityMode == 1)
                {
                    // The previous mode is saved only when it is 1. The restore below tests this
                    // saved value.
                    DAT.A.merkSecurityMode = DAT.A.SecurityMode;	// save security-mode
                    if (DAT.A.QuatazaAuto)
                        DAT.A.SecurityMode = 0;
                    else
                        DAT.A.SecurityMode = 3;			// enter 'Modus höchste Sicherheitsstufe'
                    myOutCOM.SetParameterSecurity(out ErrorCode);
                }
                
                // ProgAusfVorbereiten writes ErrorCode, and the SendRunMode result is used only
                // when preparation returned 0.
                frmMaster.myHSF.ProgAusfVorbereiten(out ErrorCode);
                // Run mode 255 clears the single-step display before the run, and SendRunMode(0)
                // follows once the records have run. Both results go through the
                // ErrorFlag/localError fields.
                frmMaster.myOutCOM.SendRunMode(255, out localError);		// Anzeige für Einzelschrittmodus löschen
                if (ErrorCode == 0)
                    ErrorCode = localError;
                ButtonsAus(1);
                if (ErrorCode == 0)
                {
                    // Executes records 1 through NC_Daten_Zaehler of DAT.A.NC_Daten.
                    frmMaster.myNcDI.NcDatenAusfuehren(DAT.A.NC_Daten, 1, DAT.A.NC_Daten_Zaehler, false, false, false, out ErrorCode);
                    frmMaster.myOutCOM.SendRunMode(0, out ErrorFlag);
                    if (ErrorCode == 0)
                        ErrorCode = ErrorFlag;
                }

                // The buttons are turned back on whether the run succeeded or not.
                ButtonsAn(1);
                if (DAT.A.merkSecurityMode == 1)
                {
                    DAT.A.SecurityMode = DAT.A.merkSecurityMode;			// reset security-mode
                    myOutCOM.SetParameterSecurity(out ErrorFlag);
                    if (ErrorCode == 0)
                        ErrorCode = ErrorFlag;
                }
                // ProgAusfNachbereiten runs on every path inside the 0x4000 branch and receives
                // the accumulated ErrorCode by reference.
                ProgAusfNachbereiten(ref ErrorCode);
            }
        }

        /// <summary>
        /// entscheiden was als Eingabeprogramm zu laden ist, wenn Bauteilerkennung aktiv
        /// </summary>
        /// <returns>path + dateiname</returns>
        private string HoleDateiAusDINmuster()
        {
            int mustervalue = 0;
            string path = "";
            // 1. das gesetzte DIP-Muster holen
            mustervalue = Nummer1bis4ausMuster(GetDINmuster());
            switch (mustervalue)
            {
                case 1: 	// Daten für Schritt 1 holen
                    path = Path.Combine(DAT.A.Pfade.pCNCpfad, "Programm1.knc");
                    break;
                case 2: 	// Daten für Schritt 2 holen
                    path = Path.Combine(DAT.A.Pfade.pCNCpfad, "Programm2.knc");
                    break;
                case 3: 	// Daten für Schritt 3 holen
                    path = Path.Combine(DAT.A.Pfade.pCNCpfad, "Programm3.knc");
                    break;
                case 4: 	// Daten für Schritt 4 holen
                    path = Path.Combine(DAT.A.Pfade.pCNCpfad, "Programm4.knc");
                    break;
            }

            return path;
        }


        /// <summary>
        /// Muster auswerten und Bit 1 bis 4 (Schritte) zurückliefern
        /// </summary>
        /// <param name="muster">DIN-Muster</param>
        /// <returns>1 bis 4 oder 0 für Muster nicht erkannt
        /// </returns>
        public int Nummer1bis4ausMuster(int muster)
        {
            int retvalue = 0;
            muster &= 0x0F;
            switch (muster)
            {
                case 1:
                    retvalue = 1;
                    break;
                case 2:
                    retvalue = 2;
                    break;
                case 4:
                    retvalue = 3;
                    break;
                case 8:
                    retvalue = 4;
                    break;
                default:
                    retvalue = 0;	// nicht erkannt
                    break;
            }
            return retvalue;
        }

        /// <summary>
        /// Opens the notice dialog with one value picked from the active plane of the current file
        /// (planes 1–6 give 53–58, any other plane gives 0) and returns the dialog result through
        /// mitZ.
        /// </summary>
        private void HinweisFensterAnzeigen(string meldung, bool JaButton, bool NeinButton, bool AbbrechenButton,
                                            ref DialogResult mitZ)
        {
            int m = 0;
            if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1) m = 53;
            else if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 2) m = 54;
            else if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 3) m = 55;
            else if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 4) m = 56;
            else if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 5) m = 57;
            else if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 6) m = 58;

            frmHinweis myForm = new frmHinweis(meldung, JaButton, NeinButton, AbbrechenButton, m);
            mitZ = myForm.ShowDialog();
        }

        /// <summary>
        /// Sets the setpoint to the stored reference value and sends it to the controller. Any
        /// error is shown right away and is left in the ErrorCode field.
        /// </summary>
        private void TMRaReferenzAnfahren()
        {
            DAT.A.TMRaSoll = DAT.A.TMRaReferenz;
            myOutCOM.TMRaSollWertAnfahren(out ErrorCode);
            if (ErrorCode != 0)
                myHDSTRG.ShowError(ErrorCode);
        }
        /// <summary>
        /// Moves to the probe point and sets the setpoint. Oberflaeche true uses the reference
        /// setpoint for the surface. Oberflaeche false uses the probe setpoint and also updates
        /// reference point 1's Z from the change in actual Z. The UI is locked during the moves and
        /// restored afterwards, and any error is shown at the end.
        /// </summary>
        public void TMRaAntastPunktAnfahren(bool Oberflaeche)
        {
            double x, y, z;
            int err = 0;

            ButtonsAus(1);
            MeldungAn(19);

            DAT.A.intKosyPerBefehl = true;
            DAT.A.StopFlag = false;


            // err from this retract is overwritten by RunHome, so only the homing result decides
            // whether the XY move follows.
            myMoveKosy.UGerade(4, 0, 0, 0.0, 0.0, -(DAT.A.PosRefZ + DAT.A.TempPosRefZ), 0.0, out err);
            myMoveKosy.RunHome(4, out err);

            if (err == 0 && !DAT.A.StopFlag)
            {
                x = DAT.A.TMRaAntastX - (DAT.A.PosRefX + DAT.A.TempPosRefX);
                y = DAT.A.TMRaAntastY - (DAT.A.PosRefY + DAT.A.TempPosRefY);
                // The two heights differ by the reference-to-probe distance. Example:
                // TMRaReferenzZ 50, TMRaAntastZ 40, offset 10 gives z = 30 for the surface and 20
                // otherwise.
                if (Oberflaeche)
                    z = DAT.A.TMRaReferenzZ - (DAT.A.PosRefZ + DAT.A.TempPosRefZ) - (DAT.A.TMRaReferenzZ - DAT.A.TMRaAntastZ);
                else
                    z = DAT.A.TMRaAntastZ - (DAT.A.PosRefZ + DAT.A.TempPosRefZ) - (DAT.A.TMRaReferenzZ - DAT.A.TMRaAntastZ);

                // XY is approached first and Z only afterwards, each move gated by the one before.
                myMoveKosy.UGerade(3, 0, 0, x, y, 0.0, 0.0, out err);
                if (err == 0 && !DAT.A.StopFlag)
                {
                    myMoveKosy.UGerade(4, 0, 0, 0.0, 0.0, z, 0.0, out err);
                    if (err == 0 && !DAT.A.StopFlag)
                    {
                        if (Oberflaeche)
                        {
                            DAT.A.TMRaSoll = DAT.A.TMRaReferenz;
                            myOutCOM.TMRaSollWertAnfahren(out err);
                        }
                        else
                        {
                            DAT.A.TMRaSoll = DAT.A.TMRaAntast;
                            myOutCOM.TMRaSollWertAnfahren(out err);
                            // A stored Z of 0 is treated as the first probe. In that case the
                            // current Z is only stored. Later probes shift RefListe[1].Z by how
                            // far the actual Z moved. Example: 5 + 12.3 - 12.0 = 5.3.
                            if (DAT.A.TMRaReferenzZold != 0)
                            {
                                DAT.A.RefListe[1].Z = DAT.A.RefListe[1].Z + DAT.A.PosIstZ - DAT.A.TMRaReferenzZold;
                                // With reference point 1 active, PosRefZ is entry 1 itself. For
                                // any other active point it is entry 1 plus that point's own Z.
                                if (DAT.A.intAktRefPunkt == 1)
                                    DAT.A.PosRefZ = DAT.A.RefListe[1].Z;
                                else
                                    DAT.A.PosRefZ = DAT.A.RefListe[1].Z + DAT.A.RefListe[DAT.A.intAktRefPunkt].Z;
                            }
                            // The current actual Z is stored as the base for the next probe, after
                            // the correction above.
                            DAT.A.TMRaReferenzZold = DAT.A.PosIstZ;
                        }
                        if (err == 0 && !DAT.A.StopFlag)
                        {
                            // The final homing runs only if setting the setpoint succeeded.
                            myMoveKosy.RunHome(4, out err);
                        }
                    }
                }
            }

            // The state cleanup runs on every path, and err is then reported once.
            DAT.A.intKosyPerBefehl = false;
            MeldungAus();
            ButtonsAn(1);
            if (err != 0)
                myHDSTRG.ShowError(err);
        }
        /// <summary>
        /// Runs the batch items in order, starting at index 1 so entry 0 is never run. Items whose
        /// file is missing are skipped without a message. Each item loads, prepares and then spools
        /// or executes. The first error ends the loop, and ProgAusfNachbereiten runs once at the
        /// end.
        /// </summary>
        public void ExecuteBatchProcessing_GMF(DAT.A.BATCH_ITEM[] _batchItems, out int ErrorCode)
        {
            int NcCount = 0;
            ErrorCode = 0;
            int ErrorCode2 = 0;

            if (ErrorCode == 0)
            {
                // With bit 0x4000 and security mode 1, the mode is saved and raised to 3 for the
                // whole batch. This method does not restore it.
                if ((DAT.COMD.ControlProps & 0x4000) == 0x4000)
                {
                    if (DAT.A.SecurityMode == 1)
                    {
                        DAT.A.merkSecurityMode = DAT.A.SecurityMode;    // save security-mode
                        DAT.A.SecurityMode = 3;         // enter 'Modus höchste Sicherheitsstufe'
                        myOutCOM.SetParameterSecurity(out ErrorCode);
                    }
                }
            }

            if (ErrorCode == 0)
            {
                // go on with the batch items
                for (int i = 1; i < _batchItems.Length; i++)
                {
                    if (System.IO.File.Exists(_batchItems[i].pfnDatei))
                    {
                        //try to change the reference point
                        if (_batchItems[i].StartWNP > 0 && _batchItems[i].StartWNP <= 20)
                            myNcDI.RefPunktWaehlen(_batchItems[i].StartWNP, true);

                        // Each item replaces the NC buffer, and the record count comes from the
                        // read.
                        DAT.A.NC_Daten_Zaehler =
                            frmMaster.myNcEditorFunkt.NC_einlesen(
                            _batchItems[i].pfnDatei, ref NcCount, ref ErrorCode, true);
                        if (ErrorCode != 0)
                            break;

                        ProgAusfVorbereiten(out ErrorCode);
                        if (ErrorCode != 0)
                            break;

                        // ersteKopie is set again before every item, not once per batch.
                        DAT.A.ersteKopie = true;

                        // The spooler is used when control bit 0x0400 is set and UseSpooler is on.
                        // It skips the run-mode calls used in direct execution.
                        if ((DAT.COMD.ControlProps & 0x0400) == 0x0400 && DAT.A.UseSpooler)
                        {
                            myNcDI.SpoolNcDatenAusfuehren(DAT.A.NC_Daten, 1, DAT.A.NC_Daten_Zaehler,
                                                          false, false, false, out ErrorCode);
                            if (ErrorCode != 0)
                                break;
                        }
                        else
                        {
                            // In direct execution, run mode 255 comes before the records and run
                            // mode 0 after them, and the first nonzero error wins.
                            myOutCOM.SendRunMode(255, out ErrorCode);		// Anzeige für Einzelschrittmodus löschen
                            if (ErrorCode != 0)
                                break;

                            myNcDI.NcDatenAusfuehren(DAT.A.NC_Daten, 1, DAT.A.NC_Daten_Zaehler,
                                                      false, false, false, out ErrorCode);

                            myOutCOM.SendRunMode(0, out ErrorCode2);
                            if (ErrorCode == 0)
                                ErrorCode = ErrorCode2;
                            if (ErrorCode != 0)
                                break;
                        }
                    }

                    if (ErrorCode == 0)
                        ErrorCode = ErrorCode2;
                }
            }
            // Post-processing receives ErrorCode2, and its result replaces ErrorCode only if no
            // earlier step failed.
            frmMaster.myHSF.ProgAusfNachbereiten(ref ErrorCode2);
            if (ErrorCode == 0)
                ErrorCode = ErrorCode2;
        }

        /// <summary>
        /// executes automatically the playlist-file which is given by path
        /// </summary>
        /// <param name="PlaylistPath">Path to playlist</param>
        /// <param name="ErrorCode">error return value</param>
        public void ExecuteBatchProcessing_KPL(string PlaylistPath, out int ErrorCode)
        {
            ErrorCode = 0;
            int NcCount = 0;
            int ErrorCode2 = 0;
            string[] ErrKplItems = new string[1];
            string mystr = "";

            // 1. retrieve the pathes from playlist-file
            int maxlines = System.IO.File.ReadAllLines(PlaylistPath).Length;
            maxlines++;

            System.IO.FileStream MyFileStream = new System.IO.FileStream(PlaylistPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.TextReader MySReader = new System.IO.StreamReader(MyFileStream);

            // Sized one slot larger than the line count, then shrunk below to the number of
            // accepted lines.
            System.Array.Resize<string>(ref ErrKplItems, maxlines);
            maxlines = 0;
            try
            {
                while ((mystr = MySReader.ReadLine()) != null)
                {
                    Application.DoEvents();           
                    mystr = mystr.Trim();
                    // Lines of four characters or fewer after trimming are skipped, which also
                    // drops blank lines.
                    if (mystr.Length > 4)
                    {
                        if (System.IO.File.Exists(mystr) == false)
                        {
                            System.Windows.Forms.MessageBox.Show("Die Datei\r\n" + mystr + "\r\n" +
                                                                 "wurde nicht gefunden!\r\n" +
                                                                 "Vorgang wird abgebrochen!",
                                                                 "Datei nicht gefunden",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            ErrorCode = 168;
                            // The reader is closed before each early return. The FileStream is
                            // released through the reader's Close.
                            MySReader.Close();
                            return;
                        }
                        ErrKplItems[maxlines] = mystr;
                        maxlines++;
                    }
                }

                MySReader.Close();
                // After shrinking, ErrKplItems holds only the accepted paths, starting at index 0.
                System.Array.Resize<string>(ref ErrKplItems, maxlines);     // truncate reserved entries

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Es ist ein Problem aufgetreten\r\n" +
                                                    ex.Message + "\r\n\r\n" +
                                                    "Vorgang wird abgebrochen!",
                                                    "PROBLEM ERKANNT",
                                                     MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // The exception message is shown in the box and also kept in ErrorHinweis for
                // later display.
                ErrorCode = -5;
                DAT.A.ErrorHinweis = ex.Message;
                MySReader.Close();
                return;
            }

            // Same security-mode raise as in the batch method, and it is also left raised here.
            if (ErrorCode == 0)
            {
                if ((DAT.COMD.ControlProps & 0x4000) == 0x4000)
                {
                    if (DAT.A.SecurityMode == 1)
                    {
                        DAT.A.merkSecurityMode = DAT.A.SecurityMode;    // save security-mode
                        DAT.A.SecurityMode = 3;         // enter 'Modus höchste Sicherheitsstufe'
                        myOutCOM.SetParameterSecurity(out ErrorCode);
                    }
                }
            }

            if (ErrorCode == 0)
            {
                // go on with the playlist items
                for (int i = 0; i < ErrKplItems.Length; i++)
                {
                    DAT.A.NC_Daten_Zaehler =
                        frmMaster.myNcEditorFunkt.NC_einlesen(
                        ErrKplItems[i], ref NcCount, ref ErrorCode, true);
                    if (ErrorCode != 0)
                        break;

                    ProgAusfVorbereiten(out ErrorCode);
                    if (ErrorCode != 0)
                        break;

                    DAT.A.ersteKopie = true;

                    // Spooled or direct execution follows the same rule as in the batch method.
                    if ((DAT.COMD.ControlProps & 0x0400) == 0x0400 && DAT.A.UseSpooler)
                    {
                        myNcDI.SpoolNcDatenAusfuehren(DAT.A.NC_Daten, 1, DAT.A.NC_Daten_Zaehler,
                                                      false, false, false, out ErrorCode);
                        if (ErrorCode != 0)
                            break;
                    }
                    else
                    {
                        myOutCOM.SendRunMode(255, out ErrorCode);		// Anzeige für Einzelschrittmodus löschen
                        if (ErrorCode != 0)
                            break;

                        myNcDI.NcDatenAusfuehren(DAT.A.NC_Daten, 1, DAT.A.NC_Daten_Zaehler,
                                                  false, false, false, out ErrorCode);

                        myOutCOM.SendRunMode(0, out ErrorCode2);
                        if (ErrorCode == 0)
                            ErrorCode = ErrorCode2;
                        if (ErrorCode != 0)
                            break;
                    }

                    if (ErrorCode == 0)
                        ErrorCode = ErrorCode2;
                }
            }
            // Post-processing runs once, also after a break, and its error counts only if nothing
            // failed before.
            frmMaster.myHSF.ProgAusfNachbereiten(ref ErrorCode2);
            if (ErrorCode == 0)
                ErrorCode = ErrorCode2;
        }

        /// <summary>
        /// im manuellen Modus auf Temperaturfreigabe warten, Version 2
        /// </summary>
        /// <param name="warteAufNull">
        ///  true: Temp-OK warten, warte auf Temp.halt = LOW
        ///  false: nach Temp-HighTemp warten, warte auf Temp.halt = HIGH
        /// </param>
        /// <param name="ErrorCode">ErrorCode</param>
        private void WarteAufTemperature_Typ2(bool warteAufNull, out int ErrorCode)
        {
            MeldungWarteAufTemperature(1, warteAufNull);
            AktiviereDirekteingabe();
            myOutCOM.WaitForTempOk_Typ2(warteAufNull, out ErrorCode);
            if (!DAT.A.intNothalt)
                ShowCurrentValues(257);

            DAT.A.StopFlag |= DAT.A.intNothalt;
        }

        /// <summary>
        /// Joins the strings with a CRLF after each one, including the last. An empty list gives an
        /// empty string.
        /// </summary>
        public string DisplayList(List<string> zahlen)
        {
            string S = string.Empty;
            foreach (string  value in zahlen)
            {
                S+=value.ToString()+"\r\n";
            }

            return S;
        }

        #region UI-Hilfsfunktionen MultiThread


        /// <summary>
        /// Delegate types whose signatures match the UI helpers this file calls, such as ButtonsAn,
        /// ButtonsAus, MeldungAn, MeldungAus and ShowCurrentValues.
        /// </summary>
        private delegate void ButtonsAnCallback(int Art);
        delegate void ButtonsAusCallback(int Art);

        delegate void CncProgrammLadenAusDateiCallback(String CncLadePfad);
        private delegate void MeldungAnCallback(int Art);
        private delegate void MeldungAusCallback();
        private delegate void RelaisAnAusCallback(object sender, OUTM.OutCOM_RelaisAnAusEventArgs e);
        private delegate void RelaisAnAusCallbackRNrAnAus(int RNr, int AnAus);
        private delegate void HandleEingabeCallback(System.Windows.Forms.KeyEventArgs localKeyEvent);
        private delegate void ShowCurrentValuesCallback(int localSections);
        private delegate void ShowSpeedCallback();

        #endregion
    }
}
