using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    /// <summary>
    /// Looks for the machine on the serial ports (menu COM port search): lists the ports there
    /// are, searches them for the machine (OutCOM.SearchAndStoreCOMport 1), or searches and stores
    /// the port found in the machine parameters (2), and shows the port found
    /// (DAT.A.intKosyCOM).
    /// </summary>
    public class frmSearchCOM : Form
    {
        private readonly OUTM.OutCOM myOutCOM;
        private ListBox lstPorts;
        private Label lblErgebnis;
        private Button btnSuchen;
        private Button btnSuchenSpeichern;
        private Button btnSchliessen;

        public frmSearchCOM(OUTM.OutCOM OutCOM)
        {
            myOutCOM = OutCOM;
            InitializeComponent();
            Text = "COM";
            btnSuchen.Text = TexteNccad.GetText("Suchen");
            btnSuchenSpeichern.Text = TexteNccad.GetText("Suchen und speichern");
            btnSchliessen.Text = TexteNccad.GetText(3046);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            PortsAnzeigen();
        }

        private void PortsAnzeigen()
        {
            lstPorts.Items.Clear();
            foreach (string Port in SerialPort.GetPortNames())
                lstPorts.Items.Add(Port);
        }

        private void Suchen(int Art)
        {
            // The wait cursor is reset in finally, so a search that throws does not leave the form
            // showing it. The exception still propagates, and the result label keeps its old text.
            Cursor = Cursors.WaitCursor;
            int Ergebnis;
            try
            {
                Ergebnis = myOutCOM.SearchAndStoreCOMport(Art);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // The list is read again after the search, so it shows the ports present now rather
            // than those found at load time.
            PortsAnzeigen();
            // 0: no ports, 1: no machine answered, 2: found, 3: found and stored.
            lblErgebnis.Text = Ergebnis >= 2 ? "COM" + DAT.A.intKosyCOM : "-";
            lblErgebnis.BackColor = Ergebnis >= 2 ? Color.LightGreen : Color.LightCoral;
        }

        private void btnSuchen_Click(object sender, EventArgs e) { Suchen(1); }
        private void btnSuchenSpeichern_Click(object sender, EventArgs e) { Suchen(2); }

        private void InitializeComponent()
        {
            lstPorts = new ListBox { Name = "lstPorts" };
            lblErgebnis = new Label { Name = "lblErgebnis", TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle };
            btnSuchen = new Button { Name = "btnSuchen" };
            btnSuchenSpeichern = new Button { Name = "btnSuchenSpeichern" };
            btnSchliessen = new Button { Name = "btnSchliessen", DialogResult = DialogResult.Cancel };
            SuspendLayout();
            lstPorts.SetBounds(12, 12, 150, 150);
            btnSuchen.SetBounds(175, 12, 150, 25);
            btnSuchen.Click += btnSuchen_Click;
            btnSuchenSpeichern.SetBounds(175, 45, 150, 25);
            btnSuchenSpeichern.Click += btnSuchenSpeichern_Click;
            lblErgebnis.SetBounds(175, 85, 150, 25);
            btnSchliessen.SetBounds(240, 170, 85, 25);
            Controls.AddRange(new Control[] { lstPorts, btnSuchen, btnSuchenSpeichern, lblErgebnis, btnSchliessen });
            CancelButton = btnSchliessen;
            ClientSize = new Size(338, 206);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmSearchCOM";
            ResumeLayout(false);
        }
    }
}
