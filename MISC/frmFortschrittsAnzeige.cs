/*
 * Shows a small fixed-size dialog with an action label, a marquee progress bar and a status label.
 * The constructor fills the caption and labels with plain strings, and the SetzeTexte overloads
 * look texts up through TexteNccad by number or key instead. SetzeCaption, SetzeAktion and
 * SetzeZustand set each text directly, and the bar is public so callers can change it.
 */
namespace MISC
{
    using Sprache_nccad;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmFortschrittsAnzeige : Form
    {
        private IContainer components = null;
        private Label lblAktion;
        private Label lblZustand;
        public ProgressBar prbFortschritt;

        public frmFortschrittsAnzeige(string _caption, string _aktion, string _zustand)
        {
            this.InitializeComponent();
            base.Text = _caption;
            this.lblAktion.Text = _aktion;
            this.lblZustand.Text = _zustand;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs when the form is first shown and replaces the marquee speed of 30 set in
        /// InitializeComponent with 100.
        /// </summary>
        private void frmFortschrittsAnzeige_Load(object sender, EventArgs e)
        {
            this.prbFortschritt.MarqueeAnimationSpeed = 100;
        }

        /// <summary>
        /// All three controls are 308 px wide (0x134) in a 332x140 client area. ControlBox,
        /// MaximizeBox and MinimizeBox are off, so the dialog has no title-bar buttons and is
        /// closed by the code that shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.prbFortschritt = new ProgressBar();
            this.lblAktion = new Label();
            this.lblZustand = new Label();
            base.SuspendLayout();
            this.prbFortschritt.Cursor = Cursors.IBeam;
            this.prbFortschritt.ForeColor = Color.FromArgb(0, 0xc0, 0);
            this.prbFortschritt.Location = new Point(12, 0x2d);
            this.prbFortschritt.MarqueeAnimationSpeed = 30;
            this.prbFortschritt.Name = "prbFortschritt";
            this.prbFortschritt.Size = new Size(0x134, 0x17);
            this.prbFortschritt.Style = ProgressBarStyle.Marquee;
            this.prbFortschritt.TabIndex = 0;
            this.lblAktion.BorderStyle = BorderStyle.Fixed3D;
            this.lblAktion.Cursor = Cursors.IBeam;
            this.lblAktion.Location = new Point(12, 11);
            this.lblAktion.Name = "lblAktion";
            this.lblAktion.Size = new Size(0x134, 0x17);
            this.lblAktion.TabIndex = 1;
            this.lblAktion.Text = "Aktion :";
            this.lblAktion.TextAlign = ContentAlignment.MiddleLeft;
            this.lblZustand.BorderStyle = BorderStyle.Fixed3D;
            this.lblZustand.Cursor = Cursors.IBeam;
            this.lblZustand.Location = new Point(12, 0x4f);
            this.lblZustand.Name = "lblZustand";
            this.lblZustand.Size = new Size(0x134, 0x34);
            this.lblZustand.TabIndex = 2;
            this.lblZustand.Text = "Zustand:";
            this.lblZustand.TextAlign = ContentAlignment.MiddleLeft;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x14c, 140);
            base.ControlBox = false;
            base.Controls.Add(this.lblZustand);
            base.Controls.Add(this.lblAktion);
            base.Controls.Add(this.prbFortschritt);
            base.Cursor = Cursors.IBeam;
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmFortschrittsAnzeige";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmFortschrittsAnzeige";
            base.Load += new EventHandler(this.frmFortschrittsAnzeige_Load);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the caption and both labels from fixed text numbers in TexteNccad.
        /// </summary>
        private void SetzeTexte()
        {
            base.Text = TexteNccad.GetText(4322);
            this.lblAktion.Text = TexteNccad.GetText(1004);
            this.lblZustand.Text = TexteNccad.GetText(8951);
        }

        public void SetzeTexte(int caption, int aktion, int zustand)
        {
            base.Text = TexteNccad.GetText(caption);
            this.lblAktion.Text = TexteNccad.GetText(aktion);
            this.lblZustand.Text = TexteNccad.GetText(zustand);
        }

        /// <summary>
        /// Same as the numeric overload, but looks each text up by a string key.
        /// </summary>
        public void SetzeTexte(string caption, string aktion, string zustand)
        {
            this.Text = TexteNccad.GetText(caption);
            this.lblAktion.Text = TexteNccad.GetText(aktion);
            this.lblZustand.Text = TexteNccad.GetText(zustand);
        }

        public void SetzeCaption(string caption)
        {
            base.Text = caption;
        }

        public void SetzeAktion(string aktion)
        {
            this.lblAktion.Text = aktion;
        }

        public void SetzeZustand(string zustand)
        {
            this.lblZustand.Text = zustand;
        }
    }
}
