using System.Drawing;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    /// <summary>
    /// The caution shown before the tool correction memory opens (ShowWzKorrSpeicher): a warning
    /// to be confirmed; the dialog of the tool data follows whatever the answer.
    /// </summary>
    public class frmTaE_WzL_Achtung : Form
    {
        private PictureBox picWarnung;
        private Label lblText;
        private Button btnOK;

        public frmTaE_WzL_Achtung()
        {
            InitializeComponent();
            Text = TexteNccad.GetText(3303);
            lblText.Text = TexteNccad.GetText("frmTaE_WzL_Achtung");
            btnOK.Text = TexteNccad.GetText(3834);
        }

        /// <summary>
        /// The OK button is both accept and cancel button, so Enter and Escape both close the
        /// dialog with OK.
        /// </summary>
        private void InitializeComponent()
        {
            picWarnung = new PictureBox { Name = "picWarnung", Image = SystemIcons.Warning.ToBitmap(), SizeMode = PictureBoxSizeMode.CenterImage };
            lblText = new Label { Name = "lblText" };
            btnOK = new Button { Name = "btnOK", DialogResult = DialogResult.OK };
            SuspendLayout();
            picWarnung.SetBounds(12, 12, 40, 40);
            lblText.SetBounds(60, 12, 320, 60);
            btnOK.SetBounds(295, 80, 85, 25);
            Controls.AddRange(new Control[] { picWarnung, lblText, btnOK });
            AcceptButton = btnOK;
            CancelButton = btnOK;
            ClientSize = new Size(392, 116);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmTaE_WzL_Achtung";
            ResumeLayout(false);
        }
    }
}
