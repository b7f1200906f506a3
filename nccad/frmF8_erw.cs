/*
 * Reads the controller's digital input registers and shows inputs 1 to 8, one label each, green
 * when on. EingaengeLesen fetches the DIN register and, only with a C-axis module, the register
 * for inputs 6 to 8, then maps each input to its bit through Eingang. It runs on load and on
 * Refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// The digital inputs of the controller (message 12 of the manual control): inputs 1 to 5 from
    /// the DIN register, 6 to 8 from the C-axis module where it is present, each with its on or
    /// off text as the wait messages show them. Read when the window opens and on Refresh; on
    /// closing the manual control is enabled again.
    /// </summary>
    public class frmF8_erw : Form
    {
        private Label[] lblDin = new Label[8];
        private Button btnAktualisieren;
        private Button btnSchliessen;

        public frmF8_erw()
        {
            InitializeComponent();
            Text = "DIN";
            Load += (s, e) => EingaengeLesen();
            btnAktualisieren.Click += (s, e) => EingaengeLesen();
            btnSchliessen.Click += (s, e) => Close();
            FormClosed += (s, e) => { if (frmMaster.myHandSteuerung != null) frmMaster.myHandSteuerung.Enabled = true; };
        }

        /// <summary>State of input 1..8 in the register bits WarteAufSchalter tests (input 4 low-active).</summary>
        private static bool Eingang(int nr, int din, int din876)
        {
            switch (nr)
            {
                // Input 4 is low-active: it counts as on when bit 7 (0x80) is clear.
                case 4: return (din & 0x80) == 0;
                case 5: return (din & 0x40) != 0;
                // Inputs 6 to 8 map to bits 0 to 2 of the second register, e.g. input 7 tests 1 <<
                // 1 = 0x02.
                case 6: case 7: case 8: return (din876 & (1 << (nr - 6))) != 0;
                // Inputs 1 to 3 sit at bits 3 to 5, e.g. input 2 tests 1 << 4 = 0x10.
                default: return (din & (1 << (nr + 2))) != 0;
            }
        }

        private void EingaengeLesen()
        {
            int din = 0, din876 = 0, fehler = 0;
            bool mitCAchse = (DAT.COMD.ControlProps & (uint)OUTM.ControlPropFlags.masterComStateCAxis) != 0;
            frmMaster.myOutCOM.GetDIN(ref din, ref fehler);
            // The second register is read only when the first read reported no error.
            if (fehler == 0 && mitCAchse)
                frmMaster.myOutCOM.GetDIN876(ref din876, ref fehler);
            for (int nr = 1; nr <= 8; nr++)
            {
                Label lbl = lblDin[nr - 1];
                // After any read error all eight rows show ---; without the C-axis module, rows 6
                // to 8 show it as well.
                if (fehler != 0 || (nr > 5 && !mitCAchse))
                {
                    lbl.Text = nr + ": ---";
                    lbl.BackColor = SystemColors.Control;
                    continue;
                }
                bool ein = Eingang(nr, din, din876);
                string text = Sprache_nccad.TexteNccad.GetIOText(ein ? "OnText" : "OffText", nr);
                // An input text of three characters or fewer is replaced by a numbered text that
                // carries the input number.
                if (text.Length <= 3)
                    text = Sprache_nccad.TexteNccad.GetTextVar1(ein ? 4091 : 4092, nr.ToString());
                lbl.Text = nr + ": " + text;
                lbl.BackColor = ein ? Color.Lime : SystemColors.Control;
            }
        }

        private void InitializeComponent()
        {
            btnAktualisieren = new Button();
            btnSchliessen = new Button();
            SuspendLayout();
            for (int i = 0; i < lblDin.Length; i++)
            {
                lblDin[i] = new Label();
                lblDin[i].BorderStyle = BorderStyle.Fixed3D;
                lblDin[i].Location = new Point(12, 12 + i * 26);
                lblDin[i].Name = "lblDin" + (i + 1);
                lblDin[i].Size = new Size(300, 22);
                lblDin[i].TextAlign = ContentAlignment.MiddleLeft;
                Controls.Add(lblDin[i]);
            }
            btnAktualisieren.Location = new Point(12, 224);
            btnAktualisieren.Name = "btnAktualisieren";
            btnAktualisieren.Size = new Size(145, 28);
            btnAktualisieren.Text = "Aktualisieren";
            btnSchliessen.Location = new Point(167, 224);
            btnSchliessen.Name = "btnSchliessen";
            btnSchliessen.Size = new Size(145, 28);
            btnSchliessen.Text = "Schließen";
            ClientSize = new Size(324, 264);
            Controls.Add(btnAktualisieren);
            Controls.Add(btnSchliessen);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "frmF8_erw";
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
    }
}
