using System;
using System.Drawing;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    /// <summary>
    /// The choice of the tool length wizard when a single tool can be measured
    /// (DAT.A.TE_WzL_EinzelWzMessungMoeglich): all tools, or one single tool
    /// (DAT.A.TE_WzL_EinzelWzMessungAktiv).
    /// </summary>
    public class frmTaE_WzLAuswahl : Form
    {
        private RadioButton rbtnAlle;
        private RadioButton rbtnEinzeln;
        private Button btnOK;

        public frmTaE_WzLAuswahl()
        {
            InitializeComponent();
            Text = "ATLD";
            rbtnAlle.Text = TexteNccad.GetText("Alle Werkzeuge");
            rbtnEinzeln.Text = TexteNccad.GetText("Einzelnes Werkzeug");
            btnOK.Text = TexteNccad.GetText(3834);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Both buttons are set from the stored flag, so exactly one is checked each time the
            // dialog loads.
            rbtnEinzeln.Checked = DAT.A.TE_WzL_EinzelWzMessungAktiv;
            rbtnAlle.Checked = !DAT.A.TE_WzL_EinzelWzMessungAktiv;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The flag changes only through OK; closing by the title bar leaves it as it was.
            DAT.A.TE_WzL_EinzelWzMessungAktiv = rbtnEinzeln.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            rbtnAlle = new RadioButton { Name = "rbtnAlle" };
            rbtnEinzeln = new RadioButton { Name = "rbtnEinzeln" };
            btnOK = new Button { Name = "btnOK" };
            SuspendLayout();
            rbtnAlle.SetBounds(12, 12, 260, 22);
            rbtnEinzeln.SetBounds(12, 38, 260, 22);
            btnOK.SetBounds(187, 72, 85, 25);
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { rbtnAlle, rbtnEinzeln, btnOK });
            AcceptButton = btnOK;
            ClientSize = new Size(284, 108);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmTaE_WzLAuswahl";
            ResumeLayout(false);
        }
    }
}
