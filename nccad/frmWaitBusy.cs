using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// Busy window of the NC generation (CAM): labStatus and labReport say what runs, progBar_Busy
    /// is stepped by CAM.Fortschritt_CAM_anzeigen.
    /// </summary>
    public class frmWaitBusy : Form
    {
        public Label labStatus;
        public Label labReport;
        public ProgressBar progBar_Busy;

        /// <summary>
        /// Builds the layout in code: a status label with a report label beside it and the bar
        /// below, in a fixed 384 by 69 client area.
        /// </summary>
        public frmWaitBusy()
        {
            labStatus = new Label();
            labReport = new Label();
            progBar_Busy = new ProgressBar();
            // Layout stays suspended while the controls are placed; ResumeLayout(false) resumes
            // without forcing a layout pass.
            SuspendLayout();
            labStatus.Location = new System.Drawing.Point(12, 9);
            labStatus.Size = new System.Drawing.Size(80, 20);
            labStatus.Name = "labStatus";
            labReport.Location = new System.Drawing.Point(96, 9);
            labReport.Size = new System.Drawing.Size(276, 20);
            labReport.Name = "labReport";
            progBar_Busy.Location = new System.Drawing.Point(12, 34);
            progBar_Busy.Size = new System.Drawing.Size(360, 23);
            progBar_Busy.Name = "progBar_Busy";
            Controls.Add(labStatus);
            Controls.Add(labReport);
            Controls.Add(progBar_Busy);
            ClientSize = new System.Drawing.Size(384, 69);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            // Stays above other windows and out of the taskbar while the work runs.
            TopMost = true;
            Name = "frmWaitBusy";
            Text = "frmWaitBusy";
            ResumeLayout(false);
        }
    }
}
