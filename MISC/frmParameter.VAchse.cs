/*
 * Edits the V-axis drive parameters held on A and keeps the derived axis factor current. Each text
 * box filters keys on KeyDown and treats Return like leaving the field. On Leave it stores the
 * parsed value in A, then recomputes AchsFaktorV and shows it in txtWegProSchrittV.
 */
using System;
using System.Windows.Forms;
using KOSY_UTILS;
using DAT;
using MAGL;
using DEV_UTILS;
using System.Globalization;

namespace MISC
{
    public partial class frmParameter : Form
    {
        private void txtSchritteProUmdrehungV_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
            // Return commits the value at once, without moving focus.
            if (e.KeyCode == Keys.Return)
            {
                txtSchritteProUmdrehungV_Leave(sender, e);
            }
        }
        private void txtSchritteProUmdrehungV_Leave(object sender, EventArgs e)
        {
            int schritte;
            // Non-integer text is rejected by restoring the stored value, so A keeps its last
            // valid step count.
            if (!int.TryParse(txtSchritteProUmdrehungV.Text, out schritte))
            {
                txtSchritteProUmdrehungV.Text = A.SchritteProUmdrehungVAchsenMotor.ToString();
                return;
            }
            A.SchritteProUmdrehungVAchsenMotor = schritte;
            BerechneWegProSchrittV();
        }
        private void txtMotorV_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
            if (e.KeyCode == Keys.Return)
            {
                txtMotorV_Leave(sender, e);
            }
        }
        private void txtMotorV_Leave(object sender, EventArgs e)
        {
            A.VAxisMotor = myStrUtls.StringToDouble(txtMotorV.Text);
            BerechneWegProSchrittV();
        }
        private void BerechneWegProSchrittV()
        {
            // Example: spindle 5, 200 steps, motor 1 gives 360*5/(200*1) = 9. The divisor is a
            // double, so a zero step count or motor value gives infinity or NaN rather than an
            // exception.
            A.AchsFaktorV = 360.0 * A.VAxisSpindel / (A.SchritteProUmdrehungVAchsenMotor * A.VAxisMotor);
            // Invariant culture always shows a period as the decimal separator.
            txtWegProSchrittV.Text = A.AchsFaktorV.ToString(CultureInfo.InvariantCulture);
            this.Update();
        }
        private void txtSpindelV_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
            if (e.KeyCode == Keys.Return)
            {
                txtSpindelV_Leave(sender, e);
            }
        }
        private void txtSpindelV_Leave(object sender, EventArgs e)
        {
            A.VAxisSpindel = myStrUtls.StringToDouble(txtSpindelV.Text);
            // Same formula as BerechneWegProSchrittV, but without the form refresh.
            A.AchsFaktorV = 360.0 * A.VAxisSpindel / (A.SchritteProUmdrehungVAchsenMotor * A.VAxisMotor);
            txtWegProSchrittV.Text = A.AchsFaktorV.ToString(CultureInfo.InvariantCulture);
        }
    }
}
