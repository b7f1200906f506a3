/*
 * Edits two settings held in A: whether circle/arc interpolation is used and a speed correction
 * factor. On load the controls take A's current values and their captions are replaced by texts
 * from TexteNccad. OK writes the controls back into A, Speichern does the same and also copies
 * them into A's Init fields, and Abbrechen closes without writing anything.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using KOSY_UTILS;
using DAT;
using Sprache_nccad;
using KOSY_MOVE;

namespace nccad
{
    partial class frmKrBgnInterpol
    {
        private System.ComponentModel.IContainer components = null;

        public frmKrBgnInterpol()
        {
            InitializeComponent();
        }

        void frmKrBgnInterpol_Load(object sender, EventArgs e)
        //-------------------------------------------------------
        {
            SetzeParameterInControls();
            // Runs after the values are set and overrides the German captions from
            // InitializeComponent.
            SetzeTexte();
        }

        void SetzeTexte()
        //---------------
        {
            // Text 10737 serves the window title, the group box and the checkbox alike.
            this.Text = TexteNccad.GetText("10737");
            gbxKrBgnInterpol.Text = TexteNccad.GetText("10737");
            cbxKrBgnInterpol.Text = TexteNccad.GetText("10737");

            lblInfoKrBgn.Text = TexteNccad.GetText("10738");

            gbxKorrParameter.Text = TexteNccad.GetText("10739");
            lblInfoKorrPara.Text = TexteNccad.GetText("10740");
            lblKorrFaktor.Text = TexteNccad.GetText("10741");
            btnDefault.Text = TexteNccad.GetText("10742");

            btnSpeichern.Text = TexteNccad.GetText("10018");
            btnAbbrechen.Text = TexteNccad.GetText("10599");
        }

        void SetzeParameterInControls()
        //----------------------------
        {
            cbxKrBgnInterpol.Checked = A.KreisBogenInterpol;
            // Shown through DoubleInString3, the counterpart of the StringInDouble3 parse used
            // when the value is taken back.
            tbxKorrFaktor.Text = StringUtils.DoubleInString3(A.KorrFaktorKreis);
        }

        void tbxKorrFaktor_KeyDown(object sender, KeyEventArgs e)
        //-------------------------------------------------------
        {
            KeyboardUtils.NurZahlUndPunkt(sender, e);
        }      

        void btnDefault_Click(object sender, EventArgs e)
        //------------------------------------------------
        {
            // Resets only the text box; A keeps its factor until OK or Speichern calls
            // UebernahmeWerte.
            tbxKorrFaktor.Text = StringUtils.DoubleInString3(A.DefaultKorrFaktorKreis);
        }

        void btnAbbrechen_Click(object sender, EventArgs e)
        //-----------------------------------------------
        {
            // Any changes made in the controls are dropped, since UebernahmeWerte is not called.
            Close();
        }

        void btnSpeichern_Click(object sender, EventArgs e)
        //---------------------------------------------
        {
            UebernahmeWerte(true);
            Close();
        }       

        void btnOK_Click(object sender, EventArgs e)
        //------------------------------------------
        {
            UebernahmeWerte(false);
            Close();
        }

        /// <summary>
        /// With speichern false only the live values change; with true the Init values are
        /// overwritten with them too.
        /// </summary>
        void UebernahmeWerte(bool speichern)
        //----------------------------------
        {
            A.KreisBogenInterpol = cbxKrBgnInterpol.Checked;
            A.KorrFaktorKreis = StringUtils.StringInDouble3(tbxKorrFaktor.Text);

            if (speichern)
            {
                A.InitKreisBogenInterpol = A.KreisBogenInterpol;
                A.InitKorrFaktorKreis = A.KorrFaktorKreis;
            }
        }

        void lblInfoKrBgn_DoubleClick(object sender, EventArgs e)
        //------------------------------------------
        {
            // Only the checkbox colour changes; its Checked state stays as the user left it.
            if (Move_Kosy.IsKrBgnInterpolMoeglich())
                cbxKrBgnInterpol.BackColor = Color.YellowGreen;
            else
                cbxKrBgnInterpol.BackColor = Color.Red;
        }

    }
}//end namespace
