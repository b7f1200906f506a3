using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
	/// <summary>
	/// Chooses width and style of new CAD lines: frmMaster.CAD_Linienbreite 1 Fein, 2 Mittel, 3
	/// Dick, and CAD_Linienart 1 Ausgezogen to 8 Getrennt. The window has no control box; OK writes
	/// both values, Cancel writes nothing.
	/// </summary>
	public class frmLinie : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gboLinienart;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.RadioButton rbtnLinestyle_Getrennt;
		private System.Windows.Forms.RadioButton rbtnLinestyle_Rand;
		private System.Windows.Forms.RadioButton rbtnLinestyle_Strichpunkt;
		private System.Windows.Forms.RadioButton rbtnLinestyle_Punkt;
		private System.Windows.Forms.RadioButton rbtnLinestyle_Mitte;
		private System.Windows.Forms.RadioButton rbtnLinestyle_Verdeckt;
		private System.Windows.Forms.RadioButton rbtnLinestyle_Gestrichelt;
		private System.Windows.Forms.RadioButton rbtnLinestyle_Ausgezogen;
		private System.Windows.Forms.GroupBox gboLiniendicke;
		private System.Windows.Forms.RadioButton rbtnLinewidth_Dick;
		private System.Windows.Forms.RadioButton rbtnLinewidth_Mittel;
		private System.Windows.Forms.RadioButton rbtnLinewidth_Fein;
		private System.Windows.Forms.PictureBox pbxDick;
		private System.Windows.Forms.PictureBox pbxMittel;
		private System.Windows.Forms.PictureBox pbxFein;
		private System.Windows.Forms.PictureBox pbxVerdeckt;
		private System.Windows.Forms.PictureBox pbxGestrichelt;
		private System.Windows.Forms.PictureBox pbxAusgezogen;
		private System.Windows.Forms.PictureBox pbxGetrennt;
		private System.Windows.Forms.PictureBox pbxRand;
		private System.Windows.Forms.PictureBox pbxStrichpunkt;
		private System.Windows.Forms.PictureBox pbxPunkt;
		private System.Windows.Forms.PictureBox pbxMitte;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnAbbrechen;

		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both groups stay enabled unless the second constructor says otherwise.
        /// </summary>
        bool DickeEnabled = true;
        bool ArtEnabled = true;

        #region Konstruktor
        public frmLinie()
		{
			InitializeComponent();			
		}

        /// <summary>
        /// dicke and art enable the width and style groups. A disabled group still shows the
        /// current value, and OK writes that value back.
        /// </summary>
        public frmLinie(bool dicke, bool art)
        {
            InitializeComponent();

            DickeEnabled = dicke;
            ArtEnabled = art;            
        }
        #endregion
        #region Dispose
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Vom Windows Form-Designer generierter Code
		private void InitializeComponent()
		{
			this.gboLinienart = new System.Windows.Forms.GroupBox();
			this.pbxGetrennt = new System.Windows.Forms.PictureBox();
			this.pbxRand = new System.Windows.Forms.PictureBox();
			this.pbxStrichpunkt = new System.Windows.Forms.PictureBox();
			this.pbxPunkt = new System.Windows.Forms.PictureBox();
			this.pbxMitte = new System.Windows.Forms.PictureBox();
			this.pbxVerdeckt = new System.Windows.Forms.PictureBox();
			this.pbxGestrichelt = new System.Windows.Forms.PictureBox();
			this.pbxAusgezogen = new System.Windows.Forms.PictureBox();
			this.label12 = new System.Windows.Forms.Label();
			this.rbtnLinestyle_Getrennt = new System.Windows.Forms.RadioButton();
			this.rbtnLinestyle_Rand = new System.Windows.Forms.RadioButton();
			this.rbtnLinestyle_Strichpunkt = new System.Windows.Forms.RadioButton();
			this.rbtnLinestyle_Punkt = new System.Windows.Forms.RadioButton();
			this.rbtnLinestyle_Mitte = new System.Windows.Forms.RadioButton();
			this.rbtnLinestyle_Verdeckt = new System.Windows.Forms.RadioButton();
			this.rbtnLinestyle_Gestrichelt = new System.Windows.Forms.RadioButton();
			this.rbtnLinestyle_Ausgezogen = new System.Windows.Forms.RadioButton();
			this.gboLiniendicke = new System.Windows.Forms.GroupBox();
			this.pbxDick = new System.Windows.Forms.PictureBox();
			this.pbxMittel = new System.Windows.Forms.PictureBox();
			this.pbxFein = new System.Windows.Forms.PictureBox();
			this.rbtnLinewidth_Dick = new System.Windows.Forms.RadioButton();
			this.rbtnLinewidth_Mittel = new System.Windows.Forms.RadioButton();
			this.rbtnLinewidth_Fein = new System.Windows.Forms.RadioButton();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnAbbrechen = new System.Windows.Forms.Button();
			this.gboLinienart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbxGetrennt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxRand)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxStrichpunkt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxPunkt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxMitte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxVerdeckt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxGestrichelt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxAusgezogen)).BeginInit();
			this.gboLiniendicke.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbxDick)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxMittel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxFein)).BeginInit();
			this.SuspendLayout();
			// 
			// gboLinienart
			// 
			this.gboLinienart.Controls.Add(this.pbxGetrennt);
			this.gboLinienart.Controls.Add(this.pbxRand);
			this.gboLinienart.Controls.Add(this.pbxStrichpunkt);
			this.gboLinienart.Controls.Add(this.pbxPunkt);
			this.gboLinienart.Controls.Add(this.pbxMitte);
			this.gboLinienart.Controls.Add(this.pbxVerdeckt);
			this.gboLinienart.Controls.Add(this.pbxGestrichelt);
			this.gboLinienart.Controls.Add(this.pbxAusgezogen);
			this.gboLinienart.Controls.Add(this.label12);
			this.gboLinienart.Controls.Add(this.rbtnLinestyle_Getrennt);
			this.gboLinienart.Controls.Add(this.rbtnLinestyle_Rand);
			this.gboLinienart.Controls.Add(this.rbtnLinestyle_Strichpunkt);
			this.gboLinienart.Controls.Add(this.rbtnLinestyle_Punkt);
			this.gboLinienart.Controls.Add(this.rbtnLinestyle_Mitte);
			this.gboLinienart.Controls.Add(this.rbtnLinestyle_Verdeckt);
			this.gboLinienart.Controls.Add(this.rbtnLinestyle_Gestrichelt);
			this.gboLinienart.Controls.Add(this.rbtnLinestyle_Ausgezogen);
			this.gboLinienart.Location = new System.Drawing.Point(5, 100);
			this.gboLinienart.Name = "gboLinienart";
			this.gboLinienart.Size = new System.Drawing.Size(205, 235);
			this.gboLinienart.TabIndex = 3;
			this.gboLinienart.TabStop = false;
			this.gboLinienart.Text = "Linien-Art";
			// 
			// pbxGetrennt
			// 
			this.pbxGetrennt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbxGetrennt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbxGetrennt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pbxGetrennt.Location = new System.Drawing.Point(20, 206);
			this.pbxGetrennt.Name = "pbxGetrennt";
			this.pbxGetrennt.Size = new System.Drawing.Size(60, 20);
			this.pbxGetrennt.TabIndex = 17;
			this.pbxGetrennt.TabStop = false;
			this.pbxGetrennt.Click += new System.EventHandler(this.pbxGetrennt_Click);
			// 
			// pbxRand
			// 
			this.pbxRand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbxRand.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbxRand.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pbxRand.Location = new System.Drawing.Point(20, 182);
			this.pbxRand.Name = "pbxRand";
			this.pbxRand.Size = new System.Drawing.Size(60, 20);
			this.pbxRand.TabIndex = 16;
			this.pbxRand.TabStop = false;
			this.pbxRand.Click += new System.EventHandler(this.pbxRand_Click);
			// 
			// pbxStrichpunkt
			// 
			this.pbxStrichpunkt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbxStrichpunkt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbxStrichpunkt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pbxStrichpunkt.Location = new System.Drawing.Point(20, 158);
			this.pbxStrichpunkt.Name = "pbxStrichpunkt";
			this.pbxStrichpunkt.Size = new System.Drawing.Size(60, 20);
			this.pbxStrichpunkt.TabIndex = 15;
			this.pbxStrichpunkt.TabStop = false;
			this.pbxStrichpunkt.Click += new System.EventHandler(this.pbxStrichpunkt_Click);
			// 
			// pbxPunkt
			// 
			this.pbxPunkt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbxPunkt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbxPunkt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pbxPunkt.Location = new System.Drawing.Point(20, 134);
			this.pbxPunkt.Name = "pbxPunkt";
			this.pbxPunkt.Size = new System.Drawing.Size(60, 20);
			this.pbxPunkt.TabIndex = 14;
			this.pbxPunkt.TabStop = false;
			this.pbxPunkt.Click += new System.EventHandler(this.pbxPunkt_Click);
			// 
			// pbxMitte
			// 
			this.pbxMitte.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbxMitte.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbxMitte.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pbxMitte.Location = new System.Drawing.Point(20, 110);
			this.pbxMitte.Name = "pbxMitte";
			this.pbxMitte.Size = new System.Drawing.Size(60, 20);
			this.pbxMitte.TabIndex = 13;
			this.pbxMitte.TabStop = false;
			this.pbxMitte.Click += new System.EventHandler(this.pbxMitte_Click);
			// 
			// pbxVerdeckt
			// 
			this.pbxVerdeckt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbxVerdeckt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbxVerdeckt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pbxVerdeckt.Location = new System.Drawing.Point(20, 86);
			this.pbxVerdeckt.Name = "pbxVerdeckt";
			this.pbxVerdeckt.Size = new System.Drawing.Size(60, 20);
			this.pbxVerdeckt.TabIndex = 12;
			this.pbxVerdeckt.TabStop = false;
			this.pbxVerdeckt.Click += new System.EventHandler(this.pbxVerdeckt_Click);
			// 
			// pbxGestrichelt
			// 
			this.pbxGestrichelt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbxGestrichelt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbxGestrichelt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pbxGestrichelt.Location = new System.Drawing.Point(20, 62);
			this.pbxGestrichelt.Name = "pbxGestrichelt";
			this.pbxGestrichelt.Size = new System.Drawing.Size(60, 20);
			this.pbxGestrichelt.TabIndex = 11;
			this.pbxGestrichelt.TabStop = false;
			this.pbxGestrichelt.Click += new System.EventHandler(this.pbxGestrichelt_Click);
			// 
			// pbxAusgezogen
			// 
			this.pbxAusgezogen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbxAusgezogen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbxAusgezogen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pbxAusgezogen.Location = new System.Drawing.Point(20, 38);
			this.pbxAusgezogen.Name = "pbxAusgezogen";
			this.pbxAusgezogen.Size = new System.Drawing.Size(60, 20);
			this.pbxAusgezogen.TabIndex = 10;
			this.pbxAusgezogen.TabStop = false;
			this.pbxAusgezogen.Click += new System.EventHandler(this.pbxAusgezogen_Click);
			// 
			// label12
			// 
			this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label12.Location = new System.Drawing.Point(23, 16);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(159, 17);
			this.label12.TabIndex = 9;
			this.label12.Text = "Nur Dokumentation!";
			// 
			// rbtnLinestyle_Getrennt
			// 
			this.rbtnLinestyle_Getrennt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbtnLinestyle_Getrennt.Location = new System.Drawing.Point(94, 206);
			this.rbtnLinestyle_Getrennt.Name = "rbtnLinestyle_Getrennt";
			this.rbtnLinestyle_Getrennt.Size = new System.Drawing.Size(100, 20);
			this.rbtnLinestyle_Getrennt.TabIndex = 12;
			this.rbtnLinestyle_Getrennt.Text = "Getrennt";
			this.rbtnLinestyle_Getrennt.UseVisualStyleBackColor = true;
			// 
			// rbtnLinestyle_Rand
			// 
			this.rbtnLinestyle_Rand.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbtnLinestyle_Rand.Location = new System.Drawing.Point(94, 182);
			this.rbtnLinestyle_Rand.Name = "rbtnLinestyle_Rand";
			this.rbtnLinestyle_Rand.Size = new System.Drawing.Size(100, 20);
			this.rbtnLinestyle_Rand.TabIndex = 11;
			this.rbtnLinestyle_Rand.Text = "Rand";
			this.rbtnLinestyle_Rand.UseVisualStyleBackColor = true;
			// 
			// rbtnLinestyle_Strichpunkt
			// 
			this.rbtnLinestyle_Strichpunkt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbtnLinestyle_Strichpunkt.Location = new System.Drawing.Point(94, 158);
			this.rbtnLinestyle_Strichpunkt.Name = "rbtnLinestyle_Strichpunkt";
			this.rbtnLinestyle_Strichpunkt.Size = new System.Drawing.Size(100, 20);
			this.rbtnLinestyle_Strichpunkt.TabIndex = 10;
			this.rbtnLinestyle_Strichpunkt.Text = "Strichpunkt";
			this.rbtnLinestyle_Strichpunkt.UseVisualStyleBackColor = true;
			// 
			// rbtnLinestyle_Punkt
			// 
			this.rbtnLinestyle_Punkt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbtnLinestyle_Punkt.Location = new System.Drawing.Point(94, 134);
			this.rbtnLinestyle_Punkt.Name = "rbtnLinestyle_Punkt";
			this.rbtnLinestyle_Punkt.Size = new System.Drawing.Size(100, 20);
			this.rbtnLinestyle_Punkt.TabIndex = 9;
			this.rbtnLinestyle_Punkt.Text = "Punkt";
			this.rbtnLinestyle_Punkt.UseVisualStyleBackColor = true;
			// 
			// rbtnLinestyle_Mitte
			// 
			this.rbtnLinestyle_Mitte.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbtnLinestyle_Mitte.Location = new System.Drawing.Point(94, 110);
			this.rbtnLinestyle_Mitte.Name = "rbtnLinestyle_Mitte";
			this.rbtnLinestyle_Mitte.Size = new System.Drawing.Size(100, 20);
			this.rbtnLinestyle_Mitte.TabIndex = 8;
			this.rbtnLinestyle_Mitte.Text = "Mitte";
			this.rbtnLinestyle_Mitte.UseVisualStyleBackColor = true;
			// 
			// rbtnLinestyle_Verdeckt
			// 
			this.rbtnLinestyle_Verdeckt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbtnLinestyle_Verdeckt.Location = new System.Drawing.Point(94, 86);
			this.rbtnLinestyle_Verdeckt.Name = "rbtnLinestyle_Verdeckt";
			this.rbtnLinestyle_Verdeckt.Size = new System.Drawing.Size(100, 20);
			this.rbtnLinestyle_Verdeckt.TabIndex = 7;
			this.rbtnLinestyle_Verdeckt.Text = "Verdeckt";
			this.rbtnLinestyle_Verdeckt.UseVisualStyleBackColor = true;
			// 
			// rbtnLinestyle_Gestrichelt
			// 
			this.rbtnLinestyle_Gestrichelt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbtnLinestyle_Gestrichelt.Location = new System.Drawing.Point(94, 62);
			this.rbtnLinestyle_Gestrichelt.Name = "rbtnLinestyle_Gestrichelt";
			this.rbtnLinestyle_Gestrichelt.Size = new System.Drawing.Size(100, 20);
			this.rbtnLinestyle_Gestrichelt.TabIndex = 6;
			this.rbtnLinestyle_Gestrichelt.Text = "Gestrichelt";
			this.rbtnLinestyle_Gestrichelt.UseVisualStyleBackColor = true;
			// 
			// rbtnLinestyle_Ausgezogen
			// 
			this.rbtnLinestyle_Ausgezogen.Checked = true;
			this.rbtnLinestyle_Ausgezogen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbtnLinestyle_Ausgezogen.Location = new System.Drawing.Point(94, 38);
			this.rbtnLinestyle_Ausgezogen.Name = "rbtnLinestyle_Ausgezogen";
			this.rbtnLinestyle_Ausgezogen.Size = new System.Drawing.Size(100, 20);
			this.rbtnLinestyle_Ausgezogen.TabIndex = 5;
			this.rbtnLinestyle_Ausgezogen.TabStop = true;
			this.rbtnLinestyle_Ausgezogen.Text = "Ausgezogen";
			this.rbtnLinestyle_Ausgezogen.UseVisualStyleBackColor = true;
			// 
			// gboLiniendicke
			// 
			this.gboLiniendicke.Controls.Add(this.pbxDick);
			this.gboLiniendicke.Controls.Add(this.pbxMittel);
			this.gboLiniendicke.Controls.Add(this.pbxFein);
			this.gboLiniendicke.Controls.Add(this.rbtnLinewidth_Dick);
			this.gboLiniendicke.Controls.Add(this.rbtnLinewidth_Mittel);
			this.gboLiniendicke.Controls.Add(this.rbtnLinewidth_Fein);
			this.gboLiniendicke.Location = new System.Drawing.Point(5, 5);
			this.gboLiniendicke.Name = "gboLiniendicke";
			this.gboLiniendicke.Size = new System.Drawing.Size(205, 90);
			this.gboLiniendicke.TabIndex = 2;
			this.gboLiniendicke.TabStop = false;
			this.gboLiniendicke.Text = "Linien-Dicke";
			// 
			// pbxDick
			// 
			this.pbxDick.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbxDick.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbxDick.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pbxDick.Location = new System.Drawing.Point(20, 64);
			this.pbxDick.Name = "pbxDick";
			this.pbxDick.Size = new System.Drawing.Size(60, 20);
			this.pbxDick.TabIndex = 6;
			this.pbxDick.TabStop = false;
			this.pbxDick.Click += new System.EventHandler(this.pbxDick_Click);
			// 
			// pbxMittel
			// 
			this.pbxMittel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbxMittel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbxMittel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pbxMittel.Location = new System.Drawing.Point(20, 40);
			this.pbxMittel.Name = "pbxMittel";
			this.pbxMittel.Size = new System.Drawing.Size(60, 20);
			this.pbxMittel.TabIndex = 5;
			this.pbxMittel.TabStop = false;
			this.pbxMittel.Click += new System.EventHandler(this.pbxMittel_Click);
			// 
			// pbxFein
			// 
			this.pbxFein.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbxFein.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbxFein.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pbxFein.Location = new System.Drawing.Point(20, 16);
			this.pbxFein.Name = "pbxFein";
			this.pbxFein.Size = new System.Drawing.Size(60, 20);
			this.pbxFein.TabIndex = 4;
			this.pbxFein.TabStop = false;
			this.pbxFein.Click += new System.EventHandler(this.pbxFein_Click);
			// 
			// rbtnLinewidth_Dick
			// 
			this.rbtnLinewidth_Dick.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbtnLinewidth_Dick.Location = new System.Drawing.Point(94, 66);
			this.rbtnLinewidth_Dick.Name = "rbtnLinewidth_Dick";
			this.rbtnLinewidth_Dick.Size = new System.Drawing.Size(100, 20);
			this.rbtnLinewidth_Dick.TabIndex = 4;
			this.rbtnLinewidth_Dick.Text = "Dick";
			this.rbtnLinewidth_Dick.UseVisualStyleBackColor = true;
			// 
			// rbtnLinewidth_Mittel
			// 
			this.rbtnLinewidth_Mittel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbtnLinewidth_Mittel.Location = new System.Drawing.Point(94, 42);
			this.rbtnLinewidth_Mittel.Name = "rbtnLinewidth_Mittel";
			this.rbtnLinewidth_Mittel.Size = new System.Drawing.Size(100, 20);
			this.rbtnLinewidth_Mittel.TabIndex = 3;
			this.rbtnLinewidth_Mittel.Text = "Mittel";
			this.rbtnLinewidth_Mittel.UseVisualStyleBackColor = true;
			// 
			// rbtnLinewidth_Fein
			// 
			this.rbtnLinewidth_Fein.Checked = true;
			this.rbtnLinewidth_Fein.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbtnLinewidth_Fein.Location = new System.Drawing.Point(94, 18);
			this.rbtnLinewidth_Fein.Name = "rbtnLinewidth_Fein";
			this.rbtnLinewidth_Fein.Size = new System.Drawing.Size(100, 20);
			this.rbtnLinewidth_Fein.TabIndex = 2;
			this.rbtnLinewidth_Fein.TabStop = true;
			this.rbtnLinewidth_Fein.Text = "Fein";
			this.rbtnLinewidth_Fein.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(5, 345);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 13;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnAbbrechen
			// 
			this.btnAbbrechen.Location = new System.Drawing.Point(125, 345);
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.Size = new System.Drawing.Size(85, 25);
			this.btnAbbrechen.TabIndex = 1;
			this.btnAbbrechen.Text = "ABBRECHEN";
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click_1);
			// 
			// frmLinie
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(214, 376);
			this.ControlBox = false;
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.gboLinienart);
			this.Controls.Add(this.gboLiniendicke);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLinie";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Linie";
			this.Load += new System.EventHandler(this.frmLinie_Load);
			this.gboLinienart.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbxGetrennt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxRand)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxStrichpunkt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxPunkt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxMitte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxVerdeckt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxGestrichelt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxAusgezogen)).EndInit();
			this.gboLiniendicke.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbxDick)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxMittel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxFein)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

        private void SetzeTexte()
        {
            btnAbbrechen.Text = TexteNccad.GetText(4318);

            gboLinienart.Text = TexteNccad.GetText(3466);
            label12.Text = TexteNccad.GetText(8361);
            rbtnLinestyle_Getrennt.Text = TexteNccad.GetText(3477);
            rbtnLinestyle_Rand.Text = TexteNccad.GetText(3476);
            rbtnLinestyle_Strichpunkt.Text = TexteNccad.GetText(3475);
            rbtnLinestyle_Punkt.Text = TexteNccad.GetText(1244);
            rbtnLinestyle_Mitte.Text = TexteNccad.GetText(3473);
            rbtnLinestyle_Verdeckt.Text = TexteNccad.GetText(3472);
            rbtnLinestyle_Gestrichelt.Text = TexteNccad.GetText(3471);
            rbtnLinestyle_Ausgezogen.Text = TexteNccad.GetText(3470);

            gboLiniendicke.Text = TexteNccad.GetText(3465);
            rbtnLinewidth_Dick.Text = TexteNccad.GetText(3469);
            rbtnLinewidth_Mittel.Text = TexteNccad.GetText(3468);
            rbtnLinewidth_Fein.Text = TexteNccad.GetText(3467);

            btnOK.Text = TexteNccad.GetText(3834);
        }


        #region frmLinie_Load

        /// <summary>
        /// The language texts replace the fixed captions InitializeComponent set. The controls are
        /// set from frmMaster on each Load, not in the constructor.
        /// </summary>
        private void frmLinie_Load(object sender, System.EventArgs e)
		{
            SetzeTexte();

			SetzeBilder  ();
			SetzeControls();
		}

		/// <summary>
		/// A width outside 1..3 shows Mittel and a style outside 1..8 shows Ausgezogen, which OK
		/// then stores as 2 or 1.
		/// </summary>
		void SetzeControls()
		{
			rbtnLinewidth_Fein  .Checked = false;
			rbtnLinewidth_Mittel.Checked = false;
			rbtnLinewidth_Dick  .Checked = false;
			switch(frmMaster.CAD_Linienbreite)
			{
				case 1: rbtnLinewidth_Fein.  Checked = true;  break;
				case 2: rbtnLinewidth_Mittel.Checked = true;  break;
				case 3: rbtnLinewidth_Dick.  Checked = true;  break;
				default: rbtnLinewidth_Mittel.Checked = true; break;
			}

			rbtnLinestyle_Ausgezogen .Checked = false;
			rbtnLinestyle_Gestrichelt.Checked = false;
			rbtnLinestyle_Verdeckt   .Checked = false;
			rbtnLinestyle_Mitte      .Checked = false;
			rbtnLinestyle_Punkt      .Checked = false;
			rbtnLinestyle_Strichpunkt.Checked = false;
			rbtnLinestyle_Rand       .Checked = false;
			rbtnLinestyle_Getrennt   .Checked = false;
			switch(frmMaster.CAD_Linienart)
			{
				case 1: rbtnLinestyle_Ausgezogen.Checked  = true; break;
				case 2: rbtnLinestyle_Gestrichelt.Checked = true; break;
				case 3: rbtnLinestyle_Verdeckt.Checked    = true; break;
				case 4: rbtnLinestyle_Mitte.Checked       = true; break;
				case 5: rbtnLinestyle_Punkt.Checked       = true; break;
				case 6: rbtnLinestyle_Strichpunkt.Checked = true; break;
				case 7: rbtnLinestyle_Rand.Checked        = true; break;
				case 8: rbtnLinestyle_Getrennt.Checked    = true; break;
				default: rbtnLinestyle_Ausgezogen.Checked = true; break;
			}

            // The flags take effect here, since the constructor sets them only after
            // InitializeComponent.
            gboLinienart.Enabled = ArtEnabled;
            gboLiniendicke.Enabled = DickeEnabled;
        }

		/// <summary>
		/// Sample pictures: dialog pictures 31 to 33 for the widths and 23 to 30 for styles 1 to 8.
		/// A failing load shows one message; pictures after the failing one stay empty, but the
		/// choices still work.
		/// </summary>
		void SetzeBilder()
		{
			try
			{
                pbxFein.BackgroundImage = ResNccad.Allgemein.GetImageDialogbilder(31);
                pbxFein.Refresh();
                pbxMittel.BackgroundImage = ResNccad.Allgemein.GetImageDialogbilder(32);
                pbxMittel.Refresh();
                pbxDick.BackgroundImage = ResNccad.Allgemein.GetImageDialogbilder(33);
                pbxDick.Refresh();

                pbxAusgezogen.BackgroundImage = ResNccad.Allgemein.GetImageDialogbilder(23);
                pbxAusgezogen.Refresh();
                pbxGestrichelt.BackgroundImage = ResNccad.Allgemein.GetImageDialogbilder(24);
                pbxGestrichelt.Refresh();
                pbxVerdeckt.BackgroundImage = ResNccad.Allgemein.GetImageDialogbilder(25);
                pbxVerdeckt.Refresh();
                pbxMitte.BackgroundImage = ResNccad.Allgemein.GetImageDialogbilder(26);
                pbxMitte.Refresh();
                pbxPunkt.BackgroundImage = ResNccad.Allgemein.GetImageDialogbilder(27);
                pbxPunkt.Refresh();
                pbxStrichpunkt.BackgroundImage = ResNccad.Allgemein.GetImageDialogbilder(28);
                pbxStrichpunkt.Refresh();
                pbxRand.BackgroundImage = ResNccad.Allgemein.GetImageDialogbilder(29);
                pbxRand.Refresh();
                pbxGetrennt.BackgroundImage = ResNccad.Allgemein.GetImageDialogbilder(30);
                pbxGetrennt.Refresh();

			}
			catch(Exception)
			{
				MessageBox.Show(TexteNccad.GetText("WH110"), TexteNccad.GetText(4261));
			}
		}
        #endregion

        #region btnAbbrechen_Click
        /// <summary>
        /// Closes without touching frmMaster's values.
        /// </summary>
        private void btnAbbrechen_Click_1(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion
		#region btnOK_Click
		/// <summary>
		/// Writes both values, also for a disabled group, then closes.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if(this.rbtnLinewidth_Fein.Checked)			frmMaster.CAD_Linienbreite = 1;
			else if(this.rbtnLinewidth_Mittel.Checked)	frmMaster.CAD_Linienbreite = 2;
			else if(this.rbtnLinewidth_Dick.Checked)	frmMaster.CAD_Linienbreite = 3;
			else MessageBox.Show("Fehler bei der Zuweisung der Linien-Dicke","Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);

			if(this.rbtnLinestyle_Ausgezogen.Checked)	frmMaster.CAD_Linienart = 1;
			else if(this.rbtnLinestyle_Gestrichelt.Checked)  frmMaster.CAD_Linienart = 2;
			else if(this.rbtnLinestyle_Verdeckt.Checked)	frmMaster.CAD_Linienart = 3;
			else if(this.rbtnLinestyle_Mitte.Checked)		frmMaster.CAD_Linienart = 4;
			else if(this.rbtnLinestyle_Punkt.Checked)		frmMaster.CAD_Linienart = 5;
			else if(this.rbtnLinestyle_Strichpunkt.Checked)	frmMaster.CAD_Linienart = 6;
			else if(this.rbtnLinestyle_Rand.Checked)		frmMaster.CAD_Linienart = 7;
			else if(this.rbtnLinestyle_Getrennt.Checked)	frmMaster.CAD_Linienart = 8;
			else MessageBox.Show("Fehler bei der Zuweisung der Linien-Art","Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);

			this.Close();

		}
		#endregion

        #region Linien-Dicke
        /// <summary>
        /// Clicking a sample picture selects its button; in a disabled group the pictures take no
        /// clicks.
        /// </summary>
        private void pbxFein_Click(object sender, System.EventArgs e)
        {
            this.rbtnLinewidth_Fein.Checked = true;
        }
        private void pbxMittel_Click(object sender, System.EventArgs e)
        {
            this.rbtnLinewidth_Mittel.Checked = true;
        }
        private void pbxDick_Click(object sender, System.EventArgs e)
        {
            this.rbtnLinewidth_Dick.Checked = true;
        }
        #endregion
        #region Linien-Art

        private void pbxAusgezogen_Click(object sender, System.EventArgs e)
        {
            this.rbtnLinestyle_Ausgezogen.Checked = true;
        }

        private void pbxGestrichelt_Click(object sender, System.EventArgs e)
        {
            this.rbtnLinestyle_Gestrichelt.Checked = true;
        }

        private void pbxVerdeckt_Click(object sender, System.EventArgs e)
        {
            this.rbtnLinestyle_Verdeckt.Checked = true;
        }

        private void pbxMitte_Click(object sender, System.EventArgs e)
        {
            this.rbtnLinestyle_Mitte.Checked = true;
        }

        private void pbxPunkt_Click(object sender, System.EventArgs e)
        {
            this.rbtnLinestyle_Punkt.Checked = true;
        }

        private void pbxStrichpunkt_Click(object sender, System.EventArgs e)
        {
            this.rbtnLinestyle_Strichpunkt.Checked = true;
        }

        private void pbxRand_Click(object sender, System.EventArgs e)
        {
            this.rbtnLinestyle_Rand.Checked = true;
        }

        private void pbxGetrennt_Click(object sender, System.EventArgs e)
        {
            this.rbtnLinestyle_Getrennt.Checked = true;
        }
        #endregion
    }
}
