namespace nccad
{
    partial class frmBAE_WebCam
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBAE_WebCam));
            this.gbxLiveBild = new System.Windows.Forms.GroupBox();
            this.pbxVideo = new System.Windows.Forms.PictureBox();
            this.gbxEinstellungen = new System.Windows.Forms.GroupBox();
            this.btnAntrieb = new System.Windows.Forms.Button();
            this.tbxVorschubScan = new System.Windows.Forms.TextBox();
            this.lblScanVorschub = new System.Windows.Forms.Label();
            this.lblScan3DsoftwarePfad = new System.Windows.Forms.Label();
            this.tbxScan3DsoftwarePfad = new System.Windows.Forms.TextBox();
            this.lblSpeicherpfadScanProjekte = new System.Windows.Forms.Label();
            this.tbxSpeichernUnter = new System.Windows.Forms.TextBox();
            this.gbxBildtyp = new System.Windows.Forms.GroupBox();
            this.rbtnPng = new System.Windows.Forms.RadioButton();
            this.rbtnGif = new System.Windows.Forms.RadioButton();
            this.rbtnJpeg = new System.Windows.Forms.RadioButton();
            this.rbtnBmp = new System.Windows.Forms.RadioButton();
            this.sfdSpeichern = new System.Windows.Forms.SaveFileDialog();
            this.fbdSpeicherortWaehlen = new System.Windows.Forms.FolderBrowserDialog();
            this.ttpToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.gbxKameraauswahl = new System.Windows.Forms.GroupBox();
            this.cmbWebCam = new System.Windows.Forms.ComboBox();
            this.btnStartCamera = new System.Windows.Forms.Button();
            this.ofdScan3Dsoftware = new System.Windows.Forms.OpenFileDialog();
            this.gbxLiveBild.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxVideo)).BeginInit();
            this.gbxEinstellungen.SuspendLayout();
            this.gbxBildtyp.SuspendLayout();
            this.gbxKameraauswahl.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxLiveBild
            // 
            this.gbxLiveBild.Controls.Add(this.pbxVideo);
            this.gbxLiveBild.Location = new System.Drawing.Point(12, 12);
            this.gbxLiveBild.Name = "gbxLiveBild";
            this.gbxLiveBild.Size = new System.Drawing.Size(334, 269);
            this.gbxLiveBild.TabIndex = 1;
            this.gbxLiveBild.TabStop = false;
            this.gbxLiveBild.Text = "Video";
            // 
            // pbxVideo
            // 
            this.pbxVideo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbxVideo.Location = new System.Drawing.Point(6, 19);
            this.pbxVideo.Name = "pbxVideo";
            this.pbxVideo.Size = new System.Drawing.Size(320, 240);
            this.pbxVideo.TabIndex = 1;
            this.pbxVideo.TabStop = false;
            // 
            // gbxEinstellungen
            // 
            this.gbxEinstellungen.Controls.Add(this.btnAntrieb);
            this.gbxEinstellungen.Controls.Add(this.tbxVorschubScan);
            this.gbxEinstellungen.Controls.Add(this.lblScanVorschub);
            this.gbxEinstellungen.Controls.Add(this.lblScan3DsoftwarePfad);
            this.gbxEinstellungen.Controls.Add(this.tbxScan3DsoftwarePfad);
            this.gbxEinstellungen.Controls.Add(this.lblSpeicherpfadScanProjekte);
            this.gbxEinstellungen.Controls.Add(this.tbxSpeichernUnter);
            this.gbxEinstellungen.Controls.Add(this.gbxBildtyp);
            this.gbxEinstellungen.Location = new System.Drawing.Point(361, 12);
            this.gbxEinstellungen.Name = "gbxEinstellungen";
            this.gbxEinstellungen.Size = new System.Drawing.Size(334, 269);
            this.gbxEinstellungen.TabIndex = 9;
            this.gbxEinstellungen.TabStop = false;
            this.gbxEinstellungen.Text = "Einstellungen";
            // 
            // btnAntrieb
            // 
            this.btnAntrieb.Location = new System.Drawing.Point(9, 219);
            this.btnAntrieb.Name = "btnAntrieb";
            this.btnAntrieb.Size = new System.Drawing.Size(120, 40);
            this.btnAntrieb.TabIndex = 13;
            this.btnAntrieb.Text = "Parameter \r\nDrehtellerantrieb";
            this.btnAntrieb.UseVisualStyleBackColor = true;
            this.btnAntrieb.Click += new System.EventHandler(this.btnAntrieb_Click);
            // 
            // tbxVorschubScan
            // 
            this.tbxVorschubScan.Location = new System.Drawing.Point(116, 181);
            this.tbxVorschubScan.Name = "tbxVorschubScan";
            this.tbxVorschubScan.Size = new System.Drawing.Size(65, 20);
            this.tbxVorschubScan.TabIndex = 12;
            this.tbxVorschubScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxVorschubScan_KeyDown);
            this.tbxVorschubScan.Leave += new System.EventHandler(this.tbxVorschubScan_Leave);
            // 
            // lblScanVorschub
            // 
            this.lblScanVorschub.Location = new System.Drawing.Point(9, 181);
            this.lblScanVorschub.Name = "lblScanVorschub";
            this.lblScanVorschub.Size = new System.Drawing.Size(101, 20);
            this.lblScanVorschub.TabIndex = 11;
            this.lblScanVorschub.Text = "Scan-Vorschub:";
            this.lblScanVorschub.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblScan3DsoftwarePfad
            // 
            this.lblScan3DsoftwarePfad.Location = new System.Drawing.Point(9, 13);
            this.lblScan3DsoftwarePfad.Name = "lblScan3DsoftwarePfad";
            this.lblScan3DsoftwarePfad.Size = new System.Drawing.Size(319, 20);
            this.lblScan3DsoftwarePfad.TabIndex = 10;
            this.lblScan3DsoftwarePfad.Text = "Scan3D-Anwendung:";
            this.lblScan3DsoftwarePfad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxScan3DsoftwarePfad
            // 
            this.tbxScan3DsoftwarePfad.Location = new System.Drawing.Point(9, 41);
            this.tbxScan3DsoftwarePfad.Name = "tbxScan3DsoftwarePfad";
            this.tbxScan3DsoftwarePfad.Size = new System.Drawing.Size(319, 20);
            this.tbxScan3DsoftwarePfad.TabIndex = 9;
            this.tbxScan3DsoftwarePfad.Text = "Klicken und wählen ...";
            this.tbxScan3DsoftwarePfad.WordWrap = false;
            this.tbxScan3DsoftwarePfad.DoubleClick += new System.EventHandler(this.tbxScan3DsoftwarePfad_DoubleClick);
            this.tbxScan3DsoftwarePfad.Click += new System.EventHandler(this.tbxScan3DsoftwarePfad_Click);
            // 
            // lblSpeicherpfadScanProjekte
            // 
            this.lblSpeicherpfadScanProjekte.Location = new System.Drawing.Point(9, 67);
            this.lblSpeicherpfadScanProjekte.Name = "lblSpeicherpfadScanProjekte";
            this.lblSpeicherpfadScanProjekte.Size = new System.Drawing.Size(319, 20);
            this.lblSpeicherpfadScanProjekte.TabIndex = 8;
            this.lblSpeicherpfadScanProjekte.Text = "Speicherpfad für VELTENOR Scan-Projekte:";
            this.lblSpeicherpfadScanProjekte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxSpeichernUnter
            // 
            this.tbxSpeichernUnter.Location = new System.Drawing.Point(9, 95);
            this.tbxSpeichernUnter.Name = "tbxSpeichernUnter";
            this.tbxSpeichernUnter.Size = new System.Drawing.Size(319, 20);
            this.tbxSpeichernUnter.TabIndex = 2;
            this.tbxSpeichernUnter.Text = "Klicken und wählen ...";
            this.tbxSpeichernUnter.WordWrap = false;
            this.tbxSpeichernUnter.DoubleClick += new System.EventHandler(this.tbxSpeichernUnter_DoubleClick);
            this.tbxSpeichernUnter.Click += new System.EventHandler(this.tbxSpeichernUnter_Click);
            // 
            // gbxBildtyp
            // 
            this.gbxBildtyp.Controls.Add(this.rbtnPng);
            this.gbxBildtyp.Controls.Add(this.rbtnGif);
            this.gbxBildtyp.Controls.Add(this.rbtnJpeg);
            this.gbxBildtyp.Controls.Add(this.rbtnBmp);
            this.gbxBildtyp.Location = new System.Drawing.Point(9, 122);
            this.gbxBildtyp.Name = "gbxBildtyp";
            this.gbxBildtyp.Size = new System.Drawing.Size(319, 47);
            this.gbxBildtyp.TabIndex = 5;
            this.gbxBildtyp.TabStop = false;
            this.gbxBildtyp.Text = "Bild-Typ";
            // 
            // rbtnPng
            // 
            this.rbtnPng.Enabled = false;
            this.rbtnPng.Location = new System.Drawing.Point(259, 17);
            this.rbtnPng.Name = "rbtnPng";
            this.rbtnPng.Size = new System.Drawing.Size(53, 21);
            this.rbtnPng.TabIndex = 8;
            this.rbtnPng.TabStop = true;
            this.rbtnPng.Text = "*.png";
            this.rbtnPng.UseVisualStyleBackColor = true;
            // 
            // rbtnGif
            // 
            this.rbtnGif.Enabled = false;
            this.rbtnGif.Location = new System.Drawing.Point(178, 17);
            this.rbtnGif.Name = "rbtnGif";
            this.rbtnGif.Size = new System.Drawing.Size(53, 21);
            this.rbtnGif.TabIndex = 7;
            this.rbtnGif.TabStop = true;
            this.rbtnGif.Text = "*.gif";
            this.rbtnGif.UseVisualStyleBackColor = true;
            // 
            // rbtnJpeg
            // 
            this.rbtnJpeg.Location = new System.Drawing.Point(16, 17);
            this.rbtnJpeg.Name = "rbtnJpeg";
            this.rbtnJpeg.Size = new System.Drawing.Size(53, 21);
            this.rbtnJpeg.TabIndex = 6;
            this.rbtnJpeg.TabStop = true;
            this.rbtnJpeg.Text = "*.jpg";
            this.rbtnJpeg.UseVisualStyleBackColor = true;
            // 
            // rbtnBmp
            // 
            this.rbtnBmp.Enabled = false;
            this.rbtnBmp.Location = new System.Drawing.Point(97, 17);
            this.rbtnBmp.Name = "rbtnBmp";
            this.rbtnBmp.Size = new System.Drawing.Size(53, 21);
            this.rbtnBmp.TabIndex = 5;
            this.rbtnBmp.TabStop = true;
            this.rbtnBmp.Text = "*.bmp";
            this.rbtnBmp.UseVisualStyleBackColor = true;
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSpeichern.Location = new System.Drawing.Point(361, 305);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(120, 40);
            this.btnSpeichern.TabIndex = 6;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(575, 308);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(120, 40);
            this.btnAbbrechen.TabIndex = 5;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // gbxKameraauswahl
            // 
            this.gbxKameraauswahl.Controls.Add(this.cmbWebCam);
            this.gbxKameraauswahl.Controls.Add(this.btnStartCamera);
            this.gbxKameraauswahl.Location = new System.Drawing.Point(12, 287);
            this.gbxKameraauswahl.Name = "gbxKameraauswahl";
            this.gbxKameraauswahl.Size = new System.Drawing.Size(334, 61);
            this.gbxKameraauswahl.TabIndex = 7;
            this.gbxKameraauswahl.TabStop = false;
            this.gbxKameraauswahl.Text = "Kamera";
            // 
            // cmbWebCam
            // 
            this.cmbWebCam.FormattingEnabled = true;
            this.cmbWebCam.Location = new System.Drawing.Point(15, 24);
            this.cmbWebCam.Name = "cmbWebCam";
            this.cmbWebCam.Size = new System.Drawing.Size(170, 21);
            this.cmbWebCam.TabIndex = 11;
            this.cmbWebCam.SelectedIndexChanged += new System.EventHandler(this.cmbWebCam_SelectedIndexChanged);
            // 
            // btnStartCamera
            // 
            this.btnStartCamera.Location = new System.Drawing.Point(208, 13);
            this.btnStartCamera.Name = "btnStartCamera";
            this.btnStartCamera.Size = new System.Drawing.Size(120, 40);
            this.btnStartCamera.TabIndex = 8;
            this.btnStartCamera.Text = "Kamera neu starten";
            this.btnStartCamera.UseVisualStyleBackColor = true;
            this.btnStartCamera.Click += new System.EventHandler(this.btnStartCamera_Click);
            // 
            // ofdScan3Dsoftware
            // 
            this.ofdScan3Dsoftware.FileName = "openFileDialog1";
            // 
            // frmBAE_WebCam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 357);
            this.ControlBox = false;
            this.Controls.Add(this.gbxEinstellungen);
            this.Controls.Add(this.gbxKameraauswahl);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.gbxLiveBild);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBAE_WebCam";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Webcam";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.gbxLiveBild.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxVideo)).EndInit();
            this.gbxEinstellungen.ResumeLayout(false);
            this.gbxEinstellungen.PerformLayout();
            this.gbxBildtyp.ResumeLayout(false);
            this.gbxKameraauswahl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxLiveBild;
        private System.Windows.Forms.PictureBox pbxVideo;
        private System.Windows.Forms.TextBox tbxSpeichernUnter;
        private System.Windows.Forms.SaveFileDialog sfdSpeichern;
        private System.Windows.Forms.FolderBrowserDialog fbdSpeicherortWaehlen;
        private System.Windows.Forms.GroupBox gbxBildtyp;
        private System.Windows.Forms.RadioButton rbtnGif;
        private System.Windows.Forms.RadioButton rbtnJpeg;
        private System.Windows.Forms.RadioButton rbtnBmp;
        private System.Windows.Forms.RadioButton rbtnPng;
        private System.Windows.Forms.ToolTip ttpToolTip;
        private System.Windows.Forms.GroupBox gbxEinstellungen;
        private System.Windows.Forms.Label lblSpeicherpfadScanProjekte;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Label lblScan3DsoftwarePfad;
        private System.Windows.Forms.TextBox tbxScan3DsoftwarePfad;
        private System.Windows.Forms.GroupBox gbxKameraauswahl;
        private System.Windows.Forms.ComboBox cmbWebCam;
        private System.Windows.Forms.Button btnStartCamera;
        private System.Windows.Forms.OpenFileDialog ofdScan3Dsoftware;
        private System.Windows.Forms.TextBox tbxVorschubScan;
        private System.Windows.Forms.Label lblScanVorschub;
        private System.Windows.Forms.Button btnAntrieb;
    }
}
