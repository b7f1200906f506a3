using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    /// <summary>
    /// The drawing sheet of a new drawing: paper format (A3 to A6 or free), portrait or
    /// landscape, width, height and margin in mm. It shows and, with OK, stores
    /// DAT.A.Paper_Data of the current file (which the caller has set to the defaults);
    /// Cancel leaves it and the caller gives the new file back. Papierformat 0 to 3 is A3 to
    /// A6 (the default 2 is the A5 sheet of 148.5 x 210 mm), 4 a free size; Format is set for
    /// the standard sizes, Hochformat for portrait.
    /// </summary>
    public class frmZeichenblatt : Form
    {
        // Short and long side of A3, A4, A5, A6 in mm.
        private static readonly float[,] Formate = { { 297f, 420f }, { 210f, 297f }, { 148.5f, 210f }, { 105f, 148.5f } };

        private readonly KOSY_UTILS.StringUtils myStrUtls = new KOSY_UTILS.StringUtils();
        private ComboBox cboPapierformat;
        private RadioButton rbtnHochformat;
        private RadioButton rbtnQuerformat;
        private TextBox txtBreite;
        private TextBox txtHoehe;
        private TextBox txtRand;
        private Label lblFormat;
        private Label lblBreite;
        private Label lblHoehe;
        private Label lblRand;
        private Button btnOK;
        private Button btnAbbrechen;
        private bool Laden;

        public frmZeichenblatt()
        {
            InitializeComponent();
            Text = TexteNccad.GetText(4266);
            lblFormat.Text = TexteNccad.GetText(10004);
            rbtnHochformat.Text = TexteNccad.GetText("Hochformat");
            rbtnQuerformat.Text = TexteNccad.GetText("Querformat");
            lblBreite.Text = TexteNccad.GetText("Breite") + " [mm]";
            lblHoehe.Text = TexteNccad.GetText("Höhe") + " [mm]";
            lblRand.Text = TexteNccad.GetText("Rand") + " [mm]";
            btnOK.Text = TexteNccad.GetText(3834);
            btnAbbrechen.Text = TexteNccad.GetText(4318);
            cboPapierformat.Items.AddRange(new object[] { "DIN A3", "DIN A4", "DIN A5", "DIN A6", "-" });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            STRUDAT.Strukturen.PAPER_DATA P = DAT.A.Paper_Data[DAT.A.FileNr];
            // Setting SelectedIndex and the radio buttons fires FormatSetzen. Laden makes it
            // return early, so the stored width and height are not overwritten by the standard
            // sizes.
            Laden = true;
            // A free size, or a Papierformat outside 0 to 3, shows as "-" (index 4).
            cboPapierformat.SelectedIndex = P.Format && P.Papierformat >= 0 && P.Papierformat < 4 ? P.Papierformat : 4;
            rbtnHochformat.Checked = P.Hochformat;
            rbtnQuerformat.Checked = !P.Hochformat;
            txtBreite.Text = Zahl(P.Papier_Breite);
            txtHoehe.Text = Zahl(P.Papier_Hoehe);
            txtRand.Text = Zahl(P.Papier_Rand);
            Laden = false;
            // Called here because FormatSetzen skipped it while Laden was set.
            MasseFreigeben();
        }

        private static string Zahl(float Wert)
        {
            // This gives at least one decimal and at most three, e.g. 210 gives "210.0" and 148.5
            // gives "148.5".
            return Wert.ToString("0.0##", CultureInfo.InvariantCulture);
        }

        private void MasseFreigeben()
        {
            // Width and height can be typed only for the free size.
            bool Frei = cboPapierformat.SelectedIndex == 4;
            txtBreite.Enabled = Frei;
            txtHoehe.Enabled = Frei;
        }

        /// <summary>A standard format gives width and height by its sides and the orientation.</summary>
        private void FormatSetzen(object sender, EventArgs e)
        {
            if (Laden)
                return;
            int F = cboPapierformat.SelectedIndex;
            if (F >= 0 && F < 4)
            {
                // Portrait puts the short side across, e.g. A4 gives 210 x 297 and landscape gives
                // 297 x 210.
                txtBreite.Text = Zahl(rbtnHochformat.Checked ? Formate[F, 0] : Formate[F, 1]);
                txtHoehe.Text = Zahl(rbtnHochformat.Checked ? Formate[F, 1] : Formate[F, 0]);
            }
            MasseFreigeben();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            float Breite = myStrUtls.StringToFloat(txtBreite.Text);
            float Hoehe = myStrUtls.StringToFloat(txtHoehe.Text);
            // A width or height of zero or less keeps the dialog open and stores nothing.
            if (Breite <= 0 || Hoehe <= 0)
            {
                txtBreite.Focus();
                return;
            }
            int F = cboPapierformat.SelectedIndex;
            // The free size is stored as Papierformat 4 with Format false.
            DAT.A.Paper_Data[DAT.A.FileNr].Format = F >= 0 && F < 4;
            DAT.A.Paper_Data[DAT.A.FileNr].Papierformat = F;
            DAT.A.Paper_Data[DAT.A.FileNr].Hochformat = rbtnHochformat.Checked;
            DAT.A.Paper_Data[DAT.A.FileNr].Papier_Breite = Breite;
            DAT.A.Paper_Data[DAT.A.FileNr].Papier_Hoehe = Hoehe;
            // A negative margin is stored as 0.
            DAT.A.Paper_Data[DAT.A.FileNr].Papier_Rand = Math.Max(0f, myStrUtls.StringToFloat(txtRand.Text));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            lblFormat = new Label();
            cboPapierformat = new ComboBox();
            rbtnHochformat = new RadioButton();
            rbtnQuerformat = new RadioButton();
            lblBreite = new Label();
            txtBreite = new TextBox();
            lblHoehe = new Label();
            txtHoehe = new TextBox();
            lblRand = new Label();
            txtRand = new TextBox();
            btnOK = new Button();
            btnAbbrechen = new Button();
            SuspendLayout();
            lblFormat.SetBounds(12, 15, 110, 20);
            cboPapierformat.SetBounds(125, 12, 120, 21);
            cboPapierformat.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPapierformat.Name = "cboPapierformat";
            cboPapierformat.SelectedIndexChanged += FormatSetzen;
            rbtnHochformat.SetBounds(125, 40, 120, 20);
            rbtnHochformat.Name = "rbtnHochformat";
            rbtnHochformat.CheckedChanged += FormatSetzen;
            rbtnQuerformat.SetBounds(125, 62, 120, 20);
            rbtnQuerformat.Name = "rbtnQuerformat";
            lblBreite.SetBounds(12, 93, 110, 20);
            txtBreite.SetBounds(125, 90, 80, 20);
            txtBreite.Name = "txtBreite";
            lblHoehe.SetBounds(12, 119, 110, 20);
            txtHoehe.SetBounds(125, 116, 80, 20);
            txtHoehe.Name = "txtHoehe";
            lblRand.SetBounds(12, 145, 110, 20);
            txtRand.SetBounds(125, 142, 80, 20);
            txtRand.Name = "txtRand";
            btnOK.SetBounds(40, 180, 90, 25);
            btnOK.Name = "btnOK";
            btnOK.Click += btnOK_Click;
            btnAbbrechen.SetBounds(140, 180, 90, 25);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(270, 218);
            Controls.AddRange(new Control[] { lblFormat, cboPapierformat, rbtnHochformat, rbtnQuerformat, lblBreite, txtBreite, lblHoehe, txtHoehe, lblRand, txtRand, btnOK, btnAbbrechen });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmZeichenblatt";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
