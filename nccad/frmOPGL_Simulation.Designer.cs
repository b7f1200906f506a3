namespace nccad
{
	partial class frmOPGL_Simulation
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.GroupBox gbxSimAnzeige;
		internal System.Windows.Forms.Panel pnlOPGLAnzeige;
		internal System.Windows.Forms.Timer tmrOPGLSimulation;
		internal System.Windows.Forms.GroupBox gbxOPGLAblauf;
		private System.Windows.Forms.Button btnSimStart;
		private System.Windows.Forms.Button btnSimStop;
		internal System.Windows.Forms.GroupBox gbxDarstellung;
		private System.Windows.Forms.Button btnWerkzeug;
		private System.Windows.Forms.Button btnPfad;
		internal System.Windows.Forms.GroupBox gbxMausbewegung;
		private System.Windows.Forms.RadioButton rbtnPosition;
		private System.Windows.Forms.RadioButton rbtnZoom;
		private System.Windows.Forms.RadioButton rbtnRotation;
		private System.Windows.Forms.CheckBox chkAnzeigen;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gbxSimAnzeige = new System.Windows.Forms.GroupBox();
			this.pnlOPGLAnzeige = new System.Windows.Forms.Panel();
			this.tmrOPGLSimulation = new System.Windows.Forms.Timer(this.components);
			this.gbxOPGLAblauf = new System.Windows.Forms.GroupBox();
			this.btnSimStart = new System.Windows.Forms.Button();
			this.btnSimStop = new System.Windows.Forms.Button();
			this.gbxDarstellung = new System.Windows.Forms.GroupBox();
			this.btnWerkzeug = new System.Windows.Forms.Button();
			this.btnPfad = new System.Windows.Forms.Button();
			this.gbxMausbewegung = new System.Windows.Forms.GroupBox();
			this.rbtnZoom = new System.Windows.Forms.RadioButton();
			this.rbtnRotation = new System.Windows.Forms.RadioButton();
			this.rbtnPosition = new System.Windows.Forms.RadioButton();
			this.chkAnzeigen = new System.Windows.Forms.CheckBox();
			this.gbxSimAnzeige.SuspendLayout();
			this.gbxOPGLAblauf.SuspendLayout();
			this.gbxDarstellung.SuspendLayout();
			this.gbxMausbewegung.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxSimAnzeige
			// 
			this.gbxSimAnzeige.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxSimAnzeige.Controls.Add(this.pnlOPGLAnzeige);
			this.gbxSimAnzeige.Location = new System.Drawing.Point(5, 5);
			this.gbxSimAnzeige.Name = "gbxSimAnzeige";
			this.gbxSimAnzeige.Padding = new System.Windows.Forms.Padding(5);
			this.gbxSimAnzeige.Size = new System.Drawing.Size(338, 305);
			this.gbxSimAnzeige.TabIndex = 1;
			this.gbxSimAnzeige.TabStop = false;
			this.gbxSimAnzeige.Text = "3D-Darstellung";
			// 
			// pnlOPGLAnzeige
			// 
			this.pnlOPGLAnzeige.AutoSize = true;
			this.pnlOPGLAnzeige.BackColor = System.Drawing.Color.Fuchsia;
			this.pnlOPGLAnzeige.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlOPGLAnzeige.Location = new System.Drawing.Point(5, 18);
			this.pnlOPGLAnzeige.Name = "pnlOPGLAnzeige";
			this.pnlOPGLAnzeige.Padding = new System.Windows.Forms.Padding(5);
			this.pnlOPGLAnzeige.Size = new System.Drawing.Size(328, 282);
			this.pnlOPGLAnzeige.TabIndex = 0;
			// 
			// gbxOPGLAblauf
			// 
			this.gbxOPGLAblauf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.gbxOPGLAblauf.Controls.Add(this.btnSimStart);
			this.gbxOPGLAblauf.Controls.Add(this.btnSimStop);
			this.gbxOPGLAblauf.Location = new System.Drawing.Point(351, 255);
			this.gbxOPGLAblauf.Name = "gbxOPGLAblauf";
			this.gbxOPGLAblauf.Padding = new System.Windows.Forms.Padding(5);
			this.gbxOPGLAblauf.Size = new System.Drawing.Size(77, 55);
			this.gbxOPGLAblauf.TabIndex = 2;
			this.gbxOPGLAblauf.TabStop = false;
			this.gbxOPGLAblauf.Text = "Ablauf";
			// 
			// btnSimStart
			// 
			this.btnSimStart.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnSimStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnSimStart.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnSimStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSimStart.Location = new System.Drawing.Point(6, 17);
			this.btnSimStart.Name = "btnSimStart";
			this.btnSimStart.Size = new System.Drawing.Size(30, 30);
			this.btnSimStart.TabIndex = 10;
			this.btnSimStart.Text = ">";
			this.btnSimStart.UseVisualStyleBackColor = false;
			this.btnSimStart.Click += new System.EventHandler(this.btnSimStart_Click);
			// 
			// btnSimStop
			// 
			this.btnSimStop.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnSimStop.BackColor = System.Drawing.Color.Red;
			this.btnSimStop.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnSimStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSimStop.Location = new System.Drawing.Point(41, 17);
			this.btnSimStop.Name = "btnSimStop";
			this.btnSimStop.Size = new System.Drawing.Size(30, 30);
			this.btnSimStop.TabIndex = 11;
			this.btnSimStop.Text = "[]";
			this.btnSimStop.UseVisualStyleBackColor = false;
			this.btnSimStop.Click += new System.EventHandler(this.btnSimStop_Click);
			// 
			// gbxDarstellung
			// 
			this.gbxDarstellung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gbxDarstellung.Controls.Add(this.btnWerkzeug);
			this.gbxDarstellung.Controls.Add(this.btnPfad);
			this.gbxDarstellung.Location = new System.Drawing.Point(351, 123);
			this.gbxDarstellung.Name = "gbxDarstellung";
			this.gbxDarstellung.Padding = new System.Windows.Forms.Padding(5);
			this.gbxDarstellung.Size = new System.Drawing.Size(77, 72);
			this.gbxDarstellung.TabIndex = 3;
			this.gbxDarstellung.TabStop = false;
			this.gbxDarstellung.Text = "Darstellung";
			// 
			// btnWerkzeug
			// 
			this.btnWerkzeug.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnWerkzeug.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnWerkzeug.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnWerkzeug.Location = new System.Drawing.Point(6, 16);
			this.btnWerkzeug.Name = "btnWerkzeug";
			this.btnWerkzeug.Size = new System.Drawing.Size(65, 20);
			this.btnWerkzeug.TabIndex = 10;
			this.btnWerkzeug.Text = "Werkzeug";
			this.btnWerkzeug.UseVisualStyleBackColor = true;
			this.btnWerkzeug.Click += new System.EventHandler(this.btnWerkzeug_Click);
			// 
			// btnPfad
			// 
			this.btnPfad.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnPfad.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnPfad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPfad.Location = new System.Drawing.Point(6, 42);
			this.btnPfad.Name = "btnPfad";
			this.btnPfad.Size = new System.Drawing.Size(65, 20);
			this.btnPfad.TabIndex = 11;
			this.btnPfad.Text = "Pfad";
			this.btnPfad.UseVisualStyleBackColor = true;
			this.btnPfad.Click += new System.EventHandler(this.btnPfad_Click);
			// 
			// gbxMausbewegung
			// 
			this.gbxMausbewegung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gbxMausbewegung.Controls.Add(this.rbtnZoom);
			this.gbxMausbewegung.Controls.Add(this.rbtnRotation);
			this.gbxMausbewegung.Controls.Add(this.rbtnPosition);
			this.gbxMausbewegung.Location = new System.Drawing.Point(351, 5);
			this.gbxMausbewegung.Name = "gbxMausbewegung";
			this.gbxMausbewegung.Padding = new System.Windows.Forms.Padding(5);
			this.gbxMausbewegung.Size = new System.Drawing.Size(77, 114);
			this.gbxMausbewegung.TabIndex = 4;
			this.gbxMausbewegung.TabStop = false;
			this.gbxMausbewegung.Text = "Mausbew.";
			// 
			// rbtnZoom
			// 
			this.rbtnZoom.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbtnZoom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbtnZoom.Location = new System.Drawing.Point(6, 80);
			this.rbtnZoom.Name = "rbtnZoom";
			this.rbtnZoom.Size = new System.Drawing.Size(65, 20);
			this.rbtnZoom.TabIndex = 2;
			this.rbtnZoom.TabStop = true;
			this.rbtnZoom.Text = "Zoom";
			this.rbtnZoom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rbtnZoom.UseVisualStyleBackColor = true;
			this.rbtnZoom.CheckedChanged += new System.EventHandler(this.rbtnMausbewegung_CheckedChanged);
			// 
			// rbtnRotation
			// 
			this.rbtnRotation.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbtnRotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbtnRotation.Location = new System.Drawing.Point(6, 53);
			this.rbtnRotation.Name = "rbtnRotation";
			this.rbtnRotation.Size = new System.Drawing.Size(65, 20);
			this.rbtnRotation.TabIndex = 1;
			this.rbtnRotation.TabStop = true;
			this.rbtnRotation.Text = "Rotation";
			this.rbtnRotation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rbtnRotation.UseVisualStyleBackColor = true;
			this.rbtnRotation.CheckedChanged += new System.EventHandler(this.rbtnMausbewegung_CheckedChanged);
			// 
			// rbtnPosition
			// 
			this.rbtnPosition.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbtnPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbtnPosition.Location = new System.Drawing.Point(6, 26);
			this.rbtnPosition.Name = "rbtnPosition";
			this.rbtnPosition.Size = new System.Drawing.Size(65, 20);
			this.rbtnPosition.TabIndex = 0;
			this.rbtnPosition.TabStop = true;
			this.rbtnPosition.Text = "Position";
			this.rbtnPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rbtnPosition.UseVisualStyleBackColor = true;
			this.rbtnPosition.CheckedChanged += new System.EventHandler(this.rbtnMausbewegung_CheckedChanged);
			// 
			// chkAnzeigen
			// 
			this.chkAnzeigen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.chkAnzeigen.AutoSize = true;
			this.chkAnzeigen.Checked = true;
			this.chkAnzeigen.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAnzeigen.Location = new System.Drawing.Point(5, 325);
			this.chkAnzeigen.Name = "chkAnzeigen";
			this.chkAnzeigen.Size = new System.Drawing.Size(278, 30);
			this.chkAnzeigen.TabIndex = 5;
			this.chkAnzeigen.Text = "Simulation immer anzeigen beim laden der Datei. \r\nJederzeit einstellbar im Reiter Simulation Bedienpänel.";
			this.chkAnzeigen.UseVisualStyleBackColor = true;
			this.chkAnzeigen.CheckedChanged += new System.EventHandler(this.chkAnzeigen_CheckedChanged);
			// 
			// frmOPGL_Simulation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(434, 372);
			this.Controls.Add(this.chkAnzeigen);
			this.Controls.Add(this.gbxMausbewegung);
			this.Controls.Add(this.gbxDarstellung);
			this.Controls.Add(this.gbxOPGLAblauf);
			this.Controls.Add(this.gbxSimAnzeige);
			this.HelpButton = true;
			this.KeyPreview = true;
			this.Name = "frmOPGL_Simulation";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmOPGL_Simulation_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOPGL_Simulation_FormClosing);
			this.Resize += new System.EventHandler(this.frmOPGLSimulation_Resize);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOPGLSimulation_KeyDown);
			this.gbxSimAnzeige.ResumeLayout(false);
			this.gbxSimAnzeige.PerformLayout();
			this.gbxOPGLAblauf.ResumeLayout(false);
			this.gbxDarstellung.ResumeLayout(false);
			this.gbxMausbewegung.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
