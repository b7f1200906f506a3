/*
 * Edits one engraving text object: its text, font, size, position, angle, spacing and slant, plus
 * an optional number sequence with start, step, counter and a one-off replacement number. On load
 * the font and size lists are filled, and either a marked object is copied into slot 0 of the
 * current file in DAT.A (TextEditMode 1) or defaults are set. Later edits go through
 * GravurMAXez_Berechnen, which rebuilds slot 0 from the controls, and AnsichtAktualisieren, which
 * may save slot 0 through the master form and redraws its OpenGL panel. Most handlers act only
 * once text edit mode is 1, a part is loaded, or frmMaster.CADValTemp.P1Ready is set, and
 * GravurMAXez_Berechnen sets that flag once a position has been typed. Showing or hiding the
 * sequence groups changes the form height by the same amount both ways, and closing the form is
 * turned into an abort in the master form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DAT;
using Sprache_nccad;
using KOSY_UTILS;
using CM_M;
using MISC;

namespace nccad
{
	/// <summary>
	/// The dialog keeps almost no state of its own: the CAD data and modes live in DAT.A, the load
	/// and position flags are static members of frmMaster, and the controls' texts are the working
	/// values that each recalculation reads again.
	/// </summary>
	public class frmGravurtext_max_ez : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbxEinstellungen;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox picHilfe;
		/// <summary>
		/// Single-line box, because Multiline is false; GravurMAXez_Berechnen reads only its first
		/// line as the engraving text.
		/// </summary>
		public System.Windows.Forms.RichTextBox rtbMaxEz;
		private System.Windows.Forms.Label lblLaufweite;
		private System.Windows.Forms.Label lblTextneigung;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox gboZuordnung;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.ComboBox cboGruppenauswahl;
		private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label labCADObjekteditor4;
        private System.Windows.Forms.Label labCADObjekteditUnit4;
        /// <summary>
        /// The designer text "X,Y" acts as the marker for "no position entered", and
        /// GravurMAXez_Berechnen treats it like an empty field.
        /// </summary>
        public System.Windows.Forms.TextBox txtPosition;
        public System.Windows.Forms.TextBox txtTextneigung;
        public System.Windows.Forms.TextBox txtLaufweite;
        /// <summary>
        /// Editable combo, not a drop-down list, so its text is parsed as a number rather than
        /// taken from the selected index.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbSchrifthoehe;
        /// <summary>
        /// Drop-down list whose SelectedIndex is stored as FontNo, so the item order is the font
        /// numbering.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbSchriftart;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtWinkel;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label lblUnit;
        internal System.Windows.Forms.TextBox txtZeichnungsteilName;
        private System.Windows.Forms.GroupBox gbxZaehler;
        public System.Windows.Forms.GroupBox gbxProjekt;
        public System.Windows.Forms.GroupBox gbxFortfuehren;
        private System.Windows.Forms.Label lblStartzahl;
        public System.Windows.Forms.TextBox tbxSchrittweite;
        public System.Windows.Forms.CheckBox cbxProjektEditieren;
        public System.Windows.Forms.TextBox tbxStartzahl;
        private System.Windows.Forms.Label lblSchrittweite;
        private System.Windows.Forms.Label lblZaehlerstand;
        public System.Windows.Forms.TextBox tbxZaehlerstand;
        /// <summary>
        /// Hidden mirror of the counter; it is kept equal to tbxZaehlerstand and written to slot 0
        /// as LetztGraviert.
        /// </summary>
        public System.Windows.Forms.TextBox tbxLetztGraviert;
        private System.Windows.Forms.Label lblLetztGgraviert;
        private System.Windows.Forms.Label lblZahlSondergravur;
        private System.Windows.Forms.RadioButton rbtnErsatz;
        public System.Windows.Forms.TextBox tbxtSonderzahl;
        /// <summary>
        /// Read-only display of the next number, counter plus step; it is written to slot 0 as
        /// Folgezahl.
        /// </summary>
        public System.Windows.Forms.TextBox tbxFolgezahl;
        public System.Windows.Forms.RadioButton rbtnFortfuehren;
        private System.Windows.Forms.Label lblFolgezahl;
        private System.Windows.Forms.Button btnHelpZahlenfolge;
        public System.Windows.Forms.CheckBox cbxZahlenfolgeAktiv;
        public System.Windows.Forms.SplitContainer Splitter;
        /// <summary>
        /// Hidden copy of the last number, saved as LetzteNumSim; it gets the same value as
        /// tbxLetztGraviert.
        /// </summary>
        private System.Windows.Forms.TextBox tbxLetzteNumSim;
        /// <summary>
        /// Hidden copy of the next number, saved as FolgeNumSim; it gets the same value as
        /// tbxFolgezahl.
        /// </summary>
        private System.Windows.Forms.TextBox tbxFolgeNumSim;
        private System.Windows.Forms.ImageList imageList;
        //#################################################################################
        //Ausnahmebehandlung für die Zahlenfolge wird in den Gravurtext-Dialog verlegt
        //#################################################################################
        private frmMaster myMaster;
        //#################################################################################
        //#################################################################################
        #region Vom Windows Form Designer generierter Code
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and owns the image list, so disposing
            // it releases that list together with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// The Splitter fills the form. Panel2 has a fixed height and Panel1 holds the three
		/// groups. The counter group sits at y 341 and is 200 pixels high, and its two subgroups
		/// are 80 pixels each. These heights are the amounts that Load and the sequence checkbox
		/// add to or remove from the form height.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGravurtext_max_ez));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.Splitter = new System.Windows.Forms.SplitContainer();
            this.gbxZaehler = new System.Windows.Forms.GroupBox();
            this.gbxProjekt = new System.Windows.Forms.GroupBox();
            this.tbxLetzteNumSim = new System.Windows.Forms.TextBox();
            this.tbxFolgeNumSim = new System.Windows.Forms.TextBox();
            this.lblStartzahl = new System.Windows.Forms.Label();
            this.tbxSchrittweite = new System.Windows.Forms.TextBox();
            this.cbxProjektEditieren = new System.Windows.Forms.CheckBox();
            this.tbxStartzahl = new System.Windows.Forms.TextBox();
            this.lblSchrittweite = new System.Windows.Forms.Label();
            this.lblZaehlerstand = new System.Windows.Forms.Label();
            this.tbxZaehlerstand = new System.Windows.Forms.TextBox();
            this.gbxFortfuehren = new System.Windows.Forms.GroupBox();
            this.tbxLetztGraviert = new System.Windows.Forms.TextBox();
            this.lblLetztGgraviert = new System.Windows.Forms.Label();
            this.lblZahlSondergravur = new System.Windows.Forms.Label();
            this.rbtnErsatz = new System.Windows.Forms.RadioButton();
            this.tbxtSonderzahl = new System.Windows.Forms.TextBox();
            this.tbxFolgezahl = new System.Windows.Forms.TextBox();
            this.rbtnFortfuehren = new System.Windows.Forms.RadioButton();
            this.lblFolgezahl = new System.Windows.Forms.Label();
            this.btnHelpZahlenfolge = new System.Windows.Forms.Button();
            this.cbxZahlenfolgeAktiv = new System.Windows.Forms.CheckBox();
            this.gbxEinstellungen = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtWinkel = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPosition = new System.Windows.Forms.TextBox();
            this.labCADObjekteditor4 = new System.Windows.Forms.Label();
            this.labCADObjekteditUnit4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.picHilfe = new System.Windows.Forms.PictureBox();
            this.rtbMaxEz = new System.Windows.Forms.RichTextBox();
            this.txtLaufweite = new System.Windows.Forms.TextBox();
            this.txtTextneigung = new System.Windows.Forms.TextBox();
            this.lblLaufweite = new System.Windows.Forms.Label();
            this.lblTextneigung = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cmbSchrifthoehe = new System.Windows.Forms.ComboBox();
            this.cmbSchriftart = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gboZuordnung = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cboGruppenauswahl = new System.Windows.Forms.ComboBox();
            this.txtZeichnungsteilName = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.Splitter.Panel1.SuspendLayout();
            this.Splitter.SuspendLayout();
            this.gbxZaehler.SuspendLayout();
            this.gbxProjekt.SuspendLayout();
            this.gbxFortfuehren.SuspendLayout();
            this.gbxEinstellungen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHilfe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gboZuordnung.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.White;
            this.imageList.Images.SetKeyName(0, "Abbruch 16x16.bmp");
            this.imageList.Images.SetKeyName(1, "OK.bmp");
            // 
            // Splitter
            // 
            this.Splitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Splitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.Splitter.IsSplitterFixed = true;
            this.Splitter.Location = new System.Drawing.Point(0, 0);
            this.Splitter.Name = "Splitter";
            this.Splitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // Splitter.Panel1
            // 
            this.Splitter.Panel1.Controls.Add(this.gbxZaehler);
            this.Splitter.Panel1.Controls.Add(this.gbxEinstellungen);
            this.Splitter.Panel1.Controls.Add(this.gboZuordnung);
            this.Splitter.Panel2MinSize = 21;
            this.Splitter.Size = new System.Drawing.Size(258, 564);
            this.Splitter.SplitterDistance = 542;
            this.Splitter.SplitterWidth = 1;
            this.Splitter.TabIndex = 242;
            this.Splitter.TabStop = false;
            // 
            // gbxZaehler
            // 
            this.gbxZaehler.Controls.Add(this.gbxProjekt);
            this.gbxZaehler.Controls.Add(this.gbxFortfuehren);
            this.gbxZaehler.Controls.Add(this.btnHelpZahlenfolge);
            this.gbxZaehler.Controls.Add(this.cbxZahlenfolgeAktiv);
            this.gbxZaehler.Location = new System.Drawing.Point(3, 341);
            this.gbxZaehler.Name = "gbxZaehler";
            this.gbxZaehler.Size = new System.Drawing.Size(250, 200);
            this.gbxZaehler.TabIndex = 246;
            this.gbxZaehler.TabStop = false;
            this.gbxZaehler.Text = "Zahlenfolge - Projekt";
            // 
            // gbxProjekt
            // 
            this.gbxProjekt.Controls.Add(this.tbxLetzteNumSim);
            this.gbxProjekt.Controls.Add(this.tbxFolgeNumSim);
            this.gbxProjekt.Controls.Add(this.lblStartzahl);
            this.gbxProjekt.Controls.Add(tbxSchrittweite);
            this.gbxProjekt.Controls.Add(cbxProjektEditieren);
            this.gbxProjekt.Controls.Add(tbxStartzahl);
            this.gbxProjekt.Controls.Add(this.lblSchrittweite);
            this.gbxProjekt.Controls.Add(this.lblZaehlerstand);
            this.gbxProjekt.Controls.Add(tbxZaehlerstand);
            this.gbxProjekt.Location = new System.Drawing.Point(3, 34);
            this.gbxProjekt.Name = "gbxProjekt";
            this.gbxProjekt.Size = new System.Drawing.Size(242, 80);
            this.gbxProjekt.TabIndex = 270;
            this.gbxProjekt.TabStop = false;
            // 
            // tbxLetzteNumSim
            // 
            this.tbxLetzteNumSim.BackColor = System.Drawing.SystemColors.Control;
            this.tbxLetzteNumSim.Enabled = false;
            this.tbxLetzteNumSim.Location = new System.Drawing.Point(39, 43);
            this.tbxLetzteNumSim.Name = "tbxLetzteNumSim";
            this.tbxLetzteNumSim.Size = new System.Drawing.Size(21, 20);
            this.tbxLetzteNumSim.TabIndex = 275;
            this.tbxLetzteNumSim.Visible = false;
            // 
            // tbxFolgeNumSim
            // 
            this.tbxFolgeNumSim.BackColor = System.Drawing.SystemColors.Control;
            this.tbxFolgeNumSim.Enabled = false;
            this.tbxFolgeNumSim.Location = new System.Drawing.Point(6, 43);
            this.tbxFolgeNumSim.Name = "tbxFolgeNumSim";
            this.tbxFolgeNumSim.Size = new System.Drawing.Size(21, 20);
            this.tbxFolgeNumSim.TabIndex = 274;
            this.tbxFolgeNumSim.Visible = false;
            // 
            // lblStartzahl
            // 
            this.lblStartzahl.AutoSize = true;
            this.lblStartzahl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartzahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStartzahl.Location = new System.Drawing.Point(87, 16);
            this.lblStartzahl.Name = "lblStartzahl";
            this.lblStartzahl.Size = new System.Drawing.Size(50, 13);
            this.lblStartzahl.TabIndex = 0;
            this.lblStartzahl.Text = "Startzahl";
            // 
            // tbxSchrittweite
            // 
            this.tbxSchrittweite.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.tbxSchrittweite.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxSchrittweite.Location = new System.Drawing.Point(162, 36);
            this.tbxSchrittweite.Name = "tbxSchrittweite";
            this.tbxSchrittweite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbxSchrittweite.Size = new System.Drawing.Size(72, 13);
            this.tbxSchrittweite.TabIndex = 1;
            this.tbxSchrittweite.Text = "1";
            this.tbxSchrittweite.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxSchrittweite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxSchrittweite_KeyDown);
            this.tbxSchrittweite.Leave += new System.EventHandler(this.tbxSchrittweite_Leave);
            // 
            // cbxProjektEditieren
            // 
            this.cbxProjektEditieren.AutoSize = true;
            this.cbxProjektEditieren.Enabled = false;
            this.cbxProjektEditieren.Location = new System.Drawing.Point(11, 15);
            this.cbxProjektEditieren.Name = "cbxProjektEditieren";
            this.cbxProjektEditieren.Size = new System.Drawing.Size(67, 17);
            this.cbxProjektEditieren.TabIndex = 257;
            this.cbxProjektEditieren.Text = "Editieren";
            this.cbxProjektEditieren.UseVisualStyleBackColor = true;
            this.cbxProjektEditieren.CheckedChanged += new System.EventHandler(this.cbxProjektEditieren_CheckedChanged);
            // 
            // tbxStartzahl
            // 
            this.tbxStartzahl.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.tbxStartzahl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxStartzahl.Location = new System.Drawing.Point(162, 16);
            this.tbxStartzahl.Name = "tbxStartzahl";
            this.tbxStartzahl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbxStartzahl.Size = new System.Drawing.Size(72, 13);
            this.tbxStartzahl.TabIndex = 0;
            this.tbxStartzahl.Text = "0";
            this.tbxStartzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxStartzahl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxStartzahl_KeyDown);
            this.tbxStartzahl.Leave += new System.EventHandler(this.tbxStartzahl_Leave);
            // 
            // lblSchrittweite
            // 
            this.lblSchrittweite.AutoSize = true;
            this.lblSchrittweite.Location = new System.Drawing.Point(87, 36);
            this.lblSchrittweite.Name = "lblSchrittweite";
            this.lblSchrittweite.Size = new System.Drawing.Size(62, 13);
            this.lblSchrittweite.TabIndex = 249;
            this.lblSchrittweite.Text = "Schrittweite";
            // 
            // lblZaehlerstand
            // 
            this.lblZaehlerstand.AutoSize = true;
            this.lblZaehlerstand.Location = new System.Drawing.Point(87, 56);
            this.lblZaehlerstand.Name = "lblZaehlerstand";
            this.lblZaehlerstand.Size = new System.Drawing.Size(63, 13);
            this.lblZaehlerstand.TabIndex = 2;
            this.lblZaehlerstand.Text = "Zählerstand";
            // 
            // tbxZaehlerstand
            // 
            this.tbxZaehlerstand.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.tbxZaehlerstand.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxZaehlerstand.Location = new System.Drawing.Point(162, 56);
            this.tbxZaehlerstand.Name = "tbxZaehlerstand";
            this.tbxZaehlerstand.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbxZaehlerstand.Size = new System.Drawing.Size(72, 13);
            this.tbxZaehlerstand.TabIndex = 2;
            this.tbxZaehlerstand.Text = "0";
            this.tbxZaehlerstand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gbxFortfuehren
            // 
            this.gbxFortfuehren.Controls.Add(this.tbxLetztGraviert);
            this.gbxFortfuehren.Controls.Add(this.lblLetztGgraviert);
            this.gbxFortfuehren.Controls.Add(this.lblZahlSondergravur);
            this.gbxFortfuehren.Controls.Add(this.rbtnErsatz);
            this.gbxFortfuehren.Controls.Add(this.tbxtSonderzahl);
            this.gbxFortfuehren.Controls.Add(this.tbxFolgezahl);
            this.gbxFortfuehren.Controls.Add(this.rbtnFortfuehren);
            this.gbxFortfuehren.Controls.Add(this.lblFolgezahl);
            this.gbxFortfuehren.Location = new System.Drawing.Point(3, 114);
            this.gbxFortfuehren.Name = "gbxFortfuehren";
            this.gbxFortfuehren.Size = new System.Drawing.Size(242, 80);
            this.gbxFortfuehren.TabIndex = 271;
            this.gbxFortfuehren.TabStop = false;
            // 
            // tbxLetztGraviert
            // 
            this.tbxLetztGraviert.BackColor = System.Drawing.SystemColors.Control;
            this.tbxLetztGraviert.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxLetztGraviert.Enabled = false;
            this.tbxLetztGraviert.Location = new System.Drawing.Point(162, 35);
            this.tbxLetztGraviert.Name = "tbxLetztGraviert";
            this.tbxLetztGraviert.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbxLetztGraviert.Size = new System.Drawing.Size(72, 13);
            this.tbxLetztGraviert.TabIndex = 1;
            this.tbxLetztGraviert.Text = "0";
            this.tbxLetztGraviert.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxLetztGraviert.Visible = false;
            // 
            // lblLetztGgraviert
            // 
            this.lblLetztGgraviert.AutoSize = true;
            this.lblLetztGgraviert.Enabled = false;
            this.lblLetztGgraviert.Location = new System.Drawing.Point(77, 36);
            this.lblLetztGgraviert.Name = "lblLetztGgraviert";
            this.lblLetztGgraviert.Size = new System.Drawing.Size(77, 13);
            this.lblLetztGgraviert.TabIndex = 264;
            this.lblLetztGgraviert.Text = "Zuletzt graviert";
            this.lblLetztGgraviert.Visible = false;
            // 
            // lblZahlSondergravur
            // 
            this.lblZahlSondergravur.AutoSize = true;
            this.lblZahlSondergravur.Location = new System.Drawing.Point(92, 56);
            this.lblZahlSondergravur.Name = "lblZahlSondergravur";
            this.lblZahlSondergravur.Size = new System.Drawing.Size(60, 13);
            this.lblZahlSondergravur.TabIndex = 261;
            this.lblZahlSondergravur.Text = "Sonderzahl";
            // 
            // rbtnErsatz
            // 
            this.rbtnErsatz.AutoSize = true;
            this.rbtnErsatz.Location = new System.Drawing.Point(6, 54);
            this.rbtnErsatz.Name = "rbtnErsatz";
            this.rbtnErsatz.Size = new System.Drawing.Size(54, 17);
            this.rbtnErsatz.TabIndex = 259;
            this.rbtnErsatz.TabStop = true;
            this.rbtnErsatz.Text = "Ersatz";
            this.rbtnErsatz.UseVisualStyleBackColor = true;
            this.rbtnErsatz.CheckedChanged += new System.EventHandler(this.rbtnErsatz_CheckedChanged);
            // 
            // tbxtSonderzahl
            // 
            this.tbxtSonderzahl.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.tbxtSonderzahl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxtSonderzahl.Location = new System.Drawing.Point(162, 56);
            this.tbxtSonderzahl.Name = "tbxtSonderzahl";
            this.tbxtSonderzahl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbxtSonderzahl.Size = new System.Drawing.Size(72, 13);
            this.tbxtSonderzahl.TabIndex = 2;
            this.tbxtSonderzahl.Text = "0";
            this.tbxtSonderzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxtSonderzahl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Sonderzahl_KeyDown);
            this.tbxtSonderzahl.Leave += new System.EventHandler(this.tbxSonderzahl_Leave);
            // 
            // tbxFolgezahl
            // 
            this.tbxFolgezahl.BackColor = System.Drawing.SystemColors.Control;
            this.tbxFolgezahl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxFolgezahl.Location = new System.Drawing.Point(162, 16);
            this.tbxFolgezahl.Name = "tbxFolgezahl";
            this.tbxFolgezahl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbxFolgezahl.Size = new System.Drawing.Size(72, 13);
            this.tbxFolgezahl.TabIndex = 0;
            this.tbxFolgezahl.Text = "0";
            this.tbxFolgezahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rbtnFortfuehren
            // 
            this.rbtnFortfuehren.AutoSize = true;
            this.rbtnFortfuehren.Checked = true;
            this.rbtnFortfuehren.Location = new System.Drawing.Point(6, 14);
            this.rbtnFortfuehren.Name = "rbtnFortfuehren";
            this.rbtnFortfuehren.Size = new System.Drawing.Size(73, 17);
            this.rbtnFortfuehren.TabIndex = 258;
            this.rbtnFortfuehren.TabStop = true;
            this.rbtnFortfuehren.Text = "Fortführen";
            this.rbtnFortfuehren.UseVisualStyleBackColor = true;
            this.rbtnFortfuehren.CheckedChanged += new System.EventHandler(this.rbtnFortfuehren_CheckedChanged);
            // 
            // lblFolgezahl
            // 
            this.lblFolgezahl.AutoSize = true;
            this.lblFolgezahl.Location = new System.Drawing.Point(103, 16);
            this.lblFolgezahl.Name = "lblFolgezahl";
            this.lblFolgezahl.Size = new System.Drawing.Size(52, 13);
            this.lblFolgezahl.TabIndex = 255;
            this.lblFolgezahl.Text = "Folgezahl";
            // 
            // btnHelpZahlenfolge
            // 
            this.btnHelpZahlenfolge.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelpZahlenfolge.Location = new System.Drawing.Point(223, 13);
            this.btnHelpZahlenfolge.Name = "btnHelpZahlenfolge";
            this.btnHelpZahlenfolge.Size = new System.Drawing.Size(20, 20);
            this.btnHelpZahlenfolge.TabIndex = 269;
            this.btnHelpZahlenfolge.Text = "?";
            this.btnHelpZahlenfolge.UseVisualStyleBackColor = true;
            // 
            // cbxZahlenfolgeAktiv
            // 
            this.cbxZahlenfolgeAktiv.AutoSize = true;
            this.cbxZahlenfolgeAktiv.Location = new System.Drawing.Point(14, 16);
            this.cbxZahlenfolgeAktiv.Name = "cbxZahlenfolgeAktiv";
            this.cbxZahlenfolgeAktiv.Size = new System.Drawing.Size(50, 17);
            this.cbxZahlenfolgeAktiv.TabIndex = 0;
            this.cbxZahlenfolgeAktiv.Text = "Aktiv";
            this.cbxZahlenfolgeAktiv.UseVisualStyleBackColor = true;
            this.cbxZahlenfolgeAktiv.MouseLeave += new System.EventHandler(this.cbxMitNummerierung_MouseLeave);
            this.cbxZahlenfolgeAktiv.CheckedChanged += new System.EventHandler(this.cbxZahlenfolgeAktiv_CheckedChanged);
            // 
            // gbxEinstellungen
            // 
            this.gbxEinstellungen.Controls.Add(this.label3);
            this.gbxEinstellungen.Controls.Add(this.txtWinkel);
            this.gbxEinstellungen.Controls.Add(this.label2);
            this.gbxEinstellungen.Controls.Add(this.txtPosition);
            this.gbxEinstellungen.Controls.Add(this.labCADObjekteditor4);
            this.gbxEinstellungen.Controls.Add(this.labCADObjekteditUnit4);
            this.gbxEinstellungen.Controls.Add(this.label1);
            this.gbxEinstellungen.Controls.Add(this.picHilfe);
            this.gbxEinstellungen.Controls.Add(this.rtbMaxEz);
            this.gbxEinstellungen.Controls.Add(this.txtLaufweite);
            this.gbxEinstellungen.Controls.Add(this.txtTextneigung);
            this.gbxEinstellungen.Controls.Add(this.lblLaufweite);
            this.gbxEinstellungen.Controls.Add(this.lblTextneigung);
            this.gbxEinstellungen.Controls.Add(this.lblUnit);
            this.gbxEinstellungen.Controls.Add(this.cmbSchrifthoehe);
            this.gbxEinstellungen.Controls.Add(this.cmbSchriftart);
            this.gbxEinstellungen.Controls.Add(this.pictureBox1);
            this.gbxEinstellungen.Location = new System.Drawing.Point(3, 77);
            this.gbxEinstellungen.Name = "gbxEinstellungen";
            this.gbxEinstellungen.Size = new System.Drawing.Size(250, 262);
            this.gbxEinstellungen.TabIndex = 243;
            this.gbxEinstellungen.TabStop = false;
            this.gbxEinstellungen.Text = "Zeichnungsdaten";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(197, 195);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "[°]";
            // 
            // txtWinkel
            // 
            this.txtWinkel.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.txtWinkel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWinkel.Location = new System.Drawing.Point(134, 195);
            this.txtWinkel.Name = "txtWinkel";
            this.txtWinkel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtWinkel.Size = new System.Drawing.Size(62, 13);
            this.txtWinkel.TabIndex = 2;
            this.txtWinkel.Text = "0";
            this.txtWinkel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWinkel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWinkel_KeyDown);
            this.txtWinkel.Leave += new System.EventHandler(this.txtWinkel_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(3, 195);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 247;
            this.label2.Text = "Winkel";
            // 
            // txtPosition
            // 
            this.txtPosition.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.txtPosition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPosition.Location = new System.Drawing.Point(106, 174);
            this.txtPosition.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.Size = new System.Drawing.Size(90, 13);
            this.txtPosition.TabIndex = 1;
            this.txtPosition.Text = "X,Y";
            this.txtPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPosition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPosition_KeyDown);
            this.txtPosition.Leave += new System.EventHandler(this.txtPosition_Leave);
            // 
            // labCADObjekteditor4
            // 
            this.labCADObjekteditor4.AutoSize = true;
            this.labCADObjekteditor4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labCADObjekteditor4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labCADObjekteditor4.Location = new System.Drawing.Point(4, 174);
            this.labCADObjekteditor4.Name = "labCADObjekteditor4";
            this.labCADObjekteditor4.Size = new System.Drawing.Size(44, 13);
            this.labCADObjekteditor4.TabIndex = 244;
            this.labCADObjekteditor4.Text = "Position";
            // 
            // labCADObjekteditUnit4
            // 
            this.labCADObjekteditUnit4.AutoSize = true;
            this.labCADObjekteditUnit4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labCADObjekteditUnit4.Location = new System.Drawing.Point(197, 174);
            this.labCADObjekteditUnit4.Name = "labCADObjekteditUnit4";
            this.labCADObjekteditUnit4.Size = new System.Drawing.Size(51, 13);
            this.labCADObjekteditUnit4.TabIndex = 246;
            this.labCADObjekteditUnit4.Text = "[mm, mm]";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(197, 241);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "[°]";
            // 
            // picHilfe
            // 
            this.picHilfe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.picHilfe.ErrorImage = null;
            this.picHilfe.Image = ((System.Drawing.Image)(resources.GetObject("picHilfe.Image")));
            this.picHilfe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picHilfe.InitialImage = null;
            this.picHilfe.Location = new System.Drawing.Point(48, 16);
            this.picHilfe.Name = "picHilfe";
            this.picHilfe.Size = new System.Drawing.Size(149, 100);
            this.picHilfe.TabIndex = 241;
            this.picHilfe.TabStop = false;
            // 
            // rtbMaxEz
            // 
            this.rtbMaxEz.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.rtbMaxEz.Location = new System.Drawing.Point(3, 147);
            this.rtbMaxEz.Multiline = false;
            this.rtbMaxEz.Name = "rtbMaxEz";
            this.rtbMaxEz.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Horizontal;
            this.rtbMaxEz.Size = new System.Drawing.Size(245, 22);
            this.rtbMaxEz.TabIndex = 0;
            this.rtbMaxEz.Text = "TEXT";
            this.rtbMaxEz.TextChanged += new System.EventHandler(this.rtbMaxEz_TextChanged);
            // 
            // txtLaufweite
            // 
            this.txtLaufweite.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.txtLaufweite.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLaufweite.Location = new System.Drawing.Point(134, 218);
            this.txtLaufweite.Name = "txtLaufweite";
            this.txtLaufweite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLaufweite.Size = new System.Drawing.Size(62, 13);
            this.txtLaufweite.TabIndex = 3;
            this.txtLaufweite.Text = "20";
            this.txtLaufweite.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLaufweite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLaufweite_KeyDown);
            this.txtLaufweite.Leave += new System.EventHandler(this.txtLaufweite_Leave);
            // 
            // txtTextneigung
            // 
            this.txtTextneigung.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.txtTextneigung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTextneigung.Location = new System.Drawing.Point(134, 241);
            this.txtTextneigung.Name = "txtTextneigung";
            this.txtTextneigung.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTextneigung.Size = new System.Drawing.Size(62, 13);
            this.txtTextneigung.TabIndex = 4;
            this.txtTextneigung.Text = "0";
            this.txtTextneigung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTextneigung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTextneigung_KeyDown);
            this.txtTextneigung.Leave += new System.EventHandler(this.txtTextneigung_Leave);
            // 
            // lblLaufweite
            // 
            this.lblLaufweite.AutoSize = true;
            this.lblLaufweite.Location = new System.Drawing.Point(3, 218);
            this.lblLaufweite.Name = "lblLaufweite";
            this.lblLaufweite.Size = new System.Drawing.Size(92, 13);
            this.lblLaufweite.TabIndex = 4;
            this.lblLaufweite.Text = "Laufweite (1 - 63):";
            // 
            // lblTextneigung
            // 
            this.lblTextneigung.AutoSize = true;
            this.lblTextneigung.Location = new System.Drawing.Point(3, 241);
            this.lblTextneigung.Name = "lblTextneigung";
            this.lblTextneigung.Size = new System.Drawing.Size(114, 13);
            this.lblTextneigung.TabIndex = 3;
            this.lblTextneigung.Text = "Textneigung (-45 - 45):";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(208, 123);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(35, 13);
            this.lblUnit.TabIndex = 2;
            this.lblUnit.Text = "Punkt";
            // 
            // cmbSchrifthoehe
            // 
            this.cmbSchrifthoehe.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.cmbSchrifthoehe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSchrifthoehe.FormattingEnabled = true;
            this.cmbSchrifthoehe.Location = new System.Drawing.Point(144, 120);
            this.cmbSchrifthoehe.Name = "cmbSchrifthoehe";
            this.cmbSchrifthoehe.Size = new System.Drawing.Size(62, 21);
            this.cmbSchrifthoehe.TabIndex = 1;
            this.cmbSchrifthoehe.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // cmbSchriftart
            // 
            this.cmbSchriftart.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.cmbSchriftart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSchriftart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSchriftart.FormattingEnabled = true;
            this.cmbSchriftart.Location = new System.Drawing.Point(3, 120);
            this.cmbSchriftart.Name = "cmbSchriftart";
            this.cmbSchriftart.Size = new System.Drawing.Size(137, 21);
            this.cmbSchriftart.TabIndex = 0;
            this.cmbSchriftart.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(215, 222, 248);
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(3, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(245, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 243;
            this.pictureBox1.TabStop = false;
            // 
            // gboZuordnung
            // 
            this.gboZuordnung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.gboZuordnung.Controls.Add(this.label45);
            this.gboZuordnung.Controls.Add(this.cboGruppenauswahl);
            this.gboZuordnung.Controls.Add(this.txtZeichnungsteilName);
            this.gboZuordnung.Controls.Add(this.label46);
            this.gboZuordnung.Location = new System.Drawing.Point(2, 2);
            this.gboZuordnung.Name = "gboZuordnung";
            this.gboZuordnung.Size = new System.Drawing.Size(250, 75);
            this.gboZuordnung.TabIndex = 242;
            this.gboZuordnung.TabStop = false;
            this.gboZuordnung.Text = "Zuordnung";
            this.gboZuordnung.Visible = false;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label45.Location = new System.Drawing.Point(3, 33);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(45, 13);
            this.label45.TabIndex = 6;
            this.label45.Text = "Gruppe:";
            // 
            // cboGruppenauswahl
            // 
            this.cboGruppenauswahl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.cboGruppenauswahl.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.cboGruppenauswahl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboGruppenauswahl.FormattingEnabled = true;
            this.cboGruppenauswahl.ItemHeight = 13;
            this.cboGruppenauswahl.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cboGruppenauswahl.Location = new System.Drawing.Point(48, 29);
            this.cboGruppenauswahl.Name = "cboGruppenauswahl";
            this.cboGruppenauswahl.Size = new System.Drawing.Size(198, 21);
            this.cboGruppenauswahl.TabIndex = 1;
            // 
            // txtZeichnungsteilName
            // 
            this.txtZeichnungsteilName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtZeichnungsteilName.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.txtZeichnungsteilName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtZeichnungsteilName.Location = new System.Drawing.Point(49, 14);
            this.txtZeichnungsteilName.Name = "txtZeichnungsteilName";
            this.txtZeichnungsteilName.Size = new System.Drawing.Size(197, 13);
            this.txtZeichnungsteilName.TabIndex = 0;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label46.Location = new System.Drawing.Point(3, 14);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(38, 13);
            this.label46.TabIndex = 4;
            this.label46.Text = "Name:";
            // 
            // frmGravurtext_max_ez
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(258, 564);
            this.Controls.Add(this.Splitter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(600, 150);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGravurtext_max_ez";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Dialogfeld: Neu Zeichnen";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmGravurtext_max_ez_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGravurtext_max_ez_FormClosing);
            this.Splitter.Panel1.ResumeLayout(false);
            this.Splitter.ResumeLayout(false);
            this.gbxZaehler.ResumeLayout(false);
            this.gbxZaehler.PerformLayout();
            this.gbxProjekt.ResumeLayout(false);
            this.gbxProjekt.PerformLayout();
            this.gbxFortfuehren.ResumeLayout(false);
            this.gbxFortfuehren.PerformLayout();
            this.gbxEinstellungen.ResumeLayout(false);
            this.gbxEinstellungen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHilfe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gboZuordnung.ResumeLayout(false);
            this.gboZuordnung.PerformLayout();
            this.ResumeLayout(false);
		}
		#endregion Vom Windows Form Designer generierter Code

        #region Wieder von mir hinzugefügter Code

        /// <summary>
        /// Assigned in InitializeComponent; Dispose checks it for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Every numeric text field in this dialog is read through this helper's StringToInt32 and
        /// StringToDouble.
        /// </summary>
        private StringUtils myStrUtls = new StringUtils();

        /// <summary>
        /// The master reference is used for the OpenGL panel refresh, for CADObjektSave(0) and for
        /// the abort on closing.
        /// </summary>
        public frmGravurtext_max_ez(frmMaster meinMaster)
        {
            // myMaster is set before InitializeComponent, because handlers that run during setup
            // may already use it.
            myMaster = meinMaster;
            InitializeComponent();
        }
        //#################################################################################
        private void frmGravurtext_max_ez_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            // These states are set before Load_Gravurtext_maxez, which sets the sequence checkbox
            // and the radio buttons again and may switch the sequence on for an edited text.
            rbtnFortfuehren.Checked = true;
            rbtnErsatz.Checked = false;
            cbxZahlenfolgeAktiv.Checked = false;
            cbxProjektEditieren.Checked = false;
            tbxFolgezahl.ReadOnly = true; // Die Zahl darf man nur in Ausnahmefall direkt ändern!
            tbxFolgezahl.Enabled = false;
            tbxtSonderzahl.Visible = false;
            tbxZaehlerstand.ReadOnly = true; // nur ganz am Anfang editierbar
            tbxZaehlerstand.Enabled = false;
            tbxZaehlerstand.BackColor = System.Drawing.Color.LightGray;
            // If loading checks the sequence box, its handler first adds 160 pixels; with the
            // sequence feature on, the reduction below then takes 160 away again, so the form
            // keeps its full height with both groups visible.
            Load_Gravurtext_maxez();
            // The height of the hidden groups is subtracted once at load time. IncreaseFormHigh
            // and DecreaseFormHigh in cbxZahlenfolgeAktiv_CheckedChanged must stay symmetric, or
            // the form drifts in height on each toggle.
            if (DAT.A.DevFlagGravurtextMitZahlenfolge == true) DecreaseFormHigh(gbxProjekt.Height + gbxFortfuehren.Height);
            else
            {
                // Without the sequence feature the whole 200-pixel counter group is cut off and
                // disabled. With it, only the two 80-pixel subgroups (160 pixels in all) are taken
                // off, so the top row with the Aktiv checkbox stays reachable.
                DecreaseFormHigh(gbxZaehler.Height);
                gbxZaehler.Enabled = false;
            }
        }

        /// <summary>
        /// This fills the font and size lists and then either takes the values of the marked text
        /// (edit mode 1) or sets defaults for a new text.
        /// </summary>
        public void Load_Gravurtext_maxez()
        {
            // Captions are set first so that both branches below start from translated labels.
            SetzeTexte();
            // The list is rebuilt only when FontHandling has old fonts. Item i is the name of
            // OldFont[i], which is what lets the SelectedIndex assignments below use font numbers
            // directly.
            if (FontHandling.OldFontCount > 0)
            {
                cmbSchriftart.Items.Clear();
                for (int i = 0; i < FontHandling.OldFontCount; i++)
                {
                    cmbSchriftart.Items.Add(FontHandling.OldFont[i].Name);
                }
            }
            // The size combo is refilled on every load, before the edit branch selects the size of
            // the marked object.
            FontHandling.InitFontSizeCombo(cmbSchrifthoehe);
            FontHandling.InitFontSizeLabel(lblUnit, lblUnit);
            // Both modes start with the sequence off and Fortführen selected; edit mode may switch
            // the sequence on again below.
            cbxZahlenfolgeAktiv.Checked = false;
            rbtnFortfuehren.Checked = true;
            rbtnErsatz.Checked = false;
            if (DAT.A.TextEditMode == 1) //Textdaten an Kontur beim CMod Textmodus  in die Eingabeelemente kopieren
            {
                // Slot 0 of the current file is the working object that GravurMAXez_Berechnen
                // writes into and CADObjektSave(0) stores, so the marked object is copied there
                // first. Editing then starts from its data rather than from an empty entry.
                DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];
                // FontAngle is stored in radians but shown in degrees with two decimals, so 0.7854
                // rad appears as "45.00". InvariantCulture keeps the decimal point independent of
                // the user's locale.
                txtTextneigung.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.FontAngle * 180.0 / Math.PI);
                // Spacing and all counter values are shown as whole numbers with {0:F0}, so 20
                // appears as "20" and not "20.00".
                txtLaufweite.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.HSpacing);
                // Assigning the text raises rtbMaxEz_TextChanged, which refreshes the view only if
                // a part is loaded or P1Ready is already set.
                rtbMaxEz.Text = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text;
                tbxStartzahl.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Startzahl);
                tbxSchrittweite.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Schrittweite);
                tbxZaehlerstand.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand);
                // The last engraved number starts equal to the stored counter.
                tbxLetztGraviert.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand);
                // The next number is the last counter value plus the step, so counter 7 with step
                // 2 gives 9. The hidden simulation fields below get the same pair of values.
                tbxFolgezahl.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand + DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Schrittweite);
                tbxLetzteNumSim.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand);
                tbxFolgeNumSim.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand + DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Schrittweite);
                // The sequence counts as active only if the text contains a counter placeholder
                // and the stored flag is set.
                if (OPGL_Draw.CheckNumInGravur(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text) && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.ZahlenfolgeAktiv == true)
                    cbxZahlenfolgeAktiv.Checked = true;
                else
                    cbxZahlenfolgeAktiv.Checked = false;
                // Visibility is set here directly. The height change comes only from
                // cbxZahlenfolgeAktiv_CheckedChanged, which runs when the checked state actually
                // flips above.
                if (cbxZahlenfolgeAktiv.Checked == true)
                {
                    gbxProjekt.Visible = true;
                    gbxFortfuehren.Visible = true;
                }
                else
                {
                    gbxProjekt.Visible = false;
                    gbxFortfuehren.Visible = false;
                }
                // A counter equal to Startzahl minus Schrittweite means no number has been
                // engraved yet, and in that case the counter is hidden. For example, start 0 with
                // step 1 gives -1.
                if (myStrUtls.StringToInt32(tbxZaehlerstand.Text) == myStrUtls.StringToInt32(tbxStartzahl.Text) - myStrUtls.StringToInt32(tbxSchrittweite.Text))
                    tbxZaehlerstand.Visible = false;
                else
                    tbxZaehlerstand.Visible = true;
                // A failure while selecting the font size is only reported, and loading the rest
                // of the dialog continues.
                try
                {
                    FontHandling.SetFontSizeComboIndex(cmbSchrifthoehe, DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]]);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                // In edit mode the replacement choice and the Editieren checkbox become usable,
                // while Startzahl, Schrittweite and the counter start locked until Editieren is
                // checked.
                gbxFortfuehren.Enabled = true;
                cbxProjektEditieren.Enabled = true;
                ProjektEditierbar(false);
                // FontNo is used directly as the combo index, so the order of the combo items must
                // match the font numbering in FontHandling.OldFont.
                cmbSchriftart.SelectedIndex = (int)DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.FontNo;
                // The text box gets the focus, so typing starts on the engraving text.
                rtbMaxEz.Focus();
            }
            else //alle auf 0 setzen
            {
                cmbSchrifthoehe.SelectedIndex = 2; //12Punkt
                cmbSchriftart.SelectedIndex = (int)FontHandling.OldKosyFontNo; //MS Sheel Dlg.
                // New texts start with start 0 and step 1, and the designer values are repeated
                // here so that a reused dialog starts clean.
                tbxStartzahl.Text = "0";
                tbxSchrittweite.Text = "1";
                // -1 is Startzahl 0 minus Schrittweite 1, so a new text starts in the "nothing
                // engraved yet" state that the check above tests for.
                tbxZaehlerstand.Text = "-1";
                // The next number 0 is counter -1 plus step 1.
                tbxFolgezahl.Text = "0";
                tbxtSonderzahl.Text = "0";
                // The last engraved number mirrors the counter value of -1.
                tbxLetztGraviert.Text = "-1";
                // The counter is hidden because -1 is the "nothing engraved yet" state.
                tbxZaehlerstand.Visible = false;
                // A new text cannot unlock the project fields, and
                // cbxZahlenfolgeAktiv_CheckedChanged re-enables this checkbox only in text edit
                // mode 1.
                cbxProjektEditieren.Enabled = false;
            }
        }

        private void btnAbbrechen_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            this.Visible = false;
        }

        /// <summary>
        /// Font selection handler. The same three-way gate appears in the size, position, angle,
        /// spacing and slant handlers.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // The preview is recalculated only when there is something to show: a text being
            // edited, a loaded part, or a set position.
            if (DAT.A.TextEditMode == 1 || frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready == true)
            {
                // AnsichtAktualisieren calls GravurMAXez_Berechnen again, so each gated event runs
                // the calculation twice, and a missing position shows its message box on each run.
                GravurMAXez_Berechnen();
                AnsichtAktualisieren();
            }
        }

        /// <summary>
        /// A new KOSYTEXT is filled from the controls and written to slot 0 as a whole. Any member
        /// not assigned below takes whatever a freshly built KOSYTEXT holds, and that replaces the
        /// earlier value in slot 0. Position and angle then go into slot 0's Rechteck, but only if
        /// a position is present.
        /// </summary>
        public void GravurMAXez_Berechnen()
        {

            // Lines splits the box content into lines; only the first entry is used as the text.
            string[] test = rtbMaxEz.Lines;
            STRUDAT.Strukturen.KOSYTEXT GravurTextTmp;
            GravurTextTmp = new STRUDAT.Strukturen.KOSYTEXT();
            // With empty text nothing is written, and slot 0 keeps its previous text data.
            if (rtbMaxEz.TextLength > 0)
            {
                string zeile = test[0];
                if (zeile.Length > 0)
                {
                    // Non-numeric text or values outside -32768..32767 keep the previous spacing
                    // of slot 0. The label states the range 1 - 63.
                    short hSpacing;
                    GravurTextTmp.HSpacing = short.TryParse(txtLaufweite.Text, out hSpacing) ? hSpacing : DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText.HSpacing;
                    //Text
                    GravurTextTmp.Text = zeile;
                    //Textart
                    GravurTextTmp.FontNo = (short)cmbSchriftart.SelectedIndex;
                    //Unit    
                    if (DAT.A.FontUnit == 0)
                        GravurTextTmp.FontHeight = myStrUtls.StringToDouble(cmbSchrifthoehe.Text) * 25.4 / 72;
                    else
                        GravurTextTmp.FontHeight = myStrUtls.StringToDouble(cmbSchrifthoehe.Text);
                    //Textneigung
                    GravurTextTmp.FontAngle = myStrUtls.StringToDouble(txtTextneigung.Text) / 180.0 * Math.PI;
                    //Textschriftart
                    GravurTextTmp.FontName = cmbSchriftart.Text;
                    //MitZaehler
                    GravurTextTmp.GravurtextMitZaehler = OPGL_Draw.CheckNumInGravur(GravurTextTmp.Text);
                    // All sequence values are copied from their text fields, including the hidden
                    // simulation fields, so slot 0 carries the complete sequence state for drawing
                    // and saving.
                    GravurTextTmp.Startzahl = myStrUtls.StringToInt32(tbxStartzahl.Text);
                    GravurTextTmp.Schrittweite = myStrUtls.StringToInt32(tbxSchrittweite.Text);
                    GravurTextTmp.Zaehlerstand = myStrUtls.StringToInt32(tbxZaehlerstand.Text);
                    GravurTextTmp.LetztGraviert = myStrUtls.StringToInt32(tbxLetztGraviert.Text);
                    GravurTextTmp.Folgezahl = myStrUtls.StringToInt32(tbxFolgezahl.Text);
                    GravurTextTmp.LetzteNumSim = myStrUtls.StringToInt32(tbxLetzteNumSim.Text);
                    GravurTextTmp.FolgeNumSim = myStrUtls.StringToInt32(tbxFolgeNumSim.Text);
                    // Sondergravur is true while Ersatz is selected, and Sonderzahl holds the
                    // one-off number.
                    GravurTextTmp.Sondergravur = rbtnErsatz.Checked;
                    GravurTextTmp.Sonderzahl = myStrUtls.StringToInt32(tbxtSonderzahl.Text);
                    GravurTextTmp.ZahlenfolgeAktiv = cbxZahlenfolgeAktiv.Checked;
                    // This assignment happens before the position is checked, so slot 0 already
                    // holds the new text data even when the position is missing.
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText = GravurTextTmp;
                    // The placeholder "X,Y" and an empty field both count as no position.
                    if (txtPosition.Text != "X,Y" && txtPosition.Text != "")
                    {

                        // A single value without a comma sets only X, and Y keeps its previous
                        // value.
                        string[] test1 = myStrUtls.SplitString(txtPosition.Text, new char[] { ',' });
                        if (test1.Length <= 1)
                        {
                            // The typed coordinates are relative to the drawing reference point.
                            // The stored point is absolute, for example 10 + ZeichBezugX.
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.X = myStrUtls.StringToDouble(test1[0]) + frmMaster.ZeichBezugX;
                        }
                        else
                        {
                            // Parts after the second are ignored, so "10,20,30" gives X 10 and Y
                            // 20, each offset by the reference point.
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.X = myStrUtls.StringToDouble(test1[0]) + frmMaster.ZeichBezugX;
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.Y = myStrUtls.StringToDouble(test1[1]) + frmMaster.ZeichBezugY;
                        }

                        // Once a position exists, the later event handlers in this dialog accept
                        // changes and update the preview.
                        frmMaster.CADValTemp.P1Ready = true;

                        // Text is placed in the XY plane, so Z is reset to 0 on every calculation.
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.Z = 0.0;
                        // The angle is kept twice: in degrees as typed, and in radians in Winkel1.
                        // For example, 90 gives 1.5708.
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel = myStrUtls.StringToDouble(txtWinkel.Text);
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel1 = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel / 180.0 * Math.PI;
                    }
                    else
                    {
                        // Without a valid position the method returns before the refresh, so the
                        // preview is not redrawn.
                        MessageBox.Show(TexteNccad.GetText("WH232"));
                        // The focus returns to the position field so the user can enter it right
                        // away.
                        txtPosition.Focus();
                        return;
                    }
                }
                // Only redraw when a font is selected. An index of -1 means the combo is empty or
                // has nothing chosen.
                if (GravurTextTmp.FontNo >= 0) ((Control)myMaster.OpenGLPanel).Refresh();
            }
        }

        /// <summary>
        /// Size selection handler, with the same gate as font selection.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (DAT.A.TextEditMode == 1 || frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready == true)
            {
                GravurMAXez_Berechnen();
                AnsichtAktualisieren();
            }
        }

        /// <summary>
        /// The position field passes true to IgnoriereAusserZahl, while the angle, spacing and
        /// slant fields pass false.
        /// </summary>
        private void txtPosition_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            KeyboardUtils.IgnoriereAusserZahl(eventArgs, true);
            if (eventArgs.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Return applies the value immediately, just as leaving the field does.
                txtPosition_Leave(eventSender, eventArgs);
            }
        }

        /// <summary>
        /// Leaving the position field is where a typed position first reaches slot 0 when no part
        /// is loaded. In that case the gate passes only in text edit mode, or after P1Ready has
        /// been set.
        /// </summary>
        private void txtPosition_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (DAT.A.TextEditMode == 1 || frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready == true)
            {
                GravurMAXez_Berechnen();
                AnsichtAktualisieren();
            }
        }

        /// <summary>
        /// Angle changes are applied through the same recalculation as the position.
        /// </summary>
        private void txtWinkel_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (DAT.A.TextEditMode == 1 || frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready == true)
            {
                GravurMAXez_Berechnen();
                AnsichtAktualisieren();
            }
        }

        /// <summary>
        /// A non-numeric spacing keeps the previous spacing, as GravurMAXez_Berechnen shows.
        /// </summary>
        private void txtLaufweite_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (DAT.A.TextEditMode == 1 || frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready == true)
            {
                GravurMAXez_Berechnen();
                AnsichtAktualisieren();
            }
        }

        private void txtTextneigung_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (DAT.A.TextEditMode == 1 || frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready == true)
            {
                GravurMAXez_Berechnen();
                AnsichtAktualisieren();
            }
        }

        /// <summary>
        /// Return calls the Leave handler directly while the focus stays in the field, so leaving
        /// the field afterwards recalculates once more.
        /// </summary>
        private void txtWinkel_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            KeyboardUtils.IgnoriereAusserZahl(eventArgs, false);
            if (eventArgs.KeyCode == System.Windows.Forms.Keys.Return)
            {
                txtWinkel_Leave(eventSender, eventArgs);
            }
        }

        private void txtLaufweite_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            KeyboardUtils.IgnoriereAusserZahl(eventArgs, false);
            if (eventArgs.KeyCode == System.Windows.Forms.Keys.Return)
            {
                txtLaufweite_Leave(eventSender, eventArgs);
            }
        }

        private void txtTextneigung_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            KeyboardUtils.IgnoriereAusserZahl(eventArgs, false);

            if (eventArgs.KeyCode == System.Windows.Forms.Keys.Return)
            {
                txtTextneigung_Leave(eventSender, eventArgs);
            }


        }

        /// <summary>
        /// Captions are looked up by text number in TexteNccad. The two "[°]" unit labels share
        /// number 4330.
        /// </summary>
        public void SetzeTexte()
        {
            //Sprache
            gbxEinstellungen.Text = TexteNccad.GetText(1008);

            label3.Text = TexteNccad.GetText(4330);
            // " (W)" is appended after the translated angle caption.
            label2.Text = TexteNccad.GetText(4326) + " (W)";
            labCADObjekteditor4.Text = TexteNccad.GetText(3672);
            labCADObjekteditUnit4.Text = TexteNccad.GetText(8574);
            label1.Text = TexteNccad.GetText(4330);
            lblLaufweite.Text = TexteNccad.GetText(8576);
            lblTextneigung.Text = TexteNccad.GetText(8577);

            gboZuordnung.Text = TexteNccad.GetText(8301);
            label45.Text = TexteNccad.GetText(8302);
            label46.Text = TexteNccad.GetText(8303);
            // The window title comes from text key "WH93".
            this.Text = TexteNccad.GetText("WH93");
        }

        private void frmGravurtext_max_ez_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {            
            // The form is never closed or disposed here. Closing is turned into an abort in the
            // master form, which is then responsible for hiding the dialog.
            e.Cancel = true;           
            // The argument true is passed as given; the master form decides what the abort does.
            myMaster.CADCAMAbbrechen(true);
        }

        protected override void OnHelpButtonClicked(System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling stops the default help-cursor mode, and the help page opens instead.
            e.Cancel = true;
            // The help file path comes from DAT.A.Pfade.pHILFE, and the topic page is fixed for
            // this dialog.
            MiscUtils.ZeigeHilfe(this, DAT.A.Pfade.pHILFE, System.Windows.Forms.HelpNavigator.Topic, "DialogfeldZeichnen.html");
        }
        private void rtbMaxEz_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Unlike the other handlers, text edit mode alone does not trigger a preview update
            // here.
            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready == true)
            {
                // AnsichtAktualisieren recalculates slot 0 from the new text before saving and
                // redrawing.
                AnsichtAktualisieren();
            }
        }

        /// <summary>
        /// This recalculates slot 0 itself, so callers get fresh data even if they did not call
        /// GravurMAXez_Berechnen first.
        /// </summary>
        private void AnsichtAktualisieren()
        {
            // This recalculation may return early without a position; the save and redraw below
            // still follow when a font is selected.
            GravurMAXez_Berechnen();
            // With no font selected, neither a save nor a redraw takes place.
            if (cmbSchriftart.SelectedIndex >= 0)
            {
                // Slot 0 is saved only while a part is being placed or edited. In other cases the
                // preview is just redrawn.
                if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready == true) myMaster.CADObjektSave(0);
                ((Control)myMaster.OpenGLPanel).Refresh();
            }
        }

        /// <summary>
        /// The Aktiv checkbox's CheckedChanged handler does not recalculate, so the changed
        /// sequence flag reaches slot 0 when the mouse pointer leaves the checkbox.
        /// </summary>
        private void cbxMitNummerierung_MouseLeave(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready == true)
            {
                // Empty text is skipped, because GravurMAXez_Berechnen writes nothing in that
                // case.
                if (rtbMaxEz.Text.Length > 0) AnsichtAktualisieren();
            }
        }

        /// <summary>
        /// Only visibility, form height and the Editieren lock change here; slot 0 is updated later
        /// through the MouseLeave handler or another recalculation.
        /// </summary>
        private void cbxZahlenfolgeAktiv_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxZahlenfolgeAktiv.Checked == true)
            {
                gbxProjekt.Visible = true;
                gbxFortfuehren.Visible = true;
                // Must add exactly the height that the unchecked branch subtracts.
                IncreaseFormHigh(gbxProjekt.Height + gbxFortfuehren.Height);
                // Project values can be edited only for an existing text, meaning text edit mode
                // 1.
                if (DAT.A.TextEditMode == 1)
                    cbxProjektEditieren.Enabled = true;
            }
            else
            {
                gbxProjekt.Visible = false;
                gbxFortfuehren.Visible = false;
                // Unchecking Editieren raises its handler, which locks the project fields through
                // ProjektEditierbar(false).
                cbxProjektEditieren.Checked = false;
                cbxProjektEditieren.Enabled = false;
                // Unchecking also clears and disables editing, so project values cannot stay
                // unlocked while their group is hidden.
                DecreaseFormHigh(gbxProjekt.Height + gbxFortfuehren.Height);
            }
        }

        /// <summary>
        /// Return applies the start value in the same way as leaving the field.
        /// </summary>
        private void tbxStartzahl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SetzeControl_Startzahl();
        }

        private void tbxStartzahl_Leave(object sender, EventArgs e)
        {
            SetzeControl_Startzahl();
        }

        private void SetzeControl_Startzahl()
        {
            // Outside text edit mode the counter is always reset to one step before the start. In
            // edit mode it is reset only if it has fallen below the start, so an existing count is
            // kept. For example, start 10 with step 2 gives counter 8 and next number 10.
            if (DAT.A.TextEditMode != 1 || myStrUtls.StringToInt32(tbxZaehlerstand.Text) < myStrUtls.StringToInt32(tbxStartzahl.Text))
                tbxZaehlerstand.Text = (myStrUtls.StringToInt32(tbxStartzahl.Text) - myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();
            // The shown and the simulated last number are kept equal to the counter.
            tbxLetztGraviert.Text = tbxLetzteNumSim.Text = (myStrUtls.StringToInt32(tbxZaehlerstand.Text)).ToString();
            // The next number is counter plus step. For example, 8 + 2 = 10.
            tbxFolgezahl.Text = tbxFolgeNumSim.Text = (myStrUtls.StringToInt32(tbxZaehlerstand.Text) + myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();
            // After one entry the start value is locked again. It only becomes editable through
            // ProjektEditierbar(true).
            tbxStartzahl.BackColor = System.Drawing.Color.LightGray;
            // Because the field is now disabled, entering another start value requires Editieren
            // to be switched off and on again, which calls ProjektEditierbar(true).
            tbxStartzahl.ReadOnly = true;
            tbxStartzahl.Enabled = false;
            // The new counter values go into slot 0 and the view is redrawn.
            AnsichtAktualisieren();
        }

        private void tbxSchrittweite_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SetzeControl_Schrittweite();
        }

        private void tbxSchrittweite_Leave(object sender, EventArgs e)
        {
            SetzeControl_Schrittweite();
        }

        private void SetzeControl_Schrittweite()
        {
            // Same rule as in SetzeControl_Startzahl, so changing the start and changing the step
            // leave the counter fields in the same state.
            if (DAT.A.TextEditMode != 1 || myStrUtls.StringToInt32(tbxZaehlerstand.Text) < myStrUtls.StringToInt32(tbxStartzahl.Text))
                tbxZaehlerstand.Text = (myStrUtls.StringToInt32(tbxStartzahl.Text) - myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();
            tbxLetztGraviert.Text = tbxLetzteNumSim.Text = (myStrUtls.StringToInt32(tbxZaehlerstand.Text)).ToString();
            tbxFolgezahl.Text = tbxFolgeNumSim.Text = (myStrUtls.StringToInt32(tbxZaehlerstand.Text) + myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();
            // The step is locked after one entry, just as the start value is.
            tbxSchrittweite.ReadOnly = true;
            tbxSchrittweite.Enabled = false;
            tbxSchrittweite.BackColor = System.Drawing.Color.LightGray;
            AnsichtAktualisieren();
        }

        private void Sonderzahl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetzeControl_Sonderzahl();
            }
        }

        private void tbxSonderzahl_Leave(object sender, EventArgs e)
        {
            SetzeControl_Sonderzahl();
        }

        private void SetzeControl_Sonderzahl()
        {
            // A replacement number is only applied once a part is loaded or a position has been
            // set. Otherwise the position hint is shown.
            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready == true)
            {
                // Only the colour turns grey here; the field stays enabled until Fortführen is
                // chosen.
                tbxtSonderzahl.BackColor = System.Drawing.Color.LightGray;
                AnsichtAktualisieren();
            }
            else
            {
                MessageBox.Show(TexteNccad.GetText("WH232"));
            }
        }

        /// <summary>
        /// Only the checked case is handled here; when Fortführen loses its check,
        /// rbtnErsatz_CheckedChanged does the work.
        /// </summary>
        private void rbtnFortfuehren_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnFortfuehren.Checked == true)
            {
                // The two radio buttons are set against each other explicitly, in addition to the
                // grouping done by the GroupBox.
                rbtnErsatz.Checked = false;
                // The replacement number stays visible but cannot be edited, so its last value
                // still shows in grey.
                tbxtSonderzahl.ReadOnly = true;
                tbxtSonderzahl.Enabled = false;
                tbxtSonderzahl.BackColor = System.Drawing.Color.LightGray;
            }
        }

        private void cbxProjektEditieren_CheckedChanged(object sender, EventArgs e)
        {
            // Editing is allowed only while the sequence is active, editing is checked, and
            // replacement is not selected. Every other combination locks the fields.
            if (cbxZahlenfolgeAktiv.Checked == true && cbxProjektEditieren.Checked == true && rbtnErsatz.Checked == false)
                ProjektEditierbar(true);
            else
                ProjektEditierbar(false);
        }

        /// <summary>
        /// Toggles the Startzahl and Schrittweite fields; the counter field is read-only and
        /// disabled in both states.
        /// </summary>
        private void ProjektEditierbar(bool enabled)
        {
            if (enabled == true)
            {
                // Editing the project and using a one-off replacement exclude each other.
                rbtnErsatz.Checked = false;
                tbxStartzahl.ReadOnly = false;
                tbxStartzahl.Enabled = true;
                tbxSchrittweite.ReadOnly = false;
                tbxSchrittweite.Enabled = true;
                tbxZaehlerstand.ReadOnly = true; // Die Zahl darf man nur in Ausnahmefall direkt ändern!
                tbxZaehlerstand.Enabled = false;

                // Light yellow marks editable fields throughout this dialog, and light grey marks
                // locked ones.
                tbxStartzahl.BackColor = tbxSchrittweite.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
                tbxZaehlerstand.BackColor= System.Drawing.Color.LightGray;
            }
            else
            {
                // In the locked state all three project fields are read-only, disabled and grey.
                tbxStartzahl.ReadOnly = tbxSchrittweite.ReadOnly = tbxZaehlerstand.ReadOnly = true; // Die Zahl darf man nur in Ausnahmefall direkt ändern!
                tbxStartzahl.Enabled = tbxSchrittweite.Enabled = tbxZaehlerstand.Enabled = false;
                tbxStartzahl.BackColor = tbxSchrittweite.BackColor = tbxZaehlerstand.BackColor = System.Drawing.Color.LightGray;
            }
        }

        private void rbtnErsatz_CheckedChanged(object sender, EventArgs e)
        {
            // && binds tighter than ||, so a part loaded for editing is enough on its own.
            // Otherwise P1Ready must be set and the text must contain a counter placeholder.
            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready == true && TextMitZaehler(rtbMaxEz.Text))
            {
                if (rbtnErsatz.Checked == true)
                {
                    // Fortführen is cleared explicitly, and that raises its handler, which changes
                    // nothing while it is unchecked.
                    rbtnFortfuehren.Checked = false;
                    tbxtSonderzahl.Visible = true;
                    tbxtSonderzahl.ReadOnly = false;
                    tbxtSonderzahl.Enabled = true;
                    // The replacement number is reset to 0 each time replacement is chosen, so an
                    // older one-off value is never carried over.
                    tbxtSonderzahl.Text = "0";
                    tbxtSonderzahl.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
                    // The focus moves to the replacement number so it can be typed at once; Return
                    // or leaving the field then applies it.
                    tbxtSonderzahl.Focus();
                }
                else
                {
                    // When Ersatz loses its check, usually because Fortführen was chosen, the
                    // replacement number is cleared and hidden.
                    tbxtSonderzahl.Text = "0";
                    tbxtSonderzahl.Visible = false;
                }
            }
        }

        /// <summary>
        /// This is true when the text contains a counter placeholder, as defined by
        /// CAM.CheckNumInGravur.
        /// </summary>
        private static Boolean TextMitZaehler(string Gravtext)
        {
            Boolean erfolg = false;
            // The result is exactly the result of OPGL_Draw.CheckNumInGravur for the given text.
            erfolg = OPGL_Draw.CheckNumInGravur(Gravtext);
            return erfolg;
        }

        /// <summary>
        /// Changes the outer form height by the given amount; the callers pass 160 pixels, the two
        /// 80-pixel subgroups.
        /// </summary>
        private void IncreaseFormHigh(Int32 amount)
        {
            this.Height += amount;
        }

        /// <summary>
        /// The counterpart of IncreaseFormHigh. Load and the sequence checkbox pass either 160
        /// pixels or the full 200-pixel group height.
        /// </summary>
        private void DecreaseFormHigh(Int32 amount)
        {
            this.Height -= amount;
        }
        #endregion
    }
}
