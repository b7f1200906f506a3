using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using MISC;

namespace nccad {
	partial class frmMaster {
		/// <summary>
		/// Layout and text come from frmMaster resources, keyed by each control's name.
		/// </summary>
		private void InitializeComponentPart3() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaster));
			resources.ApplyResources(this.lblBearbeitungSpannseite, "lblBearbeitungSpannseite");
			this.lblBearbeitungSpannseite.BackColor = System.Drawing.Color.Transparent;
			this.lblBearbeitungSpannseite.Name = "lblBearbeitungSpannseite";
			this.HelpProvider.SetShowHelp(this.lblBearbeitungSpannseite, ((bool)(resources.GetObject("lblBearbeitungSpannseite.ShowHelp"))));
			resources.ApplyResources(this.lblBearbBedY, "lblBearbBedY");
			this.lblBearbBedY.BackColor = System.Drawing.Color.Transparent;
			this.lblBearbBedY.Name = "lblBearbBedY";
			this.HelpProvider.SetShowHelp(this.lblBearbBedY, ((bool)(resources.GetObject("lblBearbBedY.ShowHelp"))));
			resources.ApplyResources(this.lblBearbBedX, "lblBearbBedX");
			this.lblBearbBedX.BackColor = System.Drawing.Color.Transparent;
			this.lblBearbBedX.Name = "lblBearbBedX";
			this.HelpProvider.SetShowHelp(this.lblBearbBedX, ((bool)(resources.GetObject("lblBearbBedX.ShowHelp"))));
			resources.ApplyResources(this.lblRohkoerper, "lblRohkoerper");
			this.lblRohkoerper.BackColor = System.Drawing.Color.Transparent;
			this.lblRohkoerper.Name = "lblRohkoerper";
			this.HelpProvider.SetShowHelp(this.lblRohkoerper, ((bool)(resources.GetObject("lblRohkoerper.ShowHelp"))));
			resources.ApplyResources(this.lblBearbeitungszone, "lblBearbeitungszone");
			this.lblBearbeitungszone.BackColor = System.Drawing.Color.Transparent;
			this.lblBearbeitungszone.Name = "lblBearbeitungszone";
			this.HelpProvider.SetShowHelp(this.lblBearbeitungszone, ((bool)(resources.GetObject("lblBearbeitungszone.ShowHelp"))));
			resources.ApplyResources(this.lblBearbBedZ, "lblBearbBedZ");
			this.lblBearbBedZ.BackColor = System.Drawing.Color.Transparent;
			this.lblBearbBedZ.Name = "lblBearbBedZ";
			this.HelpProvider.SetShowHelp(this.lblBearbBedZ, ((bool)(resources.GetObject("lblBearbBedZ.ShowHelp"))));
			this.taskPaneStart.AllowExpandoDragging = true;
			resources.ApplyResources(this.taskPaneStart, "taskPaneStart");
			this.taskPaneStart.Expandos.AddRange(new XPExplorerBar.Expando[] {
			        this.expandoMaschine,
			        this.expandoStartNew,
			        this.expandoStartOld,
			        this.expandoStartSpecial,
			        this.expandoRalraTianing,
			        this.expandoContourAndBody});
			this.taskPaneStart.Name = "taskPaneStart";
			this.HelpProvider.SetShowHelp(this.taskPaneStart, ((bool)(resources.GetObject("taskPaneStart.ShowHelp"))));
			this.taskPaneStart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
			resources.ApplyResources(this.expandoMaschine, "expandoMaschine");
			this.expandoMaschine.Animate = true;
			this.expandoMaschine.ExpandedHeight = 140;
			this.expandoMaschine.Items.AddRange(new System.Windows.Forms.Control[] {
			        this.toolStripMaschine});
			this.expandoMaschine.Name = "expandoMaschine";
			this.HelpProvider.SetShowHelp(this.expandoMaschine, ((bool)(resources.GetObject("expandoMaschine.ShowHelp"))));
			this.toolStripMaschine.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.toolStripMaschine, "toolStripMaschine");
			this.toolStripMaschine.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.btnMaschine1,
			        this.btnMaschine2,
			        this.btnMaschine3,
			        this.btnMaschine4,
			        this.btnMaschine5});
			this.toolStripMaschine.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.toolStripMaschine.Name = "toolStripMaschine";
			this.HelpProvider.SetShowHelp(this.toolStripMaschine, ((bool)(resources.GetObject("toolStripMaschine.ShowHelp"))));
			resources.ApplyResources(this.btnMaschine1, "btnMaschine1");
			this.btnMaschine1.BackColor = System.Drawing.Color.Transparent;
			this.btnMaschine1.Name = "btnMaschine1";
			this.btnMaschine1.Click += new System.EventHandler(this.btnMaschine_Click);
			resources.ApplyResources(this.btnMaschine2, "btnMaschine2");
			this.btnMaschine2.Name = "btnMaschine2";
			this.btnMaschine2.Click += new System.EventHandler(this.btnMaschine_Click);
			resources.ApplyResources(this.btnMaschine3, "btnMaschine3");
			this.btnMaschine3.Name = "btnMaschine3";
			this.btnMaschine3.Click += new System.EventHandler(this.btnMaschine_Click);
			resources.ApplyResources(this.btnMaschine4, "btnMaschine4");
			this.btnMaschine4.Name = "btnMaschine4";
			this.btnMaschine4.Click += new System.EventHandler(this.btnMaschine_Click);
			resources.ApplyResources(this.btnMaschine5, "btnMaschine5");
			this.btnMaschine5.Name = "btnMaschine5";
			this.btnMaschine5.Click += new System.EventHandler(this.btnMaschine_Click);
			resources.ApplyResources(this.expandoStartNew, "expandoStartNew");
			this.expandoStartNew.Animate = true;
			this.expandoStartNew.ExpandedHeight = 140;
			this.expandoStartNew.Items.AddRange(new System.Windows.Forms.Control[] {
			        this.tosStartNew});
			this.expandoStartNew.Name = "expandoStartNew";
			this.HelpProvider.SetShowHelp(this.expandoStartNew, ((bool)(resources.GetObject("expandoStartNew.ShowHelp"))));
			this.tosStartNew.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.tosStartNew, "tosStartNew");
			this.tosStartNew.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.btnSTARTEasyRunSTL,
			        this.btnSTARTRotSTL,
			        this.btnSTARTNeuFraesen,
			        this.btnSTARTNeuNEbeneFraesen,
			        this.btnSTARTNeuDrehen,
			        this.btnSTARTNeuDrehenFraesen,
			        this.btnSTARTNeuNCFraesen,
			        this.btnSTARTNeuNCDrehen,
			        this.btnSTARTNeuZeichnung,
			        this.btnSTARTNeuDrucken,
			        this.btnSTARTNeuCAD2D});
			this.tosStartNew.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.tosStartNew.Name = "tosStartNew";
			this.HelpProvider.SetShowHelp(this.tosStartNew, ((bool)(resources.GetObject("tosStartNew.ShowHelp"))));
			resources.ApplyResources(this.btnSTARTEasyRunSTL, "btnSTARTEasyRunSTL");
			this.btnSTARTEasyRunSTL.BackColor = System.Drawing.Color.Transparent;
			this.btnSTARTEasyRunSTL.Name = "btnSTARTEasyRunSTL";
			this.btnSTARTEasyRunSTL.MouseHover += new System.EventHandler(this.btnSTARTEasyRunSTL_MouseHover);
			this.btnSTARTEasyRunSTL.MouseLeave += new System.EventHandler(this.btnSTARTEasyRunSTL_MouseLeave);
			this.btnSTARTEasyRunSTL.Click += new System.EventHandler(this.btnSTARTEasyRunSTL_Click);
			resources.ApplyResources(this.btnSTARTRotSTL, "btnSTARTRotSTL");
			this.btnSTARTRotSTL.Name = "btnSTARTRotSTL";
			this.btnSTARTRotSTL.Click += new System.EventHandler(this.btnSTARTRotSTL_Click);
			resources.ApplyResources(this.btnSTARTNeuFraesen, "btnSTARTNeuFraesen");
			this.btnSTARTNeuFraesen.BackColor = System.Drawing.Color.Transparent;
			this.btnSTARTNeuFraesen.Name = "btnSTARTNeuFraesen";
			this.btnSTARTNeuFraesen.MouseHover += new System.EventHandler(this.btnSTARTNeuFraesen_MouseHover);
			this.btnSTARTNeuFraesen.MouseLeave += new System.EventHandler(this.btnSTARTNeuFraesen_MouseLeave);
			this.btnSTARTNeuFraesen.Click += new System.EventHandler(this.btnSTARTNeuFraesen_Click);
			resources.ApplyResources(this.btnSTARTNeuNEbeneFraesen, "btnSTARTNeuNEbeneFraesen");
			this.btnSTARTNeuNEbeneFraesen.Name = "btnSTARTNeuNEbeneFraesen";
			this.btnSTARTNeuNEbeneFraesen.MouseHover += new System.EventHandler(this.btnSTARTNeuNEbeneFraesen_MouseHover);
			this.btnSTARTNeuNEbeneFraesen.MouseLeave += new System.EventHandler(this.btnSTARTNeuNEbeneFraesen_MouseLeave);
			this.btnSTARTNeuNEbeneFraesen.Click += new System.EventHandler(this.btnSTARTNeuNEbeneFraesen_Click);
			resources.ApplyResources(this.btnSTARTNeuDrehen, "btnSTARTNeuDrehen");
			this.btnSTARTNeuDrehen.BackColor = System.Drawing.Color.Transparent;
			this.btnSTARTNeuDrehen.Name = "btnSTARTNeuDrehen";
			this.btnSTARTNeuDrehen.MouseHover += new System.EventHandler(this.btnSTARTNeuDrehen_MouseHover);
			this.btnSTARTNeuDrehen.MouseLeave += new System.EventHandler(this.btnSTARTNeuDrehen_MouseLeave);
			this.btnSTARTNeuDrehen.Click += new System.EventHandler(this.btnSTARTNeuDrehen_Click);
			resources.ApplyResources(this.btnSTARTNeuDrehenFraesen, "btnSTARTNeuDrehenFraesen");
			this.btnSTARTNeuDrehenFraesen.BackColor = System.Drawing.Color.Transparent;
			this.btnSTARTNeuDrehenFraesen.Name = "btnSTARTNeuDrehenFraesen";
			this.btnSTARTNeuDrehenFraesen.MouseHover += new System.EventHandler(this.btnSTARTNeuDrehenFraesen_MouseHover);
			this.btnSTARTNeuDrehenFraesen.MouseLeave += new System.EventHandler(this.btnSTARTNeuDrehenFraesen_MouseLeave);
			this.btnSTARTNeuDrehenFraesen.Click += new System.EventHandler(this.btnStartNeuDrehfraesen_Click);
			resources.ApplyResources(this.btnSTARTNeuNCFraesen, "btnSTARTNeuNCFraesen");
			this.btnSTARTNeuNCFraesen.BackColor = System.Drawing.Color.Transparent;
			this.btnSTARTNeuNCFraesen.Name = "btnSTARTNeuNCFraesen";
			this.btnSTARTNeuNCFraesen.MouseHover += new System.EventHandler(this.labSTARTNeuNC_MouseHover);
			this.btnSTARTNeuNCFraesen.MouseLeave += new System.EventHandler(this.labSTARTNeuNC_MouseLeave);
			this.btnSTARTNeuNCFraesen.Click += new System.EventHandler(this.mnuCADNCMillNew_Click);
			resources.ApplyResources(this.btnSTARTNeuNCDrehen, "btnSTARTNeuNCDrehen");
			this.btnSTARTNeuNCDrehen.Name = "btnSTARTNeuNCDrehen";
			this.btnSTARTNeuNCDrehen.MouseHover += new System.EventHandler(this.labSTARTNeuNC_MouseHover);
			this.btnSTARTNeuNCDrehen.MouseLeave += new System.EventHandler(this.labSTARTNeuNC_MouseLeave);
			this.btnSTARTNeuNCDrehen.Click += new System.EventHandler(this.mnuCADNCLatheNew_Click);
			resources.ApplyResources(this.btnSTARTNeuZeichnung, "btnSTARTNeuZeichnung");
			this.btnSTARTNeuZeichnung.BackColor = System.Drawing.Color.Transparent;
			this.btnSTARTNeuZeichnung.Name = "btnSTARTNeuZeichnung";
			this.btnSTARTNeuZeichnung.MouseHover += new System.EventHandler(this.btnSTARTNeuZeichnung_MouseHover);
			this.btnSTARTNeuZeichnung.MouseLeave += new System.EventHandler(this.btnSTARTNeuZeichnung_MouseLeave);
			this.btnSTARTNeuZeichnung.Click += new System.EventHandler(this.btnSTARTNeuZeichnung_Click);
			resources.ApplyResources(this.btnSTARTNeuDrucken, "btnSTARTNeuDrucken");
			this.btnSTARTNeuDrucken.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnSTARTNeuDrucken.Name = "btnSTARTNeuDrucken";
			this.btnSTARTNeuDrucken.Click += new System.EventHandler(this.btnStartNeuDrucken_Click);
			resources.ApplyResources(this.btnSTARTNeuCAD2D, "btnSTARTNeuCAD2D");
			this.btnSTARTNeuCAD2D.Name = "btnSTARTNeuCAD2D";
			this.btnSTARTNeuCAD2D.Click += new System.EventHandler(this.btnSTARTNeuCAD2D_Click);
			resources.ApplyResources(this.expandoStartOld, "expandoStartOld");
			this.expandoStartOld.Animate = true;
			this.expandoStartOld.ExpandedHeight = 70;
			this.expandoStartOld.Items.AddRange(new System.Windows.Forms.Control[] {
			        this.tosStartLoad});
			this.expandoStartOld.Name = "expandoStartOld";
			this.HelpProvider.SetShowHelp(this.expandoStartOld, ((bool)(resources.GetObject("expandoStartOld.ShowHelp"))));
			this.tosStartLoad.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.tosStartLoad, "tosStartLoad");
			this.tosStartLoad.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.btnSTARTOeffnenFraesen,
			        this.btnSTARTOeffnenDrehen,
			        this.btnSTARTOeffnenNCFraesen,
			        this.btnSTARTOeffnenNCDrehen,
			        this.btnSTARTOeffnenFertigeDruckdatei,
			        this.btnSTARTOeffnenServicedatei,
			        this.btnSTARTOeffnenLernprog});
			this.tosStartLoad.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.tosStartLoad.Name = "tosStartLoad";
			this.HelpProvider.SetShowHelp(this.tosStartLoad, ((bool)(resources.GetObject("tosStartLoad.ShowHelp"))));
			resources.ApplyResources(this.btnSTARTOeffnenFraesen, "btnSTARTOeffnenFraesen");
			this.btnSTARTOeffnenFraesen.BackColor = System.Drawing.Color.Transparent;
			this.btnSTARTOeffnenFraesen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnSTARTOeffnenFraesen.Name = "btnSTARTOeffnenFraesen";
			this.btnSTARTOeffnenFraesen.MouseHover += new System.EventHandler(this.btnSTARTOeffnenFraesen_MouseHover);
			this.btnSTARTOeffnenFraesen.MouseLeave += new System.EventHandler(this.btnSTARTOeffnenFraesen_MouseLeave);
			this.btnSTARTOeffnenFraesen.Click += new System.EventHandler(this.btnSTARTOeffnenFraesen_Click);
			resources.ApplyResources(this.btnSTARTOeffnenDrehen, "btnSTARTOeffnenDrehen");
			this.btnSTARTOeffnenDrehen.BackColor = System.Drawing.Color.Transparent;
			this.btnSTARTOeffnenDrehen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnSTARTOeffnenDrehen.Name = "btnSTARTOeffnenDrehen";
			this.btnSTARTOeffnenDrehen.MouseHover += new System.EventHandler(this.btnSTARTOeffnenDrehen_MouseHover);
			this.btnSTARTOeffnenDrehen.MouseLeave += new System.EventHandler(this.btnSTARTOeffnenDrehen_MouseLeave);
			this.btnSTARTOeffnenDrehen.Click += new System.EventHandler(this.btnSTARTOeffnenDrehen_Click);
			resources.ApplyResources(this.btnSTARTOeffnenNCFraesen, "btnSTARTOeffnenNCFraesen");
			this.btnSTARTOeffnenNCFraesen.BackColor = System.Drawing.Color.Transparent;
			this.btnSTARTOeffnenNCFraesen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnSTARTOeffnenNCFraesen.Name = "btnSTARTOeffnenNCFraesen";
			this.btnSTARTOeffnenNCFraesen.MouseHover += new System.EventHandler(this.labSTARTOeffnenNC_MouseHover);
			this.btnSTARTOeffnenNCFraesen.MouseLeave += new System.EventHandler(this.labSTARTOeffnenNC_MouseLeave);
			this.btnSTARTOeffnenNCFraesen.Click += new System.EventHandler(this.labSTARTOeffnenNC_Click);
			resources.ApplyResources(this.btnSTARTOeffnenNCDrehen, "btnSTARTOeffnenNCDrehen");
			this.btnSTARTOeffnenNCDrehen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnSTARTOeffnenNCDrehen.Name = "btnSTARTOeffnenNCDrehen";
			this.btnSTARTOeffnenNCDrehen.MouseHover += new System.EventHandler(this.btnSTARTOeffnenNCDrehen_MouseHover);
			this.btnSTARTOeffnenNCDrehen.MouseLeave += new System.EventHandler(this.btnSTARTOeffnenNCDrehen_MouseLeave);
			this.btnSTARTOeffnenNCDrehen.Click += new System.EventHandler(this.btnSTARTOeffnenNCDrehen_Click);
			resources.ApplyResources(this.btnSTARTOeffnenFertigeDruckdatei, "btnSTARTOeffnenFertigeDruckdatei");
			this.btnSTARTOeffnenFertigeDruckdatei.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnSTARTOeffnenFertigeDruckdatei.Name = "btnSTARTOeffnenFertigeDruckdatei";
			this.btnSTARTOeffnenFertigeDruckdatei.Click += new System.EventHandler(this.btnSTARTOeffnenFertigeDruckdatei_Click);
			resources.ApplyResources(this.btnSTARTOeffnenServicedatei, "btnSTARTOeffnenServicedatei");
			this.btnSTARTOeffnenServicedatei.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnSTARTOeffnenServicedatei.Name = "btnSTARTOeffnenServicedatei";
			this.btnSTARTOeffnenServicedatei.Click += new System.EventHandler(this.btnSTARTOeffnenServicedatei_Click);
			resources.ApplyResources(this.btnSTARTOeffnenLernprog, "btnSTARTOeffnenLernprog");
			this.btnSTARTOeffnenLernprog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnSTARTOeffnenLernprog.Name = "btnSTARTOeffnenLernprog";
			this.btnSTARTOeffnenLernprog.Click += new System.EventHandler(this.btnSTARTOeffnenLernprog_Click);
			resources.ApplyResources(this.expandoStartSpecial, "expandoStartSpecial");
			this.expandoStartSpecial.Animate = true;
			this.expandoStartSpecial.ExpandedHeight = 72;
			this.expandoStartSpecial.Items.AddRange(new System.Windows.Forms.Control[] {
			        this.tosStartSpezial});
			this.expandoStartSpecial.Name = "expandoStartSpecial";
			this.HelpProvider.SetShowHelp(this.expandoStartSpecial, ((bool)(resources.GetObject("expandoStartSpecial.ShowHelp"))));
			this.tosStartSpezial.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.tosStartSpezial, "tosStartSpezial");
			this.tosStartSpezial.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.btnSTART_DXF,
			        this.btnSTART_HPGL,
			        this.btnSTART_STL});
			this.tosStartSpezial.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.tosStartSpezial.Name = "tosStartSpezial";
			this.HelpProvider.SetShowHelp(this.tosStartSpezial, ((bool)(resources.GetObject("tosStartSpezial.ShowHelp"))));
			resources.ApplyResources(this.btnSTART_DXF, "btnSTART_DXF");
			this.btnSTART_DXF.BackColor = System.Drawing.Color.Transparent;
			this.btnSTART_DXF.Name = "btnSTART_DXF";
			this.btnSTART_DXF.MouseHover += new System.EventHandler(this.btnSTART_DXF_MouseHover);
			this.btnSTART_DXF.MouseLeave += new System.EventHandler(this.btnSTART_DXF_MouseLeave);
			this.btnSTART_DXF.Click += new System.EventHandler(this.btnSTART_DXF_Click);
			resources.ApplyResources(this.btnSTART_HPGL, "btnSTART_HPGL");
			this.btnSTART_HPGL.BackColor = System.Drawing.Color.Transparent;
			this.btnSTART_HPGL.Name = "btnSTART_HPGL";
			this.btnSTART_HPGL.Click += new System.EventHandler(this.btnSTART_HPGL_Click);
			this.btnSTART_STL.BackColor = System.Drawing.Color.Transparent;
			this.btnSTART_STL.Name = "btnSTART_STL";
			resources.ApplyResources(this.btnSTART_STL, "btnSTART_STL");
			this.btnSTART_STL.MouseHover += new System.EventHandler(this.btnSTART_STL_MouseHover);
			this.btnSTART_STL.MouseLeave += new System.EventHandler(this.btnSTART_STL_MouseLeave);
			this.btnSTART_STL.Click += new System.EventHandler(this.btnSTART_STL_Click);
			resources.ApplyResources(this.expandoRalraTianing, "expandoRalraTianing");
			this.expandoRalraTianing.Animate = true;
			this.expandoRalraTianing.ExpandedHeight = 46;
			this.expandoRalraTianing.Items.AddRange(new System.Windows.Forms.Control[] {
			        this.tosRalraTianing});
			this.expandoRalraTianing.Name = "expandoRalraTianing";
			this.HelpProvider.SetShowHelp(this.expandoRalraTianing, ((bool)(resources.GetObject("expandoRalraTianing.ShowHelp"))));
			this.tosRalraTianing.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.tosRalraTianing, "tosRalraTianing");
			this.tosRalraTianing.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.btnNeuesScanProjekt,
			        this.btnScanProjektOeffnen});
			this.tosRalraTianing.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.tosRalraTianing.Name = "tosRalraTianing";
			this.HelpProvider.SetShowHelp(this.tosRalraTianing, ((bool)(resources.GetObject("tosRalraTianing.ShowHelp"))));
			resources.ApplyResources(this.btnNeuesScanProjekt, "btnNeuesScanProjekt");
			this.btnNeuesScanProjekt.BackColor = System.Drawing.Color.Transparent;
			this.btnNeuesScanProjekt.Name = "btnNeuesScanProjekt";
			this.btnNeuesScanProjekt.Click += new System.EventHandler(this.btnNeuesScanProjekt_Click);
			resources.ApplyResources(this.btnScanProjektOeffnen, "btnScanProjektOeffnen");
			this.btnScanProjektOeffnen.BackColor = System.Drawing.Color.Transparent;
			this.btnScanProjektOeffnen.Name = "btnScanProjektOeffnen";
			this.btnScanProjektOeffnen.Click += new System.EventHandler(this.btnScanProjektOeffnen_Click);
			resources.ApplyResources(this.expandoContourAndBody, "expandoContourAndBody");
			this.expandoContourAndBody.Animate = true;
			this.expandoContourAndBody.ExpandedHeight = 96;
			this.expandoContourAndBody.Items.AddRange(new System.Windows.Forms.Control[] {
			        this.tosContourAndBody});
			this.expandoContourAndBody.Name = "expandoContourAndBody";
			this.HelpProvider.SetShowHelp(this.expandoContourAndBody, ((bool)(resources.GetObject("expandoContourAndBody.ShowHelp"))));
			this.tosContourAndBody.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.tosContourAndBody, "tosContourAndBody");
			this.tosContourAndBody.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.btnScanProjektBearbeiten,
			        this.btnKonturZeichnenNeu,
			        this.btnAbtasten,
			        this.btnScanergebnisLaden});
			this.tosContourAndBody.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.tosContourAndBody.Name = "tosContourAndBody";
			this.HelpProvider.SetShowHelp(this.tosContourAndBody, ((bool)(resources.GetObject("tosContourAndBody.ShowHelp"))));
			resources.ApplyResources(this.btnScanProjektBearbeiten, "btnScanProjektBearbeiten");
			this.btnScanProjektBearbeiten.BackColor = System.Drawing.Color.Transparent;
			this.btnScanProjektBearbeiten.Name = "btnScanProjektBearbeiten";
			this.btnScanProjektBearbeiten.Click += new System.EventHandler(this.btnScanProjektBearbeiten_Click);
			resources.ApplyResources(this.btnKonturZeichnenNeu, "btnKonturZeichnenNeu");
			this.btnKonturZeichnenNeu.BackColor = System.Drawing.Color.Transparent;
			this.btnKonturZeichnenNeu.Name = "btnKonturZeichnenNeu";
			this.btnKonturZeichnenNeu.Click += new System.EventHandler(this.btnKonturZeichnenNeu_Click);
			resources.ApplyResources(this.btnAbtasten, "btnAbtasten");
			this.btnAbtasten.Name = "btnAbtasten";
			this.btnAbtasten.Click += new System.EventHandler(this.btnAbtasten_Click);
			this.btnScanergebnisLaden.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.btnScanergebnisLaden, "btnScanergebnisLaden");
			this.btnScanergebnisLaden.Name = "btnScanergebnisLaden";
			this.btnScanergebnisLaden.Click += new System.EventHandler(this.btnScanergebnisLaden_Click);
			this.taskPaneCAD.AllowExpandoDragging = true;
			resources.ApplyResources(this.taskPaneCAD, "taskPaneCAD");
			this.taskPaneCAD.Expandos.AddRange(new XPExplorerBar.Expando[] {
			        this.expandoCADCAM,
			        this.expandoCADStandard,
			        this.expandoCADBesonderes,
			        this.expandoCADDrehenUndFraesen,
			        this.expandoCAD3D,
			        this.expandoCADHilfsmittel,
			        this.expandoCADFang,
			        this.expandoCADBearbeitung,
			        this.expandoCADUmwandlung,
			        this.expandoCADSTL,
			        this.expandoCADSymbol,
			        this.expandoCADDokumentation,
			        this.expandoCADInformation});
			this.taskPaneCAD.Name = "taskPaneCAD";
			this.HelpProvider.SetShowHelp(this.taskPaneCAD, ((bool)(resources.GetObject("taskPaneCAD.ShowHelp"))));
			resources.ApplyResources(this.expandoCADCAM, "expandoCADCAM");
			this.expandoCADCAM.Animate = true;
			this.expandoCADCAM.Collapsed = true;
			this.expandoCADCAM.ExpandedHeight = 82;
			this.expandoCADCAM.Items.AddRange(new System.Windows.Forms.Control[] {
			        this.tosCADCAM});
			this.expandoCADCAM.Name = "expandoCADCAM";
			this.HelpProvider.SetShowHelp(this.expandoCADCAM, ((bool)(resources.GetObject("expandoCADCAM.ShowHelp"))));
			this.expandoCADCAM.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
			this.tosCADCAM.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.tosCADCAM, "tosCADCAM");
			this.tosCADCAM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.btnCADCAMWerkstueck,
			        this.btnCADAusspannposition,
			        this.btnCADZeichenpapier});
			this.tosCADCAM.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.tosCADCAM.Name = "tosCADCAM";
			this.HelpProvider.SetShowHelp(this.tosCADCAM, ((bool)(resources.GetObject("tosCADCAM.ShowHelp"))));
			resources.ApplyResources(this.btnCADCAMWerkstueck, "btnCADCAMWerkstueck");
			this.btnCADCAMWerkstueck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADCAMWerkstueck.Name = "btnCADCAMWerkstueck";
			this.btnCADCAMWerkstueck.Click += new System.EventHandler(this.btnCADWerkstueck_Click);
			resources.ApplyResources(this.btnCADAusspannposition, "btnCADAusspannposition");
			this.btnCADAusspannposition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADAusspannposition.Name = "btnCADAusspannposition";
			this.btnCADAusspannposition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADAusspannposition_MouseDown);
			resources.ApplyResources(this.btnCADZeichenpapier, "btnCADZeichenpapier");
			this.btnCADZeichenpapier.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADZeichenpapier.Name = "btnCADZeichenpapier";
			this.btnCADZeichenpapier.Click += new System.EventHandler(this.btnCADZeichenpapier_Click);
			resources.ApplyResources(this.expandoCADStandard, "expandoCADStandard");
			this.expandoCADStandard.Animate = true;
			this.expandoCADStandard.ExpandedHeight = 110;
			this.expandoCADStandard.ForeColor = System.Drawing.SystemColors.ControlText;
			this.expandoCADStandard.Items.AddRange(new System.Windows.Forms.Control[] {
			        this.tosCADZeichnen1});
			this.expandoCADStandard.Name = "expandoCADStandard";
			this.HelpProvider.SetShowHelp(this.expandoCADStandard, ((bool)(resources.GetObject("expandoCADStandard.ShowHelp"))));
			this.expandoCADStandard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
			this.tosCADZeichnen1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.tosCADZeichnen1, "tosCADZeichnen1");
			this.tosCADZeichnen1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.btnCADPunkt,
			        this.btnCADPunkteListe,
			        this.btnCADGerade,
			        this.btnCADRechteck2P,
			        this.btnCADKreis,
			        this.btnCADBogen,
			        this.btnCADPolygon,
			        this.btnCADLangloch,
			        this.btnCADGewindeAussen,
			        this.btnCADAbstechen,
			        this.btnCADGewindeInnen,
			        this.btnPlatzhalter1,
			        this.btnPlatzhalter2,
			        this.btnPlatzhalter3,
			        this.btnPlatzhalter4,
			        this.btnCADGravurtext,
			        this.btnCADGravurtextmaxez,
			        this.btnCADGravurtextmaxmz});
			this.tosCADZeichnen1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.tosCADZeichnen1.Name = "tosCADZeichnen1";
			this.HelpProvider.SetShowHelp(this.tosCADZeichnen1, ((bool)(resources.GetObject("tosCADZeichnen1.ShowHelp"))));
			this.tosCADZeichnen1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
			resources.ApplyResources(this.btnCADPunkt, "btnCADPunkt");
			this.btnCADPunkt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADPunkt.Name = "btnCADPunkt";
			this.btnCADPunkt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADPunkt_MouseDown);
			resources.ApplyResources(this.btnCADPunkteListe, "btnCADPunkteListe");
			this.btnCADPunkteListe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADPunkteListe.Name = "btnCADPunkteListe";
			this.btnCADPunkteListe.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADPunkteListe_MouseDown);
			resources.ApplyResources(this.btnCADGerade, "btnCADGerade");
			this.btnCADGerade.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADGerade.Name = "btnCADGerade";
			this.btnCADGerade.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADGerade_MouseDown);
			resources.ApplyResources(this.btnCADRechteck2P, "btnCADRechteck2P");
			this.btnCADRechteck2P.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADRechteck2P.Name = "btnCADRechteck2P";
			this.btnCADRechteck2P.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADRechteck2P_MouseDown);
			resources.ApplyResources(this.btnCADKreis, "btnCADKreis");
			this.btnCADKreis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADKreis.Name = "btnCADKreis";
			this.btnCADKreis.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADKreis_MouseDown);
			resources.ApplyResources(this.btnCADBogen, "btnCADBogen");
			this.btnCADBogen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADBogen.Name = "btnCADBogen";
			this.btnCADBogen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADBogen_MouseDown);
			resources.ApplyResources(this.btnCADPolygon, "btnCADPolygon");
			this.btnCADPolygon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADPolygon.Name = "btnCADPolygon";
			this.btnCADPolygon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADPolygon_MouseDown);
			resources.ApplyResources(this.btnCADLangloch, "btnCADLangloch");
			this.btnCADLangloch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADLangloch.Name = "btnCADLangloch";
			this.btnCADLangloch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADLangloch_MouseDown);
			resources.ApplyResources(this.btnCADGewindeAussen, "btnCADGewindeAussen");
			this.btnCADGewindeAussen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADGewindeAussen.Name = "btnCADGewindeAussen";
			this.btnCADGewindeAussen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADGewindeAussen_MouseDown);
			resources.ApplyResources(this.btnCADAbstechen, "btnCADAbstechen");
			this.btnCADAbstechen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADAbstechen.Name = "btnCADAbstechen";
			this.btnCADAbstechen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADAbstechen_MouseDown);
			resources.ApplyResources(this.btnCADGewindeInnen, "btnCADGewindeInnen");
			this.btnCADGewindeInnen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADGewindeInnen.Name = "btnCADGewindeInnen";
			this.btnCADGewindeInnen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADGewindeInnen_MouseDown);
			resources.ApplyResources(this.btnPlatzhalter1, "btnPlatzhalter1");
			this.btnPlatzhalter1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPlatzhalter1.Name = "btnPlatzhalter1";
			resources.ApplyResources(this.btnPlatzhalter2, "btnPlatzhalter2");
			this.btnPlatzhalter2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPlatzhalter2.Name = "btnPlatzhalter2";
			resources.ApplyResources(this.btnPlatzhalter3, "btnPlatzhalter3");
			this.btnPlatzhalter3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPlatzhalter3.Name = "btnPlatzhalter3";
			resources.ApplyResources(this.btnPlatzhalter4, "btnPlatzhalter4");
			this.btnPlatzhalter4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPlatzhalter4.Name = "btnPlatzhalter4";
			resources.ApplyResources(this.btnCADGravurtext, "btnCADGravurtext");
			this.btnCADGravurtext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADGravurtext.Name = "btnCADGravurtext";
			this.btnCADGravurtext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADGravurtext_MouseDown);
			resources.ApplyResources(this.btnCADGravurtextmaxez, "btnCADGravurtextmaxez");
			this.btnCADGravurtextmaxez.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADGravurtextmaxez.Name = "btnCADGravurtextmaxez";
			this.btnCADGravurtextmaxez.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADGravurtextmaxez_MouseDown);
			resources.ApplyResources(this.btnCADGravurtextmaxmz, "btnCADGravurtextmaxmz");
			this.btnCADGravurtextmaxmz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADGravurtextmaxmz.Name = "btnCADGravurtextmaxmz";
			this.btnCADGravurtextmaxmz.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADGravurtextmaxmz_MouseDown);
			resources.ApplyResources(this.expandoCADBesonderes, "expandoCADBesonderes");
			this.expandoCADBesonderes.Animate = true;
			this.expandoCADBesonderes.Collapsed = true;
			this.expandoCADBesonderes.ExpandedHeight = 139;
			this.expandoCADBesonderes.Items.AddRange(new System.Windows.Forms.Control[] {
			        this.tosCADBesonderes});
			this.expandoCADBesonderes.Name = "expandoCADBesonderes";
			this.HelpProvider.SetShowHelp(this.expandoCADBesonderes, ((bool)(resources.GetObject("expandoCADBesonderes.ShowHelp"))));
			this.expandoCADBesonderes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
			this.tosCADBesonderes.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.tosCADBesonderes, "tosCADBesonderes");
			this.tosCADBesonderes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.btnCADTangente,
			        this.btnCADTangente_Aussen,
			        this.btnCADTangente_Innen,
			        this.btnKurveInterpolation,
			        this.btnKurveApproximation,
			        this.btnBesPlatzhalter1,
			        this.btnCADZahnradAussenverzahnt,
			        this.btnCADZahnradInnenverzahnt,
			        this.btnCADZahnstange,
			        this.btnCADGewinde,
			        this.btnCADEllipse,
			        this.btnBesPlatzhalter2,
			        this.btnCADPadBahnGenerierung,
			        this.btnCADOutlineGenerierung,
			        this.btnBesPlatzhalter3,
			        this.btnCADGravurtextBogen,
			        this.btnCADGravurtextBogenMaxEz,
			        this.btnCADSchraffieren,
			        this.btnCADMathematischeFunktionen,
			        this.btnCAD_NCpunkt});
			this.tosCADBesonderes.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.tosCADBesonderes.Name = "tosCADBesonderes";
			this.HelpProvider.SetShowHelp(this.tosCADBesonderes, ((bool)(resources.GetObject("tosCADBesonderes.ShowHelp"))));
			resources.ApplyResources(this.btnCADTangente, "btnCADTangente");
			this.btnCADTangente.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADTangente.Name = "btnCADTangente";
			this.btnCADTangente.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADTangente_MouseDown);
			resources.ApplyResources(this.btnCADTangente_Aussen, "btnCADTangente_Aussen");
			this.btnCADTangente_Aussen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADTangente_Aussen.Name = "btnCADTangente_Aussen";
			this.btnCADTangente_Aussen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADTangente_Aussen_MouseDown);
			resources.ApplyResources(this.btnCADTangente_Innen, "btnCADTangente_Innen");
			this.btnCADTangente_Innen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADTangente_Innen.Name = "btnCADTangente_Innen";
			this.btnCADTangente_Innen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADTangente_Innen_MouseDown);
			resources.ApplyResources(this.btnKurveInterpolation, "btnKurveInterpolation");
			this.btnKurveInterpolation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnKurveInterpolation.Name = "btnKurveInterpolation";
			this.btnKurveInterpolation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnKurveInterpolation_MouseDown);
			resources.ApplyResources(this.btnKurveApproximation, "btnKurveApproximation");
			this.btnKurveApproximation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnKurveApproximation.Name = "btnKurveApproximation";
			this.btnKurveApproximation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnKurveApproximation_MouseDown);
			resources.ApplyResources(this.btnBesPlatzhalter1, "btnBesPlatzhalter1");
			this.btnBesPlatzhalter1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnBesPlatzhalter1.Name = "btnBesPlatzhalter1";
			resources.ApplyResources(this.btnCADZahnradAussenverzahnt, "btnCADZahnradAussenverzahnt");
			this.btnCADZahnradAussenverzahnt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADZahnradAussenverzahnt.Name = "btnCADZahnradAussenverzahnt";
			this.btnCADZahnradAussenverzahnt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADZahnradAussenverzahnt_MouseDown);
			resources.ApplyResources(this.btnCADZahnradInnenverzahnt, "btnCADZahnradInnenverzahnt");
			this.btnCADZahnradInnenverzahnt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADZahnradInnenverzahnt.Name = "btnCADZahnradInnenverzahnt";
			this.btnCADZahnradInnenverzahnt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADZahnradInnenverzahnt_MouseDown);
			resources.ApplyResources(this.btnCADZahnstange, "btnCADZahnstange");
			this.btnCADZahnstange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADZahnstange.Name = "btnCADZahnstange";
			this.btnCADZahnstange.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADZahnstange_MouseDown);
			resources.ApplyResources(this.btnCADGewinde, "btnCADGewinde");
			this.btnCADGewinde.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADGewinde.Name = "btnCADGewinde";
			this.btnCADGewinde.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADGewinde_MouseDown);
			resources.ApplyResources(this.btnCADEllipse, "btnCADEllipse");
			this.btnCADEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADEllipse.Name = "btnCADEllipse";
			this.btnCADEllipse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADEllipse_MouseDown);
			resources.ApplyResources(this.btnBesPlatzhalter2, "btnBesPlatzhalter2");
			this.btnBesPlatzhalter2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnBesPlatzhalter2.Name = "btnBesPlatzhalter2";
			resources.ApplyResources(this.btnCADPadBahnGenerierung, "btnCADPadBahnGenerierung");
			this.btnCADPadBahnGenerierung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADPadBahnGenerierung.Name = "btnCADPadBahnGenerierung";
			this.btnCADPadBahnGenerierung.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADPadBahnGenerierung_MouseDown);
			resources.ApplyResources(this.btnCADOutlineGenerierung, "btnCADOutlineGenerierung");
			this.btnCADOutlineGenerierung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADOutlineGenerierung.Name = "btnCADOutlineGenerierung";
			this.btnCADOutlineGenerierung.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADOutlineGenerierung_MouseDown);
			resources.ApplyResources(this.btnBesPlatzhalter3, "btnBesPlatzhalter3");
			this.btnBesPlatzhalter3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnBesPlatzhalter3.Name = "btnBesPlatzhalter3";
			resources.ApplyResources(this.btnCADGravurtextBogen, "btnCADGravurtextBogen");
			this.btnCADGravurtextBogen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADGravurtextBogen.Name = "btnCADGravurtextBogen";
			this.btnCADGravurtextBogen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADGravurtextBogen_MouseDown);
			resources.ApplyResources(this.btnCADGravurtextBogenMaxEz, "btnCADGravurtextBogenMaxEz");
			this.btnCADGravurtextBogenMaxEz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADGravurtextBogenMaxEz.Name = "btnCADGravurtextBogenMaxEz";
			this.btnCADGravurtextBogenMaxEz.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADGravurtextBogenMaxEz_MouseDown);
			resources.ApplyResources(this.btnCADSchraffieren, "btnCADSchraffieren");
			this.btnCADSchraffieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADSchraffieren.Name = "btnCADSchraffieren";
			resources.ApplyResources(this.btnCADMathematischeFunktionen, "btnCADMathematischeFunktionen");
			this.btnCADMathematischeFunktionen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADMathematischeFunktionen.Name = "btnCADMathematischeFunktionen";
			resources.ApplyResources(this.btnCAD_NCpunkt, "btnCAD_NCpunkt");
			this.btnCAD_NCpunkt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCAD_NCpunkt.Name = "btnCAD_NCpunkt";
			this.btnCAD_NCpunkt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCAD_CNCpunkt_MouseDown);
			resources.ApplyResources(this.expandoCADDrehenUndFraesen, "expandoCADDrehenUndFraesen");
			this.expandoCADDrehenUndFraesen.Animate = true;
			this.expandoCADDrehenUndFraesen.ExpandedHeight = 52;
			this.expandoCADDrehenUndFraesen.ForeColor = System.Drawing.Color.Black;
			this.expandoCADDrehenUndFraesen.Items.AddRange(new System.Windows.Forms.Control[] {
			        this.tosCADDrehenUndFraesen});
			this.expandoCADDrehenUndFraesen.Name = "expandoCADDrehenUndFraesen";
			this.HelpProvider.SetShowHelp(this.expandoCADDrehenUndFraesen, ((bool)(resources.GetObject("expandoCADDrehenUndFraesen.ShowHelp"))));
			this.tosCADDrehenUndFraesen.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.tosCADDrehenUndFraesen, "tosCADDrehenUndFraesen");
			this.tosCADDrehenUndFraesen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.btnCADGewindeDrehenFraesen});
			this.tosCADDrehenUndFraesen.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.tosCADDrehenUndFraesen.Name = "tosCADDrehenUndFraesen";
			this.HelpProvider.SetShowHelp(this.tosCADDrehenUndFraesen, ((bool)(resources.GetObject("tosCADDrehenUndFraesen.ShowHelp"))));
			resources.ApplyResources(this.btnCADGewindeDrehenFraesen, "btnCADGewindeDrehenFraesen");
			this.btnCADGewindeDrehenFraesen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADGewindeDrehenFraesen.Name = "btnCADGewindeDrehenFraesen";
			this.btnCADGewindeDrehenFraesen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADGewindeDrehenFraesen_MouseDown);
			resources.ApplyResources(this.expandoCAD3D, "expandoCAD3D");
			this.expandoCAD3D.Animate = true;
			this.expandoCAD3D.Collapsed = true;
			this.expandoCAD3D.ExpandedHeight = 52;
			this.expandoCAD3D.Items.AddRange(new System.Windows.Forms.Control[] {
			        this.tosCAD3D});
			this.expandoCAD3D.Name = "expandoCAD3D";
			this.HelpProvider.SetShowHelp(this.expandoCAD3D, ((bool)(resources.GetObject("expandoCAD3D.ShowHelp"))));
			this.expandoCAD3D.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
			this.tosCAD3D.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.tosCAD3D, "tosCAD3D");
			this.tosCAD3D.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.btnCADPlastischeZoneRechteck,
			        this.btnCADPlastischeZoneKreis,
			        this.btnCADNeuerSchnitt,
			        this.btnCADSchnittBearbeiten,
			        this.btnCADSTL});
			this.tosCAD3D.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.tosCAD3D.Name = "tosCAD3D";
			this.HelpProvider.SetShowHelp(this.tosCAD3D, ((bool)(resources.GetObject("tosCAD3D.ShowHelp"))));
			resources.ApplyResources(this.btnCADPlastischeZoneRechteck, "btnCADPlastischeZoneRechteck");
			this.btnCADPlastischeZoneRechteck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADPlastischeZoneRechteck.Name = "btnCADPlastischeZoneRechteck";
			resources.ApplyResources(this.btnCADPlastischeZoneKreis, "btnCADPlastischeZoneKreis");
			this.btnCADPlastischeZoneKreis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADPlastischeZoneKreis.Name = "btnCADPlastischeZoneKreis";
			resources.ApplyResources(this.btnCADNeuerSchnitt, "btnCADNeuerSchnitt");
			this.btnCADNeuerSchnitt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADNeuerSchnitt.Name = "btnCADNeuerSchnitt";
			resources.ApplyResources(this.btnCADSchnittBearbeiten, "btnCADSchnittBearbeiten");
			this.btnCADSchnittBearbeiten.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADSchnittBearbeiten.Name = "btnCADSchnittBearbeiten";
			resources.ApplyResources(this.btnCADSTL, "btnCADSTL");
			this.btnCADSTL.CheckOnClick = true;
			this.btnCADSTL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADSTL.Name = "btnCADSTL";
			resources.ApplyResources(this.expandoCADHilfsmittel, "expandoCADHilfsmittel");
			this.expandoCADHilfsmittel.Animate = true;
			this.expandoCADHilfsmittel.ExpandedHeight = 52;
			this.expandoCADHilfsmittel.Items.AddRange(new System.Windows.Forms.Control[] {
			        this.tosCADZeichnen3});
			this.expandoCADHilfsmittel.Name = "expandoCADHilfsmittel";
			this.HelpProvider.SetShowHelp(this.expandoCADHilfsmittel, ((bool)(resources.GetObject("expandoCADHilfsmittel.ShowHelp"))));
			this.expandoCADHilfsmittel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
			this.tosCADZeichnen3.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.tosCADZeichnen3, "tosCADZeichnen3");
			this.tosCADZeichnen3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.btnCADGitterAnzeigen,
			        this.btnCADHilfslinienAnzeigen,
			        this.btnCADBezugspunkt,
			        this.btnCADWerkstueck2,
			        this.btnCADHilfslinienEinrichten,
			        this.btnCADHilfslinienFangen});
			this.tosCADZeichnen3.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.tosCADZeichnen3.Name = "tosCADZeichnen3";
			this.HelpProvider.SetShowHelp(this.tosCADZeichnen3, ((bool)(resources.GetObject("tosCADZeichnen3.ShowHelp"))));
			this.tosCADZeichnen3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
			resources.ApplyResources(this.btnCADGitterAnzeigen, "btnCADGitterAnzeigen");
			this.btnCADGitterAnzeigen.CheckOnClick = true;
			this.btnCADGitterAnzeigen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADGitterAnzeigen.Name = "btnCADGitterAnzeigen";
			this.btnCADGitterAnzeigen.Click += new System.EventHandler(this.btnCADGitterAnzeigen_Click);
			resources.ApplyResources(this.btnCADHilfslinienAnzeigen, "btnCADHilfslinienAnzeigen");
			this.btnCADHilfslinienAnzeigen.CheckOnClick = true;
			this.btnCADHilfslinienAnzeigen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADHilfslinienAnzeigen.Name = "btnCADHilfslinienAnzeigen";
			this.btnCADHilfslinienAnzeigen.Click += new System.EventHandler(this.btnCADHilfslinienAnzeigen_Click);
			resources.ApplyResources(this.btnCADBezugspunkt, "btnCADBezugspunkt");
			this.btnCADBezugspunkt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADBezugspunkt.Name = "btnCADBezugspunkt";
			this.btnCADBezugspunkt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADBezugspunkt_MouseDown);
			resources.ApplyResources(this.btnCADWerkstueck2, "btnCADWerkstueck2");
			this.btnCADWerkstueck2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnCADWerkstueck2.Name = "btnCADWerkstueck2";
			this.btnCADWerkstueck2.Click += new System.EventHandler(this.btnCADWerkstueck_Click);
			resources.ApplyResources(this.btnCADHilfslinienEinrichten, "btnCADHilfslinienEinrichten");
			this.btnCADHilfslinienEinrichten.BackColor = System.Drawing.Color.Transparent;
			this.btnCADHilfslinienEinrichten.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADHilfslinienEinrichten.Name = "btnCADHilfslinienEinrichten";
			resources.ApplyResources(this.btnCADHilfslinienFangen, "btnCADHilfslinienFangen");
			this.btnCADHilfslinienFangen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADHilfslinienFangen.Name = "btnCADHilfslinienFangen";
			resources.ApplyResources(this.expandoCADFang, "expandoCADFang");
			this.expandoCADFang.Animate = true;
			this.expandoCADFang.ExpandedHeight = 82;
			this.expandoCADFang.Items.AddRange(new System.Windows.Forms.Control[] {
			        this.tosCADFang});
			this.expandoCADFang.Name = "expandoCADFang";
			this.HelpProvider.SetShowHelp(this.expandoCADFang, ((bool)(resources.GetObject("expandoCADFang.ShowHelp"))));
			this.expandoCADFang.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
			this.tosCADFang.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.tosCADFang, "tosCADFang");
			this.tosCADFang.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.btnCADKonstruktionspunktFangen,
			        this.btnCADGitterFangen,
			        this.btnCADRasterFang_einrichten,
			        this.btnLeerfeld1,
			        this.btnLeerfeld2,
			        this.btnLeerfeld3,
			        this.btnCADFangdistanz_klein,
			        this.btnCADFangdistanz_mittel,
			        this.btnCADFangdistanz_gross});
			this.tosCADFang.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.tosCADFang.Name = "tosCADFang";
			this.HelpProvider.SetShowHelp(this.tosCADFang, ((bool)(resources.GetObject("tosCADFang.ShowHelp"))));
			this.tosCADFang.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
			resources.ApplyResources(this.btnCADKonstruktionspunktFangen, "btnCADKonstruktionspunktFangen");
			this.btnCADKonstruktionspunktFangen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADKonstruktionspunktFangen.Name = "btnCADKonstruktionspunktFangen";
			this.btnCADKonstruktionspunktFangen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADKonstruktionspunktFangen_MouseDown);
			resources.ApplyResources(this.btnCADGitterFangen, "btnCADGitterFangen");
			this.btnCADGitterFangen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADGitterFangen.Name = "btnCADGitterFangen";
			this.btnCADGitterFangen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADGitterFangen_MouseDown);
			resources.ApplyResources(this.btnCADRasterFang_einrichten, "btnCADRasterFang_einrichten");
			this.btnCADRasterFang_einrichten.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADRasterFang_einrichten.Name = "btnCADRasterFang_einrichten";
			this.btnCADRasterFang_einrichten.Click += new System.EventHandler(this.btnCADRasterFang_einrichten_Click);
			resources.ApplyResources(this.btnLeerfeld1, "btnLeerfeld1");
			this.btnLeerfeld1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnLeerfeld1.Name = "btnLeerfeld1";
			this.btnLeerfeld1.Click += new System.EventHandler(this.btnCADFang_einrichten_Click);
			resources.ApplyResources(this.btnLeerfeld2, "btnLeerfeld2");
			this.btnLeerfeld2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnLeerfeld2.Name = "btnLeerfeld2";
			resources.ApplyResources(this.btnLeerfeld3, "btnLeerfeld3");
			this.btnLeerfeld3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnLeerfeld3.Name = "btnLeerfeld3";
			resources.ApplyResources(this.btnCADFangdistanz_klein, "btnCADFangdistanz_klein");
			this.btnCADFangdistanz_klein.CheckOnClick = true;
			this.btnCADFangdistanz_klein.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADFangdistanz_klein.Name = "btnCADFangdistanz_klein";
			this.btnCADFangdistanz_klein.Click += new System.EventHandler(this.btnCADFangdistanz_klein_Click);
			resources.ApplyResources(this.btnCADFangdistanz_mittel, "btnCADFangdistanz_mittel");
			this.btnCADFangdistanz_mittel.Checked = true;
			this.btnCADFangdistanz_mittel.CheckOnClick = true;
			this.btnCADFangdistanz_mittel.CheckState = System.Windows.Forms.CheckState.Checked;
			this.btnCADFangdistanz_mittel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADFangdistanz_mittel.Name = "btnCADFangdistanz_mittel";
			this.btnCADFangdistanz_mittel.Click += new System.EventHandler(this.btnCADFangdistanz_mittel_Click);
			resources.ApplyResources(this.btnCADFangdistanz_gross, "btnCADFangdistanz_gross");
			this.btnCADFangdistanz_gross.CheckOnClick = true;
			this.btnCADFangdistanz_gross.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCADFangdistanz_gross.Name = "btnCADFangdistanz_gross";
			this.btnCADFangdistanz_gross.Click += new System.EventHandler(this.btnCADFangdistanz_groß_Click);
			resources.ApplyResources(this.expandoCADBearbeitung, "expandoCADBearbeitung");
			this.expandoCADBearbeitung.Animate = true;
			this.expandoCADBearbeitung.ExpandedHeight = 110;
			this.expandoCADBearbeitung.Items.AddRange(new System.Windows.Forms.Control[] {
			        this.tosCADZeichnen2});
			this.expandoCADBearbeitung.Name = "expandoCADBearbeitung";
			this.HelpProvider.SetShowHelp(this.expandoCADBearbeitung, ((bool)(resources.GetObject("expandoCADBearbeitung.ShowHelp"))));
			this.expandoCADBearbeitung.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
			this.tosCADZeichnen2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.tosCADZeichnen2, "tosCADZeichnen2");
		}
	}
}
