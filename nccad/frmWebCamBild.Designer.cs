namespace nccad
{
    partial class frmWebCamBild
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
            this.gbxVideo = new System.Windows.Forms.GroupBox();
            this.pbxVideo = new System.Windows.Forms.PictureBox();
            this.gbxKameraAuswahl = new System.Windows.Forms.GroupBox();
            this.btnStartCamera = new System.Windows.Forms.Button();
            this.cmbWebCam = new System.Windows.Forms.ComboBox();
            this.btnFensterSchliessen = new System.Windows.Forms.Button();
            this.gbxVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxVideo)).BeginInit();
            this.gbxKameraAuswahl.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxVideo
            // 
            this.gbxVideo.Controls.Add(this.pbxVideo);
            this.gbxVideo.Location = new System.Drawing.Point(12, 12);
            this.gbxVideo.Name = "gbxVideo";
            this.gbxVideo.Size = new System.Drawing.Size(330, 270);
            this.gbxVideo.TabIndex = 0;
            this.gbxVideo.TabStop = false;
            this.gbxVideo.Text = "Video";
            // 
            // pbxVideo
            // 
            this.pbxVideo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbxVideo.Location = new System.Drawing.Point(6, 19);
            this.pbxVideo.Name = "pbxVideo";
            this.pbxVideo.Size = new System.Drawing.Size(320, 240);
            this.pbxVideo.TabIndex = 0;
            this.pbxVideo.TabStop = false;
            // 
            // gbxKameraAuswahl
            // 
            this.gbxKameraAuswahl.Controls.Add(this.btnStartCamera);
            this.gbxKameraAuswahl.Controls.Add(this.cmbWebCam);
            this.gbxKameraAuswahl.Location = new System.Drawing.Point(12, 283);
            this.gbxKameraAuswahl.Name = "gbxKameraAuswahl";
            this.gbxKameraAuswahl.Size = new System.Drawing.Size(330, 68);
            this.gbxKameraAuswahl.TabIndex = 1;
            this.gbxKameraAuswahl.TabStop = false;
            this.gbxKameraAuswahl.Text = "Kamera-Auswahl";
            // 
            // btnStartCamera
            // 
            this.btnStartCamera.Location = new System.Drawing.Point(224, 19);
            this.btnStartCamera.Name = "btnStartCamera";
            this.btnStartCamera.Size = new System.Drawing.Size(100, 36);
            this.btnStartCamera.TabIndex = 1;
            this.btnStartCamera.Text = "Kamera neu starten";
            this.btnStartCamera.UseVisualStyleBackColor = true;
            this.btnStartCamera.Click += new System.EventHandler(this.btnStartCamera_Click);
            // 
            // cmbWebCam
            // 
            this.cmbWebCam.FormattingEnabled = true;
            this.cmbWebCam.Location = new System.Drawing.Point(15, 28);
            this.cmbWebCam.Name = "cmbWebCam";
            this.cmbWebCam.Size = new System.Drawing.Size(180, 21);
            this.cmbWebCam.TabIndex = 0;
            this.cmbWebCam.SelectedIndexChanged += new System.EventHandler(this.cmbWebCam_SelectedIndexChanged);
            // 
            // btnFensterSchliessen
            // 
            this.btnFensterSchliessen.Location = new System.Drawing.Point(210, 357);
            this.btnFensterSchliessen.Name = "btnFensterSchliessen";
            this.btnFensterSchliessen.Size = new System.Drawing.Size(132, 47);
            this.btnFensterSchliessen.TabIndex = 2;
            this.btnFensterSchliessen.Text = "Fenster schliessen";
            this.btnFensterSchliessen.UseVisualStyleBackColor = true;
            this.btnFensterSchliessen.Click += new System.EventHandler(this.btnFensterSchliessen_Click);
            // 
            // frmWebCamBild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 410);
            this.ControlBox = false;
            this.Controls.Add(this.btnFensterSchliessen);
            this.Controls.Add(this.gbxKameraAuswahl);
            this.Controls.Add(this.gbxVideo);
            this.Name = "frmWebCamBild";
            this.Text = "Webcam Bild";
            this.Load += new System.EventHandler(this.frmWebCamBild_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmWebCamBild_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmWebCamBild_FormClosing);
            this.gbxVideo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxVideo)).EndInit();
            this.gbxKameraAuswahl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbxVideo;
        private System.Windows.Forms.GroupBox gbxKameraAuswahl;
        private System.Windows.Forms.Button btnFensterSchliessen;
        private System.Windows.Forms.PictureBox pbxVideo;
        private System.Windows.Forms.Button btnStartCamera;
        private System.Windows.Forms.ComboBox cmbWebCam;
    }
}
