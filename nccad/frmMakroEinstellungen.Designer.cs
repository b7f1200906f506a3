namespace nccad
{
    partial class frmMakroEinstellungen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMakroEinstellungen));
            this.gbxEinstellungen = new System.Windows.Forms.GroupBox();
            this.gbxUpDown = new System.Windows.Forms.GroupBox();
            this.lblG65Down = new System.Windows.Forms.Label();
            this.lblG65Up = new System.Windows.Forms.Label();
            this.btnG65Down = new System.Windows.Forms.Button();
            this.btnG65Up = new System.Windows.Forms.Button();
            this.gbxHandsteuerung = new System.Windows.Forms.GroupBox();
            this.btnManualClose = new System.Windows.Forms.Button();
            this.btnManualOpen = new System.Windows.Forms.Button();
            this.cbxManualClose = new System.Windows.Forms.CheckBox();
            this.cbxManualOpen = new System.Windows.Forms.CheckBox();
            this.gbxProgramm = new System.Windows.Forms.GroupBox();
            this.cbxProgEndAlways = new System.Windows.Forms.CheckBox();
            this.btnProgEnd = new System.Windows.Forms.Button();
            this.btnProgStart = new System.Windows.Forms.Button();
            this.cbxProgEnd = new System.Windows.Forms.CheckBox();
            this.cbxProgStart = new System.Windows.Forms.CheckBox();
            this.gbxG7makros = new System.Windows.Forms.GroupBox();
            this.btnG78 = new System.Windows.Forms.Button();
            this.cbxG78 = new System.Windows.Forms.CheckBox();
            this.btnG77 = new System.Windows.Forms.Button();
            this.btnG76 = new System.Windows.Forms.Button();
            this.cbxG77 = new System.Windows.Forms.CheckBox();
            this.cbxG76 = new System.Windows.Forms.CheckBox();
            this.gbxBAE = new System.Windows.Forms.GroupBox();
            this.btnBAEstop = new System.Windows.Forms.Button();
            this.btnBAEstart = new System.Windows.Forms.Button();
            this.cbxBAEstop = new System.Windows.Forms.CheckBox();
            this.cbxBAEstart = new System.Windows.Forms.CheckBox();
            this.tbxHinweis = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxEinstellungen.SuspendLayout();
            this.gbxUpDown.SuspendLayout();
            this.gbxHandsteuerung.SuspendLayout();
            this.gbxProgramm.SuspendLayout();
            this.gbxG7makros.SuspendLayout();
            this.gbxBAE.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxEinstellungen
            // 
            this.gbxEinstellungen.Controls.Add(this.gbxUpDown);
            this.gbxEinstellungen.Controls.Add(this.gbxHandsteuerung);
            this.gbxEinstellungen.Controls.Add(this.gbxProgramm);
            this.gbxEinstellungen.Controls.Add(this.gbxG7makros);
            this.gbxEinstellungen.Controls.Add(this.gbxBAE);
            this.gbxEinstellungen.Controls.Add(this.tbxHinweis);
            this.gbxEinstellungen.Location = new System.Drawing.Point(15, 5);
            this.gbxEinstellungen.Name = "gbxEinstellungen";
            this.gbxEinstellungen.Size = new System.Drawing.Size(430, 645);
            this.gbxEinstellungen.TabIndex = 0;
            this.gbxEinstellungen.TabStop = false;
            this.gbxEinstellungen.Text = "Einstellungen";
            // 
            // gbxUpDown
            // 
            this.gbxUpDown.Controls.Add(this.lblG65Down);
            this.gbxUpDown.Controls.Add(this.lblG65Up);
            this.gbxUpDown.Controls.Add(this.btnG65Down);
            this.gbxUpDown.Controls.Add(this.btnG65Up);
            this.gbxUpDown.Location = new System.Drawing.Point(15, 550);
            this.gbxUpDown.Name = "gbxUpDown";
            this.gbxUpDown.Size = new System.Drawing.Size(400, 90);
            this.gbxUpDown.TabIndex = 256;
            this.gbxUpDown.TabStop = false;
            this.gbxUpDown.Text = "G65 Up/Down-Makros";
            // 
            // lblG65Down
            // 
            this.lblG65Down.Location = new System.Drawing.Point(20, 52);
            this.lblG65Down.Name = "lblG65Down";
            this.lblG65Down.Size = new System.Drawing.Size(150, 25);
            this.lblG65Down.TabIndex = 9;
            this.lblG65Down.Text = "G65 Down-Makro aktiv";
            this.lblG65Down.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblG65Up
            // 
            this.lblG65Up.Location = new System.Drawing.Point(20, 19);
            this.lblG65Up.Name = "lblG65Up";
            this.lblG65Up.Size = new System.Drawing.Size(150, 25);
            this.lblG65Up.TabIndex = 8;
            this.lblG65Up.Text = "G65 Up-Makro aktiv";
            this.lblG65Up.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnG65Down
            // 
            this.btnG65Down.Location = new System.Drawing.Point(176, 53);
            this.btnG65Down.Name = "btnG65Down";
            this.btnG65Down.Size = new System.Drawing.Size(200, 23);
            this.btnG65Down.TabIndex = 7;
            this.btnG65Down.Text = "Makro laden und anzeigen";
            this.btnG65Down.UseVisualStyleBackColor = true;
            this.btnG65Down.Click += new System.EventHandler(this.btnG65Down_Click);
            // 
            // btnG65Up
            // 
            this.btnG65Up.Location = new System.Drawing.Point(176, 20);
            this.btnG65Up.Name = "btnG65Up";
            this.btnG65Up.Size = new System.Drawing.Size(200, 23);
            this.btnG65Up.TabIndex = 6;
            this.btnG65Up.Text = "Makro laden und anzeigen";
            this.btnG65Up.UseVisualStyleBackColor = true;
            this.btnG65Up.Click += new System.EventHandler(this.btnG65Up_Click);
            // 
            // gbxHandsteuerung
            // 
            this.gbxHandsteuerung.Controls.Add(this.btnManualClose);
            this.gbxHandsteuerung.Controls.Add(this.btnManualOpen);
            this.gbxHandsteuerung.Controls.Add(this.cbxManualClose);
            this.gbxHandsteuerung.Controls.Add(this.cbxManualOpen);
            this.gbxHandsteuerung.Location = new System.Drawing.Point(15, 460);
            this.gbxHandsteuerung.Name = "gbxHandsteuerung";
            this.gbxHandsteuerung.Size = new System.Drawing.Size(400, 90);
            this.gbxHandsteuerung.TabIndex = 4;
            this.gbxHandsteuerung.TabStop = false;
            this.gbxHandsteuerung.Text = "Handsteuerung-Makros";
            // 
            // btnManualClose
            // 
            this.btnManualClose.Location = new System.Drawing.Point(264, 53);
            this.btnManualClose.Name = "btnManualClose";
            this.btnManualClose.Size = new System.Drawing.Size(112, 23);
            this.btnManualClose.TabIndex = 7;
            this.btnManualClose.Text = "Makro anzeigen";
            this.btnManualClose.UseVisualStyleBackColor = true;
            this.btnManualClose.Click += new System.EventHandler(this.btnManualClose_Click);
            // 
            // btnManualOpen
            // 
            this.btnManualOpen.Location = new System.Drawing.Point(264, 20);
            this.btnManualOpen.Name = "btnManualOpen";
            this.btnManualOpen.Size = new System.Drawing.Size(112, 23);
            this.btnManualOpen.TabIndex = 6;
            this.btnManualOpen.Text = "Makro anzeigen";
            this.btnManualOpen.UseVisualStyleBackColor = true;
            this.btnManualOpen.Click += new System.EventHandler(this.btnManualOpen_Click);
            // 
            // cbxManualClose
            // 
            this.cbxManualClose.BackColor = System.Drawing.SystemColors.Control;
            this.cbxManualClose.Location = new System.Drawing.Point(20, 52);
            this.cbxManualClose.Name = "cbxManualClose";
            this.cbxManualClose.Size = new System.Drawing.Size(225, 25);
            this.cbxManualClose.TabIndex = 5;
            this.cbxManualClose.Text = "Handsteuerung-Schliessen-Makro aktiv";
            this.cbxManualClose.UseVisualStyleBackColor = false;
            // 
            // cbxManualOpen
            // 
            this.cbxManualOpen.Location = new System.Drawing.Point(20, 19);
            this.cbxManualOpen.Name = "cbxManualOpen";
            this.cbxManualOpen.Size = new System.Drawing.Size(225, 25);
            this.cbxManualOpen.TabIndex = 4;
            this.cbxManualOpen.Text = "Handsteuerung-Öffnen-Makro aktiv";
            this.cbxManualOpen.UseVisualStyleBackColor = true;
            // 
            // gbxProgramm
            // 
            this.gbxProgramm.Controls.Add(this.cbxProgEndAlways);
            this.gbxProgramm.Controls.Add(this.btnProgEnd);
            this.gbxProgramm.Controls.Add(this.btnProgStart);
            this.gbxProgramm.Controls.Add(this.cbxProgEnd);
            this.gbxProgramm.Controls.Add(this.cbxProgStart);
            this.gbxProgramm.Location = new System.Drawing.Point(15, 330);
            this.gbxProgramm.Name = "gbxProgramm";
            this.gbxProgramm.Size = new System.Drawing.Size(400, 130);
            this.gbxProgramm.TabIndex = 3;
            this.gbxProgramm.TabStop = false;
            this.gbxProgramm.Text = "Programm-Makros";
            // 
            // cbxProgEndAlways
            // 
            this.cbxProgEndAlways.Location = new System.Drawing.Point(43, 80);
            this.cbxProgEndAlways.Name = "cbxProgEndAlways";
            this.cbxProgEndAlways.Size = new System.Drawing.Size(175, 35);
            this.cbxProgEndAlways.TabIndex = 8;
            this.cbxProgEndAlways.Text = "Programm-Ende-Makro\r\nimmer ausführen";
            this.cbxProgEndAlways.UseVisualStyleBackColor = true;
            // 
            // btnProgEnd
            // 
            this.btnProgEnd.Location = new System.Drawing.Point(264, 50);
            this.btnProgEnd.Name = "btnProgEnd";
            this.btnProgEnd.Size = new System.Drawing.Size(112, 23);
            this.btnProgEnd.TabIndex = 7;
            this.btnProgEnd.Text = "Makro anzeigen";
            this.btnProgEnd.UseVisualStyleBackColor = true;
            this.btnProgEnd.Click += new System.EventHandler(this.btnProgEnd_Click);
            // 
            // btnProgStart
            // 
            this.btnProgStart.Location = new System.Drawing.Point(264, 20);
            this.btnProgStart.Name = "btnProgStart";
            this.btnProgStart.Size = new System.Drawing.Size(112, 23);
            this.btnProgStart.TabIndex = 6;
            this.btnProgStart.Text = "Makro anzeigen";
            this.btnProgStart.UseVisualStyleBackColor = true;
            this.btnProgStart.Click += new System.EventHandler(this.btnProgStart_Click);
            // 
            // cbxProgEnd
            // 
            this.cbxProgEnd.Location = new System.Drawing.Point(20, 49);
            this.cbxProgEnd.Name = "cbxProgEnd";
            this.cbxProgEnd.Size = new System.Drawing.Size(225, 25);
            this.cbxProgEnd.TabIndex = 5;
            this.cbxProgEnd.Text = "Programm-Ende-Makro aktiv";
            this.cbxProgEnd.UseVisualStyleBackColor = true;
            // 
            // cbxProgStart
            // 
            this.cbxProgStart.Location = new System.Drawing.Point(20, 19);
            this.cbxProgStart.Name = "cbxProgStart";
            this.cbxProgStart.Size = new System.Drawing.Size(225, 25);
            this.cbxProgStart.TabIndex = 4;
            this.cbxProgStart.Text = "Programm-Start-Makro aktiv";
            this.cbxProgStart.UseVisualStyleBackColor = true;
            // 
            // gbxG7makros
            // 
            this.gbxG7makros.Controls.Add(this.btnG78);
            this.gbxG7makros.Controls.Add(this.cbxG78);
            this.gbxG7makros.Controls.Add(this.btnG77);
            this.gbxG7makros.Controls.Add(this.btnG76);
            this.gbxG7makros.Controls.Add(this.cbxG77);
            this.gbxG7makros.Controls.Add(this.cbxG76);
            this.gbxG7makros.Location = new System.Drawing.Point(15, 200);
            this.gbxG7makros.Name = "gbxG7makros";
            this.gbxG7makros.Size = new System.Drawing.Size(400, 130);
            this.gbxG7makros.TabIndex = 2;
            this.gbxG7makros.TabStop = false;
            this.gbxG7makros.Text = "G7x-Makros";
            // 
            // btnG78
            // 
            this.btnG78.Enabled = false;
            this.btnG78.Location = new System.Drawing.Point(264, 82);
            this.btnG78.Name = "btnG78";
            this.btnG78.Size = new System.Drawing.Size(112, 23);
            this.btnG78.TabIndex = 9;
            this.btnG78.Text = "Makro anzeigen";
            this.btnG78.UseVisualStyleBackColor = true;
            this.btnG78.Click += new System.EventHandler(this.btnG78_Click);
            // 
            // cbxG78
            // 
            this.cbxG78.Enabled = false;
            this.cbxG78.Location = new System.Drawing.Point(20, 81);
            this.cbxG78.Name = "cbxG78";
            this.cbxG78.Size = new System.Drawing.Size(225, 25);
            this.cbxG78.TabIndex = 8;
            this.cbxG78.Text = "G78-Makro aktiv";
            this.cbxG78.UseVisualStyleBackColor = true;
            // 
            // btnG77
            // 
            this.btnG77.Location = new System.Drawing.Point(264, 50);
            this.btnG77.Name = "btnG77";
            this.btnG77.Size = new System.Drawing.Size(112, 23);
            this.btnG77.TabIndex = 7;
            this.btnG77.Text = "Makro anzeigen";
            this.btnG77.UseVisualStyleBackColor = true;
            this.btnG77.Click += new System.EventHandler(this.btnG77_Click);
            // 
            // btnG76
            // 
            this.btnG76.Location = new System.Drawing.Point(264, 20);
            this.btnG76.Name = "btnG76";
            this.btnG76.Size = new System.Drawing.Size(112, 23);
            this.btnG76.TabIndex = 6;
            this.btnG76.Text = "Makro anzeigen";
            this.btnG76.UseVisualStyleBackColor = true;
            this.btnG76.Click += new System.EventHandler(this.btnG76_Click);
            // 
            // cbxG77
            // 
            this.cbxG77.Location = new System.Drawing.Point(20, 49);
            this.cbxG77.Name = "cbxG77";
            this.cbxG77.Size = new System.Drawing.Size(225, 25);
            this.cbxG77.TabIndex = 5;
            this.cbxG77.Text = "G77-Makro aktiv";
            this.cbxG77.UseVisualStyleBackColor = true;
            // 
            // cbxG76
            // 
            this.cbxG76.Location = new System.Drawing.Point(20, 19);
            this.cbxG76.Name = "cbxG76";
            this.cbxG76.Size = new System.Drawing.Size(225, 25);
            this.cbxG76.TabIndex = 4;
            this.cbxG76.Text = "G76-Makro aktiv";
            this.cbxG76.UseVisualStyleBackColor = true;
            // 
            // gbxBAE
            // 
            this.gbxBAE.Controls.Add(this.btnBAEstop);
            this.gbxBAE.Controls.Add(this.btnBAEstart);
            this.gbxBAE.Controls.Add(this.cbxBAEstop);
            this.gbxBAE.Controls.Add(this.cbxBAEstart);
            this.gbxBAE.Location = new System.Drawing.Point(15, 110);
            this.gbxBAE.Name = "gbxBAE";
            this.gbxBAE.Size = new System.Drawing.Size(400, 90);
            this.gbxBAE.TabIndex = 1;
            this.gbxBAE.TabStop = false;
            this.gbxBAE.Text = "BAE-Makros";
            // 
            // btnBAEstop
            // 
            this.btnBAEstop.Location = new System.Drawing.Point(264, 51);
            this.btnBAEstop.Name = "btnBAEstop";
            this.btnBAEstop.Size = new System.Drawing.Size(112, 23);
            this.btnBAEstop.TabIndex = 3;
            this.btnBAEstop.Text = "Makro anzeigen";
            this.btnBAEstop.UseVisualStyleBackColor = true;
            this.btnBAEstop.Click += new System.EventHandler(this.btnBAEstop_Click);
            // 
            // btnBAEstart
            // 
            this.btnBAEstart.Location = new System.Drawing.Point(264, 21);
            this.btnBAEstart.Name = "btnBAEstart";
            this.btnBAEstart.Size = new System.Drawing.Size(112, 23);
            this.btnBAEstart.TabIndex = 2;
            this.btnBAEstart.Text = "Makro anzeigen";
            this.btnBAEstart.UseVisualStyleBackColor = true;
            this.btnBAEstart.Click += new System.EventHandler(this.btnBAEstart_Click);
            // 
            // cbxBAEstop
            // 
            this.cbxBAEstop.Location = new System.Drawing.Point(20, 50);
            this.cbxBAEstop.Name = "cbxBAEstop";
            this.cbxBAEstop.Size = new System.Drawing.Size(225, 25);
            this.cbxBAEstop.TabIndex = 1;
            this.cbxBAEstop.Text = "BAE-Stop-Makro aktiv";
            this.cbxBAEstop.UseVisualStyleBackColor = true;
            // 
            // cbxBAEstart
            // 
            this.cbxBAEstart.Location = new System.Drawing.Point(20, 20);
            this.cbxBAEstart.Name = "cbxBAEstart";
            this.cbxBAEstart.Size = new System.Drawing.Size(225, 25);
            this.cbxBAEstart.TabIndex = 0;
            this.cbxBAEstart.Text = "BAE-Start-Makro aktiv";
            this.cbxBAEstart.UseVisualStyleBackColor = true;
            // 
            // tbxHinweis
            // 
            this.tbxHinweis.Location = new System.Drawing.Point(15, 20);
            this.tbxHinweis.Multiline = true;
            this.tbxHinweis.Name = "tbxHinweis";
            this.tbxHinweis.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbxHinweis.Size = new System.Drawing.Size(400, 90);
            this.tbxHinweis.TabIndex = 255;
            this.tbxHinweis.TabStop = false;
            this.tbxHinweis.Text = resources.GetString("tbxHinweis.Text");
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(30, 657);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(192, 657);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(354, 657);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmMakroEinstellungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 692);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxEinstellungen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMakroEinstellungen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MAKRO-EINSTELLUNGEN";
            this.Load += new System.EventHandler(this.frmMakroEinstellungen_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmMakroEinstellungen_HelpButtonClicked);
            this.gbxEinstellungen.ResumeLayout(false);
            this.gbxEinstellungen.PerformLayout();
            this.gbxUpDown.ResumeLayout(false);
            this.gbxHandsteuerung.ResumeLayout(false);
            this.gbxProgramm.ResumeLayout(false);
            this.gbxG7makros.ResumeLayout(false);
            this.gbxBAE.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbxEinstellungen;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbxProgramm;
        private System.Windows.Forms.GroupBox gbxG7makros;
        private System.Windows.Forms.GroupBox gbxBAE;
        private System.Windows.Forms.TextBox tbxHinweis;
        private System.Windows.Forms.GroupBox gbxHandsteuerung;
        private System.Windows.Forms.Button btnBAEstop;
        private System.Windows.Forms.Button btnBAEstart;
        private System.Windows.Forms.CheckBox cbxBAEstop;
        private System.Windows.Forms.CheckBox cbxBAEstart;
        private System.Windows.Forms.Button btnManualClose;
        private System.Windows.Forms.Button btnManualOpen;
        private System.Windows.Forms.CheckBox cbxManualClose;
        private System.Windows.Forms.CheckBox cbxManualOpen;
        private System.Windows.Forms.Button btnProgEnd;
        private System.Windows.Forms.Button btnProgStart;
        private System.Windows.Forms.CheckBox cbxProgEnd;
        private System.Windows.Forms.CheckBox cbxProgStart;
        private System.Windows.Forms.Button btnG78;
        private System.Windows.Forms.CheckBox cbxG78;
        private System.Windows.Forms.Button btnG77;
        private System.Windows.Forms.Button btnG76;
        private System.Windows.Forms.CheckBox cbxG77;
        private System.Windows.Forms.CheckBox cbxG76;
        private System.Windows.Forms.CheckBox cbxProgEndAlways;
        private System.Windows.Forms.GroupBox gbxUpDown;
        private System.Windows.Forms.Button btnG65Down;
        private System.Windows.Forms.Button btnG65Up;
        private System.Windows.Forms.Label lblG65Up;
        private System.Windows.Forms.Label lblG65Down;
    }
}
