namespace nccad
{
  partial class frmSkalierenStauchenStrecken
  {
    private System.ComponentModel.IContainer components = null;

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
      this.gbxRaster = new System.Windows.Forms.GroupBox();
      this.lblSoll = new System.Windows.Forms.Label();
      this.lblIst = new System.Windows.Forms.Label();
      this.chkSkalieren_XY_gleich = new System.Windows.Forms.CheckBox();
      this.lblY = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.txtYSoll = new System.Windows.Forms.TextBox();
      this.txtYIst = new System.Windows.Forms.TextBox();
      this.lblX = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.txtXSoll = new System.Windows.Forms.TextBox();
      this.txtXIst = new System.Windows.Forms.TextBox();
      this.btnAbbrechen = new System.Windows.Forms.Button();
      this.btnOk = new System.Windows.Forms.Button();
      this.gbxRaster.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbxRaster
      // 
      this.gbxRaster.Controls.Add(this.lblSoll);
      this.gbxRaster.Controls.Add(this.lblIst);
      this.gbxRaster.Controls.Add(this.chkSkalieren_XY_gleich);
      this.gbxRaster.Controls.Add(this.lblY);
      this.gbxRaster.Controls.Add(this.label7);
      this.gbxRaster.Controls.Add(this.txtYSoll);
      this.gbxRaster.Controls.Add(this.txtYIst);
      this.gbxRaster.Controls.Add(this.lblX);
      this.gbxRaster.Controls.Add(this.label2);
      this.gbxRaster.Controls.Add(this.txtXSoll);
      this.gbxRaster.Controls.Add(this.txtXIst);
      this.gbxRaster.Location = new System.Drawing.Point(4, 5);
      this.gbxRaster.Name = "gbxRaster";
      this.gbxRaster.Size = new System.Drawing.Size(268, 134);
      this.gbxRaster.TabIndex = 12;
      this.gbxRaster.TabStop = false;
      // 
      // lblSoll
      // 
      this.lblSoll.AutoSize = true;
      this.lblSoll.Location = new System.Drawing.Point(175, 16);
      this.lblSoll.Name = "lblSoll";
      this.lblSoll.Size = new System.Drawing.Size(24, 13);
      this.lblSoll.TabIndex = 16;
      this.lblSoll.Text = "Soll";
      // 
      // lblIst
      // 
      this.lblIst.AutoSize = true;
      this.lblIst.Location = new System.Drawing.Point(68, 16);
      this.lblIst.Name = "lblIst";
      this.lblIst.Size = new System.Drawing.Size(18, 13);
      this.lblIst.TabIndex = 15;
      this.lblIst.Text = "Ist";
      // 
      // chkSkalieren_XY_gleich
      // 
      this.chkSkalieren_XY_gleich.AutoSize = true;
      this.chkSkalieren_XY_gleich.Location = new System.Drawing.Point(58, 101);
      this.chkSkalieren_XY_gleich.Name = "chkSkalieren_XY_gleich";
      this.chkSkalieren_XY_gleich.Size = new System.Drawing.Size(162, 17);
      this.chkSkalieren_XY_gleich.TabIndex = 14;
      this.chkSkalieren_XY_gleich.Text = "X und Y identisch - Skalieren";
      this.chkSkalieren_XY_gleich.UseVisualStyleBackColor = true;
      this.chkSkalieren_XY_gleich.Click += new System.EventHandler(this.chkSkalieren_XY_gleich_Click);
      // 
      // lblY
      // 
      this.lblY.AutoSize = true;
      this.lblY.Location = new System.Drawing.Point(8, 67);
      this.lblY.Name = "lblY";
      this.lblY.Size = new System.Drawing.Size(14, 13);
      this.lblY.TabIndex = 12;
      this.lblY.Text = "Y";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(211, 67);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(29, 13);
      this.label7.TabIndex = 11;
      this.label7.Text = "[mm]";
      // 
      // txtYSoll
      // 
      this.txtYSoll.Location = new System.Drawing.Point(161, 64);
      this.txtYSoll.Name = "txtYSoll";
      this.txtYSoll.Size = new System.Drawing.Size(44, 20);
      this.txtYSoll.TabIndex = 9;
      this.txtYSoll.Text = "1.000";
      this.txtYSoll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtYSoll_KeyDown);
      // 
      // txtYIst
      // 
      this.txtYIst.Location = new System.Drawing.Point(58, 64);
      this.txtYIst.Name = "txtYIst";
      this.txtYIst.Size = new System.Drawing.Size(44, 20);
      this.txtYIst.TabIndex = 8;
      this.txtYIst.Text = "1.000";
      this.txtYIst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtYIst_KeyDown);
      // 
      // lblX
      // 
      this.lblX.AutoSize = true;
      this.lblX.Location = new System.Drawing.Point(8, 41);
      this.lblX.Name = "lblX";
      this.lblX.Size = new System.Drawing.Size(14, 13);
      this.lblX.TabIndex = 6;
      this.lblX.Text = "X";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(211, 41);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(29, 13);
      this.label2.TabIndex = 5;
      this.label2.Text = "[mm]";
      // 
      // txtXSoll
      // 
      this.txtXSoll.Location = new System.Drawing.Point(161, 38);
      this.txtXSoll.Name = "txtXSoll";
      this.txtXSoll.Size = new System.Drawing.Size(44, 20);
      this.txtXSoll.TabIndex = 3;
      this.txtXSoll.Text = "1.000";
      this.txtXSoll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtXSoll_KeyDown);
      this.txtXSoll.Leave += new System.EventHandler(this.txtXSoll_Leave);
      // 
      // txtXIst
      // 
      this.txtXIst.Location = new System.Drawing.Point(58, 38);
      this.txtXIst.Name = "txtXIst";
      this.txtXIst.Size = new System.Drawing.Size(44, 20);
      this.txtXIst.TabIndex = 2;
      this.txtXIst.Text = "1.000";
      this.txtXIst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtXIst_KeyDown);
      this.txtXIst.Leave += new System.EventHandler(this.txtXIst_Leave);
      // 
      // btnAbbrechen
      // 
      this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAbbrechen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnAbbrechen.Location = new System.Drawing.Point(197, 145);
      this.btnAbbrechen.Name = "btnAbbrechen";
      this.btnAbbrechen.Size = new System.Drawing.Size(75, 28);
      this.btnAbbrechen.TabIndex = 14;
      this.btnAbbrechen.Text = "Abbrechen";
      this.btnAbbrechen.UseVisualStyleBackColor = true;
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnOk.Location = new System.Drawing.Point(4, 145);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 28);
      this.btnOk.TabIndex = 13;
      this.btnOk.Text = "OK";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // frmSkalierenStauchenStrecken
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(277, 179);
      this.ControlBox = false;
      this.Controls.Add(this.btnAbbrechen);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.gbxRaster);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmSkalierenStauchenStrecken";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Skalieren Strecken Stauchen";
      this.Load += new System.EventHandler(this.frmSkalierenStauchenStrecken_Load);
      this.gbxRaster.ResumeLayout(false);
      this.gbxRaster.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.GroupBox gbxRaster;
    private System.Windows.Forms.CheckBox chkSkalieren_XY_gleich;
    private System.Windows.Forms.Label lblY;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.TextBox txtYSoll;
    private System.Windows.Forms.TextBox txtYIst;
    private System.Windows.Forms.Label lblX;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox txtXSoll;
    private System.Windows.Forms.TextBox txtXIst;
    private System.Windows.Forms.Label lblSoll;
    private System.Windows.Forms.Label lblIst;
    private System.Windows.Forms.Button btnAbbrechen;
    private System.Windows.Forms.Button btnOk;
  }
}
