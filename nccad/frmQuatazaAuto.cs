using System;
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// Operator window of the automatic mode (A.QuatazaAuto), shown instead of the manual control:
    /// the current message of the run in one line and, in pnlAuswertung, the list of the messages
    /// kept (program loaded or not). Start recognises the part by the DIN pattern, loads its
    /// program and runs it, as the DIN-pattern button of the manual control does.
    /// </summary>
    public class frmQuatazaAuto : Form
    {
        private Label lblMeldung;
        internal Panel pnlAuswertung;
        private ListBox lstMeldungen;
        private Button btnStart;

        public frmQuatazaAuto()
        {
            InitializeComponent();
            Text = Application.ProductName;
            btnStart.Click += btnStart_Click;
        }

        /// <summary>Shows the message; with behalten it is also kept in the list.</summary>
        public void ZeigeQuatazaMeldung(string meldung, bool behalten)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string, bool>(ZeigeQuatazaMeldung), meldung, behalten);
                return;
            }
            lblMeldung.Text = meldung;
            if (behalten)
            {
                lstMeldungen.Items.Add(DateTime.Now.ToString("HH:mm:ss") + "  " + meldung.Replace("\r\n", " "));
                lstMeldungen.TopIndex = lstMeldungen.Items.Count - 1;
            }
            lblMeldung.Update();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            btnStart.Enabled = false;
            try
            {
                frmMaster.myHSF.BauteilErkennung();
                frmMaster.myHSF.StarteProgramm();
            }
            finally
            {
                btnStart.Enabled = true;
            }
        }

        private void InitializeComponent()
        {
            lblMeldung = new Label();
            pnlAuswertung = new Panel();
            lstMeldungen = new ListBox();
            btnStart = new Button();
            SuspendLayout();
            lblMeldung.BorderStyle = BorderStyle.Fixed3D;
            lblMeldung.Font = new Font("Arial", 12F, FontStyle.Bold);
            lblMeldung.Location = new Point(12, 12);
            lblMeldung.Name = "lblMeldung";
            lblMeldung.Size = new Size(560, 60);
            lblMeldung.TextAlign = ContentAlignment.MiddleLeft;
            pnlAuswertung.Location = new Point(12, 80);
            pnlAuswertung.Name = "pnlAuswertung";
            pnlAuswertung.Size = new Size(560, 220);
            lstMeldungen.Dock = DockStyle.Fill;
            lstMeldungen.Name = "lstMeldungen";
            pnlAuswertung.Controls.Add(lstMeldungen);
            btnStart.Location = new Point(12, 308);
            btnStart.Name = "btnStart";
            btnStart.Size = new Size(120, 36);
            btnStart.Text = "Start";
            ClientSize = new Size(584, 356);
            Controls.Add(lblMeldung);
            Controls.Add(pnlAuswertung);
            Controls.Add(btnStart);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmQuatazaAuto";
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
    }
}
