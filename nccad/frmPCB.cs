using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    /// <summary>
    /// Track generation of the circuit board outlines (DAT.A.GruppePCB of the current file):
    /// row 0 is the group that takes the generated tracks, rows 1 to 7 the groups whose lines,
    /// rectangles, polylines, pads and pad lists become tracks, each with its track width
    /// (PadTyp.BSize) and pad size (PadTyp.PSize) in mm; group 0 leaves a row out. OK stores
    /// the rows and generates the tracks (PCB.CreateOutlines).
    /// </summary>
    public class frmPCB : Form
    {
        private const int Zeilen = 8;
        private readonly frmMaster myMaster;
        private readonly KOSY_UTILS.StringUtils myStrUtls = new KOSY_UTILS.StringUtils();
        private readonly ComboBox[] cboGruppe = new ComboBox[Zeilen];
        private readonly TextBox[] txtBreite = new TextBox[Zeilen];
        private readonly TextBox[] txtPad = new TextBox[Zeilen];
        private Button btnOK;
        private Button btnAbbrechen;

        public frmPCB(frmMaster meinMaster)
        {
            myMaster = meinMaster;
            InitializeComponent();
            Text = TexteNccad.GetText(1305);
            btnOK.Text = TexteNccad.GetText(3834);
            btnAbbrechen.Text = TexteNccad.GetText(4318);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            int FileNr = DAT.A.FileNr;
            int Ebene = DAT.A.File_Data[FileNr].ActivePlane;
            STRUDAT.Strukturen.CAD_GROUPS[,] Gruppen = DAT.A.CAD_Groups[FileNr];
            for (int z = 0; z < Zeilen; z++)
            {
                cboGruppe[z].Items.Clear();
                cboGruppe[z].Items.Add(TexteNccad.GetText(1036));
                for (int g = 1; g < Gruppen.GetLength(0); g++)
                    cboGruppe[z].Items.Add(Gruppen[g, Ebene].Aktiv ? Gruppen[g, Ebene].Name : g.ToString(CultureInfo.InvariantCulture));
                STRUDAT.Strukturen.GRUPPEPCB P = DAT.A.GruppePCB[FileNr][z];
                cboGruppe[z].SelectedIndex = P.GruppenNr >= 0 && P.GruppenNr < cboGruppe[z].Items.Count ? P.GruppenNr : 0;
                txtBreite[z].Text = P.PadTyp.BSize.ToString("0.0##", CultureInfo.InvariantCulture);
                txtPad[z].Text = P.PadTyp.PSize.ToString("0.0##", CultureInfo.InvariantCulture);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int FileNr = DAT.A.FileNr;
            for (int z = 0; z < Zeilen; z++)
            {
                DAT.A.GruppePCB[FileNr][z].GruppenNr = Math.Max(0, cboGruppe[z].SelectedIndex);
                DAT.A.GruppePCB[FileNr][z].PadTyp.BSize = myStrUtls.StringToDouble(txtBreite[z].Text);
                DAT.A.GruppePCB[FileNr][z].PadTyp.PSize = myStrUtls.StringToDouble(txtPad[z].Text);
            }
            if (DAT.A.GruppePCB[FileNr][0].GruppenNr > 0)
                PCB.CreateOutlines(FileNr, myMaster);
            DAT.A.File_Data[FileNr].Saveflag = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            btnOK = new Button();
            btnAbbrechen = new Button();
            SuspendLayout();
            Label Kopf1 = new Label { Text = TexteNccad.GetText(8302), Name = "lblGruppe" };
            Kopf1.SetBounds(40, 8, 180, 18);
            Label Kopf2 = new Label { Text = "B [mm]", Name = "lblBreite" };
            Kopf2.SetBounds(225, 8, 70, 18);
            Label Kopf3 = new Label { Text = "P [mm]", Name = "lblPad" };
            Kopf3.SetBounds(300, 8, 70, 18);
            Controls.AddRange(new Control[] { Kopf1, Kopf2, Kopf3 });
            for (int z = 0; z < Zeilen; z++)
            {
                int y = 30 + z * 27 + (z > 0 ? 10 : 0);
                Label Nr = new Label { Text = z.ToString(CultureInfo.InvariantCulture), Name = "lblZeile" + z };
                Nr.SetBounds(12, y + 3, 25, 18);
                cboGruppe[z] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cboGruppe" + z };
                cboGruppe[z].SetBounds(40, y, 180, 21);
                txtBreite[z] = new TextBox { Name = "txtBreite" + z };
                txtBreite[z].SetBounds(225, y, 70, 20);
                txtPad[z] = new TextBox { Name = "txtPad" + z };
                txtPad[z].SetBounds(300, y, 70, 20);
                Controls.AddRange(new Control[] { Nr, cboGruppe[z], txtBreite[z], txtPad[z] });
            }
            int yKnopf = 30 + Zeilen * 27 + 20;
            btnOK.SetBounds(190, yKnopf, 85, 25);
            btnOK.Name = "btnOK";
            btnOK.Click += btnOK_Click;
            btnAbbrechen.SetBounds(285, yKnopf, 85, 25);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnAbbrechen);
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(385, yKnopf + 37);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmPCB";
            ResumeLayout(false);
        }
    }
}
