using System;
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// The help window next to the mouse (frmMaster.ToolTip_Dialog): the callers place it and
    /// put its picture and text into frmMaster.ToolTipImage and frmMaster.ToolTipText before the
    /// timer shows it.
    /// </summary>
    public class frmToolTip : Form
    {
        private PictureBox picBild;
        private Label lblText;

        public frmToolTip()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Showing never takes the focus from the window under the mouse.
        /// </summary>
        protected override bool ShowWithoutActivation { get { return true; } }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Read on every show; with no image the picture hides and the text fills the window.
            if (Visible)
            {
                picBild.Image = frmMaster.ToolTipImage;
                picBild.Visible = frmMaster.ToolTipImage != null;
                lblText.Text = frmMaster.ToolTipText;
            }
            base.OnVisibleChanged(e);
        }

        private void InitializeComponent()
        {
            picBild = new PictureBox();
            lblText = new Label();
            SuspendLayout();
            picBild.Dock = DockStyle.Top;
            picBild.Size = new Size(300, 160);
            picBild.SizeMode = PictureBoxSizeMode.Zoom;
            picBild.Name = "picBild";
            lblText.Dock = DockStyle.Fill;
            lblText.Name = "lblText";
            lblText.BackColor = SystemColors.Info;
            ClientSize = new Size(300, 230);
            Controls.Add(lblText);
            Controls.Add(picBild);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Name = "frmToolTip";
            ResumeLayout(false);
        }
    }
}
