namespace nccad
{
    partial class frmHauptspindel
    {
        private System.Windows.Forms.Button btnEinstellungen;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnAbbrechen;
        public System.Windows.Forms.RadioButton rbtmDrehstromspindel;
        public System.Windows.Forms.RadioButton rbtnHauptspindel;
        private System.Windows.Forms.CheckBox cbxBaeMakro;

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
          this.rbtmDrehstromspindel = new System.Windows.Forms.RadioButton();
          this.btnEinstellungen = new System.Windows.Forms.Button();
          this.btnOK = new System.Windows.Forms.Button();
          this.btnSpeichern = new System.Windows.Forms.Button();
          this.btnAbbrechen = new System.Windows.Forms.Button();
          this.rbtnHauptspindel = new System.Windows.Forms.RadioButton();
          this.cbxBaeMakro = new System.Windows.Forms.CheckBox();
          this.SuspendLayout();
          // 
          // rbtmDrehstromspindel
          // 
          this.rbtmDrehstromspindel.AutoSize = true;
          this.rbtmDrehstromspindel.Location = new System.Drawing.Point(33, 34);
          this.rbtmDrehstromspindel.Name = "rbtmDrehstromspindel";
          this.rbtmDrehstromspindel.Size = new System.Drawing.Size(243, 17);
          this.rbtmDrehstromspindel.TabIndex = 6;
          this.rbtmDrehstromspindel.Text = "Hauptspindel Netz Ein/Aus + Steuerspannung";
          this.rbtmDrehstromspindel.UseVisualStyleBackColor = true;
          this.rbtmDrehstromspindel.CheckedChanged += new System.EventHandler(this.rbtmDrehstromspindel_CheckedChanged);
          // 
          // btnEinstellungen
          // 
          this.btnEinstellungen.Location = new System.Drawing.Point(23, 69);
          this.btnEinstellungen.Name = "btnEinstellungen";
          this.btnEinstellungen.Size = new System.Drawing.Size(258, 23);
          this.btnEinstellungen.TabIndex = 0;
          this.btnEinstellungen.Text = "Einstellungen der installierten Hauptspindel";
          this.btnEinstellungen.UseVisualStyleBackColor = true;
          this.btnEinstellungen.Visible = false;
          this.btnEinstellungen.Click += new System.EventHandler(this.btnEinstellungen_Click);
          // 
          // btnOK
          // 
          this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
          this.btnOK.Location = new System.Drawing.Point(23, 110);
          this.btnOK.Name = "btnOK";
          this.btnOK.Size = new System.Drawing.Size(104, 23);
          this.btnOK.TabIndex = 10;
          this.btnOK.Text = "OK";
          this.btnOK.UseVisualStyleBackColor = true;
          this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
          // 
          // btnSpeichern
          // 
          this.btnSpeichern.DialogResult = System.Windows.Forms.DialogResult.OK;
          this.btnSpeichern.Location = new System.Drawing.Point(160, 111);
          this.btnSpeichern.Name = "btnSpeichern";
          this.btnSpeichern.Size = new System.Drawing.Size(104, 23);
          this.btnSpeichern.TabIndex = 11;
          this.btnSpeichern.Text = "Speichern";
          this.btnSpeichern.UseVisualStyleBackColor = true;
          this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
          // 
          // btnAbbrechen
          // 
          this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.btnAbbrechen.Location = new System.Drawing.Point(301, 110);
          this.btnAbbrechen.Name = "btnAbbrechen";
          this.btnAbbrechen.Size = new System.Drawing.Size(104, 23);
          this.btnAbbrechen.TabIndex = 12;
          this.btnAbbrechen.Text = "Abbrechen";
          this.btnAbbrechen.UseVisualStyleBackColor = true;
          // 
          // rbtnHauptspindel
          // 
          this.rbtnHauptspindel.AutoSize = true;
          this.rbtnHauptspindel.Location = new System.Drawing.Point(33, 11);
          this.rbtnHauptspindel.Name = "rbtnHauptspindel";
          this.rbtnHauptspindel.Size = new System.Drawing.Size(153, 17);
          this.rbtnHauptspindel.TabIndex = 13;
          this.rbtnHauptspindel.Text = "Hauptspindel Netz Ein/Aus";
          this.rbtnHauptspindel.UseVisualStyleBackColor = true;
          this.rbtnHauptspindel.CheckedChanged += new System.EventHandler(this.rbtnHauptspindel_CheckedChanged);
          // 
          // cbxBaeMakro
          // 
          this.cbxBaeMakro.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
          this.cbxBaeMakro.Location = new System.Drawing.Point(301, 61);
          this.cbxBaeMakro.Name = "cbxBaeMakro";
          this.cbxBaeMakro.Size = new System.Drawing.Size(98, 45);
          this.cbxBaeMakro.TabIndex = 19;
          this.cbxBaeMakro.Text = "Hauptspindel-Makros \r\nbenutzen";
          this.cbxBaeMakro.UseVisualStyleBackColor = true;
          // 
          // frmHauptspindel
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(417, 147);
          this.ControlBox = false;
          this.Controls.Add(this.cbxBaeMakro);
          this.Controls.Add(this.btnEinstellungen);
          this.Controls.Add(this.rbtnHauptspindel);
          this.Controls.Add(this.btnAbbrechen);
          this.Controls.Add(this.btnSpeichern);
          this.Controls.Add(this.btnOK);
          this.Controls.Add(this.rbtmDrehstromspindel);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
          this.KeyPreview = true;
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "frmHauptspindel";
          this.ShowIcon = false;
          this.ShowInTaskbar = false;
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
          this.Text = "Hauptspindel";
          this.Load += new System.EventHandler(this.frmHauptspindel_Load);
          this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmHauptspindel_KeyDown);
          this.ResumeLayout(false);
          this.PerformLayout();

        }

        #endregion

  }
}
