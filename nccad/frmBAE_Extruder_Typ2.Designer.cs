namespace nccad {
  partial class frmBAE_Extruder_Typ2 {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private KOSY_UTILS.StringUtils mySU = new KOSY_UTILS.StringUtils();

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing){
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf mit dem Code-Editor nicht geändert werden.
    /// </summary>
    private void InitializeComponent() {
      this.btnSpeichern = new System.Windows.Forms.Button();
      this.btnAbbrechen = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.gbxSlicer = new System.Windows.Forms.GroupBox();
      this.rbtnSlicer1 = new System.Windows.Forms.RadioButton();
      this.rbtnSlicer = new System.Windows.Forms.RadioButton();
      this.gbxLevel = new System.Windows.Forms.GroupBox();
      this.lblAD_Off_level = new System.Windows.Forms.Label();
      this.tbxAD_Off = new System.Windows.Forms.TextBox();
      this.lblAD_Off = new System.Windows.Forms.Label();
      this.lblAD_On_level = new System.Windows.Forms.Label();
      this.tbxAD_On = new System.Windows.Forms.TextBox();
      this.lblAD_On = new System.Windows.Forms.Label();
      this.gbxWaitTime = new System.Windows.Forms.GroupBox();
      this.lblOverTime = new System.Windows.Forms.Label();
      this.tbxOverHeatTime = new System.Windows.Forms.TextBox();
      this.lblOverHeatTime = new System.Windows.Forms.Label();
      this.lblPreTime = new System.Windows.Forms.Label();
      this.tbxPreHeatTime = new System.Windows.Forms.TextBox();
      this.lblPrevHeatTime = new System.Windows.Forms.Label();
      this.gbxSlicer.SuspendLayout();
      this.gbxLevel.SuspendLayout();
      this.gbxWaitTime.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnSpeichern
      // 
      this.btnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnSpeichern.Location = new System.Drawing.Point(219, 471);
      this.btnSpeichern.Name = "btnSpeichern";
      this.btnSpeichern.Size = new System.Drawing.Size(100, 23);
      this.btnSpeichern.TabIndex = 7;
      this.btnSpeichern.Text = "Speichern";
      this.btnSpeichern.UseVisualStyleBackColor = true;
      this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
      // 
      // btnAbbrechen
      // 
      this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAbbrechen.Location = new System.Drawing.Point(442, 471);
      this.btnAbbrechen.Name = "btnAbbrechen";
      this.btnAbbrechen.Size = new System.Drawing.Size(100, 23);
      this.btnAbbrechen.TabIndex = 6;
      this.btnAbbrechen.Text = "Abbrechen";
      this.btnAbbrechen.UseVisualStyleBackColor = true;
      this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnOK.Location = new System.Drawing.Point(12, 471);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(100, 23);
      this.btnOK.TabIndex = 5;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOKlick);
      // 
      // gbxSlicer
      // 
      this.gbxSlicer.Controls.Add(this.rbtnSlicer1);
      this.gbxSlicer.Controls.Add(this.rbtnSlicer);
      this.gbxSlicer.Location = new System.Drawing.Point(29, 33);
      this.gbxSlicer.Name = "gbxSlicer";
      this.gbxSlicer.Size = new System.Drawing.Size(200, 100);
      this.gbxSlicer.TabIndex = 8;
      this.gbxSlicer.TabStop = false;
      this.gbxSlicer.Text = "Slicer";
      // 
      // rbtnSlicer1
      // 
      this.rbtnSlicer1.AutoSize = true;
      this.rbtnSlicer1.Location = new System.Drawing.Point(45, 64);
      this.rbtnSlicer1.Name = "rbtnSlicer1";
      this.rbtnSlicer1.Size = new System.Drawing.Size(60, 17);
      this.rbtnSlicer1.TabIndex = 1;
      this.rbtnSlicer1.Text = "Slicer 1";
      this.rbtnSlicer1.UseVisualStyleBackColor = true;
      // 
      // rbtnSlicer
      // 
      this.rbtnSlicer.AutoSize = true;
      this.rbtnSlicer.Checked = true;
      this.rbtnSlicer.Location = new System.Drawing.Point(45, 19);
      this.rbtnSlicer.Name = "rbtnSlicer";
      this.rbtnSlicer.Size = new System.Drawing.Size(51, 17);
      this.rbtnSlicer.TabIndex = 0;
      this.rbtnSlicer.TabStop = true;
      this.rbtnSlicer.Text = "Slicer";
      this.rbtnSlicer.UseVisualStyleBackColor = true;
      // 
      // gbxLevel
      // 
      this.gbxLevel.Controls.Add(this.lblAD_Off_level);
      this.gbxLevel.Controls.Add(this.tbxAD_Off);
      this.gbxLevel.Controls.Add(this.lblAD_Off);
      this.gbxLevel.Controls.Add(this.lblAD_On_level);
      this.gbxLevel.Controls.Add(this.tbxAD_On);
      this.gbxLevel.Controls.Add(this.lblAD_On);
      this.gbxLevel.Location = new System.Drawing.Point(272, 33);
      this.gbxLevel.Name = "gbxLevel";
      this.gbxLevel.Size = new System.Drawing.Size(253, 136);
      this.gbxLevel.TabIndex = 9;
      this.gbxLevel.TabStop = false;
      this.gbxLevel.Text = "Pegel";
      // 
      // lblAD_Off_level
      // 
      this.lblAD_Off_level.AutoSize = true;
      this.lblAD_Off_level.Location = new System.Drawing.Point(196, 85);
      this.lblAD_Off_level.Name = "lblAD_Off_level";
      this.lblAD_Off_level.Size = new System.Drawing.Size(43, 13);
      this.lblAD_Off_level.TabIndex = 5;
      this.lblAD_Off_level.Text = "0..1023";
      // 
      // tbxAD_Off
      // 
      this.tbxAD_Off.Location = new System.Drawing.Point(80, 81);
      this.tbxAD_Off.Name = "tbxAD_Off";
      this.tbxAD_Off.Size = new System.Drawing.Size(100, 20);
      this.tbxAD_Off.TabIndex = 4;
      this.tbxAD_Off.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxZahl_KeyDown);
      // 
      // lblAD_Off
      // 
      this.lblAD_Off.AutoSize = true;
      this.lblAD_Off.Location = new System.Drawing.Point(18, 84);
      this.lblAD_Off.Name = "lblAD_Off";
      this.lblAD_Off.Size = new System.Drawing.Size(45, 13);
      this.lblAD_Off.TabIndex = 3;
      this.lblAD_Off.Text = "AD OFF";
      // 
      // lblAD_On_level
      // 
      this.lblAD_On_level.AutoSize = true;
      this.lblAD_On_level.Location = new System.Drawing.Point(198, 46);
      this.lblAD_On_level.Name = "lblAD_On_level";
      this.lblAD_On_level.Size = new System.Drawing.Size(43, 13);
      this.lblAD_On_level.TabIndex = 2;
      this.lblAD_On_level.Text = "0..1023";
      // 
      // tbxAD_On
      // 
      this.tbxAD_On.Location = new System.Drawing.Point(80, 42);
      this.tbxAD_On.Name = "tbxAD_On";
      this.tbxAD_On.Size = new System.Drawing.Size(100, 20);
      this.tbxAD_On.TabIndex = 1;
      this.tbxAD_On.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxZahl_KeyDown);
      // 
      // lblAD_On
      // 
      this.lblAD_On.AutoSize = true;
      this.lblAD_On.Location = new System.Drawing.Point(21, 45);
      this.lblAD_On.Name = "lblAD_On";
      this.lblAD_On.Size = new System.Drawing.Size(41, 13);
      this.lblAD_On.TabIndex = 0;
      this.lblAD_On.Text = "AD ON";
      // 
      // gbxWaitTime
      // 
      this.gbxWaitTime.Controls.Add(this.lblOverTime);
      this.gbxWaitTime.Controls.Add(this.tbxOverHeatTime);
      this.gbxWaitTime.Controls.Add(this.lblOverHeatTime);
      this.gbxWaitTime.Controls.Add(this.lblPreTime);
      this.gbxWaitTime.Controls.Add(this.tbxPreHeatTime);
      this.gbxWaitTime.Controls.Add(this.lblPrevHeatTime);
      this.gbxWaitTime.Location = new System.Drawing.Point(270, 185);
      this.gbxWaitTime.Name = "gbxWaitTime";
      this.gbxWaitTime.Size = new System.Drawing.Size(253, 136);
      this.gbxWaitTime.TabIndex = 10;
      this.gbxWaitTime.TabStop = false;
      this.gbxWaitTime.Text = "Wartezeit";
      // 
      // lblOverTime
      // 
      this.lblOverTime.AutoSize = true;
      this.lblOverTime.Location = new System.Drawing.Point(196, 85);
      this.lblOverTime.Name = "lblOverTime";
      this.lblOverTime.Size = new System.Drawing.Size(29, 13);
      this.lblOverTime.TabIndex = 5;
      this.lblOverTime.Text = "Sek.";
      // 
      // tbxOverHeatTime
      // 
      this.tbxOverHeatTime.Location = new System.Drawing.Point(80, 81);
      this.tbxOverHeatTime.Name = "tbxOverHeatTime";
      this.tbxOverHeatTime.Size = new System.Drawing.Size(100, 20);
      this.tbxOverHeatTime.TabIndex = 4;
      this.tbxOverHeatTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxZahl_KeyDown);
      // 
      // lblOverHeatTime
      // 
      this.lblOverHeatTime.AutoSize = true;
      this.lblOverHeatTime.Location = new System.Drawing.Point(8, 84);
      this.lblOverHeatTime.Name = "lblOverHeatTime";
      this.lblOverHeatTime.Size = new System.Drawing.Size(69, 13);
      this.lblOverHeatTime.TabIndex = 3;
      this.lblOverHeatTime.Text = "Nachglühzeit";
      // 
      // lblPreTime
      // 
      this.lblPreTime.AutoSize = true;
      this.lblPreTime.Location = new System.Drawing.Point(198, 46);
      this.lblPreTime.Name = "lblPreTime";
      this.lblPreTime.Size = new System.Drawing.Size(29, 13);
      this.lblPreTime.TabIndex = 2;
      this.lblPreTime.Text = "Sek.";
      // 
      // tbxPreHeatTime
      // 
      this.tbxPreHeatTime.Location = new System.Drawing.Point(80, 42);
      this.tbxPreHeatTime.Name = "tbxPreHeatTime";
      this.tbxPreHeatTime.Size = new System.Drawing.Size(100, 20);
      this.tbxPreHeatTime.TabIndex = 1;
      this.tbxPreHeatTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxZahl_KeyDown);
      // 
      // lblPrevHeatTime
      // 
      this.lblPrevHeatTime.AutoSize = true;
      this.lblPrevHeatTime.Location = new System.Drawing.Point(8, 45);
      this.lblPrevHeatTime.Name = "lblPrevHeatTime";
      this.lblPrevHeatTime.Size = new System.Drawing.Size(59, 13);
      this.lblPrevHeatTime.TabIndex = 0;
      this.lblPrevHeatTime.Text = "Vorglühzeit";
      // 
      // frmBAE_Extruder_Typ2
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(557, 506);
      this.Controls.Add(this.gbxWaitTime);
      this.Controls.Add(this.gbxLevel);
      this.Controls.Add(this.gbxSlicer);
      this.Controls.Add(this.btnSpeichern);
      this.Controls.Add(this.btnAbbrechen);
      this.Controls.Add(this.btnOK);
      this.Name = "frmBAE_Extruder_Typ2";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Extruder2";
      this.Load += new System.EventHandler(this.frmBAE_Extruder_Typ2_Load);
      this.gbxSlicer.ResumeLayout(false);
      this.gbxSlicer.PerformLayout();
      this.gbxLevel.ResumeLayout(false);
      this.gbxLevel.PerformLayout();
      this.gbxWaitTime.ResumeLayout(false);
      this.gbxWaitTime.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Button btnSpeichern;
    private System.Windows.Forms.Button btnAbbrechen;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.GroupBox gbxSlicer;
    private System.Windows.Forms.RadioButton rbtnSlicer1;
    private System.Windows.Forms.RadioButton rbtnSlicer;
    private System.Windows.Forms.GroupBox gbxLevel;
    private System.Windows.Forms.Label lblAD_On;
    private System.Windows.Forms.TextBox tbxAD_On;
    private System.Windows.Forms.Label lblAD_Off_level;
    private System.Windows.Forms.TextBox tbxAD_Off;
    private System.Windows.Forms.Label lblAD_Off;
    private System.Windows.Forms.Label lblAD_On_level;
    private System.Windows.Forms.GroupBox gbxWaitTime;
    private System.Windows.Forms.Label lblOverTime;
    private System.Windows.Forms.TextBox tbxOverHeatTime;
    private System.Windows.Forms.Label lblOverHeatTime;
    private System.Windows.Forms.Label lblPreTime;
    private System.Windows.Forms.TextBox tbxPreHeatTime;
    private System.Windows.Forms.Label lblPrevHeatTime;
  }
}
