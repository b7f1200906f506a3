using System.Data;
using System.Windows.Forms;

namespace CmodSTL
{
    /// <summary>
    /// Shows a table for review, here the imported surface points (modSurface.Check3Dpunkte):
    /// one grid filling the window, read only; closing the window ends the review.
    /// </summary>
    public class frmHelfer : Form
    {
        private DataGridView dgvTabelle;

        public frmHelfer(DataTable Tabelle)
        {
            InitializeComponent();
            dgvTabelle.DataSource = Tabelle;
        }

        private void InitializeComponent()
        {
            this.dgvTabelle = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTabelle)).BeginInit();
            this.SuspendLayout();
            this.dgvTabelle.Dock = DockStyle.Fill;
            this.dgvTabelle.Name = "dgvTabelle";
            this.dgvTabelle.ReadOnly = true;
            this.dgvTabelle.AllowUserToAddRows = false;
            this.dgvTabelle.AllowUserToDeleteRows = false;
            this.ClientSize = new System.Drawing.Size(480, 400);
            this.Controls.Add(this.dgvTabelle);
            this.Name = "frmHelfer";
            this.Text = "frmHelfer";
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgvTabelle)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
