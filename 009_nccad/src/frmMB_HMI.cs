using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    /// <summary>
    /// The touch panel of the touch screen modes 25536 and 26002 (Program.Main runs it instead
    /// of the main window): it opens with the start-up notice (frmMB_HMI_StartUpNotice; any
    /// answer but Yes ends the program), shows the chosen NC program and the time in its header,
    /// the messages of DAT.A.MB_HMI_Status, and has touch buttons to choose the NC program, to
    /// set the panel colours (frmMB_HMI_ColorSelection) and to end. The colours are those of
    /// DAT.A.MB_HMI_Status.
    /// </summary>
    public class frmMB_HMI : Form
    {
        private Panel pnlKopf;
        private Panel pnlGrund;
        private Panel pnlFuss;
        private Label lblProgramm;
        private Label lblZeit;
        private Label lblMeldung;
        private Button btnProgramm;
        private Button btnFarben;
        private Button btnEnde;
        private Timer tmrZeit;

        public frmMB_HMI()
        {
            InitializeComponent();
            btnProgramm.Text = TexteNccad.GetText("Programm");
            btnFarben.Text = TexteNccad.GetText("Farben");
            btnEnde.Text = TexteNccad.GetText(3046);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            using (frmMB_HMI_StartUpNotice Hinweis = new frmMB_HMI_StartUpNotice())
            {
                if (Hinweis.ShowDialog(this) != DialogResult.Yes)
                {
                    BeginInvoke(new MethodInvoker(Close));
                    return;
                }
            }
            FarbenAnwenden();
            Anzeigen();
            tmrZeit.Enabled = true;
        }

        private static Color Farbe(Color Wert, Color Vorgabe)
        {
            return Wert.IsEmpty ? Vorgabe : Wert;
        }

        private void FarbenAnwenden()
        {
            DAT.A.MB_HMI_STATUS S = DAT.A.MB_HMI_Status;
            pnlGrund.BackColor = Farbe(S.bckClr_Groundpanels, SystemColors.Control);
            pnlKopf.BackColor = Farbe(S.bckClr_Headfootpanels, Color.SteelBlue);
            pnlFuss.BackColor = pnlKopf.BackColor;
            foreach (Button Knopf in new[] { btnProgramm, btnFarben, btnEnde })
                Knopf.BackColor = Farbe(S.bckClr_Touchpanels, Color.LightGray);
            foreach (Label Text in new[] { lblProgramm, lblZeit, lblMeldung })
            {
                Text.BackColor = Farbe(S.bckClr_Labels, Color.Transparent);
                Text.ForeColor = Farbe(S.foreClr_Labels, Color.Black);
            }
        }

        private void Anzeigen()
        {
            DAT.A.MB_HMI_STATUS S = DAT.A.MB_HMI_Status;
            lblProgramm.Text = S.aktProgrammName ?? "";
            lblMeldung.Text = !string.IsNullOrEmpty(S.ErrorMessage) ? S.ErrorMessage
                            : !string.IsNullOrEmpty(S.HinweisMessage) ? S.HinweisMessage : S.ProgrammMessage ?? "";
            lblMeldung.ForeColor = !string.IsNullOrEmpty(S.ErrorMessage) ? Color.Red : lblProgramm.ForeColor;
        }

        private void tmrZeit_Tick(object sender, EventArgs e)
        {
            lblZeit.Text = DateTime.Now.ToString("HH:mm:ss");
            Anzeigen();
        }

        private void btnProgramm_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog Dialog = new OpenFileDialog())
            {
                string Ordner = DAT.A.MB_HMI_Status.currentPath;
                Dialog.InitialDirectory = !string.IsNullOrEmpty(Ordner) && Directory.Exists(Ordner) ? Ordner : DAT.A.Pfade.pCNCpfad;
                if (Dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                DAT.A.MB_HMI_Status.currentPath = Path.GetDirectoryName(Dialog.FileName);
                DAT.A.MB_HMI_Status.aktProgrammName = Dialog.FileName;
                DAT.A.MB_HMI_Status.ErrorMessage = "";
                Anzeigen();
            }
        }

        private void btnFarben_Click(object sender, EventArgs e)
        {
            using (frmMB_HMI_ColorSelection Farben = new frmMB_HMI_ColorSelection())
                Farben.ShowDialog(this);
            FarbenAnwenden();
        }

        private void btnEnde_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            pnlKopf = new Panel { Name = "pnlKopf", Dock = DockStyle.Top, Height = 80 };
            pnlFuss = new Panel { Name = "pnlFuss", Dock = DockStyle.Bottom, Height = 130 };
            pnlGrund = new Panel { Name = "pnlGrund", Dock = DockStyle.Fill };
            Font Gross = new Font("Arial", 20F, FontStyle.Bold);
            lblProgramm = new Label { Name = "lblProgramm", Dock = DockStyle.Fill, Font = Gross, TextAlign = ContentAlignment.MiddleLeft };
            lblZeit = new Label { Name = "lblZeit", Dock = DockStyle.Right, Width = 200, Font = Gross, TextAlign = ContentAlignment.MiddleRight };
            lblMeldung = new Label { Name = "lblMeldung", Dock = DockStyle.Fill, Font = new Font("Arial", 18F), TextAlign = ContentAlignment.MiddleCenter };
            btnProgramm = new Button { Name = "btnProgramm", Font = Gross, FlatStyle = FlatStyle.Flat };
            btnFarben = new Button { Name = "btnFarben", Font = Gross, FlatStyle = FlatStyle.Flat };
            btnEnde = new Button { Name = "btnEnde", Font = Gross, FlatStyle = FlatStyle.Flat };
            tmrZeit = new Timer { Interval = 1000 };
            SuspendLayout();
            pnlKopf.Controls.Add(lblProgramm);
            pnlKopf.Controls.Add(lblZeit);
            pnlGrund.Controls.Add(lblMeldung);
            btnProgramm.SetBounds(20, 10, 220, 110);
            btnProgramm.Click += btnProgramm_Click;
            btnFarben.SetBounds(260, 10, 220, 110);
            btnFarben.Click += btnFarben_Click;
            btnEnde.SetBounds(500, 10, 220, 110);
            btnEnde.Click += btnEnde_Click;
            pnlFuss.Controls.AddRange(new Control[] { btnProgramm, btnFarben, btnEnde });
            tmrZeit.Tick += tmrZeit_Tick;
            Controls.Add(pnlGrund);
            Controls.Add(pnlFuss);
            Controls.Add(pnlKopf);
            ClientSize = new Size(1024, 768);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = Application.ProductName;
            Name = "frmMB_HMI";
            ResumeLayout(false);
        }
    }
}
