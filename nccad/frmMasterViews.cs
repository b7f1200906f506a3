/*
 * Sets the 3D view, rearranges dialogs when the main window is resized, and switches the interface
 * between demo and full mode. Each view preset sets the three angles OPGL_Rotieren_X/Y/Z and the
 * view button image. When NEbene is on, it also selects a plane number (top 1, front 2, right 3,
 * left 4, back 5, bottom 6) and marks it in the tree, except in Betriebsmode 7, 8 and 9. It then
 * calls CADAusspannpositionSetzen and repaints. Minimizing hides the dialogs and records in
 * Fensterstatus which ones were visible. Restoring on the CAD tab shows them again and pulls them
 * back into the work area when docking is on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using DEV_UTILS;            // für Umrechnung Zeichenkette<->Bytearray Utilities class

using OpenGLSharp;

using KOSY_MOVE;
using CmodSTL;
using System.Xml.Schema;

namespace nccad
{
	public partial class frmMaster 
	{
		/************************************************************************/
		/***Ansichten & Funktion der 3DView-Buttons und -MenuItems**************/
        /// <summary>
        /// Name: mnuTopView_Click()
        /// ------------------------
        /// 
        /// Funktion zum Einstellen der Ansichten Oben. Aktion kann durch Aufrufvariable von ueberall eingefuegt werden
        /// </summary>

		#region Ansichten
        private void mnuTopView_Click(object sender, EventArgs e)
        {
            SetTopView();
        }

        /// <summary>
        /// The top view is the only preset that turns the ISO button back to its own state, with
        /// ISO image and tooltip text 8420. mnuISOView_Click sets the opposite state, so the button
        /// switches between the two.
        /// </summary>
        private void SetTopView()
        {

            OPGL_Rotieren_X = 0f;
            OPGL_Rotieren_Y = 0;
            OPGL_Rotieren_Z = 0;
            
            // The plane number always follows the view, and in Betriebsmode 7, 8 or 9 only the
            // tree marking is skipped.
            if (DAT.A.File_Data[DAT.A.FileNr].NEbene)	//N-Ebene
            {
                DAT.A.File_Data[DAT.A.FileNr].ActivePlane = 1;

                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 7 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 8 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 9)
                {			    //#220915 nur im nicht-Drehen-Mode
                    myTreeFunk.Demark_Ebene_Selected();
                    myTreeFunk.Mark_Ebene(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                }
            }

            sbtnView.Image = mnuTopView.Image;

            btnISOView.Checked = false;
            btnISOView.Image = mnuISOView.Image;
            btnISOView.ToolTipText = Sprache_nccad.TexteNccad.GetText(8420);

            CADAusspannpositionSetzen();
            
            OpenGLPanel.Refresh();
        }

        private void mnuBottomView_Click(object sender, EventArgs e)
        {
            SetBottomView();
        }
        /// <summary>
        /// Rotating 180° about Y shows the underside. This maps to plane 6, the opposite of top
        /// plane 1.
        /// </summary>
        private void SetBottomView()
        {
            OPGL_Rotieren_X = 0f;
            OPGL_Rotieren_Y = 180;
            OPGL_Rotieren_Z = 0;
            
            sbtnView.Image = mnuBottomView.Image;

            if (DAT.A.File_Data[DAT.A.FileNr].NEbene)	//N-Ebene
            {
                DAT.A.File_Data[DAT.A.FileNr].ActivePlane = 6;

                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 7 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 8 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 9)
                {			    //#220915 nur im nicht-Drehen-Mode
                    myTreeFunk.Demark_Ebene_Selected();
                    myTreeFunk.Mark_Ebene(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                }
            }

            CADAusspannpositionSetzen();

            OpenGLPanel.Refresh();
        }

        private void mnuFrontView_Click(object sender, EventArgs e)
        {
            SetFrontView();
        }

        /// <summary>
        /// Front and back share Y = -90 and differ only by the extra Z = 180 of the back view.
        /// </summary>
        private void SetFrontView()
        {
            OPGL_Rotieren_X = 0f;
            OPGL_Rotieren_Y = -90;
            OPGL_Rotieren_Z = 0;
            

            if (DAT.A.File_Data[DAT.A.FileNr].NEbene)
            {
                DAT.A.File_Data[DAT.A.FileNr].ActivePlane = 2;

                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 7 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 8 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 9)
                {			    //#050216 nur im nicht-Drehen-Mode
                    myTreeFunk.Demark_Ebene_Selected();
                    myTreeFunk.Mark_Ebene(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                }
            }

            sbtnView.Image = mnuFrontView.Image;

            CADAusspannpositionSetzen();


            OpenGLPanel.Refresh();
        }

        private void mnuBackView_Click(object sender, EventArgs e)
        {
            SetBackView();
        }

        private void SetBackView()
        {
            OPGL_Rotieren_X = 0f;
            OPGL_Rotieren_Y = -90;
            OPGL_Rotieren_Z = 180;
            
            sbtnView.Image = mnuBackView.Image;

            if (DAT.A.File_Data[DAT.A.FileNr].NEbene)	//N-Ebene
            {
                DAT.A.File_Data[DAT.A.FileNr].ActivePlane = 5;

                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 7 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 8 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 9)
                {			    //#050216 nur im nicht-Drehen-Mode
                    myTreeFunk.Demark_Ebene_Selected();
                    myTreeFunk.Mark_Ebene(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                }
            }

           CADAusspannpositionSetzen();

            OpenGLPanel.Refresh();
        }

        private void mnuLeftView_Click(object sender, EventArgs e)
        {
            SetLeftView();
        }

        /// <summary>
        /// Left and right share Y = -90 and differ only in the sign of the X angle (+90 left, -90
        /// right).
        /// </summary>
        private void SetLeftView()
        {
            OPGL_Rotieren_X = 90f;
            OPGL_Rotieren_Y = -90;
            OPGL_Rotieren_Z = 0;
            
            if (DAT.A.File_Data[DAT.A.FileNr].NEbene)	//N-Ebene
            {
                DAT.A.File_Data[DAT.A.FileNr].ActivePlane = 4;

                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 7 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 8 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 9)
                {			    //#050216 nur im nicht-Drehen-Mode
                    myTreeFunk.Demark_Ebene_Selected();
                    myTreeFunk.Mark_Ebene(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                }
            }

            sbtnView.Image = mnuLeftView.Image;

            CADAusspannpositionSetzen();

            OpenGLPanel.Refresh();
        }

        private void mnuRightView_Click(object sender, EventArgs e)
        {
            SetRightView();
        }

        private void SetRightView()
        {
            OPGL_Rotieren_X = -90f;
            OPGL_Rotieren_Y = -90;
            OPGL_Rotieren_Z = 0;

            if (DAT.A.File_Data[DAT.A.FileNr].NEbene)	//N-Ebene
            {
                DAT.A.File_Data[DAT.A.FileNr].ActivePlane = 3;

                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 7 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 8 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 9)
                {			    //#050216 nur im nicht-Drehen-Mode
                    myTreeFunk.Demark_Ebene_Selected();
                    myTreeFunk.Mark_Ebene(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                }
            }

            sbtnView.Image = mnuRightView.Image;

            CADAusspannpositionSetzen();

            OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Unlike the other presets, ISO does not touch ActivePlane, the tree or
        /// CADAusspannpositionSetzen. It checks the ISO button, shows the top-view image on it and
        /// uses tooltip text 1444.
        /// </summary>
        private void mnuISOView_Click(object sender, EventArgs e)
        {
            OPGL_Rotieren_X = -45;
            OPGL_Rotieren_Y = -45;
            OPGL_Rotieren_Z = 0;
        
            sbtnView.Image = mnuISOView.Image;

            btnISOView.Checked = true;
            btnISOView.Image = mnuTopView.Image;
            btnISOView.ToolTipText = Sprache_nccad.TexteNccad.GetText(1444);
            
            OpenGLPanel.Refresh();
        }
		#endregion Ansichten

		/************************************************************************/
		/***Ansichten & Funktion der 3DView-Buttons und -MenuItems ende*********/
		/************************************************************************/

		private void MasterForm_Resize(object sender, EventArgs e)
		{
            MasterForm_Resize();
		}


		/// <summary>
		/// The minimized state is handled first, so the tab-based restore branches only run for a
		/// visible window.
		/// </summary>
		private void MasterForm_Resize()
		{
			if (WindowState == FormWindowState.Minimized )
			{
				
                // Flags are only ever set to true here. A dialog recorded once stays marked for
                // restoring until something else clears the flag.
                if (DialogBaum.Visible) Fensterstatus.DialogBaum_Sichtbar = true;
				if (DialogZeichnungsteil.Visible) Fensterstatus.DialogZeichnungsteil_Sichtbar = true;
                if (GravurDialog_max_ez.Visible) Fensterstatus.DialogGravur_max_ez_Sichtbar = true;
                if (GravurDialog_max_mz.Visible) Fensterstatus.DialogGravur_max_mz_Sichtbar = true;
                if (GravurDialog.Visible) Fensterstatus.DialogGravur_Sichtbar = true;
                if (DialogNCpunkt.Visible) Fensterstatus.DialogNcPunkt_Sichtbar = true;
                if (DialogTechnologie.Visible) Fensterstatus.DialogTechnologie_Sichtbar = true;
				if (DialogNC_Editor.Visible) Fensterstatus.DialogNC_Editor_Sichtbar = true;
				// The STL viewer is only recorded and hidden in Betriebsmode 15.
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)	//#250411
					if (mySTLViewer.Visible) Fensterstatus.STLViewer_Sichtbar = true;
				if (DialogAbschluss.Visible) Fensterstatus.DialogAbschluss_Sichtbar = true;

				DialogBaum.Visible						= false;
				DialogZeichnungsteil.Visible		= false;
                GravurDialog_max_ez.Visible               = false;
                GravurDialog_max_mz.Visible               = false;
                GravurDialog.Visible                      = false;
                DialogNCpunkt.Visible                   = false;
                DialogTechnologie.Visible               = false;
				DialogNC_Editor.Visible					= false;
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)	//#250411
					mySTLViewer.Visible						= false;
				DialogAbschluss.Visible					= false;
			}
			else if (tabctrlProzesskette.SelectedTab == tabpageCAD && 
				WindowState != FormWindowState.Minimized )
			{
				// The tree dialog is clamped when its right edge would leave the work area.
				// Example: a width of 1000, a dialog width of 250 and Left = 800 give 750, which
				// is not above 800, so Left becomes 750 and the dialog sits flush right.
				if (Fensterstatus.DialogBaum_Sichtbar)
				{
					DialogBaum.Visible = true;
                    if (DAT.A.Window_Dock)
                    {
                        if (!(pnlArbeitsflaeche.Width - DialogBaum.Width > DialogBaum.Left)) DialogBaum.Left = pnlArbeitsflaeche.Width - DialogBaum.Width;
                    }
                }
                // The technology dialog also needs Gruppe_aktiv != 0. It is shifted left by the
                // tree dialog's width so it sits beside the tree.
                if (Fensterstatus.DialogTechnologie_Sichtbar && Gruppe_aktiv != 0)
                {
                    DialogTechnologie.Visible = true;
                    if (DAT.A.Window_Dock)
                    {
                        if (!(pnlArbeitsflaeche.Width - DialogTechnologie.Width > DialogTechnologie.Left)) DialogTechnologie.Left = pnlArbeitsflaeche.Width - DialogTechnologie.Width - DialogBaum.Width;
                    }
                }
				// The else-if chain brings back only the first recorded one of the three engraving
				// dialogs, the drawing part dialog and the NC point dialog. Example: a width of
				// 1000, an engraving dialog of 300 and a tree of 250 give Left = 450.
				if (Fensterstatus.DialogGravur_max_ez_Sichtbar)
				{
					GravurDialog_max_ez.Visible = true;
                    if (DAT.A.Window_Dock)
                    {
                        if (!(pnlArbeitsflaeche.Width - GravurDialog_max_ez.Width > GravurDialog_max_ez.Left)) GravurDialog_max_ez.Left = pnlArbeitsflaeche.Width - GravurDialog_max_ez.Width - DialogBaum.Width;
                    }
                }
                else if (Fensterstatus.DialogGravur_max_mz_Sichtbar)
                {
                    GravurDialog_max_mz.Visible = true;
                    if (DAT.A.Window_Dock)
                    {
                        if (!(pnlArbeitsflaeche.Width - GravurDialog_max_mz.Width > GravurDialog_max_mz.Left)) GravurDialog_max_mz.Left = pnlArbeitsflaeche.Width - GravurDialog_max_mz.Width - DialogBaum.Width;
                    }
                }
                else if (Fensterstatus.DialogGravur_Sichtbar)
                {
                    GravurDialog.Visible = true;
                    if (DAT.A.Window_Dock)
                    {
                        if (!(pnlArbeitsflaeche.Width - GravurDialog.Width > GravurDialog.Left)) GravurDialog.Left = pnlArbeitsflaeche.Width - GravurDialog.Width - DialogBaum.Width;
                    }
                }
                else if (Fensterstatus.DialogZeichnungsteil_Sichtbar)
				{
					DialogZeichnungsteil.Visible = true;
                    if (DAT.A.Window_Dock)
                    {
                        if (!(pnlArbeitsflaeche.Width - DialogZeichnungsteil.Width > DialogZeichnungsteil.Left))
                        {
                            DialogZeichnungsteil.Left = pnlArbeitsflaeche.Width - DialogZeichnungsteil.Width - DialogBaum.Width;
                        }
                    }
                }
                else if (Fensterstatus.DialogNcPunkt_Sichtbar)
                {
                    DialogNCpunkt.Visible = true;
                    if (DAT.A.Window_Dock)
                    {
                        if (!(pnlArbeitsflaeche.Width - DialogNCpunkt.Width > DialogNCpunkt.Left)) DialogNCpunkt.Left = pnlArbeitsflaeche.Width - DialogNCpunkt.Width - DialogBaum.Width;
                    }
                }

				// The STL viewer comes back only in Betriebsmode 15 and when the project type of
				// the current file is not 5.
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15  &&
					DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp != 5)	//#250411
				{
					if (Fensterstatus.STLViewer_Sichtbar)
					{
						mySTLViewer.Visible = true;
                        if (DAT.A.Window_Dock)
                        {
                            if (!(pnlArbeitsflaeche.Width - mySTLViewer.Width > mySTLViewer.Left))
                            {
                                mySTLViewer.Left = pnlArbeitsflaeche.Width - mySTLViewer.Width - DialogBaum.Width;
                            }
                        }
                    }
				}

				if (Fensterstatus.DialogAbschluss_Sichtbar)
				{
					DialogAbschluss.Visible = true;
                    if (DAT.A.Window_Dock)
                    {
                        // With docking, the dialog's top-left corner is placed at the center of
                        // the work area, not the dialog's middle.
                        DialogAbschluss.Left = pnlArbeitsflaeche.Width / 2;
                        DialogAbschluss.Top = pnlArbeitsflaeche.Height / 2;
                    }
                }

				// The OpenGL context is made current before the panel is reloaded and resized to
				// the new size.
				OpenGLPanel.OpenGL.MakeCurrent();

				OpenGLPanel_Load();
				OpenGLPanelResize();

				VerschiebungSetzen();
				OpenGLPanel.Refresh();
			}
			else if ((tabctrlProzesskette.SelectedTab == tabpageSIMULATION ||	//#251213
                    tabctrlProzesskette.SelectedTab == tabpageAUSGABE) &&       //#090328
				    WindowState != FormWindowState.Minimized)
			{
				// On the simulation and output tabs, the NC editor's visibility follows the
				// checked state of its toolbar button, and only the GL view is resized.
				if (btnNC_Editor_oeffnen.Checked) DialogNC_Editor.Visible = true;
				else DialogNC_Editor.Visible = false;
				OpenGLPanelResize();
			}			
		}

		/// <summary>
		/// DemoAbschalten true enables all listed menus and the NC editor, and DemoMode is always
		/// stored as its opposite. The start buttons are set by the application type: AnwendungVers
		/// 3 shows only the turning entries, any other value shows the milling and drawing entries.
		/// The combined turning-milling button stays hidden in both cases.
		/// </summary>
		private void Demoversion_einstellen(bool DemoAbschalten)
		{
			bool Drehen;
			if (DAT.A.AnwendungVers == 3) Drehen = true; else Drehen = false;
			DAT.A.DemoMode = !DemoAbschalten;
             
			mnuDateiSplitter_1.Enabled = DemoAbschalten;
            mnuFileSave.Enabled = DemoAbschalten;
			mnuFileSaveAs.Enabled = DemoAbschalten;
            mnuFileExport.Enabled = DemoAbschalten;
			mnuDateiSplitter_2.Enabled = DemoAbschalten;
            mnuRecent.Enabled = DemoAbschalten;
            seiteEinrichtenToolStripMenuItem.Enabled = DemoAbschalten;
            druckenToolStripMenuItem.Enabled = DemoAbschalten;

			makroLadenToolStripMenuItem.Enabled = DemoAbschalten;
			mnuMaschine.Enabled = DemoAbschalten;
            mnuHandsteuerung.Enabled = DemoAbschalten;
			mnuParameterEditieren.Enabled  = mnuParameterLaden.Enabled = mnuParameterPruefen.Enabled = DemoAbschalten;
			mnuParameterSimulation.Enabled = mnuParameterSimulationAusschnitt.Enabled = mnuParameterSimulationWNP.Enabled = mnuParameterSimulationGeschwindigkeit.Enabled = DemoAbschalten;
			mnuParameterCAD.Enabled = mnuParameterCADBeschriftung.Enabled  = DemoAbschalten;
			mnuParameterCAM.Enabled= mnuNCCodeGenerierung.Enabled = mnuParameterCAMFraesmassstab.Enabled = mnuParameterCAMTechnologie.Enabled= mnuParameterCAMWerkzeuge.Enabled = mnuParameterCAMWerkzeugbeschreibung.Enabled =mnuParameterCAMWerkzeugmagazine.Enabled = mnuParameterCAM_Bez_IO.Enabled = mnuServiceFunktionen.Enabled = DemoAbschalten;
			mnuParameterDateien.Enabled=mnuOrdnerWaehlen.Enabled = mnuImportExport.Enabled = DemoAbschalten;
			mnuMakros.Enabled=mnuMakroLaden.Enabled = mnuMakroProjekt.Enabled = DemoAbschalten;
			mnuHelpVersion.Enabled = DemoAbschalten;
			mnuHelpFileInfo.Enabled = DemoAbschalten;
			mnuHelpHotline.Enabled = DemoAbschalten;
            		
			rtbSIMULATIONNCData.Enabled=DemoAbschalten;
			tosNC.Enabled=DemoAbschalten;
			if (Drehen)
			{
				btnSTARTNeuFraesen.Visible = false;
				btnSTARTNeuNCFraesen.Visible = false;
				btnSTARTNeuDrehen.Visible = true;
				btnSTARTNeuNCDrehen.Visible = true;
				btnSTARTNeuDrehenFraesen.Visible = false;
				btnSTARTNeuZeichnung.Visible = false;
                btnSTARTNeuCAD2D.Visible = false;
                // The expando height matches the number of visible start buttons: 90 normally, 112
                // when DevFlagCAD2D adds the CAD2D button.
                expandoStartNew.ExpandedHeight = 90;
			}
			if (!Drehen)
			{
				btnSTARTNeuFraesen.Visible = true;
				btnSTARTNeuNCFraesen.Visible = true;
				btnSTARTNeuDrehen.Visible = false;
				btnSTARTNeuNCDrehen.Visible = false;
				btnSTARTNeuDrehenFraesen.Visible = false;
				btnSTARTNeuZeichnung.Visible = true;

                if (DAT.A.DevFlagCAD2D)     //#021016-2
                {
                    btnSTARTNeuCAD2D.Visible = true;
                    expandoStartNew.ExpandedHeight = 112;
                }
                else
                {
                    btnSTARTNeuCAD2D.Visible = false;
                    expandoStartNew.ExpandedHeight = 90;
                }
            }
		}

	}
}
