using System;
using System.Windows.Forms;
using System.Drawing;
using KOSY_UTILS;
using DAT;
using Sprache_nccad;
using KOSY_MOVE;

namespace nccad
{
    public partial class frmKrBgnInterpol : Form
    {
        private GroupBox gbxKrBgnInterpol;
        private Label lblInfoKrBgn;
        private GroupBox gbxKorrParameter;
        private Label lblInfoKorrPara;
        private CheckBox cbxKrBgnInterpol;
        private Label lblKorrFaktor;
        private TextBox tbxKorrFaktor;
        private Button btnOK;
        private Button btnSpeichern;
        private Button btnAbbrechen;
        private Button btnDefault;
       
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
            this.gbxKrBgnInterpol = new System.Windows.Forms.GroupBox();
            this.cbxKrBgnInterpol = new System.Windows.Forms.CheckBox();
            this.lblInfoKrBgn = new System.Windows.Forms.Label();
            this.gbxKorrParameter = new System.Windows.Forms.GroupBox();
            this.btnDefault = new System.Windows.Forms.Button();
            this.lblKorrFaktor = new System.Windows.Forms.Label();
            this.tbxKorrFaktor = new System.Windows.Forms.TextBox();
            this.lblInfoKorrPara = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.gbxKrBgnInterpol.SuspendLayout();
            this.gbxKorrParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxKrBgnInterpol
            // 
            this.gbxKrBgnInterpol.Controls.Add(this.cbxKrBgnInterpol);
            this.gbxKrBgnInterpol.Controls.Add(this.lblInfoKrBgn);
            this.gbxKrBgnInterpol.Location = new System.Drawing.Point(5, 5);
            this.gbxKrBgnInterpol.Name = "gbxKrBgnInterpol";
            this.gbxKrBgnInterpol.Size = new System.Drawing.Size(282, 145);
            this.gbxKrBgnInterpol.TabIndex = 0;
            this.gbxKrBgnInterpol.TabStop = false;
            this.gbxKrBgnInterpol.Text = "Kreis-/ Bogeninterpolation";
            // 
            // cbxKrBgnInterpol
            // 
            this.cbxKrBgnInterpol.Location = new System.Drawing.Point(32, 92);
            this.cbxKrBgnInterpol.Name = "cbxKrBgnInterpol";
            this.cbxKrBgnInterpol.Size = new System.Drawing.Size(150, 24);
            this.cbxKrBgnInterpol.TabIndex = 0;
            this.cbxKrBgnInterpol.Text = "Kreis-/ Bogeninterpolation";
            this.cbxKrBgnInterpol.UseVisualStyleBackColor = true;
            // 
            // lblInfoKrBgn
            // 
            this.lblInfoKrBgn.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInfoKrBgn.Location = new System.Drawing.Point(10, 19);
            this.lblInfoKrBgn.Name = "lblInfoKrBgn";
            this.lblInfoKrBgn.Size = new System.Drawing.Size(260, 65);
            this.lblInfoKrBgn.TabIndex = 0;
            this.lblInfoKrBgn.Text = "Soll, wenn möglich, \r\ndie Kreis-/ Bogeninterpolation in der MCS \r\ngenutzt werden statt " +
                "\r\nder Kreis-/ Bogenzerlegung in nccad?";
            this.lblInfoKrBgn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInfoKrBgn.DoubleClick += new System.EventHandler(this.lblInfoKrBgn_DoubleClick);
            // 
            // gbxKorrParameter
            // 
            this.gbxKorrParameter.Controls.Add(this.btnDefault);
            this.gbxKorrParameter.Controls.Add(this.lblKorrFaktor);
            this.gbxKorrParameter.Controls.Add(this.tbxKorrFaktor);
            this.gbxKorrParameter.Controls.Add(this.lblInfoKorrPara);
            this.gbxKorrParameter.Location = new System.Drawing.Point(5, 156);
            this.gbxKorrParameter.Name = "gbxKorrParameter";
            this.gbxKorrParameter.Size = new System.Drawing.Size(282, 100);
            this.gbxKorrParameter.TabIndex = 1;
            this.gbxKorrParameter.TabStop = false;
            this.gbxKorrParameter.Text = "Korr.-Parameter";
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(195, 65);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 4;
            this.btnDefault.Text = "Std.-wert";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // lblKorrFaktor
            // 
            this.lblKorrFaktor.Location = new System.Drawing.Point(8, 63);
            this.lblKorrFaktor.Name = "lblKorrFaktor";
            this.lblKorrFaktor.Size = new System.Drawing.Size(92, 26);
            this.lblKorrFaktor.TabIndex = 3;
            this.lblKorrFaktor.Text = "Korr.-Faktor\r\nGeschwindigkeit:";
            this.lblKorrFaktor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxKorrFaktor
            // 
            this.tbxKorrFaktor.Location = new System.Drawing.Point(106, 67);
            this.tbxKorrFaktor.MaxLength = 7;
            this.tbxKorrFaktor.Name = "tbxKorrFaktor";
            this.tbxKorrFaktor.Size = new System.Drawing.Size(50, 20);
            this.tbxKorrFaktor.TabIndex = 0;
            this.tbxKorrFaktor.Text = "88.888";
            this.tbxKorrFaktor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxKorrFaktor_KeyDown);
            // 
            // lblInfoKorrPara
            // 
            this.lblInfoKorrPara.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInfoKorrPara.Location = new System.Drawing.Point(11, 18);
            this.lblInfoKorrPara.Name = "lblInfoKorrPara";
            this.lblInfoKorrPara.Size = new System.Drawing.Size(260, 40);
            this.lblInfoKorrPara.TabIndex = 1;
            this.lblInfoKorrPara.Text = "Wert für die Geschwindigkeitsanpassung\r\nbei Nutzung der Kreis-/ Bogeninterpolation" +
                "";
            this.lblInfoKorrPara.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(15, 263);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Location = new System.Drawing.Point(109, 263);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(75, 23);
            this.btnSpeichern.TabIndex = 2;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Location = new System.Drawing.Point(203, 263);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 0;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // frmKrBgnInterpol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 298);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxKorrParameter);
            this.Controls.Add(this.gbxKrBgnInterpol);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKrBgnInterpol";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kreis-/ Bogeninterpolation";
            this.Load += new System.EventHandler(this.frmKrBgnInterpol_Load);
            this.gbxKrBgnInterpol.ResumeLayout(false);
            this.gbxKorrParameter.ResumeLayout(false);
            this.gbxKorrParameter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion        
    }
}
