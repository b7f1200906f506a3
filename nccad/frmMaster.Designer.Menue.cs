/*
 * Builds the form's process tabs, toolbar, status bar and menus from resources, and wires their
 * click handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace nccad
{
    public partial class frmMaster : Form
    {
        /// <summary>
        /// Each ShowHelp cast needs a stored bool resource, so a missing key throws during setup.
        /// </summary>
        private void InitializeComponentPart7()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMaster));
            HelpProvider.SetShowHelp(pnlStartTop, ((bool)(resources.GetObject("pnlStartTop.ShowHelp"))));
            resources.ApplyResources(btnProzessStart, "btnProzessStart");
            btnProzessStart.ForeColor = Color.Navy;
            btnProzessStart.Name = "btnProzessStart";
            HelpProvider.SetShowHelp(btnProzessStart, ((bool)(resources.GetObject("btnProzessStart.ShowHelp"))));
            btnProzessStart.UseVisualStyleBackColor = true;
            resources.ApplyResources(label3, "label3");
            label3.ForeColor = Color.White;
            label3.Name = "label3";
            HelpProvider.SetShowHelp(label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            this.tabpageAssistent.Controls.Add(this.gbxButtonDrucken);
            this.tabpageAssistent.Controls.Add(this.btnAssistent);
            this.tabpageAssistent.Controls.Add(this.gbxAssistent);
            resources.ApplyResources(this.tabpageAssistent, "tabpageAssistent");
            this.tabpageAssistent.Name = "tabpageAssistent";
            HelpProvider.SetShowHelp(this.tabpageAssistent, ((bool)(resources.GetObject("tabpageAssistent.ShowHelp"))));
            this.tabpageAssistent.UseVisualStyleBackColor = true;
            this.tabpageAssistent.Enter += new System.EventHandler(this.tabpageAssistent_Enter);
            this.gbxButtonDrucken.Controls.Add(this.btnZurueckAssistent);
            this.gbxButtonDrucken.Controls.Add(this.btnWeiterAssistent);
            this.gbxButtonDrucken.Controls.Add(this.btnAbbrechenAssistent);
            resources.ApplyResources(this.gbxButtonDrucken, "gbxButtonDrucken");
            this.gbxButtonDrucken.Name = "gbxButtonDrucken";
            HelpProvider.SetShowHelp(this.gbxButtonDrucken, ((bool)(resources.GetObject("gbxButtonDrucken.ShowHelp"))));
            this.gbxButtonDrucken.TabStop = false;
            resources.ApplyResources(this.btnZurueckAssistent, "btnZurueckAssistent");
            this.btnZurueckAssistent.ForeColor = Color.Blue;
            this.btnZurueckAssistent.Name = "btnZurueckAssistent";
            HelpProvider.SetShowHelp(this.btnZurueckAssistent, ((bool)(resources.GetObject("btnZurueckAssistent.ShowHelp"))));
            this.btnZurueckAssistent.UseVisualStyleBackColor = true;
            this.btnZurueckAssistent.Click += new System.EventHandler(this.btnZurueckAssistent_Click);
            resources.ApplyResources(this.btnWeiterAssistent, "btnWeiterAssistent");
            this.btnWeiterAssistent.ForeColor = Color.LimeGreen;
            this.btnWeiterAssistent.Name = "btnWeiterAssistent";
            HelpProvider.SetShowHelp(this.btnWeiterAssistent, ((bool)(resources.GetObject("btnWeiterAssistent.ShowHelp"))));
            this.btnWeiterAssistent.UseVisualStyleBackColor = true;
            this.btnWeiterAssistent.Click += new System.EventHandler(this.btnWeiterAssistent_Click);
            resources.ApplyResources(this.btnAbbrechenAssistent, "btnAbbrechenAssistent");
            this.btnAbbrechenAssistent.ForeColor = Color.Red;
            this.btnAbbrechenAssistent.Name = "btnAbbrechenAssistent";
            HelpProvider.SetShowHelp(this.btnAbbrechenAssistent, ((bool)(resources.GetObject("btnAbbrechenAssistent.ShowHelp"))));
            this.btnAbbrechenAssistent.UseVisualStyleBackColor = true;
            this.btnAbbrechenAssistent.Click += new System.EventHandler(this.btnAbbrechenAssistent_Click);
            resources.ApplyResources(btnAssistent, "btnAssistent");
            btnAssistent.ForeColor = Color.Navy;
            btnAssistent.Name = "btnAssistent";
            HelpProvider.SetShowHelp(btnAssistent, ((bool)(resources.GetObject("btnAssistent.ShowHelp"))));
            btnAssistent.UseVisualStyleBackColor = true;

            resources.ApplyResources(gbxAssistent, "gbxAssistent");
            gbxAssistent.Name = "gbxAssistent";
            HelpProvider.SetShowHelp(gbxAssistent, ((bool)(resources.GetObject("gbxAssistent.ShowHelp"))));
            gbxAssistent.TabStop = false;

            tabpageCAD.BackColor = Color.Transparent;
            tabpageCAD.Controls.Add(pnlCAD);
            tabpageCAD.Controls.Add(pnlCADTop);
            resources.ApplyResources(tabpageCAD, "tabpageCAD");
            tabpageCAD.Name = "tabpageCAD";
            HelpProvider.SetShowHelp(tabpageCAD, ((bool)(resources.GetObject("tabpageCAD.ShowHelp"))));
            tabpageCAD.UseVisualStyleBackColor = true;
            tabpageCAD.Leave += new EventHandler(tabpageCAD_Leave);
            tabpageCAD.Enter += new EventHandler(tabpageCAD_Enter);

            resources.ApplyResources(pnlCAD, "pnlCAD");
            pnlCAD.Name = "pnlCAD";
            HelpProvider.SetShowHelp(pnlCAD, ((bool)(resources.GetObject("pnlCAD.ShowHelp"))));

            pnlCADTop.BackColor = Color.Transparent;
            pnlCADTop.Controls.Add(btnProzessCAD);
            pnlCADTop.Controls.Add(label2);
            resources.ApplyResources(pnlCADTop, "pnlCADTop");
            pnlCADTop.Name = "pnlCADTop";
            HelpProvider.SetShowHelp(pnlCADTop, ((bool)(resources.GetObject("pnlCADTop.ShowHelp"))));
            resources.ApplyResources(btnProzessCAD, "btnProzessCAD");
            btnProzessCAD.ForeColor = Color.Navy;
            btnProzessCAD.Name = "btnProzessCAD";
            HelpProvider.SetShowHelp(btnProzessCAD, ((bool)(resources.GetObject("btnProzessCAD.ShowHelp"))));
            btnProzessCAD.UseVisualStyleBackColor = true;

            resources.ApplyResources(label2, "label2");
            label2.ForeColor = Color.White;
            label2.Name = "label2";
            HelpProvider.SetShowHelp(label2, ((bool)(resources.GetObject("label2.ShowHelp"))));

            tabpageSIMULATION.BackColor = Color.Transparent;
            tabpageSIMULATION.Controls.Add(pnlSimulation);
            tabpageSIMULATION.Controls.Add(pnlSimulationTop);
            resources.ApplyResources(tabpageSIMULATION, "tabpageSIMULATION");
            tabpageSIMULATION.Name = "tabpageSIMULATION";
            HelpProvider.SetShowHelp(tabpageSIMULATION, ((bool)(resources.GetObject("tabpageSIMULATION.ShowHelp"))));
            tabpageSIMULATION.UseVisualStyleBackColor = true;
            tabpageSIMULATION.Enter += new System.EventHandler(this.tabpageSIMULATION_Enter);

            resources.ApplyResources(pnlSimulation, "pnlSimulation");
            pnlSimulation.Name = "pnlSimulation";
            HelpProvider.SetShowHelp(pnlSimulation, ((bool)(resources.GetObject("pnlSimulation.ShowHelp"))));

            pnlSimulationTop.BackColor = Color.Transparent;
            pnlSimulationTop.Controls.Add(btnProzessSimulation);
            resources.ApplyResources(pnlSimulationTop, "pnlSimulationTop");
            pnlSimulationTop.Name = "pnlSimulationTop";
            HelpProvider.SetShowHelp(pnlSimulationTop, ((bool)(resources.GetObject("pnlSimulationTop.ShowHelp"))));
            resources.ApplyResources(btnProzessSimulation, "btnProzessSimulation");
            btnProzessSimulation.ForeColor = Color.Navy;
            btnProzessSimulation.Name = "btnProzessSimulation";
            HelpProvider.SetShowHelp(btnProzessSimulation, ((bool)(resources.GetObject("btnProzessSimulation.ShowHelp"))));
            btnProzessSimulation.UseVisualStyleBackColor = true;

            tabpageAUSGABE.BackColor = Color.Transparent;
            tabpageAUSGABE.Controls.Add(pnlAusgabe);
            tabpageAUSGABE.Controls.Add(pnlAusgabeTop);
            resources.ApplyResources(tabpageAUSGABE, "tabpageAUSGABE");
            tabpageAUSGABE.Name = "tabpageAUSGABE";
            HelpProvider.SetShowHelp(tabpageAUSGABE, ((bool)(resources.GetObject("tabpageAUSGABE.ShowHelp"))));
            tabpageAUSGABE.UseVisualStyleBackColor = true;
            tabpageAUSGABE.Enter += new EventHandler(tabpageAUSGABE_Enter);

            pnlAusgabe.BackColor = Color.Transparent;
            resources.ApplyResources(pnlAusgabe, "pnlAusgabe");
            pnlAusgabe.Name = "pnlAusgabe";
            HelpProvider.SetShowHelp(pnlAusgabe, ((bool)(resources.GetObject("pnlAusgabe.ShowHelp"))));

            pnlAusgabeTop.BackColor = Color.Transparent;
            pnlAusgabeTop.Controls.Add(btnProzessAusgabe);
            resources.ApplyResources(pnlAusgabeTop, "pnlAusgabeTop");
            pnlAusgabeTop.Name = "pnlAusgabeTop";
            HelpProvider.SetShowHelp(pnlAusgabeTop, ((bool)(resources.GetObject("pnlAusgabeTop.ShowHelp"))));
            resources.ApplyResources(btnProzessAusgabe, "btnProzessAusgabe");
            btnProzessAusgabe.ForeColor = Color.Navy;
            btnProzessAusgabe.Name = "btnProzessAusgabe";
            HelpProvider.SetShowHelp(btnProzessAusgabe, ((bool)(resources.GetObject("btnProzessAusgabe.ShowHelp"))));
            btnProzessAusgabe.UseVisualStyleBackColor = true;

            resources.ApplyResources(tabpageContinue, "tabpageContinue");
            tabpageContinue.Name = "tabpageContinue";
            HelpProvider.SetShowHelp(tabpageContinue, ((bool)(resources.GetObject("tabpageContinue.ShowHelp"))));
            tabpageContinue.UseVisualStyleBackColor = true;
            tabpageContinue.Enter += new System.EventHandler(this.tabpageContinue_Enter);

            imlProzesskette.ImageStream = ((ImageListStreamer)(resources.GetObject("imlProzesskette.ImageStream")));
            imlProzesskette.TransparentColor = Color.White;
            imlProzesskette.Images.SetKeyName(0, "agt_runit_d_16x24.bmp");
            imlProzesskette.Images.SetKeyName(1, "CAD_CAM_16x24.bmp");
            imlProzesskette.Images.SetKeyName(2, "CAD_16x24.bmp");
            imlProzesskette.Images.SetKeyName(3, "Simulation_16x24.bmp");
            imlProzesskette.Images.SetKeyName(4, "Maschine (2).bmp");
            imlProzesskette.Images.SetKeyName(5, "Continue_16x24.bmp");
            imlProzesskette.Images.SetKeyName(6, "Maschine_16x24_b.bmp");
            imlProzesskette.Images.SetKeyName(7, "arrow_right_1c_16x24.bmp");
            imlProzesskette.Images.SetKeyName(8, "arrow_right_2c_16x24.bmp");
            imlProzesskette.Images.SetKeyName(9, "arrow_right_3c_16x24.bmp");
            imlProzesskette.Images.SetKeyName(10, "arrow_right_1b_todo_16x24.bmp");
            imlProzesskette.Images.SetKeyName(11, "arrow_right_2b_todo_16x24.bmp");
            imlProzesskette.Images.SetKeyName(12, "arrow_right_3b_todo_16x24.bmp");
            imlProzesskette.Images.SetKeyName(13, "Maschine_16x24.bmp");
            imlProzesskette.Images.SetKeyName(14, "Maschine_16x24.bmp");
            imlProzesskette.Images.SetKeyName(15, "Simulation.bmp");
            imlProzesskette.Images.SetKeyName(16, "CAD_CAM.bmp");
            imlProzesskette.Images.SetKeyName(17, "Fraesen.bmp");
            imlProzesskette.Images.SetKeyName(18, "Drehmaschine.bmp");
            imlProzesskette.Images.SetKeyName(19, "STL_Mill_24x16.bmp");

            resources.ApplyResources(picInfoSmall, "picInfoSmall");
            picInfoSmall.BackColor = Color.White;
            picInfoSmall.ErrorImage = (Image)null;
            picInfoSmall.Name = "picInfoSmall";
            HelpProvider.SetShowHelp(picInfoSmall, ((bool)(resources.GetObject("picInfoSmall.ShowHelp"))));
            picInfoSmall.TabStop = false;

            tosMASTER.AllowDrop = true;
            resources.ApplyResources(tosMASTER, "tosMASTER");
            tosMASTER.Items.AddRange(new ToolStripItem[] { btnNew, btnLoad, btnSave, btnSaveAs, Separator_10, btnUndo, btnRedo, Separator16, btnView2D, btnView3D, toolStripSeparator8, sbtnView, btnISOView, Separator_11, SB_OPGL_Rotate, SB_OPGL_Pan, SB_OPGLZoomTisch, Separator_12, SB_OPGL_Zoom, SB_OPGLZoomAllObjekts, Separator_13, Separator_14, sbtnWerkstueckansicht, btnGrafik, Separator_15, btnToolTipWindow, btnHelpProzesskette, btnHilfeMaster, btnFangenArbeitsbereich, btnSchruppen1, btnSchruppen2, btnSchruppen3, btnSchruppen4, btnSchlichten1, btnSchlichten2, btnSchlichten3, btnSchlichten4, btnFueller, toolStripComboBox1 });
            tosMASTER.Name = "tosMASTER";
            HelpProvider.SetShowHelp(tosMASTER, ((bool)(resources.GetObject("tosMASTER.ShowHelp"))));
            tosMASTER.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);

            btnNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(btnNew, "btnNew");
            btnNew.Name = "btnNew";

            btnLoad.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(btnLoad, "btnLoad");
            btnLoad.Name = "btnLoad";
            btnLoad.Click += new EventHandler(btnLoad_Click);

            btnSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(btnSave, "btnSave");
            btnSave.Name = "btnSave";
            btnSave.Click += new EventHandler(btnSave_Click);

            btnSaveAs.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(btnSaveAs, "btnSaveAs");
            btnSaveAs.Name = "btnSaveAs";
            btnSaveAs.Click += new EventHandler(mnuFileSaveAs_Click);

            resources.ApplyResources(Separator_10, "Separator_10");
            Separator_10.Name = "Separator_10";

            btnUndo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(btnUndo, "btnUndo");
            btnUndo.Name = "btnUndo";
            btnUndo.Click += new System.EventHandler(btnUndo_Click);

            btnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(btnRedo, "btnRedo");
            btnRedo.Name = "btnRedo";

            Separator16.Name = "Separator16";
            resources.ApplyResources(Separator16, "Separator16");

            resources.ApplyResources(btnView2D, "btnView2D");
            btnView2D.Name = "btnView2D";
            btnView2D.Click += new EventHandler(btnViewStandard_Click);

            btnView3D.Checked = true;
            btnView3D.CheckState = CheckState.Checked;
            resources.ApplyResources(btnView3D, "btnView3D");
            btnView3D.Name = "btnView3D";
            btnView3D.Click += new EventHandler(btnView3D_Click);

            toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(toolStripSeparator8, "toolStripSeparator8");

            sbtnView.DisplayStyle = ToolStripItemDisplayStyle.Image;
            sbtnView.DropDownItems.AddRange(new ToolStripItem[] { mnuTopView, mnuFrontView, mnuRightView, mnuISOView, mnuLeftView, mnuBackView, mnuBottomView, toolStripSeparator1, toolStripTextBox1, toolStripComboBox2, mnuUndefView });
            resources.ApplyResources(sbtnView, "sbtnView");
            sbtnView.Name = "sbtnView";
            resources.ApplyResources(mnuTopView, "mnuTopView");
            mnuTopView.Name = "mnuTopView";
            mnuTopView.Tag = "Top View";
            mnuTopView.Click += new EventHandler(mnuTopView_Click);
            resources.ApplyResources(mnuFrontView, "mnuFrontView");
            mnuFrontView.Name = "mnuFrontView";
            mnuFrontView.Tag = "Front View";
            mnuFrontView.Click += new EventHandler(mnuFrontView_Click);
            resources.ApplyResources(mnuRightView, "mnuRightView");
            mnuRightView.Name = "mnuRightView";
            mnuRightView.Tag = "Right View";
            mnuRightView.Click += new EventHandler(mnuRightView_Click);
            resources.ApplyResources(mnuISOView, "mnuISOView");
            mnuISOView.Name = "mnuISOView";
            mnuISOView.Tag = "ISO View";
            mnuISOView.Click += new EventHandler(mnuISOView_Click);
            resources.ApplyResources(mnuLeftView, "mnuLeftView");
            mnuLeftView.Name = "mnuLeftView";
            mnuLeftView.Tag = "Left View  ";
            mnuLeftView.Click += new EventHandler(mnuLeftView_Click);
            resources.ApplyResources(mnuBackView, "mnuBackView");
            mnuBackView.Name = "mnuBackView";
            mnuBackView.Tag = "Back View";
            mnuBackView.Click += new EventHandler(mnuBackView_Click);
            resources.ApplyResources(mnuBottomView, "mnuBottomView");
            mnuBottomView.Name = "mnuBottomView";
            mnuBottomView.Tag = "Bottom View";
            mnuBottomView.Click += new EventHandler(mnuBottomView_Click);
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            toolStripTextBox1.Name = "toolStripTextBox1";
            resources.ApplyResources(toolStripTextBox1, "toolStripTextBox1");
            toolStripComboBox2.Items.AddRange(new object[] {
                resources.GetString("toolStripComboBox2.Items"),
                resources.GetString("toolStripComboBox2.Items1"),
                resources.GetString("toolStripComboBox2.Items2"),
                resources.GetString("toolStripComboBox2.Items3"),
                resources.GetString("toolStripComboBox2.Items4"),
                resources.GetString("toolStripComboBox2.Items5"),
                resources.GetString("toolStripComboBox2.Items6")});
            toolStripComboBox2.Name = "toolStripComboBox2";
            resources.ApplyResources(toolStripComboBox2, "toolStripComboBox2");
            resources.ApplyResources(mnuUndefView, "mnuUndefView");
            mnuUndefView.Name = "mnuUndefView";

            btnISOView.CheckOnClick = true;
            btnISOView.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(btnISOView, "btnISOView");
            btnISOView.Name = "btnISOView";
            btnISOView.Click += new EventHandler(btnISOView_Click);

            resources.ApplyResources(Separator_11, "Separator_11");
            Separator_11.Name = "Separator_11";

            SB_OPGL_Rotate.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(SB_OPGL_Rotate, "SB_OPGL_Rotate");
            SB_OPGL_Rotate.Name = "SB_OPGL_Rotate";
            SB_OPGL_Rotate.Click += new EventHandler(SB_OPGL_Rotate_Click);

            SB_OPGL_Pan.Checked = true;
            SB_OPGL_Pan.CheckState = CheckState.Checked;
            SB_OPGL_Pan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(SB_OPGL_Pan, "SB_OPGL_Pan");
            SB_OPGL_Pan.Name = "SB_OPGL_Pan";
            SB_OPGL_Pan.Click += new EventHandler(SB_OPGL_Pan_Click);

            SB_OPGLZoomTisch.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(SB_OPGLZoomTisch, "SB_OPGLZoomTisch");
            SB_OPGLZoomTisch.Name = "SB_OPGLZoomTisch";
            SB_OPGLZoomTisch.Click += new EventHandler(SB_OPGLZoomTisch_Click);

            resources.ApplyResources(Separator_12, "Separator_12");
            Separator_12.Name = "Separator_12";

            resources.ApplyResources(SB_OPGL_Zoom, "SB_OPGL_Zoom");
            SB_OPGL_Zoom.Name = "SB_OPGL_Zoom";
            SB_OPGL_Zoom.Click += new EventHandler(SB_OPGL_Zoom_Click);

            SB_OPGLZoomAllObjekts.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(SB_OPGLZoomAllObjekts, "SB_OPGLZoomAllObjekts");
            SB_OPGLZoomAllObjekts.Name = "SB_OPGLZoomAllObjekts";
            SB_OPGLZoomAllObjekts.Click += new EventHandler(SB_OPGL_ZoomAll_Click);

            resources.ApplyResources(Separator_13, "Separator_13");
            Separator_13.Name = "Separator_13";

            resources.ApplyResources(Separator_14, "Separator_14");
            Separator_14.Name = "Separator_14";

            sbtnWerkstueckansicht.DisplayStyle = ToolStripItemDisplayStyle.Image;
            sbtnWerkstueckansicht.DropDownItems.AddRange(new ToolStripItem[] { mnuAnsichtWerkstueckUnbearbeitet, mnuAnsichtWerkstueckBearbeitet, mnuAnsichtWerkstueckBearbeitetFin });
            resources.ApplyResources(sbtnWerkstueckansicht, "sbtnWerkstueckansicht");
            sbtnWerkstueckansicht.Name = "sbtnWerkstueckansicht";
            sbtnWerkstueckansicht.ButtonClick += new EventHandler(btnAnsichtWerkstueckUnbearbeitet_Click);

            resources.ApplyResources(mnuAnsichtWerkstueckUnbearbeitet, "mnuAnsichtWerkstueckUnbearbeitet");
            mnuAnsichtWerkstueckUnbearbeitet.Name = "mnuAnsichtWerkstueckUnbearbeitet";
            mnuAnsichtWerkstueckUnbearbeitet.Click += new EventHandler(btnAnsichtWerkstueckUnbearbeitet_Click);

            mnuAnsichtWerkstueckBearbeitet.Checked = true;
            mnuAnsichtWerkstueckBearbeitet.CheckState = CheckState.Checked;
            resources.ApplyResources(mnuAnsichtWerkstueckBearbeitet, "mnuAnsichtWerkstueckBearbeitet");
            mnuAnsichtWerkstueckBearbeitet.Name = "mnuAnsichtWerkstueckBearbeitet";
            mnuAnsichtWerkstueckBearbeitet.Click += new EventHandler(btnAnsichtWerkstueckBearbeitet_Click);

            resources.ApplyResources(mnuAnsichtWerkstueckBearbeitetFin, "mnuAnsichtWerkstueckBearbeitetFin");
            mnuAnsichtWerkstueckBearbeitetFin.Name = "mnuAnsichtWerkstueckBearbeitetFin";
            mnuAnsichtWerkstueckBearbeitetFin.Click += new EventHandler(btnAnsichtWerkstueckBearbeitetFin_Click);

            btnGrafik.DropDownItems.AddRange(new ToolStripItem[] { mnuAnsichtArbeitsplatte, mnuAnsichtWerkzeug, tosSplitter20, mnuAnsichtWerkstueck, mnuAnsichtWerkzeugwege, mnuAnsichtDrehfutter, toolStripSeparator4, mnuAnsichtWNP, btnEntwicklerTests });
            resources.ApplyResources(btnGrafik, "btnGrafik");
            btnGrafik.Name = "btnGrafik";

            mnuAnsichtArbeitsplatte.Checked = true;
            mnuAnsichtArbeitsplatte.CheckOnClick = true;
            mnuAnsichtArbeitsplatte.CheckState = CheckState.Checked;
            mnuAnsichtArbeitsplatte.Name = "mnuAnsichtArbeitsplatte";
            resources.ApplyResources(mnuAnsichtArbeitsplatte, "mnuAnsichtArbeitsplatte");
            mnuAnsichtArbeitsplatte.Click += new EventHandler(But_Fraesen_Arbeitsplatte_anzeigen_Click);

            mnuAnsichtWerkzeug.Checked = true;
            mnuAnsichtWerkzeug.CheckOnClick = true;
            mnuAnsichtWerkzeug.CheckState = CheckState.Checked;
            mnuAnsichtWerkzeug.Name = "mnuAnsichtWerkzeug";
            resources.ApplyResources(mnuAnsichtWerkzeug, "mnuAnsichtWerkzeug");
            mnuAnsichtWerkzeug.Click += new EventHandler(mnuAnsichtWerkzeug_Click);

            tosSplitter20.Name = "tosSplitter20";
            resources.ApplyResources(tosSplitter20, "tosSplitter20");

            mnuAnsichtWerkstueck.Checked = true;
            mnuAnsichtWerkstueck.CheckOnClick = true;
            mnuAnsichtWerkstueck.CheckState = CheckState.Checked;
            mnuAnsichtWerkstueck.Name = "mnuAnsichtWerkstueck";
            resources.ApplyResources(mnuAnsichtWerkstueck, "mnuAnsichtWerkstueck");
            mnuAnsichtWerkstueck.Click += new EventHandler(But_Fraesen_Arbeitsplatte_anzeigen_Click);

            mnuAnsichtWerkzeugwege.Checked = true;
            mnuAnsichtWerkzeugwege.CheckOnClick = true;
            mnuAnsichtWerkzeugwege.CheckState = CheckState.Checked;
            mnuAnsichtWerkzeugwege.Name = "mnuAnsichtWerkzeugwege";
            resources.ApplyResources(mnuAnsichtWerkzeugwege, "mnuAnsichtWerkzeugwege");
            mnuAnsichtWerkzeugwege.Click += new EventHandler(mnuAnsichtWerkzeugwege_Click);

            mnuAnsichtDrehfutter.Checked = true;
            mnuAnsichtDrehfutter.CheckOnClick = true;
            mnuAnsichtDrehfutter.CheckState = CheckState.Checked;
            mnuAnsichtDrehfutter.Name = "mnuAnsichtDrehfutter";
            resources.ApplyResources(mnuAnsichtDrehfutter, "mnuAnsichtDrehfutter");
            mnuAnsichtDrehfutter.Click += new EventHandler(mnuAnsichtDrehfutter_Click);

            toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");

            mnuAnsichtWNP.CheckOnClick = true;
            mnuAnsichtWNP.Name = "mnuAnsichtWNP";
            resources.ApplyResources(mnuAnsichtWNP, "mnuAnsichtWNP");
            mnuAnsichtWNP.Click += new EventHandler(mnuAnsichtWNP_Click);

            btnEntwicklerTests.CheckOnClick = true;
            btnEntwicklerTests.Name = "btnEntwicklerTests";
            resources.ApplyResources(btnEntwicklerTests, "btnEntwicklerTests");

            resources.ApplyResources(Separator_15, "Separator_15");
            Separator_15.Name = "Separator_15";

            btnToolTipWindow.Checked = true;
            btnToolTipWindow.CheckOnClick = true;
            btnToolTipWindow.CheckState = CheckState.Checked;
            btnToolTipWindow.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(btnToolTipWindow, "btnToolTipWindow");
            btnToolTipWindow.Name = "btnToolTipWindow";
            btnToolTipWindow.Click += new EventHandler(btnToolTipWindow_Click);

            btnHelpProzesskette.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(btnHelpProzesskette, "btnHelpProzesskette");
            btnHelpProzesskette.Name = "btnHelpProzesskette";
            btnHelpProzesskette.Click += new EventHandler(btnHelpProzesskette_Click);

            btnHilfeMaster.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(btnHilfeMaster, "btnHilfeMaster");
            btnHilfeMaster.Name = "btnHilfeMaster";
            btnHilfeMaster.Click += new EventHandler(btnHilfe_Click);

            btnFangenArbeitsbereich.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(btnFangenArbeitsbereich, "btnFangenArbeitsbereich");
            btnFangenArbeitsbereich.Name = "btnFangenArbeitsbereich";
            btnFangenArbeitsbereich.Click += new EventHandler(btnFangenArbeitsbereich_Click);

            btnSchruppen1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(btnSchruppen1, "btnSchruppen1");
            btnSchruppen1.Name = "btnSchruppen1";
            btnSchruppen1.Click += new EventHandler(btnSchruppen1_Click);

            btnSchruppen2.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(btnSchruppen2, "btnSchruppen2");
            btnSchruppen2.Name = "btnSchruppen2";
            btnSchruppen2.Click += new EventHandler(btnSchruppen2_Click);

            btnSchruppen3.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(btnSchruppen3, "btnSchruppen3");
            btnSchruppen3.Name = "btnSchruppen3";
            btnSchruppen3.Click += new EventHandler(btnSchruppen3_Click);

            btnSchruppen4.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(btnSchruppen4, "btnSchruppen4");
            btnSchruppen4.Name = "btnSchruppen4";
            btnSchruppen4.Click += new EventHandler(btnSchruppen4_Click);

            btnSchlichten1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(btnSchlichten1, "btnSchlichten1");
            btnSchlichten1.Name = "btnSchlichten1";
            btnSchlichten1.Click += new EventHandler(btnSchlichten1_Click);

            btnSchlichten2.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(btnSchlichten2, "btnSchlichten2");
            btnSchlichten2.Name = "btnSchlichten2";
            btnSchlichten2.Click += new EventHandler(btnSchlichten2_Click);

            btnSchlichten3.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(btnSchlichten3, "btnSchlichten3");
            btnSchlichten3.Name = "btnSchlichten3";
            btnSchlichten3.Click += new EventHandler(btnSchlichten3_Click);

            btnSchlichten4.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(btnSchlichten4, "btnSchlichten4");
            btnSchlichten4.Name = "btnSchlichten4";
            btnSchlichten4.Click += new EventHandler(btnSchlichten4_Click);

            resources.ApplyResources(btnFueller, "btnFueller");
            btnFueller.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnFueller.Name = "btnFueller";

            toolStripComboBox1.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBox1.Items"),
            resources.GetString("toolStripComboBox1.Items1"),
            resources.GetString("toolStripComboBox1.Items2")});
            toolStripComboBox1.Name = "toolStripComboBox1";
            resources.ApplyResources(toolStripComboBox1, "toolStripComboBox1");
            imlAllgemein.ImageStream = ((ImageListStreamer)(resources.GetObject("imlAllgemein.ImageStream")));
            imlAllgemein.TransparentColor = Color.White;
            imlAllgemein.Images.SetKeyName(0, "");
            imlAllgemein.Images.SetKeyName(1, "");
            imlAllgemein.Images.SetKeyName(2, "");
            imlAllgemein.Images.SetKeyName(3, "");
            imlAllgemein.Images.SetKeyName(4, "");
            imlAllgemein.Images.SetKeyName(5, "Icons__Laeufer_16x16.jpg");
            imlAllgemein.Images.SetKeyName(6, "agt_runit16x16.png");
            imlAllgemein.Images.SetKeyName(7, "arrow_right_16x16.png");
            imlAllgemein.Images.SetKeyName(8, "arrow_right_1_16x16.png");
            imlAllgemein.Images.SetKeyName(9, "arrow_right_1_16x16.png");
            imlAllgemein.Images.SetKeyName(10, "arrow_right_2_16x16.png");
            imlAllgemein.Images.SetKeyName(11, "arrow_right_3_16x16.png");
            imlAllgemein.Images.SetKeyName(12, "arrow_right_4_16x16.png");
            imlAllgemein.Images.SetKeyName(13, "flag_16x16.gif");
            imlAllgemein.Images.SetKeyName(14, "stock_hyperlink-target_16x16.png");
            imlAllgemein.Images.SetKeyName(15, "stock_hyperlink-target_24x24.png");
            imlAllgemein.Images.SetKeyName(16, "aim_online_16x16_blau.png");
            imlAllgemein.Images.SetKeyName(17, "Checked_XP_16x16.bmp");
            imlAllgemein.Images.SetKeyName(18, "OK.bmp");
            cmnuCAM.Items.AddRange(new ToolStripItem[] { mnuCAMTechno, cmnuCAMGruppieren });
            cmnuCAM.Name = "cmnuCAM";
            HelpProvider.SetShowHelp(cmnuCAM, ((bool)(resources.GetObject("cmnuCAM.ShowHelp"))));
            resources.ApplyResources(cmnuCAM, "cmnuCAM");
            mnuCAMTechno.Name = "mnuCAMTechno";
            resources.ApplyResources(mnuCAMTechno, "mnuCAMTechno");
            cmnuCAMGruppieren.Name = "cmnuCAMGruppieren";
            resources.ApplyResources(cmnuCAMGruppieren, "cmnuCAMGruppieren");
            resources.ApplyResources(staMASTER, "staMASTER");
            staMASTER.Items.AddRange(new ToolStripItem[] { labStatus0, labStatus1, labStatus3, labHinweispfeil, tosStatusTrenner1, labStatus2, labStatusAnweisung, tosStatusTrenner2 });
            staMASTER.Name = "staMASTER";
            HelpProvider.SetShowHelp(staMASTER, ((bool)(resources.GetObject("staMASTER.ShowHelp"))));
            labStatus0.BorderSides = ToolStripStatusLabelBorderSides.All;
            labStatus0.BorderStyle = Border3DStyle.Sunken;
            labStatus0.Name = "labStatus0";
            resources.ApplyResources(labStatus0, "labStatus0");
            labStatus1.BorderSides = ToolStripStatusLabelBorderSides.All;
            labStatus1.BorderStyle = Border3DStyle.Sunken;
            labStatus1.Name = "labStatus1";
            resources.ApplyResources(labStatus1, "labStatus1");
            labStatus3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            labStatus3.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            labStatus3.Name = "labStatus3";
            resources.ApplyResources(labStatus3, "labStatus3");
            resources.ApplyResources(labHinweispfeil, "labHinweispfeil");
            labHinweispfeil.Name = "labHinweispfeil";
            tosStatusTrenner1.Name = "tosStatusTrenner1";
            resources.ApplyResources(tosStatusTrenner1, "tosStatusTrenner1");
            labStatus2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            labStatus2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            labStatus2.Name = "labStatus2";
            resources.ApplyResources(labStatus2, "labStatus2");
            labStatusAnweisung.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            labStatusAnweisung.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            labStatusAnweisung.Name = "labStatusAnweisung";
            resources.ApplyResources(labStatusAnweisung, "labStatusAnweisung");
            tosStatusTrenner2.Name = "tosStatusTrenner2";
            resources.ApplyResources(tosStatusTrenner2, "tosStatusTrenner2");

            mnuMASTER.Items.AddRange(new ToolStripItem[] { mnuDatei, mnuMaschine, mnuAnsicht, mnuBearbeiten, mnuExtras, mnuParameter, mnuMakros, developerToolStripMenuItem, mnuHelp });
            resources.ApplyResources(mnuMASTER, "mnuMASTER");
            mnuMASTER.Name = "mnuMASTER";
            HelpProvider.SetShowHelp(mnuMASTER, ((bool)(resources.GetObject("mnuMASTER.ShowHelp"))));
            mnuMASTER.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);

            mnuDatei.DropDownItems.AddRange(new ToolStripItem[] { mnuNeu, mnuFileLoad, mnuImport, mnuExport, mnuDateiSplitter_1, mnuFileSave, mnuFileSaveAs, mnuFileExport, mnuDateiSplitter_2, mnuRecent, mnuDateiSchliessen, toolStripMenuItem2, seiteEinrichtenToolStripMenuItem, druckenToolStripMenuItem, mnuDateiSplitter_3, makroLadenToolStripMenuItem, toolStripSeparator7, mnuProgrammClose });
            mnuDatei.Name = "mnuDatei";
            resources.ApplyResources(mnuDatei, "mnuDatei");

            mnuNeu.DropDownItems.AddRange(new ToolStripItem[] { mnuCADCAMNeu, mnuNCProgrammNeu, mnuCADNeu });
            resources.ApplyResources(mnuNeu, "mnuNeu");
            mnuNeu.Name = "mnuNeu";

            mnuCADCAMNeu.Name = "mnuCADCAMNeu";
            resources.ApplyResources(mnuCADCAMNeu, "mnuCADCAMNeu");
            mnuCADCAMNeu.Click += new EventHandler(mnuCADCAMNeu_Click);

            mnuNCProgrammNeu.Name = "mnuNCProgrammNeu";
            resources.ApplyResources(mnuNCProgrammNeu, "mnuNCProgrammNeu");
            mnuNCProgrammNeu.Click += new EventHandler(mnuNCProgrammNeu_Click);

            mnuCADNeu.Name = "mnuCADNeu";
            resources.ApplyResources(mnuCADNeu, "mnuCADNeu");
            mnuCADNeu.Click += new EventHandler(mnuCADNeu_Click);

            mnuFileLoad.DropDownItems.AddRange(new ToolStripItem[] { mnuCADCAMZeichnungOeffnen, mnuCNCProgOeffnen });
            resources.ApplyResources(mnuFileLoad, "mnuFileLoad");
            mnuFileLoad.Name = "mnuFileLoad";

            mnuCADCAMZeichnungOeffnen.Name = "mnuCADCAMZeichnungOeffnen";
            resources.ApplyResources(mnuCADCAMZeichnungOeffnen, "mnuCADCAMZeichnungOeffnen");
            mnuCADCAMZeichnungOeffnen.Click += new EventHandler(mnuCADCAMZeichnungOeffnen_Click);

            mnuCNCProgOeffnen.Name = "mnuCNCProgOeffnen";
            resources.ApplyResources(mnuCNCProgOeffnen, "mnuCNCProgOeffnen");
            mnuCNCProgOeffnen.Click += new EventHandler(mnuCNCProgOeffnen_Click);

            mnuImport.DropDownItems.AddRange(new ToolStripItem[] { mnuDXF, mnuGcode, mnuHPGL, bildToolStripMenuItem, mnuImportOberflaechenDatei });
            resources.ApplyResources(mnuImport, "mnuImport");
            mnuImport.Name = "mnuImport";

            mnuDXF.Name = "mnuDXF";
            resources.ApplyResources(mnuDXF, "mnuDXF");
            mnuDXF.Click += new EventHandler(mnuDXF_Click);

            mnuGcode.Name = "mnuGcode";
            resources.ApplyResources(mnuGcode, "mnuGcode");
            mnuGcode.Click += new EventHandler(mnuGcode_Click);

            mnuHPGL.Name = "mnuHPGL";
            resources.ApplyResources(mnuHPGL, "mnuHPGL");
            mnuHPGL.Click += new EventHandler(mnuHPGL_Click);

            bildToolStripMenuItem.Name = "bildToolStripMenuItem";
            resources.ApplyResources(bildToolStripMenuItem, "bildToolStripMenuItem");
            bildToolStripMenuItem.Click += new EventHandler(bildToolStripMenuItem_Click);

            mnuImportOberflaechenDatei.Name = "mnuImportOberflaechenDatei";
            resources.ApplyResources(mnuImportOberflaechenDatei, "mnuImportOberflaechenDatei");
            mnuImportOberflaechenDatei.Click += new EventHandler(OberflaechenDatei_Click);

            mnuExport.DropDownItems.AddRange(new ToolStripItem[] { mnuExportDXF });
            mnuExport.Name = "mnuExport";
            resources.ApplyResources(mnuExport, "mnuExport");

            mnuExportDXF.Name = "mnuExportDXF";
            resources.ApplyResources(mnuExportDXF, "mnuExportDXF");
            mnuExportDXF.Click += new EventHandler(mnuExportDXF_Click);

            mnuDateiSplitter_1.Name = "mnuDateiSplitter_1";
            resources.ApplyResources(mnuDateiSplitter_1, "mnuDateiSplitter_1");

            resources.ApplyResources(mnuFileSave, "mnuFileSave");
            mnuFileSave.Name = "mnuFileSave";
            mnuFileSave.Click += new EventHandler(mnuFileSave_Click);

            resources.ApplyResources(mnuFileSaveAs, "mnuFileSaveAs");
            mnuFileSaveAs.Name = "mnuFileSaveAs";
            mnuFileSaveAs.Click += new EventHandler(mnuFileSaveAs_Click);

            mnuFileExport.DropDownItems.AddRange(new ToolStripItem[] { mnuFileExportSTL, mnuFileExportDXF, mnuFileExportHPGL, toolStripMenuItem15, mnuFileExportOberflaeche, mnuFileExportBild, mnuFileExportNC });
            mnuFileExport.Name = "mnuFileExport";
            resources.ApplyResources(mnuFileExport, "mnuFileExport");

            mnuFileExportSTL.Name = "mnuFileExportSTL";
            resources.ApplyResources(mnuFileExportSTL, "mnuFileExportSTL");

            mnuFileExportDXF.Name = "mnuFileExportDXF";
            resources.ApplyResources(mnuFileExportDXF, "mnuFileExportDXF");

            mnuFileExportHPGL.Name = "mnuFileExportHPGL";
            resources.ApplyResources(mnuFileExportHPGL, "mnuFileExportHPGL");

            toolStripMenuItem15.Name = "toolStripMenuItem15";
            resources.ApplyResources(toolStripMenuItem15, "toolStripMenuItem15");

            mnuFileExportOberflaeche.Name = "mnuFileExportOberflaeche";
            resources.ApplyResources(mnuFileExportOberflaeche, "mnuFileExportOberflaeche");

            mnuFileExportBild.Name = "mnuFileExportBild";
            resources.ApplyResources(mnuFileExportBild, "mnuFileExportBild");

            mnuFileExportNC.Name = "mnuFileExportNC";
            resources.ApplyResources(mnuFileExportNC, "mnuFileExportNC");

            mnuDateiSplitter_2.Name = "mnuDateiSplitter_2";
            resources.ApplyResources(mnuDateiSplitter_2, "mnuDateiSplitter_2");

            mnuRecent.DropDownItems.AddRange(new ToolStripItem[] { mnuRecent1, mnuRecent2, mnuRecent3, mnuRecent4, mnuRecent5 });
            mnuRecent.Name = "mnuRecent";
            resources.ApplyResources(mnuRecent, "mnuRecent");
            mnuRecent.MouseEnter += new System.EventHandler(mnuRecent_Click);
            mnuRecent.Click += new System.EventHandler(mnuRecent_Click);

            mnuRecent1.Name = "mnuRecent1";
            resources.ApplyResources(mnuRecent1, "mnuRecent1");
            mnuRecent1.Click += new EventHandler(mnuRecent1to5_Click);
            mnuRecent2.Name = "mnuRecent2";
            resources.ApplyResources(mnuRecent2, "mnuRecent2");
            mnuRecent2.Click += new EventHandler(mnuRecent1to5_Click);
            mnuRecent3.Name = "mnuRecent3";
            resources.ApplyResources(mnuRecent3, "mnuRecent3");
            mnuRecent3.Click += new EventHandler(mnuRecent1to5_Click);
            mnuRecent4.Name = "mnuRecent4";
            resources.ApplyResources(mnuRecent4, "mnuRecent4");
            mnuRecent4.Click += new EventHandler(mnuRecent1to5_Click);
            mnuRecent5.Name = "mnuRecent5";
            resources.ApplyResources(mnuRecent5, "mnuRecent5");
            mnuRecent5.Click += new EventHandler(mnuRecent1to5_Click);

            mnuDateiSchliessen.Name = "mnuDateiSchliessen";
            resources.ApplyResources(mnuDateiSchliessen, "mnuDateiSchliessen");
            mnuDateiSchliessen.Click += new System.EventHandler(mnuDateiSchliessen_Click);

            toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(toolStripMenuItem2, "toolStripMenuItem2");

            seiteEinrichtenToolStripMenuItem.Name = "seiteEinrichtenToolStripMenuItem";
            resources.ApplyResources(seiteEinrichtenToolStripMenuItem, "seiteEinrichtenToolStripMenuItem");
            seiteEinrichtenToolStripMenuItem.Click += new System.EventHandler(this.seiteEinrichtenToolStripMenuItem_Click_1);

            druckenToolStripMenuItem.Name = "druckenToolStripMenuItem";
            resources.ApplyResources(druckenToolStripMenuItem, "druckenToolStripMenuItem");
            druckenToolStripMenuItem.Click += new System.EventHandler(this.druckenToolStripMenuItem_Click);

            mnuDateiSplitter_3.Name = "mnuDateiSplitter_3";
            resources.ApplyResources(mnuDateiSplitter_3, "mnuDateiSplitter_3");

            makroLadenToolStripMenuItem.Name = "makroLadenToolStripMenuItem";
            resources.ApplyResources(makroLadenToolStripMenuItem, "makroLadenToolStripMenuItem");
            makroLadenToolStripMenuItem.Click += new System.EventHandler(this.makroLadenToolStripMenuItem_Click);

            toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(toolStripSeparator7, "toolStripSeparator7");

            mnuProgrammClose.Name = "mnuProgrammClose";
            resources.ApplyResources(mnuProgrammClose, "mnuProgrammClose");
            mnuProgrammClose.Click += new System.EventHandler(mnuProgrammClose_Click);

            mnuMaschine.DropDownItems.AddRange(new ToolStripItem[] { mnuHandsteuerung, batchVerarbeitungToolStripMenuItem });
            mnuMaschine.Name = "mnuMaschine";
            resources.ApplyResources(mnuMaschine, "mnuMaschine");

            mnuHandsteuerung.Name = "mnuHandsteuerung";
            resources.ApplyResources(mnuHandsteuerung, "mnuHandsteuerung");
            mnuHandsteuerung.Click += new System.EventHandler(mnuHandsteuerung_Click);

            batchVerarbeitungToolStripMenuItem.Name = "batchVerarbeitungToolStripMenuItem";
            resources.ApplyResources(batchVerarbeitungToolStripMenuItem, "batchVerarbeitungToolStripMenuItem");
            batchVerarbeitungToolStripMenuItem.Click += new System.EventHandler(this.batchVerarbeitungToolStripMenuItem_Click);

            mnuAnsicht.DropDownItems.AddRange(new ToolStripItem[] { mnuFarbeinstellungen, mnuZeichenbereich, mnuKoordinaten, mnuMarker, mnuGitter, mnuHilfslinien, toolStripMenuItem8, bildschirmToolStripMenuItem });
            mnuAnsicht.Name = "mnuAnsicht";
            resources.ApplyResources(mnuAnsicht, "mnuAnsicht");

            mnuFarbeinstellungen.Name = "mnuFarbeinstellungen";
            resources.ApplyResources(mnuFarbeinstellungen, "mnuFarbeinstellungen");
            mnuFarbeinstellungen.Click += new System.EventHandler(this.mnuFarbeinstellungen_Click);

            mnuZeichenbereich.Name = "mnuZeichenbereich";
            resources.ApplyResources(mnuZeichenbereich, "mnuZeichenbereich");

            mnuKoordinaten.Name = "mnuKoordinaten";
            resources.ApplyResources(mnuKoordinaten, "mnuKoordinaten");

            mnuMarker.Checked = true;
            mnuMarker.CheckOnClick = true;
            mnuMarker.CheckState = System.Windows.Forms.CheckState.Checked;
            mnuMarker.Name = "mnuMarker";
            resources.ApplyResources(mnuMarker, "mnuMarker");
            mnuMarker.Click += new System.EventHandler(this.mnuMarker_Click);

            mnuGitter.Name = "mnuGitter";
            resources.ApplyResources(mnuGitter, "mnuGitter");

            mnuHilfslinien.CheckOnClick = true;
            mnuHilfslinien.Name = "mnuHilfslinien";
            resources.ApplyResources(mnuHilfslinien, "mnuHilfslinien");
            mnuHilfslinien.Click += new System.EventHandler(this.mnuHilfslinien_Click);

            toolStripMenuItem8.Name = "toolStripMenuItem8";
            resources.ApplyResources(toolStripMenuItem8, "toolStripMenuItem8");

            bildschirmToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuBildschirm1024x768, mnuFensteranordnungStandard });
            bildschirmToolStripMenuItem.Name = "bildschirmToolStripMenuItem";
            resources.ApplyResources(bildschirmToolStripMenuItem, "bildschirmToolStripMenuItem");

            mnuBildschirm1024x768.CheckOnClick = true;
            mnuBildschirm1024x768.Name = "mnuBildschirm1024x768";
            resources.ApplyResources(mnuBildschirm1024x768, "mnuBildschirm1024x768");
            mnuBildschirm1024x768.Click += new System.EventHandler(this.mnuBildschirm1024x768_Click);

            mnuFensteranordnungStandard.Name = "mnuFensteranordnungStandard";
            resources.ApplyResources(mnuFensteranordnungStandard, "mnuFensteranordnungStandard");
            mnuFensteranordnungStandard.Click += new System.EventHandler(this.mnuFensteranordnungStandard_Click);

            mnuBearbeiten.DropDownItems.AddRange(new ToolStripItem[] { MN_Undo, MN_Redo, toolStripMenuItem6, MN_Kopieren, MN_Ausschneiden, MN_Einfuegen, toolStripMenuItem7, alleAuswählenToolStripMenuItem });
            mnuBearbeiten.Name = "mnuBearbeiten";
            resources.ApplyResources(mnuBearbeiten, "mnuBearbeiten");

            resources.ApplyResources(MN_Undo, "MN_Undo");
            MN_Undo.Name = "MN_Undo";

            resources.ApplyResources(MN_Redo, "MN_Redo");
            MN_Redo.Name = "MN_Redo";

            toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(toolStripMenuItem6, "toolStripMenuItem6");

            resources.ApplyResources(MN_Kopieren, "MN_Kopieren");
            MN_Kopieren.Name = "MN_Kopieren";

            resources.ApplyResources(MN_Ausschneiden, "MN_Ausschneiden");
            MN_Ausschneiden.Name = "MN_Ausschneiden";

            resources.ApplyResources(MN_Einfuegen, "MN_Einfuegen");
            MN_Einfuegen.Name = "MN_Einfuegen";

            toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(toolStripMenuItem7, "toolStripMenuItem7");

            alleAuswählenToolStripMenuItem.Name = "alleAuswählenToolStripMenuItem";
            resources.ApplyResources(alleAuswählenToolStripMenuItem, "alleAuswählenToolStripMenuItem");

            mnuExtras.DropDownItems.AddRange(new ToolStripItem[] { modul1ToolStripMenuItem, modul2ToolStripMenuItem, toolStripMenuItem5, einstellungenToolStripMenuItem });
            mnuExtras.Name = "mnuExtras";
            resources.ApplyResources(mnuExtras, "mnuExtras");

            modul1ToolStripMenuItem.Name = "modul1ToolStripMenuItem";
            resources.ApplyResources(modul1ToolStripMenuItem, "modul1ToolStripMenuItem");

            modul2ToolStripMenuItem.Name = "modul2ToolStripMenuItem";
            resources.ApplyResources(modul2ToolStripMenuItem, "modul2ToolStripMenuItem");

            toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(toolStripMenuItem5, "toolStripMenuItem5");

            einstellungenToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { maschineToolStripMenuItem, softwareToolStripMenuItem });
            resources.ApplyResources(einstellungenToolStripMenuItem, "einstellungenToolStripMenuItem");
            einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";

            maschineToolStripMenuItem.Name = "maschineToolStripMenuItem";
            resources.ApplyResources(maschineToolStripMenuItem, "maschineToolStripMenuItem");

            softwareToolStripMenuItem.Name = "softwareToolStripMenuItem";
            resources.ApplyResources(softwareToolStripMenuItem, "softwareToolStripMenuItem");

            mnuParameter.DropDownItems.AddRange(new ToolStripItem[] { mnuParameterMaschine, mnuParameterSimulation, mnuParameterCAD, mnuParameterCAM, mnuParameterDateien, toolStripMenuItem10, mnuParameterSprache });
            mnuParameter.Name = "mnuParameter";
            resources.ApplyResources(mnuParameter, "mnuParameter");

            mnuParameterMaschine.DropDownItems.AddRange(new ToolStripItem[] { mnuParameterPruefen, mnuParameterLaden, mnuParameterEditieren, mnuParameterSpeichernUnter, mnuParameterBearbeitungseinheiten, mnuParameterMaschineBesonderes, mnuTrenner1, parameterAssistentToolStripMenuItem, mnuTrenner2, mnuParameterMaschinenmodell, maschinenauswahlToolStripMenuItem });
            mnuParameterMaschine.Name = "mnuParameterMaschine";
            resources.ApplyResources(mnuParameterMaschine, "mnuParameterMaschine");

            mnuParameterPruefen.Name = "mnuParameterPruefen";
            resources.ApplyResources(mnuParameterPruefen, "mnuParameterPruefen");
            mnuParameterPruefen.Click += new System.EventHandler(mnuParameterPruefen_Click);

            mnuParameterLaden.Name = "mnuParameterLaden";
            resources.ApplyResources(mnuParameterLaden, "mnuParameterLaden");
            mnuParameterLaden.Click += new System.EventHandler(mnuParameterLaden_Click);

            mnuParameterEditieren.Name = "mnuParameterEditieren";
            resources.ApplyResources(mnuParameterEditieren, "mnuParameterEditieren");
            mnuParameterEditieren.Click += new System.EventHandler(mnuParameterEditieren_Click);

            mnuParameterSpeichernUnter.Name = "mnuParameterSpeichernUnter";
            resources.ApplyResources(mnuParameterSpeichernUnter, "mnuParameterSpeichernUnter");
            mnuParameterSpeichernUnter.Click += new System.EventHandler(mnuParameterSpeichernUnter_Click);

            mnuParameterBearbeitungseinheiten.Name = "mnuParameterBearbeitungseinheiten";
            resources.ApplyResources(mnuParameterBearbeitungseinheiten, "mnuParameterBearbeitungseinheiten");
            mnuParameterBearbeitungseinheiten.Click += new System.EventHandler(mnuParameterBearbeitungseinheiten_Click);

            mnuParameterMaschineBesonderes.Name = "mnuParameterMaschineBesonderes";
            resources.ApplyResources(mnuParameterMaschineBesonderes, "mnuParameterMaschineBesonderes");
            mnuParameterMaschineBesonderes.Click += new System.EventHandler(mnuParameterMaschineBesonderes_Click);

            mnuTrenner1.Name = "mnuTrenner1";
            resources.ApplyResources(mnuTrenner1, "mnuTrenner1");

            parameterAssistentToolStripMenuItem.Name = "parameterAssistentToolStripMenuItem";
            resources.ApplyResources(parameterAssistentToolStripMenuItem, "parameterAssistentToolStripMenuItem");
            parameterAssistentToolStripMenuItem.Click += new EventHandler(parameterDateiErstellenToolStripMenuItem_Click);

            mnuTrenner2.Name = "mnuTrenner2";
            resources.ApplyResources(mnuTrenner2, "mnuTrenner2");

            mnuParameterMaschinenmodell.Name = "mnuParameterMaschinenmodell";
            resources.ApplyResources(mnuParameterMaschinenmodell, "mnuParameterMaschinenmodell");
            mnuParameterMaschinenmodell.Click += new System.EventHandler(mnuParameterMaschinenmodell_Click);

            maschinenauswahlToolStripMenuItem.Name = "maschinenauswahlToolStripMenuItem";
            resources.ApplyResources(maschinenauswahlToolStripMenuItem, "maschinenauswahlToolStripMenuItem");
            maschinenauswahlToolStripMenuItem.Click += new EventHandler(maschinenauswahlToolStripMenuItem_Click);
        }
    }
}
