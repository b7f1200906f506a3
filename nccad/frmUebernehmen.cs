/*
 * Small top-most confirmation dialog where the two buttons return Yes or No, Return and Escape act
 * as keyboard shortcuts, and the button captions are loaded from TexteNccad when the form loads.
 */
using System;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    public partial class frmUebernehmen : System.Windows.Forms.Form
    {
        public frmUebernehmen()
        {
            InitializeComponent();
        }

        private void frmUebernehmen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            // Escape closes the form without setting DialogResult itself, unlike Return.
            if (e.KeyCode == Keys.Escape) this.Close();
        }

        private void SetzeTexte()
        {
            btnAenderung_verwerfen__.Text = TexteNccad.GetText(4318);
            btnAenderung_uebernehmen__.Text = TexteNccad.GetText(3834);
        }
        private void frmUebernehmen_Load(object sender, EventArgs e)
        {
            SetzeTexte();
        }
    }
}
