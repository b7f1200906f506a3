using System;
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// The geometry data of the STL part loaded for editing (CAD_DATEN.STL: its range of
    /// triangles, its rotation, scaling and offset as they stand), shown read-only.
    /// </summary>
    public class frmSTLInfo : Form
    {
        private StrukturEditor edtSTL;
        private Button btnOK;

        public frmSTLInfo()
        {
            InitializeComponent();
            btnOK.Text = Sprache_nccad.TexteNccad.GetText(3834);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            int Teil = frmMaster.Zeichnungsteil_geladen_f_Bearbeitung;
            if (Teil <= 0 || Teil > DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)
                return;
            Text = DAT.A.CAD_Daten[DAT.A.FileNr][Teil].TreeName;
            edtSTL.Anzeigen(DAT.A.CAD_Daten[DAT.A.FileNr][Teil].STL);
        }

        private void InitializeComponent()
        {
            edtSTL = new StrukturEditor(typeof(STRUDAT.Strukturen.STL), true) { Name = "edtSTL" };
            btnOK = new Button { Name = "btnOK", DialogResult = DialogResult.OK };
            SuspendLayout();
            edtSTL.SetBounds(8, 8, 340, edtSTL.Hoehe);
            btnOK.SetBounds(255, edtSTL.Hoehe + 16, 85, 25);
            Controls.Add(edtSTL);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            CancelButton = btnOK;
            ClientSize = new Size(356, edtSTL.Hoehe + 50);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmSTLInfo";
            ResumeLayout(false);
        }
    }
}
