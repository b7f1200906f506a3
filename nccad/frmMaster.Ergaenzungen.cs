using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    public partial class frmMaster
    {
        // Menu entries that the code switches but no designer part creates; neither is in a menu.
        private ToolStripMenuItem mnuAnsichtZeichenfenster = new ToolStripMenuItem();
        private ToolStripMenuItem mnuHelpKostenlos = new ToolStripMenuItem();

        /// <summary>The separate drawing window that mnuAnsichtZeichenfenster_Click shows and hides.</summary>
        internal readonly Formen myFormen = new Formen();

        internal sealed class Formen
        {
            internal readonly Zeichenfenster mDrawController = new Zeichenfenster();
        }

        internal sealed class Zeichenfenster
        {
            internal readonly Form Controller = new Form();
        }

        #region Zeichnungsteil-Dialog

        /// <summary>
        /// Shows the boxes of the drawing part dialog that belong to a part of kind Typ: its
        /// properties and its assignment, with the line style of the setting in use. The rows of
        /// the object editor stay as the input help (Eingabehilfe_...) set them. Engraving texts
        /// (7 to 11, 30, 33) are edited in the engraving dialogs, which
        /// Bedienpanel_CAD_CAM_Tree_anpassen shows instead, so their part boxes stay hidden.
        /// </summary>
        internal void ObjektdatenFelderAnzeigen_zusammen(int Typ)
        {
            bool Gravur = (Typ >= 7 && Typ <= 11) || Typ == 30 || Typ == 33;

            DialogZeichnungsteil.gboTechEbene.Visible = false;
            DialogZeichnungsteil.gboZuordnungEbene.Visible = false;
            DialogZeichnungsteil.gboZuordnungGruppen.Visible = false;
            DialogZeichnungsteil.gboZuordnung.Visible = !Gravur;
            DialogZeichnungsteil.gboEigenschaften.Visible = !Gravur;
            DialogZeichnungsteil.gboZuordnung.Parent = DialogZeichnungsteil.pnl_Zeichnungsteil;
            DialogZeichnungsteil.gboEigenschaften.Parent = DialogZeichnungsteil.pnl_Zeichnungsteil;
            DialogZeichnungsteil.labInfo.Visible = false;

            DialogZeichnungsteil.txtZeichnungsteilName.Enabled = true;
            // Documentation parts (dimensions, reference point) belong to no group.
            DialogZeichnungsteil.cboGruppenauswahl.Enabled = !DAT.A.CAD_Daten[DAT.A.FileNr][0].Dokumentation;

            // The line style is set either with the picture boxes or with the older number fields.
            DialogZeichnungsteil.labLinienart.Visible = true;
            DialogZeichnungsteil.labLinienbreite.Visible = true;
            DialogZeichnungsteil.picLinienart.Visible = DAT.A.DevFlagLinienNeu;
            DialogZeichnungsteil.picLinienbreite.Visible = DAT.A.DevFlagLinienNeu;
            DialogZeichnungsteil.pbxEinstellungenArt.Visible = DAT.A.DevFlagLinienNeu;
            DialogZeichnungsteil.pbxEinstellungenDicke.Visible = DAT.A.DevFlagLinienNeu;
            DialogZeichnungsteil.pbxEinstellungenArt.Enabled = DAT.A.DevFlagLinienNeu;
            DialogZeichnungsteil.pbxEinstellungenDicke.Enabled = DAT.A.DevFlagLinienNeu;
            DialogZeichnungsteil.numUD_Linienart.Visible = !DAT.A.DevFlagLinienNeu;
            DialogZeichnungsteil.numUD_Linienbreite.Visible = !DAT.A.DevFlagLinienNeu;
            DialogZeichnungsteil.numUD_Linienart.Enabled = !DAT.A.DevFlagLinienNeu;
            DialogZeichnungsteil.numUD_Linienbreite.Enabled = !DAT.A.DevFlagLinienNeu;
        }

        /// <summary>
        /// Puts the name of the drawing part, as it stands in the part dialog, into the caption of
        /// the technology dialog, so both dialogs name the same part.
        /// </summary>
        internal void DialogfeldTechnologie_NameAendern()
        {
            DialogTechnologie.Text = TexteNccad.GetText("WH92") + " - " + DialogZeichnungsteil.txtZeichnungsteilName.Text;
        }

        /// <summary>
        /// Stores the part in slot 0 of the current file in the drawing: over part Objektnummer
        /// when it is above 0, else over the part loaded for editing, else (Objektnummer -1, the
        /// part just finished) as a new part of the active group on the active plane. With 0 (a
        /// value of the part changed in a dialog) only a loaded part is updated: the part being
        /// drawn keeps its values in slot 0. Returns false, storing nothing, when slot 0 holds no
        /// part. The stored part's technology is checked (TechnologiePruefen sets Definiert); the
        /// part counters are recounted by the tree (CADTreeFill).
        /// </summary>
        public bool CADObjektSave(int Objektnummer)
        {
            int FileNr = DAT.A.FileNr;
            STRUDAT.Strukturen.CAD_DATEN Teil = DAT.A.CAD_Daten[FileNr][0];
            // A body the STL tool has read in (stored with -1; the load gives it no kind) is a part
            // of kind 101, as the tree counts it.
            if (Teil.Typ == 0 && Objektnummer < 0 && btnCADSTL.Checked)
                Teil.Typ = 101;
            if (Teil.Typ == 0 || (Objektnummer == 0 && Zeichnungsteil_geladen_f_Bearbeitung <= 0))
                return false;

            int Ziel = Objektnummer > 0 ? Objektnummer : Zeichnungsteil_geladen_f_Bearbeitung;
            bool Neu = Ziel <= 0 || Ziel > DAT.A.File_Data[FileNr].CAD_Daten_Count;

            if (Undo_Save())
                btnUndo.Enabled = true;

            if (DialogZeichnungsteil.txtZeichnungsteilName.Text.Length > 0)
                Teil.TreeName = DialogZeichnungsteil.txtZeichnungsteilName.Text;
            int Modus = DAT.A.File_Data[FileNr].Betriebsmode;
            // A new part takes its technology from the editor (as a group does in
            // Aenderung_uebernehmen, where modes 4 and 5 store none); a stored part keeps its own,
            // which the editor's fields change one by one (CADObjektSave(0)).
            bool MitTechnologie = Neu && !Teil.Dokumentation && Modus != 4 && Modus != 5;
            if (MitTechnologie)
                TechnologieAusDialog(ref Teil.Technologie);

            if (Neu)
            {
                Ziel = DAT.A.File_Data[FileNr].CAD_Daten_Count + 1;
                if (Ziel >= DAT.A.CAD_Daten[FileNr].Length)
                    Array.Resize(ref DAT.A.CAD_Daten[FileNr], Ziel + 200);
                Teil.EbeneNr = DAT.A.File_Data[FileNr].ActivePlane;
                if (!Teil.Dokumentation)
                    Teil.Technologie.Group = Gruppe_aktiv;
                Teil.Visible = true;
                Teil.Technologie.TechnologieNr = Ziel;
                Teil.CAD_Linienart = CAD_Linienart;
                Teil.CAD_Linienbreite = CAD_Linienbreite;
                DAT.A.CAD_Daten[FileNr][Ziel] = Teil;
                DAT.A.File_Data[FileNr].CAD_Daten_Count = Ziel;
                // Taken after the part is stored, so the count of the group includes it.
                DAT.A.CAD_Daten[FileNr][Ziel].Technologie.InterGroupOrderNr =
                    myTreeFunk.Gruppe_AnzahlElemente(Teil.EbeneNr, Teil.Technologie.Group);
            }
            else
            {
                DAT.A.CAD_Daten[FileNr][Ziel] = Teil;
            }
            if (MitTechnologie)
            {
                // The editor's lists go in as the codes of the part's kind.
                if (Modus == 2 || Modus == 8 || (Modus == 3 && DAT.A.File_Data[FileNr].ActivePlane == 1))
                {
                    DialogTechnologie.Bearbeitung_Drehen_speichern(Ziel);
                    DialogTechnologie.Bearbeitungsrichtung_Drehen_speichern(Ziel);
                }
                else
                {
                    DialogTechnologie.Bearbeitung_speichern(Ziel);
                    DialogTechnologie.Bearbeitungsrichtung_speichern(Ziel);
                }
            }
            // The new part takes over what its group defines of the technology.
            if (Neu && !Teil.Dokumentation)
                DialogTechnologie.Technologie_Gruppe_zu_Gruppenelementen(Teil.Technologie.Group);
            // The stored part's technology is checked: only a defined one is machined (CAM).
            TechnologiePruefen(Ziel);

            Dirtflag_CAD = false;
            Flag_CAD_Changed = true;
            Flag_CAM_Changed = true;
            DAT.A.File_Data[FileNr].Saveflag = true;
            myTreeFunk.CADTreeFill(1);
            OpenGLPanel.Refresh();
            return true;
        }

        /// <summary>
        /// The technology editor's values into a part's technology, taken as a group's are in
        /// Aenderung_uebernehmen (unit, speed, tool, feeds, depth, infeed, clearances, Z offset).
        /// </summary>
        private void TechnologieAusDialog(ref STRUDAT.Strukturen.TECHNOLOGIE Technologie)
        {
            frmTechnologiedateneditor_erw D = DialogTechnologie;
            Technologie.Bearbeitungseinheit = D.IndexZuBae(D.cboBearbeitungseinheit.SelectedIndex);
            Technologie.Spindeldrehzahl = (int)myStrUtls.StringToDouble(D.txtBAE_Drehzahl.Text);
            Technologie.Werkzeugdurchmesser = myStrUtls.StringToDouble(D.txtToolDurchmesser.Text);
            Technologie.Vorschub = myStrUtls.StringToFloat(D.txtToolVorschub.Text);
            Technologie.VorschubZ = myStrUtls.StringToFloat(D.txtToolVorschubZ.Text);
            Technologie.Tiefe = myStrUtls.StringToDouble(D.txtToolTiefe.Text);
            Technologie.Zustellung = myStrUtls.StringToDouble(D.txtToolZustellung.Text);
            Technologie.SichAbstand = myStrUtls.StringToDouble(D.txtSicherheitsabstand.Text);
            Technologie.SichAbstandZ = myStrUtls.StringToDouble(D.txtSichAbstZ.Text);
            Technologie.ZNullpunktVersch = myStrUtls.StringToDouble(D.txtZNullpunktVersch.Text);
        }

        #endregion

        #region NC-Editor

        /// <summary>
        /// Abdocken true moves the NC editor with its tool bar out of the simulation panel into
        /// the NC editor window; false hides the window and puts the editor back.
        /// </summary>
        private void NCEditorAndocken(bool Abdocken)
        {
            if (Abdocken)
            {
                Splitter_NC_Editor.Parent = DialogNC_Editor;
                Splitter_NC_Editor.Dock = DockStyle.Fill;
                DialogNC_Editor.Visible = true;
            }
            else
            {
                DialogNC_Editor.Visible = false;
                Splitter_NC_Editor.Parent = expandoNC_Code;
            }
            Fensterstatus.DialogNC_Editor_Sichtbar = DialogNC_Editor.Visible;
        }

        /// <summary>
        /// Before another dialog opens: an NC editor window taken out of the simulation is put
        /// back, so that it does not stay open on top of the dialog.
        /// </summary>
        private void NCEditorAndocken_nurSim()
        {
            NCEditorPruefenAndocken();
        }

        /// <summary>
        /// The NC line that the caret left with Return, Up or Down is written in capitals
        /// (ZeileToUpper): with Return the line above the caret, with Up the line below it, with
        /// Down the line above it.
        /// </summary>
        private void NCCodeToUpper(Keys Taste)
        {
            int Aktuell = rtbSIMULATIONNCData.GetLineFromCharIndex(rtbSIMULATIONNCData.SelectionStart);
            int Verlassen = Taste == Keys.Up ? Aktuell + 1 : Aktuell - 1;
            NCZeileToUpper(Verlassen);
            LastIndexZeilennummer = Aktuell + 1;
        }

        /// <summary>
        /// After a mouse click in the NC editor the line that was edited before the click
        /// (LastIndexZeilennummer, counted from 1) is written in capitals.
        /// </summary>
        private void NCCodeToUpper_Mouse()
        {
            if (LastIndexZeilennummer > 0 && LastIndexZeilennummer != IndexZeilennummer)
                NCZeileToUpper(LastIndexZeilennummer - 1);
            LastIndexZeilennummer = IndexZeilennummer;
        }

        private void NCZeileToUpper(int Zeilenindex)
        {
            string[] Zeilen = rtbSIMULATIONNCData.Lines;
            if (Zeilenindex < 0 || Zeilenindex >= Zeilen.Length)
                return;
            string Zeile = Zeilen[Zeilenindex];
            bool GBefehl = false;
            ZeileToUpper(ref Zeile, ref GBefehl);
            if (Zeile == Zeilen[Zeilenindex])
                return;
            int Caret = rtbSIMULATIONNCData.SelectionStart;
            int Start = rtbSIMULATIONNCData.GetFirstCharIndexFromLine(Zeilenindex);
            rtbSIMULATIONNCData.Select(Start, Zeilen[Zeilenindex].Length);
            rtbSIMULATIONNCData.SelectedText = Zeile;
            // A "G01 " put before a bare axis word moves the caret on when it lies behind the line.
            if (Caret > Start)
                Caret += Zeile.Length - Zeilen[Zeilenindex].Length;
            rtbSIMULATIONNCData.Select(Caret, 0);
        }

        #endregion

        #region Speichern

        /// <summary>
        /// Saves the current file under its own path, as FileSaveAs does after its dialog: NC
        /// modes write the editor text in the OEM code page, all other modes the drawing.
        /// </summary>
        private void FileSave()
        {
            int FileNr = DAT.A.FileNr;
            string Dateiname = DAT.A.File_Data[FileNr].PathFileName;
            string ErrMsgText = String.Empty;
            int Modus = DAT.A.File_Data[FileNr].Betriebsmode;

            if (DAT.A.DemoVersion)
            {
                MessageBox.Show(TexteNccad.GetText("WH241"));
                return;
            }
            if ((Modus == 12 || Modus == 13) && DAT.A.File_Data[FileNr].STL3DprintStatus < 3)
                return;

            if (Modus == 7 || Modus == 8 || Modus == 9 || Modus == 12 || Modus == 13)
            {
                try
                {
                    System.Text.Encoding DOSEncoding = System.Text.Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.OEMCodePage);
                    myNcEditorFunkt.DatumBenutzerErgaenzen(rtbSIMULATIONNCData.Lines,
                                                           DAT.A.File_Data[FileNr].FirstFileUserInfo.FileSaveDate,
                                                           DAT.A.File_Data[FileNr].FirstFileUserInfo.UserName,
                                                           ref rtbSIMULATIONNCData);
                    File.WriteAllBytes(Dateiname, DOSEncoding.GetBytes(rtbSIMULATIONNCData.Text));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(TexteNccad.GetText(10690) + "\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else if (!MISC.FileImportExport.SaveDrawing(Dateiname, FileNr, EasyRunSTL[FileNr], ref ErrMsgText))
            {
                MessageBox.Show(TexteNccad.GetText(10690) + "\r\n" + ErrMsgText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DAT.A.File_Data[FileNr].WithToolCorrectionMemory = (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzKorrEinf_aktiv);
            DAT.A.File_Data[FileNr].WithToolChange = DAT.A.CheckWzWechsel;
            InfoDateiAnzeigen(true);
            DAT.A.File_Data[FileNr].FlagSpeichern_Neu = 0;
            DAT.A.File_Data[FileNr].Saveflag = false;
        }

        /// <summary>
        /// Takes a new path for the current file (after Save As): path and name in File_Data and
        /// the name on the file's tab.
        /// </summary>
        private void DateinameInTabpage_Anzeigen(string Dateiname)
        {
            DAT.A.File_Data[DAT.A.FileNr].PathFileName = Dateiname;
            DAT.A.File_Data[DAT.A.FileNr].FileName = Path.GetFileName(Dateiname);
            if (DAT.A.FileNr > 0 && DAT.A.FileNr <= tabctrlFiles.TabPages.Count)
                tabctrlFiles.TabPages[DAT.A.FileNr - 1].Text = DAT.A.File_Data[DAT.A.FileNr].FileName;
        }

        #endregion

        #region Simulation

        /// <summary>
        /// Entering the simulation: the simulation control panel is put on the tab of the current
        /// file, and the simulation is built again when CAD, CAM or NC data changed.
        /// </summary>
        private void SimulationEnter()
        {
            bool SimAbbrechen = false;
            if (Rendern_GUI_sperren || DAT.A.FileNr <= 0)
                return;
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode < 1)
            {
                tabctrlProzesskette.SelectedTab = tabpageSTART;
                return;
            }
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, false);
            pnlSIMULATIONSteuerung.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];
            pnlSIMULATIONSteuerung.Dock = DockStyle.Right;
            pnlSIMULATIONSteuerung.Visible = true;
            if (Flag_CAD_Changed || Flag_CAM_Changed || Flag_NC_Changed)
            {
                SimluationAktualisieren(false, ref SimAbbrechen, true);
                Flag_CAD_Changed = false;
                Flag_CAM_Changed = false;
                Flag_NC_Changed = false;
            }
            OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Opens the 3D milling simulation window (frmOPGL_Simulation) and runs the NC data of the
        /// current file through it; an open window is brought to the front instead.
        /// </summary>
        private void OPGL_Simulation_starten()
        {
            if (DAT.A.OPGLsimIsOpen && myfrmOPGL_Sim != null && !myfrmOPGL_Sim.IsDisposed)
            {
                myfrmOPGL_Sim.BringToFront();
                return;
            }
            myfrmOPGL_Sim = new frmOPGL_Simulation();
            myOPGL_Sim = new OPGL_Simulation(myfrmOPGL_Sim);
            myOPGL_Sim.OPGL_Action();
            if (DAT.A.NCCADVERSION >= 2)
                btnSIMULATION_OPGL.Enabled = !DAT.A.OPGLsimIsOpen;
        }

        #endregion

        #region Assistenten

        /// <summary>
        /// Entering the assistant tab shows the page of the assistant of the current mode:
        /// printing (12), STL milling (11) or rotary STL milling (16). The lock keeps the tab's
        /// Enter event and the explicit call after selecting the tab from doing it twice; leaving
        /// for another tab clears it.
        /// </summary>
        private void Assistent_Enter()
        {
            if (AssistentEnterGesperrt || Rendern_GUI_sperren || DAT.A.FileNr <= 0)
                return;
            AssistentEnterGesperrt = true;
            NCEditorPruefenAndocken();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, false);
            int Modus = DAT.A.File_Data[DAT.A.FileNr].Betriebsmode;
            if (Modus == (int)EBETRIEBSMODUS.BE_STL_MODUS)
                ZeigePanelDrucken(PanelDruckenCounter);
            else if (Modus == (int)EBETRIEBSMODUS.BE_QUICKNSIMPLE)
                ZeigePanelQuickNSimple(panelCounterQuickAndSimple);
            else if (Modus == (int)EBETRIEBSMODUS.BE_ROTATION_SLICER)
                ZeigePanelRotationSTL(panelCounterRotationSTL);
        }

        /// <summary>Shows page pnlCnt of the printing assistant, as ZeigePanelQuickNSimple does for its own.</summary>
        private void ZeigePanelDrucken(int pnlCnt)
        {
            btnZurueckAssistent.Enabled = true;
            btnAbbrechenAssistent.Enabled = true;
            if (0 <= pnlCnt && pnlCnt < myPanelDrucken.Length - 1)
                btnWeiterAssistent.Enabled = true;
            try
            {
                btnImSpeicherModus = false;
                btnQuickNSimpleSpeichern.Visible = false;
                SetzePanelDruckenSichtbar(myPanelDrucken[pnlCnt]);
            }
            catch (Exception ex)
            {
                MessageBox.Show("ERROR\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Sets up a new file for the STL assistants (Modus 12 printing, 11 or 16 milling): one
        /// plane with one group, as the contour and body mode does.
        /// </summary>
        private void BetriebsmodusSTLFraesen_DruckenInitialisieren(int Modus)
        {
            int FileNr = DAT.A.FileNr;
            Betriebsmodus_zuruecksetzen();
            DAT.A.File_Data[FileNr].Betriebsmode = Modus;
            DAT.A.CAD_Planes_Count[FileNr] = 1;
            Array.Resize(ref DAT.A.CAD_Planes[FileNr], DAT.A.CAD_Planes_Count[FileNr] + 1);
            DAT.A.CAD_Planes[FileNr][1].Name = TexteNccad.GetText("WH191");
            DAT.A.CAD_Planes[FileNr][1].Nr = 1;
            DAT.A.CAD_Planes[FileNr][1].PlaneOrderNr = 1;
            DAT.A.CAD_Planes[FileNr][1].Visible = true;
            DAT.A.CAD_Planes[FileNr][1].Aktiv = true;
            DAT.A.CAD_Planes[FileNr][1].AusBezRefFlag = 0;
            DAT.A.CAD_Planes[FileNr][1].CAD_Groups_Count = 1;
            if (!DAT.A.File_Data[FileNr].Initialisiert)
            {
                DAT.A.File_Data[FileNr].Initialisiert = true;
                DAT.A.CAD_Groups[FileNr][1, 1].Name = TexteNccad.GetText("WH203");
                DAT.A.CAD_Groups[FileNr][1, 1].Dokumentation = false;
                DAT.A.CAD_Groups[FileNr][1, 1].Nr = 1;
                DAT.A.CAD_Groups[FileNr][1, 1].GroupOrderNr = 1;
                DAT.A.CAD_Groups[FileNr][1, 1].Visible = true;
                DAT.A.CAD_Groups[FileNr][1, 1].Aktiv = true;
                DAT.A.CAD_Groups[FileNr][1, 1].Color.R = 1f;
                DAT.A.CAD_Groups[FileNr][1, 1].Color.G = 0.64f;
                DAT.A.CAD_Groups[FileNr][1, 1].Color.B = 0f;
                DAT.A.CAD_Groups[FileNr][1, 1].Color.A = 1f;
                DAT.A.CAD_Groups[FileNr][1, 1].EbeneNr = 1;
                Gruppentechnologie_zuruecksetzen(1, 1);
                DAT.A.CAD_Groups[FileNr][0, 1].Visible = true;
                DAT.A.CAD_Groups[FileNr][0, 1].EbeneNr = 1;
            }
        }

        /// <summary>
        /// Shows the data of the STL milling assistant in its task pane: working mode and kind of
        /// part (with the texts of the assistant's own choices), rotation, material, the tools of
        /// roughing and finishing, the stock, the machined zone (the part) and the webs on the
        /// clamping and the counter bearing side.
        /// </summary>
        private void EasyInfoAnzeigen(STRUDAT.Strukturen.EASYRUNSTL EasyRun)
        {
            lblArbeitsmodus1.Text = EasyRun.Arbeitsmodus == 1 ? rbtn4Achsen.Text : rbtn3Achsen.Text;
            lblBearbeitungsart1.Text = (EasyRun.Bearbeitungsart == 1 || EasyRun.Bearbeitungsart == 3) ? lblMaschinenbauteil.Text : lblFreiformteil.Text;
            lblRotX.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", EasyRun.RotationX);
            lblRotY.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", EasyRun.RotationY);
            lblRotZ.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", EasyRun.RotationZ);
            if (EasyRun.Material == 2)
                lblMaterial1.Text = rbtnHart.Text;
            else if (EasyRun.Material == 1)
                lblMaterial1.Text = rbtnMittel.Text;
            else
                lblMaterial1.Text = rbtnWeich.Text;
            lblWerkSchruppen.Text = EasyRun.WerkzeugNrSchruppen.ToString(CultureInfo.InvariantCulture);
            lblWerkzSchlichten.Text = EasyRun.WerkzeugNrSchlichten.ToString(CultureInfo.InvariantCulture);
            lblRohkoerperX.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", EasyRun.LaengeRohkoerper.X);
            lblRohkoerperY.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", EasyRun.LaengeRohkoerper.Y);
            lblRohkoerperZ.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", EasyRun.LaengeRohkoerper.Z);
            lblBearbeitungszoneX.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", EasyRun.LaengeSTLteil.X);
            lblBearbeitungszoneY.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", EasyRun.LaengeSTLteil.Y);
            lblBearbeitungszoneZ.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", EasyRun.LaengeSTLteil.Z);
            lblBearbeitungSpannseite1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", EasyRun.StegSizeLeft.X);
            lblBearbeitungGegenlagerseite1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", EasyRun.StegSizeRight.X);
        }

        #endregion

        #region Menue und Oberflaeche

        /// <summary>
        /// EasyRunSTL true puts the task pane of the STL milling assistant in place of the CAD
        /// task pane on the CAD tab; false puts the CAD task pane back. The unused pane goes to
        /// the storage tab.
        /// </summary>
        private void MenueIconsAnpassenEasyRunSTL(bool EasyRunSTL)
        {
            XPExplorerBar.TaskPane Zeigen = EasyRunSTL ? taskPaneEasyRunSTL : taskPaneCAD;
            XPExplorerBar.TaskPane Ablegen = EasyRunSTL ? taskPaneCAD : taskPaneEasyRunSTL;
            Ablegen.Visible = false;
            Ablegen.Parent = tabpageAblage_1;
            Zeigen.Parent = pnlCAD;
            Zeigen.Dock = DockStyle.Fill;
            Zeigen.Visible = true;
            expandoSimCAM.Visible = false;
        }

        /// <summary>The 3D simulation button is offered from edition 2 on, as it is started only there.</summary>
        private void MenueIconsAnpassenNccadVersion()
        {
            btnSIMULATION_OPGL.Visible = DAT.A.NCCADVERSION >= 2;
            if (DAT.A.NCCADVERSION >= 2)
                btnSIMULATION_OPGL.Enabled = !DAT.A.OPGLsimIsOpen;
        }

        /// <summary>
        /// Offers or withdraws the entry of licence data in the menu; it is offered when the
        /// program starts without a valid licence and does not ask for it at once.
        /// </summary>
        private void LizenzeingabeMoeglichMachen(bool Moeglich)
        {
            mnuLizenzdatenEingeben.Visible = Moeglich;
            mnuLizenzdatenEingeben.Enabled = Moeglich;
        }

        /// <summary>
        /// Docks the tool windows into the work area or releases them, the other way round from
        /// the setting in use, and keeps the new setting for the next start.
        /// </summary>
        private void FensterFangenArbeitsbereich()
        {
            DAT.A.Window_Dock = !DAT.A.Window_Dock;
            FensterFangen(DAT.A.Window_Dock);
        }

        /// <summary>
        /// After a question, deletes the user settings file; the settings go back to their
        /// defaults now (IFH.SetInitUserParams) and at the next start.
        /// </summary>
        private void SystemparameterLoeschen()
        {
            if (MessageBox.Show(TexteNccad.GetText("SystemparameterLoeschen"), Application.ProductName,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                if (File.Exists(DAT.A.UserIniFileName))
                    File.Delete(DAT.A.UserIniFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            INI_FILE_HANDLING.IFH.SetInitUserParams();
        }

        #endregion

        #region Drucken

        /// <summary>Prints the part of the drawing inside the box through the print preview (frmDrucken).</summary>
        private void Drucken(double Xmin, double Xmax, double Ymin, double Ymax)
        {
            DateiDrucken = false;
            MISC.frmDrucken Druck = new MISC.frmDrucken(Xmin, Xmax, Ymin, Ymax);
            Druck.ShowDialog(this);
            labStatus0.Text = "";
            labStatus1.Text = "";
            OpenGLPanel.Refresh();
        }

        #endregion

        #region Heizung

        /// <summary>
        /// The defaults of the two heating status words; the sources hold no values for them, so
        /// every field starts at zero (heating off, no set point).
        /// </summary>
        private static void InitHzStatusDefault()
        {
            DAT.A.HzStatusDefault1 = new DAT.A.HEIZUNGSSTATUS();
            DAT.A.HzStatusDefault2 = new DAT.A.HEIZUNGSSTATUS();
        }

        /// <summary>
        /// Builds the NTC tables of the two heating circuits (temperature by AD value, the index
        /// being the AD value). A circuit with an external NTC reads its table from
        /// HzNTCtableFileName1/2, one temperature per line; the characteristic of the built-in
        /// NTC is in no file of the sources, so such a circuit and a missing file give a table
        /// with the single entry 0, for which every AD value reads 0 degrees.
        /// </summary>
        public static void InitHzNTCtabellen()
        {
            DAT.A.HzNTC_Tabelle1 = NTCtabelleLesen(DAT.A.HzStatus1.HzNTCextern, DAT.A.HzNTCtableFileName1);
            DAT.A.HzNTC_Tabelle2 = NTCtabelleLesen(DAT.A.HzStatus2.HzNTCextern, DAT.A.HzNTCtableFileName2);
        }

        private static int[] NTCtabelleLesen(bool Extern, string Dateiname)
        {
            if (!Extern || !File.Exists(Dateiname))
                return new int[1];
            var Werte = new System.Collections.Generic.List<int>();
            foreach (string Zeile in File.ReadAllLines(Dateiname))
            {
                int Wert;
                if (int.TryParse(Zeile.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out Wert))
                    Werte.Add(Wert);
            }
            return Werte.Count > 0 ? Werte.ToArray() : new int[1];
        }

        #endregion
    
        #region Hilfefenster

        /// <summary>
        /// Shows the help window of a field of the technology editor beside the cursor: picture and
        /// text of hint BildFraesen/TextFraesen on a milling machine, BildDrehen/TextDrehen on a
        /// lathe, placed as cboBearbeitungseinheit_MouseEnter places it; the timer then shows it.
        /// </summary>
        internal void TooltipDialogAnzeigen(int BildFraesen, int TextFraesen, int BildDrehen, int TextDrehen)
        {
            if (ToolTip_Dialog_geoeffnet)
                return;
            ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(DAT.A.IsDrehBank ? BildDrehen : BildFraesen);
            ToolTipText = ResNccad.Texte.GetTextHinweisbilder(DAT.A.IsDrehBank ? TextDrehen : TextFraesen);
            ToolTip_Dialog.Left = Control.MousePosition.X + OffsetToolTip.x;
            ToolTip_Dialog.Top = Control.MousePosition.Y + OffsetToolTip.y;
            if (ToolTip_Dialog.Top > Screen.PrimaryScreen.WorkingArea.Height - ToolTip_Dialog.Height)
                ToolTip_Dialog.Top = Control.MousePosition.Y - OffsetToolTip.y - ToolTip_Dialog.Height;
            if (ToolTip_Dialog.Left > Screen.PrimaryScreen.WorkingArea.Width - ToolTip_Dialog.Width)
                ToolTip_Dialog.Left = Control.MousePosition.X - OffsetToolTip.x - ToolTip_Dialog.Width;
            tmrToolTipShow.Enabled = true;
        }

        /// <summary>
        /// Closes the help window on a click into a field and locks it until the mouse leaves the
        /// field (the MouseLeave handlers lift the lock).
        /// </summary>
        internal void DialogToolTipSchliessen()
        {
            tmrToolTipShow.Enabled = false;
            ToolTip_Dialog.Visible = false;
            ToolTip_Dialog_geoeffnet = false;
            ToolTipWindow_gesperrt = true;
        }

        #endregion
    }
}
