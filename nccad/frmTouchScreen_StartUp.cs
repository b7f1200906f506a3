using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// The window shown in touch screen mode 666 while the machine starts up; the touch screen
    /// (frmTouchScreen_Neu) and the manual control close it when they are ready.
    /// </summary>
    public class frmTouchScreen_StartUp : Form
    {
        private GroupBox gbxStartup;
        private Label lblStartup;

        public frmTouchScreen_StartUp()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the label; shows the product name
            // while the machine starts up.
            lblStartup.Text = Application.ProductName;
        }

        private void InitializeComponent()
        {
            gbxStartup = new GroupBox();
            lblStartup = new Label();
            gbxStartup.SuspendLayout();
            SuspendLayout();
            gbxStartup.Location = new Point(7, -2);
            gbxStartup.Size = new Size(780, 570);
            gbxStartup.Name = "gbxStartup";
            gbxStartup.Controls.Add(lblStartup);
            lblStartup.Location = new Point(40, 40);
            lblStartup.Size = new Size(700, 500);
            lblStartup.Font = new Font("Arial", 48F, FontStyle.Bold);
            lblStartup.ForeColor = Color.Green;
            lblStartup.TextAlign = ContentAlignment.MiddleCenter;
            lblStartup.Name = "lblStartup";
            ClientSize = new Size(794, 576);
            ControlBox = false;
            Controls.Add(gbxStartup);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "frmTouchScreen_StartUp";
            gbxStartup.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
