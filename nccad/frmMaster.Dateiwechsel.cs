/*
 * Handles switching between open files in the tab control, toggling between 2D and 3D views, and
 * choosing the UI language with the help and error file paths that depend on it. On a tab change,
 * the outgoing file's state is saved under the old DAT.A.FileNr before FileNr is set to the new
 * tab. The new file is then loaded, and its Betriebsmode decides which process-chain tab and
 * assistant panel appear. View2D and View3D share OPGL_ColorBackground_Sicherung: the 2D view
 * saves the background before painting it grey, and the 3D view copies it back. Each language menu
 * handler goes through SpracheMenueMarkieren and SpracheSetzen into DAT.A.Sprache, which
 * SetzePfadeSprachen_ and GetErrorPathFileName then read.
 */
using CmodSTL;
using DAT;

using DEV_UTILS;







using INTERPRETER;




using KOSY_MOVE;




using MISC;


using DRATAVAN;

using OpenGLSharp;
using OpenGLSharp.SceneGraph;

using OUTM;



using Sprache_nccad;

using ResNccad;


using STRUDAT;

using System;
using System.IO;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Windows.Forms;

using XPExplorerBar;



using System.Security.Cryptography;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace nccad
{
    public partial class frmMaster : Form
    {
        /// <summary>
        /// Order matters here: the previously active file is saved under the old DAT.A.FileNr
        /// before FileNr is overwritten, so swapping these steps would save into the newly selected
        /// file's slot. Rendern_GUI_sperren stays true from the start until the control panel has
        /// been rebuilt near the end.
        /// </summary>
        private void tabctrlFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The six values are filled by reference in STL.STLInfo and passed on to the display
            // methods; they stay zero in modes that show no STL information.
            float wert1 = 0f;
            float wert2 = 0f;
            float wert3 = 0f;
            float wert4 = 0f;
            float wert5 = 0f;
            float wert6 = 0f;
            string methodeText = "";

            // With no tab selected, nothing is saved or loaded.
            if (tabctrlFiles.SelectedIndex == -1)
                return;

            // The STL viewer is hidden up front and shown again only in the mode-15 branch below;
            // Fensterstatus mirrors its visibility each time it changes.
            mySTLViewer.Visible = false;
            Fensterstatus.STLViewer_Sichtbar = mySTLViewer.Visible;
            bool simulationStatus = false;
            Rendern_GUI_sperren = true;

            // Zustand der bisher aktiven Datei sichern
            Abfrage_Bearbeitung_sichern();
            Sichere_aktive_NC_Datei(DAT.A.FileNr);
            Flag_CAD_Changed = true;
            DurchsuchteZTeile = 0;
            DurchsuchtePunkte = 0;
            TasteESC(false);
            OPGL_Ansicht_speichern();

            // Neu gewählte Datei laden
            DAT.A.FileNr = tabctrlFiles.SelectedIndex + 1;
            Lade_aktive_NC_File(DAT.A.FileNr);
            LoadBezPunkt(DAT.A.FileNr);
            OPGL_Ansicht_laden();
            InfoDateiAnzeigen(true);

            // The slicer path is replaced only when the file's stored STL file exists on disk;
            // otherwise the previous path is kept.
            if (File.Exists(DAT.A.File_Data[DAT.A.FileNr].STL3DprintSTLfilename))
                DAT.A.ArbSTL3Dslice.STLpfad = DAT.A.File_Data[DAT.A.FileNr].STL3DprintSTLfilename;

            // Any exception in this block is discarded, and the switch continues with the steps
            // below.
            try
            {
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 4)
                {
                    int aktiveEbene = DAT.A.File_Data[DAT.A.FileNr].ActivePlane;
                    // If the active group number is larger than the group count of the file's
                    // active plane, the group selector goes back to its first entry; for example,
                    // Gruppe_aktiv 5 with 3 groups selects index 0.
                    if (DAT.A.CAD_Planes[DAT.A.FileNr][aktiveEbene].CAD_Groups_Count < Gruppe_aktiv)
                        DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = 0;

                    if (tabctrlProzesskette.SelectedTab == tabpageCAD)
                        Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
                }
            }
            catch
            {
            }

            // A running simulation is stopped before the new file's mode takes over.
            if (tabctrlProzesskette.SelectedTab == tabpageSIMULATION)
                SimulationStop();

            // Modes 7, 8, 9 and 13 form the simulation set; together with 11, 12 and 16 they are
            // the only modes not forced onto process-chain index 1 here.
            int modus = DAT.A.File_Data[DAT.A.FileNr].Betriebsmode;
            bool simulationsModus = modus == 7 || modus == 8 || modus == 9 || modus == 13;
            bool sonderModus = simulationsModus || modus == 11 || modus == 12 || modus == 16;
            if (!sonderModus)
                tabctrlProzesskette.SelectedIndex = 1;

            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1)
                CSG_Mode_Selected = 1;

            // From here on Betriebsmode is read again before each decision instead of reusing the
            // earlier value, so a value changed by these calls is seen.
            Betriebsmodusumgebung_umstellen(DAT.A.FileNr, true);

            // STL-Informationen anzeigen
            modus = DAT.A.File_Data[DAT.A.FileNr].Betriebsmode;
            // For modes 11, 12 and 16, the STL range of CAD data entry 1 is measured. Mode 12 then
            // uses the print display, while 11 and 16 use the standard STL display plus this
            // file's EasyRun info.
            if (modus == 11 || modus == 16 || modus == 12)
            {
                int startIndex = DAT.A.CAD_Daten[DAT.A.FileNr][1].STL.Startindex;
                int endIndex = DAT.A.CAD_Daten[DAT.A.FileNr][1].STL.Endindex;
                STL.STLInfo(startIndex, endIndex, ref wert1, ref wert2, ref wert3, ref wert4, ref wert5, ref wert6, DAT.A.FileNr);

                if (modus == 12)
                {
                    STLInfoAnzeigenPrint(startIndex, endIndex, ref wert1, ref wert2, ref wert3, ref wert4, ref wert5, ref wert6, DAT.A.FileNr);
                }
                else
                {
                    STLInfoAnzeigen(startIndex, endIndex, ref wert1, ref wert2, ref wert3, ref wert4, ref wert5, ref wert6, DAT.A.FileNr);
                    EasyInfoAnzeigen(EasyRunSTL[DAT.A.FileNr]);
                }
            }

            NCEditorPruefenAndocken();
            // The single OpenGL panel is moved into the newly selected tab page, so one drawing
            // surface serves every file tab.
            OpenGLPanel.Parent = tabctrlFiles.TabPages[tabctrlFiles.SelectedIndex];

            modus = DAT.A.File_Data[DAT.A.FileNr].Betriebsmode;
            simulationsModus = modus == 7 || modus == 8 || modus == 9 || modus == 13;
            sonderModus = simulationsModus || modus == 11 || modus == 12 || modus == 16;
            // The tree is rebuilt with its third flag true only for modes outside the special set,
            // and GUI rendering is unblocked right after.
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, !sonderModus);
            Rendern_GUI_sperren = false;

            // Passende Registerkarte der Prozesskette anzeigen
            modus = DAT.A.File_Data[DAT.A.FileNr].Betriebsmode;
            simulationsModus = modus == 7 || modus == 8 || modus == 9 || modus == 13;
            // Simulation modes, and mode 12 when STL3DprintStatus is 3, open the simulation tab.
            // Its control panel docks on tab page FileNr - 1, which is the tab just selected; the
            // FileNr > 0 check keeps that index from going negative.
            if (simulationsModus || (modus == 12 && DAT.A.File_Data[DAT.A.FileNr].STL3DprintStatus == 3))
            {
                tabctrlProzesskette.SelectedTab = tabpageSIMULATION;
                tabpageSIMULATION.Show();
                SimluationAktualisieren(false, ref simulationStatus, true);
                if (DAT.A.FileNr > 0)
                {
                    pnlSIMULATIONSteuerung.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];
                    pnlSIMULATIONSteuerung.Dock = DockStyle.Right;
                    pnlSIMULATIONSteuerung.Visible = true;
                }
            }
            else if (modus == 12)
            {
                // The print assistant restarts at panel 0. If the assistant tab is already
                // showing, only the panel is redrawn; otherwise the tab is selected and
                // Assistent_Enter sets it up.
                PanelDruckenCounter = 0;
                if (tabctrlProzesskette.SelectedTab == tabpageAssistent)
                {
                    ZeigePanelDrucken(PanelDruckenCounter);
                }
                else
                {
                    tabctrlProzesskette.SelectedTab = tabpageAssistent;
                    tabpageAssistent.Show();
                    Assistent_Enter();
                }
            }
            else if (modus == 11)
            {
                // Modes 11 and 16 follow the same pattern: they load the EasyRun assistant data
                // and the blank calculation, then go to the CAD tab when their status is 6 (mode
                // 11) or 5 (mode 16). Otherwise their assistant restarts at panel 1, redrawn in
                // place if the assistant tab is already selected.
                Load_AssistenEasyRunSTL();
                BerechneRohkoerperSetzeAnzeige();
                if (DAT.A.File_Data[DAT.A.FileNr].QuickNSimpleprintStatus == 6)
                {
                    tabctrlProzesskette.SelectedTab = tabpageCAD;
                    tabpageCAD.Show();
                }
                else
                {
                    panelCounterQuickAndSimple = 1;
                    if (tabctrlProzesskette.SelectedTab == tabpageAssistent)
                    {
                        ZeigePanelQuickNSimple(panelCounterQuickAndSimple);
                    }
                    else
                    {
                        tabctrlProzesskette.SelectedTab = tabpageAssistent;
                        tabpageAssistent.Show();
                        Assistent_Enter();
                    }
                }
            }
            else if (modus == 16)
            {
                Load_AssistenEasyRunSTL();
                BerechneRohkoerperSetzeAnzeige();
                if (DAT.A.File_Data[DAT.A.FileNr].RotationSTLStatus == 5)
                {
                    tabctrlProzesskette.SelectedTab = tabpageCAD;
                    tabpageCAD.Show();
                }
                else
                {
                    panelCounterRotationSTL = 1;
                    if (tabctrlProzesskette.SelectedTab == tabpageAssistent)
                    {
                        ZeigePanelRotationSTL(panelCounterRotationSTL);
                    }
                    else
                    {
                        tabctrlProzesskette.SelectedTab = tabpageAssistent;
                        tabpageAssistent.Show();
                        Assistent_Enter();
                    }
                }
            }
            else
            {
                // Every remaining mode opens the CAD tab.
                tabctrlProzesskette.SelectedTab = tabpageCAD;
                tabpageCAD.Show();

                // In mode 15 the viewer title joins text 10344 with the method text. The viewer is
                // shown only when neither this file's project nor project slot 0 has Projekttyp 5.
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                {
                    methodeText = TextMethodeSetzen(DAT.A.FileNr);
                    mySTLViewer.Text = TexteNccad.GetText(10344) + " - " + methodeText;

                    bool viewerAnzeigen = DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp != 5 && DAT.A.M3DCABprojekt[0].Projekttyp != 5;
                    mySTLViewer.Visible = viewerAnzeigen;
                    Fensterstatus.STLViewer_Sichtbar = mySTLViewer.Visible;

                    // The viewer's view is reset to rotation -45/-45/0 and its GL context is made
                    // current before load and resize, so the panel setup runs against its own
                    // context rather than the main panel's.
                    mySTLViewer.AnzeigeAktualisieren();
                    mySTLViewer.OPGL_Rotieren_X = -45f;
                    mySTLViewer.OPGL_Rotieren_Y = -45f;
                    mySTLViewer.OPGL_Rotieren_Z = 0f;
                    mySTLViewer.OPGL_Verschieben_X = 0f;
                    mySTLViewer.OPGL_Verschieben_X = 0f;
                    mySTLViewer.OPGL_Verschieben_X = 0f;
                    mySTLViewer.STLViewerOpenGLPanel.OpenGL.MakeCurrent();
                    mySTLViewer.STLViewerOpenGLPanel_Load();
                    mySTLViewer.STLViewerOpenGLPanelResize();
                    mySTLViewer.STLViewerOpenGLPanel.Refresh();
                    mySTLViewer.Scalefactor = 1f;
                }

                // Undo is enabled only when at least one undo step is stored for this file.
                btnUndo.Enabled = Undo_Steps_saved[DAT.A.FileNr] >= 1;
                myTreeFunk.CADTreeFill(1);
            }

            // Simulation modes end with process-chain index 1 selected, whatever tab the branch
            // above chose.
            modus = DAT.A.File_Data[DAT.A.FileNr].Betriebsmode;
            if (modus == 7 || modus == 8 || modus == 9 || modus == 13)
                tabctrlProzesskette.SelectedIndex = 1;

            OpenGLPanel.Refresh();
        }

        private void btnViewStandard_Click(object sender, EventArgs e)
        {
            View2D();
        }

        /// <summary>
        /// Switches to a flat view: all rotations are zeroed, the 3D-only buttons and separators
        /// are hidden, and the background turns grey.
        /// </summary>
        private void View2D()
        {
            // The checked state is read before the button is set. The background is saved only
            // when coming from another view, so a second View2D call doesn't overwrite the saved
            // colour with the grey.
            bool bereits2D = btnView2D.Checked;
            btnView2D.Checked = true;
            btnView3D.Checked = false;

            OPGL_Rotieren_X = 0f;
            OPGL_Rotieren_Y = 0f;
            OPGL_Rotieren_Z = 0f;

            btnISOView.Visible = false;
            sbtnView.Visible = false;
            sbtnWerkstueckansicht.Visible = false;
            SB_OPGL_Rotate.Visible = false;
            GrafikEinblenden(true);
            Separator_14.Visible = false;
            Separator_15.Visible = false;

            // Hintergrundfarbe sichern und auf Grau setzen
            if (!bereits2D)
                for (int index = 0; index < 4; index++)
                    OPGL_ColorBackground_Sicherung[index] = OPGL_ColorBackground[index];

            // Opaque RGBA grey with 0.75 in each colour channel.
            OPGL_ColorBackground[0] = 0.75f;
            OPGL_ColorBackground[1] = 0.75f;
            OPGL_ColorBackground[2] = 0.75f;
            OPGL_ColorBackground[3] = 1f;

            OpenGLPanel.Refresh();
        }

        private void btnView3D_Click(object sender, EventArgs e)
        {
            View3D();
        }

        /// <summary>
        /// Reverses View2D: it shows the 3D controls and copies the background back from
        /// OPGL_ColorBackground_Sicherung without any check, so it relies on a colour saved there
        /// earlier. The workpiece-view button and separator 14 appear only outside modes 2, 5 and
        /// 8.
        /// </summary>
        private void View3D()
        {
            btnView2D.Checked = false;
            btnView3D.Checked = true;
            btnISOView.Visible = true;
            sbtnView.Visible = true;

            int modus = DAT.A.File_Data[DAT.A.FileNr].Betriebsmode;
            if (modus != 2 && modus != 5 && modus != 8)
            {
                sbtnWerkstueckansicht.Visible = true;
                Separator_14.Visible = true;
            }

            SB_OPGL_Rotate.Visible = true;
            GrafikEinblenden(false);
            Separator_15.Visible = true;

            // Gesicherte Hintergrundfarbe wiederherstellen
            for (int index = 0; index < 4; index++)
                OPGL_ColorBackground[index] = OPGL_ColorBackground_Sicherung[index];

            OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Radio-style selection: the passed item is checked and the other six language items are
        /// unchecked, then SpracheSetzen works out the language from these check states.
        /// </summary>
        private void SpracheMenueMarkieren(ToolStripMenuItem gewaehlt)
        {
            mnuLanguage_de.Checked = gewaehlt == mnuLanguage_de;
            mnuLanguage_en.Checked = gewaehlt == mnuLanguage_en;
            mnuLanguage_fr.Checked = gewaehlt == mnuLanguage_fr;
            mnuLanguage_sp.Checked = gewaehlt == mnuLanguage_sp;
            mnuLanguage_ru.Checked = gewaehlt == mnuLanguage_ru;
            mnuLanguage_fin.Checked = gewaehlt == mnuLanguage_fin;
            mnuLanguage_cz.Checked = gewaehlt == mnuLanguage_cz;
            SpracheSetzen();
        }

        private void mnuLanguage_de_Click(object sender, EventArgs e)
        {
            SpracheMenueMarkieren(mnuLanguage_de);
        }

        private void mnuLanguage_en_Click(object sender, EventArgs e)
        {
            SpracheMenueMarkieren(mnuLanguage_en);
        }

        private void mnuLanguage_fin_Click(object sender, EventArgs e)
        {
            SpracheMenueMarkieren(mnuLanguage_fin);
        }

        /// <summary>
        /// The first checked item in the order en, fr, sp, ru, fin, cz wins; if none of them is
        /// checked, which is the German case, the code is "D". Sprache and InitSprache are set
        /// together before the texts and file info are refreshed.
        /// </summary>
        private void SpracheSetzen()
        {
            if (mnuLanguage_en.Checked)
                DAT.A.Sprache = "GB";
            else if (mnuLanguage_fr.Checked)
                DAT.A.Sprache = "F";
            else if (mnuLanguage_sp.Checked)
                DAT.A.Sprache = "E";
            else if (mnuLanguage_ru.Checked)
                DAT.A.Sprache = "RU";
            else if (mnuLanguage_fin.Checked)
                DAT.A.Sprache = "FIN";
            else if (mnuLanguage_cz.Checked)
                DAT.A.Sprache = "CZ";
            else
                DAT.A.Sprache = "D";

            DAT.A.InitSprache = DAT.A.Sprache;
            SetzeTexte();
            InfoDateiAnzeigen(true);
            Update();
        }

        private void mnuLanguage_fr_Click(object sender, EventArgs e)
        {
            SpracheMenueMarkieren(mnuLanguage_fr);
        }

        private void mnuLanguage_ru_Click(object sender, EventArgs e)
        {
            SpracheMenueMarkieren(mnuLanguage_ru);
        }

        private void mnuLanguage_cz_Click(object sender, EventArgs e)
        {
            SpracheMenueMarkieren(mnuLanguage_cz);
        }

        /// <summary>
        /// If the stored help path is neither an existing file nor an existing directory, it falls
        /// back to the 2_Help folder next to the executable. The file name is the lower-case
        /// product name, with _Dr added when DAT.A.IsDrehBank is set, plus a language suffix. For
        /// example, Sprache "GB" with IsDrehBank true gives name_Dr_en.chm. pHILFE is replaced by
        /// the combined path.
        /// </summary>
        public void SetzePfadeSprachen_()
        {
            if (!File.Exists(DAT.A.Pfade.pHILFE) && !Directory.Exists(DAT.A.Pfade.pHILFE))
                DAT.A.Pfade.pHILFE = Path.Combine(Application.StartupPath, "2_Help");

            string hilfeName = Application.ProductName.ToLower();
            if (DAT.A.IsDrehBank)
                hilfeName += "_Dr";

            string sprachEndung;
            switch (DAT.A.Sprache)
            {
                case "GB":
                    sprachEndung = "_en.chm";
                    break;
                case "F":
                    sprachEndung = "_fr.chm";
                    break;
                case "RU":
                    sprachEndung = "_ru.chm";
                    break;
                case "E":
                    sprachEndung = "_sp.chm";
                    break;
                case "FIN":
                    sprachEndung = "_fin.chm";
                    break;
                case "CZ":
                    // Keine tschechische Hilfe vorhanden, englische verwenden
                    sprachEndung = "_en.chm";
                    break;
                default:
                    sprachEndung = "_de.chm";
                    break;
            }

            DAT.A.Pfade.pHILFE = Path.Combine(DAT.A.Pfade.pHILFE, hilfeName + sprachEndung);
        }

        /// <summary>
        /// Builds the path of the language-specific error file nccad8 plus suffix .err inside path,
        /// or inside the startup folder when path is not an existing directory. Unlike the help
        /// file, "CZ" gets its own file, and unknown codes fall back to _de. For example, a missing
        /// path with Sprache "FIN" gives the startup folder plus nccad8_fin.err.
        /// </summary>
        public static string GetErrorPathFileName(string path)
        {
            string verzeichnis = Directory.Exists(path) ? path : Application.StartupPath;

            string dateiName;
            switch (DAT.A.Sprache)
            {
                case "GB":
                    dateiName = "nccad8_en.err";
                    break;
                case "F":
                    dateiName = "nccad8_fr.err";
                    break;
                case "RU":
                    dateiName = "nccad8_ru.err";
                    break;
                case "E":
                    dateiName = "nccad8_sp.err";
                    break;
                case "FIN":
                    dateiName = "nccad8_fin.err";
                    break;
                case "CZ":
                    dateiName = "nccad8_cz.err";
                    break;
                default:
                    dateiName = "nccad8_de.err";
                    break;
            }

            return Path.Combine(verzeichnis, dateiName);
        }
    }
}
