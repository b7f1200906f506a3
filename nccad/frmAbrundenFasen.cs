using System.Drawing;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    /// <summary>
    /// Asks for the radius of rounding or the length of chamfering (frmMaster.ShowRundenFasenForm):
    /// the caller sets the caption and the label and reads txtRadiusLaenge after the dialog.
    /// </summary>
    public class frmAbrundenFasen : Form
    {
        internal Label labAbrundenFasen;
        internal TextBox txtRadiusLaenge;
        private Button btnOK;

        public frmAbrundenFasen()
        {
            InitializeComponent();
            // btnOK only exists after InitializeComponent, so its localized caption must be set
            // after that call.
            btnOK.Text = TexteNccad.GetText(3834);
        }

        private void txtRadiusLaenge_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.NurZahlUndPunkt(sender, e);
            if (e.KeyCode == Keys.Return)
            {
                // Return confirms like the OK button, so the caller reads txtRadiusLaenge under
                // the same DialogResult.OK check.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void InitializeComponent()
        {
            labAbrundenFasen = new Label();
            txtRadiusLaenge = new TextBox();
            btnOK = new Button();
            SuspendLayout();
            labAbrundenFasen.Location = new Point(12, 15);
            labAbrundenFasen.Size = new Size(150, 20);
            labAbrundenFasen.Name = "labAbrundenFasen";
            txtRadiusLaenge.Location = new Point(165, 12);
            txtRadiusLaenge.Size = new Size(80, 20);
            txtRadiusLaenge.Name = "txtRadiusLaenge";
            txtRadiusLaenge.Text = "1.000";
            txtRadiusLaenge.KeyDown += txtRadiusLaenge_KeyDown;
            btnOK.Location = new Point(165, 45);
            btnOK.Size = new Size(80, 25);
            btnOK.Name = "btnOK";
            btnOK.DialogResult = DialogResult.OK;
            AcceptButton = btnOK;
            ClientSize = new Size(260, 80);
            Controls.Add(labAbrundenFasen);
            Controls.Add(txtRadiusLaenge);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmAbrundenFasen";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
