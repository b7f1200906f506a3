/*
 * Drives the 3D-print wizard. It loads an STL file into a new or the current file slot, centres
 * the model in X/Y and moves its lowest point to Z=0. It then stores the model's bounds as the
 * workpiece dimensions and steps through the wizard panels; the last step converts the model and
 * imports the resulting print file. Forward and back handlers branch on the slot's Betriebsmode,
 * and each mode has its own panel array and counter field. Stepping back to panel 0 reloads the
 * model into the same slot. All model and file state lives in A, indexed by A.FileNr.
 */
using AForge.Video.DirectShow;
using CmodSTL;
using DAT;
using DEV_UTILS;
using KOSY_MOVE;
using KOSY_UTILS;
using MISC;
using Microsoft.VisualBasic;
using DRATAVAN;
using ResNccad;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static KOSY_UTILS.StringUtils;
using STRUDAT.Strukturen;

namespace nccad
{
    public partial class frmMaster : System.Windows.Forms.Form
    {
/// <summary>
/// Hides every panel of the three wizard arrays and returns each to the storage tab page with the
/// same index, so each tab page array must be at least as long as its panel array. Only then is the
/// requested panel moved into gbxAssistent. As a result, the group box shows exactly that one
/// panel.
/// </summary>
private void SetzePanelDruckenSichtbar(System.Windows.Forms.Panel panel)
{
    // setze alle Panels unsichtbar
    for (int i = 0; i < myPanelDrucken.Length; i++)
    {
        myPanelDrucken[i].Visible = false;
        myPanelDrucken[i].Parent = myTabpagesDrucken[i];
    }
    for (int i = 0; i < myPanelQuickNSimple.Length; i++)
    {
        myPanelQuickNSimple[i].Visible = false;
        myPanelQuickNSimple[i].Parent = myTabpagesQuickNSimple[i];
    }
    for (int i = 0; i < myPanelRotationSTL.Length; i++)
    {
        myPanelRotationSTL[i].Visible = false;
        myPanelRotationSTL[i].Parent = myTabpagesRotationSTL[i];
    }
    // zeige gewünschtes Panel in PanelAssistentGruppe
    panel.Parent = gbxAssistent;
    panel.Location = new System.Drawing.Point(5, 15);
    panel.Visible = true;

    // Reloads the four assistant RTF texts and the config tooltips each time a panel is shown,
    // then hides the storage tab control.
    rtbDruckvorbereitung.Rtf = ResNccad.Texte.GetTextAssistent(1);
    rtbIniSTL1.Rtf = ResNccad.Texte.GetTextAssistent(2);
    rtbIniSTL2.Rtf = ResNccad.Texte.GetTextAssistent(3);
    rtbKonvertierung.Rtf = ResNccad.Texte.GetTextAssistent(4);
    SetzeAlleNotesAlsToolTipText();
    tabctrlAblageDrucken.Visible = false;
}

/// <summary>
/// Starts drawing an external gear: clears pending edits, the active CAD function and the
/// selection, then opens the gear input helper.
/// </summary>
private void btnCADZahnradAussenverzahnt_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
{
    Abfrage_Bearbeitung_sichern();
    CADFunktionenZuruecksetzen();
    SelektierteObjekte_zuruecksetzen();
    // The gear type is set before the input helper is opened.
    A.Zahn.Typ = 0;
    labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1293);
    labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3171);
    btnCADZahnradAussenverzahnt.Checked = true;
    EingestellterFangFlagSetzen();
    // The tree panel is adjusted twice, before and after the input fields are shown, with a
    // different first argument each time.
    Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
    ObjektIOausblenden();
    DialogZeichnungsteil.Eingabehilfe_Zahnrad();
    BearbeitungsFelderAnzeigen();
    Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
    GruppePruefen_Anlegen();
    labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1293);
    // The second status line moves from text 3171 to text 3161 once the input fields are shown.
    labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3161);
    OpenGLPanel.Refresh();
}

/// <summary>
/// Starts a fresh print job, so the model goes into a new file slot rather than replacing the
/// current one.
/// </summary>
private void btnStartNeuDrucken_Click(object sender, System.EventArgs e)
{
    STLDruckenLaden(false);
}

