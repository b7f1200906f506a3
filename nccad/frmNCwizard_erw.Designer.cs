namespace nccad
{
    partial class frmNCwizard_erw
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBild = new System.Windows.Forms.Panel();
            this.pbxBild = new System.Windows.Forms.PictureBox();
            this.pnlText = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.gbxSteuerung = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.pnlBild.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBild)).BeginInit();
            this.pnlText.SuspendLayout();
            this.gbxSteuerung.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBild
            // 
            this.pnlBild.Controls.Add(this.pbxBild);
            this.pnlBild.Location = new System.Drawing.Point(0, 0);
            this.pnlBild.Name = "pnlBild";
            this.pnlBild.Size = new System.Drawing.Size(300, 300);
            this.pnlBild.TabIndex = 2;
            // 
            // pbxBild
            // 
            this.pbxBild.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbxBild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbxBild.Location = new System.Drawing.Point(0, 0);
            this.pbxBild.Name = "pbxBild";
            this.pbxBild.Size = new System.Drawing.Size(300, 300);
            this.pbxBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxBild.TabIndex = 1;
            this.pbxBild.TabStop = false;
            // 
            // pnlText
            // 
            this.pnlText.Controls.Add(this.lblText);
            this.pnlText.Location = new System.Drawing.Point(5, 335);
            this.pnlText.Name = "pnlText";
            this.pnlText.Size = new System.Drawing.Size(345, 345);
            this.pnlText.TabIndex = 3;
            // 
            // lblText
            // 
            this.lblText.BackColor = System.Drawing.Color.White;
            this.lblText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(345, 345);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "Bewegen Sie den Fräser mit den Cursortasten.\r\nX ==> links <-> rechts\r\nY ==> vor <" +
                "-> zurück\r\n\r\nDRÜCKEN SIE DIE TASTE [F9]";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbxSteuerung
            // 
            this.gbxSteuerung.Controls.Add(this.button3);
            this.gbxSteuerung.Controls.Add(this.button2);
            this.gbxSteuerung.Controls.Add(this.button1);
            this.gbxSteuerung.Location = new System.Drawing.Point(364, 2);
            this.gbxSteuerung.Name = "gbxSteuerung";
            this.gbxSteuerung.Size = new System.Drawing.Size(198, 662);
            this.gbxSteuerung.TabIndex = 4;
            this.gbxSteuerung.TabStop = false;
            this.gbxSteuerung.Text = "STEUERUNG";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(50, 553);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(119, 84);
            this.button3.TabIndex = 2;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(50, 226);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(119, 84);
            this.button2.TabIndex = 1;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(50, 67);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(119, 84);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // frmNCwizard_erw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 676);
            this.ControlBox = false;
            this.Controls.Add(this.gbxSteuerung);
            this.Controls.Add(this.pnlText);
            this.Controls.Add(this.pnlBild);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmNCwizard_erw";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "NC-Wizard";
            this.Load += new System.EventHandler(this.frmNCwizard_erw_Load);
            this.pnlBild.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxBild)).EndInit();
            this.pnlText.ResumeLayout(false);
            this.gbxSteuerung.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBild;
        private System.Windows.Forms.PictureBox pbxBild;
        private System.Windows.Forms.Panel pnlText;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.GroupBox gbxSteuerung;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
    }
}
