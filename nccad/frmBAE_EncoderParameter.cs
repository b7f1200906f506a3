/*
 * Lets the user view and change the encoder and interrupt loop counts of one entry in
 * DAT.A.BaeValues. The constructor keeps the entry index. Load copies the entry's values into the
 * text boxes and locks them until cbxConfirm is checked. OK writes both parsed values back and
 * closes, while Cancel closes without writing.
 */
using System;
using System.Windows.Forms;

namespace nccad {
    public partial class frmBAE_EncoderParameter : Form {
        private int localIndexBae               = 0;
        /// <summary>
        /// Set by TryParse in btnOK_Click just before being stored, so this start value is never
        /// written.
        /// </summary>
        private int localEncoderLoops           = 1;
        private int localInterruptLoops         = 1;


        public frmBAE_EncoderParameter(int IndexBAE) {
            this.InitializeComponent();
            this.localIndexBae = IndexBAE;
            this.SetzeTexte();
        }
        private void SetzeTexte() {
        }
        private void frmBAE_EncoderParameter_Load(object sender, EventArgs e) {
            // Starts locked, and only checking cbxConfirm unlocks the fields.
            this.gbxParameter.Enabled = false;
            this.SetzeParameter(localIndexBae);
        }
        private void SetzeParameter(int localIndexBae) {
            // Replaces the designer's default texts with the entry's current values.
            this.tbxEncoderLoops.Text   = DAT.A.BaeValues[localIndexBae].EncoderLoops.ToString();
            this.tbxInterruptLoops.Text = DAT.A.BaeValues[localIndexBae].InterruptLoops.ToString();
        }
        private void cbxConfirm_CheckedChanged(object sender, EventArgs e) {
            this.gbxParameter.Enabled = cbxConfirm.Checked;
        }
        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }
        private void btnOK_Click(object sender, EventArgs e) {
            // Both fields are parsed before either is stored. On empty or non-numeric text
            // nothing is stored and the form stays open.
            if (!int.TryParse(this.tbxEncoderLoops.Text, out localEncoderLoops)
                || !int.TryParse(this.tbxInterruptLoops.Text, out localInterruptLoops)) {
                return;
            }
            DAT.A.BaeValues[localIndexBae].EncoderLoops   = localEncoderLoops;
            DAT.A.BaeValues[localIndexBae].InterruptLoops = localInterruptLoops;
            Close();
        }
    }
}
