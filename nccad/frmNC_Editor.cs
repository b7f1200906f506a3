using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// The window of the NC editor taken out of the simulation panel: frmMaster.NCEditorAndocken
    /// puts the editor with its tool bar into it and back; the main window shows, hides and
    /// places it.
    /// </summary>
    public class frmNC_Editor : Form
    {
        public frmNC_Editor()
        {
            SuspendLayout();
            ClientSize = new Size(600, 500);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "NC";
            Name = "frmNC_Editor";
            ResumeLayout(false);
        }
    }
}
