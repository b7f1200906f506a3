/*
 * Sets up and saves the active drawing slot, which is `DAT.A.File_Data[DAT.A.FileNr]`, and opens
 * the dialogs that edit machine and tool settings. All the methods share the global `DAT.A` state
 * and are indexed by `FileNr`, while `FileNrCount` tracks how many slots exist. `FraesenNC_Neu`
 * and `DrehenNC_Neu` create a new slot: they raise `FileNrCount` and point `FileNr` at it, roll
 * that back if the workpiece dialog is cancelled, then reset view and selection state and call the
 * raster and dimension-scale initialisers. `FileSaveAs` chooses by `Betriebsmode` between writing
 * the NC editor text as OEM-code-page bytes and calling `FileImportExport.SaveDrawing`, then runs
 * a shared closing part. `DXFLaden` creates a slot through `Fraesen_Neu` or `Drehen_Neu` first,
 * and only then stores the name, loads the DXF and sets the BAE limits.
 */
using System;
using System.Text;
using System.Windows.Forms;
using XPExplorerBar;
using OpenGLSharp;
using OpenGLSharp.SceneGraph;
using Sprache_nccad;
using MISC;
using INTERPRETER;
using AForge.Video;
using AForge.Video.DirectShow;
using System.IO;
using STRUDAT.Strukturen;

