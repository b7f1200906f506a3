using System.Drawing;
using System.Windows.Forms;
using Sprache_nccad;

namespace MISC
{
    /// <summary>
    /// Tells that no registration code was found. Retry asks for the code to be entered (the
    /// callers then open the code entry), Cancel goes back.
    /// </summary>
    public class frmRegCodeNotFound : Form
    {
        public frmRegCodeNotFound()
        {
            Label lblHinweis = new Label { Text = TexteNccad.GetText("REGCODE_NICHT_GEFUNDEN"), AutoSize = true, Location = new Point(12, 15) };
            Button btnEingeben = new Button { Text = TexteNccad.GetText("REGCODE_EINGEBEN"), Location = new Point(12, 50), AutoSize = true, DialogResult = DialogResult.Retry };
            Button btnAbbrechen = new Button { Text = TexteNccad.GetText(4318), Location = new Point(160, 50), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lblHinweis, btnEingeben, btnAbbrechen });
            AcceptButton = btnEingeben;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(300, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = TexteNccad.GetText("REGCODE_NICHT_GEFUNDEN");
        }
    }
}