/// <summary>
/// Loads an STL model for printing. DateiErsetzen false asks Drucken_Neu for a new slot; true
/// reuses A.FileNr and clears its STL and CAD data, which happens when the wizard steps back to
/// panel 0. After loading, the model is normalised and registered as a CAD object, the file tab is
/// created or renamed, and the slicer data is primed.
/// </summary>
private void STLDruckenLaden(bool DateiErsetzen)
{
    // Parametereinstellung drucken
    string[] myStrings;
    float myX_min = 0f;
    float myX_max = 0f;
    float myY_min = 0f;
    float myY_max = 0f;
    float myZ_min = 0f;
    float myZ_max = 0f;
    string s = "";
    int STLTyp = 0;
    string STL_Dateiname_voll = "";
    string NCCode = "";
    int sStLStartindex = 0;
    // Restarts the wizard at the first panel.
    PanelDruckenCounter = 0;
    // wenn Datei nicht ersetzt wird, muss eine neue angelegt werden
    if (!DateiErsetzen)
    {
        // A false result means no new slot was created, so nothing is changed and the file dialog
        // never opens.
        bool n = Drucken_Neu();
        if (!n)    // wir rufen den normalen Dialog [Neu] auf - im Falle der Rückantwort "false" -
            return;    // brechen wir die Aktion ab
    }

    // The dialog opens in the examples STL folder below the printing root.
    OpenFileDialog.InitialDirectory = Path.Combine(A.Pfade.pPublicPathRootPrinting, "2_Beispiele_Examples");
    OpenFileDialog.InitialDirectory = Path.Combine(OpenFileDialog.InitialDirectory, "STL");
    OpenFileDialog.Filter = Sprache_nccad.TexteNccad.GetText(4440);
    OpenFileDialog.FileName = "noname";
    OpenFileDialog.FilterIndex = 1;
    if (OpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
    {
        STL_Dateiname_voll = OpenFileDialog.FileName;  // vollständiger Pfadname der STL-Datei 

        if (DateiErsetzen)
        { 
            // On replace, the slot's STL and CAD counts go to zero and the STL part count drops by
            // one. The increment further down therefore leaves that count unchanged overall.
            A.STL_Count[A.FileNr] = 0;
            A.File_Data[A.FileNr].CAD_Daten_Count = 0;
            A.CAD_Daten[A.FileNr][1].Technologie.Group = 0;
            Zeichnungsteile_Count.STL--;
            PanelDruckenCounter = 0;
        }
        else
            DialogTechnologie.InitBAE();

        A.File_Data[A.FileNr].STL3DprintStatus = 0;
        // First STL index of this model. On replace it is 0 because the count was just cleared.
        sStLStartindex = A.STL_Count[A.FileNr]; // STL Zählerstand zum aktuellen File
        try
        {
            NCCode = System.IO.File.ReadAllText(STL_Dateiname_voll);
        }
        catch
        {
            // nichts
        }
        STL_Dateiname_voll = OpenFileDialog.FileName;

        string z;
        string s1;
        // Keeps the last backslash-separated segment as the display name, e.g.
        // "D:\\prints\\teil.stl" gives "teil.stl".
        z = OpenFileDialog.FileName; myStrings = KOSY_UTILS.StringUtils.SplitString_mitLeerzeichen(z, new char[] { '\\' }); s1 = myStrings[myStrings.Length - 1]; s = s1;

        // setze Rendermode auf STL Daten
        A.File_Data[A.FileNr].Betriebsmode = (int)EBETRIEBSMODUS.BE_STL_MODUS;
        // Zuweisung des Pfades/Dateinamen
        A.File_Data[A.FileNr].PathFileName = STL_Dateiname_voll;
        A.File_Data[A.FileNr].FileName = s;
        // Prüfung ob ASCII (Pfadname) oder BINÄR (einlesen, Dateigröße)
        STLTyp = CmodSTL.STL.GetSTLTyp(STL_Dateiname_voll);
        // einlesen der Daten
        if (STLTyp == 1)  // STL-Datei ist als Datentyp ASCII
        {
            CmodSTL.STL.LoadSTL_ASCII_Datei(STL_Dateiname_voll, A.FileNr);
        }
        else if (STLTyp == 2) // STL-Datei ist binär
        {
            CmodSTL.STL.LoadSTL_Binaer_Datei(STL_Dateiname_voll, A.FileNr);
        }
            // Starts at 0, not at sStLStartindex, so every facet in the slot is made visible.
            for (int i = 0; i < A.STL_Count[A.FileNr]; i++)
            {
                A.STL[A.FileNr][i].Visible = true;
            }
        // Maße aktuelle STLDatei
        CmodSTL.STL.STLInfo(sStLStartindex, A.STL_Count[A.FileNr], ref myX_min, ref myX_max, ref myY_min, ref myY_max, ref myZ_min, ref myZ_max, A.FileNr);

        // Index 0 of CAD_Daten holds the range and the reset transform of the loaded model, and
        // STL_Daten_Verschieben works on that range. The info display below reads the same
        // range.
        A.CAD_Daten[A.FileNr][0].STL.Startindex = sStLStartindex;
        A.CAD_Daten[A.FileNr][0].STL.Endindex = A.STL_Count[A.FileNr];
        // Resets rotation and shift to 0 and scale to 1. Any later transform therefore starts from
        // the model as loaded and normalised.
        A.CAD_Daten[A.FileNr][0].STL.STL_Rotieren_IST_X = 0;
        A.CAD_Daten[A.FileNr][0].STL.STL_Rotieren_IST_Y = 0;
        A.CAD_Daten[A.FileNr][0].STL.STL_Rotieren_IST_Z = 0;
        A.CAD_Daten[A.FileNr][0].STL.STL_Verschieben_IST_X = 0;
        A.CAD_Daten[A.FileNr][0].STL.STL_Verschieben_IST_Y = 0;
        A.CAD_Daten[A.FileNr][0].STL.STL_Verschieben_IST_Z = 0;
        A.CAD_Daten[A.FileNr][0].STL.STL_Skalieren_IST_X = 1; ;
        A.CAD_Daten[A.FileNr][0].STL.STL_Skalieren_IST_Y = 1;
        A.CAD_Daten[A.FileNr][0].STL.STL_Skalieren_IST_Z = 1;

        // Centres X and Y on 0 and lifts the lowest point to Z=0. Example: X -10..30 and Z 5..25
        // give shifts of -10 and -5, so the model ends at X -20..20 and Z 0..20.
        CmodSTL.STL.STL_Daten_Verschieben(A.CAD_Daten[A.FileNr][0].STL, -((myX_min + myX_max) / 2), -((myY_min + myY_max) / 2), (-(myZ_min)), A.FileNr);

        // Maße aktuelle STLDatei nach dem verschieben
        CmodSTL.STL.STLInfo(sStLStartindex, A.STL_Count[A.FileNr], ref myX_min, ref myX_max, ref myY_min, ref myY_max, ref myZ_min, ref myZ_max, A.FileNr);
        STLInfoAnzeigenPrint(A.CAD_Daten[A.FileNr][0].STL.Startindex, A.CAD_Daten[A.FileNr][0].STL.Endindex, ref myX_min, ref myX_max, ref myY_min, ref myY_max, ref myZ_min, ref myZ_max, A.FileNr);
        A.Werkstueckabmessungen[A.FileNr].X_min = myX_min;
        A.Werkstueckabmessungen[A.FileNr].X_max = myX_max;
        A.Werkstueckabmessungen[A.FileNr].Y_min = myY_min;
        A.Werkstueckabmessungen[A.FileNr].Y_max = myY_max;
        A.Werkstueckabmessungen[A.FileNr].Z_min = myZ_min;
        A.Werkstueckabmessungen[A.FileNr].Z_max = myZ_max;
        // The same dimensions also become the default workpiece dimensions.
        A.Werkstueckabmessungen_Vorgabe = A.Werkstueckabmessungen[A.FileNr];


        // The STL button stays checked only while the group check and the object save run, and is
        // cleared right after.
        btnCADSTL.Checked = true;
        Bedienpanel_CAD_CAM_Tree_anpassen(false, false, false);
        Gruppennamen_anzeigen();
        GruppePruefen_Anlegen();
        // Pairs with the decrement in the replace branch.
        Zeichnungsteile_Count.STL++;
        CADObjektSave(-1);
        btnCADSTL.Checked = false;
        expandoCADSTL.Visible = false;
        AnsichtWerkstueckUnbearbeitet();
        CADFunktionenZuruecksetzen();
        SelektierteObjekte_zuruecksetzen();
        DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();

        // neuladen, Zeichnen
        if (!DateiErsetzen)
        {
            // Only a new slot loads and resizes the OpenGL panel. A replace reuses it as it is.
            OpenGLPanel_Load();
            OpenGLPanelResize();
        }
        // TabPage hinzufügen
        if (!DateiErsetzen)
            tabctrlFiles.TabPages.Add(s);
        else
            tabctrlFiles.TabPages[A.FileNr - 1].Text = A.File_Data[A.FileNr].FileName;
        tabctrlFiles.SelectedIndex = A.FileNr - 1;
        // Moves the OpenGL view into the tab of the current file.
        OpenGLPanel.Parent = tabctrlFiles.TabPages[A.FileNr - 1];
        OpenGLPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        A.File_Data[A.FileNr].FlagSpeichern_Neu = 1;
        A.File_Data[A.FileNr].Saveflag = true;
        A.File_Data[A.FileNr].NEbene = false;
        OpenGLPanel.Refresh();
        myTreeFunk.CADTreeFill(1);

        // STL für den 3Dprinteraufruf vorbereiten
        A.File_Data[A.FileNr].STL3DprintStatus = 1;
        A.ArbSTL3Dslice = A.InitSTL3Dslice;
        A.ArbSTL3Dslice.STLpfad = A.File_Data[A.FileNr].PathFileName;
        A.File_Data[A.FileNr].STL3DprintSTLfilename = A.File_Data[A.FileNr].PathFileName;

        if (DateiErsetzen)
            mySTL3DPF.SetzeConfigPfadLastIndex(A.lastCONFIGpfadAktiv);
        else
            SetzeConfiguration(1, true);
    }
    else
    {
        // A cancelled dialog is handed on with the same flag.
        STLLadenAbgebrochen(DateiErsetzen);
    }

}

/// <summary>
/// Opens a new file slot for printing if PruefeDateiAnzahl_SchliesseLetzteDatei allows it. The
/// current view and NC file are saved first, then A.FileNrCount is raised and becomes A.FileNr. The
/// new slot is set up for STL mode, change flags and selection are cleared, and the assistant tab
/// is shown. Returns false without changing anything when the check fails.
/// </summary>
private bool Drucken_Neu()
{
    if (PruefeDateiAnzahl_SchliesseLetzteDatei())
    {
        OPGL_Ansicht_speichern();
        DurchsuchteZTeile = 0;
        DurchsuchtePunkte = 0;
        Abfrage_Bearbeitung_sichern();
        // Aktuelle NC-Datei sichern
        Sichere_aktive_NC_Datei(A.FileNr);
        A.FileNrCount++;
        A.FileNr = A.FileNrCount;
        A.File_Data[A.FileNr].Initialisiert = false;
        // GUI rendering is blocked while grid, dimensioning and operating mode are set up, and
        // released afterwards.
        Rendern_GUI_sperren = true;
        A.File_Data[A.FileNr].ActivePlane = 1;
        Gruppe_aktiv = 1;
        RasterFangLinealInitialisieren();
        BemassMasstabInitialisieren();
        BetriebsmodusSTLFraesen_DruckenInitialisieren((int)EBETRIEBSMODUS.BE_STL_MODUS);
        Betriebsmodusumgebung_umstellen(A.FileNr, true);
        VorbelegungDefaultTechno();
        Rendern_GUI_sperren = false;

        // Programm-Defaults vorbelegen
        Flag_NC_Changed = false;
        Flag_CAD_Changed = false;
        Flag_CAM_Changed = false;
        A.NC_Daten_Zaehler = 0;

        OPGL_Panel_Anzeigeflaeche_setzen(false);
        A.File_Data[A.FileNr].Viewing.Scalefactor = 1; // Zoomfaktor auf Grundeinstellung setzen
        OPGL_Ansicht_zuruecksetzen();
        tabctrlProzesskette.SelectedTab = tabpageAssistent;
        tabpageAssistent.Show();
        Assistent_Enter();
        // -1 marks that no plane, group or object is selected.
        A.CAD_Plane_Select = -1;
        A.CAD_Group_Select = -1;
        A.Marked_Objects[1] = -1;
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
/// Adjusts menus, views and tabs for NC 3D printing. The chuck menu appears only if at least one
/// rotary axis A, B or C exists. With RegisterkartenSetzen, tabs are first moved to the storage
/// control and then re-added in order: Assistent, SIMULATION, and AUSGABE unless both OEMmajNccad
/// is 9 and LeistungsVers is 5. This re-adding sets their order in the process bar. Continue and
/// CAD stay in storage.
/// </summary>
private void BetriebsmodusSTLNC_3Dprint_umstellen(bool RegisterkartenSetzen)
{
    MenueIconsAnpassenNC_3Dprint();
    btnView2D.Visible = false;
    btnView3D.Visible = true;
    sbtnWerkstueckansicht.Visible = false;
    GrafikEinblenden(false);
    Separator_15.Visible = true;
    // Drehfuttter anzeigen/ausblenden - ist in MENU > Ansicht > Drehfutter integriert
    if (A.Maschine.Drehachsen.A_vorhanden || A.Maschine.Drehachsen.B_vorhanden || A.Maschine.Drehachsen.C_vorhanden)
        mnuAnsichtDrehfutter.Visible = true;
    else
        mnuAnsichtDrehfutter.Visible = false;

    mnuTrenner1.Visible = false;
    mnuParameterBearbeitungseinheiten.Visible = true;
    mnuParameterMaschineBesonderes.Visible = false;
    btnSIMULATION_OPGL.Visible = false;
    View3D();
    rtbSIMULATIONNCData.Enabled = true;

    if (RegisterkartenSetzen)
    {
        SuspendLayout();
        tabpageContinue.Parent = tabctrlAblage;
        tabpageCAD.Parent = tabctrlAblage;
        tabpageSIMULATION.Parent = tabctrlAblage;
        tabpageAUSGABE.Parent = tabctrlAblage;
        tabpageAssistent.Parent = tabctrlProzesskette;
        tabpageSIMULATION.Parent = tabctrlProzesskette;
        if (A.OEMmajNccad != 9 || A.LeistungsVers != 5) tabpageAUSGABE.Parent = tabctrlProzesskette;
        ResumeLayout();
    }
    // Icon indexes refer to the large process-chain image list.
    tabctrlProzesskette.ImageList = imlProzessketteGross;
    tabpageSTART.ImageIndex = 15;
    tabpageAssistent.ImageIndex = 16;
    tabpageSIMULATION.ImageIndex = 14;
    tabpageAUSGABE.ImageIndex = 13;
    btnAssistent.Text = Sprache_nccad.TexteNccad.GetText(10139);
    tabpageSIMULATION.ToolTipText = Sprache_nccad.TexteNccad.GetText("10164");
    
    
}

/// <summary>
/// Hides the CAD and EasyRun panes, moves them to storage, and gives the simulation buttons a size
/// of 50x28.
/// </summary>
private void MenueIconsAnpassenNC_3Dprint()
{
    // Menüleiste anpassen
    taskPaneCAD.Visible = false;
    taskPaneEasyRunSTL.Visible = false;
    expandoSimCAM.Visible = false;
    // The 248x600 size is applied while undocked, and the control is then docked left.
    tabctrlProzesskette.Dock = DockStyle.None;
    tabctrlProzesskette.Size = new System.Drawing.Size(248, 600);
    tabctrlProzesskette.Dock = DockStyle.Left;
    taskPaneCAD.Parent = tabpageAblage_1;
    taskPaneEasyRunSTL.Parent = tabpageAblage_1;
    btnSIMULATION_Aktualisieren.Size = new System.Drawing.Size(50, 28);
    btnSIMULATION_Run.Size = new System.Drawing.Size(50, 28);
    btnSIMULATION_Stop.Size = new System.Drawing.Size(50, 28);
    btnSIMULATION_OPGL.Size = new System.Drawing.Size(50, 28);


}

private void btnWeiterAssistent_Click(object sender, System.EventArgs e) {
    WeiterAssistentClick();
}

/// <summary>
/// Advances the wizard of the current mode by one panel. Each mode keeps its own counter, which
/// never passes the last index of its array. The final-step action runs whenever the counter is at
/// the last index, including when it was already there before the call. Example: with four STL
/// panels the counter goes 0→1→2→3, and at 3 Weiter is disabled and conversion starts.
/// </summary>
private void WeiterAssistentClick() {
    if (A.File_Data[A.FileNr].Betriebsmode == (int)EBETRIEBSMODUS.BE_STL_MODUS)
    {
        if (PanelDruckenCounter < myPanelDrucken.Length - 1)
        {
            PanelDruckenCounter++;
            if (PanelDruckenCounter == myPanelDrucken.Length - 1)
            {
                btnWeiterAssistent.Enabled = false;

            }
            ZeigePanelDrucken(PanelDruckenCounter);
        }
        // falls es der letzte Schritt im Assi war
        if (PanelDruckenCounter == myPanelDrucken.Length - 1)
        {
            // Konvertierung
            labStatus0.Text = Sprache_nccad.TexteNccad.GetText(10106);
            labStatus1.Text = Sprache_nccad.TexteNccad.GetText(10107);
            // Messagebox für den Konvertierungszeitraum mit Zeitbalken
            Fortschritt = new MISC.frmFortschrittsAnzeige(Sprache_nccad.TexteNccad.GetText(10082), Sprache_nccad.TexteNccad.GetText("HHS130506_13"), Sprache_nccad.TexteNccad.GetText(10085));
            Fortschritt.SetzeTexte("10082", "HHS130506_13", "10085");
            Fortschritt.Show();
            mySTL3DPF.Konvertiere();
            Fortschritt.prbFortschritt.MarqueeAnimationSpeed = 0;
            Fortschritt.Close();

            // An empty PrintDatei skips the import. Otherwise the import handler gets placeholder
            // sender and event arguments.
            if (A.PrintDatei.Length > 0)
            {
                object eventSender = new object();
                System.EventArgs eventArgs = new System.EventArgs();
                PncImportImAssistent(eventSender, eventArgs, A.PrintDatei);
            }
        }
    }
    else if (A.File_Data[A.FileNr].Betriebsmode == (int)EBETRIEBSMODUS.BE_QUICKNSIMPLE)
    {
        // In QuickNSimple mode, reaching the last panel enables the save button instead of
        // disabling Weiter.
        if (panelCounterQuickAndSimple < myPanelQuickNSimple.Length - 1)
        {
            panelCounterQuickAndSimple++;
            if (panelCounterQuickAndSimple == myPanelQuickNSimple.Length - 1)
            {
                btnQuickNSimpleSpeichern.Enabled = true;
            }

            ZeigePanelQuickNSimple(panelCounterQuickAndSimple);
        }
        // falls es der letzte Schritt im Assi war
        if (panelCounterQuickAndSimple == myPanelQuickNSimple.Length - 1)
        {
            // Only status 6 rebuilds the process tabs in the order CAD, SIMULATION, AUSGABE and
            // switches to SIMULATION.
            if (A.File_Data[A.FileNr].QuickNSimpleprintStatus == 6)
            {
                tabctrlProzesskette.SelectedTab = tabpageSIMULATION;
                tabpageSIMULATION.Show();
                tabpageCAD.Parent = tabctrlAblage;
                tabpageSIMULATION.Parent = tabctrlAblage;
                tabpageAUSGABE.Parent = tabctrlAblage;
                tabpageCAD.Parent = tabctrlProzesskette;
                tabpageSIMULATION.Parent = tabctrlProzesskette;
                tabpageAUSGABE.Parent = tabctrlProzesskette;
                this.ResumeLayout();
                tabctrlProzesskette.SelectedTab = tabpageSIMULATION;
                tabpageSIMULATION.Show();
                tabpageSIMULATION.ToolTipText = Sprache_nccad.TexteNccad.GetText("10165");
                tabpageAUSGABE.ToolTipText = Sprache_nccad.TexteNccad.GetText("10166");
            }
        }
        // The info display is refreshed on every forward step in this mode, even when the counter
        // did not move.
        EasyInfoAnzeigen(EasyRunSTL[A.FileNr]);
    }
    else if (A.File_Data[A.FileNr].Betriebsmode == (int)EBETRIEBSMODUS.BE_ROTATION_SLICER)
    {
        if (panelCounterRotationSTL < myPanelRotationSTL.Length - 1)
        {
            panelCounterRotationSTL++;
            if (panelCounterRotationSTL == myPanelRotationSTL.Length - 1)
            {
                // Rotation mode enables the same save button as QuickNSimple. Its tab switch at
                // the last panel requires RotationSTLStatus 5.
                btnQuickNSimpleSpeichern.Enabled = true;
            }

            ZeigePanelRotationSTL(panelCounterRotationSTL);
        }
        // falls es der letzte Schritt im Assi war
        if (panelCounterRotationSTL == myPanelRotationSTL.Length - 1)
        {
            if (A.File_Data[A.FileNr].RotationSTLStatus == 5)
            {
                tabctrlProzesskette.SelectedTab = tabpageSIMULATION;
                tabpageSIMULATION.Show();
                tabpageCAD.Parent = tabctrlAblage;
                tabpageSIMULATION.Parent = tabctrlAblage;
                tabpageAUSGABE.Parent = tabctrlAblage;
                tabpageCAD.Parent = tabctrlProzesskette;
                tabpageSIMULATION.Parent = tabctrlProzesskette;
                tabpageAUSGABE.Parent = tabctrlProzesskette;
                ResumeLayout();
                tabctrlProzesskette.SelectedTab = tabpageSIMULATION;
                tabpageSIMULATION.Show();
                tabpageSIMULATION.ToolTipText = Sprache_nccad.TexteNccad.GetText("10165");
                tabpageAUSGABE.ToolTipText = Sprache_nccad.TexteNccad.GetText("10166");
            }
        }
        EasyInfoAnzeigen(EasyRunSTL[A.FileNr]);
    }
}

private void btnZurueckAssistent_Click(object sender, System.EventArgs e) {
    ZurueckAssistentClick();
}

/// <summary>
/// Steps back one panel in the current mode and re-enables Weiter. When the counter is 0, whether
/// it just got there or was already there, the model is reloaded into the same slot. That reload
/// opens the file dialog again and resets the STL counter to 0.
/// </summary>
private void ZurueckAssistentClick() {
    if (A.File_Data[A.FileNr].Betriebsmode == (int)EBETRIEBSMODUS.BE_STL_MODUS)
    {
        if (PanelDruckenCounter > 0)
        {
            PanelDruckenCounter--;
            this.btnWeiterAssistent.Enabled = true;
            ZeigePanelDrucken(PanelDruckenCounter);
        }
        if (PanelDruckenCounter == 0) // wenn der erste Schritt im Assi erreicht ist, wird die STL-Datei neu geladen
        {
            STLDruckenLaden(true);
        }
    }
    else if (A.File_Data[A.FileNr].Betriebsmode == (int)EBETRIEBSMODUS.BE_QUICKNSIMPLE)
    {
        if (panelCounterQuickAndSimple > 0)
        {
            panelCounterQuickAndSimple--;
            this.btnWeiterAssistent.Enabled = true;
            ZeigePanelQuickNSimple(panelCounterQuickAndSimple);
            EasyInfoAnzeigen(EasyRunSTL[A.FileNr]);
        }
        if (panelCounterQuickAndSimple == 0) // wenn der erste Schritt im Assi erreicht ist, wird die STL-Datei neu geladen
        {
            STLQuickNSimpleLaden(true);
        }
    }
    else if (A.File_Data[A.FileNr].Betriebsmode == (int)EBETRIEBSMODUS.BE_ROTATION_SLICER)
    {
        if (panelCounterRotationSTL > 0)
        {
            panelCounterRotationSTL--;
            this.btnWeiterAssistent.Enabled = true;
            ZeigePanelRotationSTL(panelCounterRotationSTL);
            EasyInfoAnzeigen(EasyRunSTL[A.FileNr]);
        }
        if (panelCounterRotationSTL == 0) // wenn der erste Schritt im Assi erreicht ist, wird die STL-Datei neu geladen
        {
            STLRotLaden(true);
        }
    }
}

/// <summary>
/// With more than one file open, closing the current file is delegated to File_Close. With only one
/// file, the slot is rolled back by hand: counts and statuses go to zero, FileNrCount and FileNr
/// drop by one, and the STL part count is decremented. In both cases the slice settings fall back
/// to the defaults and the last active config is applied again.
/// </summary>
private void btnAbbrechenAssistent_Click(object sender, System.EventArgs e) {
    if (A.FileNrCount > 1) {
        File_Close(false);
    }
    else {
        A.STL_Count[A.FileNr] = 0;
        A.File_Data[A.FileNr].CAD_Daten_Count = 0;
        A.File_Data[A.FileNr].STL3DprintStatus = 0;

        A.File_Data[A.FileNr].QuickNSimpleprintStatus = 0;
        A.CAD_Daten[A.FileNr][1].Technologie.Group = 0;
        A.FileNrCount--;
        A.FileNr = A.FileNrCount;
        Zeichnungsteile_Count.STL--;
        // The simulation panel and OpenGL view are moved out of the file tab before it is
        // disposed. Disposing a tab page also disposes the controls it contains.
        pnlSIMULATIONSteuerung.Parent = tabpageAblage_4;
        OpenGLPanel.Parent = tabpageAblage_4;
        tabctrlFiles.TabPages[tabctrlFiles.SelectedIndex].Dispose();
        tabctrlProzesskette.SelectedTab = tabpageSTART;
        tabpageSTART.Show();
        OPGL_Ansicht_laden();
    }
    A.ArbSTL3Dslice = A.DefaultSTL3Dslice;
    SetzeConfiguration(A.lastCONFIGpfadAktiv, true);
}

/// <summary>
/// Lets the user pick a config path. The notes tooltip is refreshed only when the individual config
/// (index 0) is active.
/// </summary>
private void btnSlicerKonfigDatei_Click(object sender, System.EventArgs e) {
    string notes = "";
    SetzeConfigPfad();
    if (A.lastCONFIGpfadAktiv == 0)
    {
        notes = HoleNotesAusConfig(A.ArbSTL3Dslice.CONFIGpfad);
        SetzeNotesAlsToolTipText(rbtnKonfigIndividual, notes);
    }
}

private void btnSTARTOeffnenFertigeDruckdatei_Click(object sender, System.EventArgs e) {
    // Both import buttons call mnuDINImport and differ only in the last flag, which is true for
    // the service file.
    mnuDINImport(false, "", false);
}

private void btnSTARTOeffnenServicedatei_Click(object sender, System.EventArgs e) {
    mnuDINImport(false, "", true);
}

/// <summary>
/// Saves the NCCAD parameter sections to an INI/XML file chosen by the user. The dialog starts in
/// the INI folder and suggests the active machine file's name. The editor is docked for simulation
/// first.
/// </summary>
private void mnuParameterSpeichernUnter_Click(object sender, System.EventArgs e) {
    NCEditorAndocken_nurSim();
    string sPfad = "";
    int iSaveSec = 0;

    sfdSpeichernUnter.InitialDirectory = A.IniPathFileName;
    sfdSpeichernUnter.Filter = Sprache_nccad.TexteNccad.GetText("HHS656");
    sfdSpeichernUnter.Title = Sprache_nccad.TexteNccad.GetText("HHS655");
    sfdSpeichernUnter.FileName = System.IO.Path.GetFileName(A.ListedMachineFiles[A.ActiveMachineIndex]);
    sfdSpeichernUnter.FilterIndex = 0;
    sfdSpeichernUnter.DefaultExt = "ini";
    sfdSpeichernUnter.AddExtension = true;
    sfdSpeichernUnter.OverwritePrompt = true;
    if (sfdSpeichernUnter.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
        sPfad = sfdSpeichernUnter.FileName;
        // Creates missing folders on the chosen path before writing.
        if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(sPfad))) {
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(sPfad));
        }
        FileImportExport.SavePrivateIniXMLFile(sPfad, DAT.A.SaveSections.NCCAD, ref iSaveSec);
        // Confirms the save with a message that includes the chosen path.
        System.Windows.Forms.MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1("10101", sPfad));
    }
}

