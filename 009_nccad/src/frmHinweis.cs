using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// Question before a program run on a machine with planes: the message, the buttons asked for
    /// (Yes, No, Cancel; their DialogResult is the answer) and the picture of the active plane,
    /// picture number bildNummer of the NC wizard pictures (folder A.NCwizardFolder\bildNummer,
    /// first *.jpg). Without such a picture only the text is shown.
    /// </summary>
    public class frmHinweis : Form
    {
        private Label lblMeldung;
        private PictureBox pbxBild;
        private Button btnJa;
        private Button btnNein;
        private Button btnAbbrechen;

        public frmHinweis(string meldung, bool JaButton, bool NeinButton, bool AbbrechenButton, int bildNummer)
        {
            InitializeComponent();
            Text = Sprache_nccad.TexteNccad.GetText("WH275");
            lblMeldung.Text = meldung;
            btnJa.Visible = JaButton;
            btnNein.Visible = NeinButton;
            btnAbbrechen.Visible = AbbrechenButton;
            pbxBild.BackgroundImage = LadeBild(bildNummer);
            pbxBild.Visible = pbxBild.BackgroundImage != null;
        }

        private static Image LadeBild(int bildNummer)
        {
            if (bildNummer <= 0) return null;
            try
            {
                string ordner = Path.Combine(Path.Combine(Application.StartupPath, DAT.A.NCwizardFolder), bildNummer.ToString());
                if (!Directory.Exists(ordner)) return null;
                foreach (FileInfo fi in new DirectoryInfo(ordner).GetFiles("*.jpg"))
                {
                    using (FileStream fs = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read))
                        return new Bitmap(Image.FromStream(fs));
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        private void InitializeComponent()
        {
            lblMeldung = new Label();
            pbxBild = new PictureBox();
            btnJa = new Button();
            btnNein = new Button();
            btnAbbrechen = new Button();
            SuspendLayout();
            lblMeldung.Location = new Point(12, 12);
            lblMeldung.Name = "lblMeldung";
            lblMeldung.Size = new Size(300, 200);
            pbxBild.Location = new Point(320, 12);
            pbxBild.Name = "pbxBild";
            pbxBild.Size = new Size(200, 200);
            pbxBild.BackgroundImageLayout = ImageLayout.Zoom;
            btnJa.DialogResult = DialogResult.Yes;
            btnJa.Location = new Point(12, 224);
            btnJa.Name = "btnJa";
            btnJa.Size = new Size(90, 28);
            btnJa.Text = "Ja";
            btnNein.DialogResult = DialogResult.No;
            btnNein.Location = new Point(110, 224);
            btnNein.Name = "btnNein";
            btnNein.Size = new Size(90, 28);
            btnNein.Text = "Nein";
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            btnAbbrechen.Location = new Point(208, 224);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new Size(90, 28);
            btnAbbrechen.Text = "Abbrechen";
            AcceptButton = btnJa;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(532, 264);
            Controls.Add(lblMeldung);
            Controls.Add(pbxBild);
            Controls.Add(btnJa);
            Controls.Add(btnNein);
            Controls.Add(btnAbbrechen);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmHinweis";
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ResumeLayout(false);
        }
    }
}
