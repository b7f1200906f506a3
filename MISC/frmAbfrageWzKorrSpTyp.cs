/*
 * A fixed-size dialog asks the user to choose between two radio options and passes the choice back
 * to the caller through DialogResult. With no control box, the OK button is the only visible way
 * to close it. It returns Yes for rbtnErweitert and No for anything else.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MISC
{
    public class frmAbfrageWzKorrSpTyp : Form
    {
        private System.Windows.Forms.GroupBox gbxAuswahl;
        private System.Windows.Forms.RichTextBox rtbEinfach;
        private System.Windows.Forms.RichTextBox rtbErweitert;
        private System.Windows.Forms.RadioButton rbtnEinfach;
        private System.Windows.Forms.RadioButton rbtnErweitert;
        private System.Windows.Forms.Button btnOK;
        private System.ComponentModel.IContainer components = null;

        public frmAbfrageWzKorrSpTyp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Neither radio button is set as checked in InitializeComponent, so pressing OK without
        /// choosing yields No, the same as picking rbtnEinfach. DialogResult is set before Close so
        /// that a ShowDialog caller can read the choice.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rbtnErweitert.Checked) this.DialogResult = DialogResult.Yes;
            else this.DialogResult = DialogResult.No;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbxAuswahl = new System.Windows.Forms.GroupBox();
            this.rtbEinfach = new System.Windows.Forms.RichTextBox();
            this.rtbErweitert = new System.Windows.Forms.RichTextBox();
            this.rbtnEinfach = new System.Windows.Forms.RadioButton();
            this.rbtnErweitert = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbxAuswahl.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxAuswahl
            // 
            this.gbxAuswahl.Controls.Add(this.rtbEinfach);
            this.gbxAuswahl.Controls.Add(this.rtbErweitert);
            this.gbxAuswahl.Controls.Add(this.rbtnEinfach);
            this.gbxAuswahl.Controls.Add(this.rbtnErweitert);
            this.gbxAuswahl.Location = new System.Drawing.Point(12, 12);
            this.gbxAuswahl.Name = "gbxAuswahl";
            this.gbxAuswahl.Size = new System.Drawing.Size(446, 204);
            this.gbxAuswahl.TabIndex = 0;
            this.gbxAuswahl.TabStop = false;
            this.gbxAuswahl.Text = "Auswahl WzKorrSpeicher-Typ";
            // 
            // rtbEinfach
            // 
            this.rtbEinfach.Location = new System.Drawing.Point(225, 19);
            this.rtbEinfach.Name = "rtbEinfach";
            this.rtbEinfach.Size = new System.Drawing.Size(209, 139);
            this.rtbEinfach.TabIndex = 3;
            this.rtbEinfach.Text = "- Anpassung der Werkzeugparameter\n  direkt im WzKorrSpeicher\n- nicht für \"Quick&Simple\"";
            // 
            // rtbErweitert
            // 
            this.rtbErweitert.Location = new System.Drawing.Point(7, 20);
            this.rtbErweitert.Name = "rtbErweitert";
            this.rtbErweitert.Size = new System.Drawing.Size(209, 139);
            this.rtbErweitert.TabIndex = 2;
            this.rtbErweitert.Text = "- Zugriff auf Werkzeugdateien mit \n   zusätzlichen Technologiedaten\n- erforderlich für \"Quick&Simple\"";
            this.rtbErweitert.WordWrap = false;
            // 
            // rbtnEinfach
            // 
            this.rbtnEinfach.Location = new System.Drawing.Point(277, 174);
            this.rbtnEinfach.Name = "rbtnEinfach";
            this.rbtnEinfach.Size = new System.Drawing.Size(104, 24);
            this.rbtnEinfach.TabIndex = 1;
            this.rbtnEinfach.TabStop = true;
            this.rbtnEinfach.Text = "Einfach";
            this.rbtnEinfach.UseVisualStyleBackColor = true;
            // 
            // rbtnErweitert
            // 
            this.rbtnErweitert.Location = new System.Drawing.Point(59, 174);
            this.rbtnErweitert.Name = "rbtnErweitert";
            this.rbtnErweitert.Size = new System.Drawing.Size(104, 24);
            this.rbtnErweitert.TabIndex = 0;
            this.rbtnErweitert.TabStop = true;
            this.rbtnErweitert.Text = "Erweitert";
            this.rbtnErweitert.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(198, 227);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmAbfrageWzKorrSpTyp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 262);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxAuswahl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbfrageWzKorrSpTyp";
            this.Text = "Abfrage WzKorrSpeicher-Typ";
            this.gbxAuswahl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
