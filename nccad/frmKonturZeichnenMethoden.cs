/*
 * Edits the method settings of the pending project DAT.A.M3DCABprojekt[0]. OnLoad shows its kind
 * as one of six radio buttons and its count and lengths as text, and OK parses the fields back
 * into it. Cancel closes without writing.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    /// <summary>
    /// Chooses the method of a new contour-and-body project: the project kind 1 to 6 (named by
    /// the texts frmMaster.TextMethodeSetzen names them with), the number of contours and the
    /// lengths in Y and Z. OK writes them into the pending project DAT.A.M3DCABprojekt[0],
    /// which the caller then takes over for the new file.
    /// </summary>
    public class frmKonturZeichnenMethoden : Form
    {
        private readonly KOSY_UTILS.StringUtils myStrUtls = new KOSY_UTILS.StringUtils();
        private readonly RadioButton[] rbtnMethode = new RadioButton[6];
        private TextBox txtAnzahlKonturen;
        private TextBox txtLaengeY;
        private TextBox txtLaengeZ;
        private Button btnOK;
        private Button btnAbbrechen;

        public frmKonturZeichnenMethoden()
        {
            InitializeComponent();
            Text = TexteNccad.GetText(10344);
            for (int i = 0; i < rbtnMethode.Length; i++)
                rbtnMethode[i].Text = TexteNccad.GetText(10208 + i);
            btnOK.Text = TexteNccad.GetText(3834);
            btnAbbrechen.Text = TexteNccad.GetText(4318);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DAT.A.M3DCAB_PROJECT P = DAT.A.M3DCABprojekt[0];
            // A kind outside 1..6 selects the first radio button; radio i stands for kind i + 1.
            rbtnMethode[P.Projekttyp >= 1 && P.Projekttyp <= 6 ? P.Projekttyp - 1 : 0].Checked = true;
            // A stored count below 1 is shown as 1.
            txtAnzahlKonturen.Text = Math.Max(1, P.AnzahlKonturen).ToString(CultureInfo.InvariantCulture);
            // Format 0.0## keeps at least one and at most three decimals, always with a point: 100
            // shows as 100.0, 3.14159 as 3.142.
            txtLaengeY.Text = P.LaengeY.ToString("0.0##", CultureInfo.InvariantCulture);
            txtLaengeZ.Text = P.LaengeZ.ToString("0.0##", CultureInfo.InvariantCulture);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int Anzahl = myStrUtls.StringToInt32(txtAnzahlKonturen.Text);
            // A count below 1 keeps the dialog open with the count field focused, and nothing is
            // written.
            if (Anzahl < 1)
            {
                txtAnzahlKonturen.Focus();
                return;
            }
            for (int i = 0; i < rbtnMethode.Length; i++)
            {
                if (rbtnMethode[i].Checked)
                    DAT.A.M3DCABprojekt[0].Projekttyp = i + 1;
            }
            DAT.A.M3DCABprojekt[0].AnzahlKonturen = Anzahl;
            // The lengths are taken as parsed, with no range check.
            DAT.A.M3DCABprojekt[0].LaengeY = myStrUtls.StringToFloat(txtLaengeY.Text);
            DAT.A.M3DCABprojekt[0].LaengeZ = myStrUtls.StringToFloat(txtLaengeZ.Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            txtAnzahlKonturen = new TextBox { Name = "txtAnzahlKonturen" };
            txtLaengeY = new TextBox { Name = "txtLaengeY" };
            txtLaengeZ = new TextBox { Name = "txtLaengeZ" };
            btnOK = new Button { Name = "btnOK" };
            btnAbbrechen = new Button { Name = "btnAbbrechen" };
            SuspendLayout();
            for (int i = 0; i < rbtnMethode.Length; i++)
            {
                rbtnMethode[i] = new RadioButton { Name = "rbtnMethode" + (i + 1) };
                rbtnMethode[i].SetBounds(12, 10 + i * 26, 320, 22);
                Controls.Add(rbtnMethode[i]);
            }
            string[] Namen = { "n", "Y [mm]", "Z [mm]" };
            TextBox[] Felder = { txtAnzahlKonturen, txtLaengeY, txtLaengeZ };
            for (int i = 0; i < Felder.Length; i++)
            {
                Label Bez = new Label { Text = Namen[i], Name = "lblWert" + i };
                Bez.SetBounds(12, 175 + i * 26, 80, 20);
                Felder[i].SetBounds(95, 172 + i * 26, 80, 20);
                Controls.Add(Bez);
                Controls.Add(Felder[i]);
            }
            btnOK.SetBounds(150, 260, 85, 25);
            btnOK.Click += btnOK_Click;
            btnAbbrechen.SetBounds(245, 260, 85, 25);
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnAbbrechen);
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(344, 297);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmKonturZeichnenMethoden";
            ResumeLayout(false);
        }
    }
}
