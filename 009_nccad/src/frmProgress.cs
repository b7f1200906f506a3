using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// Progress window of the long file jobs (DXF and HPGL import, saving, reading the controller):
    /// progBarProgress shows a percentage 0..100 that the caller sets, progressBar1 is the
    /// running bar for jobs without a known end. Callers set Text and show one of the two bars.
    /// </summary>
    public class frmProgress : Form
    {
        public ProgressBar progBarProgress;
        public ProgressBar progressBar1;

        public frmProgress()
        {
            progBarProgress = new ProgressBar();
            progressBar1 = new ProgressBar();
            SuspendLayout();
            progBarProgress.Location = new System.Drawing.Point(12, 12);
            progBarProgress.Size = new System.Drawing.Size(360, 23);
            progBarProgress.Minimum = 0;
            progBarProgress.Maximum = 100;
            progBarProgress.Name = "progBarProgress";
            progressBar1.Location = new System.Drawing.Point(12, 12);
            progressBar1.Size = new System.Drawing.Size(360, 23);
            progressBar1.Style = ProgressBarStyle.Marquee;
            progressBar1.Name = "progressBar1";
            Controls.Add(progBarProgress);
            Controls.Add(progressBar1);
            ClientSize = new System.Drawing.Size(384, 47);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Name = "frmProgress";
            ResumeLayout(false);
        }
    }
}
