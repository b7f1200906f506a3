using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// Special functions of the service dialog, opened from frmServiceFunktionen after the
    /// weekday password. The functions behind it are not part of the program; the window shows
    /// nothing but its close button.
    /// </summary>
    public class frmSonderFunktionen : Form
    {
        private Button btnSchliessen;

        public frmSonderFunktionen()
        {
            btnSchliessen = new Button();
            SuspendLayout();
            btnSchliessen.Name = "btnSchliessen";
            btnSchliessen.Text = "btnSchliessen";
            btnSchliessen.DialogResult = DialogResult.Cancel;
            btnSchliessen.Location = new System.Drawing.Point(196, 120);
            Controls.Add(btnSchliessen);
            CancelButton = btnSchliessen;
            ClientSize = new System.Drawing.Size(284, 156);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSonderFunktionen";
            Text = "frmSonderFunktionen";
            ResumeLayout(false);
        }
    }
}
