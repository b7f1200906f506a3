namespace nccad
{
    partial class frmSTLViewer 
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SplitSTLViewer = new System.Windows.Forms.SplitContainer();
            this.STLViewerOpenGLPanel = new OpenGLSharp.SceneGraph.OpenGLPanel();
            this.txtLaengeZ = new System.Windows.Forms.TextBox();
            this.lblLaengeZ = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtLaengeY = new System.Windows.Forms.TextBox();
            this.lblLaengeY = new System.Windows.Forms.Label();
            this.btnSTLSpeichern = new System.Windows.Forms.Button();
            this.txtAnzahlKonturen = new System.Windows.Forms.TextBox();
            this.lblAnzahlKonturen = new System.Windows.Forms.Label();
            this.SplitSTLViewer.Panel1.SuspendLayout();
            this.SplitSTLViewer.Panel2.SuspendLayout();
            this.SplitSTLViewer.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitSTLViewer
            // 
            this.SplitSTLViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitSTLViewer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.SplitSTLViewer.IsSplitterFixed = true;
            this.SplitSTLViewer.Location = new System.Drawing.Point(0, 0);
            this.SplitSTLViewer.Name = "SplitSTLViewer";
            this.SplitSTLViewer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitSTLViewer.Panel1
            // 
            this.SplitSTLViewer.Panel1.Controls.Add(this.STLViewerOpenGLPanel);
            // 
            // SplitSTLViewer.Panel2
            // 
            this.SplitSTLViewer.Panel2.Controls.Add(this.txtLaengeZ);
            this.SplitSTLViewer.Panel2.Controls.Add(this.lblLaengeZ);
            this.SplitSTLViewer.Panel2.Controls.Add(this.lblUnit);
            this.SplitSTLViewer.Panel2.Controls.Add(this.txtLaengeY);
            this.SplitSTLViewer.Panel2.Controls.Add(this.lblLaengeY);
            this.SplitSTLViewer.Panel2.Controls.Add(this.btnSTLSpeichern);
            this.SplitSTLViewer.Panel2.Controls.Add(this.txtAnzahlKonturen);
            this.SplitSTLViewer.Panel2.Controls.Add(this.lblAnzahlKonturen);
            this.SplitSTLViewer.Size = new System.Drawing.Size(414, 459);
            this.SplitSTLViewer.SplitterDistance = 416;
            this.SplitSTLViewer.TabIndex = 62;
            // 
            // STLViewerOpenGLPanel
            // 
            this.STLViewerOpenGLPanel.AutoSelect = true;
            this.STLViewerOpenGLPanel.BackColor = System.Drawing.SystemColors.HotTrack;
            this.STLViewerOpenGLPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STLViewerOpenGLPanel.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.STLViewerOpenGLPanel.GDIEnabled = false;
            this.STLViewerOpenGLPanel.IsScene = true;
            this.STLViewerOpenGLPanel.Location = new System.Drawing.Point(0, 0);
            this.STLViewerOpenGLPanel.Name = "STLViewerOpenGLPanel";
            this.STLViewerOpenGLPanel.Size = new System.Drawing.Size(414, 416);
            this.STLViewerOpenGLPanel.TabIndex = 48;
            this.STLViewerOpenGLPanel.OpenGLDraw += new System.Windows.Forms.PaintEventHandler(this.STLViewerOpenGLPanel_OpenGLDraw);
            this.STLViewerOpenGLPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.STLViewerOpenGLPanel_MouseMove);
            this.STLViewerOpenGLPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.STLViewerOpenGLPanel_MouseDown);
            this.STLViewerOpenGLPanel.Resize += new System.EventHandler(this.STLViewerOpenGLPanel_Resize);
            this.STLViewerOpenGLPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.STLViewerOpenGLPanel_MouseUp);
            this.STLViewerOpenGLPanel.ClientSizeChanged += new System.EventHandler(this.STLViewerOpenGLPanel_Resize);
            // 
            // txtLaengeZ
            // 
            this.txtLaengeZ.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.txtLaengeZ.Location = new System.Drawing.Point(209, 9);
            this.txtLaengeZ.Name = "txtLaengeZ";
            this.txtLaengeZ.Size = new System.Drawing.Size(40, 20);
            this.txtLaengeZ.TabIndex = 74;
            this.txtLaengeZ.Text = "20";
            this.txtLaengeZ.TextChanged += new System.EventHandler(this.txtLaengeZ_TextChanged);
            this.txtLaengeZ.MouseLeave += new System.EventHandler(this.txtLaengeZ_MouseLeave);
            this.txtLaengeZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLaengeZ_KeyDown);
            // 
            // lblLaengeZ
            // 
            this.lblLaengeZ.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblLaengeZ.AutoSize = true;
            this.lblLaengeZ.Location = new System.Drawing.Point(152, 12);
            this.lblLaengeZ.Name = "lblLaengeZ";
            this.lblLaengeZ.Size = new System.Drawing.Size(47, 13);
            this.lblLaengeZ.TabIndex = 73;
            this.lblLaengeZ.Text = "Länge Z";
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblUnit.Location = new System.Drawing.Point(252, 13);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(29, 13);
            this.lblUnit.TabIndex = 72;
            this.lblUnit.Text = "[mm]";
            // 
            // txtLaengeY
            // 
            this.txtLaengeY.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.txtLaengeY.Location = new System.Drawing.Point(209, 9);
            this.txtLaengeY.Name = "txtLaengeY";
            this.txtLaengeY.Size = new System.Drawing.Size(40, 20);
            this.txtLaengeY.TabIndex = 71;
            this.txtLaengeY.Text = "360";
            this.txtLaengeY.TextChanged += new System.EventHandler(this.txtLaengeY_TextChanged);
            this.txtLaengeY.MouseLeave += new System.EventHandler(this.txtLaengeY_MouseLeave);
            this.txtLaengeY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLaengeY_KeyDown);
            // 
            // lblLaengeY
            // 
            this.lblLaengeY.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblLaengeY.Location = new System.Drawing.Point(152, 13);
            this.lblLaengeY.Name = "lblLaengeY";
            this.lblLaengeY.Size = new System.Drawing.Size(50, 13);
            this.lblLaengeY.TabIndex = 70;
            this.lblLaengeY.Text = "Länge Y";
            // 
            // btnSTLSpeichern
            // 
            this.btnSTLSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSTLSpeichern.Location = new System.Drawing.Point(287, 5);
            this.btnSTLSpeichern.Name = "btnSTLSpeichern";
            this.btnSTLSpeichern.Size = new System.Drawing.Size(122, 29);
            this.btnSTLSpeichern.TabIndex = 69;
            this.btnSTLSpeichern.Text = "STL speichern";
            this.btnSTLSpeichern.UseVisualStyleBackColor = true;
            this.btnSTLSpeichern.Click += new System.EventHandler(this.btnSTLSpeichern_Click);
            // 
            // txtAnzahlKonturen
            // 
            this.txtAnzahlKonturen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.txtAnzahlKonturen.Location = new System.Drawing.Point(110, 10);
            this.txtAnzahlKonturen.Name = "txtAnzahlKonturen";
            this.txtAnzahlKonturen.Size = new System.Drawing.Size(40, 20);
            this.txtAnzahlKonturen.TabIndex = 68;
            this.txtAnzahlKonturen.Text = "360";
            this.txtAnzahlKonturen.TextChanged += new System.EventHandler(this.txtAnzahlKonturen_TextChanged);
            this.txtAnzahlKonturen.MouseLeave += new System.EventHandler(this.txtAnzahlKonturen_MouseLeave);
            this.txtAnzahlKonturen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAnzahlKonturen_KeyDown);
            // 
            // lblAnzahlKonturen
            // 
            this.lblAnzahlKonturen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblAnzahlKonturen.AutoSize = true;
            this.lblAnzahlKonturen.Location = new System.Drawing.Point(5, 13);
            this.lblAnzahlKonturen.Name = "lblAnzahlKonturen";
            this.lblAnzahlKonturen.Size = new System.Drawing.Size(85, 13);
            this.lblAnzahlKonturen.TabIndex = 67;
            this.lblAnzahlKonturen.Text = "Anzahl Konturen";
            // 
            // frmSTLViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 459);
            this.ControlBox = false;
            this.Controls.Add(this.SplitSTLViewer);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(500, 200);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 663);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(430, 475);
            this.Name = "frmSTLViewer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "STL Viewer";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmSTLViewer_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmSTLViewer_KeyUp);
            this.Resize += new System.EventHandler(this.frmSTLViewer_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSTLViewer_KeyDown);
            this.SplitSTLViewer.Panel1.ResumeLayout(false);
            this.SplitSTLViewer.Panel2.ResumeLayout(false);
            this.SplitSTLViewer.Panel2.PerformLayout();
            this.SplitSTLViewer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        private System.Windows.Forms.SplitContainer SplitSTLViewer;
        public OpenGLSharp.SceneGraph.OpenGLPanel STLViewerOpenGLPanel;
        private System.Windows.Forms.Label lblUnit;
        internal System.Windows.Forms.TextBox txtLaengeY;
        private System.Windows.Forms.Label lblLaengeY;
        private System.Windows.Forms.Button btnSTLSpeichern;
        internal System.Windows.Forms.TextBox txtAnzahlKonturen;
        private System.Windows.Forms.Label lblAnzahlKonturen;
        internal System.Windows.Forms.TextBox txtLaengeZ;
        private System.Windows.Forms.Label lblLaengeZ;
    }
}
