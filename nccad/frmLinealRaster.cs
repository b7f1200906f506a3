using System;
using System.Drawing;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    /// <summary>
    /// Grid and snap of the current drawing (File_Data.Raster and .Fang, whose defaults
    /// RasterFangLinealInitialisieren sets): grid on, main and minor spacing, origin, line
    /// lengths, snap on and snap distance, all whole millimetres. OK stores them.
    /// </summary>
    public class frmLinealRaster : Form
    {
        private CheckBox chkRaster;
        private CheckBox chkFang;
        /// <summary>
        /// Indices follow Namen: 0 to 8 are grid values, 9 and 10 the snap distances. Werte in
        /// OnLoad and the assignments in btnOK_Click use the same order.
        /// </summary>
        private readonly NumericUpDown[] Wert = new NumericUpDown[11];
        private readonly Label[] Bezeichnung = new Label[11];
        private Button btnOK;
        private Button btnAbbrechen;

        // Row names: the field names of RASTER and FANG.
        private static readonly string[] Namen =
        {
            "Hauptgitterabstand X", "Hauptgitterabstand Y", "Nebengitterabstand X", "Nebengitterabstand Y",
            "Gitter Ursprung X", "Gitter Ursprung Y", "Gitter Ursprung Z", "Linienlaenge X", "Linienlaenge Y",
            "Fangdistanz X", "Fangdistanz Y",
        };

        public frmLinealRaster()
        {
            InitializeComponent();
            Text = TexteNccad.GetText("Raster");
            chkRaster.Text = TexteNccad.GetText("Raster");
            chkFang.Text = TexteNccad.GetText("Fang");
            for (int i = 0; i < Namen.Length; i++)
                Bezeichnung[i].Text = TexteNccad.GetText(Namen[i]) + " [mm]";
            btnOK.Text = TexteNccad.GetText(3834);
            btnAbbrechen.Text = TexteNccad.GetText(4318);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            STRUDAT.Strukturen.RASTER R = DAT.A.File_Data[DAT.A.FileNr].Raster;
            STRUDAT.Strukturen.FANG F = DAT.A.File_Data[DAT.A.FileNr].Fang;
            chkRaster.Checked = R.Aktiv;
            chkFang.Checked = F.Aktiv;
            int[] Werte = { R.Hauptgitterabstand_X, R.Hauptgitterabstand_Y, R.Nebengitterabstand_X, R.Nebengitterabstand_Y,
                            R.Gitter_Ursprung_X, R.Gitter_Ursprung_Y, R.Gitter_Ursprung_Z, R.Linienlaenge_X, R.Linienlaenge_Y,
                            F.Fangdistanz_X, F.Fangdistanz_Y };
            for (int i = 0; i < Werte.Length; i++)
                Wert[i].Value = Math.Max(Wert[i].Minimum, Math.Min(Wert[i].Maximum, Werte[i]));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int FileNr = DAT.A.FileNr;
            DAT.A.File_Data[FileNr].Raster.Aktiv = chkRaster.Checked;
            DAT.A.File_Data[FileNr].Raster.Hauptgitterabstand_X = (int)Wert[0].Value;
            DAT.A.File_Data[FileNr].Raster.Hauptgitterabstand_Y = (int)Wert[1].Value;
            DAT.A.File_Data[FileNr].Raster.Nebengitterabstand_X = (int)Wert[2].Value;
            DAT.A.File_Data[FileNr].Raster.Nebengitterabstand_Y = (int)Wert[3].Value;
            DAT.A.File_Data[FileNr].Raster.Gitter_Ursprung_X = (int)Wert[4].Value;
            DAT.A.File_Data[FileNr].Raster.Gitter_Ursprung_Y = (int)Wert[5].Value;
            DAT.A.File_Data[FileNr].Raster.Gitter_Ursprung_Z = (int)Wert[6].Value;
            DAT.A.File_Data[FileNr].Raster.Linienlaenge_X = (int)Wert[7].Value;
            DAT.A.File_Data[FileNr].Raster.Linienlaenge_Y = (int)Wert[8].Value;
            DAT.A.File_Data[FileNr].Fang.Aktiv = chkFang.Checked;
            DAT.A.File_Data[FileNr].Fang.Fangdistanz_X = (int)Wert[9].Value;
            DAT.A.File_Data[FileNr].Fang.Fangdistanz_Y = (int)Wert[10].Value;
            // Marks the drawing as changed; Cancel leaves every value and this flag as they were.
            DAT.A.File_Data[FileNr].Saveflag = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// One row per value, with the snap check box in a row of its own in front of row 9, the
        /// first snap distance. y ends at 36 + 12 * 26 = 348, so the client area is 393 high.
        /// </summary>
        private void InitializeComponent()
        {
            chkRaster = new CheckBox();
            chkFang = new CheckBox();
            btnOK = new Button();
            btnAbbrechen = new Button();
            SuspendLayout();
            chkRaster.SetBounds(12, 10, 200, 20);
            chkRaster.Name = "chkRaster";
            Controls.Add(chkRaster);
            int y = 36;
            for (int i = 0; i < Namen.Length; i++)
            {
                if (i == 9)
                {
                    chkFang.SetBounds(12, y, 200, 20);
                    chkFang.Name = "chkFang";
                    Controls.Add(chkFang);
                    y += 26;
                }
                Bezeichnung[i] = new Label { Name = "lblWert" + i };
                Bezeichnung[i].SetBounds(12, y + 3, 190, 20);
                // Origins may lie below zero; spacings and lengths are at least 1 mm.
                bool Ursprung = i >= 4 && i <= 6;
                Wert[i] = new NumericUpDown { Name = "numWert" + i, Minimum = Ursprung ? -10000 : 1, Maximum = 10000 };
                Wert[i].SetBounds(205, y, 80, 20);
                Controls.Add(Bezeichnung[i]);
                Controls.Add(Wert[i]);
                y += 26;
            }
            btnOK.SetBounds(100, y + 8, 85, 25);
            btnOK.Name = "btnOK";
            btnOK.Click += btnOK_Click;
            btnAbbrechen.SetBounds(195, y + 8, 85, 25);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnAbbrechen);
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(300, y + 45);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmLinealRaster";
            ResumeLayout(false);
        }
    }
}
