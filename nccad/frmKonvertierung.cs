/*
 * Asks which conversion to run and stores the answer in the static frmMaster.Konvertierung: 1, 2
 * or 3 on OK, 0 on Cancel. The first choice is preselected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    /// <summary>
    /// Chooses the conversion of the conversion tool (frmMaster.Konvertierung): 1 the marked
    /// parts into lines, 2 into one polygon (both then picked in the drawing), 3 the third
    /// kind the tool carries out at once. Cancel leaves 0 and switches the tool off.
    /// </summary>
    public class frmKonvertierung : Form
    {
        private readonly frmMaster myMaster;
        private RadioButton rbtnGeraden;
        private RadioButton rbtnPolygon;
        private RadioButton rbtnDrei;
        private Button btnOK;
        private Button btnAbbrechen;

        public frmKonvertierung(frmMaster meinMaster)
        {
            myMaster = meinMaster;
            InitializeComponent();
            Text = TexteNccad.GetText(10174);
            rbtnGeraden.Text = TexteNccad.GetText(1509);
            rbtnPolygon.Text = TexteNccad.GetText(1505);
            rbtnDrei.Text = TexteNccad.GetText(1205);
            btnOK.Text = TexteNccad.GetText(3834);
            btnAbbrechen.Text = TexteNccad.GetText(4318);
            rbtnGeraden.Checked = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Radio order gives the code: the first button gives 1, the second 2, anything else 3.
            frmMaster.Konvertierung = rbtnGeraden.Checked ? 1 : (rbtnPolygon.Checked ? 2 : 3);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Also reached by Esc through CancelButton; besides clearing the choice, it unchecks the
        /// conversion button of the main window that was passed in.
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            frmMaster.Konvertierung = 0;
            myMaster.btnCADKonvertierung.Checked = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            rbtnGeraden = new RadioButton();
            rbtnPolygon = new RadioButton();
            rbtnDrei = new RadioButton();
            btnOK = new Button();
            btnAbbrechen = new Button();
            SuspendLayout();
            rbtnGeraden.SetBounds(12, 12, 300, 22);
            rbtnGeraden.Name = "rbtnGeraden";
            rbtnPolygon.SetBounds(12, 38, 300, 22);
            rbtnPolygon.Name = "rbtnPolygon";
            rbtnDrei.SetBounds(12, 64, 300, 22);
            rbtnDrei.Name = "rbtnDrei";
            btnOK.SetBounds(130, 98, 85, 25);
            btnOK.Name = "btnOK";
            btnOK.Click += btnOK_Click;
            btnAbbrechen.SetBounds(225, 98, 85, 25);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Click += btnAbbrechen_Click;
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(324, 134);
            Controls.AddRange(new Control[] { rbtnGeraden, rbtnPolygon, rbtnDrei, btnOK, btnAbbrechen });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmKonvertierung";
            ResumeLayout(false);
        }
    }
}
