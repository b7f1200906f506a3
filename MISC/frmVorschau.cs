/*
 * Shows a text file read-only in a dialog, with its shortened path in a label and the full path as
 * a tooltip. The path comes from the constructor, and without one the form opens empty. Captions
 * are set on load before the file is read, and a missing or unreadable file shows a message and
 * closes the form.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace MISC
{
    public partial class frmVorschau : Form
    {
        private string pfad = string.Empty;
        private KOSY_UTILS.StringUtils mySU;

        public frmVorschau()
        {
            InitializeComponent();
            mySU = new KOSY_UTILS.StringUtils();
        }
        public frmVorschau(string _pfad)
        {
            InitializeComponent();
            this.pfad = _pfad;
            mySU = new KOSY_UTILS.StringUtils();
        }

        private void frmVorschau_Load(object sender, EventArgs e)
        {
            this.SetzeTexte();
            string s = string.Empty;

            if (pfad.Length > 0)
            {
                if (File.Exists(pfad))
                {
                    this.lblPfad.Text = mySU.PathShorten(pfad, lblPfad.Width, lblPfad.Font);
                    this.toolTip1.SetToolTip(lblPfad, pfad);
                    try
                    {
                        // Read with the system's default code page, then split on CRLF or LF and
                        // rejoined with Environment.NewLine, so files with bare LF endings still
                        // break into lines in the multiline TextBox. Every line, the last one
                        // included, gets a line ending.
                        s = File.ReadAllText(pfad,System.Text.Encoding.Default);

                        string[] lines = s.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                        s = string.Empty;
                        for (int i = 0; i < lines.Length; i++) s = s + lines[i] + System.Environment.NewLine;
                        this.tbxVorschau.Text = s;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Close();
                    }
                }
                else
                {
                    tbxVorschau.Text = string.Empty;
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1(10452, pfad),
                                    Sprache_nccad.TexteNccad.GetText("HHS378"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Close();
                }
            }
            else
            {
                this.lblPfad.Text = string.Empty;
            }
        }

        private void btnSchliessen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetzeTexte()
        {
            this.Text = Sprache_nccad.TexteNccad.GetText(10608).ToUpperInvariant();
            // The caption ends with the file name alone; with no path it ends with the dash.
            this.gbxVorschau.Text = Sprache_nccad.TexteNccad.GetText(10609).ToUpperInvariant() + " - " + System.IO.Path.GetFileName(this.pfad);
            this.btnSchliessen.Text = Sprache_nccad.TexteNccad.GetText(3550);
        }
    }
}
