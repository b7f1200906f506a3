/*
 * Configures the main form's start page, menus, CAD toolbars and technology dialog from the global
 * settings in DAT.A. It also starts two CAD input functions (drawing reference point and external
 * thread), reads the reference point back from stored CAD objects, and loads an STL file for the
 * EasyRunSTL assistant. All of this works on the file selected by DAT.A.FileNr. For that file,
 * entry 0 of DAT.A.CAD_Daten is written when a drawing function starts, while stored objects are
 * searched from entry 1 up to CAD_Daten_Count. For a new STL file, CADCAMSTL_Neu must create and
 * select the file slot before STLQuickNSimpleLaden writes facets, bounds and tabs for that FileNr.
 */
using System;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using AForge.Video;
using Sprache_nccad;
using STRUDAT;
using KOSY_UTILS;
using nccad.Properties;
using System.Xml.Schema;
using DEV_UTILS;
using System.Text.RegularExpressions;
using Point = System.Drawing.Point;
using Microsoft.VisualBasic;
using MessageBox = System.Windows.Forms.MessageBox;
namespace nccad
{
    public partial class frmMaster : Form
    {
        /// <summary>
        /// Sets the visibility of start buttons, menus, expando panels and technology dialog fields
        /// from DAT.A.LeistungsVers, IndexBAE, NCCADVERSION and option flags. It then sizes the two
        /// start panels by how many buttons it made visible. The LeistungsVers 4 branch leaves the
        /// CAD buttons and DialogTechnologie untouched; every other value also configures those and
        /// picks the initial workpiece view.
        /// </summary>
        private void ProgrammoberflaecheFraesen_Einstellen()
        {
            // Count the visible buttons in expandoStartNew (Reiter0) and expandoStartOld
            // (Reiter1). Every line below that shows a start button increments the matching
            // counter, and the panel heights at the end are computed from these counters.
            int buttonStartReiter0Count = 0;
            int buttonStartReiter1Count = 0;

            // Every start button is hidden first, so only those switched on by the branches below
            // end up visible, whatever the previous configuration was.
            btnSTARTEasyRunSTL.Visible = false;
            btnSTARTRotSTL.Visible = false; //Rotations und Schwerpunktsteil
            btnSTARTNeuFraesen.Visible = false;
            btnSTARTNeuNEbeneFraesen.Visible = false;
            btnSTARTNeuDrehen.Visible = false;
            btnSTARTNeuDrehenFraesen.Visible = false;
            btnSTARTNeuNCFraesen.Visible = false;
            btnSTARTNeuNCDrehen.Visible = false;
            btnSTARTNeuZeichnung.Visible = false;
          
            btnSTARTNeuDrucken.Visible = false; //NEU  im Loader-Paket
            btnSTARTNeuCAD2D.Visible = false;
            btnSTARTOeffnenFraesen.Visible = false;
            btnSTARTOeffnenDrehen.Visible = false;
            btnSTARTOeffnenNCFraesen.Visible = false;
            btnSTARTOeffnenNCDrehen.Visible = false;
            btnSTARTOeffnenFertigeDruckdatei.Visible = false; //NEU
            btnSTARTOeffnenServicedatei.Visible = false; //NEU
            btnSTARTOeffnenLernprog.Visible = false;
            expandoStartNew.Visible = true;
            expandoRalraTianing.Visible = false;

            expandoContourAndBody.ExpandedHeight = 72;
            btnAbtasten.Visible = false;
            
             if (DAT.A.LeistungsVers == 4)
            {
                // IndexBAE 7 and 12 get the same three print-related buttons here as in the non-4
                // branch: one in the first panel and two in the second.
                if ((DAT.A.IndexBAE == 7) || (DAT.A.IndexBAE == 12))
                {
                    btnSTARTNeuDrucken.Visible = true;
                    buttonStartReiter0Count += 1;
                    btnSTARTOeffnenFertigeDruckdatei.Visible = true;
                    buttonStartReiter1Count += 1;
                    btnSTARTOeffnenServicedatei.Visible = true;
                    buttonStartReiter1Count += 1;
                }
                else
                {
                    btnSTARTNeuNCFraesen.Visible = true;
                    buttonStartReiter0Count += 1;
                    btnSTARTOeffnenNCFraesen.Visible = true;
                    buttonStartReiter1Count += 1;
                }
                // With LeistungsVers 4, the CAD parameter menu, the view menu, the special start
                // panel and the contour panel are hidden, while the CAM parameter menu stays
                // available.
                mnuRecent.Visible = true;
                mnuDateiSplitter_3.Visible = false;
                mnuAnsicht.Visible = false;
                mnuParameterCAD.Visible = false;
                mnuParameterCAM.Visible = true;
                expandoStartSpecial.Visible = false;
                expandoContourAndBody.Visible = false;
                expandoRalraTianing.Visible = false;
            }
            else
            {
                if ((DAT.A.IndexBAE == 7) || (DAT.A.IndexBAE == 12))
                {
                    btnSTARTNeuDrucken.Visible = true;
                    buttonStartReiter0Count += 1;
                    btnSTARTOeffnenFertigeDruckdatei.Visible = true;
                    buttonStartReiter1Count += 1;
                    btnSTARTOeffnenServicedatei.Visible = true;
                    buttonStartReiter1Count += 1;

                    expandoStartSpecial.Visible = false;
                    expandoStartOld.Visible = true;
                }
                else if (DAT.A.IndexBAE == 8)
                {
                    // IndexBAE 8 hides all three start panels. expandoRalraTianing is shown only
                    // when NCCADVERSION is above 2.
                    if (DAT.A.NCCADVERSION > 2)
                    {
                        expandoRalraTianing.Visible = true;
                    }
                    expandoStartNew.Visible = false;
                    expandoStartOld.Visible = false;
                    expandoStartSpecial.Visible = false;
                }
                else if (DAT.A.IndexBAE == 9)
                {
                    // IndexBAE 9 hides all four start expandos, so neither counter affects a
                    // visible panel.
                    expandoRalraTianing.Visible = false;
                    expandoStartNew.Visible = false;
                    expandoStartOld.Visible = false;
                    expandoStartSpecial.Visible = false;
                }
                else
                {
                    // Default case: three new-file buttons, plus the optional CAD2D and
                    // turning-milling buttons, go into the first panel, and two open buttons go
                    // into the second. Example: with DevFlagCAD2D set and CheckUAchse true on
                    // NCCADVERSION 3, buttonStartReiter0Count ends at 5 and
                    // buttonStartReiter1Count at 2.
                    btnSTARTNeuFraesen.Visible = true;
                    buttonStartReiter0Count += 1;
                    btnSTARTNeuNCFraesen.Visible = true;
                    buttonStartReiter0Count += 1;
                    btnSTARTNeuZeichnung.Visible = true;
                    buttonStartReiter0Count += 1;
                    if (DAT.A.DevFlagCAD2D)
                    {
                        btnSTARTNeuCAD2D.Visible = true;
                        buttonStartReiter0Count += 1;
                    }
                    btnSTARTOeffnenNCFraesen.Visible = true;
                    buttonStartReiter1Count += 1;
                    btnSTARTOeffnenFraesen.Visible = true;
                    buttonStartReiter1Count += 1;

                    // The combined turning-milling button needs the U-axis option and any
                    // NCCADVERSION other than 2.
                    if (DAT.A.CheckUAchse && DAT.A.NCCADVERSION != 2)
                    {
                        btnSTARTNeuDrehenFraesen.Visible = true;
                        buttonStartReiter0Count += 1;
                    }
                    expandoStartSpecial.Visible = true;
                    expandoStartOld.Visible = true;
                }

                // From here to the end of this else branch, the settings apply to every IndexBAE
                // value whenever LeistungsVers is not 4.
                rtbSIMULATIONNCData.Enabled = true;
                if (DAT.A.NCCADVERSION > 2)
                {
                    expandoContourAndBody.Visible = true;
                }
                else
                {
                    expandoContourAndBody.Visible = false;
                }

                mnuServiceFunktionen.Visible = DAT.A.CheckWzWechsel;
                btnCADAusspannposition.Visible = true;
                btnCADPunkt.Visible = true;
                btnCADPunkteListe.Visible = true;
                btnCADRechteck2P.Visible = true;
                btnCADKreis.Visible = true;
                btnD3DPolygon.Visible = true;
                btnUmwandlungPlatzhalter4.Visible = false;
                btnCADLangloch.Visible = true;
                btnCADGravurtext.Visible = true;
                btnCADGravurtextmaxez.Visible = true;
                btnCADGravurtextmaxmz.Visible = true;
                btnCADGewindeAussen.Visible = false;
                btnCADGewindeInnen.Visible = false;
                btnCADAbstechen.Visible = false;

                // Expanded heights are offsets from the base of 72: expandoCADStandard becomes
                // 112, expandoCADCAM 52, and expandoCADBesonderes below also 112.
                expandoCADStandard.ExpandedHeight = 72 + 40;
                expandoCADCAM.ExpandedHeight = 72 - 20;
                btnSpiegelnHoriz.Visible = true;
                btnSpiegelnHorizKopie.Visible = true;
                btnBearbeitenPlatzhalter1.Visible = false;
                expandoCADBesonderes.Visible = true;
                btnCADPadBahnGenerierung.Visible = true;
                btnCADOutlineGenerierung.Visible = true;
                btnCADGewinde.Visible = true;
                btnCADZahnradAussenverzahnt.Visible = true;
                btnCADZahnradInnenverzahnt.Visible = true;
                btnCADZahnstange.Visible = true;
                btnCADEllipse.Visible = true;
                expandoCADBesonderes.ExpandedHeight = 72 + 40;
                DialogTechnologie.gboBAE.Visible = true;
                DialogTechnologie.labToolTiefe.Text = TexteNccad.GetText(8260);
                DialogTechnologie.txtToolVorschub.Visible = true;
                DialogTechnologie.txtToolTiefe.Visible = true;
                DialogTechnologie.labTiefeTrenner.Visible = true;
                // The technology dialog group boxes get fixed top positions: the tool group at 54
                // and the machining data group at 124.
                DialogTechnologie.gboBearbeitungsdaten.Top = 124;
                DialogTechnologie.gboWerkzeug.Top = 54;

                DialogTechnologie.labToolDurchmesser.Text = TexteNccad.GetText(4023);
                Separator_14.Visible = true;
                // If any tool change or tool correction option is active, the tool is picked from
                // cboTool and the diameter text box is disabled. Otherwise the combo box is hidden
                // and the diameter is typed in directly.
                if (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzWechsel || DAT.A.CheckWzKorrEinf_aktiv)
                {
                    DialogTechnologie.cboTool.Enabled = true;
                    DialogTechnologie.cboTool.Visible = true;
                    DialogTechnologie.labDurchmesser.Visible = false;
                    DialogTechnologie.txtToolDurchmesser.Enabled = false;
                }
                else
                {
                    DialogTechnologie.cboTool.Enabled = false;
                    DialogTechnologie.cboTool.Visible = false;
                    DialogTechnologie.labDurchmesser.Visible = true;
                    DialogTechnologie.txtToolDurchmesser.Enabled = true;
                }

                // The correction context menu of the technology dialog is set up according to
                // whether tool change is active.
                DialogTechnologie.KorrekturspKontextMenue(DAT.A.CheckWzWechsel);
                DialogTechnologie.tabPageTechnoEintauchen.Visible = true;
                DialogTechnologie.txtSicherheitsabstand.Visible = true;
                DialogTechnologie.txtSichAbstZ.Visible = false;
                DialogTechnologie.lblSichAbstDrehenZ.Visible = false;
                DialogTechnologie.lblSicherAbs.Text = TexteNccad.GetText("WH379");
                DialogTechnologie.label11.Visible = false;
                DialogTechnologie.lblVersatzUnit.Visible = false;
                DialogTechnologie.lblVersatz.Visible = false;
                DialogTechnologie.txtVersatz.Visible = false;
                DialogTechnologie.txtToolVorschub.Enabled = true;
                DialogTechnologie.lblReduzierwert.Visible = false;
                DialogTechnologie.txtReduzierwert.Visible = false;
                DialogTechnologie.lblReduzierwertUnit.Visible = false;
                DialogTechnologie.lblVerweilzeit.Visible = false;
                DialogTechnologie.txtVerweilzeit.Visible = false;
                DialogTechnologie.lblVerweilzeitUnit.Visible = false;
                // CustomVersion 11 moves the dosing tab page into the technology tab control and
                // shows the pulse group. Any other value parks the page in tabctrlAblage1. A
                // control has only one parent, so this removes the page from tabctrlTechno.
                if (DAT.A.CustomVersion == 11)
                {
                    DialogTechnologie.tabpagePunktBahnDosieren.Parent = DialogTechnologie.tabctrlTechno;
                    DialogTechnologie.gbxPulsFunktion.Visible = true;
                }
                else
                {
                    DialogTechnologie.tabpagePunktBahnDosieren.Parent = tabctrlAblage1;
                }

                // Chooses the initial workpiece view. The simulation tab always shows the
                // unmachined part. Otherwise, if a file is open (FileNr above 0), NCCAD2D and
                // EasyRunSTL force the unmachined view and reset CSG_Mode_Selected, and other
                // modes follow the stored CSG_Mode_Selected. With no file open, the machined view
                // is shown.
                if (tabctrlProzesskette.SelectedTab == tabpageSIMULATION)
                {
                    AnsichtWerkstueckUnbearbeitet();
                }
                else
                {
                    if (DAT.A.FileNr > 0)
                    {
                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int)Betriebsmode.NCCAD2D)
                        {
                            AnsichtWerkstueckUnbearbeitet();
                            CSG_Mode_Selected = (int)Csg_Darstellung_Beim_Start_Mode.STANDARD_UNBEARBEITET;
                        }
                        else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int)Betriebsmode.EasyRunSTL)
                        {
                            AnsichtWerkstueckUnbearbeitet();
                            CSG_Mode_Selected = (int)Csg_Darstellung_Beim_Start_Mode.STANDARD_UNBEARBEITET;

                        }
                        else
                        {
                            // If CSG_Mode_Selected matches none of the three modes, no view method
                            // is called and the current view stays as it is.
                            if (CSG_Mode_Selected == (int)Csg_Darstellung_Beim_Start_Mode.STANDARD_UNBEARBEITET)
                                AnsichtWerkstueckUnbearbeitet();
                            if (CSG_Mode_Selected == (int)Csg_Darstellung_Beim_Start_Mode.VORBEARBEITET)
                                AnsichtWerkstueckBearbeitet();
                            if (CSG_Mode_Selected == (int)Csg_Darstellung_Beim_Start_Mode.ENDBEARBEITET)
                                AnsichtWerkstueckBearbeitetFin();
                        }
                    }
                    else
                    {
                        AnsichtWerkstueckBearbeitet();
                    }
                }

                // The helper-line button is checked before AnzeigenHilfsLinien runs, so the button
                // and the drawn helper lines agree.
                btnCADHilfslinienAnzeigen.Checked = true;
                AnzeigenHilfsLinien();
            }

            // Expanded height is 24 plus DAT.A.ExpandoHeight for each counted button. Example:
            // ExpandoHeight 30 with 3 buttons gives 24 + 90 = 114. Hidden panels are not resized
            // and keep their previous height.
            if (expandoStartNew.Visible)
            {
                expandoStartNew.ExpandedHeight = 24 + DAT.A.ExpandoHeight * buttonStartReiter0Count;
            }
            if (expandoStartOld.Visible)
            {
                expandoStartOld.ExpandedHeight = 24 + DAT.A.ExpandoHeight * buttonStartReiter1Count;
            }
        }
        /// <summary>
        /// Starts the drawing reference point function. Pending edits go through
        /// Abfrage_Bearbeitung_sichern, and earlier CAD function and selection state is cleared.
        /// Then entry 0 of the current file is typed ZEICHENBEZUGSPUNKT, flagged for documentation
        /// only and put in group 0, before the input dialogs are prepared.
        /// </summary>
        private void btnCADBezugspunkt_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            btnCADBezugspunkt.Checked = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = (int)CAD_Typ.ZEICHENBEZUGSPUNKT;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Dokumentation = true;                  // Nur fuer Zeichnungsdokumentation  
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Group = 0;
            labStatus0.Text = TexteNccad.GetText(1105);
            labStatus1.Text = TexteNccad.GetText("WH79");
            RotatePanReset();
            EingestellterFangFlagSetzen();
            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            DialogZeichnungsteil.Eingabehilfe_Bezugspunkt();
            // The previously active group is saved before Gruppe_aktiv is forced to 0 below.
            // Swapping these two steps would save 0 instead of the group to return to.
            LastGruppe_aktiv = Gruppe_aktiv;
            ObjektdatenFelderAnzeigen_zusammen((int)CAD_Typ.ZEICHENBEZUGSPUNKT);
            Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
            Gruppe_aktiv = 0;
            GruppePruefen_Anlegen();
            // The name suffix is always " 1", whereas the thread function numbers its names from a
            // counter.
            DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(1104) + " 1" ;
        }
        /// <summary>
        /// Scans stored objects 1 to CAD_Daten_Count of the current file and copies the point of
        /// the first ZEICHENBEZUGSPUNKT into ZeichBezugX/Y. If none is found, both fields keep
        /// their earlier values. LoadBezPunkt instead resets them to 0 and keeps the last match.
        /// </summary>
        private void BezugspunktAusDateiErmitteln()
        {
            for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
            {
                if ((DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)CAD_Typ.ZEICHENBEZUGSPUNKT))
                {
                    ZeichBezugX = DAT.A.CAD_Daten[DAT.A.FileNr][i].Punkt.X;
                    ZeichBezugY = DAT.A.CAD_Daten[DAT.A.FileNr][i].Punkt.Y;
                    return;
                }
            }
        }
        /// <summary>
        /// Starts the external thread function with the same reset sequence as the reference point.
        /// Entry 0 is typed GEWINDE_AUSSEN and reference point option 1 is preselected. The name
        /// suffix is Zeichnungsteile_Count.Geraden + 1, so with 4 counted the name ends in " 5".
        /// </summary>
        private void btnCADGewindeDrehenFraesen_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            DialogTechnologie.InitBAE();
            btnCADGewindeAussen.Checked = true;
            TempKonstruktionsPunkteNr = 0;
            RotatePanReset();
            EingestellterFangFlagSetzen();
            labStatus0.Text = TexteNccad.GetText("WH370");
            labStatus1.Text = TexteNccad.GetText("WH57");
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = (int)CAD_Typ.GEWINDE_AUSSEN;
            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            DialogZeichnungsteil.Eingabehilfe_GewindeAussen();
            ObjektdatenFelderAnzeigen_zusammen((int)CAD_Typ.GEWINDE_AUSSEN);
            Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
            GruppePruefen_Anlegen();
            DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true;
            int status = Zeichnungsteile_Count.Geraden + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText("WH370") + " " + status;
            DialogfeldTechnologie_NameAendern();
        }
        /// <summary>
        /// Takes the file number as a parameter instead of using DAT.A.FileNr, so it can read any
        /// loaded file. It resets to 0 first and scans all stored objects without stopping. With
        /// several reference points the last one wins; with none, the result is (0, 0).
        /// </summary>
        private void LoadBezPunkt(int FileNr)
        {
            ZeichBezugX = 0;
            ZeichBezugY = 0;
            for (int i = 1; i <= DAT.A.File_Data[FileNr].CAD_Daten_Count; i++)
            {
                if ((DAT.A.CAD_Daten[FileNr][i].Typ == (int)CAD_Typ.ZEICHENBEZUGSPUNKT))
                {
                    ZeichBezugX = DAT.A.CAD_Daten[FileNr][i].Punkt.X;
                    ZeichBezugY = DAT.A.CAD_Daten[FileNr][i].Punkt.Y;
                }
            }
        }
        private void btnSTARTEasyRunSTL_Click(object sender, EventArgs e)
        {
            STLQuickNSimpleLaden(false);
        }
        /// <summary>
        /// Loads an STL file for EasyRunSTL. With DateiErsetzen false, CADCAMSTL_Neu creates a new
        /// file slot and a tab is added. With true, the current file's STL and CAD counts are
        /// cleared and its tab is renamed. Without tool change or extended tool correction, only a
        /// message is shown and nothing is loaded.
        /// </summary>
        public void STLQuickNSimpleLaden(bool DateiErsetzen)
        {
            string[] tmpname2;
            string fileName = "";
            float x_min = 0;
            float x_max = 0;
            float y_min = 0;
            float y_max = 0;
            float z_min = 0;
            float z_max = 0;
            string Key1 = "";
            int STLFormat = 0;

            string STLFile = "";
            string tmp = "";

            int Slink_Start_Index = 0;
            // EasyRunSTL needs the tool change or extended tool correction option; with neither
            // active, the message is the only effect.
            if (!DAT.A.CheckWzWechsel && !DAT.A.CheckWzKorrErw_aktiv)
            {
                MessageBox.Show(TexteNccad.GetText("10000_1"));
            }
            else
            {
                panelCounterQuickAndSimple = 0;
                if (!DateiErsetzen)
                {
                    // If no new file could be opened, the load is aborted.
                    if (!CADCAMSTL_Neu((int) Betriebsmode.EasyRunSTL))
                    {
                        return;
                    }
                }
                ResetEingaben();
                DAT.A.File_Data[DAT.A.FileNr].QuickNSimpleprintStatus = 0;
                // With individual paths, the configured STL path is the start folder. Otherwise
                // the dialog starts in the STL subfolder of the examples folder under the public
                // milling root.
                if (DAT.A.Pfade.UseIndividualPathes)  // Drehen u. Fräsen Individuell
                {
                    OpenFileDialog.InitialDirectory = DAT.A.Pfade.pSTLpfad;
                }
                else
                {
                    OpenFileDialog.InitialDirectory = Path.Combine(DAT.A.Pfade.pPublicPathRootMilling, "2_Beispiele_Examples");
                    OpenFileDialog.InitialDirectory = Path.Combine(OpenFileDialog.InitialDirectory, "STL");
                }
                OpenFileDialog.Filter = TexteNccad.GetText(4440);
                OpenFileDialog.FileName = "noname";
                OpenFileDialog.FilterIndex = 1;
                if (OpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    STLFile = OpenFileDialog.FileName;
                    // On replace, STL_Count and CAD_Daten_Count are set to 0 so the new facets
                    // start at index 0 and older objects are no longer counted.
                    // Zeichnungsteile_Count.STL is lowered here because it is raised again after
                    // the load.
                    if (DateiErsetzen)
                    {
                        DAT.A.STL_Count[DAT.A.FileNr] = 0;
                        DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count = 0;
                        DAT.A.CAD_Daten[DAT.A.FileNr][1].Technologie.Group = 0;
                        Zeichnungsteile_Count.STL -= 1;
                        panelCounterQuickAndSimple = 0;
                        DAT.A.File_Data[DAT.A.FileNr].QuickNSimpleprintStatus = 0;
                    }
                    else
                    {
                        DialogTechnologie.InitBAE();
                    }
                    // First facet index of this load: 0 after a replace, otherwise the slot's
                    // current facet count. It bounds the facet range used by STLInfo and stored in
                    // entry 0.
                    Slink_Start_Index = DAT.A.STL_Count[DAT.A.FileNr];
                    try
                    {
                        tmp = File.ReadAllText(STLFile);
                    }
                    catch { }
                    Key1 = STLFile;
                    // The displayed file name is the last element returned when the full path is
                    // split at backslashes.
                    tmpname2 = KOSY_UTILS.StringUtils.SplitString_mitLeerzeichen(STLFile, new char[] { '\\' });
                    fileName = tmpname2[tmpname2.Length - 1];
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = (int)Betriebsmode.EasyRunSTL;
                    DAT.A.File_Data[DAT.A.FileNr].PathFileName = STLFile;
                    DAT.A.File_Data[DAT.A.FileNr].FileName = fileName;
                    // GetSTLTyp result 1 selects the ASCII loader and 2 the binary loader. Any
                    // other value loads no facets here, so STL_Count keeps its value.
                    STLFormat = CmodSTL.STL.GetSTLTyp(Key1);
                    if (STLFormat == 1)
                    {
                        CmodSTL.STL.LoadSTL_ASCII_Datei(Key1, DAT.A.FileNr);
                    }
                    else if (STLFormat == 2)
                    {
                        CmodSTL.STL.LoadSTL_Binaer_Datei(Key1, DAT.A.FileNr);
                    }
                    // Every facet of the file is made visible, including any from before
                    // Slink_Start_Index.
                    for (var i = 0; i < DAT.A.STL_Count[DAT.A.FileNr]; i++)
                    {
                        DAT.A.STL[DAT.A.FileNr][i].Visible = true;
                    }
                    // The first STLInfo call reads the bounding box of the loaded facets. The
                    // transform in entry 0 is then reset to no rotation, no offset and scale 1.
                    CmodSTL.STL.STLInfo(Slink_Start_Index, DAT.A.STL_Count[DAT.A.FileNr], ref x_min, ref x_max, ref y_min, ref y_max, ref z_min, ref z_max, DAT.A.FileNr);
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.Startindex = Slink_Start_Index;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.Endindex = DAT.A.STL_Count[DAT.A.FileNr];
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Rotieren_IST_X = 0;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Rotieren_IST_Y = 0;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Rotieren_IST_Z = 0;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Verschieben_IST_X = 0;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Verschieben_IST_Y = 0;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Verschieben_IST_Z = 0;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Skalieren_IST_X = 1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Skalieren_IST_Y = 1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Skalieren_IST_Z = 1;
                    // Shifts the part by minus its minimum corner so the box starts at the origin;
                    // for example, X from 10 to 40 becomes 0 to 30. The second STLInfo call
                    // re-reads the shifted bounds, which feed the display and
                    // Werkstueckabmessungen.
                    CmodSTL.STL.STL_Daten_Verschieben(DAT.A.CAD_Daten[DAT.A.FileNr][0].STL, -x_min, -y_min, -z_min, DAT.A.FileNr);
                    CmodSTL.STL.STLInfo(Slink_Start_Index, DAT.A.STL_Count[DAT.A.FileNr], ref x_min, ref x_max, ref y_min, ref y_max, ref z_min, ref z_max, DAT.A.FileNr);
                    STLInfoAnzeigen(Slink_Start_Index, DAT.A.STL_Count[DAT.A.FileNr], ref x_min, ref x_max, ref y_min, ref y_max, ref z_min, ref z_max, DAT.A.FileNr);
                    EasyInfoAnzeigen(EasyRunSTL[DAT.A.FileNr]);
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min = x_min;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max = x_max;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min = y_min;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max = y_max;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min = z_min;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max = z_max;
                    btnCADSTL.Checked = true;
                    Bedienpanel_CAD_CAM_Tree_anpassen(false, false, false);
                    // Resets the assistant data for this file and every roughing and finishing
                    // parameter set, AnzahlSchruppen and AnzahlSchlichten entries respectively.
                    InitEasyRunSTL(ref EasyRunSTL[DAT.A.FileNr]);
                    for (var j = 0; j < AnzahlSchruppen; j++)
                    {
                        MWFunktionen.MWInitSchruppen(ref MWSchruppen[j]);
                    }

                    for (var j = 0; j < AnzahlSchlichten; j++)
                    {
                        MWFunktionen.MWInitSchlichtenParallel(ref MWSchlichten[j], j);
                    }

                    Gruppennamen_anzeigen();
                    GruppePruefen_Anlegen();
                    // Pairs with the decrement in the replace branch, so a replaced file is
                    // counted once.
                    Zeichnungsteile_Count.STL += 1;
                    CADObjektSave(-1); //  Gruppenzuordnungsdatei erstellen
                    btnCADSTL.Checked = false;
                    expandoCADSTL.Visible = false;
                    AnsichtWerkstueckUnbearbeitet();
                    CADFunktionenZuruecksetzen();
                    SelektierteObjekte_zuruecksetzen();
                    DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
                    // Only a new file needs the OpenGL panel initialised and a tab created. A
                    // replace renames the existing tab at FileNr - 1, because tab pages are
                    // indexed from 0 while file numbers start at 1.
                    if (!DateiErsetzen)
                    {
                        OpenGLPanel_Load();                     //--Display-Initialisieren!
                        OpenGLPanelResize();                    //--Position und Größe neu errechnen!
                        tabctrlFiles.TabPages.Add(fileName);    //--ein neuem TabReiter erstellen
                    }
                    else
                    {
                        tabctrlFiles.TabPages[DAT.A.FileNr - 1].Text = DAT.A.File_Data[DAT.A.FileNr].FileName;
                    }
                    tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
                    // The single OpenGL panel is moved into the current file's tab page and fills
                    // it.
                    OpenGLPanel.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];
                    OpenGLPanel.Dock = DockStyle.Fill;
                    DAT.A.File_Data[DAT.A.FileNr].FlagSpeichern_Neu = 1;
                    DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                    DAT.A.File_Data[DAT.A.FileNr].NEbene = false;
                    btnISOView.Checked = true;
                    ISOView();
                    OpenGLPanel.Refresh();
                    myTreeFunk.CADTreeFill(1); //1 Setzt den Zeichenfläche aktiv
                    // QuickNSimpleprintStatus is held at 0 during loading and set to 1 once
                    // loading succeeds. BetriebsmodusEasyRunSTL_umstellen shows the CAD tab only
                    // at status 6.
                    DAT.A.File_Data[DAT.A.FileNr].QuickNSimpleprintStatus = 1;
                    panelCounterQuickAndSimple = 0;
                    btnWeiterAssistent.Enabled = true;
                    btnZurueckAssistent.Enabled = true;
                    Load_AssistenEasyRunSTL();
                    SetzeVorgabewerte();
                    BerechneRohkoerperSetzeAnzeige();
                }
                else
                {
                    // A cancelled dialog is passed to STLLadenAbgebrochen together with the
                    // replace flag.
                    STLLadenAbgebrochen(DateiErsetzen);
                }
            }
        }
        /// <summary>
        /// Writes the six bounds with three decimals in invariant culture, so the decimal separator
        /// is always a point. It also stores the extents (max - min) for DAT.A.FileNr in
        /// EasyRunSTL. Example: Z from 0 to 12.5 shows "12.500" as the length.
        /// </summary>
        public void STLInfoAnzeigen(int STL_Startindex, int Endindex, ref float X_min, ref float X_max, ref float Y_min, ref float Y_max, ref float Z_min, ref float Z_max, int FileNr)
        {
            double lX;
            double lY;
            double lZ;
            lblXMin.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", X_min);
            lblYMin.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", Y_min);
            lblZMin.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", Z_min);
            lblXMax.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", X_max);
            lblYMax.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", Y_max);
            lblZMax.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", Z_max);
            lX = X_max - X_min;
            lY = Y_max - Y_min;
            lZ = Z_max - Z_min;
            EasyRunSTL[DAT.A.FileNr].LaengeSTLteil.X = lX;
            EasyRunSTL[DAT.A.FileNr].LaengeSTLteil.Y = lY;
            EasyRunSTL[DAT.A.FileNr].LaengeSTLteil.Z = lZ;
            lblXLaenge.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", lX);
            lblYLaenge.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", lY);
            lblZLaenge.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", lZ);
        }
        /// <summary>
        /// Opens a new file slot only when PruefeDateiAnzahl_SchliesseLetzteDatei returns true;
        /// otherwise it returns false and nothing changes. The view and the active NC file of the
        /// outgoing file are saved first, then FileNrCount is incremented and the new number
        /// becomes current.
        /// </summary>
        public bool CADCAMSTL_Neu(int Modus)
        {
            if (PruefeDateiAnzahl_SchliesseLetzteDatei())
            {
                OPGL_Ansicht_speichern();
                DurchsuchteZTeile = 0;
                DurchsuchtePunkte = 0;
                Abfrage_Bearbeitung_sichern();
                Sichere_aktive_NC_Datei(DAT.A.FileNr);
                BemassMasstabInitialisieren();

                // These two lines must follow the saving steps above, because afterwards
                // DAT.A.FileNr refers to the new, empty slot.
                DAT.A.FileNrCount += 1;
                DAT.A.FileNr = DAT.A.FileNrCount;
                DAT.A.File_Data[DAT.A.FileNr].Initialisiert = false;

                // Rendering of the GUI is blocked while the operating mode and default technology
                // are set up, and released afterwards.
                Rendern_GUI_sperren = true;
                DAT.A.File_Data[DAT.A.FileNr].ActivePlane = 1;
                Gruppe_aktiv = 1;
                RasterFangLinealInitialisieren();
                BetriebsmodusSTLFraesen_DruckenInitialisieren(Modus);
                Betriebsmodusumgebung_umstellen(DAT.A.FileNr, true);
                VorbelegungDefaultTechno();
                Rendern_GUI_sperren = false;
                Flag_NC_Changed = false;
                Flag_CAD_Changed = false;
                Flag_CAM_Changed = false;
                DAT.A.NC_Daten_Zaehler = 0;
                OPGL_Panel_Anzeigeflaeche_setzen(false);
                DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor = 1;
                OPGL_Ansicht_zuruecksetzen();
                tabctrlProzesskette.SelectedTab = tabpageAssistent;
                tabpageAssistent.Show();
                Assistent_Enter();
                // -1 in the plane, group and marked-object fields means nothing is selected in the
                // new file.
                DAT.A.CAD_Plane_Select = -1;
                DAT.A.CAD_Group_Select = -1;
                DAT.A.Marked_Objects[1] = -1;
                Marked_Objects_Count = -1;
                ZTeilGruppeEbene_Zuruecksetzen();
                Gruppe_aktiv = 1;
                AnsichtWerkstueckUnbearbeitet();
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Adapts the UI to EasyRunSTL: the 2D view is hidden and the 3D view forced. The chuck
        /// menu is shown only when at least one rotary axis (A, B or C) is present.
        /// </summary>
        private void BetriebsmodusEasyRunSTL_umstellen(bool RegisterkartenSetzen)
        {
            MenueIconsAnpassenEasyRunSTL(true);
            // Zeichenfunktionen Abmachen
            btnView2D.Visible = false;
            btnView3D.Visible = true;
            sbtnWerkstueckansicht.Visible = false;   //Die Wertstueckansichten werde noch nicht unterstüzt
            GrafikEinblenden(false);
            Separator_15.Visible = true;
            if ((DAT.A.Maschine.Drehachsen.A_vorhanden == true) || (DAT.A.Maschine.Drehachsen.B_vorhanden == true) || (DAT.A.Maschine.Drehachsen.C_vorhanden == true))
                mnuAnsichtDrehfutter.Visible = true;
            else
                mnuAnsichtDrehfutter.Visible = false;
            mnuTrenner1.Visible = false;
            mnuParameterBearbeitungseinheiten.Visible = true;

            mnuParameterMaschineBesonderes.Visible = false;
            btnSIMULATION_OPGL.Visible = true;

            View3D();


            if (DAT.A.DemoVersion) rtbSIMULATIONNCData.Enabled = false;
            // All four pages are first parked in tabctrlAblage, which removes them from the
            // process chain, then re-added in the order shown. The CAD tab returns only at
            // QuickNSimpleprintStatus 6. The output tab is left out only when OEMmajNccad is 9 and
            // LeistungsVers is 5.
            if (RegisterkartenSetzen)
            {
                SuspendLayout();
                tabpageContinue.Parent = tabctrlAblage;             //Register zuordnen
                tabpageCAD.Parent = tabctrlAblage;                  //Register zuordnen
                tabpageSIMULATION.Parent = tabctrlAblage;           //Register zuordnen
                tabpageAUSGABE.Parent = tabctrlAblage;              //Register zuordnen

                tabpageAssistent.Parent = tabctrlProzesskette;
                if (DAT.A.File_Data[DAT.A.FileNr].QuickNSimpleprintStatus == 6)
                {
                    tabpageCAD.Parent = tabctrlProzesskette;        //Register zuordnen
                }
                tabpageSIMULATION.Parent = tabctrlProzesskette;     //Register zuordnen
                if ((DAT.A.OEMmajNccad != 9) || (DAT.A.LeistungsVers != 5))
                    tabpageAUSGABE.Parent = tabctrlProzesskette;    //Register zuordnen
                
                ResumeLayout();
            }
            // Image indices refer to imlProzesskette, which is assigned first so that the indices
            // resolve against it.
            tabctrlProzesskette.ImageList = imlProzesskette;
            tabpageSTART.ImageIndex = 0;
            tabpageAssistent.ImageIndex = 19;
            tabpageCAD.ImageIndex = 1;
            tabpageSIMULATION.ImageIndex = 3;
            tabpageAUSGABE.ImageIndex = 4;
            btnProzessCAD.Text = TexteNccad.GetText(8047);
            tabpageAssistent.ToolTipText = TexteNccad.GetText(10140);
            tabpageCAD.ToolTipText = TexteNccad.GetText(10162);
            tabpageSIMULATION.ToolTipText = TexteNccad.GetText("10163");
            DialogTechnologie.lblZNullpunktVersch.Text = TexteNccad.GetText("WH481");

        }
    }
}
