/*
 * Shows the look-ahead settings held in DAT.A and writes them back on apply; cancel closes without
 * saving. Load fills the controls from the stored values, and apply parses the text fields with
 * StringUtils and stores the ramp type as 0 or 1. Only when the individual checkbox is set does
 * apply also change the spooler or look-ahead mode and pass the current ramp to OutCOM.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using KOSY_UTILS;
using OUTM;
using DEV_UTILS;

namespace nccad
{
    public partial class frmLookAheadParameter : Form
    {
        /// <summary>
        /// X and Y hold the computed top-left corner, and ErrorCode receives the out value of the
        /// OutCOM ramp calls.
        /// </summary>
        private Int32 X = 0;
        private Int32 Y = 0;
        private Int32 ErrorCode = 0;

        public frmLookAheadParameter(Point location)
        {
            InitializeComponent();

            // Puts the form's right edge at the given point, which StartPosition Manual honours:
            // with location.X 800 and a width of 500, the left edge lands at 300.
            X = location.X - this.Width;
            Y = location.Y;
            this.Location = new Point(X, Y);

            mySU = new StringUtils();
            myOutCOM = new OutCOM();
        }

        private void frmLookAheadParameter_Load(object sender, EventArgs e)
        {
            cbxIndividual.Checked = DAT.A.LookAheadParameter.LookAheadIndividual;
            tbxWinkel.Text = StringUtils.FloatInString1(DAT.A.LookAheadParameter.MaxDegreeAngle);
            tbxWaitTime.Text = DAT.A.LookAheadParameter.WaitTimeRamp.ToString();
            tbxMaxFrequency.Text = DAT.A.LookAheadParameter.MaxFrequency.ToString();

            // Any stored ramp type other than 1 shows as sine.
            if (DAT.A.LookAheadParameter.RampType == 0) rbtnSinus.Checked = true;
            else if (DAT.A.LookAheadParameter.RampType == 1) rbtnLinear.Checked = true;
            else rbtnSinus.Checked = true;

            // Maps two stored settings onto three buttons: spooler with non-zero LookAheadIsActive
            // means look-ahead, spooler alone means spooler on, anything else means off.
            if (DAT.A.UseSpooler && DAT.A.LookAheadIsActive != 0) rbtnLookAheadOn.Checked = true;
            else if (DAT.A.UseSpooler && DAT.A.LookAheadIsActive == 0) rbtnSpoolerOn.Checked = true;
            else rbtnSpoolerOff.Checked = true;

            btnCancel.Focus();
        }//frmLookAheadParameter_Load

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }//btnCancel_Click

        private void btnApply_Click(object sender, EventArgs e)
        {
            DAT.A.LookAheadParameter.LookAheadIndividual = cbxIndividual.Checked;
            DAT.A.LookAheadParameter.MaxDegreeAngle = mySU.StringToFloat(tbxWinkel.Text);
            DAT.A.LookAheadParameter.WaitTimeRamp = mySU.StringToInt32(tbxWaitTime.Text);
            DAT.A.LookAheadParameter.MaxFrequency = mySU.StringToUInt32(tbxMaxFrequency.Text);

            // Only linear maps to 1, so sine and the disabled third option both store 0.
            if (rbtnLinear.Checked) DAT.A.LookAheadParameter.RampType = 1;
            else DAT.A.LookAheadParameter.RampType = 0;

            // Without the individual flag the mode buttons are ignored and no ramp is sent, though
            // the values above are still saved.
            if (DAT.A.LookAheadParameter.LookAheadIndividual)
            {
                if (rbtnLookAheadOn.Checked)
                {
                    DAT.A.UseSpooler = true;
                    // Look-ahead is stored as -1, which Load reads back as non-zero.
                    DAT.A.LookAheadIsActive = -1;
                }
                else if (rbtnSpoolerOn.Checked)
                {
                    DAT.A.UseSpooler = true;
                    DAT.A.LookAheadIsActive = 0;
                }
                else
                {
                    DAT.A.UseSpooler = false;
                    DAT.A.LookAheadIsActive = 0;
                }

                // aktuelle Rampe setzen
                if (DAT.A.LookAheadParameter.RampType == 1)
                    myOutCOM.SetKosyRampe_Linear(ref DAT.A.KosyRampe, out ErrorCode);
                else
                    myOutCOM.SetKosyRampe(ref DAT.A.KosyRampe, true, out ErrorCode);
            }

            this.Close();
        }//btnApply_Click
    }//class
}//namespace
