namespace nccad
{
    partial class frmMB_HMI_ColorSelection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.tchlblPanels = new System.Windows.Forms.Label();
            this.lblUeberschrift = new System.Windows.Forms.Label();
            this.lblPictureBoxes = new System.Windows.Forms.Label();
            this.lblLabels = new System.Windows.Forms.Label();
            this.lblHeaderFooter = new System.Windows.Forms.Label();
            this.btnTchPanelsFarbe = new System.Windows.Forms.Button();
            this.btnLabelsFarbe = new System.Windows.Forms.Button();
            this.btnPictureBoxesFarbe = new System.Windows.Forms.Button();
            this.btnHeaderFooterFarbe = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pbxTchPanels = new System.Windows.Forms.PictureBox();
            this.pbxPictureBoxes = new System.Windows.Forms.PictureBox();
            this.pbxLabels = new System.Windows.Forms.PictureBox();
            this.pbxHeaderFooter = new System.Windows.Forms.PictureBox();
            this.pbxPnl600 = new System.Windows.Forms.PictureBox();
            this.pbxGrund = new System.Windows.Forms.PictureBox();
            this.btnPnl600Farbe = new System.Windows.Forms.Button();
            this.btnGrundFarbe = new System.Windows.Forms.Button();
            this.lblPnl600 = new System.Windows.Forms.Label();
            this.lblGrund = new System.Windows.Forms.Label();
            this.pbxTextColor = new System.Windows.Forms.PictureBox();
            this.btnTextColorFarbe = new System.Windows.Forms.Button();
            this.lblTextColor = new System.Windows.Forms.Label();
            this.btnTextColorDefault = new System.Windows.Forms.Button();
            this.btnPnl600Transparent = new System.Windows.Forms.Button();
            this.btnGrundTransparent = new System.Windows.Forms.Button();
            this.btnHeaderFooterTransparent = new System.Windows.Forms.Button();
            this.btnPictureBoxesTransparent = new System.Windows.Forms.Button();
            this.btnLabelsTransparent = new System.Windows.Forms.Button();
            this.btnTchPanelsTransparent = new System.Windows.Forms.Button();
            this.btnAlleTransparent = new System.Windows.Forms.Button();
            this.btnChooseWallpaper = new System.Windows.Forms.Button();
            this.btnRemWallpaper = new System.Windows.Forms.Button();
            this.btnDegaultColors = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTchPanels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPictureBoxes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLabels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxHeaderFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPnl600)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxGrund)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTextColor)).BeginInit();
            this.SuspendLayout();
            // 
            // tchlblPanels
            // 
            this.tchlblPanels.Location = new System.Drawing.Point(20, 180);
            this.tchlblPanels.Name = "tchlblPanels";
            this.tchlblPanels.Size = new System.Drawing.Size(100, 23);
            this.tchlblPanels.TabIndex = 0;
            this.tchlblPanels.Text = "Touch-Panels";
            this.tchlblPanels.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUeberschrift
            // 
            this.lblUeberschrift.Location = new System.Drawing.Point(10, 10);
            this.lblUeberschrift.Name = "lblUeberschrift";
            this.lblUeberschrift.Size = new System.Drawing.Size(100, 23);
            this.lblUeberschrift.TabIndex = 1;
            this.lblUeberschrift.Text = "Farbauswahl für ...";
            this.lblUeberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPictureBoxes
            // 
            this.lblPictureBoxes.Location = new System.Drawing.Point(20, 224);
            this.lblPictureBoxes.Name = "lblPictureBoxes";
            this.lblPictureBoxes.Size = new System.Drawing.Size(100, 23);
            this.lblPictureBoxes.TabIndex = 2;
            this.lblPictureBoxes.Text = "PictureBoxes";
            this.lblPictureBoxes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLabels
            // 
            this.lblLabels.Location = new System.Drawing.Point(20, 268);
            this.lblLabels.Name = "lblLabels";
            this.lblLabels.Size = new System.Drawing.Size(100, 23);
            this.lblLabels.TabIndex = 3;
            this.lblLabels.Text = "Labels";
            this.lblLabels.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeaderFooter
            // 
            this.lblHeaderFooter.Location = new System.Drawing.Point(20, 88);
            this.lblHeaderFooter.Name = "lblHeaderFooter";
            this.lblHeaderFooter.Size = new System.Drawing.Size(100, 23);
            this.lblHeaderFooter.TabIndex = 4;
            this.lblHeaderFooter.Text = "Header Footer";
            this.lblHeaderFooter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTchPanelsFarbe
            // 
            this.btnTchPanelsFarbe.Location = new System.Drawing.Point(166, 180);
            this.btnTchPanelsFarbe.Name = "btnTchPanelsFarbe";
            this.btnTchPanelsFarbe.Size = new System.Drawing.Size(103, 23);
            this.btnTchPanelsFarbe.TabIndex = 5;
            this.btnTchPanelsFarbe.Text = "Farbe wählen ...";
            this.btnTchPanelsFarbe.UseVisualStyleBackColor = true;
            this.btnTchPanelsFarbe.Click += new System.EventHandler(this.btnTchPanels_Click);
            // 
            // btnLabelsFarbe
            // 
            this.btnLabelsFarbe.Location = new System.Drawing.Point(166, 268);
            this.btnLabelsFarbe.Name = "btnLabelsFarbe";
            this.btnLabelsFarbe.Size = new System.Drawing.Size(103, 23);
            this.btnLabelsFarbe.TabIndex = 6;
            this.btnLabelsFarbe.Text = "Farbe wählen ...";
            this.btnLabelsFarbe.UseVisualStyleBackColor = true;
            this.btnLabelsFarbe.Click += new System.EventHandler(this.btnLabels_Click);
            // 
            // btnPictureBoxesFarbe
            // 
            this.btnPictureBoxesFarbe.Location = new System.Drawing.Point(166, 224);
            this.btnPictureBoxesFarbe.Name = "btnPictureBoxesFarbe";
            this.btnPictureBoxesFarbe.Size = new System.Drawing.Size(103, 23);
            this.btnPictureBoxesFarbe.TabIndex = 7;
            this.btnPictureBoxesFarbe.Text = "Farbe wählen ...";
            this.btnPictureBoxesFarbe.UseVisualStyleBackColor = true;
            this.btnPictureBoxesFarbe.Click += new System.EventHandler(this.btnPictureBoxes_Click);
            // 
            // btnHeaderFooterFarbe
            // 
            this.btnHeaderFooterFarbe.Location = new System.Drawing.Point(166, 88);
            this.btnHeaderFooterFarbe.Name = "btnHeaderFooterFarbe";
            this.btnHeaderFooterFarbe.Size = new System.Drawing.Size(103, 23);
            this.btnHeaderFooterFarbe.TabIndex = 8;
            this.btnHeaderFooterFarbe.Text = "Farbe wählen ...";
            this.btnHeaderFooterFarbe.UseVisualStyleBackColor = true;
            this.btnHeaderFooterFarbe.Click += new System.EventHandler(this.btnHeaderFooter_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(23, 468);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Cancel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(173, 468);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnOK_Cancel_Click);
            // 
            // pbxTchPanels
            // 
            this.pbxTchPanels.Location = new System.Drawing.Point(125, 179);
            this.pbxTchPanels.Name = "pbxTchPanels";
            this.pbxTchPanels.Size = new System.Drawing.Size(25, 25);
            this.pbxTchPanels.TabIndex = 11;
            this.pbxTchPanels.TabStop = false;
            // 
            // pbxPictureBoxes
            // 
            this.pbxPictureBoxes.Location = new System.Drawing.Point(125, 223);
            this.pbxPictureBoxes.Name = "pbxPictureBoxes";
            this.pbxPictureBoxes.Size = new System.Drawing.Size(25, 25);
            this.pbxPictureBoxes.TabIndex = 12;
            this.pbxPictureBoxes.TabStop = false;
            // 
            // pbxLabels
            // 
            this.pbxLabels.Location = new System.Drawing.Point(125, 267);
            this.pbxLabels.Name = "pbxLabels";
            this.pbxLabels.Size = new System.Drawing.Size(25, 25);
            this.pbxLabels.TabIndex = 13;
            this.pbxLabels.TabStop = false;
            // 
            // pbxHeaderFooter
            // 
            this.pbxHeaderFooter.Location = new System.Drawing.Point(125, 87);
            this.pbxHeaderFooter.Name = "pbxHeaderFooter";
            this.pbxHeaderFooter.Size = new System.Drawing.Size(25, 25);
            this.pbxHeaderFooter.TabIndex = 14;
            this.pbxHeaderFooter.TabStop = false;
            // 
            // pbxPnl600
            // 
            this.pbxPnl600.Location = new System.Drawing.Point(125, 133);
            this.pbxPnl600.Name = "pbxPnl600";
            this.pbxPnl600.Size = new System.Drawing.Size(25, 25);
            this.pbxPnl600.TabIndex = 20;
            this.pbxPnl600.TabStop = false;
            // 
            // pbxGrund
            // 
            this.pbxGrund.Location = new System.Drawing.Point(125, 44);
            this.pbxGrund.Name = "pbxGrund";
            this.pbxGrund.Size = new System.Drawing.Size(25, 25);
            this.pbxGrund.TabIndex = 19;
            this.pbxGrund.TabStop = false;
            // 
            // btnPnl600Farbe
            // 
            this.btnPnl600Farbe.Location = new System.Drawing.Point(166, 134);
            this.btnPnl600Farbe.Name = "btnPnl600Farbe";
            this.btnPnl600Farbe.Size = new System.Drawing.Size(103, 23);
            this.btnPnl600Farbe.TabIndex = 18;
            this.btnPnl600Farbe.Text = "Farbe wählen ...";
            this.btnPnl600Farbe.UseVisualStyleBackColor = true;
            this.btnPnl600Farbe.Click += new System.EventHandler(this.btnPnl600_Click);
            // 
            // btnGrundFarbe
            // 
            this.btnGrundFarbe.Location = new System.Drawing.Point(166, 45);
            this.btnGrundFarbe.Name = "btnGrundFarbe";
            this.btnGrundFarbe.Size = new System.Drawing.Size(103, 23);
            this.btnGrundFarbe.TabIndex = 17;
            this.btnGrundFarbe.Text = "Farbe wählen ...";
            this.btnGrundFarbe.UseVisualStyleBackColor = true;
            this.btnGrundFarbe.Click += new System.EventHandler(this.btnGrund_Click);
            // 
            // lblPnl600
            // 
            this.lblPnl600.Location = new System.Drawing.Point(20, 134);
            this.lblPnl600.Name = "lblPnl600";
            this.lblPnl600.Size = new System.Drawing.Size(100, 23);
            this.lblPnl600.TabIndex = 16;
            this.lblPnl600.Text = "Panel 600";
            this.lblPnl600.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGrund
            // 
            this.lblGrund.Location = new System.Drawing.Point(20, 45);
            this.lblGrund.Name = "lblGrund";
            this.lblGrund.Size = new System.Drawing.Size(100, 23);
            this.lblGrund.TabIndex = 15;
            this.lblGrund.Text = "Grundlayout";
            this.lblGrund.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbxTextColor
            // 
            this.pbxTextColor.Location = new System.Drawing.Point(123, 313);
            this.pbxTextColor.Name = "pbxTextColor";
            this.pbxTextColor.Size = new System.Drawing.Size(25, 25);
            this.pbxTextColor.TabIndex = 23;
            this.pbxTextColor.TabStop = false;
            // 
            // btnTextColorFarbe
            // 
            this.btnTextColorFarbe.Location = new System.Drawing.Point(164, 314);
            this.btnTextColorFarbe.Name = "btnTextColorFarbe";
            this.btnTextColorFarbe.Size = new System.Drawing.Size(103, 23);
            this.btnTextColorFarbe.TabIndex = 22;
            this.btnTextColorFarbe.Text = "Farbe wählen ...";
            this.btnTextColorFarbe.UseVisualStyleBackColor = true;
            this.btnTextColorFarbe.Click += new System.EventHandler(this.btnTextColor_Click);
            // 
            // lblTextColor
            // 
            this.lblTextColor.Location = new System.Drawing.Point(18, 314);
            this.lblTextColor.Name = "lblTextColor";
            this.lblTextColor.Size = new System.Drawing.Size(92, 23);
            this.lblTextColor.TabIndex = 21;
            this.lblTextColor.Text = "Text color";
            this.lblTextColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTextColorDefault
            // 
            this.btnTextColorDefault.Location = new System.Drawing.Point(315, 315);
            this.btnTextColorDefault.Name = "btnTextColorDefault";
            this.btnTextColorDefault.Size = new System.Drawing.Size(103, 23);
            this.btnTextColorDefault.TabIndex = 30;
            this.btnTextColorDefault.Text = "Default-Farbe";
            this.btnTextColorDefault.UseVisualStyleBackColor = true;
            this.btnTextColorDefault.Click += new System.EventHandler(this.btnTextColorDefault_Click);
            // 
            // btnPnl600Transparent
            // 
            this.btnPnl600Transparent.Location = new System.Drawing.Point(317, 135);
            this.btnPnl600Transparent.Name = "btnPnl600Transparent";
            this.btnPnl600Transparent.Size = new System.Drawing.Size(103, 23);
            this.btnPnl600Transparent.TabIndex = 29;
            this.btnPnl600Transparent.Text = "Transparent";
            this.btnPnl600Transparent.UseVisualStyleBackColor = true;
            this.btnPnl600Transparent.Click += new System.EventHandler(this.btnPnl600Transparent_Click);
            // 
            // btnGrundTransparent
            // 
            this.btnGrundTransparent.Location = new System.Drawing.Point(317, 46);
            this.btnGrundTransparent.Name = "btnGrundTransparent";
            this.btnGrundTransparent.Size = new System.Drawing.Size(103, 23);
            this.btnGrundTransparent.TabIndex = 28;
            this.btnGrundTransparent.Text = "Transparent";
            this.btnGrundTransparent.UseVisualStyleBackColor = true;
            this.btnGrundTransparent.Click += new System.EventHandler(this.btnGrundTransparent_Click);
            // 
            // btnHeaderFooterTransparent
            // 
            this.btnHeaderFooterTransparent.Location = new System.Drawing.Point(317, 89);
            this.btnHeaderFooterTransparent.Name = "btnHeaderFooterTransparent";
            this.btnHeaderFooterTransparent.Size = new System.Drawing.Size(103, 23);
            this.btnHeaderFooterTransparent.TabIndex = 27;
            this.btnHeaderFooterTransparent.Text = "Transparent";
            this.btnHeaderFooterTransparent.UseVisualStyleBackColor = true;
            this.btnHeaderFooterTransparent.Click += new System.EventHandler(this.btnHeaderFooterTransparent_Click);
            // 
            // btnPictureBoxesTransparent
            // 
            this.btnPictureBoxesTransparent.Location = new System.Drawing.Point(317, 225);
            this.btnPictureBoxesTransparent.Name = "btnPictureBoxesTransparent";
            this.btnPictureBoxesTransparent.Size = new System.Drawing.Size(103, 23);
            this.btnPictureBoxesTransparent.TabIndex = 26;
            this.btnPictureBoxesTransparent.Text = "Transparent";
            this.btnPictureBoxesTransparent.UseVisualStyleBackColor = true;
            this.btnPictureBoxesTransparent.Click += new System.EventHandler(this.btnPictureBoxesTransparent_Click);
            // 
            // btnLabelsTransparent
            // 
            this.btnLabelsTransparent.Location = new System.Drawing.Point(317, 269);
            this.btnLabelsTransparent.Name = "btnLabelsTransparent";
            this.btnLabelsTransparent.Size = new System.Drawing.Size(103, 23);
            this.btnLabelsTransparent.TabIndex = 25;
            this.btnLabelsTransparent.Text = "Transparent";
            this.btnLabelsTransparent.UseVisualStyleBackColor = true;
            this.btnLabelsTransparent.Click += new System.EventHandler(this.btnLabelsTransparent_Click);
            // 
            // btnTchPanelsTransparent
            // 
            this.btnTchPanelsTransparent.Location = new System.Drawing.Point(317, 181);
            this.btnTchPanelsTransparent.Name = "btnTchPanelsTransparent";
            this.btnTchPanelsTransparent.Size = new System.Drawing.Size(103, 23);
            this.btnTchPanelsTransparent.TabIndex = 24;
            this.btnTchPanelsTransparent.Text = "Transparent";
            this.btnTchPanelsTransparent.UseVisualStyleBackColor = true;
            this.btnTchPanelsTransparent.Click += new System.EventHandler(this.btnTchPanelsTransparent_Click);
            // 
            // btnAlleTransparent
            // 
            this.btnAlleTransparent.Location = new System.Drawing.Point(317, 363);
            this.btnAlleTransparent.Name = "btnAlleTransparent";
            this.btnAlleTransparent.Size = new System.Drawing.Size(103, 23);
            this.btnAlleTransparent.TabIndex = 31;
            this.btnAlleTransparent.Text = "alle Transparent";
            this.btnAlleTransparent.UseVisualStyleBackColor = true;
            this.btnAlleTransparent.Click += new System.EventHandler(this.btnAlleTransparent_Click);
            // 
            // btnChooseWallpaper
            // 
            this.btnChooseWallpaper.Location = new System.Drawing.Point(475, 46);
            this.btnChooseWallpaper.Name = "btnChooseWallpaper";
            this.btnChooseWallpaper.Size = new System.Drawing.Size(103, 40);
            this.btnChooseWallpaper.TabIndex = 32;
            this.btnChooseWallpaper.Text = "Wähle\r\nWallpaper";
            this.btnChooseWallpaper.UseVisualStyleBackColor = true;
            this.btnChooseWallpaper.Click += new System.EventHandler(this.btnChooseWallpaper_Click);
            // 
            // btnRemWallpaper
            // 
            this.btnRemWallpaper.Location = new System.Drawing.Point(475, 118);
            this.btnRemWallpaper.Name = "btnRemWallpaper";
            this.btnRemWallpaper.Size = new System.Drawing.Size(103, 39);
            this.btnRemWallpaper.TabIndex = 33;
            this.btnRemWallpaper.Text = "Lösche\r\nWallpaper";
            this.btnRemWallpaper.UseVisualStyleBackColor = true;
            this.btnRemWallpaper.Click += new System.EventHandler(this.btnRemWallpaper_Click);
            // 
            // btnDegaultColors
            // 
            this.btnDegaultColors.Location = new System.Drawing.Point(317, 408);
            this.btnDegaultColors.Name = "btnDegaultColors";
            this.btnDegaultColors.Size = new System.Drawing.Size(103, 23);
            this.btnDegaultColors.TabIndex = 34;
            this.btnDegaultColors.Text = "Default-Farben";
            this.btnDegaultColors.UseVisualStyleBackColor = true;
            this.btnDegaultColors.Click += new System.EventHandler(this.btnDegaultColors_Click);
            // 
            // frmMB_HMI_ColorSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 545);
            this.ControlBox = false;
            this.Controls.Add(this.btnDegaultColors);
            this.Controls.Add(this.btnRemWallpaper);
            this.Controls.Add(this.btnChooseWallpaper);
            this.Controls.Add(this.btnAlleTransparent);
            this.Controls.Add(this.btnTextColorDefault);
            this.Controls.Add(this.btnPnl600Transparent);
            this.Controls.Add(this.btnGrundTransparent);
            this.Controls.Add(this.btnHeaderFooterTransparent);
            this.Controls.Add(this.btnPictureBoxesTransparent);
            this.Controls.Add(this.btnLabelsTransparent);
            this.Controls.Add(this.btnTchPanelsTransparent);
            this.Controls.Add(this.pbxTextColor);
            this.Controls.Add(this.btnTextColorFarbe);
            this.Controls.Add(this.lblTextColor);
            this.Controls.Add(this.pbxPnl600);
            this.Controls.Add(this.pbxGrund);
            this.Controls.Add(this.btnPnl600Farbe);
            this.Controls.Add(this.btnGrundFarbe);
            this.Controls.Add(this.lblPnl600);
            this.Controls.Add(this.lblGrund);
            this.Controls.Add(this.pbxHeaderFooter);
            this.Controls.Add(this.pbxLabels);
            this.Controls.Add(this.pbxPictureBoxes);
            this.Controls.Add(this.pbxTchPanels);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnHeaderFooterFarbe);
            this.Controls.Add(this.btnPictureBoxesFarbe);
            this.Controls.Add(this.btnLabelsFarbe);
            this.Controls.Add(this.btnTchPanelsFarbe);
            this.Controls.Add(this.lblHeaderFooter);
            this.Controls.Add(this.lblLabels);
            this.Controls.Add(this.lblPictureBoxes);
            this.Controls.Add(this.lblUeberschrift);
            this.Controls.Add(this.tchlblPanels);
            this.Name = "frmMB_HMI_ColorSelection";
            this.Text = "Farbauswahl für Controls";
            this.Load += new System.EventHandler(this.frmMB_HMI_ColorSelection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbxTchPanels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPictureBoxes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLabels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxHeaderFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPnl600)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxGrund)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTextColor)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label tchlblPanels;
        private System.Windows.Forms.Label lblUeberschrift;
        private System.Windows.Forms.Label lblPictureBoxes;
        private System.Windows.Forms.Label lblLabels;
        private System.Windows.Forms.Label lblHeaderFooter;
        private System.Windows.Forms.Button btnTchPanelsFarbe;
        private System.Windows.Forms.Button btnLabelsFarbe;
        private System.Windows.Forms.Button btnPictureBoxesFarbe;
        private System.Windows.Forms.Button btnHeaderFooterFarbe;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox pbxTchPanels;
        private System.Windows.Forms.PictureBox pbxPictureBoxes;
        private System.Windows.Forms.PictureBox pbxLabels;
        private System.Windows.Forms.PictureBox pbxHeaderFooter;
        private System.Windows.Forms.PictureBox pbxPnl600;
        private System.Windows.Forms.PictureBox pbxGrund;
        private System.Windows.Forms.Button btnPnl600Farbe;
        private System.Windows.Forms.Button btnGrundFarbe;
        private System.Windows.Forms.Label lblPnl600;
        private System.Windows.Forms.Label lblGrund;
        private System.Windows.Forms.PictureBox pbxTextColor;
        private System.Windows.Forms.Button btnTextColorFarbe;
        private System.Windows.Forms.Label lblTextColor;
        private System.Windows.Forms.Button btnTextColorDefault;
        private System.Windows.Forms.Button btnPnl600Transparent;
        private System.Windows.Forms.Button btnGrundTransparent;
        private System.Windows.Forms.Button btnHeaderFooterTransparent;
        private System.Windows.Forms.Button btnPictureBoxesTransparent;
        private System.Windows.Forms.Button btnLabelsTransparent;
        private System.Windows.Forms.Button btnTchPanelsTransparent;
        private System.Windows.Forms.Button btnAlleTransparent;
        private System.Windows.Forms.Button btnChooseWallpaper;
        private System.Windows.Forms.Button btnRemWallpaper;
        private System.Windows.Forms.Button btnDegaultColors;
    }
}
