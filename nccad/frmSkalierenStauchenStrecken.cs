/*
 * Dialog that turns an actual ("Ist") and a target ("Soll") length per axis into scale factors
 * stored in frmMaster.ScaleX and frmMaster.ScaleY. The checkbox locks the Y fields and copies the
 * X values into them when checked. The Leave handlers keep that copy current while the box stays
 * checked. OK parses all four fields and leaves the dialog open on the first bad one.
 */
using Sprache_nccad;
using System;
using System.Windows.Forms;

namespace nccad
{
  public partial class frmSkalierenStauchenStrecken : Form
  {
    public frmSkalierenStauchenStrecken()
    {
      InitializeComponent();
    }

    private void chkSkalieren_XY_gleich_Click(object sender, EventArgs e)
    {
      if (chkSkalieren_XY_gleich.Checked)
      {
        txtYIst.Enabled = false;
        txtYSoll.Enabled = false;
        txtYIst.Text = txtXIst.Text;
        txtYSoll.Text = txtXSoll.Text;
      }
      else
      {
        txtYIst.Enabled = true;
        txtYSoll.Enabled = true;
      }
    }

    private void frmSkalierenStauchenStrecken_Load(object sender, EventArgs e)
    {
      txtYIst.Enabled = true;
      txtYSoll.Enabled = true;
      SetzeTexte();
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      double XIST, YSoll, YIst, XSoll;
      // The || chain stops at the first unparsable field, so focus lands there and neither scale
      // is changed unless all four fields parse.
      if (!LeseZahl(txtXIst, out XIST) || !LeseZahl(txtXSoll, out YSoll) ||
          !LeseZahl(txtYIst, out YIst) || !LeseZahl(txtYSoll, out XSoll))
      {
        return;
      }
      // ScaleX is txtXSoll over txtXIst and ScaleY is txtYSoll over txtYIst; e.g. Ist 50 and Soll
      // 100 gives 2.
      frmMaster.ScaleX = YSoll / XIST;
      frmMaster.ScaleY = XSoll / YIst;
    }

    private bool LeseZahl(TextBox txt, out double wert)
    {
      // InvariantCulture makes "." the decimal sign, so the default "1.000" reads as 1, while
      // AllowThousands lets "1,000" read as 1000.
      if (double.TryParse(txt.Text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands,
                          System.Globalization.CultureInfo.InvariantCulture, out wert))
      {
        return true;
      }
      // Keep the dialog open and mark the field that holds no valid number.
      this.DialogResult = DialogResult.None;
      txt.Focus();
      txt.SelectAll();
      return false;
    }

    private void txtXIst_KeyDown(object sender, KeyEventArgs e)
    {
      KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
    }

    private void txtXSoll_KeyDown(object sender, KeyEventArgs e)
    {
      KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
    }

    private void txtYIst_KeyDown(object sender, KeyEventArgs e)
    {
      KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
    }

    private void txtYSoll_KeyDown(object sender, KeyEventArgs e)
    {
      KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
    }

    private void txtXIst_Leave(object sender, EventArgs e)
    {
      if (chkSkalieren_XY_gleich.Checked)
      {
        txtYIst.Text = txtXIst.Text;
      }
    }

    private void txtXSoll_Leave(object sender, EventArgs e)
    {
      if (chkSkalieren_XY_gleich.Checked)
      {
        txtYSoll.Text = txtXSoll.Text;
      }
    }


    /// <summary>
    /// Textzuweisungen
    /// </summary>
    private void SetzeTexte()
    {
      this.Text               = TexteNccad.GetText(10360);
      // On a lathe the two fields are labelled Z and X, but they still feed ScaleX and ScaleY.
      if (DAT.A.IsDrehBank)
      {
        lblX.Text               = "Z";
        lblY.Text               = "X";
        chkSkalieren_XY_gleich.Text = TexteNccad.GetTextVar2(10357, "Z", "X");
      }
      else
      {
        lblX.Text               = "X";
        lblY.Text               = "Y";
        chkSkalieren_XY_gleich.Text = TexteNccad.GetTextVar2(10357, "X", "Y");
      }
      lblIst.Text             = TexteNccad.GetText(10358);
      lblSoll.Text            = TexteNccad.GetText(10359);
      btnOk.Text              = TexteNccad.GetText(3834);
      btnAbbrechen.Text       = TexteNccad.GetText(4318);
    }
  }
}
