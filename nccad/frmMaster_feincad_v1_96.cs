/*
 * Configures part of the form's designer layout by nesting tab pages, panels and group boxes,
 * applying resource-stored texts, layout and help flags, and wiring control events to handlers.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;

namespace nccad
{
    public partial class frmMaster : System.Windows.Forms.Form
    {
        /// <summary>
        /// Creates no controls itself, so every control field it touches must already be
        /// constructed before this runs.
        /// </summary>
        [DebuggerNonUserCode()]
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaster));
            this.HelpProvider.SetShowHelp(this.gboMakrosGeladen, ((bool)(resources.GetObject("gboMakrosGeladen.ShowHelp"))));
            this.gboMakrosGeladen.TabStop = false;
            resources.ApplyResources(this.labMakro3, "labMakro3");
            this.labMakro3.Name = "labMakro3";
            this.HelpProvider.SetShowHelp(this.labMakro3, ((bool)(resources.GetObject("labMakro3.ShowHelp"))));
            resources.ApplyResources(this.labMakro2, "labMakro2");
            this.labMakro2.Name = "labMakro2";
            this.HelpProvider.SetShowHelp(this.labMakro2, ((bool)(resources.GetObject("labMakro2.ShowHelp"))));
            resources.ApplyResources(this.labMakro1, "labMakro1");
            this.labMakro1.Name = "labMakro1";
            this.HelpProvider.SetShowHelp(this.labMakro1, ((bool)(resources.GetObject("labMakro1.ShowHelp"))));
            this.tabpageAblage_3.Controls.Add(this.tabctrlAblage);
            resources.ApplyResources(this.tabpageAblage_3, "tabpageAblage_3");
            this.tabpageAblage_3.Name = "tabpageAblage_3";
            this.HelpProvider.SetShowHelp(this.tabpageAblage_3, ((bool)(resources.GetObject("tabpageAblage_3.ShowHelp"))));
            this.tabpageAblage_3.UseVisualStyleBackColor = true;
            this.tabctrlAblage.Controls.Add(this.tabPageAblage1);
            this.tabctrlAblage.Controls.Add(this.tabPageAblage2);
            this.tabctrlAblage.Controls.Add(this.tabPageAblage3);
            this.tabctrlAblage.Controls.Add(this.tabPageAblage4);
            resources.ApplyResources(this.tabctrlAblage, "tabctrlAblage");
            this.tabctrlAblage.Name = "tabctrlAblage";
            this.tabctrlAblage.SelectedIndex = 0;
            this.HelpProvider.SetShowHelp(this.tabctrlAblage, ((bool)(resources.GetObject("tabctrlAblage.ShowHelp"))));
            resources.ApplyResources(this.tabPageAblage1, "tabPageAblage1");
            this.tabPageAblage1.Name = "tabPageAblage1";
            this.HelpProvider.SetShowHelp(this.tabPageAblage1, ((bool)(resources.GetObject("tabPageAblage1.ShowHelp"))));
            this.tabPageAblage1.UseVisualStyleBackColor = true;
            // 
            // tabPageAblage2
            // 
            resources.ApplyResources(this.tabPageAblage2, "tabPageAblage2");
            this.tabPageAblage2.Name = "tabPageAblage2";
            this.HelpProvider.SetShowHelp(this.tabPageAblage2, ((bool)(resources.GetObject("tabPageAblage2.ShowHelp"))));
            this.tabPageAblage2.UseVisualStyleBackColor = true;
            // 
            // tabPageAblage3
            // 
            resources.ApplyResources(this.tabPageAblage3, "tabPageAblage3");
            this.tabPageAblage3.Name = "tabPageAblage3";
            this.HelpProvider.SetShowHelp(this.tabPageAblage3, ((bool)(resources.GetObject("tabPageAblage3.ShowHelp"))));
            this.tabPageAblage3.UseVisualStyleBackColor = true;
            // 
            // tabPageAblage4
            // 
            resources.ApplyResources(this.tabPageAblage4, "tabPageAblage4");
            this.tabPageAblage4.Name = "tabPageAblage4";
            this.HelpProvider.SetShowHelp(this.tabPageAblage4, ((bool)(resources.GetObject("tabPageAblage4.ShowHelp"))));
            this.tabPageAblage4.UseVisualStyleBackColor = true;
            // 
            // tabpageAblage_4
            // 
            this.tabpageAblage_4.Controls.Add(this.pnlSIMULATIONSteuerung);
            this.tabpageAblage_4.Controls.Add(this.tabctrlFiles);
            this.tabpageAblage_4.Controls.Add(this.OpenGLPanel);
            resources.ApplyResources(this.tabpageAblage_4, "tabpageAblage_4");
            this.tabpageAblage_4.Name = "tabpageAblage_4";
            this.HelpProvider.SetShowHelp(this.tabpageAblage_4, ((bool)(resources.GetObject("tabpageAblage_4.ShowHelp"))));
            this.tabpageAblage_4.UseVisualStyleBackColor = true;
            // 
            // pnlSIMULATIONSteuerung
            // 
            this.pnlSIMULATIONSteuerung.BackColor = System.Drawing.Color.White;
            this.pnlSIMULATIONSteuerung.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSIMULATIONSteuerung.Controls.Add(this.trbSIMULATIONPosition);
            this.pnlSIMULATIONSteuerung.Controls.Add(this.cboSIMULATIONMaschine);
            this.pnlSIMULATIONSteuerung.Controls.Add(this.btnSIMULATIONStepForward);
            this.pnlSIMULATIONSteuerung.Controls.Add(this.btnSIMULATIONStepBack);
            this.pnlSIMULATIONSteuerung.Controls.Add(this.button39);
            resources.ApplyResources(this.pnlSIMULATIONSteuerung, "pnlSIMULATIONSteuerung");
            this.pnlSIMULATIONSteuerung.Name = "pnlSIMULATIONSteuerung";
            this.HelpProvider.SetShowHelp(this.pnlSIMULATIONSteuerung, ((bool)(resources.GetObject("pnlSIMULATIONSteuerung.ShowHelp"))));
            // 
            // trbSIMULATIONPosition
            // 
            resources.ApplyResources(this.trbSIMULATIONPosition, "trbSIMULATIONPosition");
            this.trbSIMULATIONPosition.BackColor = System.Drawing.Color.White;
            this.trbSIMULATIONPosition.LargeChange = 1;
            this.trbSIMULATIONPosition.Maximum = 1000;
            this.trbSIMULATIONPosition.Name = "trbSIMULATIONPosition";
            this.HelpProvider.SetShowHelp(this.trbSIMULATIONPosition, ((bool)(resources.GetObject("trbSIMULATIONPosition.ShowHelp"))));
            this.trbSIMULATIONPosition.Value = 1000;
            this.trbSIMULATIONPosition.Scroll += new System.EventHandler(this.trbSIMULATIONPosition_Scroll);
            // 
            // cboSIMULATIONMaschine
            // 
            resources.ApplyResources(this.cboSIMULATIONMaschine, "cboSIMULATIONMaschine");
            this.cboSIMULATIONMaschine.FormattingEnabled = true;
            this.cboSIMULATIONMaschine.Items.AddRange(new object[] {
            resources.GetString("cboSIMULATIONMaschine.Items"),
            resources.GetString("cboSIMULATIONMaschine.Items1"),
            resources.GetString("cboSIMULATIONMaschine.Items2"),
            resources.GetString("cboSIMULATIONMaschine.Items3"),
            resources.GetString("cboSIMULATIONMaschine.Items4")});
            this.cboSIMULATIONMaschine.Name = "cboSIMULATIONMaschine";
            this.HelpProvider.SetShowHelp(this.cboSIMULATIONMaschine, ((bool)(resources.GetObject("cboSIMULATIONMaschine.ShowHelp"))));
            // 
            // btnSIMULATIONStepForward
            // 
            resources.ApplyResources(this.btnSIMULATIONStepForward, "btnSIMULATIONStepForward");
            this.btnSIMULATIONStepForward.FlatAppearance.BorderSize = 0;
            this.btnSIMULATIONStepForward.Name = "btnSIMULATIONStepForward";
            this.HelpProvider.SetShowHelp(this.btnSIMULATIONStepForward, ((bool)(resources.GetObject("btnSIMULATIONStepForward.ShowHelp"))));
            this.btnSIMULATIONStepForward.UseVisualStyleBackColor = true;
            this.btnSIMULATIONStepForward.Click += new System.EventHandler(this.btnSIMULATIONStepForward_Click);
            // 
            // btnSIMULATIONStepBack
            // 
            resources.ApplyResources(this.btnSIMULATIONStepBack, "btnSIMULATIONStepBack");
            this.btnSIMULATIONStepBack.FlatAppearance.BorderSize = 0;
            this.btnSIMULATIONStepBack.Name = "btnSIMULATIONStepBack";
            this.HelpProvider.SetShowHelp(this.btnSIMULATIONStepBack, ((bool)(resources.GetObject("btnSIMULATIONStepBack.ShowHelp"))));
            this.btnSIMULATIONStepBack.UseVisualStyleBackColor = true;
            this.btnSIMULATIONStepBack.Click += new System.EventHandler(this.btnSIMULATIONStepBack_Click);
            // 
            // button39
            // 
            this.button39.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button39, "button39");
            this.button39.Name = "button39";
            this.HelpProvider.SetShowHelp(this.button39, ((bool)(resources.GetObject("button39.ShowHelp"))));
            this.button39.UseVisualStyleBackColor = true;
            // 
            // tabctrlFiles
            // 
            this.tabctrlFiles.ImageList = this.imlMaschinenICONS;
            resources.ApplyResources(this.tabctrlFiles, "tabctrlFiles");
            this.tabctrlFiles.Multiline = true;
            this.tabctrlFiles.Name = "tabctrlFiles";
            this.tabctrlFiles.SelectedIndex = 0;
            this.HelpProvider.SetShowHelp(this.tabctrlFiles, ((bool)(resources.GetObject("tabctrlFiles.ShowHelp"))));
            this.tabctrlFiles.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabctrlFiles_Selecting);
            this.tabctrlFiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabctrlFiles_MouseDown);
            this.tabctrlFiles.SelectedIndexChanged += new System.EventHandler(this.tabctrlFiles_SelectedIndexChanged);
            // 
            // imlMaschinenICONS
            // 
            this.imlMaschinenICONS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlMaschinenICONS.ImageStream")));
            this.imlMaschinenICONS.TransparentColor = System.Drawing.Color.Red;
            this.imlMaschinenICONS.Images.SetKeyName(0, "Kosy3_A1Portal_XYZ_ICON_22x16.jpg");
            this.imlMaschinenICONS.Images.SetKeyName(1, "Kosy3_A4_XYZ_22x16.bmp");
            this.imlMaschinenICONS.Images.SetKeyName(2, "kosy_3_A5_22x16.bmp");
            this.imlMaschinenICONS.Images.SetKeyName(3, "kosy_3_A5_Gehäuse_22x16.bmp");
            this.imlMaschinenICONS.Images.SetKeyName(4, "PD400_22x16.bmp");
            this.imlMaschinenICONS.Images.SetKeyName(5, "FF500_22x16.bmp");
            this.imlMaschinenICONS.Images.SetKeyName(6, "CC-D6000E100_22x16.bmp");
            this.imlMaschinenICONS.Images.SetKeyName(7, "kosy_3_A5_22x16.bmp");
            this.imlMaschinenICONS.Images.SetKeyName(8, "Kosy3_A4_XYZ_22x16.bmp");
            this.imlMaschinenICONS.Images.SetKeyName(9, "Kosy3_A1Portal_XYZ_22x16.bmp");
            this.imlMaschinenICONS.Images.SetKeyName(10, "PD400_22x16.bmp");
            this.imlMaschinenICONS.Images.SetKeyName(11, "CC-D6000E100_22x16.bmp");
            this.imlMaschinenICONS.Images.SetKeyName(12, "kosy_3_A5_Gehäuse_22x16.bmp");
            // 
            // OpenGLPanel
            // 
            this.OpenGLPanel.AutoSelect = true;
            this.OpenGLPanel.BackColor = System.Drawing.SystemColors.HotTrack;
            this.OpenGLPanel.ContextMenuStrip = this.cmnuCAD;
            this.OpenGLPanel.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.OpenGLPanel.GDIEnabled = false;
            this.OpenGLPanel.IsScene = true;
            resources.ApplyResources(this.OpenGLPanel, "OpenGLPanel");
            this.OpenGLPanel.Name = "OpenGLPanel";
            this.HelpProvider.SetShowHelp(this.OpenGLPanel, ((bool)(resources.GetObject("OpenGLPanel.ShowHelp"))));
            this.OpenGLPanel.MouseLeave += new System.EventHandler(this.OpenGLPanel_MouseLeave);
            this.OpenGLPanel.OpenGLDraw += new System.Windows.Forms.PaintEventHandler(this.OpenGLPanel_OpenGLDraw);
            this.OpenGLPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OpenGLPanel_MouseMove);
            this.OpenGLPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OpenGLPanel_MouseDown);
            this.OpenGLPanel.Resize += new System.EventHandler(this.OpenGLPanel_Resize);
            this.OpenGLPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OpenGLPanel_MouseUp);
            this.OpenGLPanel.MouseEnter += new System.EventHandler(this.OpenGLPanel_MouseEnter);
            this.OpenGLPanel.ClientSizeChanged += new System.EventHandler(this.OpenGLPanel_Resize);
            // 
            // cmnuCAD
            // 
            this.cmnuCAD.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.cmnuRasterEinrichten, this.toolStripMenuItem34, this.cmnuOPGLZoomTisch, this.cmnuZoom, this.cmnuRotieren, this.cmnuVerschieben, this.toolStripSeparator24, this.cmnuLinienbreite, this.cmnuLinienart });
            this.cmnuCAD.Name = "cMenuSt_CAD";
            this.HelpProvider.SetShowHelp(this.cmnuCAD, ((bool)(resources.GetObject("cmnuCAD.ShowHelp"))));
            resources.ApplyResources(this.cmnuCAD, "cmnuCAD");
            // 
            // cmnuRasterEinrichten
            // 
            this.cmnuRasterEinrichten.Name = "cmnuRasterEinrichten";
            resources.ApplyResources(this.cmnuRasterEinrichten, "cmnuRasterEinrichten");
            this.cmnuRasterEinrichten.Click += new System.EventHandler(this.btnCADRasterFang_einrichten_Click);
            // 
            // toolStripMenuItem34
            // 
            this.toolStripMenuItem34.Name = "toolStripMenuItem34";
            resources.ApplyResources(this.toolStripMenuItem34, "toolStripMenuItem34");
            // 
            // cmnuOPGLZoomTisch
            // 
            this.cmnuOPGLZoomTisch.Name = "cmnuOPGLZoomTisch";
            resources.ApplyResources(this.cmnuOPGLZoomTisch, "cmnuOPGLZoomTisch");
            this.cmnuOPGLZoomTisch.Click += new System.EventHandler(this.SB_OPGLZoomTisch_Click);
            // 
            // cmnuZoom
            // 
            this.cmnuZoom.Name = "cmnuZoom";
            resources.ApplyResources(this.cmnuZoom, "cmnuZoom");
            this.cmnuZoom.Click += new System.EventHandler(this.SB_OPGL_Zoom_Click);
            // 
            // cmnuRotieren
            // 
            this.cmnuRotieren.Name = "cmnuRotieren";
            resources.ApplyResources(this.cmnuRotieren, "cmnuRotieren");
            this.cmnuRotieren.Click += new System.EventHandler(this.SB_OPGL_Rotate_Click);
            // 
            // cmnuVerschieben
            // 
            this.cmnuVerschieben.Name = "cmnuVerschieben";
            resources.ApplyResources(this.cmnuVerschieben, "cmnuVerschieben");
            this.cmnuVerschieben.Click += new System.EventHandler(this.SB_OPGL_Pan_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            resources.ApplyResources(this.toolStripSeparator24, "toolStripSeparator24");
            // 
            // cmnuLinienbreite
            // 
            this.cmnuLinienbreite.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.cmnuLinienbreite_Fein, this.cmnuLinienbreite_Mittel, this.cmnuLinienbreite_Dick });
            this.cmnuLinienbreite.Name = "cmnuLinienbreite";
            resources.ApplyResources(this.cmnuLinienbreite, "cmnuLinienbreite");
            // 
            // cmnuLinienbreite_Fein
            // 
            this.cmnuLinienbreite_Fein.Checked = true;
            this.cmnuLinienbreite_Fein.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.cmnuLinienbreite_Fein, "cmnuLinienbreite_Fein");
            this.cmnuLinienbreite_Fein.Name = "cmnuLinienbreite_Fein";
            this.cmnuLinienbreite_Fein.Click += new System.EventHandler(this.cmnuLinienbreite_Fein_Click);
            // 
            // cmnuLinienbreite_Mittel
            // 
            resources.ApplyResources(this.cmnuLinienbreite_Mittel, "cmnuLinienbreite_Mittel");
            this.cmnuLinienbreite_Mittel.Name = "cmnuLinienbreite_Mittel";
            this.cmnuLinienbreite_Mittel.Click += new System.EventHandler(this.cmnuLinienbreite_Mittel_Click);
            // 
            // cmnuLinienbreite_Dick
            // 
            resources.ApplyResources(this.cmnuLinienbreite_Dick, "cmnuLinienbreite_Dick");
            this.cmnuLinienbreite_Dick.Name = "cmnuLinienbreite_Dick";
            this.cmnuLinienbreite_Dick.Click += new System.EventHandler(this.cmnuLinienbreite_Dick_Click);
            // 
            // cmnuLinienart
            // 
            this.cmnuLinienart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.cmnuLinienart_Ausgezogen, this.cmnuLinienart_Gestrichelt, this.cmnuLinienart_Verdeckt, this.cmnuLinienart_Mitte, this.cmnuLinienart_Punkt, this.cmnuLinienart_Strichpunkt, this.cmnuLinienart_Rand, this.cmnuLinienart_Getrennt });
            this.cmnuLinienart.Name = "cmnuLinienart";
            resources.ApplyResources(this.cmnuLinienart, "cmnuLinienart");
            // 
            // cmnuLinienart_Ausgezogen
            // 
            this.cmnuLinienart_Ausgezogen.Checked = true;
            this.cmnuLinienart_Ausgezogen.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.cmnuLinienart_Ausgezogen, "cmnuLinienart_Ausgezogen");
            this.cmnuLinienart_Ausgezogen.Name = "cmnuLinienart_Ausgezogen";
            this.cmnuLinienart_Ausgezogen.Click += new System.EventHandler(this.cmnuLinienart_Ausgezogen_Click);
            // 
            // cmnuLinienart_Gestrichelt
            // 
            resources.ApplyResources(this.cmnuLinienart_Gestrichelt, "cmnuLinienart_Gestrichelt");
            this.cmnuLinienart_Gestrichelt.Name = "cmnuLinienart_Gestrichelt";
            this.cmnuLinienart_Gestrichelt.Click += new System.EventHandler(this.cmnuLinienart_Gestrichelt_Click);
            // 
            // cmnuLinienart_Verdeckt
            // 
            resources.ApplyResources(this.cmnuLinienart_Verdeckt, "cmnuLinienart_Verdeckt");
            this.cmnuLinienart_Verdeckt.Name = "cmnuLinienart_Verdeckt";
            this.cmnuLinienart_Verdeckt.Click += new System.EventHandler(this.cmnuLinienart_Verdeckt_Click);
            // 
            // cmnuLinienart_Mitte
            // 
            resources.ApplyResources(this.cmnuLinienart_Mitte, "cmnuLinienart_Mitte");
            this.cmnuLinienart_Mitte.Name = "cmnuLinienart_Mitte";
            this.cmnuLinienart_Mitte.Click += new System.EventHandler(this.cmnuLinienart_Mitte_Click);
            // 
            // cmnuLinienart_Punkt
            // 
            resources.ApplyResources(this.cmnuLinienart_Punkt, "cmnuLinienart_Punkt");
            this.cmnuLinienart_Punkt.Name = "cmnuLinienart_Punkt";
            this.cmnuLinienart_Punkt.Click += new System.EventHandler(this.cmnuLinienart_Punkt_Click);
            // 
            // cmnuLinienart_Strichpunkt
            // 
            resources.ApplyResources(this.cmnuLinienart_Strichpunkt, "cmnuLinienart_Strichpunkt");
            this.cmnuLinienart_Strichpunkt.Name = "cmnuLinienart_Strichpunkt";
            this.cmnuLinienart_Strichpunkt.Click += new System.EventHandler(this.cmnuLinienart_Strichpunkt_Click);
            // 
            // cmnuLinienart_Rand
            // 
            resources.ApplyResources(this.cmnuLinienart_Rand, "cmnuLinienart_Rand");
            this.cmnuLinienart_Rand.Name = "cmnuLinienart_Rand";
            this.cmnuLinienart_Rand.Click += new System.EventHandler(this.cmnuLinienart_Rand_Click);
            // 
            // cmnuLinienart_Getrennt
            // 
            resources.ApplyResources(this.cmnuLinienart_Getrennt, "cmnuLinienart_Getrennt");
            this.cmnuLinienart_Getrennt.Name = "cmnuLinienart_Getrennt";
            this.cmnuLinienart_Getrennt.Click += new System.EventHandler(this.cmnuLinienart_Getrennt_Click);
            // 
            // tabpageAblage_5
            // 
            this.tabpageAblage_5.Controls.Add(this.checkedListBox1);
            resources.ApplyResources(this.tabpageAblage_5, "tabpageAblage_5");
            this.tabpageAblage_5.Name = "tabpageAblage_5";
            this.HelpProvider.SetShowHelp(this.tabpageAblage_5, ((bool)(resources.GetObject("tabpageAblage_5.ShowHelp"))));
            this.tabpageAblage_5.UseVisualStyleBackColor = true;
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Items.AddRange(new object[] {
            resources.GetString("checkedListBox1.Items"),
            resources.GetString("checkedListBox1.Items1"),
            resources.GetString("checkedListBox1.Items2"),
            resources.GetString("checkedListBox1.Items3"),
            resources.GetString("checkedListBox1.Items4"),
            resources.GetString("checkedListBox1.Items5"),
            resources.GetString("checkedListBox1.Items6"),
            resources.GetString("checkedListBox1.Items7")});
            resources.ApplyResources(this.checkedListBox1, "checkedListBox1");
            this.checkedListBox1.Name = "checkedListBox1";
            this.HelpProvider.SetShowHelp(this.checkedListBox1, ((bool)(resources.GetObject("checkedListBox1.ShowHelp"))));
            // 
            // tabpageAblage_6
            // 
            this.tabpageAblage_6.Controls.Add(this.expandoCAD1);
            this.tabpageAblage_6.Controls.Add(this.tabControl1);
            this.tabpageAblage_6.Controls.Add(this.expandoSideTree);
            resources.ApplyResources(this.tabpageAblage_6, "tabpageAblage_6");
            this.tabpageAblage_6.Name = "tabpageAblage_6";
            this.HelpProvider.SetShowHelp(this.tabpageAblage_6, ((bool)(resources.GetObject("tabpageAblage_6.ShowHelp"))));
            this.tabpageAblage_6.UseVisualStyleBackColor = true;
            // 
            // expandoCAD1
            // 
            this.expandoCAD1.Animate = true;
            this.expandoCAD1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.expandoCAD1.ExpandedHeight = 316;
            resources.ApplyResources(this.expandoCAD1, "expandoCAD1");
            this.expandoCAD1.Name = "expandoCAD1";
            this.HelpProvider.SetShowHelp(this.expandoCAD1, ((bool)(resources.GetObject("expandoCAD1.ShowHelp"))));
            this.expandoCAD1.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabpageZeichnungsteilLinie);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.HelpProvider.SetShowHelp(this.tabControl1, ((bool)(resources.GetObject("tabControl1.ShowHelp"))));
            // 
            // tabpageZeichnungsteilLinie
            // 
            this.tabpageZeichnungsteilLinie.Controls.Add(this.gboLinienart);
            this.tabpageZeichnungsteilLinie.Controls.Add(this.gboLiniendicke);
            resources.ApplyResources(this.tabpageZeichnungsteilLinie, "tabpageZeichnungsteilLinie");
            this.tabpageZeichnungsteilLinie.Name = "tabpageZeichnungsteilLinie";
            this.HelpProvider.SetShowHelp(this.tabpageZeichnungsteilLinie, ((bool)(resources.GetObject("tabpageZeichnungsteilLinie.ShowHelp"))));
            this.tabpageZeichnungsteilLinie.UseVisualStyleBackColor = true;
            this.tabpageZeichnungsteilLinie.Enter += new System.EventHandler(this.tabpageZeichnungsteilLinie_Enter);
            // 
            // gboLinienart
            // 
            resources.ApplyResources(this.gboLinienart, "gboLinienart");
            this.gboLinienart.Controls.Add(this.pictureBox2);
            this.gboLinienart.Controls.Add(this.label12);
            this.gboLinienart.Controls.Add(this.rbtnLinestyle_Getrennt);
            this.gboLinienart.Controls.Add(this.rbtnLinestyle_Rand);
            this.gboLinienart.Controls.Add(this.rbtnLinestyle_Strichpunkt);
            this.gboLinienart.Controls.Add(this.rbtnLinestyle_Punkt);
            this.gboLinienart.Controls.Add(this.rbtnLinestyle_Mitte);
            this.gboLinienart.Controls.Add(this.rbtnLinestyle_Verdeckt);
            this.gboLinienart.Controls.Add(this.rbtnLinestyle_Gestrichelt);
            this.gboLinienart.Controls.Add(this.rbtnLinestyle_Ausgezogen);
            this.gboLinienart.Name = "gboLinienart";
            this.HelpProvider.SetShowHelp(this.gboLinienart, ((bool)(resources.GetObject("gboLinienart.ShowHelp"))));
            this.gboLinienart.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.HelpProvider.SetShowHelp(this.pictureBox2, ((bool)(resources.GetObject("pictureBox2.ShowHelp"))));
            this.pictureBox2.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.HelpProvider.SetShowHelp(this.label12, ((bool)(resources.GetObject("label12.ShowHelp"))));
            // 
            // rbtnLinestyle_Getrennt
            // 
            resources.ApplyResources(this.rbtnLinestyle_Getrennt, "rbtnLinestyle_Getrennt");
            this.rbtnLinestyle_Getrennt.Name = "rbtnLinestyle_Getrennt";
            this.HelpProvider.SetShowHelp(this.rbtnLinestyle_Getrennt, ((bool)(resources.GetObject("rbtnLinestyle_Getrennt.ShowHelp"))));
            this.rbtnLinestyle_Getrennt.UseVisualStyleBackColor = true;
            this.rbtnLinestyle_Getrennt.CheckedChanged += new System.EventHandler(this.rbtnLinestyle_Ausgezogen_CheckedChanged);
            // 
            // rbtnLinestyle_Rand
            // 
            resources.ApplyResources(this.rbtnLinestyle_Rand, "rbtnLinestyle_Rand");
            this.rbtnLinestyle_Rand.Name = "rbtnLinestyle_Rand";
            this.HelpProvider.SetShowHelp(this.rbtnLinestyle_Rand, ((bool)(resources.GetObject("rbtnLinestyle_Rand.ShowHelp"))));
            this.rbtnLinestyle_Rand.UseVisualStyleBackColor = true;
            this.rbtnLinestyle_Rand.CheckedChanged += new System.EventHandler(this.rbtnLinestyle_Ausgezogen_CheckedChanged);
            // 
            // rbtnLinestyle_Strichpunkt
            // 
            resources.ApplyResources(this.rbtnLinestyle_Strichpunkt, "rbtnLinestyle_Strichpunkt");
            this.rbtnLinestyle_Strichpunkt.Name = "rbtnLinestyle_Strichpunkt";
            this.HelpProvider.SetShowHelp(this.rbtnLinestyle_Strichpunkt, ((bool)(resources.GetObject("rbtnLinestyle_Strichpunkt.ShowHelp"))));
            this.rbtnLinestyle_Strichpunkt.UseVisualStyleBackColor = true;
            this.rbtnLinestyle_Strichpunkt.CheckedChanged += new System.EventHandler(this.rbtnLinestyle_Ausgezogen_CheckedChanged);
            // 
            // rbtnLinestyle_Punkt
            // 
            resources.ApplyResources(this.rbtnLinestyle_Punkt, "rbtnLinestyle_Punkt");
            this.rbtnLinestyle_Punkt.Name = "rbtnLinestyle_Punkt";
            this.HelpProvider.SetShowHelp(this.rbtnLinestyle_Punkt, ((bool)(resources.GetObject("rbtnLinestyle_Punkt.ShowHelp"))));
            this.rbtnLinestyle_Punkt.UseVisualStyleBackColor = true;
            this.rbtnLinestyle_Punkt.CheckedChanged += new System.EventHandler(this.rbtnLinestyle_Ausgezogen_CheckedChanged);
            // 
            // rbtnLinestyle_Mitte
            // 
            resources.ApplyResources(this.rbtnLinestyle_Mitte, "rbtnLinestyle_Mitte");
            this.rbtnLinestyle_Mitte.Name = "rbtnLinestyle_Mitte";
            this.HelpProvider.SetShowHelp(this.rbtnLinestyle_Mitte, ((bool)(resources.GetObject("rbtnLinestyle_Mitte.ShowHelp"))));
            this.rbtnLinestyle_Mitte.UseVisualStyleBackColor = true;
            this.rbtnLinestyle_Mitte.CheckedChanged += new System.EventHandler(this.rbtnLinestyle_Ausgezogen_CheckedChanged);
            // 
            // rbtnLinestyle_Verdeckt
            // 
            resources.ApplyResources(this.rbtnLinestyle_Verdeckt, "rbtnLinestyle_Verdeckt");
            this.rbtnLinestyle_Verdeckt.Name = "rbtnLinestyle_Verdeckt";
            this.HelpProvider.SetShowHelp(this.rbtnLinestyle_Verdeckt, ((bool)(resources.GetObject("rbtnLinestyle_Verdeckt.ShowHelp"))));
            this.rbtnLinestyle_Verdeckt.UseVisualStyleBackColor = true;
            this.rbtnLinestyle_Verdeckt.CheckedChanged += new System.EventHandler(this.rbtnLinestyle_Ausgezogen_CheckedChanged);
            // 
            // rbtnLinestyle_Gestrichelt
            // 
            resources.ApplyResources(this.rbtnLinestyle_Gestrichelt, "rbtnLinestyle_Gestrichelt");
            this.rbtnLinestyle_Gestrichelt.Name = "rbtnLinestyle_Gestrichelt";
            this.HelpProvider.SetShowHelp(this.rbtnLinestyle_Gestrichelt, ((bool)(resources.GetObject("rbtnLinestyle_Gestrichelt.ShowHelp"))));
            this.rbtnLinestyle_Gestrichelt.UseVisualStyleBackColor = true;
            this.rbtnLinestyle_Gestrichelt.CheckedChanged += new System.EventHandler(this.rbtnLinestyle_Ausgezogen_CheckedChanged);
            // 
            // rbtnLinestyle_Ausgezogen
            // 
            resources.ApplyResources(this.rbtnLinestyle_Ausgezogen, "rbtnLinestyle_Ausgezogen");
            this.rbtnLinestyle_Ausgezogen.Checked = true;
            this.rbtnLinestyle_Ausgezogen.Name = "rbtnLinestyle_Ausgezogen";
            this.HelpProvider.SetShowHelp(this.rbtnLinestyle_Ausgezogen, ((bool)(resources.GetObject("rbtnLinestyle_Ausgezogen.ShowHelp"))));
            this.rbtnLinestyle_Ausgezogen.TabStop = true;
            this.rbtnLinestyle_Ausgezogen.UseVisualStyleBackColor = true;
            this.rbtnLinestyle_Ausgezogen.CheckedChanged += new System.EventHandler(this.rbtnLinestyle_Ausgezogen_CheckedChanged);
            // 
            // gboLiniendicke
            // 
            resources.ApplyResources(this.gboLiniendicke, "gboLiniendicke");
            this.gboLiniendicke.Controls.Add(this.pictureBox1);
            this.gboLiniendicke.Controls.Add(this.rbtnLinewidth_Dick);
            this.gboLiniendicke.Controls.Add(this.rbtnLinewidth_Mittel);
            this.gboLiniendicke.Controls.Add(this.rbtnLinewith_Fein);
            this.gboLiniendicke.Name = "gboLiniendicke";
            this.HelpProvider.SetShowHelp(this.gboLiniendicke, ((bool)(resources.GetObject("gboLiniendicke.ShowHelp"))));
            this.gboLiniendicke.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.HelpProvider.SetShowHelp(this.pictureBox1, ((bool)(resources.GetObject("pictureBox1.ShowHelp"))));
            this.pictureBox1.TabStop = false;
            // 
            // rbtnLinewidth_Dick
            // 
            resources.ApplyResources(this.rbtnLinewidth_Dick, "rbtnLinewidth_Dick");
            this.rbtnLinewidth_Dick.Name = "rbtnLinewidth_Dick";
            this.HelpProvider.SetShowHelp(this.rbtnLinewidth_Dick, ((bool)(resources.GetObject("rbtnLinewidth_Dick.ShowHelp"))));
            this.rbtnLinewidth_Dick.UseVisualStyleBackColor = true;
            this.rbtnLinewidth_Dick.CheckedChanged += new System.EventHandler(this.rbtnLinewith_Fein_CheckedChanged);
            // 
            // rbtnLinewidth_Mittel
            // 
            resources.ApplyResources(this.rbtnLinewidth_Mittel, "rbtnLinewidth_Mittel");
            this.rbtnLinewidth_Mittel.Name = "rbtnLinewidth_Mittel";
            this.HelpProvider.SetShowHelp(this.rbtnLinewidth_Mittel, ((bool)(resources.GetObject("rbtnLinewidth_Mittel.ShowHelp"))));
            this.rbtnLinewidth_Mittel.UseVisualStyleBackColor = true;
            this.rbtnLinewidth_Mittel.CheckedChanged += new System.EventHandler(this.rbtnLinewith_Fein_CheckedChanged);
            // 
            // rbtnLinewith_Fein
            // 
            resources.ApplyResources(this.rbtnLinewith_Fein, "rbtnLinewith_Fein");
            this.rbtnLinewith_Fein.Checked = true;
            this.rbtnLinewith_Fein.Name = "rbtnLinewith_Fein";
            this.HelpProvider.SetShowHelp(this.rbtnLinewith_Fein, ((bool)(resources.GetObject("rbtnLinewith_Fein.ShowHelp"))));
            this.rbtnLinewith_Fein.TabStop = true;
            this.rbtnLinewith_Fein.UseVisualStyleBackColor = true;
            this.rbtnLinewith_Fein.CheckedChanged += new System.EventHandler(this.rbtnLinewith_Fein_CheckedChanged);
            // 
            // expandoSideTree
            // 
            this.expandoSideTree.Animate = true;
            this.expandoSideTree.CanCollapse = false;
            this.expandoSideTree.ExpandedHeight = 250;
            resources.ApplyResources(this.expandoSideTree, "expandoSideTree");
            this.expandoSideTree.Name = "expandoSideTree";
            this.HelpProvider.SetShowHelp(this.expandoSideTree, ((bool)(resources.GetObject("expandoSideTree.ShowHelp"))));
            // 
            // tabpageAblage_7
            // 
            resources.ApplyResources(this.tabpageAblage_7, "tabpageAblage_7");
            this.tabpageAblage_7.Name = "tabpageAblage_7";
            this.HelpProvider.SetShowHelp(this.tabpageAblage_7, ((bool)(resources.GetObject("tabpageAblage_7.ShowHelp"))));
            this.tabpageAblage_7.UseVisualStyleBackColor = true;
            // 
            // tabpageAblage_8
            // 
            this.tabpageAblage_8.Controls.Add(this.pnlCAD2D);
            this.tabpageAblage_8.Controls.Add(this.tabctrlAblage1);
            this.tabpageAblage_8.Controls.Add(this.numericUpDown1);
            resources.ApplyResources(this.tabpageAblage_8, "tabpageAblage_8");
            this.tabpageAblage_8.Name = "tabpageAblage_8";
            this.HelpProvider.SetShowHelp(this.tabpageAblage_8, ((bool)(resources.GetObject("tabpageAblage_8.ShowHelp"))));
            this.tabpageAblage_8.UseVisualStyleBackColor = true;
            // 
            // pnlCAD2D
            // 
            this.pnlCAD2D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.pnlCAD2D, "pnlCAD2D");
            this.pnlCAD2D.Name = "pnlCAD2D";
            this.pnlCAD2D.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCAD2D_Paint);
            this.pnlCAD2D.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlCAD2D_MouseMove);
            // 
            // tabctrlAblage1
            // 
            resources.ApplyResources(this.tabctrlAblage1, "tabctrlAblage1");
            this.tabctrlAblage1.Multiline = true;
            this.tabctrlAblage1.Name = "tabctrlAblage1";
            this.tabctrlAblage1.SelectedIndex = 0;
            this.HelpProvider.SetShowHelp(this.tabctrlAblage1, ((bool)(resources.GetObject("tabctrlAblage1.ShowHelp"))));
            this.tabctrlAblage1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.numericUpDown1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDown1.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 360, 0, 0, -2147483648 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.HelpProvider.SetShowHelp(this.numericUpDown1, ((bool)(resources.GetObject("numericUpDown1.ShowHelp"))));
            this.numericUpDown1.Value = new decimal(new int[] { 360, 0, 0, 0 });
            // 
            // tabpageAblage_9
            // 
            this.tabpageAblage_9.Controls.Add(this.tabctrlAblageDrucken);
            resources.ApplyResources(this.tabpageAblage_9, "tabpageAblage_9");
            this.tabpageAblage_9.Name = "tabpageAblage_9";
            this.HelpProvider.SetShowHelp(this.tabpageAblage_9, ((bool)(resources.GetObject("tabpageAblage_9.ShowHelp"))));
            this.tabpageAblage_9.UseVisualStyleBackColor = true;
            // 
            // tabctrlAblageDrucken
            // 
            this.tabctrlAblageDrucken.Controls.Add(this.tabPageSTLLaden);
            this.tabctrlAblageDrucken.Controls.Add(this.tabPageDruckenLageGroesse);
            this.tabctrlAblageDrucken.Controls.Add(this.tabPageIniLaden);
            this.tabctrlAblageDrucken.Controls.Add(this.tabPageKonvertierung);
            resources.ApplyResources(this.tabctrlAblageDrucken, "tabctrlAblageDrucken");
            this.tabctrlAblageDrucken.Name = "tabctrlAblageDrucken";
            this.tabctrlAblageDrucken.SelectedIndex = 0;
            this.HelpProvider.SetShowHelp(this.tabctrlAblageDrucken, ((bool)(resources.GetObject("tabctrlAblageDrucken.ShowHelp"))));
            // 
            // tabPageSTLLaden
            // 
            this.tabPageSTLLaden.Controls.Add(this.panelSTL);
            resources.ApplyResources(this.tabPageSTLLaden, "tabPageSTLLaden");
            this.tabPageSTLLaden.Name = "tabPageSTLLaden";
            this.HelpProvider.SetShowHelp(this.tabPageSTLLaden, ((bool)(resources.GetObject("tabPageSTLLaden.ShowHelp"))));
            this.tabPageSTLLaden.UseVisualStyleBackColor = true;
            // 
            // panelSTL
            // 
            resources.ApplyResources(this.panelSTL, "panelSTL");
            this.panelSTL.Controls.Add(this.gbxSTLLaden);
            this.panelSTL.Name = "panelSTL";
            this.HelpProvider.SetShowHelp(this.panelSTL, ((bool)(resources.GetObject("panelSTL.ShowHelp"))));
            // 
            // gbxSTLLaden
            // 
            resources.ApplyResources(this.gbxSTLLaden, "gbxSTLLaden");
            this.gbxSTLLaden.Controls.Add(this.rtbDruckvorbereitung);
            this.gbxSTLLaden.Name = "gbxSTLLaden";
            this.HelpProvider.SetShowHelp(this.gbxSTLLaden, ((bool)(resources.GetObject("gbxSTLLaden.ShowHelp"))));
            this.gbxSTLLaden.TabStop = false;
            // 
            // rtbDruckvorbereitung
            // 
            resources.ApplyResources(this.rtbDruckvorbereitung, "rtbDruckvorbereitung");
            this.rtbDruckvorbereitung.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(226)))), ((int)(((byte)(246)))));
            this.rtbDruckvorbereitung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbDruckvorbereitung.Name = "rtbDruckvorbereitung";
            this.rtbDruckvorbereitung.ReadOnly = true;
            this.HelpProvider.SetShowHelp(this.rtbDruckvorbereitung, ((bool)(resources.GetObject("rtbDruckvorbereitung.ShowHelp"))));
            // 
            // tabPageDruckenLageGroesse
            // 
            this.tabPageDruckenLageGroesse.Controls.Add(this.panelDruckenLage);
            resources.ApplyResources(this.tabPageDruckenLageGroesse, "tabPageDruckenLageGroesse");
            this.tabPageDruckenLageGroesse.Name = "tabPageDruckenLageGroesse";
            this.HelpProvider.SetShowHelp(this.tabPageDruckenLageGroesse, ((bool)(resources.GetObject("tabPageDruckenLageGroesse.ShowHelp"))));
            this.tabPageDruckenLageGroesse.UseVisualStyleBackColor = true;
            // 
            // panelDruckenLage
            // 
            this.panelDruckenLage.BackColor = System.Drawing.Color.Transparent;
            this.panelDruckenLage.Controls.Add(this.gbxDruckenLageGroesse);
            resources.ApplyResources(this.panelDruckenLage, "panelDruckenLage");
            this.panelDruckenLage.Name = "panelDruckenLage";
            this.HelpProvider.SetShowHelp(this.panelDruckenLage, ((bool)(resources.GetObject("panelDruckenLage.ShowHelp"))));
            // 
            // gbxDruckenLageGroesse
            // 
            resources.ApplyResources(this.gbxDruckenLageGroesse, "gbxDruckenLageGroesse");
            this.gbxDruckenLageGroesse.BackColor = System.Drawing.Color.Transparent;
            this.gbxDruckenLageGroesse.Controls.Add(this.panel10);
            this.gbxDruckenLageGroesse.Name = "gbxDruckenLageGroesse";
            this.HelpProvider.SetShowHelp(this.gbxDruckenLageGroesse, ((bool)(resources.GetObject("gbxDruckenLageGroesse.ShowHelp"))));
            this.gbxDruckenLageGroesse.TabStop = false;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(226)))), ((int)(((byte)(246)))));
            this.panel10.Controls.Add(this.lblZLaengePrint);
            this.panel10.Controls.Add(this.lblZMaxPrint);
            this.panel10.Controls.Add(this.lblZMinPrint);
            this.panel10.Controls.Add(this.lblYLaengePrint);
            this.panel10.Controls.Add(this.lblYMaxPrint);
            this.panel10.Controls.Add(this.lblYMinPrint);
            this.panel10.Controls.Add(this.lblXLaengePrint);
            this.panel10.Controls.Add(this.lblXMaxPrint);
            this.panel10.Controls.Add(this.lblXMinPrint);
            this.panel10.Controls.Add(this.lblLaengePrint);
            this.panel10.Controls.Add(this.lblYPrint);
            this.panel10.Controls.Add(this.lblXPrint);
            this.panel10.Controls.Add(this.lblMinPrint);
            this.panel10.Controls.Add(this.lblMaxPrint);
            this.panel10.Controls.Add(this.lblZPrint);
            this.panel10.Controls.Add(this.btnDruckenAnwenden);
            this.panel10.Controls.Add(this.txtDruckenSkalieren);
            this.panel10.Controls.Add(this.lblDruckenDateiwerkstueck);
            this.panel10.Controls.Add(this.lblDruckenSkalieren);
            this.panel10.Controls.Add(this.lblDruckenRotieren);
            this.panel10.Controls.Add(this.txtDruckenRotierenZ);
            this.panel10.Controls.Add(this.txtDruckenRotierenY);
            this.panel10.Controls.Add(this.txtDruckenRotierenX);
            this.panel10.Controls.Add(this.label42);
            this.panel10.Controls.Add(this.label43);
            this.panel10.Controls.Add(this.label44);
            this.panel10.Controls.Add(this.label45);
            this.panel10.Controls.Add(this.label46);
            this.panel10.Controls.Add(this.label47);
            this.panel10.Controls.Add(this.picDruckenRotieren);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            this.HelpProvider.SetShowHelp(this.panel10, ((bool)(resources.GetObject("panel10.ShowHelp"))));
            // 
            // lblZLaengePrint
            // 
            this.lblZLaengePrint.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblZLaengePrint, "lblZLaengePrint");
            this.lblZLaengePrint.ForeColor = System.Drawing.Color.Black;
            this.lblZLaengePrint.Name = "lblZLaengePrint";
            this.HelpProvider.SetShowHelp(this.lblZLaengePrint, ((bool)(resources.GetObject("lblZLaengePrint.ShowHelp"))));
            // 
            // lblZMaxPrint
            // 
            this.lblZMaxPrint.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblZMaxPrint, "lblZMaxPrint");
            this.lblZMaxPrint.ForeColor = System.Drawing.Color.Black;
            this.lblZMaxPrint.Name = "lblZMaxPrint";
            this.HelpProvider.SetShowHelp(this.lblZMaxPrint, ((bool)(resources.GetObject("lblZMaxPrint.ShowHelp"))));
            // 
            // lblZMinPrint
            // 
            this.lblZMinPrint.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblZMinPrint, "lblZMinPrint");
            this.lblZMinPrint.ForeColor = System.Drawing.Color.Black;
            this.lblZMinPrint.Name = "lblZMinPrint";
            this.HelpProvider.SetShowHelp(this.lblZMinPrint, ((bool)(resources.GetObject("lblZMinPrint.ShowHelp"))));
            // 
            // lblYLaengePrint
            // 
            this.lblYLaengePrint.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblYLaengePrint, "lblYLaengePrint");
            this.lblYLaengePrint.ForeColor = System.Drawing.Color.Black;
            this.lblYLaengePrint.Name = "lblYLaengePrint";
            this.HelpProvider.SetShowHelp(this.lblYLaengePrint, ((bool)(resources.GetObject("lblYLaengePrint.ShowHelp"))));
            // 
            // lblYMaxPrint
            // 
            this.lblYMaxPrint.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblYMaxPrint, "lblYMaxPrint");
            this.lblYMaxPrint.ForeColor = System.Drawing.Color.Black;
            this.lblYMaxPrint.Name = "lblYMaxPrint";
            this.HelpProvider.SetShowHelp(this.lblYMaxPrint, ((bool)(resources.GetObject("lblYMaxPrint.ShowHelp"))));
            // 
            // lblYMinPrint
            // 
            this.lblYMinPrint.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblYMinPrint, "lblYMinPrint");
            this.lblYMinPrint.ForeColor = System.Drawing.Color.Black;
            this.lblYMinPrint.Name = "lblYMinPrint";
            this.HelpProvider.SetShowHelp(this.lblYMinPrint, ((bool)(resources.GetObject("lblYMinPrint.ShowHelp"))));
            // 
            // lblXLaengePrint
            // 
            this.lblXLaengePrint.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblXLaengePrint, "lblXLaengePrint");
            this.lblXLaengePrint.ForeColor = System.Drawing.Color.Black;
            this.lblXLaengePrint.Name = "lblXLaengePrint";
            this.HelpProvider.SetShowHelp(this.lblXLaengePrint, ((bool)(resources.GetObject("lblXLaengePrint.ShowHelp"))));
            // 
            // lblXMaxPrint
            // 
            this.lblXMaxPrint.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblXMaxPrint, "lblXMaxPrint");
            this.lblXMaxPrint.ForeColor = System.Drawing.Color.Black;
            this.lblXMaxPrint.Name = "lblXMaxPrint";
            this.HelpProvider.SetShowHelp(this.lblXMaxPrint, ((bool)(resources.GetObject("lblXMaxPrint.ShowHelp"))));
            // 
            // lblXMinPrint
            // 
            this.lblXMinPrint.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblXMinPrint, "lblXMinPrint");
            this.lblXMinPrint.ForeColor = System.Drawing.Color.Black;
            this.lblXMinPrint.Name = "lblXMinPrint";
            this.HelpProvider.SetShowHelp(this.lblXMinPrint, ((bool)(resources.GetObject("lblXMinPrint.ShowHelp"))));
            // 
            // lblLaengePrint
            // 
            resources.ApplyResources(this.lblLaengePrint, "lblLaengePrint");
            this.lblLaengePrint.BackColor = System.Drawing.Color.Transparent;
            this.lblLaengePrint.Name = "lblLaengePrint";
            this.HelpProvider.SetShowHelp(this.lblLaengePrint, ((bool)(resources.GetObject("lblLaengePrint.ShowHelp"))));
            // 
            // lblYPrint
            // 
            resources.ApplyResources(this.lblYPrint, "lblYPrint");
            this.lblYPrint.BackColor = System.Drawing.Color.Transparent;
            this.lblYPrint.Name = "lblYPrint";
            this.HelpProvider.SetShowHelp(this.lblYPrint, ((bool)(resources.GetObject("lblYPrint.ShowHelp"))));
            // 
            // lblXPrint
            // 
            resources.ApplyResources(this.lblXPrint, "lblXPrint");
            this.lblXPrint.BackColor = System.Drawing.Color.Transparent;
            this.lblXPrint.Name = "lblXPrint";
            this.HelpProvider.SetShowHelp(this.lblXPrint, ((bool)(resources.GetObject("lblXPrint.ShowHelp"))));
            // 
            // lblMinPrint
            // 
            resources.ApplyResources(this.lblMinPrint, "lblMinPrint");
            this.lblMinPrint.BackColor = System.Drawing.Color.Transparent;
            this.lblMinPrint.Name = "lblMinPrint";
            this.HelpProvider.SetShowHelp(this.lblMinPrint, ((bool)(resources.GetObject("lblMinPrint.ShowHelp"))));
            // 
            // lblMaxPrint
            // 
            resources.ApplyResources(this.lblMaxPrint, "lblMaxPrint");
            this.lblMaxPrint.BackColor = System.Drawing.Color.Transparent;
            this.lblMaxPrint.Name = "lblMaxPrint";
            this.HelpProvider.SetShowHelp(this.lblMaxPrint, ((bool)(resources.GetObject("lblMaxPrint.ShowHelp"))));
            // 
            // lblZPrint
            // 
            resources.ApplyResources(this.lblZPrint, "lblZPrint");
            this.lblZPrint.BackColor = System.Drawing.Color.Transparent;
            this.lblZPrint.Name = "lblZPrint";
            this.HelpProvider.SetShowHelp(this.lblZPrint, ((bool)(resources.GetObject("lblZPrint.ShowHelp"))));
            // 
            // btnDruckenAnwenden
            // 
            resources.ApplyResources(this.btnDruckenAnwenden, "btnDruckenAnwenden");
            this.btnDruckenAnwenden.Name = "btnDruckenAnwenden";
            this.HelpProvider.SetShowHelp(this.btnDruckenAnwenden, ((bool)(resources.GetObject("btnDruckenAnwenden.ShowHelp"))));
            this.btnDruckenAnwenden.UseVisualStyleBackColor = true;
            this.btnDruckenAnwenden.Click += new System.EventHandler(this.btnDruckenAnwenden_Click);
            // 
            // txtDruckenSkalieren
            // 
            this.txtDruckenSkalieren.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtDruckenSkalieren, "txtDruckenSkalieren");
            this.txtDruckenSkalieren.Name = "txtDruckenSkalieren";
            this.HelpProvider.SetShowHelp(this.txtDruckenSkalieren, ((bool)(resources.GetObject("txtDruckenSkalieren.ShowHelp"))));
            // 
            // lblDruckenDateiwerkstueck
            // 
            resources.ApplyResources(this.lblDruckenDateiwerkstueck, "lblDruckenDateiwerkstueck");
            this.lblDruckenDateiwerkstueck.Name = "lblDruckenDateiwerkstueck";
            this.HelpProvider.SetShowHelp(this.lblDruckenDateiwerkstueck, ((bool)(resources.GetObject("lblDruckenDateiwerkstueck.ShowHelp"))));
            // 
            // lblDruckenSkalieren
            // 
            resources.ApplyResources(this.lblDruckenSkalieren, "lblDruckenSkalieren");
            this.lblDruckenSkalieren.Name = "lblDruckenSkalieren";
            this.HelpProvider.SetShowHelp(this.lblDruckenSkalieren, ((bool)(resources.GetObject("lblDruckenSkalieren.ShowHelp"))));
            // 
            // lblDruckenRotieren
            // 
            resources.ApplyResources(this.lblDruckenRotieren, "lblDruckenRotieren");
            this.lblDruckenRotieren.Name = "lblDruckenRotieren";
            this.HelpProvider.SetShowHelp(this.lblDruckenRotieren, ((bool)(resources.GetObject("lblDruckenRotieren.ShowHelp"))));
            // 
            // txtDruckenRotierenZ
            // 
            this.txtDruckenRotierenZ.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtDruckenRotierenZ, "txtDruckenRotierenZ");
            this.txtDruckenRotierenZ.Name = "txtDruckenRotierenZ";
            this.HelpProvider.SetShowHelp(this.txtDruckenRotierenZ, ((bool)(resources.GetObject("txtDruckenRotierenZ.ShowHelp"))));
            // 
            // txtDruckenRotierenY
            // 
            this.txtDruckenRotierenY.BackColor = System.Drawing.Color.White;
            this.txtDruckenRotierenY.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtDruckenRotierenY, "txtDruckenRotierenY");
            this.txtDruckenRotierenY.Name = "txtDruckenRotierenY";
            this.HelpProvider.SetShowHelp(this.txtDruckenRotierenY, ((bool)(resources.GetObject("txtDruckenRotierenY.ShowHelp"))));
            // 
            // txtDruckenRotierenX
            // 
            this.txtDruckenRotierenX.BackColor = System.Drawing.Color.White;
            this.txtDruckenRotierenX.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtDruckenRotierenX, "txtDruckenRotierenX");
            this.txtDruckenRotierenX.Name = "txtDruckenRotierenX";
            this.HelpProvider.SetShowHelp(this.txtDruckenRotierenX, ((bool)(resources.GetObject("txtDruckenRotierenX.ShowHelp"))));
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            this.HelpProvider.SetShowHelp(this.label42, ((bool)(resources.GetObject("label42.ShowHelp"))));
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            this.HelpProvider.SetShowHelp(this.label43, ((bool)(resources.GetObject("label43.ShowHelp"))));
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            this.HelpProvider.SetShowHelp(this.label44, ((bool)(resources.GetObject("label44.ShowHelp"))));
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            this.HelpProvider.SetShowHelp(this.label45, ((bool)(resources.GetObject("label45.ShowHelp"))));
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            this.HelpProvider.SetShowHelp(this.label46, ((bool)(resources.GetObject("label46.ShowHelp"))));
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            this.HelpProvider.SetShowHelp(this.label47, ((bool)(resources.GetObject("label47.ShowHelp"))));
            // 
            // picDruckenRotieren
            // 
            resources.ApplyResources(this.picDruckenRotieren, "picDruckenRotieren");
            this.picDruckenRotieren.Name = "picDruckenRotieren";
            this.HelpProvider.SetShowHelp(this.picDruckenRotieren, ((bool)(resources.GetObject("picDruckenRotieren.ShowHelp"))));
            this.picDruckenRotieren.TabStop = false;
            // 
            // tabPageIniLaden
            // 
            this.tabPageIniLaden.BackColor = System.Drawing.Color.Transparent;
            this.tabPageIniLaden.Controls.Add(this.panelIniLaden);
            resources.ApplyResources(this.tabPageIniLaden, "tabPageIniLaden");
            this.tabPageIniLaden.Name = "tabPageIniLaden";
            this.HelpProvider.SetShowHelp(this.tabPageIniLaden, ((bool)(resources.GetObject("tabPageIniLaden.ShowHelp"))));
            this.tabPageIniLaden.UseVisualStyleBackColor = true;
            // 
            // panelIniLaden
            // 
            this.panelIniLaden.BackColor = System.Drawing.Color.Transparent;
            this.panelIniLaden.Controls.Add(this.gbxKonfigSlicer);
            this.panelIniLaden.Controls.Add(this.gbxIniladen2);
            this.panelIniLaden.Controls.Add(this.gbxIniLaden1);
            resources.ApplyResources(this.panelIniLaden, "panelIniLaden");
            this.panelIniLaden.Name = "panelIniLaden";
            this.HelpProvider.SetShowHelp(this.panelIniLaden, ((bool)(resources.GetObject("panelIniLaden.ShowHelp"))));
            // 
            // gbxKonfigSlicer
            // 
            resources.ApplyResources(this.gbxKonfigSlicer, "gbxKonfigSlicer");
            this.gbxKonfigSlicer.BackColor = System.Drawing.Color.Transparent;
            this.gbxKonfigSlicer.Controls.Add(this.pnlKonfig);
            this.gbxKonfigSlicer.Name = "gbxKonfigSlicer";
            this.HelpProvider.SetShowHelp(this.gbxKonfigSlicer, ((bool)(resources.GetObject("gbxKonfigSlicer.ShowHelp"))));
            this.gbxKonfigSlicer.TabStop = false;
            // 
            // pnlKonfig
            // 
            this.pnlKonfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(226)))), ((int)(((byte)(246)))));
            this.pnlKonfig.Controls.Add(this.rbtnKonfigIndividual);
            this.pnlKonfig.Controls.Add(this.btnSlicerKonfigDatei);
            this.pnlKonfig.Controls.Add(this.rbtnKonfig4);
            this.pnlKonfig.Controls.Add(this.rbtnKonfig3);
            this.pnlKonfig.Controls.Add(this.rbtnKonfig2);
            this.pnlKonfig.Controls.Add(this.rbtnKonfig1);
            resources.ApplyResources(this.pnlKonfig, "pnlKonfig");
            this.pnlKonfig.Name = "pnlKonfig";
            this.HelpProvider.SetShowHelp(this.pnlKonfig, ((bool)(resources.GetObject("pnlKonfig.ShowHelp"))));
            // 
            // rbtnKonfigIndividual
            // 
            resources.ApplyResources(this.rbtnKonfigIndividual, "rbtnKonfigIndividual");
            this.rbtnKonfigIndividual.Name = "rbtnKonfigIndividual";
            this.HelpProvider.SetShowHelp(this.rbtnKonfigIndividual, ((bool)(resources.GetObject("rbtnKonfigIndividual.ShowHelp"))));
            this.rbtnKonfigIndividual.TabStop = true;
            this.rbtnKonfigIndividual.UseVisualStyleBackColor = true;
            this.rbtnKonfigIndividual.CheckedChanged += new System.EventHandler(this.rbtnKonfigIndividual_CheckedChanged);
            // 
            // btnSlicerKonfigDatei
            // 
            resources.ApplyResources(this.btnSlicerKonfigDatei, "btnSlicerKonfigDatei");
            this.btnSlicerKonfigDatei.Name = "btnSlicerKonfigDatei";
            this.HelpProvider.SetShowHelp(this.btnSlicerKonfigDatei, ((bool)(resources.GetObject("btnSlicerKonfigDatei.ShowHelp"))));
            this.btnSlicerKonfigDatei.UseVisualStyleBackColor = true;
            this.btnSlicerKonfigDatei.Click += new System.EventHandler(this.btnSlicerKonfigDatei_Click);
            // 
            // rbtnKonfig4
            // 
            resources.ApplyResources(this.rbtnKonfig4, "rbtnKonfig4");
            this.rbtnKonfig4.Name = "rbtnKonfig4";
            this.HelpProvider.SetShowHelp(this.rbtnKonfig4, ((bool)(resources.GetObject("rbtnKonfig4.ShowHelp"))));
            this.rbtnKonfig4.TabStop = true;
            this.rbtnKonfig4.UseVisualStyleBackColor = true;
            this.rbtnKonfig4.CheckedChanged += new System.EventHandler(this.rbtnKonfig4_CheckedChanged);
            // 
            // rbtnKonfig3
            // 
            resources.ApplyResources(this.rbtnKonfig3, "rbtnKonfig3");
            this.rbtnKonfig3.Name = "rbtnKonfig3";
            this.HelpProvider.SetShowHelp(this.rbtnKonfig3, ((bool)(resources.GetObject("rbtnKonfig3.ShowHelp"))));
            this.rbtnKonfig3.TabStop = true;
            this.rbtnKonfig3.UseVisualStyleBackColor = true;
            this.rbtnKonfig3.CheckedChanged += new System.EventHandler(this.rbtnKonfig3_CheckedChanged);
            // 
            // rbtnKonfig2
            // 
            resources.ApplyResources(this.rbtnKonfig2, "rbtnKonfig2");
            this.rbtnKonfig2.Name = "rbtnKonfig2";
            this.HelpProvider.SetShowHelp(this.rbtnKonfig2, ((bool)(resources.GetObject("rbtnKonfig2.ShowHelp"))));
            this.rbtnKonfig2.TabStop = true;
            this.rbtnKonfig2.UseVisualStyleBackColor = true;
            this.rbtnKonfig2.CheckedChanged += new System.EventHandler(this.rbtnKonfig2_CheckedChanged);
            // 
            // rbtnKonfig1
            // 
            resources.ApplyResources(this.rbtnKonfig1, "rbtnKonfig1");
            this.rbtnKonfig1.Name = "rbtnKonfig1";
            this.HelpProvider.SetShowHelp(this.rbtnKonfig1, ((bool)(resources.GetObject("rbtnKonfig1.ShowHelp"))));
            this.rbtnKonfig1.TabStop = true;
            this.rbtnKonfig1.UseVisualStyleBackColor = true;
            this.rbtnKonfig1.CheckedChanged += new System.EventHandler(this.rbtnKonfig1_CheckedChanged);
            // 
            // gbxIniladen2
            // 
            resources.ApplyResources(this.gbxIniladen2, "gbxIniladen2");
            this.gbxIniladen2.BackColor = System.Drawing.Color.Transparent;
            this.gbxIniladen2.Controls.Add(this.rtbIniSTL2);
            this.gbxIniladen2.Name = "gbxIniladen2";
            this.HelpProvider.SetShowHelp(this.gbxIniladen2, ((bool)(resources.GetObject("gbxIniladen2.ShowHelp"))));
            this.gbxIniladen2.TabStop = false;
            // 
            // rtbIniSTL2
            // 
            this.rtbIniSTL2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(226)))), ((int)(((byte)(246)))));
            this.rtbIniSTL2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rtbIniSTL2, "rtbIniSTL2");
            this.rtbIniSTL2.Name = "rtbIniSTL2";
            this.rtbIniSTL2.ReadOnly = true;
            this.HelpProvider.SetShowHelp(this.rtbIniSTL2, ((bool)(resources.GetObject("rtbIniSTL2.ShowHelp"))));
            // 
            // gbxIniLaden1
            // 
            resources.ApplyResources(this.gbxIniLaden1, "gbxIniLaden1");
            this.gbxIniLaden1.BackColor = System.Drawing.Color.Transparent;
            this.gbxIniLaden1.Controls.Add(this.rtbIniSTL1);
            this.gbxIniLaden1.Name = "gbxIniLaden1";
            this.HelpProvider.SetShowHelp(this.gbxIniLaden1, ((bool)(resources.GetObject("gbxIniLaden1.ShowHelp"))));
            this.gbxIniLaden1.TabStop = false;
            // 
            // rtbIniSTL1
            // 
            resources.ApplyResources(this.rtbIniSTL1, "rtbIniSTL1");
            this.rtbIniSTL1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(226)))), ((int)(((byte)(246)))));
            this.rtbIniSTL1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbIniSTL1.Name = "rtbIniSTL1";
            this.rtbIniSTL1.ReadOnly = true;
            this.HelpProvider.SetShowHelp(this.rtbIniSTL1, ((bool)(resources.GetObject("rtbIniSTL1.ShowHelp"))));
            // 
            // tabPageKonvertierung
            // 
            this.tabPageKonvertierung.Controls.Add(this.panelKonvertierung);
            resources.ApplyResources(this.tabPageKonvertierung, "tabPageKonvertierung");
            this.tabPageKonvertierung.Name = "tabPageKonvertierung";
            this.HelpProvider.SetShowHelp(this.tabPageKonvertierung, ((bool)(resources.GetObject("tabPageKonvertierung.ShowHelp"))));
            this.tabPageKonvertierung.UseVisualStyleBackColor = true;
            // 
            // panelKonvertierung
            // 
            resources.ApplyResources(this.panelKonvertierung, "panelKonvertierung");
            this.panelKonvertierung.Controls.Add(this.gbxKonvertierung);
            this.panelKonvertierung.Name = "panelKonvertierung";
            this.HelpProvider.SetShowHelp(this.panelKonvertierung, ((bool)(resources.GetObject("panelKonvertierung.ShowHelp"))));
            // 
            // gbxKonvertierung
            // 
            resources.ApplyResources(this.gbxKonvertierung, "gbxKonvertierung");
            this.gbxKonvertierung.Controls.Add(this.rtbKonvertierung);
            this.gbxKonvertierung.Name = "gbxKonvertierung";
            this.HelpProvider.SetShowHelp(this.gbxKonvertierung, ((bool)(resources.GetObject("gbxKonvertierung.ShowHelp"))));
            this.gbxKonvertierung.TabStop = false;
            // 
            // rtbKonvertierung
            // 
            this.rtbKonvertierung.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(226)))), ((int)(((byte)(246)))));
            this.rtbKonvertierung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rtbKonvertierung, "rtbKonvertierung");
            this.rtbKonvertierung.Name = "rtbKonvertierung";
            this.rtbKonvertierung.ReadOnly = true;
            this.HelpProvider.SetShowHelp(this.rtbKonvertierung, ((bool)(resources.GetObject("rtbKonvertierung.ShowHelp"))));
            // 
            // tabpageAblage_10
            // 
            this.tabpageAblage_10.Controls.Add(this.tabctrlAblageSTLMoWo);
            resources.ApplyResources(this.tabpageAblage_10, "tabpageAblage_10");
            this.tabpageAblage_10.Name = "tabpageAblage_10";
            this.HelpProvider.SetShowHelp(this.tabpageAblage_10, ((bool)(resources.GetObject("tabpageAblage_10.ShowHelp"))));
            this.tabpageAblage_10.UseVisualStyleBackColor = true;
            // 
            // tabctrlAblageSTLMoWo
            // 
            this.tabctrlAblageSTLMoWo.Controls.Add(this.tabPageSTLNeuLaden);
            this.tabctrlAblageSTLMoWo.Controls.Add(this.tabPageAusgabeFormat);
            this.tabctrlAblageSTLMoWo.Controls.Add(this.tabPageBauteil);
            this.tabctrlAblageSTLMoWo.Controls.Add(this.tabPageBearbeitung);
            this.tabctrlAblageSTLMoWo.Controls.Add(this.tabPageBearbBedingungenAbmessungen);
            resources.ApplyResources(this.tabctrlAblageSTLMoWo, "tabctrlAblageSTLMoWo");
            this.tabctrlAblageSTLMoWo.Name = "tabctrlAblageSTLMoWo";
            this.tabctrlAblageSTLMoWo.SelectedIndex = 0;
            this.HelpProvider.SetShowHelp(this.tabctrlAblageSTLMoWo, ((bool)(resources.GetObject("tabctrlAblageSTLMoWo.ShowHelp"))));
            // 
            // tabPageSTLNeuLaden
            // 
            this.tabPageSTLNeuLaden.Controls.Add(this.pnlQuickNSimpleSTL);
            resources.ApplyResources(this.tabPageSTLNeuLaden, "tabPageSTLNeuLaden");
            this.tabPageSTLNeuLaden.Name = "tabPageSTLNeuLaden";
            this.HelpProvider.SetShowHelp(this.tabPageSTLNeuLaden, ((bool)(resources.GetObject("tabPageSTLNeuLaden.ShowHelp"))));
            this.tabPageSTLNeuLaden.UseVisualStyleBackColor = true;
            // 
            // pnlQuickNSimpleSTL
            // 
            resources.ApplyResources(this.pnlQuickNSimpleSTL, "pnlQuickNSimpleSTL");
            this.pnlQuickNSimpleSTL.Controls.Add(this.gbxMoWoSTLLaden);
            this.pnlQuickNSimpleSTL.Name = "pnlQuickNSimpleSTL";
            this.HelpProvider.SetShowHelp(this.pnlQuickNSimpleSTL, ((bool)(resources.GetObject("pnlQuickNSimpleSTL.ShowHelp"))));
            // 
            // gbxMoWoSTLLaden
            // 
            resources.ApplyResources(this.gbxMoWoSTLLaden, "gbxMoWoSTLLaden");
            this.gbxMoWoSTLLaden.Controls.Add(this.rtbMoWoSTLLaden);
            this.gbxMoWoSTLLaden.Name = "gbxMoWoSTLLaden";
        }
    }
}
