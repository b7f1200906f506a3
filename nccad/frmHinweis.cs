/*
 * Builds a modal question box entirely from its constructor arguments: an optional picture, the
 * message text and up to three buttons. Each button's DialogResult closes the form and becomes the
 * value ShowDialog returns.
 */
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// Question window of the manual control (HSF.HinweisFensterAnzeigen): the message, the hint
    /// picture number Bild (the active plane's picture, 53..58; 0 shows none) and the buttons
    /// Yes, No and Cancel that the caller asks for. ShowDialog returns the button pressed.
    /// </summary>
    public class frmHinweis : Form
    {
        private Label lblMeldung;
        private PictureBox picHinweis;
        private FlowLayoutPanel pnlButtons;

        public frmHinweis(string meldung, bool JaButton, bool NeinButton, bool AbbrechenButton, int Bild)
        {
            lblMeldung = new Label();
            picHinweis = new PictureBox();
            pnlButtons = new FlowLayoutPanel();
            SuspendLayout();
            picHinweis.Location = new System.Drawing.Point(12, 12);
            picHinweis.Size = new System.Drawing.Size(120, 120);
            picHinweis.SizeMode = PictureBoxSizeMode.Zoom;
            picHinweis.Name = "picHinweis";
            // A Bild of 0 or below leaves the picture box empty.
            if (Bild > 0)
                picHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(Bild);
            lblMeldung.Location = new System.Drawing.Point(140, 12);
            lblMeldung.Size = new System.Drawing.Size(300, 120);
            lblMeldung.Name = "lblMeldung";
            lblMeldung.Text = meldung;
            pnlButtons.Location = new System.Drawing.Point(12, 140);
            pnlButtons.Size = new System.Drawing.Size(428, 32);
            // Right-to-left flow puts the first added button at the right, so adding Cancel, No,
            // Yes in that order reads Yes, No, Cancel from left to right.
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Name = "pnlButtons";
            if (AbbrechenButton) pnlButtons.Controls.Add(Knopf("btnAbbrechen", DialogResult.Cancel));
            if (NeinButton) pnlButtons.Controls.Add(Knopf("btnNein", DialogResult.No));
            if (JaButton) pnlButtons.Controls.Add(Knopf("btnJa", DialogResult.Yes));
            Controls.Add(picHinweis);
            Controls.Add(lblMeldung);
            Controls.Add(pnlButtons);
            ClientSize = new System.Drawing.Size(452, 180);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            TopMost = true;
            Name = "frmHinweis";
            Text = "frmHinweis";
            ResumeLayout(false);
        }

        private Button Knopf(string name, DialogResult ergebnis)
        {
            Button b = new Button();
            b.Name = name;
            // The caption is the enum name, e.g. Yes, No or Cancel.
            b.Text = ergebnis.ToString();
            b.DialogResult = ergebnis;
            // Esc closes the box only when a Cancel button was requested; no AcceptButton is set,
            // so Enter acts on the focused button.
            if (ergebnis == DialogResult.Cancel) CancelButton = b;
            return b;
        }
    }
}
