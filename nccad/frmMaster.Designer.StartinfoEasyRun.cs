namespace nccad {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using XPExplorerBar;

    using AForge.Video.DirectShow;
    using CmodSTL;
    using DEV_UTILS;
    using INI_FILE_HANDLING;
    using INTERPRETER;
    using KOSY_MOVE;
    using MISC;
    using MWBridge;
    using DRATAVAN;
    using OpenGLSharp;
    using OUTM;
    using Sprache_nccad;
    using MAGL;
    using ResNccad;
    using STRUDAT;
    using CM_M;
    using IWshRuntimeLibrary;
    using static Microsoft.VisualBasic.CompilerServices.Conversions;

    /// <summary>
    ///  Diese Datei gehört zum Designer und darf nicht verändert werden.
    /// </summary>
    public partial class frmMaster : System.Windows.Forms.Form {

        /// <summary>
        /// Resource keys follow "&lt;control name&gt;.&lt;property&gt;". Renaming a control without
        /// renaming its keys makes the (bool) ShowHelp casts throw, because GetObject returns null
        /// for a missing key.
        /// </summary>
        private void InitializeComponentPart2() {
            System.ComponentModel.ComponentResourceManager resources1 = new System.ComponentModel.ComponentResourceManager(typeof(nccad.frmMaster));
            this.mnuLanguage_fr = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguage_ru = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguage_sp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguage_fin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguage_cz = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMakros = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMakroLaden = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMakroProjekt = new System.Windows.Forms.ToolStripMenuItem();
            this.makroEinstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.developerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mBHMIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmStartTestRoutine = new System.Windows.Forms.ToolStripMenuItem();
            this.updatePruefenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wzKorrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wNPTabelleÖffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.krBgInterpolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUseHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpSplitter_1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLernvideos = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVideo_Bediengrundlagen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVideo_CADCAM_im_Dialog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVideo_CAD_zeichnen_mit_nccad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDiaAssistent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDiaAssistent_CAD_Bediengrundlagen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDiaAssistent_CADCAM_im_Dialog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDiaAssistent_CAD_zeichnen_mit_nccad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpSplitter_2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpFileInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpSplitter_3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpHotline = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpServicedatei = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpWebpage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpHome = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.registrierungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zurRegistrierungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registrierungEingebenAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpUpdateOEM = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpSplitter_4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpDokumentation = new System.Windows.Forms.ToolStripMenuItem();
            this.handSteuerungStandByToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.handsteuerungMaschineLäuftToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLizenzdatenEingeben = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComPortSuchen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.umzugshelferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.diacolCAD = new System.Windows.Forms.ColorDialog();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrSimulation = new System.Windows.Forms.Timer(this.components);
            this.HelpProvider = new System.Windows.Forms.HelpProvider();
            this.cmnuDateileiste = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuFileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrToolTipShow = new System.Windows.Forms.Timer(this.components);
            this.process1 = new System.Diagnostics.Process();
            this.ttMakroToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tmrMouseFang = new System.Windows.Forms.Timer(this.components);
            this.sfdSpeichernUnter = new System.Windows.Forms.SaveFileDialog();
            this.sTL3DprintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ofdSTL3Dprint = new System.Windows.Forms.OpenFileDialog();
            this.ttSTL3Dprint = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.sfdSTL3Dprint = new System.Windows.Forms.SaveFileDialog();
            this.imlProzessketteGross = new System.Windows.Forms.ImageList(this.components);
            this.ofdImport = new System.Windows.Forms.OpenFileDialog();
            this.tosContainer.ContentPanel.SuspendLayout();
            this.tosContainer.TopToolStripPanel.SuspendLayout();
            this.tosContainer.SuspendLayout();
            this.tabctrlAblage_2.SuspendLayout();
            this.tabpageAblage_0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.picSTART).BeginInit();
            this.pnlStartInfo.SuspendLayout();
            this.pnl_Versionslimitierung.SuspendLayout();
            this.gboVersion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.picInfo).BeginInit();
            this.gbxUserData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.picSTART_Background).BeginInit();
            this.tabpageAblage_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taskPaneEasyRunSTL)).BeginInit();
            this.taskPaneEasyRunSTL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoArbeitsmodus)).BeginInit();
            this.expandoArbeitsmodus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoBearbeitungsart)).BeginInit();
            this.expandoBearbeitungsart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoEasySTLInfo)).BeginInit();
            this.expandoEasySTLInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoBearbeitungsdaten)).BeginInit();
            this.expandoBearbeitungsdaten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoBearbeitungsBedingungen)).BeginInit();
            this.expandoBearbeitungsBedingungen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taskPaneStart)).BeginInit();
            this.taskPaneStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoMaschine).BeginInit();
            this.expandoMaschine.SuspendLayout();
            this.toolStripMaschine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoStartNew).BeginInit();
            this.expandoStartNew.SuspendLayout();
            this.tosStartNew.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoStartOld).BeginInit();
            this.expandoStartOld.SuspendLayout();
            this.tosStartLoad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoStartSpecial).BeginInit();
            this.expandoStartSpecial.SuspendLayout();
            this.tosStartSpezial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoRalraTianing).BeginInit();
            this.expandoRalraTianing.SuspendLayout();
            this.tosRalraTianing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoContourAndBody).BeginInit();
            this.expandoContourAndBody.SuspendLayout();
            this.tosContourAndBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taskPaneCAD)).BeginInit();
            this.taskPaneCAD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoCADCAM).BeginInit();
            this.expandoCADCAM.SuspendLayout();
            this.tosCADCAM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoCADStandard).BeginInit();
            this.expandoCADStandard.SuspendLayout();
            this.tosCADZeichnen1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoCADBesonderes).BeginInit();
            this.expandoCADBesonderes.SuspendLayout();
            this.tosCADBesonderes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoCADDrehenUndFraesen).BeginInit();
            this.expandoCADDrehenUndFraesen.SuspendLayout();
            this.tosCADDrehenUndFraesen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoCAD3D).BeginInit();
            this.expandoCAD3D.SuspendLayout();
            this.tosCAD3D.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoCADHilfsmittel).BeginInit();
            this.expandoCADHilfsmittel.SuspendLayout();
            this.tosCADZeichnen3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoCADFang).BeginInit();
            this.expandoCADFang.SuspendLayout();
            this.tosCADFang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoCADBearbeitung).BeginInit();
            this.expandoCADBearbeitung.SuspendLayout();
            this.tosCADZeichnen2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoCADUmwandlung).BeginInit();
            this.expandoCADUmwandlung.SuspendLayout();
            this.tosCADUmwandlung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoCADSTL).BeginInit();
            this.expandoCADSTL.SuspendLayout();
            this.tosExpandoSTL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoCADSymbol).BeginInit();
            this.expandoCADSymbol.SuspendLayout();
            this.tosCADSymbol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoCADDokumentation).BeginInit();
            this.expandoCADDokumentation.SuspendLayout();
            this.tosDokumentation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoCADInformation).BeginInit();
            this.expandoCADInformation.SuspendLayout();
            this.tosInfo.SuspendLayout();
            this.tabpageAblage_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taskPaneAusgabe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taskPaneSimulation)).BeginInit();
            this.taskPaneSimulation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoSimCAM).BeginInit();
            this.expandoSimCAM.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoSIM).BeginInit();
            this.expandoSIM.SuspendLayout();
            this.tosSimulation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoNC_Code).BeginInit();
            this.expandoNC_Code.SuspendLayout();
            this.Splitter_NC_Editor.Panel1.SuspendLayout();
            this.Splitter_NC_Editor.Panel2.SuspendLayout();
            this.Splitter_NC_Editor.SuspendLayout();
            this.tosNC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.expandoNC_Statistik).BeginInit();
            this.expandoNC_Statistik.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gboSimulationAbmessungen.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gboSimulationWerkzeuge.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gboSimulationZeit.SuspendLayout();
            this.panel4.SuspendLayout();
            this.gboWerkzeugnr.SuspendLayout();
            this.panel5.SuspendLayout();
            this.gboMakrosGeladen.SuspendLayout();
            this.tabpageAblage_3.SuspendLayout();
            this.tabctrlAblage.SuspendLayout();
            this.tabpageAblage_4.SuspendLayout();
            this.pnlSIMULATIONSteuerung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbSIMULATIONPosition)).BeginInit();
            this.cmnuCAD.SuspendLayout();
            this.tabpageAblage_5.SuspendLayout();
            this.tabpageAblage_6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoCAD1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabpageZeichnungsteilLinie.SuspendLayout();
            this.gboLinienart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.gboLiniendicke.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expandoSideTree)).BeginInit();
            this.tabpageAblage_8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.tabpageAblage_9.SuspendLayout();
            this.tabctrlAblageDrucken.SuspendLayout();
            this.tabPageSTLLaden.SuspendLayout();
            this.panelSTL.SuspendLayout();
            this.gbxSTLLaden.SuspendLayout();
            this.tabPageDruckenLageGroesse.SuspendLayout();
            this.panelDruckenLage.SuspendLayout();
            this.gbxDruckenLageGroesse.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDruckenRotieren)).BeginInit();
            this.tabPageIniLaden.SuspendLayout();
            this.panelIniLaden.SuspendLayout();
            this.gbxKonfigSlicer.SuspendLayout();
            this.pnlKonfig.SuspendLayout();
            this.gbxIniladen2.SuspendLayout();
            this.gbxIniLaden1.SuspendLayout();
            this.tabPageKonvertierung.SuspendLayout();
            this.panelKonvertierung.SuspendLayout();
            this.gbxKonvertierung.SuspendLayout();
            this.tabpageAblage_10.SuspendLayout();
            this.tabctrlAblageSTLMoWo.SuspendLayout();
            this.tabPageSTLNeuLaden.SuspendLayout();
            this.pnlQuickNSimpleSTL.SuspendLayout();
            this.gbxMoWoSTLLaden.SuspendLayout();
            this.tabPageAusgabeFormat.SuspendLayout();
            this.pnlQuickNSimpleAusgabeFormat.SuspendLayout();
            this.gbxQuickNSimpleArbeitsmodus.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tabPageBauteil.SuspendLayout();
            this.pnlQuickNSimpleBauteil.SuspendLayout();
            this.gbxLageGroesse.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRotieren)).BeginInit();
            this.gbxBearbeitungsart.SuspendLayout();
            this.pnlQuickSimpleBearbeitungsart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMaschinenbauteil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFreiformteteil)).BeginInit();
            this.tabPageBearbeitung.SuspendLayout();
            this.pnlMoWoBearbeitungsdaten.SuspendLayout();
            this.gbxMMDos.SuspendLayout();
            this.panel6.SuspendLayout();
            this.gbxMaterial.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMittel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picweich)).BeginInit();
            this.gbxWerkzeuge.SuspendLayout();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWerkzeuge)).BeginInit();
            this.tabPageBearbBedingungenAbmessungen.SuspendLayout();
            this.pnlMoWoBearbeitungsbedingungen.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBearbBedingungen)).BeginInit();
            this.gbxRohkoerper.SuspendLayout();
            this.panel18.SuspendLayout();
            this.gbxZuschlag.SuspendLayout();
            this.panel16.SuspendLayout();
            this.gbxSTLkoerper.SuspendLayout();
            this.panel17.SuspendLayout();
            this.tabctrlProzesskette.SuspendLayout();
            this.tabpageSTART.SuspendLayout();
            this.pnlStartTop.SuspendLayout();
            this.tabpageAssistent.SuspendLayout();
            this.gbxButtonDrucken.SuspendLayout();
            this.tabpageCAD.SuspendLayout();
            this.pnlCADTop.SuspendLayout();
            this.tabpageSIMULATION.SuspendLayout();
            this.pnlSimulationTop.SuspendLayout();
            this.tabpageAUSGABE.SuspendLayout();
            this.pnlAusgabeTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoSmall)).BeginInit();
            this.tosMASTER.SuspendLayout();
            this.cmnuCAM.SuspendLayout();
            this.staMASTER.SuspendLayout();
            this.mnuMASTER.SuspendLayout();
            this.cmnuDateileiste.SuspendLayout();
            this.SuspendLayout();
            // 
            // tosContainer.BottomToolStripPanel
            // 
            this.HelpProvider.SetShowHelp(this.tosContainer.BottomToolStripPanel, ((bool)(resources1.GetObject("tosContainer.BottomToolStripPanel.ShowHelp"))));
            // 
            // tosContainer.ContentPanel
            // 
            this.tosContainer.ContentPanel.BackColor = System.Drawing.Color.FromArgb(214, 223, 247);
            this.tosContainer.ContentPanel.Controls.Add(this.tabctrlAblage_2);
            this.tosContainer.ContentPanel.Controls.Add(this.pnlArbeitsflaeche);
            this.tosContainer.ContentPanel.Controls.Add(this.tabctrlProzesskette);
            this.tosContainer.ContentPanel.Controls.Add(this.picInfoSmall);
            resources1.ApplyResources(this.tosContainer.ContentPanel, "tosContainer.ContentPanel");
            this.HelpProvider.SetShowHelp(this.tosContainer.ContentPanel, ((bool)(resources1.GetObject("tosContainer.ContentPanel.ShowHelp"))));
            // 
            // tosContainer
            // 
            resources1.ApplyResources(this.tosContainer, "tosContainer");
            this.HelpProvider.SetShowHelp(this.tosContainer.LeftToolStripPanel, ((bool)(resources1.GetObject("tosContainer.LeftToolStripPanel.ShowHelp"))));
            this.tosContainer.LeftToolStripPanelVisible = false;
            this.tosContainer.Name = "tosContainer";
            this.HelpProvider.SetShowHelp(this.tosContainer.RightToolStripPanel, ((bool)(resources1.GetObject("tosContainer.RightToolStripPanel.ShowHelp"))));
            this.tosContainer.RightToolStripPanelVisible = false;
            this.HelpProvider.SetShowHelp(this.tosContainer, ((bool)(resources1.GetObject("tosContainer.ShowHelp"))));
            // 
            // tosContainer.TopToolStripPanel
            // 
            this.tosContainer.TopToolStripPanel.Controls.Add(this.tosMASTER);
            this.HelpProvider.SetShowHelp(this.tosContainer.TopToolStripPanel, ((bool)(resources1.GetObject("tosContainer.TopToolStripPanel.ShowHelp"))));
            // 
            // tabctrlAblage_2
            // 
            this.tabctrlAblage_2.Controls.Add(this.tabpageAblage_0);
            this.tabctrlAblage_2.Controls.Add(this.tabpageAblage_1);
            this.tabctrlAblage_2.Controls.Add(this.tabpageAblage_2);
            this.tabctrlAblage_2.Controls.Add(this.tabpageAblage_3);
            this.tabctrlAblage_2.Controls.Add(this.tabpageAblage_4);
            this.tabctrlAblage_2.Controls.Add(this.tabpageAblage_5);
            this.tabctrlAblage_2.Controls.Add(this.tabpageAblage_6);
            this.tabctrlAblage_2.Controls.Add(this.tabpageAblage_7);
            this.tabctrlAblage_2.Controls.Add(this.tabpageAblage_8);
            this.tabctrlAblage_2.Controls.Add(this.tabpageAblage_9);
            this.tabctrlAblage_2.Controls.Add(this.tabpageAblage_10);
            resources1.ApplyResources(this.tabctrlAblage_2, "tabctrlAblage_2");
            this.tabctrlAblage_2.Name = "tabctrlAblage_2";
            this.tabctrlAblage_2.SelectedIndex = 0;
            this.HelpProvider.SetShowHelp(this.tabctrlAblage_2, ((bool)(resources1.GetObject("tabctrlAblage_2.ShowHelp"))));
            // 
            // tabpageAblage_0
            // 
            this.tabpageAblage_0.Controls.Add(this.lblDeveloper);
            this.tabpageAblage_0.Controls.Add(this.label7);
            this.tabpageAblage_0.Controls.Add(this.picSTART);
            this.tabpageAblage_0.Controls.Add(this.pnlStartInfo);
            this.tabpageAblage_0.Controls.Add(this.picSTART_Background);
            resources1.ApplyResources(this.tabpageAblage_0, "tabpageAblage_0");
            this.tabpageAblage_0.Name = "tabpageAblage_0";
            this.HelpProvider.SetShowHelp(this.tabpageAblage_0, ((bool)(resources1.GetObject("tabpageAblage_0.ShowHelp"))));
            this.tabpageAblage_0.UseVisualStyleBackColor = true;
            // 
            // lblDeveloper
            // 
            resources1.ApplyResources(this.lblDeveloper, "lblDeveloper");
            this.lblDeveloper.ForeColor = System.Drawing.Color.DeepPink;
            this.lblDeveloper.Name = "lblDeveloper";
            this.HelpProvider.SetShowHelp(this.lblDeveloper, ((bool)(resources1.GetObject("lblDeveloper.ShowHelp"))));
            // 
            // label7
            // 
            resources1.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.HelpProvider.SetShowHelp(this.label7, ((bool)(resources1.GetObject("label7.ShowHelp"))));
            // 
            // picSTART
            // 
            resources1.ApplyResources(this.picSTART, "picSTART");
            this.picSTART.BackColor = System.Drawing.Color.Transparent;
            this.picSTART.ErrorImage = null;
            this.picSTART.InitialImage = null;
            this.picSTART.Name = "picSTART";
            this.HelpProvider.SetShowHelp(this.picSTART, ((bool)(resources1.GetObject("picSTART.ShowHelp"))));
            this.picSTART.TabStop = false;
            // 
            // pnlStartInfo
            // 
            this.pnlStartInfo.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.pnlStartInfo.Controls.Add(this.pnl_Versionslimitierung);
            this.pnlStartInfo.Controls.Add(this.gboVersion);
            this.pnlStartInfo.Controls.Add(this.labStartAnwendungsfunktion);
            this.pnlStartInfo.Controls.Add(this.rtbInfo);
            this.pnlStartInfo.Controls.Add(this.picInfo);
            this.pnlStartInfo.Controls.Add(this.gbxUserData);
            this.pnlStartInfo.Controls.Add(this.labStartFirma);
            this.pnlStartInfo.Controls.Add(this.labStartAnwendungsname);
            this.pnlStartInfo.Controls.Add(this.labStartBenutzerLizenz);
            this.pnlStartInfo.Controls.Add(this.labStartAnwendungsnameSuffix);
            resources1.ApplyResources(this.pnlStartInfo, "pnlStartInfo");
            this.pnlStartInfo.Name = "pnlStartInfo";
            this.HelpProvider.SetShowHelp(this.pnlStartInfo, ((bool)(resources1.GetObject("pnlStartInfo.ShowHelp"))));
            // 
            // pnl_Versionslimitierung
            // 
            this.pnl_Versionslimitierung.Controls.Add(this.lblWarnung);
            this.pnl_Versionslimitierung.Controls.Add(this.labVersionstyp_Beschraenkung);
            resources1.ApplyResources(this.pnl_Versionslimitierung, "pnl_Versionslimitierung");
            this.pnl_Versionslimitierung.Name = "pnl_Versionslimitierung";
            this.HelpProvider.SetShowHelp(this.pnl_Versionslimitierung, ((bool)(resources1.GetObject("pnl_Versionslimitierung.ShowHelp"))));
            // 
            // lblWarnung
            // 
            this.lblWarnung.ForeColor = System.Drawing.Color.White;
            resources1.ApplyResources(this.lblWarnung, "lblWarnung");
            this.lblWarnung.Name = "lblWarnung";
            this.HelpProvider.SetShowHelp(this.lblWarnung, ((bool)(resources1.GetObject("lblWarnung.ShowHelp"))));
            // 
            // labVersionstyp_Beschraenkung
            // 
            resources1.ApplyResources(this.labVersionstyp_Beschraenkung, "labVersionstyp_Beschraenkung");
            this.labVersionstyp_Beschraenkung.ForeColor = System.Drawing.Color.White;
            this.labVersionstyp_Beschraenkung.Name = "labVersionstyp_Beschraenkung";
            this.HelpProvider.SetShowHelp(this.labVersionstyp_Beschraenkung, ((bool)(resources1.GetObject("labVersionstyp_Beschraenkung.ShowHelp"))));
            // 
            // gboVersion
            // 
            this.gboVersion.Controls.Add(this.lblRegCode);
            this.gboVersion.Controls.Add(this.lblRegCodeValue);
            this.gboVersion.Controls.Add(this.labVerwendungsschluessel);
            this.gboVersion.Controls.Add(this.labVerwendungsschluesselVal);
            this.gboVersion.Controls.Add(this.labVersionNr);
            this.gboVersion.Controls.Add(this.labVersionDatum);
            this.gboVersion.Controls.Add(this.labVersionNrVal);
            this.gboVersion.Controls.Add(this.labVersionDatumVal);
            this.gboVersion.ForeColor = System.Drawing.Color.White;
            resources1.ApplyResources(this.gboVersion, "gboVersion");
            this.gboVersion.Name = "gboVersion";
            this.HelpProvider.SetShowHelp(this.gboVersion, ((bool)(resources1.GetObject("gboVersion.ShowHelp"))));
            this.gboVersion.TabStop = false;
            // 
            // lblRegCode
            // 
            resources1.ApplyResources(this.lblRegCode, "lblRegCode");
            this.lblRegCode.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.lblRegCode.Name = "lblRegCode";
            this.HelpProvider.SetShowHelp(this.lblRegCode, ((bool)(resources1.GetObject("lblRegCode.ShowHelp"))));
            // 
            // lblRegCodeValue
            // 
            resources1.ApplyResources(this.lblRegCodeValue, "lblRegCodeValue");
            this.lblRegCodeValue.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.lblRegCodeValue.Name = "lblRegCodeValue";
            this.HelpProvider.SetShowHelp(this.lblRegCodeValue, ((bool)(resources1.GetObject("lblRegCodeValue.ShowHelp"))));
            // 
            // labVerwendungsschluessel
            // 
            resources1.ApplyResources(this.labVerwendungsschluessel, "labVerwendungsschluessel");
            this.labVerwendungsschluessel.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.labVerwendungsschluessel.Name = "labVerwendungsschluessel";
            this.HelpProvider.SetShowHelp(this.labVerwendungsschluessel, ((bool)(resources1.GetObject("labVerwendungsschluessel.ShowHelp"))));
            // 
            // labVerwendungsschluesselVal
            // 
            resources1.ApplyResources(this.labVerwendungsschluesselVal, "labVerwendungsschluesselVal");
            this.labVerwendungsschluesselVal.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.labVerwendungsschluesselVal.Name = "labVerwendungsschluesselVal";
            this.HelpProvider.SetShowHelp(this.labVerwendungsschluesselVal, ((bool)(resources1.GetObject("labVerwendungsschluesselVal.ShowHelp"))));
            // 
            // labVersionNr
            // 
            resources1.ApplyResources(this.labVersionNr, "labVersionNr");
            this.labVersionNr.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.labVersionNr.Name = "labVersionNr";
            this.HelpProvider.SetShowHelp(this.labVersionNr, ((bool)(resources1.GetObject("labVersionNr.ShowHelp"))));
            // 
            // labVersionDatum
            // 
            resources1.ApplyResources(this.labVersionDatum, "labVersionDatum");
            this.labVersionDatum.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.labVersionDatum.Name = "labVersionDatum";
            this.HelpProvider.SetShowHelp(this.labVersionDatum, ((bool)(resources1.GetObject("labVersionDatum.ShowHelp"))));
            // 
            // labVersionNrVal
            // 
            resources1.ApplyResources(this.labVersionNrVal, "labVersionNrVal");
            this.labVersionNrVal.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.labVersionNrVal.Name = "labVersionNrVal";
            this.HelpProvider.SetShowHelp(this.labVersionNrVal, ((bool)(resources1.GetObject("labVersionNrVal.ShowHelp"))));
            // 
            // labVersionDatumVal
            // 
            resources1.ApplyResources(this.labVersionDatumVal, "labVersionDatumVal");
            this.labVersionDatumVal.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.labVersionDatumVal.Name = "labVersionDatumVal";
            this.HelpProvider.SetShowHelp(this.labVersionDatumVal, ((bool)(resources1.GetObject("labVersionDatumVal.ShowHelp"))));
            // 
            // labStartAnwendungsfunktion
            // 
            resources1.ApplyResources(this.labStartAnwendungsfunktion, "labStartAnwendungsfunktion");
            this.labStartAnwendungsfunktion.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.labStartAnwendungsfunktion.ForeColor = System.Drawing.Color.FromArgb(240, 200, 45);
            this.labStartAnwendungsfunktion.Name = "labStartAnwendungsfunktion";
            this.HelpProvider.SetShowHelp(this.labStartAnwendungsfunktion, ((bool)(resources1.GetObject("labStartAnwendungsfunktion.ShowHelp"))));
            // 
            // rtbInfo
            // 
            resources1.ApplyResources(this.rtbInfo, "rtbInfo");
            this.rtbInfo.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.rtbInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbInfo.Name = "rtbInfo";
            this.HelpProvider.SetShowHelp(this.rtbInfo, ((bool)(resources1.GetObject("rtbInfo.ShowHelp"))));
            // 
            // picInfo
            // 
            resources1.ApplyResources(this.picInfo, "picInfo");
            this.picInfo.ErrorImage = null;
            this.picInfo.InitialImage = null;
            this.picInfo.Name = "picInfo";
            this.HelpProvider.SetShowHelp(this.picInfo, ((bool)(resources1.GetObject("picInfo.ShowHelp"))));
            this.picInfo.TabStop = false;
            // 
            // gbxUserData
            // 
            this.gbxUserData.Controls.Add(this.labAnwVersion);
            this.gbxUserData.Controls.Add(this.labLeistungsstufe);
            this.gbxUserData.Controls.Add(this.labBenutzerNr);
            this.gbxUserData.Controls.Add(this.labBenutzerName);
            this.gbxUserData.Controls.Add(this.labStartBenutzerAnwendungsversion);
            this.gbxUserData.Controls.Add(this.labStartBenutzerLeistungsstufe);
            this.gbxUserData.Controls.Add(this.labStartBenutzerNr);
            this.gbxUserData.Controls.Add(this.labStartBenutzerName);
            this.gbxUserData.ForeColor = System.Drawing.Color.White;
            resources1.ApplyResources(this.gbxUserData, "gbxUserData");
            this.gbxUserData.Name = "gbxUserData";
            this.HelpProvider.SetShowHelp(this.gbxUserData, ((bool)(resources1.GetObject("gbxUserData.ShowHelp"))));
            this.gbxUserData.TabStop = false;
            // 
            // labAnwVersion
            // 
            resources1.ApplyResources(this.labAnwVersion, "labAnwVersion");
            this.labAnwVersion.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.labAnwVersion.Name = "labAnwVersion";
            this.HelpProvider.SetShowHelp(this.labAnwVersion, ((bool)(resources1.GetObject("labAnwVersion.ShowHelp"))));
            // 
            // labLeistungsstufe
            // 
            resources1.ApplyResources(this.labLeistungsstufe, "labLeistungsstufe");
            this.labLeistungsstufe.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.labLeistungsstufe.Name = "labLeistungsstufe";
            this.HelpProvider.SetShowHelp(this.labLeistungsstufe, ((bool)(resources1.GetObject("labLeistungsstufe.ShowHelp"))));
            // 
            // labBenutzerNr
            // 
            resources1.ApplyResources(this.labBenutzerNr, "labBenutzerNr");
            this.labBenutzerNr.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.labBenutzerNr.Name = "labBenutzerNr";
            this.HelpProvider.SetShowHelp(this.labBenutzerNr, ((bool)(resources1.GetObject("labBenutzerNr.ShowHelp"))));
            // 
            // labBenutzerName
            // 
            resources1.ApplyResources(this.labBenutzerName, "labBenutzerName");
            this.labBenutzerName.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.labBenutzerName.Name = "labBenutzerName";
            this.HelpProvider.SetShowHelp(this.labBenutzerName, ((bool)(resources1.GetObject("labBenutzerName.ShowHelp"))));
            // 
            // labStartBenutzerAnwendungsversion
            // 
            resources1.ApplyResources(this.labStartBenutzerAnwendungsversion, "labStartBenutzerAnwendungsversion");
            this.labStartBenutzerAnwendungsversion.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.labStartBenutzerAnwendungsversion.Name = "labStartBenutzerAnwendungsversion";
            this.HelpProvider.SetShowHelp(this.labStartBenutzerAnwendungsversion, ((bool)(resources1.GetObject("labStartBenutzerAnwendungsversion.ShowHelp"))));
            // 
            // labStartBenutzerLeistungsstufe
            // 
            resources1.ApplyResources(this.labStartBenutzerLeistungsstufe, "labStartBenutzerLeistungsstufe");
            this.labStartBenutzerLeistungsstufe.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.labStartBenutzerLeistungsstufe.Name = "labStartBenutzerLeistungsstufe";
            this.HelpProvider.SetShowHelp(this.labStartBenutzerLeistungsstufe, ((bool)(resources1.GetObject("labStartBenutzerLeistungsstufe.ShowHelp"))));
            // 
            // labStartBenutzerNr
            // 
            resources1.ApplyResources(this.labStartBenutzerNr, "labStartBenutzerNr");
            this.labStartBenutzerNr.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.labStartBenutzerNr.Name = "labStartBenutzerNr";
            this.HelpProvider.SetShowHelp(this.labStartBenutzerNr, ((bool)(resources1.GetObject("labStartBenutzerNr.ShowHelp"))));
            // 
            // labStartBenutzerName
            // 
            resources1.ApplyResources(this.labStartBenutzerName, "labStartBenutzerName");
            this.labStartBenutzerName.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.labStartBenutzerName.Name = "labStartBenutzerName";
            this.HelpProvider.SetShowHelp(this.labStartBenutzerName, ((bool)(resources1.GetObject("labStartBenutzerName.ShowHelp"))));
            // 
            // labStartFirma
            // 
            resources1.ApplyResources(this.labStartFirma, "labStartFirma");
            this.labStartFirma.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.labStartFirma.ForeColor = System.Drawing.Color.FromArgb(240, 200, 45);
            this.labStartFirma.Name = "labStartFirma";
            this.HelpProvider.SetShowHelp(this.labStartFirma, ((bool)(resources1.GetObject("labStartFirma.ShowHelp"))));
            this.labStartFirma.Click += new System.EventHandler(this.labStartFirma_Click);
            // 
            // labStartAnwendungsname
            // 
            this.labStartAnwendungsname.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.labStartAnwendungsname, "labStartAnwendungsname");
            this.labStartAnwendungsname.ForeColor = System.Drawing.Color.FromArgb(240, 200, 45);
            this.labStartAnwendungsname.Name = "labStartAnwendungsname";
            this.HelpProvider.SetShowHelp(this.labStartAnwendungsname, ((bool)(resources1.GetObject("labStartAnwendungsname.ShowHelp"))));
            // 
            // labStartBenutzerLizenz
            // 
            resources1.ApplyResources(this.labStartBenutzerLizenz, "labStartBenutzerLizenz");
            this.labStartBenutzerLizenz.BackColor = System.Drawing.Color.FromArgb(50, 80, 175);
            this.labStartBenutzerLizenz.Name = "labStartBenutzerLizenz";
            this.HelpProvider.SetShowHelp(this.labStartBenutzerLizenz, ((bool)(resources1.GetObject("labStartBenutzerLizenz.ShowHelp"))));
            // 
            // labStartAnwendungsnameSuffix
            // 
            this.labStartAnwendungsnameSuffix.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.labStartAnwendungsnameSuffix, "labStartAnwendungsnameSuffix");
            this.labStartAnwendungsnameSuffix.ForeColor = System.Drawing.Color.FromArgb(240, 200, 45);
            this.labStartAnwendungsnameSuffix.Name = "labStartAnwendungsnameSuffix";
            this.HelpProvider.SetShowHelp(this.labStartAnwendungsnameSuffix, ((bool)(resources1.GetObject("labStartAnwendungsnameSuffix.ShowHelp"))));
            // 
            // picSTART_Background
            // 
            this.picSTART_Background.BackColor = System.Drawing.Color.White;
            this.picSTART_Background.ErrorImage = null;
            resources1.ApplyResources(this.picSTART_Background, "picSTART_Background");
            this.picSTART_Background.InitialImage = null;
            this.picSTART_Background.Name = "picSTART_Background";
            this.HelpProvider.SetShowHelp(this.picSTART_Background, ((bool)(resources1.GetObject("picSTART_Background.ShowHelp"))));
            this.picSTART_Background.TabStop = false;
            // 
            // tabpageAblage_1
            // 
            this.tabpageAblage_1.BackColor = System.Drawing.Color.Transparent;
            this.tabpageAblage_1.Controls.Add(this.taskPaneEasyRunSTL);
            this.tabpageAblage_1.Controls.Add(this.taskPaneStart);
            this.tabpageAblage_1.Controls.Add(this.taskPaneCAD);
            resources1.ApplyResources(this.tabpageAblage_1, "tabpageAblage_1");
            this.tabpageAblage_1.Name = "tabpageAblage_1";
            this.HelpProvider.SetShowHelp(this.tabpageAblage_1, ((bool)(resources1.GetObject("tabpageAblage_1.ShowHelp"))));
            this.tabpageAblage_1.UseVisualStyleBackColor = true;
            // 
            // taskPaneEasyRunSTL
            // 
            this.taskPaneEasyRunSTL.AllowExpandoDragging = true;
            resources1.ApplyResources(this.taskPaneEasyRunSTL, "taskPaneEasyRunSTL");
            this.taskPaneEasyRunSTL.Expandos.AddRange(new XPExplorerBar.Expando[] {
            this.expandoArbeitsmodus,
            this.expandoBearbeitungsart,
            this.expandoEasySTLInfo,
            this.expandoBearbeitungsdaten,
            this.expandoBearbeitungsBedingungen});
            this.taskPaneEasyRunSTL.Name = "taskPaneEasyRunSTL";
            this.HelpProvider.SetShowHelp(this.taskPaneEasyRunSTL, ((bool)(resources1.GetObject("taskPaneEasyRunSTL.ShowHelp"))));
            // 
            // expandoArbeitsmodus
            // 
            resources1.ApplyResources(this.expandoArbeitsmodus, "expandoArbeitsmodus");
            this.expandoArbeitsmodus.ExpandedHeight = 134;
            this.expandoArbeitsmodus.Items.AddRange(new System.Windows.Forms.Control[] {
            this.btnArbeitsmodusEditieren,
            this.lblArbeitsmodus1,
            this.lblArbeitsmodus});
            this.expandoArbeitsmodus.Name = "expandoArbeitsmodus";
            this.HelpProvider.SetShowHelp(this.expandoArbeitsmodus, ((bool)(resources1.GetObject("expandoArbeitsmodus.ShowHelp"))));
            // 
            // btnArbeitsmodusEditieren
            // 
            resources1.ApplyResources(this.btnArbeitsmodusEditieren, "btnArbeitsmodusEditieren");
            this.btnArbeitsmodusEditieren.Name = "btnArbeitsmodusEditieren";
            this.HelpProvider.SetShowHelp(this.btnArbeitsmodusEditieren, ((bool)(resources1.GetObject("btnArbeitsmodusEditieren.ShowHelp"))));
            this.btnArbeitsmodusEditieren.UseVisualStyleBackColor = true;
            this.btnArbeitsmodusEditieren.Click += new System.EventHandler(this.btnArbeitsmodusEditieren_Click);
            // 
            // lblArbeitsmodus1
            // 
            resources1.ApplyResources(this.lblArbeitsmodus1, "lblArbeitsmodus1");
            this.lblArbeitsmodus1.BackColor = System.Drawing.Color.Transparent;
            this.lblArbeitsmodus1.Name = "lblArbeitsmodus1";
            this.HelpProvider.SetShowHelp(this.lblArbeitsmodus1, ((bool)(resources1.GetObject("lblArbeitsmodus1.ShowHelp"))));
            // 
            // lblArbeitsmodus
            // 
            resources1.ApplyResources(this.lblArbeitsmodus, "lblArbeitsmodus");
            this.lblArbeitsmodus.BackColor = System.Drawing.Color.Transparent;
            this.lblArbeitsmodus.Name = "lblArbeitsmodus";
            this.HelpProvider.SetShowHelp(this.lblArbeitsmodus, ((bool)(resources1.GetObject("lblArbeitsmodus.ShowHelp"))));
            // 
            // expandoBearbeitungsart
            // 
            resources1.ApplyResources(this.expandoBearbeitungsart, "expandoBearbeitungsart");
            this.expandoBearbeitungsart.ExpandedHeight = 90;
            this.expandoBearbeitungsart.Items.AddRange(new System.Windows.Forms.Control[] {
            this.btnBearbArtEditieren,
            this.lblBearbeitungsart1,
            this.lblBearbeitungsart});
            this.expandoBearbeitungsart.Name = "expandoBearbeitungsart";
            this.HelpProvider.SetShowHelp(this.expandoBearbeitungsart, ((bool)(resources1.GetObject("expandoBearbeitungsart.ShowHelp"))));
            // 
            // btnBearbArtEditieren
            // 
            resources1.ApplyResources(this.btnBearbArtEditieren, "btnBearbArtEditieren");
            this.btnBearbArtEditieren.Name = "btnBearbArtEditieren";
            this.HelpProvider.SetShowHelp(this.btnBearbArtEditieren, ((bool)(resources1.GetObject("btnBearbArtEditieren.ShowHelp"))));
            this.btnBearbArtEditieren.UseVisualStyleBackColor = true;
            this.btnBearbArtEditieren.Click += new System.EventHandler(this.btnBearbArtEditieren_Click);
            // 
            // lblBearbeitungsart1
            // 
            resources1.ApplyResources(this.lblBearbeitungsart1, "lblBearbeitungsart1");
            this.lblBearbeitungsart1.BackColor = System.Drawing.Color.Transparent;
            this.lblBearbeitungsart1.Name = "lblBearbeitungsart1";
            this.HelpProvider.SetShowHelp(this.lblBearbeitungsart1, ((bool)(resources1.GetObject("lblBearbeitungsart1.ShowHelp"))));
            // 
            // lblBearbeitungsart
            // 
            resources1.ApplyResources(this.lblBearbeitungsart, "lblBearbeitungsart");
            this.lblBearbeitungsart.BackColor = System.Drawing.Color.Transparent;
            this.lblBearbeitungsart.Name = "lblBearbeitungsart";
            this.HelpProvider.SetShowHelp(this.lblBearbeitungsart, ((bool)(resources1.GetObject("lblBearbeitungsart.ShowHelp"))));
            // 
            // expandoEasySTLInfo
            // 
            resources1.ApplyResources(this.expandoEasySTLInfo, "expandoEasySTLInfo");
            this.expandoEasySTLInfo.Animate = true;
            this.expandoEasySTLInfo.ExpandedHeight = 190;
            this.expandoEasySTLInfo.ForeColor = System.Drawing.Color.Black;
            this.expandoEasySTLInfo.Items.AddRange(new System.Windows.Forms.Control[] {
            this.btnSTLDatenEditieren,
            this.lblRotZ,
            this.lblRotY,
            this.lblRotX,
            this.lblRotieren,
            this.lblZLaenge,
            this.lblZMax,
            this.lblZMin,
            this.lblYLaenge,
            this.lblYMax,
            this.lblYMin,
            this.lblXLaenge,
            this.lblXMax,
            this.lblXMin,
            this.lblLaenge,
            this.lblY,
            this.lblX,
            this.lblMin,
            this.lblMax,
            this.lblZ});
            this.expandoEasySTLInfo.Name = "expandoEasySTLInfo";
            this.HelpProvider.SetShowHelp(this.expandoEasySTLInfo, ((bool)(resources1.GetObject("expandoEasySTLInfo.ShowHelp"))));
            // 
            // btnSTLDatenEditieren
            // 
            resources1.ApplyResources(this.btnSTLDatenEditieren, "btnSTLDatenEditieren");
            this.btnSTLDatenEditieren.Name = "btnSTLDatenEditieren";
            this.HelpProvider.SetShowHelp(this.btnSTLDatenEditieren, ((bool)(resources1.GetObject("btnSTLDatenEditieren.ShowHelp"))));
            this.btnSTLDatenEditieren.UseVisualStyleBackColor = true;
            this.btnSTLDatenEditieren.Click += new System.EventHandler(this.btnSTLInfoEditieren_Click);
            // 
            // lblRotZ
            // 
            this.lblRotZ.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblRotZ, "lblRotZ");
            this.lblRotZ.ForeColor = System.Drawing.Color.Black;
            this.lblRotZ.Name = "lblRotZ";
            this.HelpProvider.SetShowHelp(this.lblRotZ, ((bool)(resources1.GetObject("lblRotZ.ShowHelp"))));
            // 
            // lblRotY
            // 
            this.lblRotY.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblRotY, "lblRotY");
            this.lblRotY.ForeColor = System.Drawing.Color.Black;
            this.lblRotY.Name = "lblRotY";
            this.HelpProvider.SetShowHelp(this.lblRotY, ((bool)(resources1.GetObject("lblRotY.ShowHelp"))));
            // 
            // lblRotX
            // 
            this.lblRotX.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblRotX, "lblRotX");
            this.lblRotX.ForeColor = System.Drawing.Color.Black;
            this.lblRotX.Name = "lblRotX";
            this.HelpProvider.SetShowHelp(this.lblRotX, ((bool)(resources1.GetObject("lblRotX.ShowHelp"))));
            // 
            // lblRotieren
            // 
            resources1.ApplyResources(this.lblRotieren, "lblRotieren");
            this.lblRotieren.BackColor = System.Drawing.Color.Transparent;
            this.lblRotieren.Name = "lblRotieren";
            this.HelpProvider.SetShowHelp(this.lblRotieren, ((bool)(resources1.GetObject("lblRotieren.ShowHelp"))));
            // 
            // lblZLaenge
            // 
            this.lblZLaenge.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblZLaenge, "lblZLaenge");
            this.lblZLaenge.ForeColor = System.Drawing.Color.Black;
            this.lblZLaenge.Name = "lblZLaenge";
            this.HelpProvider.SetShowHelp(this.lblZLaenge, ((bool)(resources1.GetObject("lblZLaenge.ShowHelp"))));
            // 
            // lblZMax
            // 
            this.lblZMax.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblZMax, "lblZMax");
            this.lblZMax.ForeColor = System.Drawing.Color.Black;
            this.lblZMax.Name = "lblZMax";
            this.HelpProvider.SetShowHelp(this.lblZMax, ((bool)(resources1.GetObject("lblZMax.ShowHelp"))));
            // 
            // lblZMin
            // 
            this.lblZMin.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblZMin, "lblZMin");
            this.lblZMin.ForeColor = System.Drawing.Color.Black;
            this.lblZMin.Name = "lblZMin";
            this.HelpProvider.SetShowHelp(this.lblZMin, ((bool)(resources1.GetObject("lblZMin.ShowHelp"))));
            // 
            // lblYLaenge
            // 
            this.lblYLaenge.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblYLaenge, "lblYLaenge");
            this.lblYLaenge.ForeColor = System.Drawing.Color.Black;
            this.lblYLaenge.Name = "lblYLaenge";
            this.HelpProvider.SetShowHelp(this.lblYLaenge, ((bool)(resources1.GetObject("lblYLaenge.ShowHelp"))));
            // 
            // lblYMax
            // 
            this.lblYMax.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblYMax, "lblYMax");
            this.lblYMax.ForeColor = System.Drawing.Color.Black;
            this.lblYMax.Name = "lblYMax";
            this.HelpProvider.SetShowHelp(this.lblYMax, ((bool)(resources1.GetObject("lblYMax.ShowHelp"))));
            // 
            // lblYMin
            // 
            this.lblYMin.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblYMin, "lblYMin");
            this.lblYMin.ForeColor = System.Drawing.Color.Black;
            this.lblYMin.Name = "lblYMin";
            this.HelpProvider.SetShowHelp(this.lblYMin, ((bool)(resources1.GetObject("lblYMin.ShowHelp"))));
            // 
            // lblXLaenge
            // 
            this.lblXLaenge.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblXLaenge, "lblXLaenge");
            this.lblXLaenge.ForeColor = System.Drawing.Color.Black;
            this.lblXLaenge.Name = "lblXLaenge";
            this.HelpProvider.SetShowHelp(this.lblXLaenge, ((bool)(resources1.GetObject("lblXLaenge.ShowHelp"))));
            // 
            // lblXMax
            // 
            this.lblXMax.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblXMax, "lblXMax");
            this.lblXMax.ForeColor = System.Drawing.Color.Black;
            this.lblXMax.Name = "lblXMax";
            this.HelpProvider.SetShowHelp(this.lblXMax, ((bool)(resources1.GetObject("lblXMax.ShowHelp"))));
            // 
            // lblXMin
            // 
            this.lblXMin.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblXMin, "lblXMin");
            this.lblXMin.ForeColor = System.Drawing.Color.Black;
            this.lblXMin.Name = "lblXMin";
            this.HelpProvider.SetShowHelp(this.lblXMin, ((bool)(resources1.GetObject("lblXMin.ShowHelp"))));
            // 
            // lblLaenge
            // 
            resources1.ApplyResources(this.lblLaenge, "lblLaenge");
            this.lblLaenge.BackColor = System.Drawing.Color.Transparent;
            this.lblLaenge.Name = "lblLaenge";
            this.HelpProvider.SetShowHelp(this.lblLaenge, ((bool)(resources1.GetObject("lblLaenge.ShowHelp"))));
            // 
            // lblY
            // 
            resources1.ApplyResources(this.lblY, "lblY");
            this.lblY.BackColor = System.Drawing.Color.Transparent;
            this.lblY.Name = "lblY";
            this.HelpProvider.SetShowHelp(this.lblY, ((bool)(resources1.GetObject("lblY.ShowHelp"))));
            // 
            // lblX
            // 
            resources1.ApplyResources(this.lblX, "lblX");
            this.lblX.BackColor = System.Drawing.Color.Transparent;
            this.lblX.Name = "lblX";
            this.HelpProvider.SetShowHelp(this.lblX, ((bool)(resources1.GetObject("lblX.ShowHelp"))));
            // 
            // lblMin
            // 
            resources1.ApplyResources(this.lblMin, "lblMin");
            this.lblMin.BackColor = System.Drawing.Color.Transparent;
            this.lblMin.Name = "lblMin";
            this.HelpProvider.SetShowHelp(this.lblMin, ((bool)(resources1.GetObject("lblMin.ShowHelp"))));
            // 
            // lblMax
            // 
            resources1.ApplyResources(this.lblMax, "lblMax");
            this.lblMax.BackColor = System.Drawing.Color.Transparent;
            this.lblMax.Name = "lblMax";
            this.HelpProvider.SetShowHelp(this.lblMax, ((bool)(resources1.GetObject("lblMax.ShowHelp"))));
            // 
            // lblZ
            // 
            resources1.ApplyResources(this.lblZ, "lblZ");
            this.lblZ.BackColor = System.Drawing.Color.Transparent;
            this.lblZ.Name = "lblZ";
            this.HelpProvider.SetShowHelp(this.lblZ, ((bool)(resources1.GetObject("lblZ.ShowHelp"))));
            // 
            // expandoBearbeitungsdaten
            // 
            resources1.ApplyResources(this.expandoBearbeitungsdaten, "expandoBearbeitungsdaten");
            this.expandoBearbeitungsdaten.Animate = true;
            this.expandoBearbeitungsdaten.ExpandedHeight = 130;
            this.expandoBearbeitungsdaten.ForeColor = System.Drawing.Color.Black;
            this.expandoBearbeitungsdaten.Items.AddRange(new System.Windows.Forms.Control[] {
            this.lblMaterial,
            this.btnEditierenBearbeitungsdaten,
            this.lblWerkzSchlichten,
            this.lblWerkSchruppen,
            this.lblMaterial1,
            this.lblSchlichten,
            this.lblSchruppen});
            this.expandoBearbeitungsdaten.Name = "expandoBearbeitungsdaten";
            this.HelpProvider.SetShowHelp(this.expandoBearbeitungsdaten, ((bool)(resources1.GetObject("expandoBearbeitungsdaten.ShowHelp"))));
            // 
            // lblMaterial
            // 
            resources1.ApplyResources(this.lblMaterial, "lblMaterial");
            this.lblMaterial.BackColor = System.Drawing.Color.Transparent;
            this.lblMaterial.Name = "lblMaterial";
            this.HelpProvider.SetShowHelp(this.lblMaterial, ((bool)(resources1.GetObject("lblMaterial.ShowHelp"))));
            // 
            // btnEditierenBearbeitungsdaten
            // 
            resources1.ApplyResources(this.btnEditierenBearbeitungsdaten, "btnEditierenBearbeitungsdaten");
            this.btnEditierenBearbeitungsdaten.Name = "btnEditierenBearbeitungsdaten";
            this.HelpProvider.SetShowHelp(this.btnEditierenBearbeitungsdaten, ((bool)(resources1.GetObject("btnEditierenBearbeitungsdaten.ShowHelp"))));
            this.btnEditierenBearbeitungsdaten.UseVisualStyleBackColor = true;
            this.btnEditierenBearbeitungsdaten.Click += new System.EventHandler(this.btnEditierenBearbeitungsdaten_Click);
            // 
            // lblWerkzSchlichten
            // 
            resources1.ApplyResources(this.lblWerkzSchlichten, "lblWerkzSchlichten");
            this.lblWerkzSchlichten.BackColor = System.Drawing.Color.Transparent;
            this.lblWerkzSchlichten.Name = "lblWerkzSchlichten";
            this.HelpProvider.SetShowHelp(this.lblWerkzSchlichten, ((bool)(resources1.GetObject("lblWerkzSchlichten.ShowHelp"))));
            // 
            // lblWerkSchruppen
            // 
            resources1.ApplyResources(this.lblWerkSchruppen, "lblWerkSchruppen");
            this.lblWerkSchruppen.BackColor = System.Drawing.Color.Transparent;
            this.lblWerkSchruppen.Name = "lblWerkSchruppen";
            this.HelpProvider.SetShowHelp(this.lblWerkSchruppen, ((bool)(resources1.GetObject("lblWerkSchruppen.ShowHelp"))));
            // 
            // lblMaterial1
            // 
            resources1.ApplyResources(this.lblMaterial1, "lblMaterial1");
            this.lblMaterial1.BackColor = System.Drawing.Color.Transparent;
            this.lblMaterial1.Name = "lblMaterial1";
            this.HelpProvider.SetShowHelp(this.lblMaterial1, ((bool)(resources1.GetObject("lblMaterial1.ShowHelp"))));
            // 
            // lblSchlichten
            // 
            resources1.ApplyResources(this.lblSchlichten, "lblSchlichten");
            this.lblSchlichten.BackColor = System.Drawing.Color.Transparent;
            this.lblSchlichten.Name = "lblSchlichten";
            this.HelpProvider.SetShowHelp(this.lblSchlichten, ((bool)(resources1.GetObject("lblSchlichten.ShowHelp"))));
            // 
            // lblSchruppen
            // 
            resources1.ApplyResources(this.lblSchruppen, "lblSchruppen");
            this.lblSchruppen.BackColor = System.Drawing.Color.Transparent;
            this.lblSchruppen.Name = "lblSchruppen";
            this.HelpProvider.SetShowHelp(this.lblSchruppen, ((bool)(resources1.GetObject("lblSchruppen.ShowHelp"))));
            // 
            // expandoBearbeitungsBedingungen
            // 
            resources1.ApplyResources(this.expandoBearbeitungsBedingungen, "expandoBearbeitungsBedingungen");
            this.expandoBearbeitungsBedingungen.Animate = true;
            this.expandoBearbeitungsBedingungen.ExpandedHeight = 220;
            this.expandoBearbeitungsBedingungen.ForeColor = System.Drawing.Color.Black;
            this.expandoBearbeitungsBedingungen.Items.AddRange(new System.Windows.Forms.Control[] {
            this.btnBearbBedEditieren,
            this.lblBearbeitungGegenlagerseite1,
            this.lblBearbeitungGegenlagerseite,
            this.lblBearbeitungszoneZ,
            this.lblRohkoerperZ,
            this.lblBearbeitungszoneY,
            this.lblRohkoerperY,
            this.lblBearbeitungSpannseite1,
            this.lblBearbeitungszoneX,
            this.lblRohkoerperX,
            this.lblBearbeitungSpannseite,
            this.lblBearbBedY,
            this.lblBearbBedX,
            this.lblRohkoerper,
            this.lblBearbeitungszone,
            this.lblBearbBedZ});
            this.expandoBearbeitungsBedingungen.Name = "expandoBearbeitungsBedingungen";
            this.HelpProvider.SetShowHelp(this.expandoBearbeitungsBedingungen, ((bool)(resources1.GetObject("expandoBearbeitungsBedingungen.ShowHelp"))));
            // 
            // btnBearbBedEditieren
            // 
            resources1.ApplyResources(this.btnBearbBedEditieren, "btnBearbBedEditieren");
            this.btnBearbBedEditieren.Name = "btnBearbBedEditieren";
            this.HelpProvider.SetShowHelp(this.btnBearbBedEditieren, ((bool)(resources1.GetObject("btnBearbBedEditieren.ShowHelp"))));
            this.btnBearbBedEditieren.UseVisualStyleBackColor = true;
            this.btnBearbBedEditieren.Click += new System.EventHandler(this.btnBearbBedEditieren_Click);
            // 
            // lblBearbeitungGegenlagerseite1
            // 
            this.lblBearbeitungGegenlagerseite1.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblBearbeitungGegenlagerseite1, "lblBearbeitungGegenlagerseite1");
            this.lblBearbeitungGegenlagerseite1.ForeColor = System.Drawing.Color.Black;
            this.lblBearbeitungGegenlagerseite1.Name = "lblBearbeitungGegenlagerseite1";
            this.HelpProvider.SetShowHelp(this.lblBearbeitungGegenlagerseite1, ((bool)(resources1.GetObject("lblBearbeitungGegenlagerseite1.ShowHelp"))));
            // 
            // lblBearbeitungGegenlagerseite
            // 
            resources1.ApplyResources(this.lblBearbeitungGegenlagerseite, "lblBearbeitungGegenlagerseite");
            this.lblBearbeitungGegenlagerseite.BackColor = System.Drawing.Color.Transparent;
            this.lblBearbeitungGegenlagerseite.Name = "lblBearbeitungGegenlagerseite";
            this.HelpProvider.SetShowHelp(this.lblBearbeitungGegenlagerseite, ((bool)(resources1.GetObject("lblBearbeitungGegenlagerseite.ShowHelp"))));
            // 
            // lblBearbeitungszoneZ
            // 
            this.lblBearbeitungszoneZ.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblBearbeitungszoneZ, "lblBearbeitungszoneZ");
            this.lblBearbeitungszoneZ.ForeColor = System.Drawing.Color.Black;
            this.lblBearbeitungszoneZ.Name = "lblBearbeitungszoneZ";
            this.HelpProvider.SetShowHelp(this.lblBearbeitungszoneZ, ((bool)(resources1.GetObject("lblBearbeitungszoneZ.ShowHelp"))));
            // 
            // lblRohkoerperZ
            // 
            this.lblRohkoerperZ.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblRohkoerperZ, "lblRohkoerperZ");
            this.lblRohkoerperZ.ForeColor = System.Drawing.Color.Black;
            this.lblRohkoerperZ.Name = "lblRohkoerperZ";
            this.HelpProvider.SetShowHelp(this.lblRohkoerperZ, ((bool)(resources1.GetObject("lblRohkoerperZ.ShowHelp"))));
            // 
            // lblBearbeitungszoneY
            // 
            this.lblBearbeitungszoneY.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblBearbeitungszoneY, "lblBearbeitungszoneY");
            this.lblBearbeitungszoneY.ForeColor = System.Drawing.Color.Black;
            this.lblBearbeitungszoneY.Name = "lblBearbeitungszoneY";
            this.HelpProvider.SetShowHelp(this.lblBearbeitungszoneY, ((bool)(resources1.GetObject("lblBearbeitungszoneY.ShowHelp"))));
            // 
            // lblRohkoerperY
            // 
            this.lblRohkoerperY.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblRohkoerperY, "lblRohkoerperY");
            this.lblRohkoerperY.ForeColor = System.Drawing.Color.Black;
            this.lblRohkoerperY.Name = "lblRohkoerperY";
            this.HelpProvider.SetShowHelp(this.lblRohkoerperY, ((bool)(resources1.GetObject("lblRohkoerperY.ShowHelp"))));
            // 
            // lblBearbeitungSpannseite1
            // 
            this.lblBearbeitungSpannseite1.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblBearbeitungSpannseite1, "lblBearbeitungSpannseite1");
            this.lblBearbeitungSpannseite1.ForeColor = System.Drawing.Color.Black;
            this.lblBearbeitungSpannseite1.Name = "lblBearbeitungSpannseite1";
            this.HelpProvider.SetShowHelp(this.lblBearbeitungSpannseite1, ((bool)(resources1.GetObject("lblBearbeitungSpannseite1.ShowHelp"))));
            // 
            // lblBearbeitungszoneX
            // 
            this.lblBearbeitungszoneX.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblBearbeitungszoneX, "lblBearbeitungszoneX");
            this.lblBearbeitungszoneX.ForeColor = System.Drawing.Color.Black;
            this.lblBearbeitungszoneX.Name = "lblBearbeitungszoneX";
            this.HelpProvider.SetShowHelp(this.lblBearbeitungszoneX, ((bool)(resources1.GetObject("lblBearbeitungszoneX.ShowHelp"))));
            // 
            // lblRohkoerperX
            // 
            this.lblRohkoerperX.BackColor = System.Drawing.Color.Transparent;
            resources1.ApplyResources(this.lblRohkoerperX, "lblRohkoerperX");
            this.lblRohkoerperX.ForeColor = System.Drawing.Color.Black;
            this.lblRohkoerperX.Name = "lblRohkoerperX";
            this.HelpProvider.SetShowHelp(this.lblRohkoerperX, ((bool)(resources1.GetObject("lblRohkoerperX.ShowHelp"))));
        }
    }
}