namespace nccad
{
    /// <summary>
    /// Masterform für
    /// - Umschaltung von CAD-Bedienfeld und NC-Bedienfeld bzw. den zugehörigen
    ///    Klassen frmNC_Editor bzw. frmCAD
    /// - NC-Steuerung (Aufruf Simulation, Starten des Programms usw.)
    /// </summary>
    public partial class frmMaster : System.Windows.Forms.Form
    {
        //------------------------------------------
        private void RasterFangLinealInitialisieren()
        {
            // Writes defaults only into the active slot, so `FileNr` must already point at the new
            // file, as it does when `FraesenNC_Neu` and `DrehenNC_Neu` call this at their end:
            // main grid 10 by 10, minor grid 1 by 1, origin 0,0,0, line lengths 200 by 150.
            DAT.A.File_Data[DAT.A.FileNr].Raster.Aktiv = true;
            DAT.A.File_Data[DAT.A.FileNr].Raster.Hauptgitterabstand_X = 10;
            DAT.A.File_Data[DAT.A.FileNr].Raster.Hauptgitterabstand_Y = 10;
            DAT.A.File_Data[DAT.A.FileNr].Raster.Nebengitterabstand_X = 1;
            DAT.A.File_Data[DAT.A.FileNr].Raster.Nebengitterabstand_Y = 1;
            DAT.A.File_Data[DAT.A.FileNr].Raster.Gitter_Ursprung_X = 0;
            DAT.A.File_Data[DAT.A.FileNr].Raster.Gitter_Ursprung_Y = 0;
            DAT.A.File_Data[DAT.A.FileNr].Raster.Gitter_Ursprung_Z = 0;
            DAT.A.File_Data[DAT.A.FileNr].Raster.Linienlaenge_X = 200;
            DAT.A.File_Data[DAT.A.FileNr].Raster.Linienlaenge_Y = 150;
            // Snap is switched on with a step of 1 in X and Y, the same value as the minor grid
            // spacing set above.
            DAT.A.File_Data[DAT.A.FileNr].Fang.Aktiv = true;
            DAT.A.File_Data[DAT.A.FileNr].Fang.Fangdistanz_X = 1;
            DAT.A.File_Data[DAT.A.FileNr].Fang.Fangdistanz_Y = 1;
        }
        //------------------------------------------
        private void BemassMasstabInitialisieren()
        {
            // All three dimensioning scale values of the active slot are reset to 1.
            DAT.A.File_Data[DAT.A.FileNr].BemassMasstab = 1;
            DAT.A.File_Data[DAT.A.FileNr].BemassMasstabN = 1;
            DAT.A.File_Data[DAT.A.FileNr].BemassMasstabZ = 1;
        }
        //------------------------------------------
        private void FraesMasstabInitialisieren()
        {
            // Resets the milling scale values of the active slot to 1 and switches `MitMassstab`
            // off.
            DAT.A.File_Data[DAT.A.FileNr].Massstab = 1;
            DAT.A.File_Data[DAT.A.FileNr].MassNatur = 1;
            DAT.A.File_Data[DAT.A.FileNr].MassZeichnung = 1;
            DAT.A.File_Data[DAT.A.FileNr].MitMassstab = false;
        }
        //------------------------------------
        private void btnMaschineAuswahl_Click(Object sender, EventArgs e)
        {
            // A nonzero `ActiveMachineIndex` opens `frmActiveMachine`; an index of 0 opens the
            // selection dialog `frmMaschinenAuswahl` instead.
            if (DAT.A.ActiveMachineIndex != 0)
            {
                frmActiveMachine ToolDialogMachine = new frmActiveMachine();
                ToolDialogMachine.ShowDialog();
            }
            else
            {
                frmMaschinenAuswahl ToolDialogMachine = new frmMaschinenAuswahl();
                ToolDialogMachine.ShowDialog();
            }
            // Runs after either modal dialog closes, whatever its result, so the machine settings
            // are reapplied to this form even when the user cancels.
            Maschinen.Maschine_Einstellen(this);
        }
        //------------------------------------
        private void mnuMakroProjekt_Click(Object sender, EventArgs e)
        {
            // Opened modally; its result is not evaluated here.
            frmMakroProjektDialog myform = new frmMakroProjektDialog();
            myform.ShowDialog();
        }
        //------------------------------------
        public static void IncMarked_Objects(ref int[] Marked_Objects, int Marked_Objects_Count)
        {
            // Grows the array when the next index `Marked_Objects_Count` would be out of range,
            // for example Length 1024 with Count 1024 becomes 2048. The new length is Count + 1024
            // and not a multiple of the old length, so it always exceeds Count. `Array.Resize`
            // copies the existing entries, and `ref` hands the new array back to the caller.
            if (Marked_Objects.Length <= Marked_Objects_Count)
            {
                Array.Resize(ref Marked_Objects, Marked_Objects_Count + 1024);
            }
        }
        //---------------------------------------------
        private void mnuParameterCAMWerkzeuge_Click(object sender, EventArgs e)
        {
            // The menu entry only delegates to the check below, which decides whether the tool
            // memory dialog may open.
            PruefeWzKorrSettings();
        }
        //-------------------------------------------------------------
        private void PruefeWzKorrSettings()
        {
            // Two-level check. If neither `Init..._Merk` flag is set, message 10717 is shown with
            // an asterisk icon. If one is set but neither `..._aktiv` flag is, message 10716 is
            // shown. `ShowWzKorrSpeicher` runs only when both levels pass.
            if ((DAT.A.InitCheckWzKorrEinf_Merk) ||
                (DAT.A.InitCheckWzKorrErw_Merk))
            {
                if ((DAT.A.CheckWzKorrEinf_aktiv) ||
                    (DAT.A.CheckWzKorrErw_aktiv))
                {
                    ShowWzKorrSpeicher();
                }
                else
                {
                    MessageBox.Show(TexteNccad.GetText(10716), TexteNccad.GetText(3303));
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(10717), TexteNccad.GetText(3303), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        //-------------------------------------------------------------
        private void ShowWzKorrSpeicher()
        {
            // The editor is docked for simulation first, then the warning form is shown modally.
            // Its result is not checked, so the tool dialogs below open whatever the user answers.
            NCEditorAndocken_nurSim();
            frmTaE_WzL_Achtung myform = new frmTaE_WzL_Achtung();
            myform.ShowDialog();
            // `IsDrehBank` chooses between the milling tool path and the lathe tool path in the
            // else branch.
            if (DAT.A.IsDrehBank == false)
            {
                Geometrie.SetTempMillingTool(DAT.A.myMillToolTemp);    // ... zu Merker kopieren 
                Geometrie.SetTempBearbeitung(DAT.A.myMillToolTemp);    // ... zu akt. Wkzg. kopieren
                //--------------------------------------
                if (DAT.A.DevFlagMagPos)
                {
                    frmToolMill_MagPos myform_MagPos = new frmToolMill_MagPos();
                    myform_MagPos.ShowDialog();
                }
                else
                {
                    frmToolMill myform_noMagPos = new frmToolMill();
                    myform_noMagPos.ShowDialog();
                }
                // Only in Betriebsmode 11 or 16 are the roughing and finishing combo boxes
                // rebuilt. The technology data is stored before the boxes are cleared and
                // refilled.
                if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11) ||
                    (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16))
                {
                    DatenMWStructTechnologieSpeichern();
                    cboToolSchruppen.Items.Clear();
                    cboToolSchlichten.Items.Clear();
                    // With magazine positions, tool correction memory and tool change all active,
                    // each label uses the slot's `MagazinPos`; otherwise it uses the slot number.
                    // Example: slot 3 with `MagazinPos` 7 named "X" gives "T7 - X" here and "T3 -
                    // X" in the else branch.
                    if (DAT.A.DevFlagMagPos && (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzKorrEinf_aktiv) && DAT.A.CheckWzWechsel)
                    {
                        // Lists slots 1 to 20 of `ToolsPos`, skipping index 0, so combo index i-1
                        // holds slot i and `ToolsPos` needs at least 21 entries.
                        for (int i = 1; i <= 20; i++)
                        {
                            cboToolSchruppen.Items.Add("T" + DAT.A.ToolsPos[i].MagazinPos.ToString() + " - " + DAT.A.ToolsPos[i].Name);
                            cboToolSchlichten.Items.Add("T" + DAT.A.ToolsPos[i].MagazinPos.ToString() + " - " + DAT.A.ToolsPos[i].Name);
                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 20; i++)
                        {
                            cboToolSchruppen.Items.Add("T" + i.ToString() + " - " + DAT.A.ToolsPos[i].Name);
                            cboToolSchlichten.Items.Add("T" + i.ToString() + " - " + DAT.A.ToolsPos[i].Name);
                        }
                    }
                    // A stored tool number n > 0 selects combo index n-1, for example 5 selects
                    // index 4, the entry for slot 5. Zero or below falls back to the first entry.
                    // n must not exceed 20, because only 20 items exist.
                    if (frmMaster.EasyRunSTL[DAT.A.FileNr].WerkzeugNrSchruppen > 0)
                        cboToolSchruppen.SelectedIndex = frmMaster.EasyRunSTL[DAT.A.FileNr].WerkzeugNrSchruppen - 1;
                    else
                        cboToolSchruppen.SelectedIndex = 0;
                    if (frmMaster.EasyRunSTL[DAT.A.FileNr].WerkzeugNrSchlichten > 0)
                        cboToolSchlichten.SelectedIndex = frmMaster.EasyRunSTL[DAT.A.FileNr].WerkzeugNrSchlichten - 1;
                    else
                        cboToolSchlichten.SelectedIndex = 0;
                }
            }
            else
            {
                // The lathe path copies only into the Merker and has a single dialog variant, with
                // no combo rebuild.
                Geometrie.SetTempTurningTool(DAT.A.myLatheToolTemp);    // ... zu Merker kopieren 
                frmToolLathe myform_noMagPos = new frmToolLathe();
                myform_noMagPos.ShowDialog();
            }
            // Runs after both branches, so the technology dialog's tool selection is reloaded with
            // whatever was edited in the tool dialogs.
            DialogTechnologie.Werkzeuge_einlesen_in_Auswahlbox();
        }
        //---------------------------------------------------------------------
        private void ExpandoCADCAMZTeilBeschriften(int ObjektNr)
        {
            // `Marked_Objects[1]` holds the selected object number. A value from 1 up to
            // `ObjektNr` inclusive uses the WH91 captions; -1 (no selection), 0 or a value above
            // `ObjektNr` uses WH93. For example, selection 4 with `ObjektNr` 10 gives WH91. The
            // technology caption is WH92 in both cases.
            if ((DAT.A.Marked_Objects[1 /* SELEKTIERT  */] > 0) && (DAT.A.Marked_Objects[1 /* SELEKTIERT  */] <= ObjektNr))
            {
                expandoCAD1.Text = TexteNccad.GetText("WH91");
                DialogZeichnungsteil.Text = TexteNccad.GetText("WH91");
                DialogTechnologie.Text = TexteNccad.GetText("WH92");
            }
            else
            {
                expandoCAD1.Text = TexteNccad.GetText("WH93");
                DialogZeichnungsteil.Text = TexteNccad.GetText("WH93");
                DialogTechnologie.Text = TexteNccad.GetText("WH92");
            }
        }
        //---------------------------------------------------------------------
        private void ExpandoCADCAMMasBeschriften(int ObjektNr)
        {
            // Same selection test as `ExpandoCADCAMZTeilBeschriften`, but it leaves the
            // `DialogTechnologie` caption unchanged.
            if ((DAT.A.Marked_Objects[1 /* SELEKTIERT  */] > 0) && (DAT.A.Marked_Objects[1 /* SELEKTIERT  */] <= ObjektNr))
            {
                expandoCAD1.Text = TexteNccad.GetText("WH91");
                DialogZeichnungsteil.Text = TexteNccad.GetText("WH91");
            }
            else
            {
                expandoCAD1.Text = TexteNccad.GetText("WH93");
                DialogZeichnungsteil.Text = TexteNccad.GetText("WH93");
            }
        }

        //==================================================================
        // Dateinamen nur in Kurzform anzeigen
        private void mnuRecent_Click(Object sender, EventArgs e)
        {
            // Runs each time the menu is clicked, so the five entries always reflect the current
            // `RecentFiles` entries 0 to 4. The text shows only the file name and the tooltip the
            // full path; `RecentFiles` needs at least five entries.
            mnuRecent1.Text = Path.GetFileName(DAT.A.RecentFiles[0]);
            mnuRecent1.ToolTipText = DAT.A.RecentFiles[0];
            mnuRecent2.Text = Path.GetFileName(DAT.A.RecentFiles[1]);
            mnuRecent2.ToolTipText = DAT.A.RecentFiles[1];
            mnuRecent3.Text = Path.GetFileName(DAT.A.RecentFiles[2]);
            mnuRecent3.ToolTipText = DAT.A.RecentFiles[2];
            mnuRecent4.Text = Path.GetFileName(DAT.A.RecentFiles[3]);
            mnuRecent4.ToolTipText = DAT.A.RecentFiles[3];
            mnuRecent5.Text = Path.GetFileName(DAT.A.RecentFiles[4]);
            mnuRecent5.ToolTipText = DAT.A.RecentFiles[4];
        }
        //---------------------------------------------------------------
        private void parameterDateiErstellenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Docks the editor in simulation-only mode before the parameter file wizard is opened
            // modally.
            NCEditorAndocken_nurSim();
            frmAssistentParameterDatei myform = new frmAssistentParameterDatei();
            myform.ShowDialog();
        }
        //---------------------------------------------------------------
        private void FileSaveAs()
        {
            // `Saveflag` is set at the start and cleared only at the very end, after the save and
            // the shared closing part have run through.
            bool ok = false;
            string ErrMsgText = String.Empty;
            DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
            // In the demo version, message WH241 is shown and nothing is written.
            if (DAT.A.DemoVersion)
            {
                MessageBox.Show(TexteNccad.GetText("WH241"));
                return;
            }
            // In modes 12 and 13, saving requires `STL3DprintStatus` of at least 3; below that the
            // method returns without a message.
            if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12) ||
                (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13))
            {
                if (DAT.A.File_Data[DAT.A.FileNr].STL3DprintStatus < 3) return;
            }
            string NeuerDateiname = "";
            // Mode 0 means no file exists yet, so only the message is shown and no dialog opens.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 0)
            {
                MessageBox.Show("Es wurde noch keine Datei erstellt!");
            }
            else
            {
                // The dialog is configured by the slot's `Betriebsmode` before the previous name
                // is filled in.
                Init_SaveFileDialog(SaveFileDialog, DAT.A.File_Data[DAT.A.FileNr].Betriebsmode);
                // When the slot already has a name, it is pre-filled without its extension.
                if ((DAT.A.File_Data[DAT.A.FileNr].FileName != null) && (DAT.A.File_Data[DAT.A.FileNr].FileName.Length > 0))
                {
                    SaveFileDialog.FileName = Path.GetFileNameWithoutExtension(DAT.A.File_Data[DAT.A.FileNr].FileName);
                    SaveFileDialog.InitialDirectory = Path.GetFullPath(DAT.A.File_Data[DAT.A.FileNr].FileName);
                }
                // The NC editor's `TopMost` is lowered while the save dialog is open.
                // `TopmostOldEdit` records whether to raise it again afterwards.
                bool TopmostOldEdit = false;
                if (DialogNC_Editor.Visible)
                {
                    DialogNC_Editor.TopMost = false;
                    TopmostOldEdit = true;
                }
                // `NeuerDateiname` is taken only after OK; a cancel goes to the else branch below.
                if (SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    NeuerDateiname = SaveFileDialog.FileName;
#region "  neu fuer Edit und Simulation: neuer Speichervorgang  "
                    // Modes 7, 8, 9, 12 and 13 save the text of `rtbSIMULATIONNCData` directly;
                    // every other mode goes to `SaveDrawing` in the CAD branch.
                    if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7) ||
                        (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8) ||
                        (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 9) ||
                        (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12) ||
                        (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13)
                        )
                    {
                        // Any result other than OK from the user info dialog aborts before
                        // anything is written.
                        frmInputUserInfo myUserInfo = new frmInputUserInfo();
                        myUserInfo.ShowDialog();
                        if (myUserInfo.DialogResult != System.Windows.Forms.DialogResult.OK)
                        {
                            return;
                        }
                        // The chosen directory is remembered as the CNC path before the write is
                        // attempted, so it is kept even if the write fails.
                        DAT.A.Pfade.pCNCpfad = Path.GetDirectoryName(NeuerDateiname);
                        try
                        {
                            // The bytes are encoded with the current culture's OEM code page
                            // rather than UTF-8, so characters missing from that code page cannot
                            // be written unchanged.
                            int oem_codepage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
                            System.Text.Encoding DOSEncoding = System.Text.Encoding.GetEncoding(oem_codepage);
                            string[] Lines = rtbSIMULATIONNCData.Lines;
                            // The rich text box is passed by ref together with the first save date
                            // and user name; the box's `Text`, not the local `Lines` array, is
                            // what gets encoded next.
                            myNcEditorFunkt.DatumBenutzerErgaenzen(Lines,
                                                                    DAT.A.File_Data[DAT.A.FileNr].FirstFileUserInfo.FileSaveDate,
                                                                    DAT.A.File_Data[DAT.A.FileNr].FirstFileUserInfo.UserName,
                                                                    ref rtbSIMULATIONNCData);
                            byte[] byData;
                            byData = DOSEncoding.GetBytes(rtbSIMULATIONNCData.Text);
                            // `WriteAllBytes` creates the file or overwrites an existing one.
                            System.IO.File.WriteAllBytes(NeuerDateiname, byData);
                        }
                        catch (Exception ex)
                        {
                            // On any exception, text 10690 is shown with the exception message.
                            // `TopMost` is restored and the method returns before the shared
                            // closing part, so the tab name and `FlagSpeichern_Neu` stay as they
                            // were.
                            string ErrMsg = TexteNccad.GetText(10690);
                            ErrMsg = ErrMsg + "\r\n" + ex.Message;
                            MessageBox.Show(ErrMsg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (TopmostOldEdit)
                                DialogNC_Editor.TopMost = true;
                            return;
                        }
                    }
#endregion
                    else // "  CAD  "
                    {
                        // The CAD branch stores the directory as the CAD path instead of the CNC
                        // path.
                        DAT.A.Pfade.pCADpfad = Path.GetDirectoryName(NeuerDateiname);
                        // In mode 15 the STL viewer is hidden for the duration of `SaveDrawing`
                        // and shown again afterwards, with `Fensterstatus` updated each time.
                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)   // STL-Viewer
                        {
                            mySTLViewer.Visible = false;
                            Fensterstatus.STLViewer_Sichtbar = mySTLViewer.Visible;
                        }
                        // `SaveDrawing` reports success as a bool and the failure reason through
                        // `ErrMsgText`, which is used in the message below.
                        ok = FileImportExport.SaveDrawing(NeuerDateiname, DAT.A.FileNr, EasyRunSTL[DAT.A.FileNr], ref ErrMsgText);
                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)   // STL-Viewer
                        {
                            mySTLViewer.Visible = true;
                            Fensterstatus.STLViewer_Sichtbar = mySTLViewer.Visible;
                        }
                        if (ok == false)
                        {
                            string ErrMsg = TexteNccad.GetText(10690);
                            ErrMsg = ErrMsg + "\r\n" + ErrMsgText;
                            MessageBox.Show(ErrMsg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    // gemeinsamer Abschlussteil
                    DAT.A.File_Data[DAT.A.FileNr].WithToolCorrectionMemory = (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzKorrEinf_aktiv);
                    // Shared closing part for both branches. It records the tool correction memory
                    // and tool change flags with the file, shows the new name in the tab,
                    // refreshes the info display and resets `FlagSpeichern_Neu` to 0.
                    DAT.A.File_Data[DAT.A.FileNr].WithToolChange = DAT.A.CheckWzWechsel;
                    DateinameInTabpage_Anzeigen(NeuerDateiname);
                    InfoDateiAnzeigen(true);
                    DAT.A.File_Data[DAT.A.FileNr].FlagSpeichern_Neu = 0;
                }
                else
                {
                    // Cancel in the save dialog leaves the file untouched and returns.
                    return;
                }
                if (TopmostOldEdit)
                    DialogNC_Editor.TopMost = true;
                // Cleared only on this path; every earlier return leaves the flag as set at the
                // start.
                DAT.A.File_Data[DAT.A.FileNr].Saveflag = false;
            }
        }//----------------------------------------
        /// <summary>
        /// Returns true when a new slot was created and initialised, and false when
        /// `PruefeDateiAnzahl_SchliesseLetzteDatei` refuses or the workpiece dialog is cancelled.
        /// </summary>
        private bool FraesenNC_Neu(bool Werkstueckdialog)
        {
            if (PruefeDateiAnzahl_SchliesseLetzteDatei())
            {
                // The current view and the active NC file are saved while `FileNr` still points at
                // the old slot; the next lines move it.
                OPGL_Ansicht_speichern();
                Sichere_aktive_NC_Datei(DAT.A.FileNr);
                // The new slot is appended: with `FileNrCount` 2, both `FileNrCount` and `FileNr`
                // become 3. Slots are 1-based, and tab index is `FileNr` - 1.
                DAT.A.FileNrCount = DAT.A.FileNrCount + 1;
                DAT.A.FileNr = DAT.A.FileNrCount;
                DAT.A.File_Data[DAT.A.FileNr].Initialisiert = false;
                // The new slot's workpiece dimensions are assigned from the default dimensions.
                DAT.A.Werkstueckabmessungen[DAT.A.FileNr] = DAT.A.Werkstueckabmessungen_Vorgabe;
                if (Werkstueckdialog)
                {
                    frmWerkstueckMill Werkstuecketool = new frmWerkstueckMill(false);
                    labStatus0.Text = TexteNccad.GetText("WH66");
                    // The milling workpiece dialog is shown without the multi-side group and with
                    // a fixed height of 344.
                    Werkstuecketool.gbxMehrseitenbetrieb.Visible = false;
                    Werkstuecketool.Height = 344;
                    Werkstuecketool.ShowDialog();
                    // Cancel undoes the append. For example, count 3 goes back to 2, `FileNr`
                    // becomes 2 and tab index 1 is selected. With one or no remaining slot the tab
                    // selection is not changed, and the saved view is reloaded.
                    if (Werkstuecketool.DialogResult == DialogResult.Cancel)
                    {
                        DAT.A.FileNrCount = DAT.A.FileNrCount - 1;
                        DAT.A.FileNr = DAT.A.FileNrCount;
                        if (DAT.A.FileNr > 1)
                        {
                            this.tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
                        }
                        OPGL_Ansicht_laden();
                        return false;
                    }
                    labStatus1.Visible = true;
                    labStatus2.Visible = true;
                    labStatusAnweisung.Visible = true;
                }
                // After the mode-specific initialisation, the environment, view and change flags
                // are reset for the new slot.
                BetriebsmodusNCFraeseninitialisieren();
                Betriebsmodusumgebung_umstellen(DAT.A.FileNr, true);
                View3D();
                SetTopView();  //fuer andere Datei
                Flag_NC_Changed = false;
                Flag_CAD_Changed = false;
                Flag_CAM_Changed = false;
                DAT.A.NC_Daten_Zaehler = 0;
                OPGL_Panel_Anzeigeflaeche_setzen(false);
                DAT.A.CAD_Group_Select = -1;
                DAT.A.CAD_Plane_Select = -1;
                // The active plane starts with a group count of 3. The selection is set to -1,
                // which the caption methods above treat as nothing selected.
                DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count = 3;
                DAT.A.Marked_Objects[1 /* SELEKTIERT  */] = -1;
                frmMaster.Marked_Objects_Count = -1;
                ZTeilGruppeEbene_Zuruecksetzen();
                Gruppe_aktiv = 1;
                DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor = 1F;
                OPGL_Ansicht_zuruecksetzen();
                NCEditor_vorbereiten(DAT.A.Werkstueckabmessungen_Vorgabe);
                // `Betriebsmode` 7 is one of the modes that `FileSaveAs` saves as NC text.
                DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = 7;
                // The raster, snap and dimension scale defaults go into the new slot, because
                // `FileNr` already points at it.
                RasterFangLinealInitialisieren();
                BemassMasstabInitialisieren();
                return true;
            }
            return false;
        }
        //---------------------------------------------------------------
        private bool DrehenNC_Neu(bool Werkstueckdialog)
        {
            // Same sequence as `FraesenNC_Neu`, but it uses the lathe workpiece dialog without
            // layout changes and the lathe mode initialisation. Instead of setting `Betriebsmode`,
            // it sets `Saveflag` to true.
            if (PruefeDateiAnzahl_SchliesseLetzteDatei())
            {
                OPGL_Ansicht_speichern();
                Sichere_aktive_NC_Datei(DAT.A.FileNr);
                DAT.A.FileNrCount = DAT.A.FileNrCount + 1;
                DAT.A.FileNr = DAT.A.FileNrCount;
                DAT.A.File_Data[DAT.A.FileNr].Initialisiert = false;
                DAT.A.Werkstueckabmessungen[DAT.A.FileNr] = DAT.A.Werkstueckabmessungen_Vorgabe;
                if (Werkstueckdialog)
                {
                    frmWerkstueckLathe Werkstuecketool = new frmWerkstueckLathe(false);
                    labStatus0.Text = TexteNccad.GetText("WH66");
                    Werkstuecketool.ShowDialog();
                    // The cancel rollback is identical to the milling case: the count drops by
                    // one, `FileNr` becomes the last slot and the saved view is reloaded.
                    if (Werkstuecketool.DialogResult == DialogResult.Cancel)
                    {
                        DAT.A.FileNrCount = DAT.A.FileNrCount - 1;
                        DAT.A.FileNr = DAT.A.FileNrCount;
                        if (DAT.A.FileNr > 1)
                        {
                            this.tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
                        }
                        OPGL_Ansicht_laden();
                        return false;
                    }
                    labStatus1.Visible = true;
                    labStatus2.Visible = true;
                    labStatusAnweisung.Visible = true;
                }
                BetriebsmodusNCDreheninitialisieren();
                Betriebsmodusumgebung_umstellen(DAT.A.FileNr, true);
                View3D();
                SetTopView();  //fuer andere Datei
                Flag_NC_Changed = false;
                Flag_CAD_Changed = false;
                Flag_CAM_Changed = false;
                DAT.A.NC_Daten_Zaehler = 0;
                OPGL_Panel_Anzeigeflaeche_setzen(false);
                DAT.A.CAD_Group_Select = -1;
                DAT.A.CAD_Plane_Select = -1;
                DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count = 3;
                DAT.A.Marked_Objects[1 /* SELEKTIERT  */] = -1;
                frmMaster.Marked_Objects_Count = -1;
                ZTeilGruppeEbene_Zuruecksetzen();
                Gruppe_aktiv = 1;
                DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor = 1F;
                OPGL_Ansicht_zuruecksetzen();
                NCEditor_vorbereiten(DAT.A.Werkstueckabmessungen_Vorgabe);
                // Set here after the slot's environment has been prepared; `FraesenNC_Neu` sets
                // `Betriebsmode` at this point instead.
                DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                RasterFangLinealInitialisieren();
                BemassMasstabInitialisieren();
                return true;
            }
            return false;
        }

        //--------------------------------------------------------------
        public void TechnologieDialogBaum_schliessen()
        {
            // Steps run in order: first the query whether to save the processing, then resets of
            // CAD functions, selection and input fields, then the CAD/CAM tree panel with all
            // three options false.
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            CAD_Eingabefelder_leeren();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, false);
            // In mode 15 the STL viewer is hidden as well, and `Fensterstatus` is kept in sync.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)   // STL-Viewer
            {
                mySTLViewer.Visible = false;
                Fensterstatus.STLViewer_Sichtbar = mySTLViewer.Visible;
            }
        }
        //--------------------------------------------------------------
        private void IniDateienSpeichern()
        {
            // `FensterEinAus(false)` runs first. Each target directory is created if missing
            // before its XML file is written; `CreateDirectory` also creates any missing parent
            // folders.
            FensterEinAus(false);
            if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(DAT.A.IniPathFileName)) == false)
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(DAT.A.IniPathFileName));
            }
            // The private ini file is written with all sections, followed by window positions and
            // wizard video settings, and then the user ini file.
            MISC.FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName, DAT.A.SaveSections.SAVE_ALL, ref ErrorCode);
            // Fensterafangsizstand der letzten Sitzung abspeichern
            Fensterpositionen_Save();
            WizardDialog_VideoSave(WizardDialog);
            if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(DAT.A.UserIniFileName)) == false)
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(DAT.A.UserIniFileName));
            }
            MISC.FileImportExport.SaveUserIniXMLFile(DAT.A.UserIniFileName, ref ErrorCode);
        }
        //-------------------------------------------------------------
        private void btnSTART_DXF_Click(object sender, System.EventArgs e)
        {
            // Opens the file dialog through `DXFLaden` with no external path, then sets
            // `FlagSpeichern_Neu` to 1 on the slot that `FileNr` points at afterwards.
            DXFLaden(sender, e, false, "");
            DAT.A.File_Data[DAT.A.FileNr].FlagSpeichern_Neu = 1;
        }
        //-----------------------------------------------
        private void DXFLaden(Object sender, EventArgs e, bool FileExtern, string pathfilename)
        {
            // `ok` only carries the result of `Fraesen_Neu`; nothing happens unless the file count
            // check passes.
            bool ok = true;
            if (PruefeDateiAnzahl_SchliesseLetzteDatei())
            {
                string Name = "";
                if (DAT.A.DemoVersion)
                {
                    MessageBox.Show(TexteNccad.GetText("WH241"));
                    return;
                }
                // When `FileExtern` is true, this path is used directly and the dialog below is
                // skipped.
                string FileName = pathfilename;
                DialogTechnologie.InitBAE();
                // The initial directory comes from the individual DXF path or from the default
                // one, depending on `UseIndividualPathes`.
                if (DAT.A.Pfade.UseIndividualPathes)
                {
                    OpenFileDialog.InitialDirectory = DAT.A.Pfade.pDXFpfad;
                }
                else
                {
                    OpenFileDialog.InitialDirectory = DAT.A.DefaultPfade.pDXFpfad;
                }
                // The filter allows DXF files only, and the name is preset to "noname".
                OpenFileDialog.Filter = "DXF-Datei (*.dxf)|*.dxf";
                OpenFileDialog.FileName = "noname";
                OpenFileDialog.FilterIndex = 1;
                if (FileExtern == false)
                {
                    // Cancel returns before any slot is created. On OK, the chosen directory is
                    // stored as the DXF path even when the default paths are in use.
                    if (OpenFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        FileName = OpenFileDialog.FileName;
                        DAT.A.Pfade.pDXFpfad = Path.GetDirectoryName(FileName);
                    }
                    else
                    {
                        return;
                    }
                }
                Name = Path.GetFileName(FileName);
                // With `AnwendungVers` 3, a lathe slot is created and its result is not checked;
                // otherwise `Fraesen_Neu` must succeed or loading stops.
                if (DAT.A.AnwendungVers == 3)
                {
                    Drehen_Neu(false);
                }
                else
                {
                    ok = Fraesen_Neu(false, false);
                    if (!ok)
                        return;
                }
                // From here on `FileNr` is the new slot, so the name, path and recent-file list
                // refer to the loaded DXF.
                DAT.A.File_Data[DAT.A.FileNr].PathFileName = FileName;
                DAT.A.File_Data[DAT.A.FileNr].FileName = Name;
                FileImportExport.UpdateRecentFiles(FileName);
                InfoDateiAnzeigen(true);
                Flag_CAD_Changed = true;
                // The active plane is set to 1 before `DXFImportExport.DXFLaden` fills the slot,
                // and the BAE limits are derived from the loaded data afterwards.
                DAT.A.File_Data[DAT.A.FileNr].ActivePlane = 1;
                DXFImportExport.DXFLaden(FileName, DAT.A.FileNr);
                //------------------------------------------
                //Setzen der BAE-Grenzen aufgrund des DXF_TotalBounds.*
                BAESetzen(DAT.A.FileNr);
                if (DAT.A.AnwendungVers == 3)
                {
                    // The inner-diameter surface is set only on the lathe path (`AnwendungVers`
                    // 3).
                    SetzeOberflaecheFuerInnendurchmesser();
                }
                //------------------------------------------
                CADFunktionenZuruecksetzen();
                SelektierteObjekte_zuruecksetzen();
                DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
                // One tab is added per slot in order, so tab index `FileNr` - 1 is the new file.
                // The OpenGL panel is moved into that tab and filled.
                tabctrlFiles.TabPages.Add(Name);
                this.tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
                OpenGLPanel.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];
                OpenGLPanel.Dock = DockStyle.Fill;
                // Marks the freshly imported slot as new and unsaved and clears `NEbene` before
                // the snap and offset settings are applied.
                DAT.A.File_Data[DAT.A.FileNr].FlagSpeichern_Neu = 1;
                DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                DAT.A.File_Data[DAT.A.FileNr].NEbene = false;
                EingestellterFangFlagSetzen();
                VerschiebungSetzen();
                OpenGLPanel.Refresh();
                // The CAD tree is refilled last, after the drawing, tab and panel are in place.
                myTreeFunk.CADTreeFill(1);
            }
        }//----------------------------
    }
}
