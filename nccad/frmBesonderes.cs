using System;
using System.Drawing;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    /// <summary>
    /// The special equipment of a milling machine (menu Parameters, Machine, Special): its
    /// rotary axes (DAT.A.Maschine.Drehachsen: which of A, B, C there are, their offsets,
    /// reference axis and what they turn, the chuck with its jaws and diameter). OK stores
    /// them with the machine model settings (frmMaschinenmodell).
    /// </summary>
    public class frmBesonderes : Form
    {
        private StrukturEditor edtDrehachsen;
        private Button btnOK;
        private Button btnAbbrechen;

        public frmBesonderes()
        {
            InitializeComponent();
            Text = TexteNccad.GetText("Drehachsen");
            btnOK.Text = TexteNccad.GetText(3834);
            btnAbbrechen.Text = TexteNccad.GetText(4318);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            edtDrehachsen.Anzeigen(DAT.A.Maschine.Drehachsen);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            object Achsen = DAT.A.Maschine.Drehachsen;
            edtDrehachsen.Uebernehmen(Achsen);
            DAT.A.Maschine.Drehachsen = (STRUDAT.Strukturen.DREHACHSEN)Achsen;
            frmMaschinenmodell.SpeichereEinstellungen();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            edtDrehachsen = new StrukturEditor(typeof(STRUDAT.Strukturen.DREHACHSEN), false) { Name = "edtDrehachsen" };
            btnOK = new Button { Name = "btnOK" };
            btnAbbrechen = new Button { Name = "btnAbbrechen" };
            SuspendLayout();
            edtDrehachsen.SetBounds(8, 8, 350, 500);
            btnOK.SetBounds(170, 515, 85, 25);
            btnOK.Click += btnOK_Click;
            btnAbbrechen.SetBounds(265, 515, 85, 25);
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { edtDrehachsen, btnOK, btnAbbrechen });
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(364, 550);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmBesonderes";
            ResumeLayout(false);
        }
    }
}
