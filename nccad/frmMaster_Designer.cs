namespace nccad
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmMaster :
        Form
    {
        /// <summary>
        /// Used for containing all the .designer.cs code parts.
        /// </summary>
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources =
                    new System.ComponentModel.ComponentResourceManager(typeof(frmMaster));
            //
            // mnuParameterSimulation
            //
            this.mnuParameterSimulation.DropDownItems.AddRange(new
            System.Windows.Forms.ToolStripItem[] {
            this.mnuParameterSimulationWNP,
            this.mnuParameterSimulationAusschnitt,
            this.mnuParameterSimulationGeschwindigkeit});
            resources.ApplyResources(this.mnuParameterSimulation, "mnuParameterSimulation");
            this.mnuParameterSimulation.Name = "mnuParameterSimulation";
            //
            // mnuParameterSimulationWNP
            //
            resources.ApplyResources(this.mnuParameterSimulationWNP, "mnuParameterSimulationWNP");
            this.mnuParameterSimulationWNP.Name = "mnuParameterSimulationWNP";
            //
            // mnuParameterSimulationAusschnitt
            //
            resources.ApplyResources(this.mnuParameterSimulationAusschnitt, "mnuParameterSimulationAusschnitt");
            this.mnuParameterSimulationAusschnitt.Name = "mnuParameterSimulationAusschnitt";
            //
            // mnuParameterSimulationGeschwindigkeit
            //
            resources.ApplyResources(this.mnuParameterSimulationGeschwindigkeit, "mnuParameterSimulationGeschwindigkeit");
            this.mnuParameterSimulationGeschwindigkeit.Name = "mnuParameterSimulationGeschwindigkeit";
            //
            // mnuParameterCAD
            //
            this.mnuParameterCAD.DropDownItems.AddRange(new
            System.Windows.Forms.ToolStripItem[] {
            this.mnuParameterCADBeschriftung,
            this.mnuCADEinstellungen});
            resources.ApplyResources(this.mnuParameterCAD, "mnuParameterCAD");
            this.mnuParameterCAD.Name = "mnuParameterCAD";
            //
            // mnuParameterCADBeschriftung
            //
            resources.ApplyResources(this.mnuParameterCADBeschriftung, "mnuParameterCADBeschriftung");
            this.mnuParameterCADBeschriftung.Name = "mnuParameterCADBeschriftung";
            this.mnuParameterCADBeschriftung.Click += new System.EventHandler(this.mnuParameterCADBeschriftung_Click);
            //
            // mnuCADEinstellungen
            //
            this.mnuCADEinstellungen.Name = "mnuCADEinstellungen";
            resources.ApplyResources(this.mnuCADEinstellungen, "mnuCADEinstellungen");
            this.mnuCADEinstellungen.Click += new System.EventHandler(this.mnuCADEinstellungen_Click);
            //
            // mnuParameterCAM
            //
            this.mnuParameterCAM.DropDownItems.AddRange(new
            System.Windows.Forms.ToolStripItem[] {
            this.mnuParameterCAMFraesmassstab,
            this.mnuParameterCAMTechnologie,
            this.mnuParameterCAMWerkzeuge,
            this.wzLWizardToolStripMenuItem,
            this.mnuParameterCAMWerkzeugbeschreibung,
            this.mnuParameterCAMWerkzeugmagazine,
            this.toolStripMenuItem4,
            this.mnuParameterCAM_Bez_IO,
            this.mnuServiceFunktionen,
            this.mnuNCCodeGenerierung,
            this.wzWDatenToolStripMenuItem,
            this.kreisbogeninterpolationToolStripMenuItem,
            this.fraesMassstabToolStripMenuItem});
            resources.ApplyResources(this.mnuParameterCAM, "mnuParameterCAM");
            this.mnuParameterCAM.Name = "mnuParameterCAM";
            //
            // mnuParameterCAMFraesmassstab
            //
            this.mnuParameterCAMFraesmassstab.Name = "mnuParameterCAMFraesmassstab";
            resources.ApplyResources(this.mnuParameterCAMFraesmassstab, "mnuParameterCAMFraesmassstab");
            //
            // mnuParameterCAMTechnologie
            //
            this.mnuParameterCAMTechnologie.DropDownItems.AddRange(new
            System.Windows.Forms.ToolStripItem[] {
            this.mnuParameterCAMTechnologieStandard,
            this.mnuParameterCAMTechnologieSTL,
            this.mnuParameterCAMTechnologieSTLD});
            this.mnuParameterCAMTechnologie.Name = "mnuParameterCAMTechnologie";
            resources.ApplyResources(this.mnuParameterCAMTechnologie, "mnuParameterCAMTechnologie");
            //
            // mnuParameterCAMTechnologieStandard
            //
            this.mnuParameterCAMTechnologieStandard.Name = "mnuParameterCAMTechnologieStandard";
            resources.ApplyResources(this.mnuParameterCAMTechnologieStandard, "mnuParameterCAMTechnologieStandard");
            //
            // mnuParameterCAMTechnologieSTL
            //
            this.mnuParameterCAMTechnologieSTL.Name = "mnuParameterCAMTechnologieSTL";
            resources.ApplyResources(this.mnuParameterCAMTechnologieSTL, "mnuParameterCAMTechnologieSTL");
            //
            // mnuParameterCAMTechnologieSTLD
            //
            this.mnuParameterCAMTechnologieSTLD.Name = "mnuParameterCAMTechnologieSTLD";
            resources.ApplyResources(this.mnuParameterCAMTechnologieSTLD, "mnuParameterCAMTechnologieSTLD");
            //
            // mnuParameterCAMWerkzeuge
            //
            this.mnuParameterCAMWerkzeuge.Name = "mnuParameterCAMWerkzeuge";
            resources.ApplyResources(this.mnuParameterCAMWerkzeuge, "mnuParameterCAMWerkzeuge");
            this.mnuParameterCAMWerkzeuge.Click += new System.EventHandler(this.mnuParameterCAMWerkzeuge_Click);
            //
            // wzLWizardToolStripMenuItem
            //
            this.wzLWizardToolStripMenuItem.Name = "wzLWizardToolStripMenuItem";
            resources.ApplyResources(this.wzLWizardToolStripMenuItem, "wzLWizardToolStripMenuItem");
            this.wzLWizardToolStripMenuItem.Click += new System.EventHandler(this.wzLWizardToolStripMenuItem_Click);
            //
            // mnuParameterCAMWerkzeugbeschreibung
            //
            this.mnuParameterCAMWerkzeugbeschreibung.Name = "mnuParameterCAMWerkzeugbeschreibung";
            resources.ApplyResources(this.mnuParameterCAMWerkzeugbeschreibung, "mnuParameterCAMWerkzeugbeschreibung");
            this.mnuParameterCAMWerkzeugbeschreibung.Click += new System.EventHandler(this.mnuParameterCAMWerkzeugbeschreibung_Click);
            //
            // mnuParameterCAMWerkzeugmagazine
            //
            this.mnuParameterCAMWerkzeugmagazine.Name = "mnuParameterCAMWerkzeugmagazine";
            resources.ApplyResources(this.mnuParameterCAMWerkzeugmagazine, "mnuParameterCAMWerkzeugmagazine");
            //
            // toolStripMenuItem4
            //
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            //
            // mnuParameterCAM_Bez_IO
            //
            this.mnuParameterCAM_Bez_IO.Name = "mnuParameterCAM_Bez_IO";
            resources.ApplyResources(this.mnuParameterCAM_Bez_IO, "mnuParameterCAM_Bez_IO");
            this.mnuParameterCAM_Bez_IO.Click += new System.EventHandler(this.mnuParameterCAM_Bez_IO_Click);
            //
            // mnuServiceFunktionen
            //
            this.mnuServiceFunktionen.Name = "mnuServiceFunktionen";
            resources.ApplyResources(this.mnuServiceFunktionen, "mnuServiceFunktionen");
            this.mnuServiceFunktionen.Click += new System.EventHandler(this.mnuServiceFunktionen_Click);
            //
            // mnuNCCodeGenerierung
            //
            this.mnuNCCodeGenerierung.Name = "mnuNCCodeGenerierung";
            resources.ApplyResources(this.mnuNCCodeGenerierung, "mnuNCCodeGenerierung");
            this.mnuNCCodeGenerierung.Click += new System.EventHandler(this.mnuNCCodeGenerierung_Click);
            //
            // wzWDatenToolStripMenuItem
            //
            this.wzWDatenToolStripMenuItem.Name = "wzWDatenToolStripMenuItem";
            resources.ApplyResources(this.wzWDatenToolStripMenuItem, "wzWDatenToolStripMenuItem");
            this.wzWDatenToolStripMenuItem.Click += new System.EventHandler(this.wzWDatenToolStripMenuItem_Click);
            //
            // kreisbogeninterpolationToolStripMenuItem
            //
            this.kreisbogeninterpolationToolStripMenuItem.Name = "kreisbogeninterpolationToolStripMenuItem";
            resources.ApplyResources(this.kreisbogeninterpolationToolStripMenuItem, "kreisbogeninterpolationToolStripMenuItem");
            this.kreisbogeninterpolationToolStripMenuItem.Click += new System.EventHandler(this.kreisbogeninterpolationToolStripMenuItem_Click);
            //
            // fraesMassstabToolStripMenuItem
            //
            this.fraesMassstabToolStripMenuItem.Name = "fraesMassstabToolStripMenuItem";
            resources.ApplyResources(this.fraesMassstabToolStripMenuItem, "fraesMassstabToolStripMenuItem");
            this.fraesMassstabToolStripMenuItem.Click += new System.EventHandler(this.fraesMasstabToolStripMenuItem_Click);
            //
            // mnuParameterDateien
            //
            this.mnuParameterDateien.DropDownItems.AddRange(new
            System.Windows.Forms.ToolStripItem[] {
            this.mnuOrdnerWaehlen,
            this.mnuImportExport});
            resources.ApplyResources(this.mnuParameterDateien, "mnuParameterDateien");
            this.mnuParameterDateien.Name = "mnuParameterDateien";
            //
            // mnuOrdnerWaehlen
            //
            resources.ApplyResources(this.mnuOrdnerWaehlen, "mnuOrdnerWaehlen");
            this.mnuOrdnerWaehlen.Name = "mnuOrdnerWaehlen";
            this.mnuOrdnerWaehlen.Click += new System.EventHandler(this.mnuOrdnerWaehlen_Click);
            //
            // mnuImportExport
            //
            resources.ApplyResources(this.mnuImportExport, "mnuImportExport");
            this.mnuImportExport.Name = "mnuImportExport";
            this.mnuImportExport.Click += new System.EventHandler(this.mnuImport_Click);
            //
            // toolStripMenuItem10
            //
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
            //
            // mnuParameterSprache
            //
            this.mnuParameterSprache.DropDownItems.AddRange(new
            System.Windows.Forms.ToolStripItem[] {
            this.mnuLanguage_de,
            this.mnuLanguage_en,
            this.mnuLanguage_fr,
            this.mnuLanguage_ru,
            this.mnuLanguage_sp,
            this.mnuLanguage_fin,
            this.mnuLanguage_cz});
            this.mnuParameterSprache.Name = "mnuParameterSprache";
            resources.ApplyResources(this.mnuParameterSprache, "mnuParameterSprache");
            //
            // mnuLanguage_de
            //
            this.mnuLanguage_de.Name = "mnuLanguage_de";
            resources.ApplyResources(this.mnuLanguage_de, "mnuLanguage_de");
            this.mnuLanguage_de.Click += new System.EventHandler(this.mnuLanguage_de_Click);
            //
            // mnuLanguage_en
            //
            this.mnuLanguage_en.Name = "mnuLanguage_en";
            resources.ApplyResources(this.mnuLanguage_en, "mnuLanguage_en");
            this.mnuLanguage_en.Click += new System.EventHandler(this.mnuLanguage_en_Click);
            //
            // mnuLanguage_fr
            //
            this.mnuLanguage_fr.Name = "mnuLanguage_fr";
            resources.ApplyResources(this.mnuLanguage_fr, "mnuLanguage_fr");
            this.mnuLanguage_fr.Click += new System.EventHandler(this.mnuLanguage_fr_Click);
            //
            // mnuLanguage_ru
            //
            this.mnuLanguage_ru.Name = "mnuLanguage_ru";
            resources.ApplyResources(this.mnuLanguage_ru, "mnuLanguage_ru");
            this.mnuLanguage_ru.Click += new System.EventHandler(this.mnuLanguage_ru_Click);
            //
            // mnuLanguage_sp
            //
            this.mnuLanguage_sp.Name = "mnuLanguage_sp";
            resources.ApplyResources(this.mnuLanguage_sp, "mnuLanguage_sp");
            this.mnuLanguage_sp.Click += new System.EventHandler(this.mnuLanguage_sp_Click);
            //
            // mnuLanguage_fin
            //
            this.mnuLanguage_fin.Name = "mnuLanguage_fin";
            resources.ApplyResources(this.mnuLanguage_fin, "mnuLanguage_fin");
            this.mnuLanguage_fin.Click += new System.EventHandler(this.mnuLanguage_fin_Click);
            //
            // mnuLanguage_cz
            //
            this.mnuLanguage_cz.Name = "mnuLanguage_cz";
            resources.ApplyResources(this.mnuLanguage_cz, "mnuLanguage_cz");
            this.mnuLanguage_cz.Click += new System.EventHandler(this.mnuLanguage_cz_Click);
            //
            // mnuMakros
            //
            this.mnuMakros.DropDownItems.AddRange(new
            System.Windows.Forms.ToolStripItem[] {
            this.mnuMakroLaden,
            this.mnuMakroProjekt,
            this.makroEinstellungenToolStripMenuItem});
            this.mnuMakros.Name = "mnuMakros";
            resources.ApplyResources(this.mnuMakros, "mnuMakros");
            //
            // mnuMakroLaden
            //
            this.mnuMakroLaden.Name = "mnuMakroLaden";
            resources.ApplyResources(this.mnuMakroLaden, "mnuMakroLaden");
            this.mnuMakroLaden.Click += new System.EventHandler(this.makroLadenToolStripMenuItem_Click);
            //
            // mnuMakroProjekt
            //
            this.mnuMakroProjekt.Name = "mnuMakroProjekt";
            resources.ApplyResources(this.mnuMakroProjekt, "mnuMakroProjekt");
            this.mnuMakroProjekt.Click += new System.EventHandler(this.mnuMakroProjekt_Click);
            //
            // makroEinstellungenToolStripMenuItem
            //
            this.makroEinstellungenToolStripMenuItem.Name = "makroEinstellungenToolStripMenuItem";
            resources.ApplyResources(this.makroEinstellungenToolStripMenuItem, "makroEinstellungenToolStripMenuItem");
            this.makroEinstellungenToolStripMenuItem.Click += new System.EventHandler(this.makroEinstellungenToolStripMenuItem_Click);
            //
            // developerToolStripMenuItem
            //
            this.developerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mBHMIToolStripMenuItem,
            this.tsmStartTestRoutine,
            this.updatePruefenToolStripMenuItem,
            this.wzKorrToolStripMenuItem,
            this.wNPTabelleÖffnenToolStripMenuItem,
            this.krBgInterpolToolStripMenuItem});
            this.developerToolStripMenuItem.Name = "developerToolStripMenuItem";
            resources.ApplyResources(this.developerToolStripMenuItem, "developerToolStripMenuItem");
            //
            // mBHMIToolStripMenuItem
            //
            this.mBHMIToolStripMenuItem.Name = "mBHMIToolStripMenuItem";
            resources.ApplyResources(this.mBHMIToolStripMenuItem, "mBHMIToolStripMenuItem");
            this.mBHMIToolStripMenuItem.Click += new System.EventHandler(this.mBHMIToolStripMenuItem_Click);
            //
            // tsmStartTestRoutine
            //
            this.tsmStartTestRoutine.Name = "tsmStartTestRoutine";
            resources.ApplyResources(this.tsmStartTestRoutine, "tsmStartTestRoutine");
            this.tsmStartTestRoutine.Click += new System.EventHandler(this.testNCWizardToolStripMenuItem_Click);
            //
            // updatePruefenToolStripMenuItem
            //
            this.updatePruefenToolStripMenuItem.Name = "updatePruefenToolStripMenuItem";
            resources.ApplyResources(this.updatePruefenToolStripMenuItem, "updatePruefenToolStripMenuItem");
            this.updatePruefenToolStripMenuItem.Click += new System.EventHandler(this.updatePrüfenToolStripMenuItem_Click);
            //
            // wzKorrToolStripMenuItem
            //
            this.wzKorrToolStripMenuItem.Name = "wzKorrToolStripMenuItem";
            resources.ApplyResources(this.wzKorrToolStripMenuItem, "wzKorrToolStripMenuItem");
            this.wzKorrToolStripMenuItem.Click += new System.EventHandler(this.wzKorrToolStripMenuItem_Click);
            //
            // wNPTabelleÖffnenToolStripMenuItem
            //
            this.wNPTabelleÖffnenToolStripMenuItem.Name = "wNPTabelleÖffnenToolStripMenuItem";
            resources.ApplyResources(this.wNPTabelleÖffnenToolStripMenuItem, "wNPTabelleÖffnenToolStripMenuItem");
            this.wNPTabelleÖffnenToolStripMenuItem.Click += new System.EventHandler(this.wNPTabelleÖffnenToolStripMenuItem_Click);
            //
            // krBgInterpolToolStripMenuItem
            //
            this.krBgInterpolToolStripMenuItem.Name = "krBgInterpolToolStripMenuItem";
            resources.ApplyResources(this.krBgInterpolToolStripMenuItem, "krBgInterpolToolStripMenuItem");
            //
            // mnuHelp
            //
            this.mnuHelp.DropDownItems.AddRange(new
            System.Windows.Forms.ToolStripItem[] {
            this.mnuUseHelp,
            this.mnuHelpSplitter_1,
            this.mnuLernvideos,
            this.mnuDiaAssistent,
            this.mnuHelpSplitter_2,
            this.mnuHelpVersion,
            this.mnuHelpFileInfo,
            this.mnuHelpSplitter_3,
            this.mnuHelpHotline,
            this.mnuHelpServicedatei,
            this.mnuHelpWebpage,
            this.registrierungToolStripMenuItem,
            this.mnuHelpUpdateOEM,
            this.mnuHelpSplitter_4,
            this.mnuHelpDokumentation,
            this.toolStripMenuItem11,
            this.mnuLizenzdatenEingeben,
            this.mnuComPortSuchen,
            this.toolStripMenuItem3,
            this.infoToolStripMenuItem,
            this.umzugshelferToolStripMenuItem});
            this.mnuHelp.Name = "mnuHelp";
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            //
            // mnuUseHelp
            //
            resources.ApplyResources(this.mnuUseHelp, "mnuUseHelp");
            this.mnuUseHelp.Name = "mnuUseHelp";
            this.mnuUseHelp.Click += new System.EventHandler(this.mnuUseHelp_Click);
            //
            // mnuHelpSplitter_1
            //
            this.mnuHelpSplitter_1.Name = "mnuHelpSplitter_1";
            resources.ApplyResources(this.mnuHelpSplitter_1, "mnuHelpSplitter_1");
            //
            // mnuLernvideos
            //
            this.mnuLernvideos.DropDownItems.AddRange(new
            System.Windows.Forms.ToolStripItem[] {
            this.mnuVideo_Bediengrundlagen,
            this.mnuVideo_CADCAM_im_Dialog,
            this.mnuVideo_CAD_zeichnen_mit_nccad});
            this.mnuLernvideos.Name = "mnuLernvideos";
            resources.ApplyResources(this.mnuLernvideos, "mnuLernvideos");
            //
            // mnuVideo_Bediengrundlagen
            //
            this.mnuVideo_Bediengrundlagen.Name = "mnuVideo_Bediengrundlagen";
            resources.ApplyResources(this.mnuVideo_Bediengrundlagen, "mnuVideo_Bediengrundlagen");
            this.mnuVideo_Bediengrundlagen.Click += new System.EventHandler(this.mnuVideoBediengrundlagen_Click);
            //
            // mnuVideo_CADCAM_im_Dialog
            //
            this.mnuVideo_CADCAM_im_Dialog.Name = "mnuVideo_CADCAM_im_Dialog";
            resources.ApplyResources(this.mnuVideo_CADCAM_im_Dialog, "mnuVideo_CADCAM_im_Dialog");
            this.mnuVideo_CADCAM_im_Dialog.Click += new System.EventHandler(this.mnuVideo_CADCAM_im_Dialog_Click);
            //
            // mnuVideo_CAD_zeichnen_mit_nccad
            //
            this.mnuVideo_CAD_zeichnen_mit_nccad.Name = "mnuVideo_CAD_zeichnen_mit_nccad";
            resources.ApplyResources(this.mnuVideo_CAD_zeichnen_mit_nccad, "mnuVideo_CAD_zeichnen_mit_nccad");
            this.mnuVideo_CAD_zeichnen_mit_nccad.Click += new System.EventHandler(this.mnuVideo_CAD_zeichnen_mit_nccad_Click);
            //
            // mnuDiaAssistent
            //
            this.mnuDiaAssistent.DropDownItems.AddRange(new
            System.Windows.Forms.ToolStripItem[] {
            this.mnuDiaAssistent_CAD_Bediengrundlagen,
            this.mnuDiaAssistent_CADCAM_im_Dialog,
            this.mnuDiaAssistent_CAD_zeichnen_mit_nccad});
            this.mnuDiaAssistent.Name = "mnuDiaAssistent";
            resources.ApplyResources(this.mnuDiaAssistent, "mnuDiaAssistent");
            //
            // mnuDiaAssistent_CAD_Bediengrundlagen
            //
            this.mnuDiaAssistent_CAD_Bediengrundlagen.Name = "mnuDiaAssistent_CAD_Bediengrundlagen";
            resources.ApplyResources(this.mnuDiaAssistent_CAD_Bediengrundlagen, "mnuDiaAssistent_CAD_Bediengrundlagen");
            this.mnuDiaAssistent_CAD_Bediengrundlagen.Click += new System.EventHandler(this.mnuDiaAssistent_CAD_Bediengrundlagen_Click);
            //
            // mnuDiaAssistent_CADCAM_im_Dialog
            //
            this.mnuDiaAssistent_CADCAM_im_Dialog.Name = "mnuDiaAssistent_CADCAM_im_Dialog";
            resources.ApplyResources(this.mnuDiaAssistent_CADCAM_im_Dialog, "mnuDiaAssistent_CADCAM_im_Dialog");
            this.mnuDiaAssistent_CADCAM_im_Dialog.Click += new System.EventHandler(this.mnuDiaAssistent_CADCAM_Interaktiv_Click);
            //
            // mnuDiaAssistent_CAD_zeichnen_mit_nccad
            //
            this.mnuDiaAssistent_CAD_zeichnen_mit_nccad.Name = "mnuDiaAssistent_CAD_zeichnen_mit_nccad";
            resources.ApplyResources(this.mnuDiaAssistent_CAD_zeichnen_mit_nccad, "mnuDiaAssistent_CAD_zeichnen_mit_nccad");
            this.mnuDiaAssistent_CAD_zeichnen_mit_nccad.Click += new System.EventHandler(this.mnuDiaAssistent_Fraesen_einfach_Click);
            //
            // mnuHelpSplitter_2
            //
            this.mnuHelpSplitter_2.Name = "mnuHelpSplitter_2";
            resources.ApplyResources(this.mnuHelpSplitter_2, "mnuHelpSplitter_2");
            //
            // mnuHelpVersion
            //
            this.mnuHelpVersion.Name = "mnuHelpVersion";
            resources.ApplyResources(this.mnuHelpVersion, "mnuHelpVersion");
            this.mnuHelpVersion.Click += new System.EventHandler(this.mnuHelpVersion_Click);
            //
            // mnuHelpFileInfo
            //
            this.mnuHelpFileInfo.Name = "mnuHelpFileInfo";
            resources.ApplyResources(this.mnuHelpFileInfo, "mnuHelpFileInfo");
            this.mnuHelpFileInfo.Click += new System.EventHandler(this.mnuHelpFileInfo_Click);
            //
            // mnuHelpSplitter_3
            //
            this.mnuHelpSplitter_3.Name = "mnuHelpSplitter_3";
            resources.ApplyResources(this.mnuHelpSplitter_3, "mnuHelpSplitter_3");
            //
            // mnuHelpHotline
            //
            resources.ApplyResources(this.mnuHelpHotline, "mnuHelpHotline");
            this.mnuHelpHotline.Name = "mnuHelpHotline";
            this.mnuHelpHotline.Click += new System.EventHandler(this.mnuHelpHotline_Click);
            //
            // mnuHelpServicedatei
            //
            this.mnuHelpServicedatei.Name = "mnuHelpServicedatei";
            resources.ApplyResources(this.mnuHelpServicedatei, "mnuHelpServicedatei");
            this.mnuHelpServicedatei.Click += new System.EventHandler(this.mnuHelpServicedatei_Click);
            //
            // mnuHelpWebpage
            //
            this.mnuHelpWebpage.DropDownItems.AddRange(new
            System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpHome,
            this.mnuHelpUpdate});
            this.mnuHelpWebpage.Name = "mnuHelpWebpage";
            resources.ApplyResources(this.mnuHelpWebpage, "mnuHelpWebpage");
            //
            // mnuHelpHome
            //
            this.mnuHelpHome.Name = "mnuHelpHome";
            resources.ApplyResources(this.mnuHelpHome, "mnuHelpHome");
            this.mnuHelpHome.Click += new System.EventHandler(this.mnuHelpHome_Click);
            //
            // mnuHelpUpdate
            //
            this.mnuHelpUpdate.Name = "mnuHelpUpdate";
            resources.ApplyResources(this.mnuHelpUpdate, "mnuHelpUpdate");
            this.mnuHelpUpdate.Click += new System.EventHandler(this.mnuHelpUpdate_Click);
            //
            // registrierungToolStripMenuItem
            //
            this.registrierungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zurRegistrierungToolStripMenuItem,
            this.registrierungEingebenAnzeigenToolStripMenuItem});
            this.registrierungToolStripMenuItem.Name = "registrierungToolStripMenuItem";
            resources.ApplyResources(this.registrierungToolStripMenuItem, "registrierungToolStripMenuItem");
            //
            // zurRegistrierungToolStripMenuItem
            //
            this.zurRegistrierungToolStripMenuItem.Name = "zurRegistrierungToolStripMenuItem";
            resources.ApplyResources(this.zurRegistrierungToolStripMenuItem, "zurRegistrierungToolStripMenuItem");
            this.zurRegistrierungToolStripMenuItem.Click += new System.EventHandler(this.zurRegistrierungToolStripMenuItem_Click);
            //
            // registrierungEingebenAnzeigenToolStripMenuItem
            //
            this.registrierungEingebenAnzeigenToolStripMenuItem.Name = "registrierungEingebenAnzeigenToolStripMenuItem";
            resources.ApplyResources(this.registrierungEingebenAnzeigenToolStripMenuItem, "registrierungEingebenAnzeigenToolStripMenuItem");
            this.registrierungEingebenAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.registrierungEingebenAnzeigenToolStripMenuItem_Click);
            //
            // mnuHelpUpdateOEM
            //
            this.mnuHelpUpdateOEM.Name = "mnuHelpUpdateOEM";
            resources.ApplyResources(this.mnuHelpUpdateOEM, "mnuHelpUpdateOEM");
            this.mnuHelpUpdateOEM.Click += new System.EventHandler(this.mnuHelpUpdateOEM_Click);
            //
            // mnuHelpSplitter_4
            //
            this.mnuHelpSplitter_4.Name = "mnuHelpSplitter_4";
            resources.ApplyResources(this.mnuHelpSplitter_4, "mnuHelpSplitter_4");
            //
            // mnuHelpDokumentation
            //
            this.mnuHelpDokumentation.DropDownItems.AddRange(new
            System.Windows.Forms.ToolStripItem[] {
            this.handSteuerungStandByToolStripMenuItem1,
            this.handsteuerungMaschineLäuftToolStripMenuItem1});
            this.mnuHelpDokumentation.Name = "mnuHelpDokumentation";
            resources.ApplyResources(this.mnuHelpDokumentation, "mnuHelpDokumentation");
            //
            // handSteuerungStandByToolStripMenuItem1
            //
            this.handSteuerungStandByToolStripMenuItem1.Name = "handSteuerungStandByToolStripMenuItem1";
            resources.ApplyResources(this.handSteuerungStandByToolStripMenuItem1, "handSteuerungStandByToolStripMenuItem1");
            this.handSteuerungStandByToolStripMenuItem1.Click += new System.EventHandler(this.handSteuerungStandByToolStripMenuItem_Click);
            //
            // handsteuerungMaschineLäuftToolStripMenuItem1
            //
            this.handsteuerungMaschineLäuftToolStripMenuItem1.Name = "handsteuerungMaschineLäuftToolStripMenuItem1";
            resources.ApplyResources(this.handsteuerungMaschineLäuftToolStripMenuItem1, "handsteuerungMaschineLäuftToolStripMenuItem1");
            this.handsteuerungMaschineLäuftToolStripMenuItem1.Click += new System.EventHandler(this.handsteuerungMaschineLäuftToolStripMenuItem_Click);
            //
            // toolStripMenuItem11
            //
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            resources.ApplyResources(this.toolStripMenuItem11, "toolStripMenuItem11");
            //
            // mnuLizenzdatenEingeben
            //
            this.mnuLizenzdatenEingeben.Name = "mnuLizenzdatenEingeben";
            resources.ApplyResources(this.mnuLizenzdatenEingeben, "mnuLizenzdatenEingeben");
            this.mnuLizenzdatenEingeben.Click += new System.EventHandler(this.mnuLizenzdatenEingeben_Click);
            //
            // mnuComPortSuchen
            //
            this.mnuComPortSuchen.Name = "mnuComPortSuchen";
            resources.ApplyResources(this.mnuComPortSuchen, "mnuComPortSuchen");
            this.mnuComPortSuchen.Click += new System.EventHandler(this.mnuComPortSuchen_Click);
            //
            // toolStripMenuItem3
            //
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            //
            // infoToolStripMenuItem
            //
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            resources.ApplyResources(this.infoToolStripMenuItem, "infoToolStripMenuItem");
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            //
            // umzugshelferToolStripMenuItem
            //
            this.umzugshelferToolStripMenuItem.Name = "umzugshelferToolStripMenuItem";
            resources.ApplyResources(this.umzugshelferToolStripMenuItem, "umzugshelferToolStripMenuItem");
            this.umzugshelferToolStripMenuItem.Click += new System.EventHandler(this.Umzugshelfer_Click);
            //
            // OpenFileDialog
            //
            this.OpenFileDialog.FileName = "openFileDialog1";
            resources.ApplyResources(this.OpenFileDialog, "OpenFileDialog");
            //
            // SaveFileDialog
            //
            this.SaveFileDialog.AddExtension = false;
            //
            // dataGridViewImageColumn1
            //
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            //
            // toolStripMenuItem9
            //
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
            //
            // tmrSimulation
            //
            this.tmrSimulation.Interval = 200;
            this.tmrSimulation.Tick += new System.EventHandler(this.tmrSimulation_Tick);
            //
            // HelpProvider
            //
            resources.ApplyResources(this.HelpProvider, "HelpProvider");
            //
            // cmnuDateileiste
            //
            this.cmnuDateileiste.Items.AddRange(new
            System.Windows.Forms.ToolStripItem[] {
            this.cmnuFileClose});
            this.cmnuDateileiste.Name = "cmnuDateileiste";
            this.HelpProvider.SetShowHelp(this.cmnuDateileiste, ((bool)(resources.GetObject("cmnuDateileiste.ShowHelp"))));
            resources.ApplyResources(this.cmnuDateileiste, "cmnuDateileiste");
            //
            // cmnuFileClose
            //
            this.cmnuFileClose.Name = "cmnuFileClose";
            resources.ApplyResources(this.cmnuFileClose, "cmnuFileClose");
            this.cmnuFileClose.Click += new System.EventHandler(this.cmnuFileClose_Click);
            //
            // tmrToolTipShow
            //
            this.tmrToolTipShow.Interval = 800;
            this.tmrToolTipShow.Tick += new System.EventHandler(this.tmrToolTipShow_Tick);
            //
            // process1
            //
            this.process1.StartInfo.Domain = "";
            this.process1.StartInfo.LoadUserProfile = false;
            this.process1.StartInfo.Password = null;
            this.process1.StartInfo.StandardErrorEncoding = null;
            this.process1.StartInfo.StandardOutputEncoding = null;
            this.process1.StartInfo.UserName = "";
            this.process1.SynchronizingObject = this;
            //
            // tmrMouseFang
            //
            this.tmrMouseFang.Interval = 300;
            this.tmrMouseFang.Tick += new System.EventHandler(this.tmrMouseFang_Tick);
            //
            // sTL3DprintToolStripMenuItem
            //
            this.sTL3DprintToolStripMenuItem.Name = "sTL3DprintToolStripMenuItem";
            resources.ApplyResources(this.sTL3DprintToolStripMenuItem, "sTL3DprintToolStripMenuItem");
            // 
            // ofdSTL3Dprint
            // 
            this.ofdSTL3Dprint.FileName = "openFileDialog1";
            // 
            // ttSTL3Dprint
            // 
            this.ttSTL3Dprint.AutoPopDelay = 5000;
            this.ttSTL3Dprint.InitialDelay = 250;
            this.ttSTL3Dprint.ReshowDelay = 100;
            //
            // imlProzessketteGross
            //
            this.imlProzessketteGross.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlProzessketteGross.ImageStream")));
            this.imlProzessketteGross.TransparentColor = System.Drawing.Color.White;
            this.imlProzessketteGross.Images.SetKeyName(0, "agt_runit_d_16x24.bmp");
            this.imlProzessketteGross.Images.SetKeyName(1, "CAD_CAM_16x24.bmp");
            this.imlProzessketteGross.Images.SetKeyName(2, "CAD_16x24.bmp");
            this.imlProzessketteGross.Images.SetKeyName(3, "Simulation_16x24.bmp");
            this.imlProzessketteGross.Images.SetKeyName(4, "Maschine (2).bmp");
            this.imlProzessketteGross.Images.SetKeyName(5, "Continue_16x24.bmp");
            this.imlProzessketteGross.Images.SetKeyName(6, "Maschine_16x24_b.bmp");
            this.imlProzessketteGross.Images.SetKeyName(7, "Maschine_16x24.bmp");
            this.imlProzessketteGross.Images.SetKeyName(8, "Maschine_16x24.bmp");
            this.imlProzessketteGross.Images.SetKeyName(9, "Simulation.bmp");
            this.imlProzessketteGross.Images.SetKeyName(10, "CAD_CAM.bmp");
            this.imlProzessketteGross.Images.SetKeyName(11, "Fraesen.bmp");
            this.imlProzessketteGross.Images.SetKeyName(12, "Drehmaschine.bmp");
            this.imlProzessketteGross.Images.SetKeyName(13, "Print_Maschine_Screen96_32x24.gif");
            this.imlProzessketteGross.Images.SetKeyName(14, "Simul_32x24.bmp");
            this.imlProzessketteGross.Images.SetKeyName(15, "Start_32x24.bmp");
            this.imlProzessketteGross.Images.SetKeyName(16, "STL_32x24.bmp");
            //
            // ofdImport
            //
            this.ofdImport.FileName = "openFileDialog1";
            //
            // frmMaster
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tosContainer);
            this.Controls.Add(this.staMASTER);
            this.Controls.Add(this.mnuMASTER);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.HelpButton = true;
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mnuMASTER;
            this.Name = "frmMaster";
            this.HelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Deactivate += new System.EventHandler(this.frmMaster_Deactivate);
            this.Load += new System.EventHandler(this.MasterForm_Load);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.frmMaster_MouseDoubleClick);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmMaster_Paint);
            this.MouseEnter += new System.EventHandler(this.frmMaster_MouseEnter);
            this.Activated += new System.EventHandler(this.frmMaster_Activated);
            this.Leave += new System.EventHandler(this.frmMaster_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmMaster_MouseDown);
            this.MouseLeave += new System.EventHandler(this.frmMaster_MouseLeave);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MasterForm_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMaster_FormClosing);
            this.Resize += new System.EventHandler(this.MasterForm_Resize);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMaster_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MasterForm_KeyDown);
            this.tosContainer.ContentPanel.ResumeLayout(false);
            this.tosContainer.TopToolStripPanel.ResumeLayout(false);
            this.tosContainer.TopToolStripPanel.PerformLayout();
            this.tosContainer.ResumeLayout(false);
            this.tosContainer.PerformLayout();
            this.tabctrlAblage_2.ResumeLayout(false);
            this.tabpageAblage_0.ResumeLayout(false);
            this.tabpageAblage_0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSTART)).EndInit();
            this.pnlStartInfo.ResumeLayout(false);
            this.pnlStartInfo.PerformLayout();
            this.pnl_Versionslimitierung.ResumeLayout(false);
            this.pnl_Versionslimitierung.PerformLayout();
            this.gboVersion.ResumeLayout(false);
            this.gboVersion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            this.gbxUserData.ResumeLayout(false);
            this.gbxUserData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSTART_Background)).EndInit();
            this.tabpageAblage_1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.taskPaneEasyRunSTL)).EndInit();
            this.taskPaneEasyRunSTL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expandoArbeitsmodus)).EndInit();
            this.expandoArbeitsmodus.ResumeLayout(false);
            this.expandoArbeitsmodus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoBearbeitungsart)).EndInit();
            this.expandoBearbeitungsart.ResumeLayout(false);
            this.expandoBearbeitungsart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoEasySTLInfo)).EndInit();
            this.expandoEasySTLInfo.ResumeLayout(false);
            this.expandoEasySTLInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoBearbeitungsdaten)).EndInit();
            this.expandoBearbeitungsdaten.ResumeLayout(false);
            this.expandoBearbeitungsdaten.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoBearbeitungsBedingungen)).EndInit();
            this.expandoBearbeitungsBedingungen.ResumeLayout(false);
            this.expandoBearbeitungsBedingungen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taskPaneStart)).EndInit();
            this.taskPaneStart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expandoMaschine)).EndInit();
            this.expandoMaschine.ResumeLayout(false);
            this.expandoMaschine.PerformLayout();
            this.toolStripMaschine.ResumeLayout(false);
            this.toolStripMaschine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoStartNew)).EndInit();
            this.expandoStartNew.ResumeLayout(false);
            this.expandoStartNew.PerformLayout();
            this.tosStartNew.ResumeLayout(false);
            this.tosStartNew.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoStartOld)).EndInit();
            this.expandoStartOld.ResumeLayout(false);
            this.expandoStartOld.PerformLayout();
            this.tosStartLoad.ResumeLayout(false);
            this.tosStartLoad.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoStartSpecial)).EndInit();
            this.expandoStartSpecial.ResumeLayout(false);
            this.expandoStartSpecial.PerformLayout();
            this.tosStartSpezial.ResumeLayout(false);
            this.tosStartSpezial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoRalraTianing)).EndInit();
            this.expandoRalraTianing.ResumeLayout(false);
            this.expandoRalraTianing.PerformLayout();
            this.tosRalraTianing.ResumeLayout(false);
            this.tosRalraTianing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoContourAndBody)).EndInit();
            this.expandoContourAndBody.ResumeLayout(false);
            this.expandoContourAndBody.PerformLayout();
            this.tosContourAndBody.ResumeLayout(false);
            this.tosContourAndBody.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taskPaneCAD)).EndInit();
            this.taskPaneCAD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expandoCADCAM)).EndInit();
            this.expandoCADCAM.ResumeLayout(false);
            this.expandoCADCAM.PerformLayout();
            this.tosCADCAM.ResumeLayout(false);
            this.tosCADCAM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoCADStandard)).EndInit();
            this.expandoCADStandard.ResumeLayout(false);
            this.expandoCADStandard.PerformLayout();
            this.tosCADZeichnen1.ResumeLayout(false);
            this.tosCADZeichnen1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoCADBesonderes)).EndInit();
            this.expandoCADBesonderes.ResumeLayout(false);
            this.expandoCADBesonderes.PerformLayout();
            this.tosCADBesonderes.ResumeLayout(false);
            this.tosCADBesonderes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoCADDrehenUndFraesen)).EndInit();
            this.expandoCADDrehenUndFraesen.ResumeLayout(false);
            this.expandoCADDrehenUndFraesen.PerformLayout();
            this.tosCADDrehenUndFraesen.ResumeLayout(false);
            this.tosCADDrehenUndFraesen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoCAD3D)).EndInit();
            this.expandoCAD3D.ResumeLayout(false);
            this.expandoCAD3D.PerformLayout();
            this.tosCAD3D.ResumeLayout(false);
            this.tosCAD3D.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoCADHilfsmittel)).EndInit();
            this.expandoCADHilfsmittel.ResumeLayout(false);
            this.expandoCADHilfsmittel.PerformLayout();
            this.tosCADZeichnen3.ResumeLayout(false);
            this.tosCADZeichnen3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoCADFang)).EndInit();
            this.expandoCADFang.ResumeLayout(false);
            this.expandoCADFang.PerformLayout();
            this.tosCADFang.ResumeLayout(false);
            this.tosCADFang.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoCADBearbeitung)).EndInit();
            this.expandoCADBearbeitung.ResumeLayout(false);
            this.expandoCADBearbeitung.PerformLayout();
            this.tosCADZeichnen2.ResumeLayout(false);
            this.tosCADZeichnen2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoCADUmwandlung)).EndInit();
            this.expandoCADUmwandlung.ResumeLayout(false);
            this.expandoCADUmwandlung.PerformLayout();
            this.tosCADUmwandlung.ResumeLayout(false);
            this.tosCADUmwandlung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoCADSTL)).EndInit();
            this.expandoCADSTL.ResumeLayout(false);
            this.expandoCADSTL.PerformLayout();
            this.tosExpandoSTL.ResumeLayout(false);
            this.tosExpandoSTL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoCADSymbol)).EndInit();
            this.expandoCADSymbol.ResumeLayout(false);
            this.expandoCADSymbol.PerformLayout();
            this.tosCADSymbol.ResumeLayout(false);
            this.tosCADSymbol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoCADDokumentation)).EndInit();
            this.expandoCADDokumentation.ResumeLayout(false);
            this.expandoCADDokumentation.PerformLayout();
            this.tosDokumentation.ResumeLayout(false);
            this.tosDokumentation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoCADInformation)).EndInit();
            this.expandoCADInformation.ResumeLayout(false);
            this.expandoCADInformation.PerformLayout();
            this.tosInfo.ResumeLayout(false);
            this.tosInfo.PerformLayout();
            this.tabpageAblage_2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.taskPaneAusgabe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taskPaneSimulation)).EndInit();
            this.taskPaneSimulation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expandoSimCAM)).EndInit();
            this.expandoSimCAM.ResumeLayout(false);
            this.expandoSimCAM.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoSIM)).EndInit();
            this.expandoSIM.ResumeLayout(false);
            this.expandoSIM.PerformLayout();
            this.tosSimulation.ResumeLayout(false);
            this.tosSimulation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoNC_Code)).EndInit();
            this.expandoNC_Code.ResumeLayout(false);
            this.expandoNC_Code.PerformLayout();
            this.Splitter_NC_Editor.Panel1.ResumeLayout(false);
            this.Splitter_NC_Editor.Panel2.ResumeLayout(false);
            this.Splitter_NC_Editor.Panel2.PerformLayout();
            this.Splitter_NC_Editor.ResumeLayout(false);
            this.tosNC.ResumeLayout(false);
            this.tosNC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoNC_Statistik)).EndInit();
            this.expandoNC_Statistik.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gboSimulationAbmessungen.ResumeLayout(false);
            this.gboSimulationAbmessungen.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.gboSimulationWerkzeuge.ResumeLayout(false);
            this.gboSimulationWerkzeuge.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.gboSimulationZeit.ResumeLayout(false);
            this.gboSimulationZeit.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.gboWerkzeugnr.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.gboMakrosGeladen.ResumeLayout(false);
            this.tabpageAblage_3.ResumeLayout(false);
            this.tabctrlAblage.ResumeLayout(false);
            this.tabpageAblage_4.ResumeLayout(false);
            this.pnlSIMULATIONSteuerung.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trbSIMULATIONPosition)).EndInit();
            this.cmnuCAD.ResumeLayout(false);
            this.tabpageAblage_5.ResumeLayout(false);
            this.tabpageAblage_6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expandoCAD1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabpageZeichnungsteilLinie.ResumeLayout(false);
            this.gboLinienart.ResumeLayout(false);
            this.gboLinienart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.gboLiniendicke.ResumeLayout(false);
            this.gboLiniendicke.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expandoSideTree)).EndInit();
            this.tabpageAblage_8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.tabpageAblage_9.ResumeLayout(false);
            this.tabctrlAblageDrucken.ResumeLayout(false);
            this.tabPageSTLLaden.ResumeLayout(false);
            this.panelSTL.ResumeLayout(false);
            this.gbxSTLLaden.ResumeLayout(false);
            this.tabPageDruckenLageGroesse.ResumeLayout(false);
            this.panelDruckenLage.ResumeLayout(false);
            this.gbxDruckenLageGroesse.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDruckenRotieren)).EndInit();
            this.tabPageIniLaden.ResumeLayout(false);
            this.panelIniLaden.ResumeLayout(false);
            this.gbxKonfigSlicer.ResumeLayout(false);
            this.pnlKonfig.ResumeLayout(false);
            this.gbxIniladen2.ResumeLayout(false);
            this.gbxIniLaden1.ResumeLayout(false);
            this.tabPageKonvertierung.ResumeLayout(false);
            this.panelKonvertierung.ResumeLayout(false);
            this.gbxKonvertierung.ResumeLayout(false);
            this.tabpageAblage_10.ResumeLayout(false);
            this.tabctrlAblageSTLMoWo.ResumeLayout(false);
            this.tabPageSTLNeuLaden.ResumeLayout(false);
            this.pnlQuickNSimpleSTL.ResumeLayout(false);
            this.gbxMoWoSTLLaden.ResumeLayout(false);
            this.tabPageAusgabeFormat.ResumeLayout(false);
            this.pnlQuickNSimpleAusgabeFormat.ResumeLayout(false);
            this.gbxQuickNSimpleArbeitsmodus.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tabPageBauteil.ResumeLayout(false);
            this.pnlQuickNSimpleBauteil.ResumeLayout(false);
            this.gbxLageGroesse.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRotieren)).EndInit();
            this.gbxBearbeitungsart.ResumeLayout(false);
            this.pnlQuickSimpleBearbeitungsart.ResumeLayout(false);
            this.pnlQuickSimpleBearbeitungsart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMaschinenbauteil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFreiformteteil)).EndInit();
            this.tabPageBearbeitung.ResumeLayout(false);
            this.pnlMoWoBearbeitungsdaten.ResumeLayout(false);
            this.gbxMMDos.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.gbxMaterial.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMittel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picweich)).EndInit();
            this.gbxWerkzeuge.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWerkzeuge)).EndInit();
            this.tabPageBearbBedingungenAbmessungen.ResumeLayout(false);
            this.pnlMoWoBearbeitungsbedingungen.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBearbBedingungen)).EndInit();
            this.gbxRohkoerper.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.gbxZuschlag.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.gbxSTLkoerper.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.tabctrlProzesskette.ResumeLayout(false);
            this.tabpageSTART.ResumeLayout(false);
            this.pnlStartTop.ResumeLayout(false);
            this.pnlStartTop.PerformLayout();
            this.tabpageAssistent.ResumeLayout(false);
            this.gbxButtonDrucken.ResumeLayout(false);
            this.tabpageCAD.ResumeLayout(false);
            this.pnlCADTop.ResumeLayout(false);
            this.pnlCADTop.PerformLayout();
            this.tabpageSIMULATION.ResumeLayout(false);
            this.pnlSimulationTop.ResumeLayout(false);
            this.tabpageAUSGABE.ResumeLayout(false);
            this.pnlAusgabeTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picInfoSmall)).EndInit();
            this.tosMASTER.ResumeLayout(false);
            this.tosMASTER.PerformLayout();
            this.cmnuCAM.ResumeLayout(false);
            this.staMASTER.ResumeLayout(false);
            this.staMASTER.PerformLayout();
            this.mnuMASTER.ResumeLayout(false);
            this.mnuMASTER.PerformLayout();
            this.cmnuDateileiste.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
