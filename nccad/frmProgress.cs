using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// Small progress window of long jobs (imports, waits): progBarProgress shows a percentage
    /// (0..100), progressBar1 runs as a marquee where no percentage is known. Both lie in the
    /// same place; the callers show the one they use.
    /// </summary>
    public class frmProgress : Form
    {
        internal ProgressBar progBarProgress;
        internal ProgressBar progressBar1;

        public frmProgress()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            progBarProgress = new ProgressBar();
            progressBar1 = new ProgressBar();
            SuspendLayout();
            progBarProgress.Location = new Point(12, 12);
            progBarProgress.Name = "progBarProgress";
            progBarProgress.Size = new Size(360, 23);
            progBarProgress.Minimum = 0;
            progBarProgress.Maximum = 100;
            progressBar1.Location = new Point(12, 12);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(360, 23);
            progressBar1.Style = ProgressBarStyle.Marquee;
            progressBar1.MarqueeAnimationSpeed = 50;
            progressBar1.Visible = false;
            ClientSize = new Size(384, 47);
            Controls.Add(progressBar1);
            Controls.Add(progBarProgress);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmProgress";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ResumeLayout(false);
        }
    }
}
