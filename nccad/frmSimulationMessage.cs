/*
 * A small centered dialog with no control box and a single button, whose caption is copied from
 * NC_SIM.ToolTip when the form loads; clicking the button or pressing Ctrl+F closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    public class frmSimulationMessage : System.Windows.Forms.Form
    {
        internal System.Windows.Forms.Button btnFortsetzen;
	private System.Windows.Forms.ToolTip toolTip1;

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip created in InitializeComponent, so disposing it also
            // releases the tooltip.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnFortsetzen = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnFortsetzen
            // 
            this.btnFortsetzen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFortsetzen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFortsetzen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFortsetzen.Location = new System.Drawing.Point(25, 33);
            this.btnFortsetzen.Margin = new System.Windows.Forms.Padding(4);
            this.btnFortsetzen.Name = "btnFortsetzen";
            this.btnFortsetzen.Size = new System.Drawing.Size(207, 64);
            this.btnFortsetzen.TabIndex = 70;
            this.btnFortsetzen.UseVisualStyleBackColor = true;
            this.btnFortsetzen.Click += new System.EventHandler(this.btnFortsetzen_Click);
            // 
            // frmSimulationMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 140);
            this.ControlBox = false;
            this.Controls.Add(this.btnFortsetzen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmSimulationMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSimulationMessage";
            this.Load += new System.EventHandler(this.frmSimulationMessage_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSimulationMessage_KeyDown);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        public frmSimulationMessage()
        {
            InitializeComponent();
        }

        private void btnFortsetzen_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        private void frmSimulationMessage_Load(object sender, System.EventArgs e)
        {
            // The caption is read at Load, not in the constructor, so it reflects the value when
            // the form is first shown.
            btnFortsetzen.Text = NC_SIM.ToolTip;
        }

        private void frmSimulationMessage_KeyDown(object sender, KeyEventArgs e)
        {
            // Because KeyPreview is set, this handler sees Ctrl+F even while the button has focus.
            if (e.KeyCode == Keys.F && e.Control) Close();
        }
    }
}
