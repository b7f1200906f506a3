using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// The places of the tool changer (developer menu, DevFlagWzWdaten): for each milling tool
    /// place of DAT.A.myMillTool its number, position of the changer axis, loaded and measured
    /// flags, name and tool file, read-only.
    /// </summary>
    public class frmWzWdaten : Form
    {
        private ListView lvwPlaetze;

        public frmWzWdaten()
        {
            InitializeComponent();
            Text = Sprache_nccad.TexteNccad.GetText("WzW");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lvwPlaetze.Items.Clear();
            // Index 0 is never listed, since the places count from 1. Empty (null) places give no
            // row.
            for (int i = 1; i < DAT.A.myMillTool.Length; i++)
            {
                DAT.MillTool W = DAT.A.myMillTool[i];
                if (W == null)
                    continue;
                // Invariant culture keeps the decimal point whatever the locale. _UPos has three
                // places, so 12.5 shows as "12.500".
                lvwPlaetze.Items.Add(new ListViewItem(new[]
                {
                    i.ToString(CultureInfo.InvariantCulture),
                    W._Index.ToString(CultureInfo.InvariantCulture),
                    W._UPos.ToString("F3", CultureInfo.InvariantCulture),
                    W._Load ? "x" : "",
                    W._Measure ? "x" : "",
                    W._Name ?? "",
                    W._FileName ?? "",
                }));
            }
        }

        private void InitializeComponent()
        {
            lvwPlaetze = new ListView { Name = "lvwPlaetze", View = View.Details, FullRowSelect = true, GridLines = true, Dock = DockStyle.Fill };
            foreach (string Spalte in new[] { "Nr", "_Index", "_UPos", "_Load", "_Measure", "_Name", "_FileName" })
                lvwPlaetze.Columns.Add(Spalte, Spalte == "_FileName" ? 200 : 70);
            SuspendLayout();
            ClientSize = new Size(640, 420);
            Controls.Add(lvwPlaetze);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmWzWdaten";
            ResumeLayout(false);
        }
    }
}
