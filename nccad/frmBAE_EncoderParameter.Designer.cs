namespace nccad {
    partial class frmBAE_EncoderParameter {
        private System.Windows.Forms.GroupBox gbxHinweis;
        private System.Windows.Forms.GroupBox gbxParameter;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox cbxConfirm;
        private System.Windows.Forms.Label lblHinweis;
        private System.Windows.Forms.TextBox tbxInterruptLoops;
        private System.Windows.Forms.Label lblInterruptLoops;
        private System.Windows.Forms.TextBox tbxEncoderLoops;
        private System.Windows.Forms.Label lblEncoderLoops;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBAE_EncoderParameter));
            this.gbxHinweis        = new System.Windows.Forms.GroupBox();
            this.cbxConfirm        = new System.Windows.Forms.CheckBox();
            this.lblHinweis        = new System.Windows.Forms.Label();
            this.gbxParameter      = new System.Windows.Forms.GroupBox();
            this.tbxInterruptLoops = new System.Windows.Forms.TextBox();
            this.lblInterruptLoops = new System.Windows.Forms.Label();
            this.tbxEncoderLoops   = new System.Windows.Forms.TextBox();
            this.lblEncoderLoops   = new System.Windows.Forms.Label();
            this.btnOK             = new System.Windows.Forms.Button();
            this.btnCancel         = new System.Windows.Forms.Button();
            this.gbxHinweis.SuspendLayout();
            this.gbxParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxHinweis
            // 
            this.gbxHinweis.Controls.Add(this.cbxConfirm);
            this.gbxHinweis.Controls.Add(this.lblHinweis);
            this.gbxHinweis.Location = new System.Drawing.Point(10, 10);
            this.gbxHinweis.Name     = "gbxHinweis";
            this.gbxHinweis.Size     = new System.Drawing.Size(360, 150);
            this.gbxHinweis.TabIndex = 0;
            this.gbxHinweis.TabStop  = false;
            this.gbxHinweis.Text     = "HINWEIS";
            // 
            // cbxConfirm
            // 
            this.cbxConfirm.Location = new System.Drawing.Point(266, 113);
            this.cbxConfirm.Name     = "cbxConfirm";
            this.cbxConfirm.Size     = new System.Drawing.Size(88, 24);
            this.cbxConfirm.TabIndex = 1;
            this.cbxConfirm.Text     = "Akzeptiert";
            this.cbxConfirm.UseVisualStyleBackColor = true;
            this.cbxConfirm.CheckedChanged += new System.EventHandler(this.cbxConfirm_CheckedChanged);
            // 
            // lblHinweis
            // 
            this.lblHinweis.Location = new System.Drawing.Point(6, 16);
            this.lblHinweis.Name     = "lblHinweis";
            this.lblHinweis.Size     = new System.Drawing.Size(348, 101);
            this.lblHinweis.TabIndex = 0;
            this.lblHinweis.Text     = resources.GetString("lblHinweis.Text");
            // 
            // gbxParameter
            // 
            this.gbxParameter.Controls.Add(this.tbxInterruptLoops);
            this.gbxParameter.Controls.Add(this.lblInterruptLoops);
            this.gbxParameter.Controls.Add(this.tbxEncoderLoops);
            this.gbxParameter.Controls.Add(this.lblEncoderLoops);
            this.gbxParameter.Location = new System.Drawing.Point(10, 160);
            this.gbxParameter.Name     = "gbxParameter";
            this.gbxParameter.Size     = new System.Drawing.Size(360, 75);
            this.gbxParameter.TabIndex = 1;
            this.gbxParameter.TabStop  = false;
            this.gbxParameter.Text     = "PARAMETER";
            // 
            // tbxInterruptLoops
            // 
            this.tbxInterruptLoops.Location  = new System.Drawing.Point(117, 46);
            this.tbxInterruptLoops.MaxLength = 5;
            this.tbxInterruptLoops.Name      = "tbxInterruptLoops";
            this.tbxInterruptLoops.Size      = new System.Drawing.Size(100, 20);
            this.tbxInterruptLoops.TabIndex  = 8;
            this.tbxInterruptLoops.Text      = "65535";
            this.tbxInterruptLoops.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblInterruptLoops
            // 
            this.lblInterruptLoops.Location = new System.Drawing.Point(13, 49);
            this.lblInterruptLoops.Name     = "lblInterruptLoops";
            this.lblInterruptLoops.Size     = new System.Drawing.Size(100, 13);
            this.lblInterruptLoops.TabIndex = 7;
            this.lblInterruptLoops.Text     = "Interrupt-Loops:";
            // 
            // tbxEncoderLoops
            // 
            this.tbxEncoderLoops.Location  = new System.Drawing.Point(117, 19);
            this.tbxEncoderLoops.MaxLength = 6;
            this.tbxEncoderLoops.Name      = "tbxEncoderLoops";
            this.tbxEncoderLoops.Size      = new System.Drawing.Size(100, 20);
            this.tbxEncoderLoops.TabIndex  = 6;
            this.tbxEncoderLoops.Text      = "4294967295";
            this.tbxEncoderLoops.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblEncoderLoops
            // 
            this.lblEncoderLoops.Location = new System.Drawing.Point(13, 22);
            this.lblEncoderLoops.Name     = "lblEncoderLoops";
            this.lblEncoderLoops.Size     = new System.Drawing.Size(100, 13);
            this.lblEncoderLoops.TabIndex = 5;
            this.lblEncoderLoops.Text     = "Encoder-Loops:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(10, 261);
            this.btnOK.Name     = "btnOK";
            this.btnOK.Size     = new System.Drawing.Size(80, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text     = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(292, 261);
            this.btnCancel.Name     = "btnCancel";
            this.btnCancel.Size     = new System.Drawing.Size(80, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text     = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmBAE_EncoderParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode       = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize          = new System.Drawing.Size(384, 303);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxParameter);
            this.Controls.Add(this.gbxHinweis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon            = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox     = false;
            this.MinimizeBox     = false;
            this.Name            = "frmBAE_EncoderParameter";
            this.StartPosition   = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text            = "BLDC-Motor Encoderparameter";
            this.Load += new System.EventHandler(this.frmBAE_EncoderParameter_Load);
            this.gbxHinweis.ResumeLayout(false);
            this.gbxParameter.ResumeLayout(false);
            this.gbxParameter.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
