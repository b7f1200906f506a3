/*
 * Handles several frmMaster toolbar and menu actions, and creates a new drawing tab for the
 * contour-and-body workflow. Each CAD tool button handler first runs the save prompt and clears
 * any pending tool and selection. It then seeds template object 0 of the current file's CAD_Daten
 * and sets the status labels. Creation runs from btnKonturZeichnenNeu_Click or
 * btnNeuesScanProjekt_Click through ContourBody into ContourAndBody_Neu, which makes a new file
 * slot the current FileNr; ContourBody then adds a tab and moves the OpenGL panel onto it. Project
 * settings are staged in M3DCABprojekt[0] and assigned to the new file's slot only after
 * ContourBody reports success through the ContourBodyErfolg field.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;
using CmodSTL;
using CodeConverter;
using DEV_UTILS;
using INI_FILE_HANDLING;
using KOSY_MOVE;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MAGL;
using MISC;
using OpenGLSharp;
using ResNccad;
using XPExplorerBar;
using MWBridge;
using DAT;
using CM_M;
using DRATAVAN;
using STRUDAT;
using OUTM;
using Sprache_nccad;
using System.Xml.Serialization;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using static DAT.A;

namespace nccad
{
    public partial class frmMaster : Form
    {
        /// <summary>
        /// Writes the six bounds and the three extents into the print labels with three decimals in
        /// invariant culture, so the separator is always a period; for example X_min 1.5 and X_max
        /// 4.25 show as "1.500", "4.250" and an X length of "2.750".
        /// </summary>
        public void STLInfoAnzeigenPrint(int STL_Startindex, int Endindex, ref float X_min, ref float X_max, ref float Y_min, ref float Y_max, ref float Z_min, ref float Z_max, int FileNr)
        {
            double xLaenge;
            double yLaenge;
            double zLaenge;
            lblXMinPrint.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", X_min);
            lblYMinPrint.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", Y_min);
            lblZMinPrint.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", Z_min);

            lblXMaxPrint.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", X_max);
            lblYMaxPrint.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", Y_max);
            lblZMaxPrint.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", Z_max);

            // Each extent is max minus min, computed in double, so bounds passed in the wrong
            // order produce a negative length instead of an error.
            xLaenge = X_max - X_min;
            yLaenge = Y_max - Y_min;
            zLaenge = Z_max - Z_min;

            lblXLaengePrint.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", xLaenge);
            lblYLaengePrint.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", yLaenge);
            lblZLaengePrint.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", zLaenge);
        }
        /// <summary>
        /// Arms the thread tool. Pending edits and selections are cleared first so the previous
        /// tool leaves no state behind, then template object 0 is given type 49.
        /// </summary>
        private void btnCADGewinde_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            DialogTechnologie.InitBAE();

            btnCADGewinde.Checked = true;

            // The temporary construction point number restarts at 0 each time this tool is armed.
            TempKonstruktionsPunkteNr = 0;
            RotatePanReset();

            EingestellterFangFlagSetzen();

            labStatus0.Text = TexteNccad.GetText("");
            labStatus1.Text = TexteNccad.GetText("");

            // Type 49 here must match the 49 passed to ObjektdatenFelderAnzeigen_zusammen below,
            // so the shown data fields belong to the same object type.
            CAD_Daten[FileNr][0].Typ = 49;
            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();

            DialogZeichnungsteil.Eingabehilfe_Gewinde();

            ObjektdatenFelderAnzeigen_zusammen(49);
            Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);

            GruppePruefen_Anlegen();
            DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true; /* Bezugpunkt auf Anfang gesetzt*/
            // The default name is text 1465 plus the current thread count plus one; with
            // Zeichnungsteile_Count.Gewinde at 2 the name ends in " 3". The count is only read
            // here, not incremented.
            int zaehler = Zeichnungsteile_Count.Gewinde;
            zaehler = zaehler + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(1465) + " " + zaehler.ToString();
            DialogfeldTechnologie_NameAendern();
        }

        /// <summary>
        /// Maps the combo selection to the stored thread type: index 0 stores 1 and index 1 stores
        /// 2. Any other index, such as -1 with nothing selected, leaves the stored type as it was.
        /// GewindetypZuweisen performs the reverse mapping.
        /// </summary>
        public void GewindetypSpeichern(int Objektnummer)
        {
            if (DialogZeichnungsteil.cboGewindetyp.SelectedIndex == 0)
                CAD_Daten[FileNr][Objektnummer].Gewinde.Typ = 1;
            else // Innengewinde
                if (DialogZeichnungsteil.cboGewindetyp.SelectedIndex == 1)
                CAD_Daten[FileNr][Objektnummer].Gewinde.Typ = 2;
        }
        /// <summary>
        /// Reverse of GewindetypSpeichern: stored type 1 selects index 0 and type 2 selects index
        /// 1. Any other stored value leaves the current combo selection unchanged.
        /// </summary>
        private void GewindetypZuweisen(int Objektnummer)
        {
            int CAD_Gewindetyp = 1;
            CAD_Gewindetyp = CAD_Daten[FileNr][Objektnummer].Gewinde.Typ;
            if (CAD_Gewindetyp == 1)
                DialogZeichnungsteil.cboGewindetyp.SelectedIndex = 0; /* Außengewinde*/
            else if (CAD_Gewindetyp == 2)
                DialogZeichnungsteil.cboGewindetyp.SelectedIndex = 1; /* Innengewinde*/
        }
        /// <summary>
        /// Writes the same unit, derived from IndexBAE, into every object from 1 to CAD_Daten_Count
        /// of the given file; template object 0 is skipped. A count of 0 changes nothing. The
        /// parameter FileNr hides the field of the same name, so the file worked on is the one
        /// passed in.
        /// </summary>
        private void BAESetzen(int FileNr)
        {
            for (int zaehler = 1, loopTo = File_Data[FileNr].CAD_Daten_Count; zaehler <= loopTo; zaehler++)
                CAD_Daten[FileNr][zaehler].Technologie.Bearbeitungseinheit = DialogTechnologie.BaeZuIndex(IndexBAE);
        }
        /// <summary>
        /// Arms the angle dimension tool. The template object gets type 22 and is flagged as
        /// documentation in group 0.
        /// </summary>
        private void btnCADBemassungWinkel_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            // This check runs after the three reset calls, so a rejected click still leaves the
            // previous tool cleared, but the button is not checked and the template is not
            // touched.
            if (KOSY_UTILS.FontHandling.OldFontCount <= 0)
            {
                MessageBox.Show(TexteNccad.GetText("WH464"));
                return;
            }

            DialogTechnologie.InitBAE();
            btnCADBemassungWinkel.Checked = true;

            CAD_Daten[FileNr][0].Typ = 22;
            CAD_Daten[FileNr][0].Dokumentation = true;
            CAD_Daten[FileNr][0].Technologie.Group = 0;

            labStatus0.Text = TexteNccad.GetText(1369);
            labStatus1.Text = TexteNccad.GetText(3151);

            DialogZeichnungsteil.Eingabehilfe_MasWin();
            RotatePanReset();

            EingestellterFangFlagSetzen();

            ObjektdatenFelderAnzeigen_zusammen(22);
            Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);

            // The active group is set to 0 before GruppePruefen_Anlegen runs. The thread handler
            // does not do this and keeps whatever group was active.
            Gruppe_aktiv = 0;
            GruppePruefen_Anlegen();

            int zaehler = Bemassung_Count.MasWin;
            zaehler = zaehler + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(1369) + " " + zaehler.ToString();
            DialogfeldTechnologie_NameAendern();
            // The line style preview is shown only when the extended font parameter flag is set.
            if (DevFlagSchriftParameterErweitert)
                Line_Show_Style(CAD_Linienbreite, CAD_Linienart);
        }
        /// <summary>
        /// NCEditorAndocken_nurSim runs first in every case. The web page is opened in the default
        /// browser only if CheckInternetConnection reports a connection; otherwise a German message
        /// box is shown.
        /// </summary>
        private void mnuHelpHome_Click(object sender, EventArgs e)
        {
            NCEditorAndocken_nurSim();
            if (RegCodeFunctions.CheckInternetConnection())
            {
                Process.Start("http://www.cnc-vendor.example");
            }
            else
            {
                MessageBox.Show("Für diese Funktion ist eine Internet-Verbindung erforderlich.\r\n" + "Es wurde keine Verbindung gefunden.", "keine Internet-Verbindung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// The three tangent handlers differ only in their button and status texts; the outer and
        /// inner variants share second text 3169. Unlike the drawing tools, they leave template
        /// object 0 untouched, reduce the panel with (false, false) and switch to the cursor set by
        /// SuchCursorSetzen.
        /// </summary>
        private void btnCADTangente_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            btnCADTangente.Checked = true;

            Bedienpanel_CAD_CAM_Tree_anpassen(false, false);

            labStatus0.Text = TexteNccad.GetText(1265);
            labStatus1.Text = TexteNccad.GetText(3168);

            RotatePanReset();
            SuchCursorSetzen();
        }
        private void btnCADTangente_Aussen_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            btnCADTangente_Aussen.Checked = true;

            Bedienpanel_CAD_CAM_Tree_anpassen(false, false);

            labStatus0.Text = TexteNccad.GetText(1269);
            labStatus1.Text = TexteNccad.GetText(3169);

            RotatePanReset();
            SuchCursorSetzen();
        }
        private void btnCADTangente_Innen_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            btnCADTangente_Innen.Checked = true;

            Bedienpanel_CAD_CAM_Tree_anpassen(false, false);

            labStatus0.Text = TexteNccad.GetText(1273);
            labStatus1.Text = TexteNccad.GetText(3169);

            RotatePanReset();
            SuchCursorSetzen();
        }
        /// <summary>
        /// Any dialog result other than Cancel proceeds. After ContourBody succeeds, the staged
        /// slot 0 settings are assigned to the new file's slot and shown in the STL viewer fields.
        /// Projekttyp of slot 0 is reset to 0 on both the success and the failure path, so a staged
        /// type does not carry into the next run.
        /// </summary>
        private void btnKonturZeichnenNeu_Click(object sender, EventArgs e)
        {
            var TempScriptsFilePath = default(string);
            frmKonturZeichnenMethoden frmKZMethoden = new frmKonturZeichnenMethoden();
            frmKZMethoden.ShowDialog();
            if (frmKZMethoden.DialogResult != DialogResult.Cancel)
            {
                ContourBody();
                if (!ContourBodyErfolg)
                {
                    M3DCABprojekt[0].Projekttyp = 0;
                    return;
                }
                M3DCABprojekt[FileNr] = M3DCABprojekt[0];
                TempScriptsFilePath = TextMethodeSetzen(FileNr);

                mySTLViewer.Text = TexteNccad.GetText(10344) + " - " + TempScriptsFilePath;
                mySTLViewer.txtAnzahlKonturen.Text = M3DCABprojekt[FileNr].AnzahlKonturen.ToString();
                mySTLViewer.txtLaengeY.Text = M3DCABprojekt[FileNr].LaengeY.ToString();
                mySTLViewer.txtLaengeZ.Text = M3DCABprojekt[FileNr].LaengeZ.ToString();
                mySTLViewer.AnzeigeAktualisieren();

                M3DCABprojekt[0].Projekttyp = 0;
            }
        }
        /// <summary>
        /// ContourBody returns void, so callers read this field right after the call. It is set
        /// false at the start of each call. It becomes true as soon as ContourAndBody_Neu succeeds,
        /// before the tab setup, so an exception during that setup still leaves it true.
        /// </summary>
        private bool ContourBodyErfolg;
        /// <summary>
        /// Creates the new file through ContourAndBody_Neu. It then adds a tab for the file, puts
        /// the OpenGL panel into that tab and reinitialises the STL viewer. Any exception is caught
        /// and shown as a message, not rethrown.
        /// </summary>
        private void ContourBody()
        {
            ContourBodyErfolg = false;
            try
            {
                var Erfolg = ContourAndBody_Neu(true);
                if (!Erfolg)
                    return;
                ContourBodyErfolg = true;
                var tempScriptsFilePath = "";
                // After a successful ContourAndBody_Neu, FileNrCount has just been incremented, so
                // this branch is normally taken.
                if (FileNrCount > 0)
                {
                    File_Data[FileNr].Betriebsmode = 15;
                    // The tab caption uses the text from slot 0, because the caller assigns slot 0
                    // to the new file only after this method returns.
                    tempScriptsFilePath = TextMethodeSetzen(0);
                    tabctrlFiles.TabPages.Add("ContourAndBody " + tempScriptsFilePath);
                    // Tabs are zero-based and file numbers start at 1, so file 3 selects tab index
                    // 2. This relies on the tab count matching FileNrCount.
                    tabctrlFiles.SelectedIndex = FileNr - 1;
                    // The STL viewer is shown unless the new file or staging slot 0 has project
                    // type 5.
                    if ((M3DCABprojekt[FileNr].Projekttyp != 5) && (M3DCABprojekt[0].Projekttyp != 5))
                    {
                        mySTLViewer.Visible = true;
                        Fensterstatus.STLViewer_Sichtbar = mySTLViewer.Visible;
                    }
                    OpenGLPanel.Parent = tabctrlFiles.TabPages[FileNr - 1];
                    OpenGLPanel.Dock = DockStyle.Fill;
                    File_Data[FileNr].FlagSpeichern_Neu = 1;
                    File_Data[FileNr].Saveflag = true;
                    File_Data[FileNr].NEbene = false;
                    Paper_Data[FileNr].Papierfarbe.R = OPGL_ColorZeichenpapier[0];
                    Paper_Data[FileNr].Papierfarbe.G = OPGL_ColorZeichenpapier[1];
                    Paper_Data[FileNr].Papierfarbe.B = OPGL_ColorZeichenpapier[2];
                    // Clears this file's STLContourBody entries so nothing from an earlier use of
                    // the same slot is drawn.
                    Array.Clear(STLContourBody[FileNr], 0, STLContourBody[FileNr].Length);
                    KeineFunktionAktiv_Einstellen();
                    VerschiebungSetzen();
                    OpenGLPanel.Refresh();
                    // The viewer rotation is reset to -45, -45, 0 before the panel is reloaded, so
                    // the new body opens in that fixed view.
                    mySTLViewer.OPGL_Rotieren_X = -45f;
                    mySTLViewer.OPGL_Rotieren_Y = -45f;
                    mySTLViewer.OPGL_Rotieren_Z = 0f;
                    mySTLViewer.OPGL_Verschieben_X = 0f;
                    mySTLViewer.OPGL_Verschieben_X = 0f;
                    mySTLViewer.OPGL_Verschieben_X = 0f;
                    // The viewer's OpenGL context is made current before Load and Resize, so their
                    // GL calls target the viewer and not the main panel.
                    mySTLViewer.STLViewerOpenGLPanel.OpenGL.MakeCurrent();
                    mySTLViewer.STLViewerOpenGLPanel_Load();
                    mySTLViewer.STLViewerOpenGLPanelResize();
                    mySTLViewer.STLViewerOpenGLPanel.Refresh();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Returns false if PruefeDateiAnzahl_SchliesseLetzteDatei refuses or the paper dialog is
        /// cancelled. On success the new file is the current FileNr with a single plane and group,
        /// and the CAD tab is selected.
        /// </summary>
        private bool ContourAndBody_Neu(bool Papierdialog, bool NEbene = false)

        {
            if (PruefeDateiAnzahl_SchliesseLetzteDatei())
            {
                {
                    OPGL_Ansicht_speichern();

                    DurchsuchteZTeile = 0;
                    DurchsuchtePunkte = 0;
                    Abfrage_Bearbeitung_sichern();
                    // The active NC file is saved here, while FileNr still points at it; two lines
                    // later FileNr moves to the new slot.
                    Sichere_aktive_NC_Datei(FileNr);
                    FileNrCount = FileNrCount + 1;
                    // The new file takes the next slot number: with FileNrCount at 2, the new file
                    // is 3.
                    FileNr = FileNrCount;
                    // Cleared before BetriebsmodusContourAndBopdyInitialisieren, which writes the
                    // group defaults only when this flag is false.
                    File_Data[FileNr].Initialisiert = false;
                    Werkstueckabmessungen[FileNr] = Werkstueckabmessungen_Vorgabe;
                    BetriebsmodusContourAndBopdyInitialisieren();
                    Paper_Data[FileNr] = Paper_DataDefault;
                    if (Papierdialog)
                    {
                        frmZeichenblatt frmZBlatt = new frmZeichenblatt();
                        labStatus0.Text = TexteNccad.GetText("WH69");
                        frmZBlatt.ShowDialog();
                        // Cancel undoes the increment, so FileNrCount and FileNr fall back to the
                        // previous last file; from 3 both become 2. A tab is reselected only when
                        // more than one file remains.
                        if (frmZBlatt.DialogResult == DialogResult.Cancel)
                        {
                            // Für nochmaligen Aufruf von Neu File
                            FileNrCount -= 1;
                            FileNr = FileNrCount;
                            if (FileNr > 1)
                            {
                                tabctrlFiles.SelectedIndex = FileNr - 1;
                            }

                            tabctrlProzesskette.SelectedTab = tabpageSTART;
                            tabpageSTART.Show();
                            OPGL_Ansicht_laden();
                            return false;
                        }

                        labStatus1.Visible = true;
                        labStatus2.Visible = true;
                        labStatusAnweisung.Visible = true;
                    }

                    // GUI rendering is blocked while the grid, dimension scale and mode
                    // environment are set up, and unblocked right after.
                    Rendern_GUI_sperren = true;
                    File_Data[FileNr].ActivePlane = 1;

                    RasterFangLinealInitialisieren();
                    BemassMasstabInitialisieren();
                    Betriebsmodusumgebung_umstellen(FileNr, true);
                    Rendern_GUI_sperren = false;
                    Flag_NC_Changed = false;
                    Flag_CAD_Changed = false;
                    Flag_CAM_Changed = false;
                    NC_Daten_Zaehler = 0;
                    OPGL_Panel_Anzeigeflaeche_setzen(false);
                    File_Data[FileNr].Viewing.Scalefactor = 1;
                    OPGL_Ansicht_zuruecksetzen();

                    // Bedienfelder aktivieren
                    tabctrlProzesskette.SelectedTab = tabpageCAD;
                    tabpageCAD.Show();

                    // zum Schluss wird kein Grafikelement selektiert.
                    CAD_Plane_Select = -1;
                    CAD_Group_Select = -1;
                    Marked_Objects[1] = -1;
                    Marked_Objects_Count = -1;
                    ZTeilGruppeEbene_Zuruecksetzen();
                    Gruppe_aktiv = 1;
                    ExpandoCADCAMSetzen(false);
                    return true;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Resets the mode, sets mode 15 and gives the file exactly one plane. The plane array is
        /// resized to count plus one, that is two entries, so index 1 is valid. Group (1, 1) takes
        /// its name from the project name staged in slot 0, so that name must be set before this
        /// runs. Its colour is R 1, G 0.64, B 0, A 1.
        /// </summary>
        private void BetriebsmodusContourAndBopdyInitialisieren()
        {
            Betriebsmodus_zuruecksetzen();
            File_Data[FileNr].Betriebsmode = 15;
            CAD_Planes_Count[FileNr] = 1;
            Array.Resize(ref CAD_Planes[FileNr], CAD_Planes_Count[FileNr] + 1);
            CAD_Planes[FileNr][1].Name = TexteNccad.GetText("Contour & Body");
            CAD_Planes[FileNr][1].Nr = 1;
            CAD_Planes[FileNr][1].PlaneOrderNr = 1;
            CAD_Planes[FileNr][1].Visible = true;
            CAD_Planes[FileNr][1].Aktiv = true;
            CAD_Planes[FileNr][1].AusBezRefFlag = 0;
            CAD_Planes[FileNr][1].CAD_Groups_Count = 1;
            // The group defaults are written only on the first initialisation of this file, which
            // ContourAndBody_Neu forces by clearing Initialisiert beforehand.
            if (!File_Data[FileNr].Initialisiert)
            {
                File_Data[FileNr].Initialisiert = true;
                CAD_Groups[FileNr][1, 1].Name = M3DCABprojekt[0].ProjektName;
                CAD_Groups[FileNr][1, 1].Dokumentation = false;
                CAD_Groups[FileNr][1, 1].Nr = 1;
                CAD_Groups[FileNr][1, 1].GroupOrderNr = 1;
                CAD_Groups[FileNr][1, 1].Visible = true;
                CAD_Groups[FileNr][1, 1].Aktiv = true;
                CAD_Groups[FileNr][1, 1].Color.R = 1f;
                CAD_Groups[FileNr][1, 1].Color.G = 0.64f;
                CAD_Groups[FileNr][1, 1].Color.B = 0.0f;
                CAD_Groups[FileNr][1, 1].Color.A = 1f;
                CAD_Groups[FileNr][1, 1].EbeneNr = 1;
                Gruppentechnologie_zuruecksetzen(1, 1);

                // Hintergrundgruppen 
                CAD_Groups[FileNr][0, 1].Visible = true;
                CAD_Groups[FileNr][0, 1].EbeneNr = 1;
            }
        }

        /// <summary>
        /// Reconfigures the window for this mode: only the 2D view button stays visible, the
        /// simulation button and lathe items are hidden, and the view is set to top and 2D.
        /// </summary>
        private void BetriebsmodusContourAndBody_umstellen(bool RegisterkartenSetzen)
        {
            MenueIconsAnpassenContourAndBody();
            btnView2D.Visible = true;
            btnView3D.Visible = false;
            sbtnWerkstueckansicht.Visible = false;
            GrafikEinblenden(true);
            Separator_15.Visible = false;
            mnuParameterMaschineBesonderes.Visible = false;
            mnuAnsichtDrehfutter.Visible = false;
            btnSIMULATION_OPGL.Visible = false;
            SetTopView();
            View2D();

            // All five process pages are parked in tabctrlAblage, then the CAD page is moved back,
            // so it is the only one of these five left in the process tab control. The layout is
            // suspended so the moves are applied as one layout pass.
            if (RegisterkartenSetzen)
            {
                this.SuspendLayout();
                tabpageAssistent.Parent = tabctrlAblage;
                tabpageContinue.Parent = tabctrlAblage;
                tabpageCAD.Parent = tabctrlAblage;
                tabpageSIMULATION.Parent = tabctrlAblage;
                tabpageAUSGABE.Parent = tabctrlAblage;
                tabpageCAD.Parent = tabctrlProzesskette;
                this.ResumeLayout();
            }

            tabctrlProzesskette.ImageList = imlProzesskette;
            tabpageSTART.ImageIndex = 0;
            tabpageCAD.ImageIndex = 2;
            ExpandoCADCAMSetzen(false);
            btnProzessCAD.Text = TexteNccad.GetText(8047);
        }
        private void MenueIconsAnpassenContourAndBody()

        {
            taskPaneCAD.Visible = true;
            taskPaneEasyRunSTL.Visible = false;
            expandoSimCAM.Visible = false;
            // The control is undocked while the size is set and then docked left again, so the
            // width of 176 applies.
            tabctrlProzesskette.Dock = DockStyle.None;
            tabctrlProzesskette.Size = new Size(176, 645);
            tabctrlProzesskette.Dock = DockStyle.Left;
            taskPaneEasyRunSTL.Parent = tabpageAblage_1;
            taskPaneCAD.Parent = pnlCAD;
            taskPaneCAD.Dock = DockStyle.Fill;
            taskPaneCAD.CustomSettings.Padding.Left = 1;
            taskPaneCAD.CustomSettings.Padding.Right = 1;
            taskPaneCAD.CustomSettings.GradientStartColor = System.Drawing.Color.FromArgb(214, 223, 247);
            taskPaneCAD.CustomSettings.GradientEndColor = System.Drawing.Color.GhostWhite;
            // The slot, circle, two-point rectangle and ellipse buttons are enabled only when the
            // current file or staging slot 0 has project type 5.
            if ((M3DCABprojekt[FileNr].Projekttyp != 5) && (M3DCABprojekt[0].Projekttyp != 5))
            {
                btnCADLangloch.Enabled = false;
                btnCADKreis.Enabled = false;
                btnCADRechteck2P.Enabled = false;
                btnCADEllipse.Enabled = false;
            }
            else
            {
                btnCADLangloch.Enabled = true;
                btnCADKreis.Enabled = true;
                btnCADRechteck2P.Enabled = true;
                btnCADEllipse.Enabled = true;
            }
            btnCADPadBahnGenerierung.Enabled = false;
            btnCADOutlineGenerierung.Enabled = false;
            btnD3DPolygon.Visible = false;
            btnUmwandlungPlatzhalter4.Visible = true;
            expandoCADDrehenUndFraesen.Visible = false;
        }
        /// <summary>
        /// SecurityMode is set to 2 only while the modal scan dialog is open and restored
        /// afterwards. M3DCABendcode is reset to 0 before the dialog. End code 1 builds a project;
        /// any other non-negative code shows a warning that depends on the project type; a negative
        /// code does nothing.
        /// </summary>
        private void btnNeuesScanProjekt_Click(object sender, EventArgs e)
        {
            var tempScriptsFilePath = default(string);
            System.Drawing.Bitmap productBitmap;

            M3DCABendcode = 0;
            merkSecurityMode = SecurityMode;
            SecurityMode = 2;
            myWebCam = new frmAssistentRalraTia(false);
            myWebCam.ShowDialog();
            SecurityMode = merkSecurityMode;
            if (M3DCABendcode >= 0)
            {
                switch (M3DCABendcode)
                {
                    case 1:
                        {
                            // Types 3 and 4 create the file and then its contours. The contour
                            // count is fixed at 36 for type 3; type 4 uses 1 contour and Y length
                            // 20.
                            if ((M3DCABprojekt[0].Projekttyp == 3) || (M3DCABprojekt[0].Projekttyp == 4))
                            {
                                M3DCABprojekt[0].AnzahlKonturen = Konturen.Length;
                                if (M3DCABprojekt[0].Projekttyp == 3)
                                {
                                    M3DCABprojekt[0].AnzahlKonturen = 36;
                                }
                                else if (M3DCABprojekt[0].Projekttyp == 4)
                                {
                                    M3DCABprojekt[0].AnzahlKonturen = 1;
                                    M3DCABprojekt[0].LaengeY = 20f;
                                }

                                // On failure, break leaves the switch before the tree refill
                                // below.
                                ContourBody();
                                if (!ContourBodyErfolg)
                                    break;
                                M3DCABprojekt[FileNr] = M3DCABprojekt[0];
                                tempScriptsFilePath = TextMethodeSetzen(FileNr);

                                mySTLViewer.Text = TexteNccad.GetText(10344) + " - " + tempScriptsFilePath;
                                mySTLViewer.txtAnzahlKonturen.Text = M3DCABprojekt[FileNr].AnzahlKonturen.ToString();
                                mySTLViewer.txtLaengeY.Text = M3DCABprojekt[FileNr].LaengeY.ToString();
                                mySTLViewer.txtLaengeZ.Text = M3DCABprojekt[FileNr].LaengeZ.ToString();
                                mySTLViewer.AnzeigeAktualisieren();

                                // Runs after the new file exists, so the contours go into the new
                                // file's CAD_Daten.
                                KonturenCADErstellen(Konturen, CAD_Daten[FileNr]);
                            }
                            else if ((M3DCABprojekt[0].Projekttyp == 6) || (M3DCABprojekt[0].Projekttyp == 5))
                            {
                                // Only one image project is allowed: the counter is raised before
                                // ContourBody and lowered again if creation fails. Otherwise
                                // message 10341 is shown.
                                if (BitmapNrCount < 1)
                                {
                                    BitmapNrCount = BitmapNrCount + 1;
                                    if (M3DCABprojekt[0].Projekttyp == 6)
                                    {
                                        // Type 6 uses Z length 20 and 1 contour; type 5 keeps the
                                        // staged values.
                                        M3DCABprojekt[0].LaengeZ = 20f;
                                        M3DCABprojekt[0].AnzahlKonturen = 1;
                                    }

                                    ContourBody();
                                    if (!ContourBodyErfolg)
                                    {
                                        BitmapNrCount = BitmapNrCount - 1;
                                        break;
                                    }
                                    M3DCABprojekt[FileNr] = M3DCABprojekt[0];
                                    if (M3DCABprojekt[0].Projekttyp == 6)
                                    {
                                        tempScriptsFilePath = TextMethodeSetzen(FileNr);

                                        mySTLViewer.Text = TexteNccad.GetText(10344) + " - " + tempScriptsFilePath;
                                        mySTLViewer.txtAnzahlKonturen.Text = M3DCABprojekt[FileNr].AnzahlKonturen.ToString();
                                        mySTLViewer.txtLaengeZ.Text = M3DCABprojekt[FileNr].LaengeZ.ToString();
                                        mySTLViewer.AnzeigeAktualisieren();
                                    }

                                    // The image is loaded from M3DS_ITEMS.SpeicherPfadDatei and
                                    // turned into CAD objects of the new file.
                                    productBitmap = new System.Drawing.Bitmap(M3DS_ITEMS.SpeicherPfadDatei);

                                    if (productBitmap is object)
                                    {
                                        BildCADErstellen(productBitmap, CAD_Daten[FileNr]);
                                    }

                                    if (M3DCABprojekt[FileNr].Projekttyp == 6)
                                    {
                                        labStatus0.Text = TexteNccad.GetText(10337);
                                        labStatus1.Text = TexteNccad.GetText(10338);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(TexteNccad.GetText(10341), TexteNccad.GetText(4604), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                            }

                            // Reached for end code 1 unless a failed ContourBody broke out of the
                            // switch earlier; this includes project types outside 3 to 6.
                            myTreeFunk.CADTreeFill(1);
                            break;
                        }

                    // Any non-negative end code other than 1, including the 0 set before the
                    // dialog, shows a warning for types 3 to 6 and nothing for other types.
                    default:
                        {
                            if ((M3DCABprojekt[0].Projekttyp == 3) || (M3DCABprojekt[0].Projekttyp == 4))
                            {
                                MessageBox.Show(TexteNccad.GetText(10342), TexteNccad.GetText(3357), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else if ((M3DCABprojekt[0].Projekttyp == 6) || (M3DCABprojekt[0].Projekttyp == 5))
                            {
                                MessageBox.Show(TexteNccad.GetText(10343), TexteNccad.GetText(4604), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            break;
                        }
                }
            }
        }

        private void btnScanProjektBearbeiten_Click(object sender, EventArgs e)
        {
        }
    }
}