/// <summary>
/// Reads the notes of configs 1 to 4 and sets each as a radio button tooltip. An exception stops
/// the remaining ones and is shown only when A.Develop is set.
/// </summary>
private void SetzeAlleNotesAlsToolTipText() {

    try {
        string notes = "";
        notes = HoleNotesAusConfig(A.ArbSTL3Dslice.CONFIGpfad1);
        SetzeNotesAlsToolTipText(rbtnKonfig1, notes);

        notes = HoleNotesAusConfig(A.ArbSTL3Dslice.CONFIGpfad2);
        SetzeNotesAlsToolTipText(rbtnKonfig2, notes);

        notes = HoleNotesAusConfig(A.ArbSTL3Dslice.CONFIGpfad3);
        SetzeNotesAlsToolTipText(rbtnKonfig3, notes);

        notes = HoleNotesAusConfig(A.ArbSTL3Dslice.CONFIGpfad4);
        SetzeNotesAlsToolTipText(rbtnKonfig4, notes);

    } catch (Exception eEx) {
        if (A.Develop)
            System.Windows.Forms.MessageBox.Show(eEx.Message, "Sorry!",
        System.Windows.Forms.MessageBoxButtons.OK,
        System.Windows.Forms.MessageBoxIcon.Error);
    }
}

/// <summary>
/// CheckedChanged fires for both the button being checked and the one being cleared. The Checked
/// test makes only the newly selected button apply its config. Buttons 1 to 4 map to indexes 1 to
/// 4, and the individual button maps to 0, all with the second argument false.
/// </summary>
private void rbtnKonfig1_CheckedChanged(object sender, System.EventArgs e) {
    if (rbtnKonfig1.Checked)
        SetzeConfiguration(1, false);
}

private void rbtnKonfig2_CheckedChanged(object sender, System.EventArgs e) {
    if (rbtnKonfig2.Checked)
        SetzeConfiguration(2, false);
}

private void rbtnKonfig3_CheckedChanged(object sender, System.EventArgs e) {
    if (rbtnKonfig3.Checked)
        SetzeConfiguration(3, false);
}

private void rbtnKonfig4_CheckedChanged(object sender, System.EventArgs e) {
    if (rbtnKonfig4.Checked)
        SetzeConfiguration(4, false);
}

private void rbtnKonfigIndividual_CheckedChanged(object sender, System.EventArgs e) {
    if (rbtnKonfigIndividual.Checked)
        SetzeConfiguration(0, false);
}

    }
}
