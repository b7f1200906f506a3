namespace OUTM
{
    partial class frmInitialisierung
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInitialisierung));
            this.GBO_InitKosy = new System.Windows.Forms.GroupBox();
            this.LAB_Fortschritt = new System.Windows.Forms.Label();
            this.LAB_StatusText = new System.Windows.Forms.Label();
            this.LAB_InfoText = new System.Windows.Forms.Label();
            this.LAB_Status = new System.Windows.Forms.Label();
            this.PRB_InitKosy = new System.Windows.Forms.ProgressBar();
            this.LAB_Info = new System.Windows.Forms.Label();
            this.GBO_InitKosy.SuspendLayout();
            this.SuspendLayout();
            // 
            // GBO_InitKosy
            // 
            this.GBO_InitKosy.Controls.Add(this.LAB_Fortschritt);
            this.GBO_InitKosy.Controls.Add(this.LAB_StatusText);
            this.GBO_InitKosy.Controls.Add(this.LAB_InfoText);
            this.GBO_InitKosy.Controls.Add(this.LAB_Status);
            this.GBO_InitKosy.Controls.Add(this.PRB_InitKosy);
            this.GBO_InitKosy.Controls.Add(this.LAB_Info);
            this.GBO_InitKosy.Location = new System.Drawing.Point(12, 12);
            this.GBO_InitKosy.Name = "GBO_InitKosy";
            this.GBO_InitKosy.Size = new System.Drawing.Size(518, 115);
            this.GBO_InitKosy.TabIndex = 3;
            this.GBO_InitKosy.TabStop = false;
            this.GBO_InitKosy.Text = "Initialisierung...";
            // 
            // LAB_Fortschritt
            // 
            this.LAB_Fortschritt.Location = new System.Drawing.Point(25, 49);
            this.LAB_Fortschritt.Name = "LAB_Fortschritt";
            this.LAB_Fortschritt.Size = new System.Drawing.Size(71, 21);
            this.LAB_Fortschritt.TabIndex = 7;
            this.LAB_Fortschritt.Text = "Fortschritt:";
            // 
            // LAB_StatusText
            // 
            this.LAB_StatusText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LAB_StatusText.Location = new System.Drawing.Point(116, 80);
            this.LAB_StatusText.Name = "LAB_StatusText";
            this.LAB_StatusText.Size = new System.Drawing.Size(381, 24);
            this.LAB_StatusText.TabIndex = 6;
            this.LAB_StatusText.Text = "Status-Text";
            // 
            // LAB_InfoText
            // 
            this.LAB_InfoText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LAB_InfoText.Location = new System.Drawing.Point(118, 16);
            this.LAB_InfoText.Name = "LAB_InfoText";
            this.LAB_InfoText.Size = new System.Drawing.Size(379, 25);
            this.LAB_InfoText.TabIndex = 5;
            this.LAB_InfoText.Text = "Info-Text";
            // 
            // LAB_Status
            // 
            this.LAB_Status.Location = new System.Drawing.Point(25, 81);
            this.LAB_Status.Name = "LAB_Status";
            this.LAB_Status.Size = new System.Drawing.Size(71, 23);
            this.LAB_Status.TabIndex = 4;
            this.LAB_Status.Text = "Status:";
            // 
            // PRB_InitKosy
            // 
            this.PRB_InitKosy.Location = new System.Drawing.Point(116, 48);
            this.PRB_InitKosy.Name = "PRB_InitKosy";
            this.PRB_InitKosy.Size = new System.Drawing.Size(382, 22);
            this.PRB_InitKosy.TabIndex = 3;
            // 
            // LAB_Info
            // 
            this.LAB_Info.Location = new System.Drawing.Point(25, 19);
            this.LAB_Info.Name = "LAB_Info";
            this.LAB_Info.Size = new System.Drawing.Size(71, 22);
            this.LAB_Info.TabIndex = 1;
            this.LAB_Info.Text = "Info:";
            // 
            // frmInitialisierung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 143);
            this.ControlBox = false;
            this.Controls.Add(this.GBO_InitKosy);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInitialisierung";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "INITIALISIERUNG";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmInitialisierung_Load);
            this.Activated += new System.EventHandler(this.frmInitialisierung_Activated);
            this.GBO_InitKosy.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GBO_InitKosy;
        public System.Windows.Forms.Label LAB_StatusText;
        public System.Windows.Forms.Label LAB_InfoText;
        public System.Windows.Forms.Label LAB_Status;
        public System.Windows.Forms.ProgressBar PRB_InitKosy;
        public System.Windows.Forms.Label LAB_Info;
        public System.Windows.Forms.Label LAB_Fortschritt;
    }
}
