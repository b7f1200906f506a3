namespace nccad {

    partial class frmEntwickler4 {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEntwickler4));
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.fbdQuelle = new System.Windows.Forms.FolderBrowserDialog();
            this.fbdZiel = new System.Windows.Forms.FolderBrowserDialog();
            this.gbxVerzeichnisse = new System.Windows.Forms.GroupBox();
            this.lblZiel = new System.Windows.Forms.Label();
            this.lblQuelle = new System.Windows.Forms.Label();
            this.btnZielWaehlen = new System.Windows.Forms.Button();
            this.btnQuelleWaehlen = new System.Windows.Forms.Button();
            this.gbxInput = new System.Windows.Forms.GroupBox();
            this.btnInEng8 = new System.Windows.Forms.Button();
            this.btnInEng7 = new System.Windows.Forms.Button();
            this.btnInFin7 = new System.Windows.Forms.Button();
            this.gbxOutput = new System.Windows.Forms.GroupBox();
            this.btnCheckText = new System.Windows.Forms.Button();
            this.btnSchreibeBugprint = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbxStatus = new System.Windows.Forms.GroupBox();
            this.lblStatusAktuell = new System.Windows.Forms.Label();
            this.tbxStatus = new System.Windows.Forms.TextBox();
            this.prbStatus = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnBreak = new System.Windows.Forms.Button();
            this.btnVergleich = new System.Windows.Forms.Button();
            this.gbxVerzeichnisse.SuspendLayout();
            this.gbxInput.SuspendLayout();
            this.gbxOutput.SuspendLayout();
            this.gbxStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(209, 527);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(79, 36);
            this.button3.TabIndex = 2;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(326, 527);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(79, 36);
            this.button4.TabIndex = 3;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(503, 527);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(79, 36);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // fbdQuelle
            // 
            this.fbdQuelle.ShowNewFolderButton = false;
            // 
            // gbxVerzeichnisse
            // 
            this.gbxVerzeichnisse.Controls.Add(this.lblZiel);
            this.gbxVerzeichnisse.Controls.Add(this.lblQuelle);
            this.gbxVerzeichnisse.Controls.Add(this.btnZielWaehlen);
            this.gbxVerzeichnisse.Controls.Add(this.btnQuelleWaehlen);
            this.gbxVerzeichnisse.Location = new System.Drawing.Point(12, 12);
            this.gbxVerzeichnisse.Name = "gbxVerzeichnisse";
            this.gbxVerzeichnisse.Size = new System.Drawing.Size(501, 113);
            this.gbxVerzeichnisse.TabIndex = 5;
            this.gbxVerzeichnisse.TabStop = false;
            this.gbxVerzeichnisse.Text = "Verzeichnisse wählen";
            // 
            // lblZiel
            // 
            this.lblZiel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblZiel.Location = new System.Drawing.Point(6, 65);
            this.lblZiel.Name = "lblZiel";
            this.lblZiel.Size = new System.Drawing.Size(371, 28);
            this.lblZiel.TabIndex = 4;
            this.lblZiel.Text = "Ziel";
            this.lblZiel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQuelle
            // 
            this.lblQuelle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblQuelle.Location = new System.Drawing.Point(6, 23);
            this.lblQuelle.Name = "lblQuelle";
            this.lblQuelle.Size = new System.Drawing.Size(371, 28);
            this.lblQuelle.TabIndex = 3;
            this.lblQuelle.Text = "Quelle";
            this.lblQuelle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnZielWaehlen
            // 
            this.btnZielWaehlen.Location = new System.Drawing.Point(394, 61);
            this.btnZielWaehlen.Name = "btnZielWaehlen";
            this.btnZielWaehlen.Size = new System.Drawing.Size(101, 36);
            this.btnZielWaehlen.TabIndex = 2;
            this.btnZielWaehlen.Text = "Ziel wählen...";
            this.btnZielWaehlen.UseVisualStyleBackColor = true;
            this.btnZielWaehlen.Click += new System.EventHandler(this.btnZielWaehlen_Click);
            // 
            // btnQuelleWaehlen
            // 
            this.btnQuelleWaehlen.Location = new System.Drawing.Point(394, 19);
            this.btnQuelleWaehlen.Name = "btnQuelleWaehlen";
            this.btnQuelleWaehlen.Size = new System.Drawing.Size(101, 36);
            this.btnQuelleWaehlen.TabIndex = 1;
            this.btnQuelleWaehlen.Text = "Quelle wählen...";
            this.btnQuelleWaehlen.UseVisualStyleBackColor = true;
            this.btnQuelleWaehlen.Click += new System.EventHandler(this.btnQuelleWaehlen_Click);
            // 
            // gbxInput
            // 
            this.gbxInput.Controls.Add(this.btnInEng8);
            this.gbxInput.Controls.Add(this.btnInEng7);
            this.gbxInput.Controls.Add(this.btnInFin7);
            this.gbxInput.Location = new System.Drawing.Point(12, 131);
            this.gbxInput.Name = "gbxInput";
            this.gbxInput.Size = new System.Drawing.Size(501, 61);
            this.gbxInput.TabIndex = 6;
            this.gbxInput.TabStop = false;
            this.gbxInput.Text = "INPUT";
            // 
            // btnInEng8
            // 
            this.btnInEng8.Location = new System.Drawing.Point(172, 19);
            this.btnInEng8.Name = "btnInEng8";
            this.btnInEng8.Size = new System.Drawing.Size(77, 36);
            this.btnInEng8.TabIndex = 2;
            this.btnInEng8.Text = "IN-ENG-8";
            this.btnInEng8.UseVisualStyleBackColor = true;
            this.btnInEng8.Click += new System.EventHandler(this.btnInEng8_Click);
            // 
            // btnInEng7
            // 
            this.btnInEng7.Location = new System.Drawing.Point(89, 19);
            this.btnInEng7.Name = "btnInEng7";
            this.btnInEng7.Size = new System.Drawing.Size(77, 36);
            this.btnInEng7.TabIndex = 1;
            this.btnInEng7.Text = "IN-ENG-7";
            this.btnInEng7.UseVisualStyleBackColor = true;
            this.btnInEng7.Click += new System.EventHandler(this.btnInEng7_Click);
            // 
            // btnInFin7
            // 
            this.btnInFin7.Location = new System.Drawing.Point(6, 19);
            this.btnInFin7.Name = "btnInFin7";
            this.btnInFin7.Size = new System.Drawing.Size(77, 36);
            this.btnInFin7.TabIndex = 0;
            this.btnInFin7.Text = "IN-FIN-7";
            this.btnInFin7.UseVisualStyleBackColor = true;
            this.btnInFin7.Click += new System.EventHandler(this.btnInFin7_Click);
            // 
            // gbxOutput
            // 
            this.gbxOutput.Controls.Add(this.btnVergleich);
            this.gbxOutput.Controls.Add(this.btnCheckText);
            this.gbxOutput.Controls.Add(this.btnSchreibeBugprint);
            this.gbxOutput.Location = new System.Drawing.Point(12, 198);
            this.gbxOutput.Name = "gbxOutput";
            this.gbxOutput.Size = new System.Drawing.Size(501, 61);
            this.gbxOutput.TabIndex = 7;
            this.gbxOutput.TabStop = false;
            this.gbxOutput.Text = "OUTPUT";
            // 
            // btnCheckText
            // 
            this.btnCheckText.Location = new System.Drawing.Point(89, 19);
            this.btnCheckText.Name = "btnCheckText";
            this.btnCheckText.Size = new System.Drawing.Size(77, 36);
            this.btnCheckText.TabIndex = 5;
            this.btnCheckText.Text = "CHECK TEXT";
            this.btnCheckText.UseVisualStyleBackColor = true;
            this.btnCheckText.Click += new System.EventHandler(this.btnCheckText_Click);
            // 
            // btnSchreibeBugprint
            // 
            this.btnSchreibeBugprint.Location = new System.Drawing.Point(6, 19);
            this.btnSchreibeBugprint.Name = "btnSchreibeBugprint";
            this.btnSchreibeBugprint.Size = new System.Drawing.Size(77, 36);
            this.btnSchreibeBugprint.TabIndex = 4;
            this.btnSchreibeBugprint.Text = "BugPrint";
            this.btnSchreibeBugprint.UseVisualStyleBackColor = true;
            this.btnSchreibeBugprint.Click += new System.EventHandler(this.lblCheckText_Click);
            // 
            // gbxStatus
            // 
            this.gbxStatus.Controls.Add(this.lblStatusAktuell);
            this.gbxStatus.Controls.Add(this.tbxStatus);
            this.gbxStatus.Controls.Add(this.prbStatus);
            this.gbxStatus.Controls.Add(this.lblStatus);
            this.gbxStatus.Location = new System.Drawing.Point(12, 265);
            this.gbxStatus.Name = "gbxStatus";
            this.gbxStatus.Size = new System.Drawing.Size(501, 167);
            this.gbxStatus.TabIndex = 8;
            this.gbxStatus.TabStop = false;
            this.gbxStatus.Text = "STATUS";
            // 
            // lblStatusAktuell
            // 
            this.lblStatusAktuell.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatusAktuell.Location = new System.Drawing.Point(6, 41);
            this.lblStatusAktuell.Name = "lblStatusAktuell";
            this.lblStatusAktuell.Size = new System.Drawing.Size(488, 16);
            this.lblStatusAktuell.TabIndex = 3;
            this.lblStatusAktuell.Text = "Status aktuell";
            // 
            // tbxStatus
            // 
            this.tbxStatus.Location = new System.Drawing.Point(6, 60);
            this.tbxStatus.Multiline = true;
            this.tbxStatus.Name = "tbxStatus";
            this.tbxStatus.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbxStatus.Size = new System.Drawing.Size(488, 101);
            this.tbxStatus.TabIndex = 2;
            this.tbxStatus.WordWrap = false;
            // 
            // prbStatus
            // 
            this.prbStatus.ForeColor = System.Drawing.Color.Red;
            this.prbStatus.Location = new System.Drawing.Point(197, 17);
            this.prbStatus.Name = "prbStatus";
            this.prbStatus.Size = new System.Drawing.Size(297, 16);
            this.prbStatus.Step = 1;
            this.prbStatus.TabIndex = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus.Location = new System.Drawing.Point(6, 17);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(185, 16);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status-Meldung";
            // 
            // btnBreak
            // 
            this.btnBreak.Location = new System.Drawing.Point(423, 438);
            this.btnBreak.Name = "btnBreak";
            this.btnBreak.Size = new System.Drawing.Size(90, 34);
            this.btnBreak.TabIndex = 9;
            this.btnBreak.Text = "BREAK";
            this.btnBreak.UseVisualStyleBackColor = true;
            this.btnBreak.Click += new System.EventHandler(this.btnBreak_Click);
            // 
            // btnVergleich
            // 
            this.btnVergleich.Location = new System.Drawing.Point(172, 19);
            this.btnVergleich.Name = "btnVergleich";
            this.btnVergleich.Size = new System.Drawing.Size(77, 36);
            this.btnVergleich.TabIndex = 6;
            this.btnVergleich.Text = "Vergleich ALT<> NEU";
            this.btnVergleich.UseVisualStyleBackColor = true;
            this.btnVergleich.Click += new System.EventHandler(this.btnVergleich_Click);
            // 
            // frmEntwickler4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 575);
            this.Controls.Add(this.btnBreak);
            this.Controls.Add(this.gbxStatus);
            this.Controls.Add(this.gbxOutput);
            this.Controls.Add(this.gbxInput);
            this.Controls.Add(this.gbxVerzeichnisse);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmEntwickler4";
            this.Text = "      MusterM sein Fenster";
            this.Load += new System.EventHandler(this.frmEntwickler4_Load);
            this.gbxVerzeichnisse.ResumeLayout(false);
            this.gbxInput.ResumeLayout(false);
            this.gbxOutput.ResumeLayout(false);
            this.gbxStatus.ResumeLayout(false);
            this.gbxStatus.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog fbdQuelle;
        private System.Windows.Forms.FolderBrowserDialog fbdZiel;
        private System.Windows.Forms.GroupBox gbxVerzeichnisse;
        private System.Windows.Forms.Button btnZielWaehlen;
        private System.Windows.Forms.Button btnQuelleWaehlen;
        private System.Windows.Forms.Label lblZiel;
        private System.Windows.Forms.Label lblQuelle;
        private System.Windows.Forms.GroupBox gbxInput;
        private System.Windows.Forms.Button btnInFin7;
        private System.Windows.Forms.GroupBox gbxOutput;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnInEng8;
        private System.Windows.Forms.Button btnInEng7;
        private System.Windows.Forms.GroupBox gbxStatus;
        private System.Windows.Forms.ProgressBar prbStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TextBox tbxStatus;
        private System.Windows.Forms.Label lblStatusAktuell;
        private System.Windows.Forms.Button btnBreak;
        private System.Windows.Forms.Button btnSchreibeBugprint;
        private System.Windows.Forms.Button btnCheckText;
        private System.Windows.Forms.Button btnVergleich;
    }
}
