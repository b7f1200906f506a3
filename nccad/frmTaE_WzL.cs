using System;
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// Semi-automatic tool length determination (A.WzL_teilAutomErmittlung): the operator puts the
    /// chosen tool (1..20) in and measures it on the taught tool length sensor with the manual
    /// control's measuring run (HSF.WZLAnfahren: to the sensor position, probe, Z back up). The
    /// contact height it leaves in A.WLAbsZAlt becomes the tool's length in the simple tool
    /// correction memory (and in the active tool list while that memory is active), as the
    /// automatic length measurement stores it.
    /// </summary>
    public class frmTaE_WzL : Form
    {
        private Label lblWerkzeug;
        private NumericUpDown nudWerkzeug;
        private Label lblLaenge;
        private Button btnMessen;
        private Button btnSchliessen;

        public frmTaE_WzL()
        {
            InitializeComponent();
            Text = "WzL";
            nudWerkzeug.ValueChanged += (s, e) => ZeigeLaenge();
            btnMessen.Click += btnMessen_Click;
            btnSchliessen.Click += (s, e) => Close();
            ZeigeLaenge();
        }

        private int Werkzeug { get { return (int)nudWerkzeug.Value; } }

        private void ZeigeLaenge()
        {
            lblLaenge.Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.ToolsPosEinfach[Werkzeug].Length) + " mm";
        }

        private void btnMessen_Click(object sender, EventArgs e)
        {
            int werkzeug = Werkzeug;
            btnMessen.Enabled = btnSchliessen.Enabled = false;
            try
            {
                DAT.A.ActiveTool = werkzeug;
                DAT.A.StopFlag = false;
                frmMaster.myHSF.WZLAnfahren();
                if (!DAT.A.StopFlag && !DAT.A.intNothalt)
                {
                    DAT.A.ToolsPosEinfach[werkzeug].Length = DAT.A.WLAbsZAlt;
                    if (DAT.A.CheckWzKorrEinf_aktiv)
                        DAT.A.ToolsPos[werkzeug].Length = DAT.A.WLAbsZAlt;
                }
            }
            finally
            {
                btnMessen.Enabled = btnSchliessen.Enabled = true;
                ZeigeLaenge();
            }
        }

        private void InitializeComponent()
        {
            lblWerkzeug = new Label();
            nudWerkzeug = new NumericUpDown();
            lblLaenge = new Label();
            btnMessen = new Button();
            btnSchliessen = new Button();
            ((System.ComponentModel.ISupportInitialize)nudWerkzeug).BeginInit();
            SuspendLayout();
            lblWerkzeug.Location = new Point(12, 16);
            lblWerkzeug.Name = "lblWerkzeug";
            lblWerkzeug.Size = new Size(30, 20);
            lblWerkzeug.Text = "T";
            nudWerkzeug.Location = new Point(48, 14);
            nudWerkzeug.Minimum = 1;
            nudWerkzeug.Maximum = 20;
            nudWerkzeug.Name = "nudWerkzeug";
            nudWerkzeug.Size = new Size(60, 20);
            nudWerkzeug.Value = 1;
            lblLaenge.BorderStyle = BorderStyle.Fixed3D;
            lblLaenge.Location = new Point(120, 14);
            lblLaenge.Name = "lblLaenge";
            lblLaenge.Size = new Size(120, 20);
            lblLaenge.TextAlign = ContentAlignment.MiddleRight;
            btnMessen.Location = new Point(12, 48);
            btnMessen.Name = "btnMessen";
            btnMessen.Size = new Size(110, 30);
            btnMessen.Text = "Messen";
            btnSchliessen.Location = new Point(130, 48);
            btnSchliessen.Name = "btnSchliessen";
            btnSchliessen.Size = new Size(110, 30);
            btnSchliessen.Text = "Schließen";
            ClientSize = new Size(252, 90);
            Controls.Add(lblWerkzeug);
            Controls.Add(nudWerkzeug);
            Controls.Add(lblLaenge);
            Controls.Add(btnMessen);
            Controls.Add(btnSchliessen);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "frmTaE_WzL";
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)nudWerkzeug).EndInit();
            ResumeLayout(false);
        }
    }
}
