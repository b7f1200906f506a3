using Sprache_nccad;
namespace nccad
{
    partial class frmUebernehmen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUebernehmen));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnAenderung_verwerfen__ = new System.Windows.Forms.Button();
            this.btnAenderung_uebernehmen__ = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.White;
            this.imageList.Images.SetKeyName(0, "Abbruch 16x16.bmp");
            this.imageList.Images.SetKeyName(1, "OK.bmp");
            // 
            // btnAenderung_verwerfen__
            // 
            this.btnAenderung_verwerfen__.BackColor = System.Drawing.Color.Transparent;
            this.btnAenderung_verwerfen__.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnAenderung_verwerfen__.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAenderung_verwerfen__.ImageIndex = 0;
            this.btnAenderung_verwerfen__.ImageList = this.imageList;
            this.btnAenderung_verwerfen__.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAenderung_verwerfen__.Location = new System.Drawing.Point(107, 1);
            this.btnAenderung_verwerfen__.Name = "btnAenderung_verwerfen__";
            this.btnAenderung_verwerfen__.Size = new System.Drawing.Size(106, 23);
            this.btnAenderung_verwerfen__.TabIndex = 62;
            this.btnAenderung_verwerfen__.Text = "Abbrechen";
            this.btnAenderung_verwerfen__.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAenderung_verwerfen__.UseVisualStyleBackColor = false;
            // 
            // btnAenderung_uebernehmen__
            // 
            this.btnAenderung_uebernehmen__.BackColor = System.Drawing.Color.Transparent;
            this.btnAenderung_uebernehmen__.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnAenderung_uebernehmen__.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAenderung_uebernehmen__.ImageIndex = 1;
            this.btnAenderung_uebernehmen__.ImageList = this.imageList;
            this.btnAenderung_uebernehmen__.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAenderung_uebernehmen__.Location = new System.Drawing.Point(1, 1);
            this.btnAenderung_uebernehmen__.Name = "btnAenderung_uebernehmen__";
            this.btnAenderung_uebernehmen__.Size = new System.Drawing.Size(106, 23);
            this.btnAenderung_uebernehmen__.TabIndex = 61;
            this.btnAenderung_uebernehmen__.Text = "Ok";
            this.btnAenderung_uebernehmen__.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAenderung_uebernehmen__.UseVisualStyleBackColor = false;
            // 
            // frmUebernehmen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(214, 25);
            this.ControlBox = false;
            this.Controls.Add(this.btnAenderung_verwerfen__);
            this.Controls.Add(this.btnAenderung_uebernehmen__);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUebernehmen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Abschluss";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmUebernehmen_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmUebernehmen_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button btnAenderung_verwerfen__;
        private System.Windows.Forms.Button btnAenderung_uebernehmen__;

    }
}
