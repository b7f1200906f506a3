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
    /// answer but Yes ends the program), then loads the settings and the machine and checks the
    /// licence as the main window does (without a licence its demo version). It reads the chosen
    /// NC program (HMI_NC_einlesen), runs it on the machine with Start, shows the program and
    /// its running time (else the time of day) in its header and the messages of
    /// DAT.A.MB_HMI_Status, and has touch buttons to choose the NC program, to start it, to set
    /// the panel colours (frmMB_HMI_ColorSelection) and to end. The colours are those of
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
        private Button btnStart;
        private Button btnFarben;
        private Button btnEnde;
        private Timer tmrZeit;

        // The program read (records from 1) and whether it is running
        private STRUDAT.Strukturen.NC_DATEN[] NcDaten;
        private int NcAnzahl;
        private bool Laeuft;

        public frmMB_HMI()
        {
            InitializeComponent();
            btnProgramm.Text = TexteNccad.GetText("Programm");
            btnStart.Text = TexteNccad.GetText("Start");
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
            // Settings and machine, then the licence, as at the main window's start
            new ProgParamVerw().InitProgrammParams();
            if (!LizenzPruefen())
            {
                BeginInvoke(new MethodInvoker(Close));
                return;
            }
            FarbenAnwenden();
            Anzeigen();
            tmrZeit.Enabled = true;
        }

        /// <summary>
        /// The licence check of the main window's start (frmMaster.MasterForm_Load): without a
        /// valid licence the licence dialog opens; Cancel ends the panel, else the program stays
        /// in its demo version (DAT.A.DemoVersion), in which Start refuses the machine.
        /// </summary>
        private bool LizenzPruefen()
        {
            if (DAT.A.DemoVersion || DAT.A.EwigUpdate || !DAT.A.CustSet.LizenzschluesselPruefen)
                return true;
            MISC.Lizenzierung.LizenzKeyLoadFromFile();
            if (MISC.RegCodeFunctions.RegCodeLoadFromFile(false) == 1)
                DAT.A.IsRegistred = MISC.RegCodeFunctions.VerifyRegCode(DAT.A.RegCode);
            else
                MISC.RegCodeFunctions.ShowRegCodeInfoLoadFromFile(false);
            MISC.Lizenzierung.Decode_Lizenz_String(DAT.A.LizenzKey);
            DAT.A.LizenzOK = MISC.Lizenzierung.VergleichLizenz_OEM();
            if (!DAT.A.LizenzOK && DAT.A.Leistungsstufe > 0)
                MessageBox.Show(TexteNccad.GetText(10346));
            if (DAT.A.Leistungsstufe <= 0 || !DAT.A.LizenzOK)
                using (MISC.frmLizenz Lizenz = new MISC.frmLizenz(1))
                    if (Lizenz.ShowDialog(this) == DialogResult.Cancel)
                        return false;
            DAT.A.DemoVersion = DAT.A.Leistungsstufe <= 0 || DAT.A.Leistungsstufe == 999 || !DAT.A.LizenzOK;
            return true;
        }

        /// <summary>
        /// Reads the NC program through HMI_NC_einlesen. A program without errors waits for Start
        /// (WarteAufBenutzeraktion); an error is shown with its line and leaves nothing to start.
        /// </summary>
        internal bool ProgrammLaden(string Datei)
        {
            int Zeile = 0, Fehler = 0;
            DAT.A.MB_HMI_Status.LastActionWithError = false;
            DAT.A.MB_HMI_Status.LastActionError = 0;
            NcAnzahl = frmMaster.myNcEditorFunkt.HMI_NC_einlesen(Datei, ref Zeile, ref Fehler, true, out NcDaten);
            DAT.A.MB_HMI_Status.aktProgrammName = Datei;
            DAT.A.MB_HMI_Status.aktProgrammZeit = TimeSpan.Zero;
            DAT.A.MB_HMI_Status.WarteAufBenutzeraktion = Fehler == 0 && NcAnzahl > 0;
            DAT.A.MB_HMI_Status.ErrorMessage = Fehler == 0 ? ""
                : DAT.A.MB_HMI_Status.LastActionWithError ? DAT.A.ErrorHinweis : new MISC.MiscUtils().GetNccadError(Fehler);
            DAT.A.MB_HMI_Status.ProgrammMessage = Fehler == 0 ? DAT.A.HMI_defaultStatusMeldung : "";
            Anzeigen();
            return Fehler == 0;
        }

        /// <summary>
        /// Runs the read program on the machine as the output tab does (run mode 255, the
        /// interpreter, run mode 0), after linking the controller as the manual control does when
        /// it is not linked yet; its running time goes into aktProgrammZeit. The demo version
        /// refuses the machine as the main window does (WH241).
        /// </summary>
        internal void ProgrammStarten()
        {
            if (DAT.A.DemoVersion)
            {
                MessageBox.Show(TexteNccad.GetText("WH241"));
                return;
            }
            if (!DAT.A.MB_HMI_Status.WarteAufBenutzeraktion)
                return;
            int Fehler = 0, FehlerRunMode;
            if (DAT.A.intKosyIstDa != -1)
            {
                frmMaster.myOutCOM.CheckBaudRate(false, out Fehler);
                if (Fehler == 0)
                {
                    frmMaster.myOutCOM.InitKOSY();
                    frmMaster.myMoveKosy.CalcKosyRampSteps();
                    MISC.MiscUtils.AbgleichAchsfaktoren();
                }
            }
            DAT.A.MB_HMI_Status.WarteAufBenutzeraktion = false;
            DAT.A.MB_HMI_Status.ProgrammStartZeit = DateTime.Now;
            DAT.A.StopFlag = DAT.A.intNothalt = false;
            Laeuft = true;
            if (Fehler == 0)
                frmMaster.myOutCOM.SendRunMode(255, out Fehler);
            if (Fehler == 0)
            {
                frmMaster.myNcDI.NcDatenAusfuehren(NcDaten, 1, NcAnzahl, false, false, false, out Fehler);
                frmMaster.myOutCOM.SendRunMode(0, out FehlerRunMode);
                if (Fehler == 0)
                    Fehler = FehlerRunMode;
            }
            Laeuft = false;
            DAT.A.MB_HMI_Status.aktProgrammZeit = DateTime.Now - DAT.A.MB_HMI_Status.ProgrammStartZeit;
            DAT.A.MB_HMI_Status.LastActionWithError = Fehler != 0;
            DAT.A.MB_HMI_Status.LastActionError = Fehler;
            DAT.A.MB_HMI_Status.ErrorMessage = Fehler == 0 ? "" : new MISC.MiscUtils().GetNccadError(Fehler);
            DAT.A.MB_HMI_Status.WarteAufBenutzeraktion = true;
            Anzeigen();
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
            foreach (Button Knopf in new[] { btnProgramm, btnStart, btnFarben, btnEnde })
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
            lblZeit.Text = Laeuft ? KOSY_UTILS.StringUtils.FormatTimeSpan(DateTime.Now - S.ProgrammStartZeit, false)
                         : S.aktProgrammZeit.Ticks > 0 ? KOSY_UTILS.StringUtils.FormatTimeSpan(S.aktProgrammZeit, false)
                         : DateTime.Now.ToString("HH:mm:ss");
            btnStart.Enabled = S.WarteAufBenutzeraktion;
            btnStart.FlatAppearance.BorderSize = S.WarteAufBenutzeraktion && S.ZeigeWarteAufSchalter ? 5 : 1;
            lblMeldung.Text = !string.IsNullOrEmpty(S.ErrorMessage) ? S.ErrorMessage
                            : !string.IsNullOrEmpty(S.HinweisMessage) ? S.HinweisMessage : S.ProgrammMessage ?? "";
            lblMeldung.ForeColor = !string.IsNullOrEmpty(S.ErrorMessage) ? Color.Red : lblProgramm.ForeColor;
        }

        private void tmrZeit_Tick(object sender, EventArgs e)
        {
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
                ProgrammLaden(Dialog.FileName);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            ProgrammStarten();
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
            btnStart = new Button { Name = "btnStart", Font = Gross, FlatStyle = FlatStyle.Flat };
            btnFarben = new Button { Name = "btnFarben", Font = Gross, FlatStyle = FlatStyle.Flat };
            btnEnde = new Button { Name = "btnEnde", Font = Gross, FlatStyle = FlatStyle.Flat };
            tmrZeit = new Timer { Interval = 1000 };
            SuspendLayout();
            pnlKopf.Controls.Add(lblProgramm);
            pnlKopf.Controls.Add(lblZeit);
            pnlGrund.Controls.Add(lblMeldung);
            btnProgramm.SetBounds(20, 10, 220, 110);
            btnProgramm.Click += btnProgramm_Click;
            btnStart.SetBounds(260, 10, 220, 110);
            btnStart.Click += btnStart_Click;
            btnFarben.SetBounds(500, 10, 220, 110);
            btnFarben.Click += btnFarben_Click;
            btnEnde.SetBounds(740, 10, 220, 110);
            btnEnde.Click += btnEnde_Click;
            pnlFuss.Controls.AddRange(new Control[] { btnProgramm, btnStart, btnFarben, btnEnde });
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
