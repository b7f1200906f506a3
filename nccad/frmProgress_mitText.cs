using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// A wait window with a caption, a text and a progress bar: blocks (prgbrBlocks) or running
    /// (prgbrMarquee); the caller chooses which one shows.
    /// </summary>
    public class frmProgress_mitText : Form
    {
        private Label lblText;
        internal ProgressBar prgbrBlocks;
        internal ProgressBar prgbrMarquee;

        public frmProgress_mitText(string Titel, string Text)
        {
            InitializeComponent();
            this.Text = Titel;
            lblText.Text = Text;
        }

        private void InitializeComponent()
        {
            lblText = new Label();
            prgbrBlocks = new ProgressBar();
            prgbrMarquee = new ProgressBar();
            SuspendLayout();
            lblText.Location = new Point(12, 12);
            lblText.Size = new Size(360, 50);
            lblText.Name = "lblText";
            prgbrBlocks.Location = new Point(12, 70);
            prgbrBlocks.Size = new Size(360, 20);
            prgbrBlocks.Style = ProgressBarStyle.Blocks;
            prgbrBlocks.Name = "prgbrBlocks";
            prgbrMarquee.Location = new Point(12, 70);
            prgbrMarquee.Size = new Size(360, 20);
            prgbrMarquee.Style = ProgressBarStyle.Marquee;
            prgbrMarquee.MarqueeAnimationSpeed = 50;
            prgbrMarquee.Visible = false;
            prgbrMarquee.Name = "prgbrMarquee";
            ClientSize = new Size(384, 102);
            Controls.Add(lblText);
            Controls.Add(prgbrBlocks);
            Controls.Add(prgbrMarquee);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Name = "frmProgress_mitText";
            ResumeLayout(false);
        }
    }
}
