using System;
using System.Drawing;
using System.Windows.Forms;
using Sprache_nccad;

namespace MISC
{
    /// <summary>
    /// The licence dialog: a licence key is entered and checked with Lizenzierung (the key itself
    /// and its fit to this program). A key that passes is kept in DAT.A.LizenzKey, saved to the
    /// licence file and ends the dialog with Retry. Cancel ends it with Cancel (at the program
    /// start the program then quits); in the start dialog (Modus 1) the demo button ends it with
    /// Ignore, which leaves the program in its demo mode. A key that fails is refused and the
    /// dialog stays.
    /// </summary>
    public class frmLizenz : Form
    {
        private readonly int Modus;
        private Label lblLizenz;
        private TextBox txtLizenz;
        private Button btnOK;
        private Button btnDemo;
        private Button btnAbbrechen;

        /// <param name="Modus">0 from the setup, 1 at the program start.</param>
        public frmLizenz(int Modus)
        {
            this.Modus = Modus;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblLizenz = new Label { Text = TexteNccad.GetText("LIZENZ_EINGABE"), AutoSize = true, Location = new Point(12, 15) };
            txtLizenz = new TextBox { Location = new Point(12, 40), Width = 300, Text = DAT.A.LizenzKey ?? "" };
            btnOK = new Button { Text = TexteNccad.GetText(3834), Location = new Point(12, 75) };
            btnDemo = new Button { Text = TexteNccad.GetText("LIZENZ_DEMO"), Location = new Point(112, 75), Visible = Modus == 1, DialogResult = DialogResult.Ignore };
            btnAbbrechen = new Button { Text = TexteNccad.GetText(4318), Location = new Point(212, 75), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { lblLizenz, txtLizenz, btnOK, btnDemo, btnAbbrechen });
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(330, 115);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = TexteNccad.GetText("LIZENZ_EINGABE");
        }

        /// <summary>
        /// Checks Key as the licence of this program: the key must decode (Decode_Lizenz_String
        /// gives its performance level, 0 for a key that is no licence) and its application must
        /// fit (VergleichLizenz_OEM).
        /// </summary>
        public static bool LizenzPruefen(string Key)
        {
            Key = (Key ?? "").Trim().ToUpperInvariant();
            if (Key.Length < 29) return false;
            return Lizenzierung.Decode_Lizenz_String(Key) > 0 && Lizenzierung.VergleichLizenz_OEM();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string Key = txtLizenz.Text.Trim().ToUpperInvariant();
            if (!LizenzPruefen(Key))
            {
                MessageBox.Show(TexteNccad.GetText(10346));
                return;
            }
            DAT.A.LizenzKey = Key;
            DAT.A.LizenzOK = true;
            Lizenzierung.LizenzKeySaveToFile(Key);
            DialogResult = DialogResult.Retry;
            Close();
        }
    }
}
