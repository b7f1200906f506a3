using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// Window of the automatic mode (DAT.A.QuatazaAuto) that stands in place of the manual control:
    /// ZeigeQuatazaMeldung shows the state of the controller; messages passed with merken = true
    /// (a program loaded or not) also stay in the list below. pnlAuswertung is enabled while the
    /// controller waits for a decision on a parameter.
    /// </summary>
    public class frmQuatazaAuto : Form
    {
        public Panel pnlAuswertung;
        private Label lblMeldung;
        private ListBox lstMeldungen;

        public frmQuatazaAuto()
        {
            pnlAuswertung = new Panel();
            lblMeldung = new Label();
            lstMeldungen = new ListBox();
            SuspendLayout();
            lblMeldung.Name = "lblMeldung";
            lblMeldung.Location = new System.Drawing.Point(12, 12);
            lblMeldung.Size = new System.Drawing.Size(460, 60);
            lstMeldungen.Name = "lstMeldungen";
            lstMeldungen.Location = new System.Drawing.Point(12, 80);
            lstMeldungen.Size = new System.Drawing.Size(460, 160);
            pnlAuswertung.Name = "pnlAuswertung";
            pnlAuswertung.Location = new System.Drawing.Point(12, 248);
            pnlAuswertung.Size = new System.Drawing.Size(460, 40);
            pnlAuswertung.Enabled = false;
            Controls.Add(lblMeldung);
            Controls.Add(lstMeldungen);
            Controls.Add(pnlAuswertung);
            ClientSize = new System.Drawing.Size(484, 300);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "frmQuatazaAuto";
            Text = "frmQuatazaAuto";
            ResumeLayout(false);
        }

        public void ZeigeQuatazaMeldung(string meldung, bool merken)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Action<string, bool>(ZeigeQuatazaMeldung), meldung, merken);
                return;
            }
            lblMeldung.Text = meldung;
            if (merken)
                lstMeldungen.Items.Add(meldung);
            Update();
        }
    }
}
