namespace MISC
{
    partial class frmVorschau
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVorschau));
            this.btnSchliessen = new System.Windows.Forms.Button();
            this.gbxVorschau = new System.Windows.Forms.GroupBox();
            this.lblPfad = new System.Windows.Forms.Label();
            this.tbxVorschau = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbxVorschau.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSchliessen
            // 
            this.btnSchliessen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSchliessen.Location = new System.Drawing.Point(472, 709);
            this.btnSchliessen.Name = "btnSchliessen";
            this.btnSchliessen.Size = new System.Drawing.Size(100, 45);
            this.btnSchliessen.TabIndex = 0;
            this.btnSchliessen.Text = "SCHLIESSEN";
            this.btnSchliessen.UseVisualStyleBackColor = true;
            this.btnSchliessen.Click += new System.EventHandler(this.btnSchliessen_Click);
            // 
            // gbxVorschau
            // 
            this.gbxVorschau.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxVorschau.Controls.Add(this.lblPfad);
            this.gbxVorschau.Controls.Add(this.tbxVorschau);
            this.gbxVorschau.Location = new System.Drawing.Point(12, 12);
            this.gbxVorschau.Name = "gbxVorschau";
            this.gbxVorschau.Size = new System.Drawing.Size(560, 691);
            this.gbxVorschau.TabIndex = 1;
            this.gbxVorschau.TabStop = false;
            this.gbxVorschau.Text = "VORSCHAU";
            // 
            // lblPfad
            // 
            this.lblPfad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPfad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPfad.Location = new System.Drawing.Point(6, 21);
            this.lblPfad.Name = "lblPfad";
            this.lblPfad.Size = new System.Drawing.Size(548, 23);
            this.lblPfad.TabIndex = 1;
            this.lblPfad.Text = "label1";
            this.lblPfad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxVorschau
            // 
            this.tbxVorschau.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxVorschau.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxVorschau.Location = new System.Drawing.Point(6, 47);
            this.tbxVorschau.Multiline = true;
            this.tbxVorschau.Name = "tbxVorschau";
            this.tbxVorschau.ReadOnly = true;
            this.tbxVorschau.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbxVorschau.Size = new System.Drawing.Size(548, 638);
            this.tbxVorschau.TabIndex = 0;
            this.tbxVorschau.WordWrap = false;
            // 
            // frmVorschau
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 766);
            this.Controls.Add(this.gbxVorschau);
            this.Controls.Add(this.btnSchliessen);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 400);
            this.Name = "frmVorschau";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VORSCHAU";
            this.Load += new System.EventHandler(this.frmVorschau_Load);
            this.gbxVorschau.ResumeLayout(false);
            this.gbxVorschau.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSchliessen;
        private System.Windows.Forms.GroupBox gbxVorschau;
        private System.Windows.Forms.TextBox tbxVorschau;
        private System.Windows.Forms.Label lblPfad;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
