/*
 * Shows and edits a table of twenty milling-tool slots, each with a diameter, a length, a name and
 * a linked tool file. The load handler copies values from DAT.A.ToolsPos (indexed 1..20) into the
 * dialog, doubling the stored Size for the diameter box. The row buttons either open the geometry
 * dialog frmMillGeoMoWo on DAT.A.myMillToolTemp or blank a slot; both also write
 * DAT.A.ToolsFileName (indexed 0..19) at once. Speichern checks every box first, then writes the
 * boxes back into ToolsPos and saves the settings file. Tabelle löschen instead zeroes ToolsPos
 * and saves at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sprache_nccad;
using System.Globalization;
using KOSY_UTILS;
using MISC;
using System.IO;



namespace nccad
{
	/// <summary>
	/// Each tool row is reached through the control arrays built in the constructor. The per-row
	/// controls are not wired one by one in InitializeComponent.
	/// </summary>
	public class frmToolMill : System.Windows.Forms.Form
	{

		/// <summary>
		/// Two pages: page 0 holds tools 1..10 and page 1 holds tools 11..20. btnSpeichern_Click
		/// uses this split to switch to the page of an invalid box.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Group box for the first ten rows; gbxWerkzeuge2 holds the second ten with the same
        /// layout and coordinates.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxWerkzeuge1;
        /// <summary>
        /// Remove buttons, one per row. The constructor connects all of them to Entfernen_Click,
        /// which finds the row by focus.
        /// </summary>
        private System.Windows.Forms.Button btnEntfernen10;
        private System.Windows.Forms.Button btnEntfernen9;
        private System.Windows.Forms.Button btnEntfernen8;
        private System.Windows.Forms.Button btnEntfernen7;
        private System.Windows.Forms.Button btnEntfernen6;
        private System.Windows.Forms.Button btnEntfernen5;
        private System.Windows.Forms.Button btnEntfernen4;
        private System.Windows.Forms.Button btnEntfernen3;
        private System.Windows.Forms.Button btnEntfernen2;
        private System.Windows.Forms.Button btnEntfernen1;
        private System.Windows.Forms.Label lblGeoLadenAendern1;
        /// <summary>
        /// Load/edit buttons, one per row. The constructor connects them to GeometrieAendern_Click.
        /// </summary>
        private System.Windows.Forms.Button btnGeoTool10;
        private System.Windows.Forms.Button btnGeoTool9;
        private System.Windows.Forms.Button btnGeoTool8;
        private System.Windows.Forms.Button btnGeoTool7;
        private System.Windows.Forms.Button btnGeoTool6;
        private System.Windows.Forms.Button btnGeoTool5;
        private System.Windows.Forms.Button btnGeoTool4;
        private System.Windows.Forms.Button btnGeoTool3;
        private System.Windows.Forms.Button btnGeoTool2;
        private System.Windows.Forms.Button btnGeoTool1;
        /// <summary>
        /// Name boxes start disabled and read "unbenutzt" until the load handler or SetzeTexte
        /// changes them.
        /// </summary>
        private System.Windows.Forms.TextBox txtNameT10;
        private System.Windows.Forms.TextBox txtNameT9;
        private System.Windows.Forms.TextBox txtNameT8;
        private System.Windows.Forms.TextBox txtNameT7;
        private System.Windows.Forms.TextBox txtNameT6;
        private System.Windows.Forms.TextBox txtNameT5;
        private System.Windows.Forms.TextBox txtNameT4;
        private System.Windows.Forms.TextBox txtNameT3;
        private System.Windows.Forms.TextBox txtNameT2;
        private System.Windows.Forms.TextBox txtNameT1;
        private System.Windows.Forms.Label lblName1;
        private System.Windows.Forms.Label lblMMLaenge10;
        /// <summary>
        /// Length boxes, disabled in the designer. They are unlocked only by btnEdit_Click.
        /// </summary>
        private System.Windows.Forms.TextBox txtWzLength10;
        private System.Windows.Forms.Label lblMMLaenge9;
        private System.Windows.Forms.TextBox txtWzLength9;
        private System.Windows.Forms.Label lblMMLaenge8;
        private System.Windows.Forms.TextBox txtWzLength8;
        private System.Windows.Forms.Label lblMMLaenge7;
        private System.Windows.Forms.TextBox txtWzLength7;
        private System.Windows.Forms.Label lblMMLaenge6;
        private System.Windows.Forms.TextBox txtWzLength6;
        private System.Windows.Forms.Label lblMMLaenge5;
        private System.Windows.Forms.TextBox txtWzLength5;
        private System.Windows.Forms.Label lblMMLaenge4;
        private System.Windows.Forms.TextBox txtWzLength4;
        private System.Windows.Forms.Label lblMMLaenge3;
        private System.Windows.Forms.TextBox txtWzLength3;
        private System.Windows.Forms.Label lblMMLaenge2;
        private System.Windows.Forms.TextBox txtWzLength2;
        private System.Windows.Forms.Label lblMMLaenge1;
        private System.Windows.Forms.TextBox txtWzLength1;
        private System.Windows.Forms.Label lblMMDurchmesser10;
        /// <summary>
        /// Diameter boxes. They show twice the stored ToolsPos Size.
        /// </summary>
        private System.Windows.Forms.TextBox txtWzDiam10;
        private System.Windows.Forms.Label lblWerkzeugT10;
        private System.Windows.Forms.Label lblMMDurchmesser9;
        private System.Windows.Forms.TextBox txtWzDiam9;
        private System.Windows.Forms.Label lblWerkzeugT9;
        private System.Windows.Forms.Label lblMMDurchmesser8;
        private System.Windows.Forms.TextBox txtWzDiam8;
        private System.Windows.Forms.Label lblWerkzeugT8;
        private System.Windows.Forms.Label lblMMDurchmesser7;
        private System.Windows.Forms.TextBox txtWzDiam7;
        private System.Windows.Forms.Label lblWerkzeugT7;
        private System.Windows.Forms.Label lblMMDurchmesser6;
        private System.Windows.Forms.TextBox txtWzDiam6;
        private System.Windows.Forms.Label lblWerkzeugT6;
        private System.Windows.Forms.Label lblMMDurchmesser5;
        private System.Windows.Forms.TextBox txtWzDiam5;
        private System.Windows.Forms.Label lblWerkzeugT5;
        private System.Windows.Forms.Label lblMMDurchmesser4;
        private System.Windows.Forms.TextBox txtWzDiam4;
        private System.Windows.Forms.Label lblWerkzeugT4;
        private System.Windows.Forms.Label lblMMDurchmesser3;
        private System.Windows.Forms.TextBox txtWzDiam3;
        private System.Windows.Forms.Label lblWerkzeugT3;
        private System.Windows.Forms.Label lblMMDurchmesser2;
        private System.Windows.Forms.TextBox txtWzDiam2;
        private System.Windows.Forms.Label lblWerkzeugT2;
        private System.Windows.Forms.Label lblMMDurchmesser1;
        private System.Windows.Forms.TextBox txtWzDiam1;
        private System.Windows.Forms.Label lblWerkzeugT1;
        private System.Windows.Forms.Label lblLaenge1;
        private System.Windows.Forms.Label lblDurchmesser1;
        private System.Windows.Forms.GroupBox gbxWerkzeuge2;
        private System.Windows.Forms.Button btnEntfernen20;
        private System.Windows.Forms.Button btnEntfernen19;
        private System.Windows.Forms.Button btnEntfernen18;
        private System.Windows.Forms.Button btnEntfernen17;
        private System.Windows.Forms.Button btnEntfernen16;
        private System.Windows.Forms.Button btnEntfernen15;
        private System.Windows.Forms.Button btnEntfernen14;
        private System.Windows.Forms.Button btnEntfernen13;
        private System.Windows.Forms.Button btnEntfernen12;
        private System.Windows.Forms.Button btnEntfernen11;
        private System.Windows.Forms.Label lblGeoLadenAendern2;
        private System.Windows.Forms.Button btnGeoTool20;
        private System.Windows.Forms.Button btnGeoTool19;
        private System.Windows.Forms.Button btnGeoTool18;
        private System.Windows.Forms.Button btnGeoTool17;
        private System.Windows.Forms.Button btnGeoTool16;
        private System.Windows.Forms.Button btnGeoTool15;
        private System.Windows.Forms.Button btnGeoTool14;
        private System.Windows.Forms.Button btnGeoTool13;
        private System.Windows.Forms.Button btnGeoTool12;
        private System.Windows.Forms.Button btnGeoTool11;
        private System.Windows.Forms.TextBox txtNameT20;
        private System.Windows.Forms.TextBox txtNameT19;
        private System.Windows.Forms.TextBox txtNameT18;
        private System.Windows.Forms.TextBox txtNameT17;
        private System.Windows.Forms.TextBox txtNameT16;
        private System.Windows.Forms.TextBox txtNameT15;
        private System.Windows.Forms.TextBox txtNameT14;
        private System.Windows.Forms.TextBox txtNameT13;
        private System.Windows.Forms.TextBox txtNameT12;
        private System.Windows.Forms.TextBox txtNameT11;
        private System.Windows.Forms.Label lblName2;
        private System.Windows.Forms.Label lblMMLaenge20;
        private System.Windows.Forms.TextBox txtWzLength20;
        private System.Windows.Forms.Label lblMMLaenge19;
        private System.Windows.Forms.TextBox txtWzLength19;
        private System.Windows.Forms.Label lblMMLaenge18;
        private System.Windows.Forms.TextBox txtWzLength18;
        private System.Windows.Forms.Label lblMMLaenge17;
        private System.Windows.Forms.TextBox txtWzLength17;
        private System.Windows.Forms.Label lblMMLaenge16;
        private System.Windows.Forms.TextBox txtWzLength16;
        private System.Windows.Forms.Label lblMMLaenge15;
        private System.Windows.Forms.TextBox txtWzLength15;
        private System.Windows.Forms.Label lblMMLaenge14;
        private System.Windows.Forms.TextBox txtWzLength14;
        private System.Windows.Forms.Label lblMMLaenge13;
        private System.Windows.Forms.TextBox txtWzLength13;
        private System.Windows.Forms.Label lblMMLaenge12;
        private System.Windows.Forms.TextBox txtWzLength12;
        private System.Windows.Forms.Label lblMMLaenge11;
        private System.Windows.Forms.TextBox txtWzLength11;
        private System.Windows.Forms.Label lblMMDurchmesser20;
        private System.Windows.Forms.TextBox txtWzDiam20;
        private System.Windows.Forms.Label lblWerkzeugT20;
        private System.Windows.Forms.Label lblMMDurchmesser19;
        private System.Windows.Forms.TextBox txtWzDiam19;
        private System.Windows.Forms.Label lblWerkzeugT19;
        private System.Windows.Forms.Label lblMMDurchmesser18;
        private System.Windows.Forms.TextBox txtWzDiam18;
        private System.Windows.Forms.Label lblWerkzeugT18;
        private System.Windows.Forms.Label lblMMDurchmesser17;
        private System.Windows.Forms.TextBox txtWzDiam17;
        private System.Windows.Forms.Label lblWerkzeugT17;
        private System.Windows.Forms.Label lblMMDurchmesser16;
        private System.Windows.Forms.TextBox txtWzDiam16;
        private System.Windows.Forms.Label lblWerkzeugT16;
        private System.Windows.Forms.Label lblMMDurchmesser15;
        private System.Windows.Forms.TextBox txtWzDiam15;
        private System.Windows.Forms.Label lblWerkzeugT15;
        private System.Windows.Forms.Label lblMMDurchmesser14;
        private System.Windows.Forms.TextBox txtWzDiam14;
        private System.Windows.Forms.Label lblWerkzeugT14;
        private System.Windows.Forms.Label lblMMDurchmesser13;
        private System.Windows.Forms.TextBox txtWzDiam13;
        private System.Windows.Forms.Label lblWerkzeugT13;
        private System.Windows.Forms.Label lblMMDurchmesser12;
        private System.Windows.Forms.TextBox txtWzDiam12;
        private System.Windows.Forms.Label lblWerkzeugT12;
        private System.Windows.Forms.Label lblMMDurchmesser11;
        private System.Windows.Forms.TextBox txtWzDiam11;
        private System.Windows.Forms.Label lblWerkzeugT11;
        private System.Windows.Forms.Label lblLaenge2;
        private System.Windows.Forms.Label lblDurchmesser2;
        /// <summary>
        /// Red warning banner at the top of the form. SetzeTexte replaces its two label texts.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblWarnung;
        private System.Windows.Forms.Label lblAchtung;
        /// <summary>
        /// Clears the whole table and saves at once; see btnTabelleLoeschen_Click.
        /// </summary>
        private System.Windows.Forms.Button btnTabelleLoeschen;
        /// <summary>
        /// Closes without copying the boxes back. DAT.A.ToolsFileName and myMillTool changes
        /// already made by the row buttons are not undone.
        /// </summary>
        private System.Windows.Forms.Button btnAbbrechen;
        /// <summary>
        /// The only path that copies the edited boxes into ToolsPos. The load handler hides it in
        /// ToolBestuecken mode.
        /// </summary>
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Label lblWerkzeugEntf1;
        private System.Windows.Forms.Label lblWerkzeugEntf2;
        /// <summary>
        /// Unlocks the disabled input boxes after a Yes confirmation.
        /// </summary>
        private System.Windows.Forms.Button btnEdit;

		StringUtils mySU = new StringUtils();
		DEV_UTILS.TextDatei myTD = new DEV_UTILS.TextDatei();
		
		#region DESIGNER
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a call from Dispose() rather than the finalizer releases managed components.
			if( disposing )
			{
				// components is declared null, and the InitializeComponent shown here never
				// assigns it. This check keeps the call from throwing.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base form is disposed in both cases, so its window handle is released either
			// way.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates and places every control. Rows start at y 60 and step about 25 pixels down.
		/// Within row n the tab order runs diameter, length, name, load/edit, remove with TabIndex
		/// 5(n-1) to 5(n-1)+4, so row 3 uses 10..14. Only the four bottom buttons and the Load
		/// event are wired here.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbxWerkzeuge1 = new System.Windows.Forms.GroupBox();
            this.lblWerkzeugEntf1 = new System.Windows.Forms.Label();
            this.btnEntfernen10 = new System.Windows.Forms.Button();
            this.btnEntfernen9 = new System.Windows.Forms.Button();
            this.btnEntfernen8 = new System.Windows.Forms.Button();
            this.btnEntfernen7 = new System.Windows.Forms.Button();
            this.btnEntfernen6 = new System.Windows.Forms.Button();
            this.btnEntfernen5 = new System.Windows.Forms.Button();
            this.btnEntfernen4 = new System.Windows.Forms.Button();
            this.btnEntfernen3 = new System.Windows.Forms.Button();
            this.btnEntfernen2 = new System.Windows.Forms.Button();
            this.btnEntfernen1 = new System.Windows.Forms.Button();
            this.lblGeoLadenAendern1 = new System.Windows.Forms.Label();
            this.btnGeoTool10 = new System.Windows.Forms.Button();
            this.btnGeoTool9 = new System.Windows.Forms.Button();
            this.btnGeoTool8 = new System.Windows.Forms.Button();
            this.btnGeoTool7 = new System.Windows.Forms.Button();
            this.btnGeoTool6 = new System.Windows.Forms.Button();
            this.btnGeoTool5 = new System.Windows.Forms.Button();
            this.btnGeoTool4 = new System.Windows.Forms.Button();
            this.btnGeoTool3 = new System.Windows.Forms.Button();
            this.btnGeoTool2 = new System.Windows.Forms.Button();
            this.btnGeoTool1 = new System.Windows.Forms.Button();
            this.txtNameT10 = new System.Windows.Forms.TextBox();
            this.txtNameT9 = new System.Windows.Forms.TextBox();
            this.txtNameT8 = new System.Windows.Forms.TextBox();
            this.txtNameT7 = new System.Windows.Forms.TextBox();
            this.txtNameT6 = new System.Windows.Forms.TextBox();
            this.txtNameT5 = new System.Windows.Forms.TextBox();
            this.txtNameT4 = new System.Windows.Forms.TextBox();
            this.txtNameT3 = new System.Windows.Forms.TextBox();
            this.txtNameT2 = new System.Windows.Forms.TextBox();
            this.txtNameT1 = new System.Windows.Forms.TextBox();
            this.lblName1 = new System.Windows.Forms.Label();
            this.lblMMLaenge10 = new System.Windows.Forms.Label();
            this.txtWzLength10 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge9 = new System.Windows.Forms.Label();
            this.txtWzLength9 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge8 = new System.Windows.Forms.Label();
            this.txtWzLength8 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge7 = new System.Windows.Forms.Label();
            this.txtWzLength7 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge6 = new System.Windows.Forms.Label();
            this.txtWzLength6 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge5 = new System.Windows.Forms.Label();
            this.txtWzLength5 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge4 = new System.Windows.Forms.Label();
            this.txtWzLength4 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge3 = new System.Windows.Forms.Label();
            this.txtWzLength3 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge2 = new System.Windows.Forms.Label();
            this.txtWzLength2 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge1 = new System.Windows.Forms.Label();
            this.txtWzLength1 = new System.Windows.Forms.TextBox();
            this.lblMMDurchmesser10 = new System.Windows.Forms.Label();
            this.txtWzDiam10 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT10 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser9 = new System.Windows.Forms.Label();
            this.txtWzDiam9 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT9 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser8 = new System.Windows.Forms.Label();
            this.txtWzDiam8 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT8 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser7 = new System.Windows.Forms.Label();
            this.txtWzDiam7 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT7 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser6 = new System.Windows.Forms.Label();
            this.txtWzDiam6 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT6 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser5 = new System.Windows.Forms.Label();
            this.txtWzDiam5 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT5 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser4 = new System.Windows.Forms.Label();
            this.txtWzDiam4 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT4 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser3 = new System.Windows.Forms.Label();
            this.txtWzDiam3 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT3 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser2 = new System.Windows.Forms.Label();
            this.txtWzDiam2 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT2 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser1 = new System.Windows.Forms.Label();
            this.txtWzDiam1 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT1 = new System.Windows.Forms.Label();
            this.lblLaenge1 = new System.Windows.Forms.Label();
            this.lblDurchmesser1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gbxWerkzeuge2 = new System.Windows.Forms.GroupBox();
            this.lblWerkzeugEntf2 = new System.Windows.Forms.Label();
            this.btnEntfernen20 = new System.Windows.Forms.Button();
            this.btnEntfernen19 = new System.Windows.Forms.Button();
            this.btnEntfernen18 = new System.Windows.Forms.Button();
            this.btnEntfernen17 = new System.Windows.Forms.Button();
            this.btnEntfernen16 = new System.Windows.Forms.Button();
            this.btnEntfernen15 = new System.Windows.Forms.Button();
            this.btnEntfernen14 = new System.Windows.Forms.Button();
            this.btnEntfernen13 = new System.Windows.Forms.Button();
            this.btnEntfernen12 = new System.Windows.Forms.Button();
            this.btnEntfernen11 = new System.Windows.Forms.Button();
            this.lblGeoLadenAendern2 = new System.Windows.Forms.Label();
            this.btnGeoTool20 = new System.Windows.Forms.Button();
            this.btnGeoTool19 = new System.Windows.Forms.Button();
            this.btnGeoTool18 = new System.Windows.Forms.Button();
            this.btnGeoTool17 = new System.Windows.Forms.Button();
            this.btnGeoTool16 = new System.Windows.Forms.Button();
            this.btnGeoTool15 = new System.Windows.Forms.Button();
            this.btnGeoTool14 = new System.Windows.Forms.Button();
            this.btnGeoTool13 = new System.Windows.Forms.Button();
            this.btnGeoTool12 = new System.Windows.Forms.Button();
            this.btnGeoTool11 = new System.Windows.Forms.Button();
            this.txtNameT20 = new System.Windows.Forms.TextBox();
            this.txtNameT19 = new System.Windows.Forms.TextBox();
            this.txtNameT18 = new System.Windows.Forms.TextBox();
            this.txtNameT17 = new System.Windows.Forms.TextBox();
            this.txtNameT16 = new System.Windows.Forms.TextBox();
            this.txtNameT15 = new System.Windows.Forms.TextBox();
            this.txtNameT14 = new System.Windows.Forms.TextBox();
            this.txtNameT13 = new System.Windows.Forms.TextBox();
            this.txtNameT12 = new System.Windows.Forms.TextBox();
            this.txtNameT11 = new System.Windows.Forms.TextBox();
            this.lblName2 = new System.Windows.Forms.Label();
            this.lblMMLaenge20 = new System.Windows.Forms.Label();
            this.txtWzLength20 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge19 = new System.Windows.Forms.Label();
            this.txtWzLength19 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge18 = new System.Windows.Forms.Label();
            this.txtWzLength18 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge17 = new System.Windows.Forms.Label();
            this.txtWzLength17 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge16 = new System.Windows.Forms.Label();
            this.txtWzLength16 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge15 = new System.Windows.Forms.Label();
            this.txtWzLength15 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge14 = new System.Windows.Forms.Label();
            this.txtWzLength14 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge13 = new System.Windows.Forms.Label();
            this.txtWzLength13 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge12 = new System.Windows.Forms.Label();
            this.txtWzLength12 = new System.Windows.Forms.TextBox();
            this.lblMMLaenge11 = new System.Windows.Forms.Label();
            this.txtWzLength11 = new System.Windows.Forms.TextBox();
            this.lblMMDurchmesser20 = new System.Windows.Forms.Label();
            this.txtWzDiam20 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT20 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser19 = new System.Windows.Forms.Label();
            this.txtWzDiam19 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT19 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser18 = new System.Windows.Forms.Label();
            this.txtWzDiam18 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT18 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser17 = new System.Windows.Forms.Label();
            this.txtWzDiam17 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT17 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser16 = new System.Windows.Forms.Label();
            this.txtWzDiam16 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT16 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser15 = new System.Windows.Forms.Label();
            this.txtWzDiam15 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT15 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser14 = new System.Windows.Forms.Label();
            this.txtWzDiam14 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT14 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser13 = new System.Windows.Forms.Label();
            this.txtWzDiam13 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT13 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser12 = new System.Windows.Forms.Label();
            this.txtWzDiam12 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT12 = new System.Windows.Forms.Label();
            this.lblMMDurchmesser11 = new System.Windows.Forms.Label();
            this.txtWzDiam11 = new System.Windows.Forms.TextBox();
            this.lblWerkzeugT11 = new System.Windows.Forms.Label();
            this.lblLaenge2 = new System.Windows.Forms.Label();
            this.lblDurchmesser2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblWarnung = new System.Windows.Forms.Label();
            this.lblAchtung = new System.Windows.Forms.Label();
            this.btnTabelleLoeschen = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbxWerkzeuge1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gbxWerkzeuge2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 157);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(593, 369);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbxWerkzeuge1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(585, 343);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Werkzeuge 1..10";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gbxWerkzeuge1
            // 
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugEntf1);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen10);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen9);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen8);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen7);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen6);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen5);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen4);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen3);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen2);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen1);
            this.gbxWerkzeuge1.Controls.Add(this.lblGeoLadenAendern1);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool10);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool9);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool8);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool7);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool6);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool5);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool4);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool3);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool2);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool1);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT10);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT9);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT8);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT7);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT6);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT5);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT4);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT3);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT2);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT1);
            this.gbxWerkzeuge1.Controls.Add(this.lblName1);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge10);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength10);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge9);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength9);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge8);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength8);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge7);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength7);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge6);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength6);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge5);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength5);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge4);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength4);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge3);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength3);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge2);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength2);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge1);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength1);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser10);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam10);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT10);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser9);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam9);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT9);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser8);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam8);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT8);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser7);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam7);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT7);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser6);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam6);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT6);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser5);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam5);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT5);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser4);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam4);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT4);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser3);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam3);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT3);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser2);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam2);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT2);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser1);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam1);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT1);
            this.gbxWerkzeuge1.Controls.Add(this.lblLaenge1);
            this.gbxWerkzeuge1.Controls.Add(this.lblDurchmesser1);
            this.gbxWerkzeuge1.Location = new System.Drawing.Point(6, 6);
            this.gbxWerkzeuge1.Name = "gbxWerkzeuge1";
            this.gbxWerkzeuge1.Size = new System.Drawing.Size(570, 320);
            this.gbxWerkzeuge1.TabIndex = 1;
            this.gbxWerkzeuge1.TabStop = false;
            this.gbxWerkzeuge1.Text = "Werkzeuge";
            // 
            // lblWerkzeugEntf1
            // 
            this.lblWerkzeugEntf1.Location = new System.Drawing.Point(495, 16);
            this.lblWerkzeugEntf1.Name = "lblWerkzeugEntf1";
            this.lblWerkzeugEntf1.Size = new System.Drawing.Size(68, 30);
            this.lblWerkzeugEntf1.TabIndex = 104;
            this.lblWerkzeugEntf1.Text = "Werkzeug entfernen";
            // 
            // btnEntfernen10
            // 
            this.btnEntfernen10.Location = new System.Drawing.Point(495, 287);
            this.btnEntfernen10.Name = "btnEntfernen10";
            this.btnEntfernen10.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen10.TabIndex = 49;
            this.btnEntfernen10.Text = "Entfernen";
            this.btnEntfernen10.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen9
            // 
            this.btnEntfernen9.Location = new System.Drawing.Point(495, 261);
            this.btnEntfernen9.Name = "btnEntfernen9";
            this.btnEntfernen9.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen9.TabIndex = 44;
            this.btnEntfernen9.Text = "Entfernen";
            this.btnEntfernen9.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen8
            // 
            this.btnEntfernen8.Location = new System.Drawing.Point(495, 236);
            this.btnEntfernen8.Name = "btnEntfernen8";
            this.btnEntfernen8.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen8.TabIndex = 39;
            this.btnEntfernen8.Text = "Entfernen";
            this.btnEntfernen8.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen7
            // 
            this.btnEntfernen7.Location = new System.Drawing.Point(495, 211);
            this.btnEntfernen7.Name = "btnEntfernen7";
            this.btnEntfernen7.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen7.TabIndex = 34;
            this.btnEntfernen7.Text = "Entfernen";
            this.btnEntfernen7.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen6
            // 
            this.btnEntfernen6.Location = new System.Drawing.Point(495, 186);
            this.btnEntfernen6.Name = "btnEntfernen6";
            this.btnEntfernen6.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen6.TabIndex = 29;
            this.btnEntfernen6.Text = "Entfernen";
            this.btnEntfernen6.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen5
            // 
            this.btnEntfernen5.Location = new System.Drawing.Point(495, 162);
            this.btnEntfernen5.Name = "btnEntfernen5";
            this.btnEntfernen5.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen5.TabIndex = 24;
            this.btnEntfernen5.Text = "Entfernen";
            this.btnEntfernen5.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen4
            // 
            this.btnEntfernen4.Location = new System.Drawing.Point(495, 137);
            this.btnEntfernen4.Name = "btnEntfernen4";
            this.btnEntfernen4.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen4.TabIndex = 19;
            this.btnEntfernen4.Text = "Entfernen";
            this.btnEntfernen4.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen3
            // 
            this.btnEntfernen3.Location = new System.Drawing.Point(495, 111);
            this.btnEntfernen3.Name = "btnEntfernen3";
            this.btnEntfernen3.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen3.TabIndex = 14;
            this.btnEntfernen3.Text = "Entfernen";
            this.btnEntfernen3.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen2
            // 
            this.btnEntfernen2.Location = new System.Drawing.Point(495, 86);
            this.btnEntfernen2.Name = "btnEntfernen2";
            this.btnEntfernen2.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen2.TabIndex = 9;
            this.btnEntfernen2.Text = "Entfernen";
            this.btnEntfernen2.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen1
            // 
            this.btnEntfernen1.Location = new System.Drawing.Point(495, 60);
            this.btnEntfernen1.Name = "btnEntfernen1";
            this.btnEntfernen1.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen1.TabIndex = 4;
            this.btnEntfernen1.Text = "Entfernen";
            this.btnEntfernen1.UseVisualStyleBackColor = true;
            // 
            // lblGeoLadenAendern1
            // 
            this.lblGeoLadenAendern1.Location = new System.Drawing.Point(386, 16);
            this.lblGeoLadenAendern1.Name = "lblGeoLadenAendern1";
            this.lblGeoLadenAendern1.Size = new System.Drawing.Size(93, 30);
            this.lblGeoLadenAendern1.TabIndex = 93;
            this.lblGeoLadenAendern1.Text = "Geometrie laden/ändern";
            // 
            // btnGeoTool10
            // 
            this.btnGeoTool10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool10.Location = new System.Drawing.Point(389, 287);
            this.btnGeoTool10.Name = "btnGeoTool10";
            this.btnGeoTool10.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool10.TabIndex = 48;
            this.btnGeoTool10.Text = "Laden/Ändern";
            this.btnGeoTool10.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool9
            // 
            this.btnGeoTool9.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool9.Location = new System.Drawing.Point(389, 261);
            this.btnGeoTool9.Name = "btnGeoTool9";
            this.btnGeoTool9.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool9.TabIndex = 43;
            this.btnGeoTool9.Text = "Laden/Ändern";
            this.btnGeoTool9.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool8
            // 
            this.btnGeoTool8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool8.Location = new System.Drawing.Point(389, 236);
            this.btnGeoTool8.Name = "btnGeoTool8";
            this.btnGeoTool8.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool8.TabIndex = 38;
            this.btnGeoTool8.Text = "Laden/Ändern";
            this.btnGeoTool8.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool7
            // 
            this.btnGeoTool7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool7.Location = new System.Drawing.Point(389, 211);
            this.btnGeoTool7.Name = "btnGeoTool7";
            this.btnGeoTool7.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool7.TabIndex = 33;
            this.btnGeoTool7.Text = "Laden/Ändern";
            this.btnGeoTool7.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool6
            // 
            this.btnGeoTool6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool6.Location = new System.Drawing.Point(389, 186);
            this.btnGeoTool6.Name = "btnGeoTool6";
            this.btnGeoTool6.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool6.TabIndex = 28;
            this.btnGeoTool6.Text = "Laden/Ändern";
            this.btnGeoTool6.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool5
            // 
            this.btnGeoTool5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool5.Location = new System.Drawing.Point(389, 162);
            this.btnGeoTool5.Name = "btnGeoTool5";
            this.btnGeoTool5.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool5.TabIndex = 23;
            this.btnGeoTool5.Text = "Laden/Ändern";
            this.btnGeoTool5.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool4
            // 
            this.btnGeoTool4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool4.Location = new System.Drawing.Point(389, 137);
            this.btnGeoTool4.Name = "btnGeoTool4";
            this.btnGeoTool4.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool4.TabIndex = 18;
            this.btnGeoTool4.Text = "Laden/Ändern";
            this.btnGeoTool4.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool3
            // 
            this.btnGeoTool3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool3.Location = new System.Drawing.Point(389, 111);
            this.btnGeoTool3.Name = "btnGeoTool3";
            this.btnGeoTool3.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool3.TabIndex = 13;
            this.btnGeoTool3.Text = "Laden/Ändern";
            this.btnGeoTool3.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool2
            // 
            this.btnGeoTool2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool2.Location = new System.Drawing.Point(389, 86);
            this.btnGeoTool2.Name = "btnGeoTool2";
            this.btnGeoTool2.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool2.TabIndex = 8;
            this.btnGeoTool2.Text = "Laden/Ändern";
            this.btnGeoTool2.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool1
            // 
            this.btnGeoTool1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool1.Location = new System.Drawing.Point(389, 60);
            this.btnGeoTool1.Name = "btnGeoTool1";
            this.btnGeoTool1.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool1.TabIndex = 3;
            this.btnGeoTool1.Text = "Laden/Ändern";
            this.btnGeoTool1.UseVisualStyleBackColor = true;
            // 
            // txtNameT10
            // 
            this.txtNameT10.Enabled = false;
            this.txtNameT10.Location = new System.Drawing.Point(263, 287);
            this.txtNameT10.Name = "txtNameT10";
            this.txtNameT10.Size = new System.Drawing.Size(110, 20);
            this.txtNameT10.TabIndex = 47;
            this.txtNameT10.Text = "unbenutzt";
            this.txtNameT10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT9
            // 
            this.txtNameT9.Enabled = false;
            this.txtNameT9.Location = new System.Drawing.Point(263, 261);
            this.txtNameT9.Name = "txtNameT9";
            this.txtNameT9.Size = new System.Drawing.Size(110, 20);
            this.txtNameT9.TabIndex = 42;
            this.txtNameT9.Text = "unbenutzt";
            this.txtNameT9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT8
            // 
            this.txtNameT8.Enabled = false;
            this.txtNameT8.Location = new System.Drawing.Point(263, 236);
            this.txtNameT8.Name = "txtNameT8";
            this.txtNameT8.Size = new System.Drawing.Size(110, 20);
            this.txtNameT8.TabIndex = 37;
            this.txtNameT8.Text = "unbenutzt";
            this.txtNameT8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT7
            // 
            this.txtNameT7.Enabled = false;
            this.txtNameT7.Location = new System.Drawing.Point(263, 211);
            this.txtNameT7.Name = "txtNameT7";
            this.txtNameT7.Size = new System.Drawing.Size(110, 20);
            this.txtNameT7.TabIndex = 32;
            this.txtNameT7.Text = "unbenutzt";
            this.txtNameT7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT6
            // 
            this.txtNameT6.Enabled = false;
            this.txtNameT6.Location = new System.Drawing.Point(263, 186);
            this.txtNameT6.Name = "txtNameT6";
            this.txtNameT6.Size = new System.Drawing.Size(110, 20);
            this.txtNameT6.TabIndex = 27;
            this.txtNameT6.Text = "unbenutzt";
            this.txtNameT6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT5
            // 
            this.txtNameT5.Enabled = false;
            this.txtNameT5.Location = new System.Drawing.Point(263, 162);
            this.txtNameT5.Name = "txtNameT5";
            this.txtNameT5.Size = new System.Drawing.Size(110, 20);
            this.txtNameT5.TabIndex = 22;
            this.txtNameT5.Text = "unbenutzt";
            this.txtNameT5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT4
            // 
            this.txtNameT4.Enabled = false;
            this.txtNameT4.Location = new System.Drawing.Point(263, 137);
            this.txtNameT4.Name = "txtNameT4";
            this.txtNameT4.Size = new System.Drawing.Size(110, 20);
            this.txtNameT4.TabIndex = 17;
            this.txtNameT4.Text = "unbenutzt";
            this.txtNameT4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT3
            // 
            this.txtNameT3.Enabled = false;
            this.txtNameT3.Location = new System.Drawing.Point(263, 111);
            this.txtNameT3.Name = "txtNameT3";
            this.txtNameT3.Size = new System.Drawing.Size(110, 20);
            this.txtNameT3.TabIndex = 12;
            this.txtNameT3.Text = "unbenutzt";
            this.txtNameT3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT2
            // 
            this.txtNameT2.Enabled = false;
            this.txtNameT2.Location = new System.Drawing.Point(263, 86);
            this.txtNameT2.Name = "txtNameT2";
            this.txtNameT2.Size = new System.Drawing.Size(110, 20);
            this.txtNameT2.TabIndex = 7;
            this.txtNameT2.Text = "unbenutzt";
            this.txtNameT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT1
            // 
            this.txtNameT1.Enabled = false;
            this.txtNameT1.Location = new System.Drawing.Point(263, 60);
            this.txtNameT1.Name = "txtNameT1";
            this.txtNameT1.Size = new System.Drawing.Size(110, 20);
            this.txtNameT1.TabIndex = 2;
            this.txtNameT1.Text = "unbenutzt";
            this.txtNameT1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblName1
            // 
            this.lblName1.AutoSize = true;
            this.lblName1.Location = new System.Drawing.Point(260, 30);
            this.lblName1.Name = "lblName1";
            this.lblName1.Size = new System.Drawing.Size(35, 13);
            this.lblName1.TabIndex = 82;
            this.lblName1.Text = "Name";
            // 
            // lblMMLaenge10
            // 
            this.lblMMLaenge10.AutoSize = true;
            this.lblMMLaenge10.Location = new System.Drawing.Point(226, 294);
            this.lblMMLaenge10.Name = "lblMMLaenge10";
            this.lblMMLaenge10.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge10.TabIndex = 81;
            this.lblMMLaenge10.Text = "[mm]";
            // 
            // txtWzLength10
            // 
            this.txtWzLength10.Enabled = false;
            this.txtWzLength10.Location = new System.Drawing.Point(174, 287);
            this.txtWzLength10.Name = "txtWzLength10";
            this.txtWzLength10.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength10.TabIndex = 46;
            this.txtWzLength10.Text = "0.000";
            this.txtWzLength10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge9
            // 
            this.lblMMLaenge9.AutoSize = true;
            this.lblMMLaenge9.Location = new System.Drawing.Point(226, 268);
            this.lblMMLaenge9.Name = "lblMMLaenge9";
            this.lblMMLaenge9.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge9.TabIndex = 79;
            this.lblMMLaenge9.Text = "[mm]";
            // 
            // txtWzLength9
            // 
            this.txtWzLength9.Enabled = false;
            this.txtWzLength9.Location = new System.Drawing.Point(174, 261);
            this.txtWzLength9.Name = "txtWzLength9";
            this.txtWzLength9.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength9.TabIndex = 41;
            this.txtWzLength9.Text = "0.000";
            this.txtWzLength9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge8
            // 
            this.lblMMLaenge8.AutoSize = true;
            this.lblMMLaenge8.Location = new System.Drawing.Point(226, 243);
            this.lblMMLaenge8.Name = "lblMMLaenge8";
            this.lblMMLaenge8.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge8.TabIndex = 77;
            this.lblMMLaenge8.Text = "[mm]";
            // 
            // txtWzLength8
            // 
            this.txtWzLength8.Enabled = false;
            this.txtWzLength8.Location = new System.Drawing.Point(174, 236);
            this.txtWzLength8.Name = "txtWzLength8";
            this.txtWzLength8.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength8.TabIndex = 36;
            this.txtWzLength8.Text = "0.000";
            this.txtWzLength8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge7
            // 
            this.lblMMLaenge7.AutoSize = true;
            this.lblMMLaenge7.Location = new System.Drawing.Point(226, 218);
            this.lblMMLaenge7.Name = "lblMMLaenge7";
            this.lblMMLaenge7.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge7.TabIndex = 75;
            this.lblMMLaenge7.Text = "[mm]";
            // 
            // txtWzLength7
            // 
            this.txtWzLength7.Enabled = false;
            this.txtWzLength7.Location = new System.Drawing.Point(174, 211);
            this.txtWzLength7.Name = "txtWzLength7";
            this.txtWzLength7.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength7.TabIndex = 31;
            this.txtWzLength7.Text = "0.000";
            this.txtWzLength7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge6
            // 
            this.lblMMLaenge6.AutoSize = true;
            this.lblMMLaenge6.Location = new System.Drawing.Point(226, 193);
            this.lblMMLaenge6.Name = "lblMMLaenge6";
            this.lblMMLaenge6.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge6.TabIndex = 73;
            this.lblMMLaenge6.Text = "[mm]";
            // 
            // txtWzLength6
            // 
            this.txtWzLength6.Enabled = false;
            this.txtWzLength6.Location = new System.Drawing.Point(174, 186);
            this.txtWzLength6.Name = "txtWzLength6";
            this.txtWzLength6.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength6.TabIndex = 26;
            this.txtWzLength6.Text = "0.000";
            this.txtWzLength6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge5
            // 
            this.lblMMLaenge5.AutoSize = true;
            this.lblMMLaenge5.Location = new System.Drawing.Point(226, 169);
            this.lblMMLaenge5.Name = "lblMMLaenge5";
            this.lblMMLaenge5.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge5.TabIndex = 71;
            this.lblMMLaenge5.Text = "[mm]";
            // 
            // txtWzLength5
            // 
            this.txtWzLength5.Enabled = false;
            this.txtWzLength5.Location = new System.Drawing.Point(174, 162);
            this.txtWzLength5.Name = "txtWzLength5";
            this.txtWzLength5.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength5.TabIndex = 21;
            this.txtWzLength5.Text = "0.000";
            this.txtWzLength5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge4
            // 
            this.lblMMLaenge4.AutoSize = true;
            this.lblMMLaenge4.Location = new System.Drawing.Point(226, 144);
            this.lblMMLaenge4.Name = "lblMMLaenge4";
            this.lblMMLaenge4.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge4.TabIndex = 69;
            this.lblMMLaenge4.Text = "[mm]";
            // 
            // txtWzLength4
            // 
            this.txtWzLength4.Enabled = false;
            this.txtWzLength4.Location = new System.Drawing.Point(174, 137);
            this.txtWzLength4.Name = "txtWzLength4";
            this.txtWzLength4.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength4.TabIndex = 16;
            this.txtWzLength4.Text = "0.000";
            this.txtWzLength4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge3
            // 
            this.lblMMLaenge3.AutoSize = true;
            this.lblMMLaenge3.Location = new System.Drawing.Point(226, 118);
            this.lblMMLaenge3.Name = "lblMMLaenge3";
            this.lblMMLaenge3.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge3.TabIndex = 67;
            this.lblMMLaenge3.Text = "[mm]";
            // 
            // txtWzLength3
            // 
            this.txtWzLength3.Enabled = false;
            this.txtWzLength3.Location = new System.Drawing.Point(174, 111);
            this.txtWzLength3.Name = "txtWzLength3";
            this.txtWzLength3.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength3.TabIndex = 11;
            this.txtWzLength3.Text = "0.000";
            this.txtWzLength3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge2
            // 
            this.lblMMLaenge2.AutoSize = true;
            this.lblMMLaenge2.Location = new System.Drawing.Point(226, 93);
            this.lblMMLaenge2.Name = "lblMMLaenge2";
            this.lblMMLaenge2.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge2.TabIndex = 65;
            this.lblMMLaenge2.Text = "[mm]";
            // 
            // txtWzLength2
            // 
            this.txtWzLength2.Enabled = false;
            this.txtWzLength2.Location = new System.Drawing.Point(174, 86);
            this.txtWzLength2.Name = "txtWzLength2";
            this.txtWzLength2.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength2.TabIndex = 6;
            this.txtWzLength2.Text = "0.000";
            this.txtWzLength2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge1
            // 
            this.lblMMLaenge1.AutoSize = true;
            this.lblMMLaenge1.Location = new System.Drawing.Point(226, 67);
            this.lblMMLaenge1.Name = "lblMMLaenge1";
            this.lblMMLaenge1.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge1.TabIndex = 4;
            this.lblMMLaenge1.Text = "[mm]";
            // 
            // txtWzLength1
            // 
            this.txtWzLength1.Enabled = false;
            this.txtWzLength1.Location = new System.Drawing.Point(174, 60);
            this.txtWzLength1.Name = "txtWzLength1";
            this.txtWzLength1.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength1.TabIndex = 1;
            this.txtWzLength1.Text = "0.000";
            this.txtWzLength1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMDurchmesser10
            // 
            this.lblMMDurchmesser10.AutoSize = true;
            this.lblMMDurchmesser10.Location = new System.Drawing.Point(139, 294);
            this.lblMMDurchmesser10.Name = "lblMMDurchmesser10";
            this.lblMMDurchmesser10.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser10.TabIndex = 31;
            this.lblMMDurchmesser10.Text = "[mm]";
            // 
            // txtWzDiam10
            // 
            this.txtWzDiam10.Enabled = false;
            this.txtWzDiam10.Location = new System.Drawing.Point(89, 287);
            this.txtWzDiam10.Name = "txtWzDiam10";
            this.txtWzDiam10.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam10.TabIndex = 45;
            this.txtWzDiam10.Text = "0.000";
            this.txtWzDiam10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT10
            // 
            this.lblWerkzeugT10.AutoSize = true;
            this.lblWerkzeugT10.Location = new System.Drawing.Point(9, 294);
            this.lblWerkzeugT10.Name = "lblWerkzeugT10";
            this.lblWerkzeugT10.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT10.TabIndex = 29;
            this.lblWerkzeugT10.Text = "Werkzeug T10:";
            // 
            // lblMMDurchmesser9
            // 
            this.lblMMDurchmesser9.AutoSize = true;
            this.lblMMDurchmesser9.Location = new System.Drawing.Point(139, 268);
            this.lblMMDurchmesser9.Name = "lblMMDurchmesser9";
            this.lblMMDurchmesser9.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser9.TabIndex = 42;
            this.lblMMDurchmesser9.Text = "[mm]";
            // 
            // txtWzDiam9
            // 
            this.txtWzDiam9.Enabled = false;
            this.txtWzDiam9.Location = new System.Drawing.Point(89, 261);
            this.txtWzDiam9.Name = "txtWzDiam9";
            this.txtWzDiam9.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam9.TabIndex = 40;
            this.txtWzDiam9.Text = "0.000";
            this.txtWzDiam9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT9
            // 
            this.lblWerkzeugT9.AutoSize = true;
            this.lblWerkzeugT9.Location = new System.Drawing.Point(9, 268);
            this.lblWerkzeugT9.Name = "lblWerkzeugT9";
            this.lblWerkzeugT9.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT9.TabIndex = 26;
            this.lblWerkzeugT9.Text = "Werkzeug T9:";
            // 
            // lblMMDurchmesser8
            // 
            this.lblMMDurchmesser8.AutoSize = true;
            this.lblMMDurchmesser8.Location = new System.Drawing.Point(139, 243);
            this.lblMMDurchmesser8.Name = "lblMMDurchmesser8";
            this.lblMMDurchmesser8.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser8.TabIndex = 25;
            this.lblMMDurchmesser8.Text = "[mm]";
            // 
            // txtWzDiam8
            // 
            this.txtWzDiam8.Enabled = false;
            this.txtWzDiam8.Location = new System.Drawing.Point(89, 236);
            this.txtWzDiam8.Name = "txtWzDiam8";
            this.txtWzDiam8.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam8.TabIndex = 35;
            this.txtWzDiam8.Text = "0.000";
            this.txtWzDiam8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT8
            // 
            this.lblWerkzeugT8.AutoSize = true;
            this.lblWerkzeugT8.Location = new System.Drawing.Point(9, 243);
            this.lblWerkzeugT8.Name = "lblWerkzeugT8";
            this.lblWerkzeugT8.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT8.TabIndex = 23;
            this.lblWerkzeugT8.Text = "Werkzeug T8:";
            // 
            // lblMMDurchmesser7
            // 
            this.lblMMDurchmesser7.AutoSize = true;
            this.lblMMDurchmesser7.Location = new System.Drawing.Point(139, 218);
            this.lblMMDurchmesser7.Name = "lblMMDurchmesser7";
            this.lblMMDurchmesser7.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser7.TabIndex = 22;
            this.lblMMDurchmesser7.Text = "[mm]";
            // 
            // txtWzDiam7
            // 
            this.txtWzDiam7.Enabled = false;
            this.txtWzDiam7.Location = new System.Drawing.Point(89, 211);
            this.txtWzDiam7.Name = "txtWzDiam7";
            this.txtWzDiam7.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam7.TabIndex = 30;
            this.txtWzDiam7.Text = "0.000";
            this.txtWzDiam7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT7
            // 
            this.lblWerkzeugT7.AutoSize = true;
            this.lblWerkzeugT7.Location = new System.Drawing.Point(9, 218);
            this.lblWerkzeugT7.Name = "lblWerkzeugT7";
            this.lblWerkzeugT7.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT7.TabIndex = 20;
            this.lblWerkzeugT7.Text = "Werkzeug T7:";
            // 
            // lblMMDurchmesser6
            // 
            this.lblMMDurchmesser6.AutoSize = true;
            this.lblMMDurchmesser6.Location = new System.Drawing.Point(139, 193);
            this.lblMMDurchmesser6.Name = "lblMMDurchmesser6";
            this.lblMMDurchmesser6.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser6.TabIndex = 19;
            this.lblMMDurchmesser6.Text = "[mm]";
            // 
            // txtWzDiam6
            // 
            this.txtWzDiam6.Enabled = false;
            this.txtWzDiam6.Location = new System.Drawing.Point(89, 186);
            this.txtWzDiam6.Name = "txtWzDiam6";
            this.txtWzDiam6.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam6.TabIndex = 25;
            this.txtWzDiam6.Text = "0.000";
            this.txtWzDiam6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT6
            // 
            this.lblWerkzeugT6.AutoSize = true;
            this.lblWerkzeugT6.Location = new System.Drawing.Point(9, 193);
            this.lblWerkzeugT6.Name = "lblWerkzeugT6";
            this.lblWerkzeugT6.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT6.TabIndex = 17;
            this.lblWerkzeugT6.Text = "Werkzeug T6:";
            // 
            // lblMMDurchmesser5
            // 
            this.lblMMDurchmesser5.AutoSize = true;
            this.lblMMDurchmesser5.Location = new System.Drawing.Point(139, 169);
            this.lblMMDurchmesser5.Name = "lblMMDurchmesser5";
            this.lblMMDurchmesser5.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser5.TabIndex = 16;
            this.lblMMDurchmesser5.Text = "[mm]";
            // 
            // txtWzDiam5
            // 
            this.txtWzDiam5.Enabled = false;
            this.txtWzDiam5.Location = new System.Drawing.Point(89, 162);
            this.txtWzDiam5.Name = "txtWzDiam5";
            this.txtWzDiam5.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam5.TabIndex = 20;
            this.txtWzDiam5.Text = "0.000";
            this.txtWzDiam5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT5
            // 
            this.lblWerkzeugT5.AutoSize = true;
            this.lblWerkzeugT5.Location = new System.Drawing.Point(9, 169);
            this.lblWerkzeugT5.Name = "lblWerkzeugT5";
            this.lblWerkzeugT5.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT5.TabIndex = 14;
            this.lblWerkzeugT5.Text = "Werkzeug T5:";
            // 
            // lblMMDurchmesser4
            // 
            this.lblMMDurchmesser4.AutoSize = true;
            this.lblMMDurchmesser4.Location = new System.Drawing.Point(139, 144);
            this.lblMMDurchmesser4.Name = "lblMMDurchmesser4";
            this.lblMMDurchmesser4.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser4.TabIndex = 13;
            this.lblMMDurchmesser4.Text = "[mm]";
            // 
            // txtWzDiam4
            // 
            this.txtWzDiam4.Enabled = false;
            this.txtWzDiam4.Location = new System.Drawing.Point(89, 137);
            this.txtWzDiam4.Name = "txtWzDiam4";
            this.txtWzDiam4.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam4.TabIndex = 15;
            this.txtWzDiam4.Text = "0.000";
            this.txtWzDiam4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT4
            // 
            this.lblWerkzeugT4.AutoSize = true;
            this.lblWerkzeugT4.Location = new System.Drawing.Point(9, 144);
            this.lblWerkzeugT4.Name = "lblWerkzeugT4";
            this.lblWerkzeugT4.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT4.TabIndex = 11;
            this.lblWerkzeugT4.Text = "Werkzeug T4:";
            // 
            // lblMMDurchmesser3
            // 
            this.lblMMDurchmesser3.AutoSize = true;
            this.lblMMDurchmesser3.Location = new System.Drawing.Point(139, 118);
            this.lblMMDurchmesser3.Name = "lblMMDurchmesser3";
            this.lblMMDurchmesser3.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser3.TabIndex = 10;
            this.lblMMDurchmesser3.Text = "[mm]";
            // 
            // txtWzDiam3
            // 
            this.txtWzDiam3.Enabled = false;
            this.txtWzDiam3.Location = new System.Drawing.Point(89, 111);
            this.txtWzDiam3.Name = "txtWzDiam3";
            this.txtWzDiam3.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam3.TabIndex = 10;
            this.txtWzDiam3.Text = "0.000";
            this.txtWzDiam3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT3
            // 
            this.lblWerkzeugT3.AutoSize = true;
            this.lblWerkzeugT3.Location = new System.Drawing.Point(9, 118);
            this.lblWerkzeugT3.Name = "lblWerkzeugT3";
            this.lblWerkzeugT3.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT3.TabIndex = 8;
            this.lblWerkzeugT3.Text = "Werkzeug T3:";
            // 
            // lblMMDurchmesser2
            // 
            this.lblMMDurchmesser2.AutoSize = true;
            this.lblMMDurchmesser2.Location = new System.Drawing.Point(139, 93);
            this.lblMMDurchmesser2.Name = "lblMMDurchmesser2";
            this.lblMMDurchmesser2.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser2.TabIndex = 10;
            this.lblMMDurchmesser2.Text = "[mm]";
            // 
            // txtWzDiam2
            // 
            this.txtWzDiam2.Enabled = false;
            this.txtWzDiam2.Location = new System.Drawing.Point(89, 86);
            this.txtWzDiam2.Name = "txtWzDiam2";
            this.txtWzDiam2.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam2.TabIndex = 5;
            this.txtWzDiam2.Text = "0.000";
            this.txtWzDiam2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT2
            // 
            this.lblWerkzeugT2.AutoSize = true;
            this.lblWerkzeugT2.Location = new System.Drawing.Point(9, 93);
            this.lblWerkzeugT2.Name = "lblWerkzeugT2";
            this.lblWerkzeugT2.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT2.TabIndex = 8;
            this.lblWerkzeugT2.Text = "Werkzeug T2:";
            // 
            // lblMMDurchmesser1
            // 
            this.lblMMDurchmesser1.AutoSize = true;
            this.lblMMDurchmesser1.Location = new System.Drawing.Point(139, 67);
            this.lblMMDurchmesser1.Name = "lblMMDurchmesser1";
            this.lblMMDurchmesser1.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser1.TabIndex = 2;
            this.lblMMDurchmesser1.Text = "[mm]";
            // 
            // txtWzDiam1
            // 
            this.txtWzDiam1.Enabled = false;
            this.txtWzDiam1.Location = new System.Drawing.Point(89, 60);
            this.txtWzDiam1.Name = "txtWzDiam1";
            this.txtWzDiam1.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam1.TabIndex = 0;
            this.txtWzDiam1.Text = "0.000";
            this.txtWzDiam1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT1
            // 
            this.lblWerkzeugT1.AutoSize = true;
            this.lblWerkzeugT1.Location = new System.Drawing.Point(9, 67);
            this.lblWerkzeugT1.Name = "lblWerkzeugT1";
            this.lblWerkzeugT1.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT1.TabIndex = 0;
            this.lblWerkzeugT1.Text = "Werkzeug T1:";
            // 
            // lblLaenge1
            // 
            this.lblLaenge1.AutoSize = true;
            this.lblLaenge1.Location = new System.Drawing.Point(171, 30);
            this.lblLaenge1.Name = "lblLaenge1";
            this.lblLaenge1.Size = new System.Drawing.Size(37, 13);
            this.lblLaenge1.TabIndex = 1;
            this.lblLaenge1.Text = "Länge";
            // 
            // lblDurchmesser1
            // 
            this.lblDurchmesser1.AutoSize = true;
            this.lblDurchmesser1.Location = new System.Drawing.Point(86, 30);
            this.lblDurchmesser1.Name = "lblDurchmesser1";
            this.lblDurchmesser1.Size = new System.Drawing.Size(69, 13);
            this.lblDurchmesser1.TabIndex = 0;
            this.lblDurchmesser1.Text = "Durchmesser";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gbxWerkzeuge2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(585, 343);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Werkzeuge 11 ... 20";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gbxWerkzeuge2
            // 
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugEntf2);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen20);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen19);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen18);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen17);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen16);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen15);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen14);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen13);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen12);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen11);
            this.gbxWerkzeuge2.Controls.Add(this.lblGeoLadenAendern2);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool20);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool19);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool18);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool17);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool16);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool15);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool14);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool13);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool12);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool11);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT20);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT19);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT18);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT17);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT16);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT15);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT14);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT13);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT12);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT11);
            this.gbxWerkzeuge2.Controls.Add(this.lblName2);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge20);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength20);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge19);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength19);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge18);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength18);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge17);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength17);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge16);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength16);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge15);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength15);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge14);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength14);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge13);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength13);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge12);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength12);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge11);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength11);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser20);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam20);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT20);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser19);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam19);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT19);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser18);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam18);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT18);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser17);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam17);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT17);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser16);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam16);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT16);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser15);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam15);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT15);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser14);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam14);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT14);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser13);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam13);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT13);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser12);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam12);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT12);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser11);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam11);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT11);
            this.gbxWerkzeuge2.Controls.Add(this.lblLaenge2);
            this.gbxWerkzeuge2.Controls.Add(this.lblDurchmesser2);
            this.gbxWerkzeuge2.Location = new System.Drawing.Point(6, 6);
            this.gbxWerkzeuge2.Name = "gbxWerkzeuge2";
            this.gbxWerkzeuge2.Size = new System.Drawing.Size(570, 320);
            this.gbxWerkzeuge2.TabIndex = 0;
            this.gbxWerkzeuge2.TabStop = false;
            this.gbxWerkzeuge2.Text = "Werkzeuge";
            // 
            // lblWerkzeugEntf2
            // 
            this.lblWerkzeugEntf2.Location = new System.Drawing.Point(495, 16);
            this.lblWerkzeugEntf2.Name = "lblWerkzeugEntf2";
            this.lblWerkzeugEntf2.Size = new System.Drawing.Size(68, 30);
            this.lblWerkzeugEntf2.TabIndex = 115;
            this.lblWerkzeugEntf2.Text = "Werkzeug entfernen";
            // 
            // btnEntfernen20
            // 
            this.btnEntfernen20.Location = new System.Drawing.Point(495, 287);
            this.btnEntfernen20.Name = "btnEntfernen20";
            this.btnEntfernen20.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen20.TabIndex = 49;
            this.btnEntfernen20.Text = "Entfernen";
            this.btnEntfernen20.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen19
            // 
            this.btnEntfernen19.Location = new System.Drawing.Point(495, 261);
            this.btnEntfernen19.Name = "btnEntfernen19";
            this.btnEntfernen19.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen19.TabIndex = 44;
            this.btnEntfernen19.Text = "Entfernen";
            this.btnEntfernen19.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen18
            // 
            this.btnEntfernen18.Location = new System.Drawing.Point(495, 236);
            this.btnEntfernen18.Name = "btnEntfernen18";
            this.btnEntfernen18.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen18.TabIndex = 39;
            this.btnEntfernen18.Text = "Entfernen";
            this.btnEntfernen18.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen17
            // 
            this.btnEntfernen17.Location = new System.Drawing.Point(495, 211);
            this.btnEntfernen17.Name = "btnEntfernen17";
            this.btnEntfernen17.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen17.TabIndex = 34;
            this.btnEntfernen17.Text = "Entfernen";
            this.btnEntfernen17.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen16
            // 
            this.btnEntfernen16.Location = new System.Drawing.Point(495, 186);
            this.btnEntfernen16.Name = "btnEntfernen16";
            this.btnEntfernen16.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen16.TabIndex = 29;
            this.btnEntfernen16.Text = "Entfernen";
            this.btnEntfernen16.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen15
            // 
            this.btnEntfernen15.Location = new System.Drawing.Point(495, 162);
            this.btnEntfernen15.Name = "btnEntfernen15";
            this.btnEntfernen15.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen15.TabIndex = 24;
            this.btnEntfernen15.Text = "Entfernen";
            this.btnEntfernen15.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen14
            // 
            this.btnEntfernen14.Location = new System.Drawing.Point(495, 137);
            this.btnEntfernen14.Name = "btnEntfernen14";
            this.btnEntfernen14.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen14.TabIndex = 19;
            this.btnEntfernen14.Text = "Entfernen";
            this.btnEntfernen14.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen13
            // 
            this.btnEntfernen13.Location = new System.Drawing.Point(495, 111);
            this.btnEntfernen13.Name = "btnEntfernen13";
            this.btnEntfernen13.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen13.TabIndex = 14;
            this.btnEntfernen13.Text = "Entfernen";
            this.btnEntfernen13.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen12
            // 
            this.btnEntfernen12.Location = new System.Drawing.Point(495, 86);
            this.btnEntfernen12.Name = "btnEntfernen12";
            this.btnEntfernen12.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen12.TabIndex = 9;
            this.btnEntfernen12.Text = "Entfernen";
            this.btnEntfernen12.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen11
            // 
            this.btnEntfernen11.Location = new System.Drawing.Point(495, 60);
            this.btnEntfernen11.Name = "btnEntfernen11";
            this.btnEntfernen11.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen11.TabIndex = 4;
            this.btnEntfernen11.Text = "Entfernen";
            this.btnEntfernen11.UseVisualStyleBackColor = true;
            // 
            // lblGeoLadenAendern2
            // 
            this.lblGeoLadenAendern2.Location = new System.Drawing.Point(386, 16);
            this.lblGeoLadenAendern2.Name = "lblGeoLadenAendern2";
            this.lblGeoLadenAendern2.Size = new System.Drawing.Size(93, 30);
            this.lblGeoLadenAendern2.TabIndex = 104;
            this.lblGeoLadenAendern2.Text = "Geometrie laden/ändern";
            // 
            // btnGeoTool20
            // 
            this.btnGeoTool20.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool20.Location = new System.Drawing.Point(389, 287);
            this.btnGeoTool20.Name = "btnGeoTool20";
            this.btnGeoTool20.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool20.TabIndex = 48;
            this.btnGeoTool20.Text = "Laden/Ändern";
            this.btnGeoTool20.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool19
            // 
            this.btnGeoTool19.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool19.Location = new System.Drawing.Point(389, 261);
            this.btnGeoTool19.Name = "btnGeoTool19";
            this.btnGeoTool19.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool19.TabIndex = 43;
            this.btnGeoTool19.Text = "Laden/Ändern";
            this.btnGeoTool19.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool18
            // 
            this.btnGeoTool18.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool18.Location = new System.Drawing.Point(389, 236);
            this.btnGeoTool18.Name = "btnGeoTool18";
            this.btnGeoTool18.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool18.TabIndex = 38;
            this.btnGeoTool18.Text = "Laden/Ändern";
            this.btnGeoTool18.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool17
            // 
            this.btnGeoTool17.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool17.Location = new System.Drawing.Point(389, 211);
            this.btnGeoTool17.Name = "btnGeoTool17";
            this.btnGeoTool17.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool17.TabIndex = 33;
            this.btnGeoTool17.Text = "Laden/Ändern";
            this.btnGeoTool17.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool16
            // 
            this.btnGeoTool16.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool16.Location = new System.Drawing.Point(389, 186);
            this.btnGeoTool16.Name = "btnGeoTool16";
            this.btnGeoTool16.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool16.TabIndex = 28;
            this.btnGeoTool16.Text = "Laden/Ändern";
            this.btnGeoTool16.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool15
            // 
            this.btnGeoTool15.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool15.Location = new System.Drawing.Point(389, 162);
            this.btnGeoTool15.Name = "btnGeoTool15";
            this.btnGeoTool15.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool15.TabIndex = 23;
            this.btnGeoTool15.Text = "Laden/Ändern";
            this.btnGeoTool15.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool14
            // 
            this.btnGeoTool14.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool14.Location = new System.Drawing.Point(389, 137);
            this.btnGeoTool14.Name = "btnGeoTool14";
            this.btnGeoTool14.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool14.TabIndex = 18;
            this.btnGeoTool14.Text = "Laden/Ändern";
            this.btnGeoTool14.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool13
            // 
            this.btnGeoTool13.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool13.Location = new System.Drawing.Point(389, 111);
            this.btnGeoTool13.Name = "btnGeoTool13";
            this.btnGeoTool13.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool13.TabIndex = 13;
            this.btnGeoTool13.Text = "Laden/Ändern";
            this.btnGeoTool13.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool12
            // 
            this.btnGeoTool12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool12.Location = new System.Drawing.Point(389, 86);
            this.btnGeoTool12.Name = "btnGeoTool12";
            this.btnGeoTool12.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool12.TabIndex = 8;
            this.btnGeoTool12.Text = "Laden/Ändern";
            this.btnGeoTool12.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool11
            // 
            this.btnGeoTool11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeoTool11.Location = new System.Drawing.Point(389, 60);
            this.btnGeoTool11.Name = "btnGeoTool11";
            this.btnGeoTool11.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool11.TabIndex = 3;
            this.btnGeoTool11.Text = "Laden/Ändern";
            this.btnGeoTool11.UseVisualStyleBackColor = true;
            // 
            // txtNameT20
            // 
            this.txtNameT20.Enabled = false;
            this.txtNameT20.Location = new System.Drawing.Point(263, 287);
            this.txtNameT20.Name = "txtNameT20";
            this.txtNameT20.Size = new System.Drawing.Size(110, 20);
            this.txtNameT20.TabIndex = 47;
            this.txtNameT20.Text = "unbenutzt";
            this.txtNameT20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT19
            // 
            this.txtNameT19.Enabled = false;
            this.txtNameT19.Location = new System.Drawing.Point(263, 261);
            this.txtNameT19.Name = "txtNameT19";
            this.txtNameT19.Size = new System.Drawing.Size(110, 20);
            this.txtNameT19.TabIndex = 42;
            this.txtNameT19.Text = "unbenutzt";
            this.txtNameT19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT18
            // 
            this.txtNameT18.Enabled = false;
            this.txtNameT18.Location = new System.Drawing.Point(263, 236);
            this.txtNameT18.Name = "txtNameT18";
            this.txtNameT18.Size = new System.Drawing.Size(110, 20);
            this.txtNameT18.TabIndex = 37;
            this.txtNameT18.Text = "unbenutzt";
            this.txtNameT18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT17
            // 
            this.txtNameT17.Enabled = false;
            this.txtNameT17.Location = new System.Drawing.Point(263, 211);
            this.txtNameT17.Name = "txtNameT17";
            this.txtNameT17.Size = new System.Drawing.Size(110, 20);
            this.txtNameT17.TabIndex = 32;
            this.txtNameT17.Text = "unbenutzt";
            this.txtNameT17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT16
            // 
            this.txtNameT16.Enabled = false;
            this.txtNameT16.Location = new System.Drawing.Point(263, 186);
            this.txtNameT16.Name = "txtNameT16";
            this.txtNameT16.Size = new System.Drawing.Size(110, 20);
            this.txtNameT16.TabIndex = 27;
            this.txtNameT16.Text = "unbenutzt";
            this.txtNameT16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT15
            // 
            this.txtNameT15.Enabled = false;
            this.txtNameT15.Location = new System.Drawing.Point(263, 162);
            this.txtNameT15.Name = "txtNameT15";
            this.txtNameT15.Size = new System.Drawing.Size(110, 20);
            this.txtNameT15.TabIndex = 22;
            this.txtNameT15.Text = "unbenutzt";
            this.txtNameT15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT14
            // 
            this.txtNameT14.Enabled = false;
            this.txtNameT14.Location = new System.Drawing.Point(263, 137);
            this.txtNameT14.Name = "txtNameT14";
            this.txtNameT14.Size = new System.Drawing.Size(110, 20);
            this.txtNameT14.TabIndex = 17;
            this.txtNameT14.Text = "unbenutzt";
            this.txtNameT14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT13
            // 
            this.txtNameT13.Enabled = false;
            this.txtNameT13.Location = new System.Drawing.Point(263, 111);
            this.txtNameT13.Name = "txtNameT13";
            this.txtNameT13.Size = new System.Drawing.Size(110, 20);
            this.txtNameT13.TabIndex = 12;
            this.txtNameT13.Text = "unbenutzt";
            this.txtNameT13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT12
            // 
            this.txtNameT12.Enabled = false;
            this.txtNameT12.Location = new System.Drawing.Point(263, 86);
            this.txtNameT12.Name = "txtNameT12";
            this.txtNameT12.Size = new System.Drawing.Size(110, 20);
            this.txtNameT12.TabIndex = 7;
            this.txtNameT12.Text = "unbenutzt";
            this.txtNameT12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNameT11
            // 
            this.txtNameT11.Enabled = false;
            this.txtNameT11.Location = new System.Drawing.Point(263, 60);
            this.txtNameT11.Name = "txtNameT11";
            this.txtNameT11.Size = new System.Drawing.Size(110, 20);
            this.txtNameT11.TabIndex = 2;
            this.txtNameT11.Text = "unbenutzt";
            this.txtNameT11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblName2
            // 
            this.lblName2.AutoSize = true;
            this.lblName2.Location = new System.Drawing.Point(260, 30);
            this.lblName2.Name = "lblName2";
            this.lblName2.Size = new System.Drawing.Size(35, 13);
            this.lblName2.TabIndex = 83;
            this.lblName2.Text = "Name";
            // 
            // lblMMLaenge20
            // 
            this.lblMMLaenge20.AutoSize = true;
            this.lblMMLaenge20.Location = new System.Drawing.Point(226, 294);
            this.lblMMLaenge20.Name = "lblMMLaenge20";
            this.lblMMLaenge20.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge20.TabIndex = 81;
            this.lblMMLaenge20.Text = "[mm]";
            // 
            // txtWzLength20
            // 
            this.txtWzLength20.Enabled = false;
            this.txtWzLength20.Location = new System.Drawing.Point(174, 287);
            this.txtWzLength20.Name = "txtWzLength20";
            this.txtWzLength20.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength20.TabIndex = 46;
            this.txtWzLength20.Text = "0.000";
            this.txtWzLength20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge19
            // 
            this.lblMMLaenge19.AutoSize = true;
            this.lblMMLaenge19.Location = new System.Drawing.Point(226, 268);
            this.lblMMLaenge19.Name = "lblMMLaenge19";
            this.lblMMLaenge19.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge19.TabIndex = 79;
            this.lblMMLaenge19.Text = "[mm]";
            // 
            // txtWzLength19
            // 
            this.txtWzLength19.Enabled = false;
            this.txtWzLength19.Location = new System.Drawing.Point(174, 261);
            this.txtWzLength19.Name = "txtWzLength19";
            this.txtWzLength19.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength19.TabIndex = 41;
            this.txtWzLength19.Text = "0.000";
            this.txtWzLength19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge18
            // 
            this.lblMMLaenge18.AutoSize = true;
            this.lblMMLaenge18.Location = new System.Drawing.Point(226, 243);
            this.lblMMLaenge18.Name = "lblMMLaenge18";
            this.lblMMLaenge18.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge18.TabIndex = 77;
            this.lblMMLaenge18.Text = "[mm]";
            // 
            // txtWzLength18
            // 
            this.txtWzLength18.Enabled = false;
            this.txtWzLength18.Location = new System.Drawing.Point(174, 236);
            this.txtWzLength18.Name = "txtWzLength18";
            this.txtWzLength18.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength18.TabIndex = 36;
            this.txtWzLength18.Text = "0.000";
            this.txtWzLength18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge17
            // 
            this.lblMMLaenge17.AutoSize = true;
            this.lblMMLaenge17.Location = new System.Drawing.Point(226, 218);
            this.lblMMLaenge17.Name = "lblMMLaenge17";
            this.lblMMLaenge17.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge17.TabIndex = 75;
            this.lblMMLaenge17.Text = "[mm]";
            // 
            // txtWzLength17
            // 
            this.txtWzLength17.Enabled = false;
            this.txtWzLength17.Location = new System.Drawing.Point(174, 211);
            this.txtWzLength17.Name = "txtWzLength17";
            this.txtWzLength17.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength17.TabIndex = 31;
            this.txtWzLength17.Text = "0.000";
            this.txtWzLength17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge16
            // 
            this.lblMMLaenge16.AutoSize = true;
            this.lblMMLaenge16.Location = new System.Drawing.Point(226, 193);
            this.lblMMLaenge16.Name = "lblMMLaenge16";
            this.lblMMLaenge16.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge16.TabIndex = 73;
            this.lblMMLaenge16.Text = "[mm]";
            // 
            // txtWzLength16
            // 
            this.txtWzLength16.Enabled = false;
            this.txtWzLength16.Location = new System.Drawing.Point(174, 186);
            this.txtWzLength16.Name = "txtWzLength16";
            this.txtWzLength16.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength16.TabIndex = 26;
            this.txtWzLength16.Text = "0.000";
            this.txtWzLength16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge15
            // 
            this.lblMMLaenge15.AutoSize = true;
            this.lblMMLaenge15.Location = new System.Drawing.Point(226, 169);
            this.lblMMLaenge15.Name = "lblMMLaenge15";
            this.lblMMLaenge15.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge15.TabIndex = 71;
            this.lblMMLaenge15.Text = "[mm]";
            // 
            // txtWzLength15
            // 
            this.txtWzLength15.Enabled = false;
            this.txtWzLength15.Location = new System.Drawing.Point(174, 162);
            this.txtWzLength15.Name = "txtWzLength15";
            this.txtWzLength15.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength15.TabIndex = 21;
            this.txtWzLength15.Text = "0.000";
            this.txtWzLength15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge14
            // 
            this.lblMMLaenge14.AutoSize = true;
            this.lblMMLaenge14.Location = new System.Drawing.Point(226, 144);
            this.lblMMLaenge14.Name = "lblMMLaenge14";
            this.lblMMLaenge14.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge14.TabIndex = 69;
            this.lblMMLaenge14.Text = "[mm]";
            // 
            // txtWzLength14
            // 
            this.txtWzLength14.Enabled = false;
            this.txtWzLength14.Location = new System.Drawing.Point(174, 137);
            this.txtWzLength14.Name = "txtWzLength14";
            this.txtWzLength14.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength14.TabIndex = 16;
            this.txtWzLength14.Text = "0.000";
            this.txtWzLength14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge13
            // 
            this.lblMMLaenge13.AutoSize = true;
            this.lblMMLaenge13.Location = new System.Drawing.Point(226, 118);
            this.lblMMLaenge13.Name = "lblMMLaenge13";
            this.lblMMLaenge13.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge13.TabIndex = 67;
            this.lblMMLaenge13.Text = "[mm]";
            // 
            // txtWzLength13
            // 
            this.txtWzLength13.Enabled = false;
            this.txtWzLength13.Location = new System.Drawing.Point(174, 111);
            this.txtWzLength13.Name = "txtWzLength13";
            this.txtWzLength13.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength13.TabIndex = 11;
            this.txtWzLength13.Text = "0.000";
            this.txtWzLength13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge12
            // 
            this.lblMMLaenge12.AutoSize = true;
            this.lblMMLaenge12.Location = new System.Drawing.Point(226, 93);
            this.lblMMLaenge12.Name = "lblMMLaenge12";
            this.lblMMLaenge12.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge12.TabIndex = 65;
            this.lblMMLaenge12.Text = "[mm]";
            // 
            // txtWzLength12
            // 
            this.txtWzLength12.Enabled = false;
            this.txtWzLength12.Location = new System.Drawing.Point(174, 86);
            this.txtWzLength12.Name = "txtWzLength12";
            this.txtWzLength12.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength12.TabIndex = 6;
            this.txtWzLength12.Text = "0.000";
            this.txtWzLength12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMLaenge11
            // 
            this.lblMMLaenge11.AutoSize = true;
            this.lblMMLaenge11.Location = new System.Drawing.Point(226, 67);
            this.lblMMLaenge11.Name = "lblMMLaenge11";
            this.lblMMLaenge11.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge11.TabIndex = 63;
            this.lblMMLaenge11.Text = "[mm]";
            // 
            // txtWzLength11
            // 
            this.txtWzLength11.Enabled = false;
            this.txtWzLength11.Location = new System.Drawing.Point(174, 60);
            this.txtWzLength11.Name = "txtWzLength11";
            this.txtWzLength11.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength11.TabIndex = 1;
            this.txtWzLength11.Text = "0.000";
            this.txtWzLength11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMMDurchmesser20
            // 
            this.lblMMDurchmesser20.AutoSize = true;
            this.lblMMDurchmesser20.Location = new System.Drawing.Point(139, 294);
            this.lblMMDurchmesser20.Name = "lblMMDurchmesser20";
            this.lblMMDurchmesser20.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser20.TabIndex = 31;
            this.lblMMDurchmesser20.Text = "[mm]";
            // 
            // txtWzDiam20
            // 
            this.txtWzDiam20.Enabled = false;
            this.txtWzDiam20.Location = new System.Drawing.Point(89, 287);
            this.txtWzDiam20.Name = "txtWzDiam20";
            this.txtWzDiam20.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam20.TabIndex = 45;
            this.txtWzDiam20.Text = "0.000";
            this.txtWzDiam20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT20
            // 
            this.lblWerkzeugT20.AutoSize = true;
            this.lblWerkzeugT20.Location = new System.Drawing.Point(9, 294);
            this.lblWerkzeugT20.Name = "lblWerkzeugT20";
            this.lblWerkzeugT20.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT20.TabIndex = 29;
            this.lblWerkzeugT20.Text = "Werkzeug T20:";
            // 
            // lblMMDurchmesser19
            // 
            this.lblMMDurchmesser19.AutoSize = true;
            this.lblMMDurchmesser19.Location = new System.Drawing.Point(139, 268);
            this.lblMMDurchmesser19.Name = "lblMMDurchmesser19";
            this.lblMMDurchmesser19.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser19.TabIndex = 28;
            this.lblMMDurchmesser19.Text = "[mm]";
            // 
            // txtWzDiam19
            // 
            this.txtWzDiam19.Enabled = false;
            this.txtWzDiam19.Location = new System.Drawing.Point(89, 261);
            this.txtWzDiam19.Name = "txtWzDiam19";
            this.txtWzDiam19.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam19.TabIndex = 40;
            this.txtWzDiam19.Text = "0.000";
            this.txtWzDiam19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT19
            // 
            this.lblWerkzeugT19.AutoSize = true;
            this.lblWerkzeugT19.Location = new System.Drawing.Point(9, 268);
            this.lblWerkzeugT19.Name = "lblWerkzeugT19";
            this.lblWerkzeugT19.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT19.TabIndex = 26;
            this.lblWerkzeugT19.Text = "Werkzeug T19:";
            // 
            // lblMMDurchmesser18
            // 
            this.lblMMDurchmesser18.AutoSize = true;
            this.lblMMDurchmesser18.Location = new System.Drawing.Point(139, 243);
            this.lblMMDurchmesser18.Name = "lblMMDurchmesser18";
            this.lblMMDurchmesser18.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser18.TabIndex = 25;
            this.lblMMDurchmesser18.Text = "[mm]";
            // 
            // txtWzDiam18
            // 
            this.txtWzDiam18.Enabled = false;
            this.txtWzDiam18.Location = new System.Drawing.Point(89, 236);
            this.txtWzDiam18.Name = "txtWzDiam18";
            this.txtWzDiam18.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam18.TabIndex = 35;
            this.txtWzDiam18.Text = "0.000";
            this.txtWzDiam18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT18
            // 
            this.lblWerkzeugT18.AutoSize = true;
            this.lblWerkzeugT18.Location = new System.Drawing.Point(9, 243);
            this.lblWerkzeugT18.Name = "lblWerkzeugT18";
            this.lblWerkzeugT18.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT18.TabIndex = 23;
            this.lblWerkzeugT18.Text = "Werkzeug T18:";
            // 
            // lblMMDurchmesser17
            // 
            this.lblMMDurchmesser17.AutoSize = true;
            this.lblMMDurchmesser17.Location = new System.Drawing.Point(139, 218);
            this.lblMMDurchmesser17.Name = "lblMMDurchmesser17";
            this.lblMMDurchmesser17.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser17.TabIndex = 22;
            this.lblMMDurchmesser17.Text = "[mm]";
            // 
            // txtWzDiam17
            // 
            this.txtWzDiam17.Enabled = false;
            this.txtWzDiam17.Location = new System.Drawing.Point(89, 211);
            this.txtWzDiam17.Name = "txtWzDiam17";
            this.txtWzDiam17.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam17.TabIndex = 30;
            this.txtWzDiam17.Text = "0.000";
            this.txtWzDiam17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT17
            // 
            this.lblWerkzeugT17.AutoSize = true;
            this.lblWerkzeugT17.Location = new System.Drawing.Point(9, 218);
            this.lblWerkzeugT17.Name = "lblWerkzeugT17";
            this.lblWerkzeugT17.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT17.TabIndex = 20;
            this.lblWerkzeugT17.Text = "Werkzeug T17:";
            // 
            // lblMMDurchmesser16
            // 
            this.lblMMDurchmesser16.AutoSize = true;
            this.lblMMDurchmesser16.Location = new System.Drawing.Point(139, 193);
            this.lblMMDurchmesser16.Name = "lblMMDurchmesser16";
            this.lblMMDurchmesser16.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser16.TabIndex = 19;
            this.lblMMDurchmesser16.Text = "[mm]";
            // 
            // txtWzDiam16
            // 
            this.txtWzDiam16.Enabled = false;
            this.txtWzDiam16.Location = new System.Drawing.Point(89, 186);
            this.txtWzDiam16.Name = "txtWzDiam16";
            this.txtWzDiam16.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam16.TabIndex = 25;
            this.txtWzDiam16.Text = "0.000";
            this.txtWzDiam16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT16
            // 
            this.lblWerkzeugT16.AutoSize = true;
            this.lblWerkzeugT16.Location = new System.Drawing.Point(9, 193);
            this.lblWerkzeugT16.Name = "lblWerkzeugT16";
            this.lblWerkzeugT16.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT16.TabIndex = 17;
            this.lblWerkzeugT16.Text = "Werkzeug T16:";
            // 
            // lblMMDurchmesser15
            // 
            this.lblMMDurchmesser15.AutoSize = true;
            this.lblMMDurchmesser15.Location = new System.Drawing.Point(139, 169);
            this.lblMMDurchmesser15.Name = "lblMMDurchmesser15";
            this.lblMMDurchmesser15.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser15.TabIndex = 16;
            this.lblMMDurchmesser15.Text = "[mm]";
            // 
            // txtWzDiam15
            // 
            this.txtWzDiam15.Enabled = false;
            this.txtWzDiam15.Location = new System.Drawing.Point(89, 162);
            this.txtWzDiam15.Name = "txtWzDiam15";
            this.txtWzDiam15.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam15.TabIndex = 20;
            this.txtWzDiam15.Text = "0.000";
            this.txtWzDiam15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT15
            // 
            this.lblWerkzeugT15.AutoSize = true;
            this.lblWerkzeugT15.Location = new System.Drawing.Point(9, 169);
            this.lblWerkzeugT15.Name = "lblWerkzeugT15";
            this.lblWerkzeugT15.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT15.TabIndex = 14;
            this.lblWerkzeugT15.Text = "Werkzeug T15:";
            // 
            // lblMMDurchmesser14
            // 
            this.lblMMDurchmesser14.AutoSize = true;
            this.lblMMDurchmesser14.Location = new System.Drawing.Point(139, 144);
            this.lblMMDurchmesser14.Name = "lblMMDurchmesser14";
            this.lblMMDurchmesser14.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser14.TabIndex = 13;
            this.lblMMDurchmesser14.Text = "[mm]";
            // 
            // txtWzDiam14
            // 
            this.txtWzDiam14.Enabled = false;
            this.txtWzDiam14.Location = new System.Drawing.Point(89, 137);
            this.txtWzDiam14.Name = "txtWzDiam14";
            this.txtWzDiam14.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam14.TabIndex = 15;
            this.txtWzDiam14.Text = "0.000";
            this.txtWzDiam14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT14
            // 
            this.lblWerkzeugT14.AutoSize = true;
            this.lblWerkzeugT14.Location = new System.Drawing.Point(9, 144);
            this.lblWerkzeugT14.Name = "lblWerkzeugT14";
            this.lblWerkzeugT14.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT14.TabIndex = 11;
            this.lblWerkzeugT14.Text = "Werkzeug T14:";
            // 
            // lblMMDurchmesser13
            // 
            this.lblMMDurchmesser13.AutoSize = true;
            this.lblMMDurchmesser13.Location = new System.Drawing.Point(139, 118);
            this.lblMMDurchmesser13.Name = "lblMMDurchmesser13";
            this.lblMMDurchmesser13.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser13.TabIndex = 10;
            this.lblMMDurchmesser13.Text = "[mm]";
            // 
            // txtWzDiam13
            // 
            this.txtWzDiam13.Enabled = false;
            this.txtWzDiam13.Location = new System.Drawing.Point(89, 111);
            this.txtWzDiam13.Name = "txtWzDiam13";
            this.txtWzDiam13.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam13.TabIndex = 10;
            this.txtWzDiam13.Text = "0.000";
            this.txtWzDiam13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT13
            // 
            this.lblWerkzeugT13.AutoSize = true;
            this.lblWerkzeugT13.Location = new System.Drawing.Point(9, 118);
            this.lblWerkzeugT13.Name = "lblWerkzeugT13";
            this.lblWerkzeugT13.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT13.TabIndex = 8;
            this.lblWerkzeugT13.Text = "Werkzeug T13:";
            // 
            // lblMMDurchmesser12
            // 
            this.lblMMDurchmesser12.AutoSize = true;
            this.lblMMDurchmesser12.Location = new System.Drawing.Point(139, 93);
            this.lblMMDurchmesser12.Name = "lblMMDurchmesser12";
            this.lblMMDurchmesser12.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser12.TabIndex = 7;
            this.lblMMDurchmesser12.Text = "[mm]";
            // 
            // txtWzDiam12
            // 
            this.txtWzDiam12.Enabled = false;
            this.txtWzDiam12.Location = new System.Drawing.Point(89, 86);
            this.txtWzDiam12.Name = "txtWzDiam12";
            this.txtWzDiam12.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam12.TabIndex = 5;
            this.txtWzDiam12.Text = "0.000";
            this.txtWzDiam12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT12
            // 
            this.lblWerkzeugT12.AutoSize = true;
            this.lblWerkzeugT12.Location = new System.Drawing.Point(9, 93);
            this.lblWerkzeugT12.Name = "lblWerkzeugT12";
            this.lblWerkzeugT12.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT12.TabIndex = 5;
            this.lblWerkzeugT12.Text = "Werkzeug T12:";
            // 
            // lblMMDurchmesser11
            // 
            this.lblMMDurchmesser11.AutoSize = true;
            this.lblMMDurchmesser11.Location = new System.Drawing.Point(139, 67);
            this.lblMMDurchmesser11.Name = "lblMMDurchmesser11";
            this.lblMMDurchmesser11.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser11.TabIndex = 4;
            this.lblMMDurchmesser11.Text = "[mm]";
            // 
            // txtWzDiam11
            // 
            this.txtWzDiam11.Enabled = false;
            this.txtWzDiam11.Location = new System.Drawing.Point(89, 60);
            this.txtWzDiam11.Name = "txtWzDiam11";
            this.txtWzDiam11.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam11.TabIndex = 0;
            this.txtWzDiam11.Text = "0.000";
            this.txtWzDiam11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWerkzeugT11
            // 
            this.lblWerkzeugT11.AutoSize = true;
            this.lblWerkzeugT11.Location = new System.Drawing.Point(9, 67);
            this.lblWerkzeugT11.Name = "lblWerkzeugT11";
            this.lblWerkzeugT11.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT11.TabIndex = 2;
            this.lblWerkzeugT11.Text = "Werkzeug T11:";
            // 
            // lblLaenge2
            // 
            this.lblLaenge2.AutoSize = true;
            this.lblLaenge2.Location = new System.Drawing.Point(171, 30);
            this.lblLaenge2.Name = "lblLaenge2";
            this.lblLaenge2.Size = new System.Drawing.Size(37, 13);
            this.lblLaenge2.TabIndex = 1;
            this.lblLaenge2.Text = "Länge";
            // 
            // lblDurchmesser2
            // 
            this.lblDurchmesser2.AutoSize = true;
            this.lblDurchmesser2.Location = new System.Drawing.Point(86, 30);
            this.lblDurchmesser2.Name = "lblDurchmesser2";
            this.lblDurchmesser2.Size = new System.Drawing.Size(69, 13);
            this.lblDurchmesser2.TabIndex = 0;
            this.lblDurchmesser2.Text = "Durchmesser";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Red;
            this.panel1.Controls.Add(this.lblWarnung);
            this.panel1.Controls.Add(this.lblAchtung);
            this.panel1.ForeColor = System.Drawing.Color.Yellow;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(592, 147);
            this.panel1.TabIndex = 45;
            // 
            // lblWarnung
            // 
            this.lblWarnung.AutoSize = true;
            this.lblWarnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarnung.Location = new System.Drawing.Point(59, 58);
            this.lblWarnung.Name = "lblWarnung";
            this.lblWarnung.Size = new System.Drawing.Size(468, 75);
            this.lblWarnung.TabIndex = 2;
            this.lblWarnung.Text = "Sie sollten den Korrekturspeicher nur benutzen,\r\n     wenn die Abmessungen der We" +
                "rkzeuge\r\n       beim Umspannen reproduzierbar sind!";
            this.lblWarnung.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAchtung
            // 
            this.lblAchtung.AutoSize = true;
            this.lblAchtung.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAchtung.Location = new System.Drawing.Point(210, 9);
            this.lblAchtung.Name = "lblAchtung";
            this.lblAchtung.Size = new System.Drawing.Size(148, 31);
            this.lblAchtung.TabIndex = 1;
            this.lblAchtung.Text = "Achtung!!!";
            // 
            // btnTabelleLoeschen
            // 
            this.btnTabelleLoeschen.Location = new System.Drawing.Point(479, 532);
            this.btnTabelleLoeschen.Name = "btnTabelleLoeschen";
            this.btnTabelleLoeschen.Size = new System.Drawing.Size(110, 30);
            this.btnTabelleLoeschen.TabIndex = 52;
            this.btnTabelleLoeschen.Text = "Tabelle löschen";
            this.btnTabelleLoeschen.UseVisualStyleBackColor = true;
            this.btnTabelleLoeschen.Click += new System.EventHandler(this.btnTabelleLoeschen_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Location = new System.Drawing.Point(163, 532);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(110, 30);
            this.btnAbbrechen.TabIndex = 51;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Location = new System.Drawing.Point(0, 532);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(110, 30);
            this.btnSpeichern.TabIndex = 50;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(314, 532);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(110, 30);
            this.btnEdit.TabIndex = 53;
            this.btnEdit.Text = "Editieren";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // frmToolMill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 574);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnTabelleLoeschen);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmToolMill";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmWerkzeugeMill";
            this.Load += new System.EventHandler(this.frmWerkzeugeMill_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbxWerkzeuge1.ResumeLayout(false);
            this.gbxWerkzeuge1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.gbxWerkzeuge2.ResumeLayout(false);
            this.gbxWerkzeuge2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
		/// <summary>
		/// Stays null, which is why Dispose checks it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Diameter boxes in slot order; filled only by the constructor, after InitializeComponent.
        /// </summary>
        private System.Windows.Forms.TextBox[] Durchmesser;
        private System.Windows.Forms.TextBox[] Laenge;
        /// <summary>
        /// Row labels whose text SetzeTexte builds as "T" plus the slot number.
        /// </summary>
        private System.Windows.Forms.Label[] Werkzeuge;
        /// <summary>
        /// The only array of forty entries; every other control array has twenty.
        /// </summary>
        private System.Windows.Forms.Label[] Units;
        private System.Windows.Forms.TextBox[] WerkzeugName;
        /// <summary>
        /// Remove buttons; Entfernen_Click scans this array for the focused one.
        /// </summary>
        private System.Windows.Forms.Button[] Entfernen;
        /// <summary>
        /// Load/edit buttons; GeometrieAendern_Click scans this array for the focused one.
        /// </summary>
        private System.Windows.Forms.Button[] GeometrieAendern;

		/// <summary>
		/// InitializeComponent must run before the arrays are built. Otherwise every entry would be
		/// null and the event hookups below would throw.
		/// </summary>
		public frmToolMill()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The control arrays are ordered by tool number: entry i - 1 belongs to tool Ti.
			Durchmesser = new TextBox[20] {txtWzDiam1, txtWzDiam2, txtWzDiam3, txtWzDiam4, txtWzDiam5, txtWzDiam6, txtWzDiam7, txtWzDiam8, txtWzDiam9, txtWzDiam10, txtWzDiam11, txtWzDiam12, txtWzDiam13, txtWzDiam14, txtWzDiam15, txtWzDiam16, txtWzDiam17, txtWzDiam18, txtWzDiam19, txtWzDiam20};
			// Length boxes, the twin of Durchmesser at the same index.
			Laenge = new TextBox[20] {txtWzLength1, txtWzLength2, txtWzLength3, txtWzLength4, txtWzLength5, txtWzLength6, txtWzLength7, txtWzLength8, txtWzLength9, txtWzLength10, txtWzLength11, txtWzLength12, txtWzLength13, txtWzLength14, txtWzLength15, txtWzLength16, txtWzLength17, txtWzLength18, txtWzLength19, txtWzLength20};
			Werkzeuge = new Label[20] {lblWerkzeugT1, lblWerkzeugT2, lblWerkzeugT3, lblWerkzeugT4, lblWerkzeugT5, lblWerkzeugT6, lblWerkzeugT7, lblWerkzeugT8, lblWerkzeugT9, lblWerkzeugT10, lblWerkzeugT11, lblWerkzeugT12, lblWerkzeugT13, lblWerkzeugT14, lblWerkzeugT15, lblWerkzeugT16, lblWerkzeugT17, lblWerkzeugT18, lblWerkzeugT19, lblWerkzeugT20};
			// Units holds forty labels, the twenty diameter units followed by the twenty length
			// units.
			Units = new Label[40] {lblMMDurchmesser1, lblMMDurchmesser2, lblMMDurchmesser3, lblMMDurchmesser4, lblMMDurchmesser5, lblMMDurchmesser6, lblMMDurchmesser7, lblMMDurchmesser8, lblMMDurchmesser9, lblMMDurchmesser10, lblMMDurchmesser11, lblMMDurchmesser12, lblMMDurchmesser13, lblMMDurchmesser14, lblMMDurchmesser15, lblMMDurchmesser16, lblMMDurchmesser17, lblMMDurchmesser18, lblMMDurchmesser19, lblMMDurchmesser20, lblMMLaenge1, lblMMLaenge2, lblMMLaenge3, lblMMLaenge4, lblMMLaenge5, lblMMLaenge6, lblMMLaenge7, lblMMLaenge8, lblMMLaenge9, lblMMLaenge10, lblMMLaenge11, lblMMLaenge12, lblMMLaenge13, lblMMLaenge14, lblMMLaenge15, lblMMLaenge16, lblMMLaenge17, lblMMLaenge18, lblMMLaenge19, lblMMLaenge20};
			// Name boxes; Speichern copies their text into ToolsPos Name unchanged.
			WerkzeugName = new TextBox[20] {txtNameT1, txtNameT2, txtNameT3, txtNameT4, txtNameT5, txtNameT6, txtNameT7, txtNameT8, txtNameT9, txtNameT10, txtNameT11, txtNameT12, txtNameT13, txtNameT14, txtNameT15, txtNameT16, txtNameT17, txtNameT18, txtNameT19, txtNameT20};
			GeometrieAendern = new Button[20] {btnGeoTool1, btnGeoTool2, btnGeoTool3, btnGeoTool4, btnGeoTool5, btnGeoTool6, btnGeoTool7, btnGeoTool8, btnGeoTool9, btnGeoTool10, btnGeoTool11, btnGeoTool12, btnGeoTool13, btnGeoTool14, btnGeoTool15, btnGeoTool16, btnGeoTool17, btnGeoTool18, btnGeoTool19, btnGeoTool20};
			Entfernen = new Button[20] {btnEntfernen1, btnEntfernen2, btnEntfernen3, btnEntfernen4, btnEntfernen5, btnEntfernen6, btnEntfernen7, btnEntfernen8, btnEntfernen9, btnEntfernen10, btnEntfernen11, btnEntfernen12, btnEntfernen13, btnEntfernen14, btnEntfernen15, btnEntfernen16, btnEntfernen17, btnEntfernen18, btnEntfernen19, btnEntfernen20};
			// All twenty slots share one Leave and one KeyDown handler per field type, and one
			// Click handler per button type.
			for (int i = 0; i < Durchmesser.Length; i++) {
				// allTxt_Leave matches the sender against both arrays, so one handler serves all
				// forty boxes.
				Durchmesser[i].Leave += new EventHandler(allTxt_Leave);
			}
			for (int i = 0; i < Laenge.Length; i++) {
				Laenge[i].Leave += new EventHandler(allTxt_Leave);
			}
			// The button handlers get no slot number and must find it themselves.
			for (int i = 0; i < GeometrieAendern.Length; i++) {
				GeometrieAendern[i].Click += new EventHandler(GeometrieAendern_Click);
			}
			for (int i = 0; i < Entfernen.Length; i++) {
				Entfernen[i].Click += new EventHandler(Entfernen_Click);
			}
			// Only the diameter and length boxes get the key filter; name boxes accept any input
			// once enabled.
			for (int i = 0; i < Durchmesser.Length; i++) {
				Durchmesser[i].KeyDown += new KeyEventHandler(allTxt_KeyDown);
			}
			for (int i = 0; i < Laenge.Length; i++) {
				Laenge[i].KeyDown += new KeyEventHandler(allTxt_KeyDown);
			}
		}

        /// <summary>
        /// Runs once when the form is first shown. It fills all twenty rows from the current DAT.A
        /// state.
        /// </summary>
        private void frmWerkzeugeMill_Load(object sender, System.EventArgs e)
        {
            // Texts are set first, so the tool-placement caption below replaces the title set in
            // SetzeTexte.
            SetzeTexte();
            // ToolsPos is read from index 1 to 20, so entry 0 is never shown.
            for (int i = 1; i < 21; i++)
            {
                // The text box shows a diameter while ToolsPos stores half of it, so a stored Size
                // of 3 appears as 6. Index i runs 1..20 into ToolsPos but i - 1 into the control
                // arrays.
                this.Durchmesser[i - 1].Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.ToolsPos[i].Size * 2);
                // Length is shown exactly as stored, unlike the diameter.
                this.Laenge[i - 1].Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.ToolsPos[i].Length);
                // Copied as is, so a slot saved with the text 4158 shows that text again.
                this.WerkzeugName[i - 1].Text = DAT.A.ToolsPos[i].Name;
            }
            // In this mode geometry can only be viewed: the boxes are locked and saving is hidden.
            if(DAT.A.ToolBestuecken)
            {
                for (int i = 0; i < this.Laenge.Length; ++i) this.Laenge[i].Enabled = false;
                for (int i = 0; i < this.Durchmesser.Length; ++i) this.Durchmesser[i].Enabled = false;
                // Only saving is hidden; Tabelle löschen and Editieren stay available in this
                // mode.
                this.btnSpeichern.Visible = false;
                // Replaces the title that SetzeTexte set from text 3126.
                this.Text = TexteNccad.GetText(5508);
            }        
        }

        /// <summary>
        /// Clears all twenty slots in DAT.A after a warning and persists the result without going
        /// through Speichern.
        /// </summary>
        private void btnTabelleLoeschen_Click(object sender, System.EventArgs e)
        {
            string strMsg;
            int i = 0;
            // Confirmation text comes from the resource key WH432, and the caption from text 3748
            // after the product name.
            strMsg = TexteNccad.GetText("WH432");
            // Nothing is changed unless the user confirms with OK.
            if (MessageBox.Show(strMsg, Application.ProductName + "-" + TexteNccad.GetText(3748),
                                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)
                                                     == DialogResult.OK)
            {
                // Clearing writes straight into ToolsPos and the settings file, unlike Entfernen,
                // which only changes the dialog fields.
                for (i = 1; i <= 20; ++i)
                {
                    // Width is reset only here; no other handler in this form reads or writes it.
                    DAT.A.ToolsPos[i].Size = 0;
                    DAT.A.ToolsPos[i].Length = 0;
                    DAT.A.ToolsPos[i].Width = 0;
                    // Uses the same formatting as the load handler, so both boxes show
                    // DoubleInString(0).
                    this.Durchmesser[i - 1].Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.ToolsPos[i].Size * 2);
                    this.Laenge[i - 1].Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.ToolsPos[i].Length);
                    // Text 4158 is the same text Entfernen_Click writes. It is stored into
                    // ToolsPos Name as well, so the cleared name survives a reload.
                    this.WerkzeugName[i - 1].Text = TexteNccad.GetText(4158);
                    DAT.A.ToolsPos[i].Name = this.WerkzeugName[i - 1].Text;                    
                    // Both file-name stores are emptied. A later load/edit click then fails
                    // File.Exists and opens the geometry dialog on a reset tool.
                    DAT.A.ToolsPos[i].FileName = "";
                    DAT.A.ToolsFileName[i - 1] = "";
                }
                // The stored tool-length reference values are reset together with the table, and
                // NoToolMeasured is set to mark that no tool has been measured.
                DAT.A.WLAbsZAlt = 0;
                // Set in the same step as zeroing the two stored reference values, so the flag and
                // the values change together.
                DAT.A.NoToolMeasured = true;
                DAT.A.WLAbsXAlt = 0;
                // Persisted right away and the dialog closed, so the clear does not wait for
                // Speichern.
                FileImportExport.SavePrivateIniFile();
                // Closing here skips any further edits; unsaved box changes in the dialog are
                // lost.
                this.Close();
            }
        }

        private void btnAbbrechen_Click(object sender, System.EventArgs e)
        {
            // Nothing is written to ToolsPos or the settings file here.
            Close();
        }

        /// <summary>
        /// Works in two passes. The first checks all forty boxes, and the second writes, so one bad
        /// box leaves every slot unchanged.
        /// </summary>
        private void btnSpeichern_Click(object sender, System.EventArgs e)
        {
            for (int i = 1; i <= 20; ++i)
            {
                double wert;
                // Diameter is checked before length, so with two bad boxes in one row the diameter
                // box gets the focus.
                TextBox[] boxes = { this.Durchmesser[i - 1], this.Laenge[i - 1] };
                foreach (TextBox box in boxes)
                {
                    if (!double.TryParse(box.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out wert))
                    {
                        // Picks the page holding the bad box: slot 13 gives (13 - 1) / 10 = 1, the
                        // second page; slot 10 gives 0.
                        this.tabControl1.SelectedIndex = (i - 1) / 10;
                        // The box is focused before the message appears.
                        box.Focus();
                        MessageBox.Show("Ungültiger Zahlenwert: \"" + box.Text + "\"");
                        // Returns before the second loop, so the dialog stays open and no slot is
                        // written.
                        return;
                    }
                }
            }
            for (int i = 1; i <= 20; ++i)
            {
                // Size holds the radius: the box shows a diameter, so 6.000 entered here stores
                // 3.0. Parsing uses the invariant culture, so the text must use a dot as decimal
                // separator; every box is checked above, so an empty or non-numeric box stops
                // saving before anything is changed.
                DAT.A.ToolsPos[i].Size = Convert.ToDouble(this.Durchmesser[i - 1].Text, CultureInfo.InvariantCulture) / 2;
                // Length is stored without scaling.
                DAT.A.ToolsPos[i].Length = Convert.ToDouble(this.Laenge[i - 1].Text, CultureInfo.InvariantCulture);
                DAT.A.ToolsPos[i].Name = this.WerkzeugName[i - 1].Text;
                // The file name is copied from ToolsFileName, which the load/edit and remove
                // buttons update as the user works in the dialog.
                DAT.A.ToolsPos[i].FileName = DAT.A.ToolsFileName[i - 1];
            }
            // The settings file is written before the current file is flagged for saving.
            FileImportExport.SavePrivateIniFile();
            // Flags the currently selected file entry as needing a save after the settings file is
            // written.
            DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
            Close();
        }

        /// <summary>
        /// Opens the geometry dialog for the clicked slot. A new tool is started if the slot has no
        /// file, and the slot is updated when that dialog is confirmed.
        /// </summary>
        private void GeometrieAendern_Click(object sender, System.EventArgs e)
        {
            // Set on every click, before the slot is even found.
            MISC.Geometrie.SpeichernUebernehmen = true;
            // Stays false unless ShowDialog returns OK, so cancelling the geometry dialog leaves
            // the slot's boxes and stored tool untouched.
            bool retSpeichern = false;
            // Only the loaded-file branch changes this; a false result takes the clearing branch.
            bool isOk = true;
            for (int i = 1; i <= 20; ++i)
            {
                // The shared handler finds the clicked slot by focus: clicking a button gives it
                // focus before Click fires, so the focused button identifies slot i.
                if (this.GeometrieAendern[i - 1].Focused)
                {
                    MISC.frmMillGeoMoWo edForm;
                    // An empty file name means no file, so an unused slot takes the branch that
                    // starts a new tool.
                    if (File.Exists(DAT.A.ToolsFileName[i - 1]))
                    {
                        // On success the geometry dialog is built on myMillToolTemp; on failure
                        // the slot is cleared below.
                        isOk = FileImportExport.LoadMillingToolDesc(DAT.A.ToolsFileName[i - 1]);
                        if (isOk)
                        {
                            edForm = new MISC.frmMillGeoMoWo(DAT.A.myMillToolTemp);
                            // Both slot values are set before ShowDialog, so the geometry dialog
                            // sees the slot number while it is open.
                            MISC.Geometrie.AktWerkzeug = i;
                            MISC.Geometrie.Toolnr = i;
                            // Makes the geometry dialog's save button close it with OK, which the
                            // check below relies on.
                            edForm.btnSpeichern.DialogResult = DialogResult.OK;
                            if (edForm.ShowDialog() == DialogResult.OK)
                            {
                                retSpeichern = true;
                            }
                        }
                        else
                        {                            
                            // The slot is cleared when its tool file cannot be loaded, so the
                            // broken file is not offered again.
                            System.Windows.Forms.MessageBox.Show("Laden von " + DAT.A.ToolsFileName[i - 1] + " nicht möglich, da diese Version nur Schaftfräsern unterstützt");
                            // These resets go straight into ToolsPos, unlike Entfernen. The row's
                            // boxes keep their old text, and ToolsPos FileName is not cleared
                            // here.
                            DAT.A.ToolsPos[i].Size = 0;
                            DAT.A.ToolsPos[i].Length = 0;
                            DAT.A.ToolsPos[i].Name = "";                              
                            DAT.A.ToolsFileName[i - 1] = "";
                        }                        
                    }                    
                    else
                    {
                        // With no tool file for this slot, the temporary tool is reset before the
                        // geometry dialog opens on it.
                        MISC.Geometrie.SetTempMillingTool(DAT.A.myMillToolTemp);
                        // Both temp resets run on the same object that the dialog then receives.
                        MISC.Geometrie.SetTempBearbeitung(DAT.A.myMillToolTemp);
                        edForm = new MISC.frmMillGeoMoWo(DAT.A.myMillToolTemp);
                        MISC.Geometrie.AktWerkzeug = i;
                        MISC.Geometrie.Toolnr = i;
                        edForm.btnSpeichern.DialogResult = DialogResult.OK;
                        if (edForm.ShowDialog() == DialogResult.OK)
                        {
                            retSpeichern = true;
                        }
                    }
                    // Reached only when the geometry dialog was confirmed with its save button,
                    // whose DialogResult is set to OK just before ShowDialog.
                    if (retSpeichern)
                    {
                        // Once a geometry has been taken over, cancel is hidden, so the dialog can
                        // then only be left by saving or clearing the table.
                        btnAbbrechen.Visible = false;
                        // The slot takes whatever file name the temporary tool holds after the
                        // dialog.
                        DAT.A.ToolsFileName[i - 1] = DAT.A.myMillToolTemp.FileName;
                        // The boxes are refreshed only if the tool file now exists on disk;
                        // otherwise the slot keeps its previous text while the tool copy below is
                        // still stored.
                        if (File.Exists(DAT.A.ToolsFileName[i - 1]))
                        {
                            // Formatted with three decimals and a dot, matching the invariant
                            // parse in btnSpeichern_Click, e.g. 6 becomes "6.000".
                            Durchmesser[i - 1].Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.myMillToolTemp.myMillToolGeo.Durchmesser);
                            // The length box gets Schaftlaenge from the tool geometry.
                            Laenge[i - 1].Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.myMillToolTemp.myMillToolGeo.Schaftlaenge);
                            // Name comes from the tool object, not from the file name.
                            WerkzeugName[i - 1].Text = DAT.A.myMillToolTemp.Name;
                        }
                        // A deep copy is stored so later edits to the shared temporary tool do not
                        // change slot i.
                        DAT.A.myMillTool[i] = (DAT.MillTool)MiscUtils.MachTiefeKopie(DAT.A.myMillToolTemp);
                    }
                    // Stops after the first focused button, so at most one slot is handled per
                    // click.
                    break;
                }
            }
        }

        /// <summary>
        /// Blanks one row in the dialog. ToolsFileName is cleared at once, so the cleared file name
        /// is kept even if the dialog is cancelled.
        /// </summary>
        private void Entfernen_Click(object sender, System.EventArgs e)
        {
            // Same focus lookup as GeometrieAendern_Click; only the first focused button is acted
            // on.
            for (int i = 1; i <= 20; ++i)
                if (this.Entfernen[i - 1].Focused)
                {
                    // Only the dialog fields and the file name are reset here; ToolsPos keeps its
                    // values until Speichern copies the boxes back.
                    this.Durchmesser[i - 1].Text = KOSY_UTILS.StringUtils.DoubleInString(0);
                    // Both boxes show DoubleInString(0), the same text a cleared table shows.
                    this.Laenge[i - 1].Text = KOSY_UTILS.StringUtils.DoubleInString(0);
                    // Same text 4158 as Tabelle löschen uses for an empty slot.
                    this.WerkzeugName[i - 1].Text = TexteNccad.GetText(4158);
                    DAT.A.ToolsFileName[i - 1] = "";                    
                    break;

                }
        }

        /// <summary>
        /// Key filter for the diameter and length boxes.
        /// </summary>
        private void allTxt_KeyDown(object sender, KeyEventArgs e)
        {
            // Applied to every diameter and length box, so only number input reaches them.
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        /// <summary>
        /// Reformats the box that lost focus.
        /// </summary>
        private void allTxt_Leave(object sender, System.EventArgs e)
        {
            for (int i = 1; i <= 20; ++i)
            {
                // Leave may fire after focus has moved on, so the box being left is taken from
                // sender rather than from Focused, and only that one is reformatted.
                if (this.Durchmesser[i - 1] == sender)
                {
                    // The array element is passed by ref, so the helper works on the entry held in
                    // Durchmesser, and the loop stops at the first match.
                    KeyboardUtils.TextFormatieren(ref this.Durchmesser[i - 1]);
                    break;
                }
                else if (this.Laenge[i - 1] == sender)
                {
                    KeyboardUtils.TextFormatieren(ref this.Laenge[i - 1]);
                    break;
                }
            }
        }

        /// <summary>
        /// Replaces every designer caption with TexteNccad texts, by numeric id or by "WH" key. The
        /// load handler calls it before filling the rows, so the row texts set there are not
        /// overwritten.
        /// </summary>
        private void SetzeTexte()
        {
            this.Text = TexteNccad.GetText(3126);
            this.lblAchtung.Text = TexteNccad.GetText(4562);
            this.lblWarnung.Text = TexteNccad.GetText(4561);
            this.gbxWerkzeuge1.Text = TexteNccad.GetText(3126);
            this.gbxWerkzeuge2.Text = TexteNccad.GetText(3126);
            // Both pages share one caption per column through a chained assignment.
            lblDurchmesser1.Text = lblDurchmesser2.Text = TexteNccad.GetText(4563);
            lblLaenge1.Text = lblLaenge2.Text = TexteNccad.GetText(4325);
            
            // The label loop counts from 1 so the tool number in the text matches the slot, e.g.
            // "T1" for index 0.
            for (int i = 1; i <= this.Werkzeuge.Length; ++i)
                this.Werkzeuge[i - 1].Text = TexteNccad.GetTextVar1(3127, "T" + i.ToString());
            // All forty unit labels, diameter and length, get the same text 4328.
            for (int i = 0; i < this.Units.Length; ++i)
                this.Units[i].Text = TexteNccad.GetText(4328);
            this.btnSpeichern.Text = TexteNccad.GetText(4320);
            this.btnAbbrechen.Text = TexteNccad.GetText(4318);
            this.btnTabelleLoeschen.Text = TexteNccad.GetText(4940);
            this.tabPage1.Text = TexteNccad.GetText("WH427");
            this.tabPage2.Text = TexteNccad.GetText("WH428");
            this.lblName1.Text = TexteNccad.GetText(4704);
            this.lblName2.Text = TexteNccad.GetText(4704);
            this.lblGeoLadenAendern1.Text = TexteNccad.GetText("WH429");
            this.lblGeoLadenAendern2.Text = TexteNccad.GetText("WH429");
            this.lblWerkzeugEntf1.Text = TexteNccad.GetText(4706);
            this.lblWerkzeugEntf2.Text = TexteNccad.GetText(4706);
            // All twenty load/edit buttons share text WH430, and the remove buttons below share
            // WH431.
            for(int i = 0; i < this.GeometrieAendern.Length; ++i)
                this.GeometrieAendern[i].Text = TexteNccad.GetText("WH430");
            for(int i = 0; i < this.Entfernen.Length; ++i)
                this.Entfernen[i].Text = TexteNccad.GetText("WH431");
        }

        /// <summary>
        /// Unlocks all diameter, length and name boxes after a Yes answer. It also works in
        /// ToolBestuecken mode, where Speichern stays hidden.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The warning text is built from fixed German strings rather than TexteNccad ids.
            string WarningTextLongDlisEditenAbort = string.Empty;
            String WarningCaptionDlisEditenAbort = string.Empty;

            WarningTextLongDlisEditenAbort = "ACHTUNG!";
            WarningTextLongDlisEditenAbort += "\r\nDas Editieren der Werkzeugparameter kann zu Problemen";
            WarningTextLongDlisEditenAbort += "\r\nvorallem bei der Nutzung von \"Quick&Simple\" führen.";
            WarningTextLongDlisEditenAbort += "\r\n\r\nSoll das Editieren erlaubt werden?";
            WarningCaptionDlisEditenAbort = "WARNUNG!";

            // Button3 makes Cancel the default, so pressing Enter does not unlock the fields; only
            // Yes does.
            if (MessageBox.Show(WarningTextLongDlisEditenAbort, WarningCaptionDlisEditenAbort, MessageBoxButtons.YesNoCancel,
                                                          MessageBoxIcon.Warning, MessageBoxDefaultButton.Button3) == System.Windows.Forms.DialogResult.Yes)
            {
                // Any exception while enabling the boxes is shown in a message box instead of
                // being passed on.
                try
                {                    
                    for (int i = 0; i < Laenge.Length; i++) Laenge[i].Enabled = true;
                    for (int i = 0; i < Durchmesser.Length; i++) Durchmesser[i].Enabled = true;
                    // Names are unlocked here too, though the load handler never locks or unlocks
                    // them; all fields start disabled from the designer.
                    for (int i = 0; i < WerkzeugName.Length; i++) WerkzeugName[i].Enabled = true;
                    
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
        }

	}
}
