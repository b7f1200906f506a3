using System;
using System.Drawing;

namespace nccad
{
    public partial class frmGravurtext : System.Windows.Forms.Form
    {

        /// <summary>
        /// The fields become editable only when numbering is active, editing is checked and
        /// replacement mode is off; every other combination locks them.
        /// </summary>
        private void cbxProjektEditieren_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxZahlenfolgeAktiv.Checked && cbxProjektEditieren.Checked && !rbtnErsatz.Checked)
                ProjektEditierbar(true);
            else
                ProjektEditierbar(false);
        }

        /// <summary>
        /// Start and step turn editable and yellow, while the counter stays read-only in both
        /// states. Unchecking rbtnErsatz here also raises its own CheckedChanged handler.
        /// </summary>
        private void ProjektEditierbar(bool enabled)
        {
            if (enabled)
            {
                rbtnErsatz.Checked = false;

                tbxStartzahl.ReadOnly = false;
                tbxStartzahl.Enabled = true;
                tbxSchrittweite.ReadOnly = false;
                tbxSchrittweite.Enabled = true;
                tbxZaehlerstand.ReadOnly = true;
                tbxZaehlerstand.Enabled = false;
                tbxStartzahl.BackColor = tbxSchrittweite.BackColor = Color.FromArgb(255, 255, 128);
                tbxZaehlerstand.BackColor = Color.LightGray;
            }
            else
            {
                tbxStartzahl.ReadOnly = tbxZaehlerstand.ReadOnly = tbxSchrittweite.ReadOnly = true;
                tbxStartzahl.Enabled = tbxZaehlerstand.Enabled = tbxSchrittweite.Enabled = false;
                tbxStartzahl.BackColor = tbxZaehlerstand.BackColor = tbxSchrittweite.BackColor = Color.LightGray;
            }

        }

        /// <summary>
        /// Nothing changes unless a drawing part is loaded for editing, or both points are ready
        /// and the text holds a counter. In either direction the special number is reset to "0".
        /// </summary>
        private void rbtnErsatz_CheckedChanged(object sender, EventArgs e)
        {
            if(frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 ||
                (frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready && TextMitZaehler(rtbTTFont.Text)))
            {
                if (rbtnErsatz.Checked)
                {
                    rbtnFortfuehren.Checked = false;
                    tbxtSonderzahl.Visible = true; 
                    tbxtSonderzahl.ReadOnly = false;
                    tbxtSonderzahl.Enabled = true;
                    tbxtSonderzahl.Text = "0";
                    tbxtSonderzahl.BackColor = Color.FromArgb(255, 255, 128);
                    tbxtSonderzahl.Focus();
                }
                else
                {
                    tbxtSonderzahl.Text = "0";
                    tbxtSonderzahl.Visible = false;
                }
            }
        }

        private static bool TextMitZaehler(string Gravtext)
        {
            return CM_M.CAM.CheckNumInGravur(Gravtext);
        }

        private void IncreaseFormHigh(int amount)
        {
            this.Height += amount;
        }
        private void DecreaseFormHigh(int amount)
        {
            this.Height -= amount;
        }

        /// <summary>
        /// Both groups are reset first and then left and top are checked, so exactly one button of
        /// each group ends up checked.
        /// </summary>
        public void TextFormatZuruecksetzen()
        {
            TextFormatHorizZuruecksetzen();
            tosbtnLinksbuendig.Checked = true;
            TextFormatVertZuruecksetzen();
            tosbtnKopfbuendig.Checked = true;
        }

    }
}
