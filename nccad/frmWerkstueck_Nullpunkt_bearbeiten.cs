/*
 * Dialog for editing one workpiece zero point: the designer lays out nine coordinate fields, a
 * remark field and three buttons that close the form with OK, Yes or Cancel. On load, captions
 * come from the language table, and on a lathe the X and Z captions are swapped and all other axes
 * are disabled. Every coordinate field shares one key filter.
 */
using System;
using System.Windows.Forms;

using KOSY_UTILS;

namespace nccad
{
    public partial class frmWerkstück_Nullpunkt_bearbeiten : System.Windows.Forms.Form
    {
        public frmWerkstück_Nullpunkt_bearbeiten()
        {
            InitializeComponent();
        }

        private void frmWerkstück_Nullpunkt_bearbeiten_Load(object sender, EventArgs e)
        {
            string strhelp = "";
            // Captions must be loaded before the lathe swap below, since SetzeTexte overwrites
            // lblX and lblZ and would undo it.
            SetzeTexte();
            if (DAT.A.IsDrehBank)
            {
                // Only the captions trade places; txtX and txtZ keep their positions, so on a
                // lathe txtX sits under the caption first loaded for Z.
                strhelp = lblZ.Text;
                lblZ.Text = lblX.Text;
                lblX.Text = strhelp;
                // On a lathe only the two swapped axes stay editable; Y, A, B, C, U, V and W are
                // greyed out with their unit labels.
                lblY.Enabled = lblYmm.Enabled = txtY.Enabled = false;
                lblA.Enabled = lblAmm.Enabled = txtA.Enabled = false;
                lblB.Enabled = lblBmm.Enabled = txtB.Enabled = false;
                lblC.Enabled = lblCysaria.Enabled = txtC.Enabled = false;
                lblU.Enabled = lblUmm.Enabled = txtU.Enabled = false;
                lblV.Enabled = lblVmm.Enabled = txtV.Enabled = false;
                lblW.Enabled = lblWmm.Enabled = txtW.Enabled = false;
            }
        }
        #region Init 
        private void SetzeTexte()
        {
            btnAbbrechen.Text = Sprache_nccad.TexteNccad.GetText(4318);
            btnSpeichern.Text = Sprache_nccad.TexteNccad.GetText(4155);
            btnÜbernehmen.Text = Sprache_nccad.TexteNccad.GetText(3578);
            gboBWNP.Text = Sprache_nccad.TexteNccad.GetText(3867);
            lblCysaria.Text = Sprache_nccad.TexteNccad.GetText(8508);
            lblC.Text = Sprache_nccad.TexteNccad.GetText(8214);
            lblBmm.Text = Sprache_nccad.TexteNccad.GetText(8508);
            lblB.Text = Sprache_nccad.TexteNccad.GetText(8216);
            lblBemerkung.Text = Sprache_nccad.TexteNccad.GetText(8952);
            lblUmm.Text = Sprache_nccad.TexteNccad.GetText(8508);
            lblU.Text = Sprache_nccad.TexteNccad.GetText(3879);
            lblZmm.Text = Sprache_nccad.TexteNccad.GetText(8508);
            lblZ.Text = Sprache_nccad.TexteNccad.GetText(3880);
            lblYmm.Text = Sprache_nccad.TexteNccad.GetText(8508);
            lblY.Text = Sprache_nccad.TexteNccad.GetText(3878);
            lblXmm.Text = Sprache_nccad.TexteNccad.GetText(8508);
            lblX.Text = Sprache_nccad.TexteNccad.GetText(3877);
            lblNr.Text = Sprache_nccad.TexteNccad.GetText(3882);
        }
        #endregion 

        private void txtAlle_KeyDown(object sender, KeyEventArgs e)
        {
            // All nine coordinate boxes route KeyDown here; txtBemerkung is not wired to it, so
            // the remark field accepts free text.
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

    }
}
